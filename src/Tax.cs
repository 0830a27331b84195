/*
 * Shows a screen for a feature that is not yet available. The notice dialog from confirm appears
 * as soon as the activity is created and again each time btn_messag is tapped, and the back button
 * closes the screen.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using System.IO;
using Android.Content.PM;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Java.Lang;

namespace BELDALIX
{
    [Activity(Label = "")]
    public class Tax : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            ActionBar.Hide();
            confirm();
            OverridePendingTransition(Resource.Animation.slide_out_right, Resource.Animation.slide_in_left);
            SetContentView(Resource.Layout.Tas);

            
            var btn_messag = FindViewById<Button>(Resource.Id.btn_messag);
        
            btn_messag.Click += (s,e ) =>
            {
                confirm();
            };
            var btn_retour = FindViewById<Button>(Resource.Id.retour_);
            btn_retour.Click += (s, e) =>{
                this.Finish();
            };
        }
        /// <summary>
        /// Builds a fresh dialog on each call, so repeated taps stack new dialogs. Its OK handler
        /// is empty, so tapping OK only dismisses the dialog.
        /// </summary>
        private void confirm()
        {
            var builder = new AlertDialog.Builder (this);
            var dialog = builder.Create ();
            dialog.SetTitle ("                  Message");
            dialog.SetMessage ("Cette fonctionalité n'est pas encore disponible dans cette version.\n" +
                "Merci de votre compréhesion.");
            dialog.SetButton ("OK", (s, e) => {
				
            });
            dialog.Show ();
        }
    }
}
