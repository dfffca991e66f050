/*
 * Adapter that turns a list of GridValues into grid cells, inflating custGridViewItem for each and
 * filling its title, image and background colour from the item at that position.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace fentator
{
    /// <summary>
    /// Grid item per GridValues: Name in titleTv, ImageID as the image and color as the background.
    /// </summary>
    public class myGVItemAdapter : BaseAdapter
    {
        Context context;
        List<GridValues> items;

        public myGVItemAdapter(Context context, List<GridValues> items)
        {
            this.context = context;
            this.items = items;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled convertView is reused as it is; the title, image and background are all
            // set again below, so nothing from its earlier position stays.
            View view = convertView ?? LayoutInflater.From(context).Inflate(Resource.Layout.custGridViewItem, null);
            view.FindViewById<TextView>(Resource.Id.titleTv).Text = items[position].Name;
            view.FindViewById<ImageView>(Resource.Id.imageView1).SetImageResource(items[position].ImageID);
            // The color string must be in a form Color.ParseColor accepts, such as "#3F51B5".
            view.SetBackgroundColor(Color.ParseColor(items[position].color));
            return view;
        }
    }
}
