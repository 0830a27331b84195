/*
 * Lists every cooperative from DatabasePika in a ListView through IntermediaireCooperative.
 * Tapping a row opens a dialog that can call or text that cooperative's phone number.
 */
using System;
using System.Linq;
using System.Collections.Generic; 
using Android.App; 
using Android.Content; 
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Lang;
using Android.Graphics.Drawables;
using Android.Graphics;
using Java.Util;

namespace BELDALIX
{
	[Activity(Label = "")]		
	public class ListerCooperative:Activity
	{
		public ListerCooperative ()
		{
		}
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			OverridePendingTransition (Resource.Animation.fadeIn, Resource.Animation.fadeOut);
			SetContentView (Resource.Layout.ListerCooperative);
			ActionBar.Hide ();

			Button btn_trt_quit = FindViewById<Button> (Resource.Id.btn_quit_Last);
			ListView list_data = FindViewById<ListView> (Resource.Id.listCoop);
			DatabasePika db_p = new DatabasePika ();
			// ToList copies the query result once, so the adapter works over a fixed list.
			List<cooperative> items_cooperative = db_p.GetItemsCoop ().ToList();


			list_data.Adapter = new IntermediaireCooperative(this,items_cooperative);
			btn_trt_quit.Click += delegate {
				Finish ();
			};
			list_data.ItemClick +=(sender, e)=>{
				// The cast succeeds only when the adapter returns a cooperative for that position,
				// which works because cooperative derives from Java.Lang.Object.
				cooperative selected = (cooperative)list_data.GetItemAtPosition (e.Position);
				confirm (selected.nom_coop,selected.tel);
			};
		}
		static EventHandler<DialogClickEventArgs> da;
		public void confirm(string coop,string tel){
			AlertDialog.Builder builder = new AlertDialog.Builder (this);
			AlertDialog alert  = builder.Create ();
			alert.SetTitle ("cooperative: "+coop);
			alert.SetMessage ("Voulez vous appeler ou envoyer un SMS a cette cooperative ?");
			// The empty handler just lets the dialog close.
			alert.SetButton ("Annuler", (sender, e) => {
				
			});
			alert.SetButton3 ("Appeler", (sender, e) => {
				// ActionCall places the call directly, not through the dialer, using a "tel:" URI
				// built from the stored number.
				Intent t = new Intent(Intent.ActionCall);
				t.SetData(Android.Net.Uri.Parse("tel:"+tel));
				this.StartActivity(t);
			});
			alert.SetButton2 ("SMS", (sender, e) => {
				// ActionSendto with an "smsto:" URI opens a messaging app addressed to the number.
				Intent s = new Intent(Intent.ActionSendto);
				s.SetData(Android.Net.Uri.Parse("smsto:"+tel));
				this.StartActivity(s);
			});
			alert.Show ();

		}
	}
}
