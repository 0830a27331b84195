using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System.Linq;

namespace BELDALIX
{
    /// <summary>
    /// One line: its number and the neighbourhoods it passes, in the order of its stops. Tapping a
    /// neighbourhood opens BusContienne with the lines through it.
    /// </summary>
    [Activity(Label = "")]
    public class RecupBusInfo : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            ActionBar.Hide();
            SetContentView(Resource.Layout.RecupBusAprendre);
            var numero = FindViewById<TextView>(Resource.Id.RecupNumBus);
            var lalana = FindViewById<ListView>(Resource.Id.LViewLalany);
            var retour = FindViewById<Button>(Resource.Id.btn_retour);
            var ligne = Intent.GetStringExtra("Num_Ligne") ?? "No Data";
            numero.Text = ligne;

            DatabasePika database = new DatabasePika();
            string[] quartiers = database.GetLalana(ligne).Select(x => x.Nom_cartier).ToArray();
            lalana.Adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleListItem1, quartiers);
            lalana.ItemClick += (sender, e) =>
            {
                var quart = new Intent(this, typeof(BusContienne));
                // BusContienne reads the neighbourhood under the key "Quart".
                quart.PutExtra("Quart", quartiers[e.Position]);
                this.StartActivity(quart);
            };
            retour.Click += (sender, e) =>
            {
                Finish();
            };
        }
    }
}
