/*
 * Shows the line, departure and arrival passed in the launching Intent. It then loads a route page
 * for that departure and arrival in an in-app WebView. A quit button finishes the activity. An
 * info button shows a dialog pointing the user to the "Google" link at the bottom of the page.
 */
using System;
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
	public class WebParcour_bus:Activity
	{
		static EventHandler<DialogClickEventArgs> dg;
		public WebParcour_bus ()
		{
		}
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			OverridePendingTransition (Resource.Animation.fadeIn, Resource.Animation.fadeOut);
			SetContentView (Resource.Layout.Traj_Ligne_web);
			ActionBar.Hide ();

			Button btn_trt_quit = FindViewById<Button> (Resource.Id.btn_quit_Last);
			Button pls_apropos = FindViewById<Button> (Resource.Id.btn_Pls_apropos);
			WebView web_vb = FindViewById<WebView> (Resource.Id.web_BRIRENEX);
			TextView txt_tag= FindViewById<TextView> (Resource.Id.tag);
			TextView txt_lieuD = FindViewById<TextView> (Resource.Id.lieu_depart);
			TextView txt_lieua = FindViewById<TextView> (Resource.Id.lieu_arrive);

			// A missing extra becomes "No Data". That text is shown, and it is also sent in the
			// URL.
			var ligne = Intent.GetStringExtra ("ligne") ?? "No Data";
			var depart = Intent.GetStringExtra ("depart") ?? "No Data";
			var arrive = Intent.GetStringExtra ("arrive") ?? "No Data";
			txt_tag.Text = ligne;
			txt_lieuD.Text = depart;
			txt_lieua.Text = arrive;

			web_vb.Settings.JavaScriptEnabled = true;
			web_vb.SetWebViewClient(new ClientWeb());
			// EscapeDataString here is System.Uri's. It keeps values with spaces or accents from
			// breaking the query, for example "Ambohimanga Rova" becomes "Ambohimanga%20Rova".
			string linkUrl = "http://routes.example/Trajet/index.php?&depart="+Uri.EscapeDataString(depart)+"&arrive="+Uri.EscapeDataString(arrive);
			web_vb.LoadUrl (linkUrl);
			web_vb.ScrollbarFadingEnabled = false;

			btn_trt_quit.Click += delegate {
				Finish ();
			};
			pls_apropos.Click+= delegate {
				Apropos ();
			};
		}
		/// <summary>
		/// The only button just dismisses the dialog; it carries information only.
		/// </summary>
		private void Apropos(){

			AlertDialog.Builder builder = new AlertDialog.Builder (this);
			AlertDialog alert  = builder.Create ();
			alert.SetTitle ("                  A savoir");
			alert.SetMessage ("Pour plus de detail sur le trajet : \nClique sur \"Google\" en bas.");
			alert.SetButton ("Ok", (sender, e) => {

			});
			alert.Show ();
		}
		public class ClientWeb : WebViewClient
		{
			/// <summary>
			/// Keeps links from the route page inside this WebView rather than opening another app.
			/// </summary>
			public override bool ShouldOverrideUrlLoading (WebView view, string url)
			{
				view.LoadUrl (url);
				return true;
			}
		}
	}
}
