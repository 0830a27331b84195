/*
 * Launcher screen that opens MainActivity, first filling the database when it is empty. With data
 * present it pauses half a second; otherwise it shows the Loader spinner, builds a Charger on a
 * background task, and when that task ends dismisses the spinner and opens MainActivity.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Threading.Tasks;


namespace BELDALIX
{
    [Activity(Label = "TaxiBe", MainLauncher = true, Theme = "@style/Theme.Splash", NoHistory = true)]
    public class Splash : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            DatabasePika database = new DatabasePika();
            if (database.isEmpty().Equals(false))
            {
                System.Threading.Thread.Sleep(500);
                StartActivity(typeof(MainActivity));
            }
            else
            {
                Dialog dialog = new Dialog(this);
                ProgressBar progress = new ProgressBar(this);
                Loader.Start(dialog, progress);
                Task task = new Task(() =>
                {
                    // The task body only constructs Charger, so the task ends when the constructor
                    // returns.
                    new Charger();
                });
                task.Start();
                // ContinueWith runs after the task finishes, whether it succeeded or threw.
                task.ContinueWith(async p =>
                {
                    await Loader.Stop(dialog);
                    await afficherPage();
                });
            }

        }
        async Task afficherPage()
        {
            StartActivity(typeof(MainActivity));
        }

    }
}
