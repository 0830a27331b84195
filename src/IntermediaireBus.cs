/*
 * Adapts a list of bus lines to a ListView, showing each line's Num_Ligne in a row inflated from
 * DataRowTemplate. The activity and the list come in through the constructor and are kept as
 * given.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;

namespace BELDALIX
{
    [Activity(Label = "")]
    public class IntermediaireBus : BaseAdapter<bus>
    {
        List<bus> items;
        Activity context;
        public IntermediaireBus(Activity context, List<bus> items)
        {
            this.context = context;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            // The row id is simply the position, so ids shift whenever the list contents change.
            return position;
        }
        public override bus this[int position]  //required extension
        {
            get { return items[position]; }
        }
        public override int Count  //required extension
        {
            get { return items.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            View view = convertView; 
            // A recycled row is reused as is and only its text is overwritten; a new row is
            // inflated with no parent view.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.DataRowTemplate, null);

            }

            view.FindViewById<TextView>(Resource.Id.bus).Text =item.Num_Ligne;


            return view;
        }
    }
}
