/*
 * Shows a start menu whose four buttons each open a different activity, plus an about panel that
 * fades in over the menu and fades out again. OnCreate binds every button to its handler, so it
 * must run before any click can arrive. While the about panel is open, the four menu buttons are
 * disabled. The vue field tracks whether the panel has been opened or closed.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;

using Newtonsoft.Json;
using Android.Media;

namespace BELDALIX
{
    [Activity(Label = "TaxiBe")]
    public class MainActivity : Activity
    {
        /// <summary>
        /// Set to true by the open handler and false by the close handler as soon as the click is
        /// handled, without waiting for the animation to end.
        /// </summary>
        private bool vue;
        private Button btn_taxiBe, btn_taxiBr, btn_taxi, pub;

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            // Called in OnCreate, this applies the slide animations to the transition that brings
            // this activity onto the screen.
            OverridePendingTransition(Resource.Animation.slide_from_left, Resource.Animation.slide_to_right);
            SetContentView(Resource.Layout.main);
            ActionBar.Hide();
            var btn_about1 = FindViewById<Button>(Resource.Id.btn_about_1);
            btn_about1.Click += btn_about_Click1;
            var btn_about2 = FindViewById<Button>(Resource.Id.btn_about_2);
            btn_about2.Click += btn_about_Click2;
            var btn_about_close = FindViewById<Button>(Resource.Id.btn_about_close);
            // The close button shares btn_about_2's handler, so either button hides the panel.
            btn_about_close.Click += btn_about_Click2;
            btn_taxiBe = FindViewById<Button>(Resource.Id.btn_taxiBe);
            btn_taxiBr = FindViewById<Button>(Resource.Id.btn_taxiBr);
            btn_taxi = FindViewById<Button>(Resource.Id.btn_taxi);
            pub = FindViewById<Button>(Resource.Id.pub);

            btn_taxiBe.Click += btn_taxiBe_Click;
            btn_taxiBr.Click += btn_taxiBr_Click;
            btn_taxi.Click += btn_taxi_Click;
            pub.Click += pub_Click;

        }
        /// <summary>
        /// Makes the panel visible at once while the fade_out animation plays on it.
        /// </summary>
        private void btn_about_Click1(object sender, EventArgs e)
        {
            Animation a = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_out);
            FindViewById<FrameLayout>(Resource.Id.FrameLayout_about).StartAnimation(a);
            FindViewById<FrameLayout>(Resource.Id.FrameLayout_about).Visibility = ViewStates.Visible;
            // The button swap and the disabling happen only when the animation ends, so the menu
            // buttons can still be tapped while the panel is fading in.
            a.AnimationEnd += delegate(object ss, Animation.AnimationEndEventArgs b)
            {
                    FindViewById<Button>(Resource.Id.btn_about_2).Visibility = ViewStates.Visible;
                    FindViewById<Button>(Resource.Id.btn_about_1).Visibility = ViewStates.Gone;
                    btn_taxiBe.Enabled = false;
                    btn_taxiBr.Enabled = false;
                    btn_taxi.Enabled = false;
                    pub.Enabled = false;
                    
            };

            this.vue = true;
        }

        
        /// <summary>
        /// Hides the panel at once and swaps the about buttons straight away; only re-enabling the
        /// menu waits for the animation.
        /// </summary>
        private void btn_about_Click2(object sender, EventArgs e)
        {
            Animation a = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_in);
            FindViewById<FrameLayout>(Resource.Id.FrameLayout_about).StartAnimation(a);
            FindViewById<FrameLayout>(Resource.Id.FrameLayout_about).Visibility = ViewStates.Gone;

            FindViewById<Button>(Resource.Id.btn_about_2).Visibility = ViewStates.Gone;
            FindViewById<Button>(Resource.Id.btn_about_1).Visibility = ViewStates.Visible;

            a.AnimationEnd += delegate
            {
                    btn_taxiBe.Enabled = true;
                    btn_taxiBr.Enabled = true;
                    btn_taxi.Enabled = true;
                    pub.Enabled = true;
            };

            this.vue = false;
        }
        /// <summary>
        /// Each menu handler starts a new activity by its type, leaving this menu on the back
        /// stack.
        /// </summary>
        void btn_taxiBe_Click(object sender, EventArgs e)
        {
            StartActivity(typeof(BeTax));
        }
        void btn_taxiBr_Click(object sender, EventArgs e)
        {
            StartActivity(typeof(BrTax));
        }
        void btn_taxi_Click(object sender, EventArgs e)
        {
            StartActivity(typeof(Tax));
        }

        void pub_Click(object sender, EventArgs e)
        {
            StartActivity(typeof(Brirenex_PUB));
        }
    }

}
