/*
 * Shows the details of one province, named by the "Provin" Intent extra. Its fare, station, hours
 * and distance are read from DatabasePika. The buttons open the cooperative list and the station
 * screen, passing the shown station name. The map button first checks connectivity. It then opens
 * WebParcour_bus with the route from Antananarivo to this province. If there is no connection, it
 * shows a warning dialog instead.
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
	public class Webprov:Activity
	{
		static EventHandler<DialogClickEventArgs> dd;
		public Webprov ()
		{

		}
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle); 
			OverridePendingTransition (Resource.Animation.fadeIn, Resource.Animation.fadeOut);
			SetContentView (Resource.Layout.Provi_web);
			ActionBar.Hide ();
			TextView name_pro = FindViewById<TextView> (Resource.Id.name_prov);
			TextView station_p = FindViewById<TextView> (Resource.Id.station_p);
			TextView frais_p = FindViewById<TextView> (Resource.Id.frais_p);
			TextView heure_p = FindViewById<TextView> (Resource.Id.heure_p);
			TextView distance_p = FindViewById<TextView> (Resource.Id.distance_p);

			Button btn_trt_quit = FindViewById<Button> (Resource.Id.btn_quit_Last);
			Button btn_trt_carte = FindViewById<Button> (Resource.Id.btn_trt_Carte);
			Button info_gare = FindViewById<Button> (Resource.Id.btn_plus_infoGare);
			btn_trt_quit.Click += delegate {
				Finish ();
			};
			Button btn_listeCoop= FindViewById<Button> (Resource.Id.btn_trt_recherC);
			btn_listeCoop.Click += delegate {
				StartActivity (typeof(ListerCooperative));
			};
			var nom_prov = Intent.GetStringExtra ("Provin") ?? "No Data";
			name_pro.Text = nom_prov;
			DatabasePika db_p = new DatabasePika ();
			var items_p = db_p.GetAll (nom_prov);
			// Each row overwrites the same four text views, so only the last row returned stays
			// visible. If nothing is returned, the layout's own texts remain.
			foreach(var item in items_p) {
				frais_p.Text = item.frais;
				station_p.Text = item.station;
				heure_p.Text = item.heures;
				distance_p.Text = item.distance;
			}
			info_gare.Click+= delegate {
				var next = new Intent(this,typeof(gare));
				// The station text is read when the button is clicked, so it carries whatever the
				// loop above left there. The receiving activity must read this exact key.
				next.PutExtra("stationnnement", station_p.Text);
				StartActivity(next);
			};
			btn_trt_carte.Click+=delegate {
				// Conex_verif returns 0 when offline, so the map page is opened only when a
				// network is connected.
				if (Conex_verif() == 0) {
					dialog ();
				}else{
					var next = new Intent(this,typeof(WebParcour_bus));
					next.PutExtra("ligne","Province");
					next.PutExtra("depart","Antananarivo");
					// The province name becomes the arrival; WebParcour_bus escapes it into its
					// URL.
					next.PutExtra("arrive",nom_prov);

					StartActivity(next);
				}
			};
		}
		/// <summary>
		/// Check if the connection is available.
		/// </summary>
		public int Conex_verif(){
			// It starts at 0 and becomes 1 only if an active network exists and reports
			// IsConnected. A null ActiveNetworkInfo, meaning no network, leaves it at 0.
			int verif = 0;
			Android.Net.ConnectivityManager cm = (Android.Net.ConnectivityManager) Android.App.Application.Context.GetSystemService (Context.ConnectivityService);
			Android.Net.NetworkInfo info = cm.ActiveNetworkInfo;
			if (info != null) {
				if (info.IsConnected) {
					verif = 1;
				}
			}
			return verif;
		}
		private void dialog(){

			AlertDialog.Builder builder = new AlertDialog.Builder (this);
			AlertDialog alert  = builder.Create ();
			alert.SetTitle ("                  A savoir");
			alert.SetMessage ("Veuillez verifier votre connection à l'internet pour afficher une carte.");
			alert.SetButton ("Ok", (sender, e) => {

			});
			alert.Show ();
		}
	}
}
