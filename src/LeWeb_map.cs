/*
 * Finds the bus lines that serve both the departure and the arrival names received in the intent,
 * lists them, and opens a route view for a tapped line. Each name is looked up with
 * DatabasePika.GetNum_Ligne, and the two results are matched on Num_Ligne. If nothing matches, a
 * dialog appears whose Ok closes the screen; otherwise the count goes on a button. Tapping a row
 * first checks for an active network through Conex_verif, and only then starts WebParcour_bus with
 * the line and both names.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Timers;
using System.Diagnostics;
using Android.Net;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

// Pour les Map
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Org.Json;
// System.Diagnostics has an Activity of its own on .NET.
using Activity = Android.App.Activity;
namespace BELDALIX
{
    [Activity(Label = "")]
    public class LeWeb_map : Activity 
    {
        protected override void OnCreate(Bundle bundle)
        {
            int numItem = 0;
            base.OnCreate(bundle);
            OverridePendingTransition(Resource.Animation.slide_out_right, Resource.Animation.slide_in_left);
            SetContentView(Resource.Layout.Web);
            ActionBar.Hide();
            Button retour = FindViewById<Button>(Resource.Id.retour_);
            Button nombre_bus = FindViewById<Button>(Resource.Id.btn_Nombre_Bus);
            ListView listViewBus = FindViewById<ListView>(Resource.Id.listViewBus);
            TextView depart = FindViewById<TextView>(Resource.Id.text1);
            TextView arrivee = FindViewById<TextView>(Resource.Id.text2);
            // When the extra is absent, the text No Data is shown and then queried like any other
            // name.
            String Depart = Intent.GetStringExtra("Depart") ?? "No Data";
            String Arrivee = Intent.GetStringExtra("Arrivee") ?? "No Data";
            depart.Text = Depart;
            arrivee.Text = Arrivee;
            var con = new DatabasePika();

            var busDepart = con.GetNum_Ligne(Depart).ToList();
            var busArrivee = con.GetNum_Ligne(Arrivee).ToList();

            var lesBusCommuns = new List<bus>();
            // Nested loop: each departure entry is added once for every arrival entry with the
            // same Num_Ligne, so a line listed twice on the arrival side appears twice in the
            // result. With m and n entries this makes m × n comparisons; for example, 3 and 4
            // entries give 12.
            foreach (var num in busDepart)
            {
 
                foreach (var arr in busArrivee)
                {
                    if (num.Num_Ligne == arr.Num_Ligne)
                    {
                        lesBusCommuns.Add(num);
                    }
                }


            }
            numItem = lesBusCommuns.Count;
            listViewBus.Adapter = new IntermediaireBus(this, lesBusCommuns);
            // With no common line the count button keeps its layout text, and AucunBus ends the
            // activity once Ok is tapped.
            if (numItem == 0)
            {
                AucunBus();
            }
            else{
                nombre_bus.Text = numItem.ToString();

            }
            listViewBus.ItemClick += (s, e) =>
            {
                // Without a connection a row tap only shows the reminder dialog, and the list
                // stays on screen.
                if (Conex_verif() == 0)
                {
                    dialog();
                }
                else
                {
                    var toWebView = new Intent(this, typeof(WebParcour_bus));
                    var bu = (bus)listViewBus.GetItemAtPosition(e.Position);
                    // The line and both names go out under the keys ligne, depart and arrive.
                    toWebView.PutExtra("ligne", bu.Num_Ligne);
                    toWebView.PutExtra("depart", Depart);
                    toWebView.PutExtra("arrive", Arrivee);
                    this.StartActivity(toWebView);
                }

            };
            retour.Click += (s, e) =>
            {
                this.Finish();
            };

        }
     
        private void AucunBus(){
            var builder = new AlertDialog.Builder (this);
            var dialog = builder.Create ();
            dialog.SetTitle ("                  Désolé");
            dialog.SetMessage ("  Aucun bus ne dessert ce parcours.");
            dialog.SetButton ("Ok", (s, e) => {
                this.Finish();
            });
            dialog.Show ();
        }
        /// <summary>
        /// Returns 1 when the system reports an active network that is connected, and 0 otherwise,
        /// including when there is no active network at all.
        /// </summary>
        public int Conex_verif()
        {
            int verif = 0;
            ConnectivityManager connectivityManager = (ConnectivityManager)Android.App.Application.Context.GetSystemService(Context.ConnectivityService);
            NetworkInfo networkInfo = connectivityManager.ActiveNetworkInfo;
            if (networkInfo != null && networkInfo.IsConnected)
            {
                verif = 1;
            }
            return verif;
        }
        //Dialogue Internet 
        private void dialog()
        {
            var builder = new AlertDialog.Builder (this);
            var dialog = builder.Create ();
            dialog.SetTitle ("                  A savoir");
            dialog.SetMessage ("Veuillez verifier votre connection à l'internet pour afficher une carte.");
            dialog.SetButton ("Ok", (s, e) => {
            });
            dialog.Show ();
        }


    }
}
