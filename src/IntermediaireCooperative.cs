/*
 * Turns a list of cooperatives into list rows: Count and the indexer read the list it was given,
 * GetItemId is just the position, and GetView inflates AdaperCoopList only when no recycled view
 * is passed, then writes the name and phone into it.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;

namespace BELDALIX
{
    /// <summary>
    /// The rows of ListerCooperative: each shows a cooperative's name and its phone number.
    /// </summary>
    public class IntermediaireCooperative : BaseAdapter<cooperative>
    {
        List<cooperative> items;
        Activity context;
        public IntermediaireCooperative(Activity context, List<cooperative> items)
        {
            this.context = context;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override cooperative this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            // A recycled row is reused when given; either way both texts are overwritten, so no
            // values from an earlier row remain.
            View view = convertView;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.AdaperCoopList, null);
            }
            view.FindViewById<TextView>(Resource.Id.V_nomCoop).Text = item.nom_coop;
            view.FindViewById<TextView>(Resource.Id.V_tel).Text = item.tel;
            return view;
        }
    }
}
