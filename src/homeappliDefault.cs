/*
 * List adapter that renders homeappcontentList rows into the home_appli_list layout. It reuses
 * recycled views and fills in the name, subtitle, distance and a URL-loaded icon. Rows are striped
 * by position. The list view calls Count and GetView, and click handlers fetch the data item
 * through GetItemAtPosition.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using UrlImageViewHelper;
using Android.Graphics;

namespace mitaVo
{
    public class homeappliDefault : BaseAdapter
    {

        Activity context;
        List<homeappcontentList> items;

        public homeappliDefault(Activity context, List<homeappcontentList> items)
            : base()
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
            // Returns the position, not the row; callers use GetItemAtPosition to get the data.
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            homeappcontentList item = items[position];
            View view = convertView;
            // Inflated without a parent when no recycled view is passed; a recycled view keeps its
            // old content, so every field is set again below on each call.
            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.home_appli_list, null);

            view.FindViewById<TextView>(Resource.Id.txtContentName).SetText(item.contentName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.txtCuisineName).SetText(item.cuisineName, TextView.BufferType.Normal);

            ImageView img = view.FindViewById<ImageView>(Resource.Id.restImage);
            img.SetMaxHeight(60);
            img.SetMaxWidth(60);

            img.SetUrlDrawable(item.restIcon);
            view.FindViewById<TextView>(Resource.Id.txtKms).SetText(item.contentKms, TextView.BufferType.Normal);

            RelativeLayout rw1 = view.FindViewById<RelativeLayout>(Resource.Id.listrowbg);

            // Odd positions are white and even ones grey, e.g. rows 0, 2 and 4 are grey.
            if (position % 2 != 0)
            {
                rw1.SetBackgroundColor(Color.ParseColor("#ffffff"));
            }
            else
            {
                rw1.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            }

            return view;

        }




        public homeappcontentList GetItemAtPosition(int position)
        {
            return items[position];

        }



    }
}
