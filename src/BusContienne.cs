/*
 * Lists the buses for a district name received in the "Quart" extra. The name is shown, passed to
 * DatabasePika.GetNum_Ligne, and the resulting list is bound through IntermediaireBus; tapping a
 * row opens RecupBusInfo with that bus's Num_Ligne.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using System.Collections.Generic;
using System.Linq;

namespace BELDALIX
{
    [Activity(Label = "")]
    public class BusContienne : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            ActionBar.Hide();
            SetContentView(Resource.Layout.Bus_Liste_Dsent);
            var text = FindViewById<TextView>(Resource.Id.QuartierDsent);
            var listeLesBus = FindViewById<ListView>(Resource.Id.LesBusVergy);
            var backy = FindViewById<Button>(Resource.Id.Retourbutybutton);
            // If the extra is missing, "No Data" is both displayed and used as the query key.
            var value = Intent.GetStringExtra("Quart") ?? "No Data";
            text.Text = value;

            //colle donnee
            DatabasePika database = new DatabasePika();
            List<bus> lesBus = database.GetNum_Ligne(value).ToList();
            listeLesBus.Adapter = new IntermediaireBus(this, lesBus);
            listeLesBus.ItemClick += (sender, e) =>
            {
                var back = new Intent(this, typeof(RecupBusInfo));
                //position
                var dsentInfo = (bus)listeLesBus.GetItemAtPosition(e.Position);
                //valider
                back.PutExtra("Num_Ligne", dsentInfo.Num_Ligne);
                this.StartActivity(back);
            };
            backy.Click += (sender, e) =>
            {
                Finish();
            };
        }
    }
}
