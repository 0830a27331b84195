/*
 * Displays a web map page in a WebView with JavaScript enabled, choosing between two route URLs
 * from the "stationnnement" extra.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using System;

namespace BELDALIX
{
    [Activity(Label = "")]
    public class gare : Activity
    {
        /// <summary>
        /// Records which route was loaded: false for "Ambodivona", true otherwise.
        /// </summary>
        Boolean fasank = true;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            OverridePendingTransition(Resource.Animation.Left_in, Resource.Animation.Left_out);
            SetContentView(Resource.Layout.Gare);
            ActionBar.Hide();

            Button backy = FindViewById<Button>(Resource.Id.Retourbutybutton);
            WebView web = FindViewById<WebView>(Resource.Id.wazeemalpa);

            backy.Click += (sender, e) =>
            {
                Finish();
            };

            // With no "stationnnement" extra this is null and the Equals call below throws.
            var value = Intent.GetStringExtra("stationnnement");
            // The raw extra value is echoed in a long toast.
            Toast.MakeText(this, value, ToastLength.Long).Show();

            //active javascript
            web.Settings.JavaScriptEnabled = true;

            ClientWeb webViewClient = new ClientWeb();

            // Exact, case-sensitive match; any other value, including other spellings, loads the
            // second route.
            if (value.Equals("Ambodivona"))
            {
                // Calling the client's override directly is what starts the first load, through
                // its LoadUrl.
                webViewClient.ShouldOverrideUrlLoading(web, "http://maps.example/Point/index.php?&depart=-18.893063,47.531378&arrive=Ambodivoina");
                fasank = false;
            }
            else
            {
                webViewClient.ShouldOverrideUrlLoading(web, "http://maps.example/Point/index.php?&depart=-18.946472,47.515398&arrive=Fasanikarana");
                fasank = true;
            }

            // The client is attached after the first load call; from then on, link navigations
            // inside the page go to ClientWeb.
            web.SetWebViewClient(webViewClient);
            web.ScrollbarFadingEnabled = false;
        }

        public class ClientWeb : WebViewClient
        {
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                // Loading the URL into the same view and returning true keeps navigation inside
                // this WebView rather than handing it to an external browser.
                view.LoadUrl(url);
                return true;
            }
        }
    }
}
