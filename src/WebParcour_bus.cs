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
			Button pls_libere = FindViewById<Button> (Resource.Id.btn_Pls_apropos);
			WebView web_vb = FindViewById<WebView> (Resource.Id.web_BRIRENEX);
			TextView txt_tag= FindViewById<TextView> (Resource.Id.tag);
			TextView txt_lieuD = FindViewById<TextView> (Resource.Id.lieu_depart);
			TextView txt_lieua = FindViewById<TextView> (Resource.Id.lieu_arrive);

			var actDetails = Intent.GetStringExtra ("ligne") ?? "No Data";
			var actDetails2 = Intent.GetStringExtra ("depart") ?? "No Data";
			var actDetails3 = Intent.GetStringExtra ("arrive") ?? "No Data";
			txt_tag.Text = actDetails;
			txt_lieuD.Text = actDetails2;
			txt_lieua.Text = actDetails3;

			web_vb.Settings.JavaScriptEnabled = true;
			web_vb.SetWebViewClient(new ClientWeb());
			string linkUrl = "http://routes.example/Trajet/index.php?&depart="+Uri.EscapeDataString(actDetails2)+"&arrive="+Uri.EscapeDataString(actDetails3);
			web_vb.LoadUrl (linkUrl);
			web_vb.ScrollbarFadingEnabled = false;

			btn_trt_quit.Click += delegate {
				Finish ();
			};
			pls_libere.Click+= delegate {
				Apropos ();
			};
		}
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
			public override bool ShouldOverrideUrlLoading (WebView view, string url)
			{
				view.LoadUrl (url);
				return true;
			}
		}
	}
}
