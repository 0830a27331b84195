/*
 * Shows a full-screen page that loads one fixed route web page in a WebView with JavaScript
 * enabled, plus a quit button that finishes the activity.
 */
using Android.App; 
using Android.Content; 
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Lang;
using Android.Graphics.Drawables;
using Android.Graphics;
using Java.Util;
using Android.Webkit;

namespace BELDALIX
{
	[Activity(Label = "")]		
	public class Brirenex_PUB:Activity
	{
		public Brirenex_PUB ()
		{
		}
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			OverridePendingTransition (Resource.Animation.fadeIn, Resource.Animation.fadeOut);
			SetContentView (Resource.Layout.Brirenex_pub);
			ActionBar.Hide ();

			Button btn_trt_quit = FindViewById<Button> (Resource.Id.btn_quit_Last);
			WebView web_vb = FindViewById<WebView> (Resource.Id.web_BRIRENEX);

			btn_trt_quit.Click += delegate {
				Finish ();
			};


			web_vb.Settings.JavaScriptEnabled = true;
			// Without this client, tapped links could leave the app for an external browser;
			// ClientWeb keeps every navigation inside this WebView.
			web_vb.SetWebViewClient(new ClientWeb());
			web_vb.LoadUrl ("http://routes.example/Point/index.php?&depart=-18.900000,47.500000&arrive=Example Partners");
			web_vb.ScrollbarFadingEnabled = false;
		}
		public class ClientWeb : WebViewClient
		{
			public override bool ShouldOverrideUrlLoading (WebView view, string url)
			{
				// Loading the URL here and returning true means the WebView handles the link
				// itself instead of the system choosing another app.
				view.LoadUrl (url);
				return true;
			}
		}
	}
}
