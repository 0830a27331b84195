/*
 * Shows all bus lines from DatabasePika in a ListView through IntermediaireBus and, on a tap,
 * takes the tapped row's bus through GetItemAtPosition and starts RecupBusInfo with its line
 * number as an extra.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System.Linq;

namespace BELDALIX
{
    /// <summary>
    /// Every bus line; tapping one opens RecupBusInfo for it.
    /// </summary>
    [Activity(Label = "")]
    public class Lister : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            ActionBar.Hide();
            SetContentView(Resource.Layout.ListView);
            var tousLesBus = FindViewById<ListView>(Resource.Id.TousLesBus);

            DatabasePika database = new DatabasePika();
            // ToList reads the rows once, when the screen is created.
            tousLesBus.Adapter = new IntermediaireBus(this, database.GetItemsBus().ToList());
            tousLesBus.ItemClick += (sender, e) =>
            {
                var info = new Intent(this, typeof(RecupBusInfo));
                var choisi = (bus)tousLesBus.GetItemAtPosition(e.Position);
                // RecupBusInfo reads the line under the key "Num_Ligne".
                info.PutExtra("Num_Ligne", choisi.Num_Ligne);
                this.StartActivity(info);
            };
        }
    }
}
