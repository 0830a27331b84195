/*
 * Lets the user pick a province from a spinner filled from the provinceArray resource, then opens
 * Webprov for it. The spinner's ItemSelected handler stores the chosen item's text in prov, which
 * infoProv_Click reads later. Selecting Antananarivo shows a toast asking for a province, and any
 * other choice is sent as the Provin extra.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;

namespace BELDALIX
{
    [Activity(Label = "")]
    public class BrTax : Activity
    {
        /// <summary>
        /// Holds the text of the latest spinner selection; it is written only by
        /// spinner_ItemSelected and read only by infoProv_Click.
        /// </summary>
        private String prov;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            OverridePendingTransition(Resource.Animation.slide_out_right, Resource.Animation.slide_in_left);
            SetContentView(Resource.Layout.Brtax);
            ActionBar.Hide();

            var btn_retour = FindViewById<Button>(Resource.Id.retour_);
            var btn_infoProvince = FindViewById<Button >(Resource.Id.btn_InfoProv);
            var  spinner = FindViewById<Spinner>(Resource.Id.spinner1);
            spinner.ItemSelected += spinner_ItemSelected;

            var adapter = ArrayAdapter.CreateFromResource(this, Resource.Array.provinceArray, Android.Resource.Layout.SimpleSpinnerItem);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner.Adapter = adapter;
            btn_infoProvince.Click += infoProv_Click;
            btn_retour.Click += (s, e) =>
            {
                this.Finish();
            };

        }
        private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            
            Spinner spinner = (Spinner)sender;
            // string.Format turns the selected item into its text, and that text is what the
            // Equals check in infoProv_Click compares against "Antananarivo".
            prov = string.Format("{0}", spinner.GetItemAtPosition(e.Position));
           
        }

         private void infoProv_Click (object sender, EventArgs e)
         {
            if (prov.Equals("Antananarivo")){
                Toast.MakeText(this,"Merci de choisir une province", ToastLength.Long).Show();}
            else
            {
                var WebParProv = new Intent(this, typeof(Webprov));
                WebParProv.PutExtra("Provin", prov);
                this.StartActivity(WebParProv);

            }

        }




    }
}
