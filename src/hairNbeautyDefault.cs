/*
 * Adapter that turns hbcontentList items into rows showing contentName, cuisineName and
 * contentKms, loading each row's icon from the restIcon URL and shading alternate rows. GetItem
 * returns only the position, so callers fetch the item itself through GetItemAtPosition.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using UrlImageViewHelper;

namespace mitaVo
{
    public class HairNbeautyDefault : BaseAdapter
    {
        Activity context;
        List<hbcontentList> items;

        public HairNbeautyDefault(Activity context, List<hbcontentList> items)
            : base()
        {
            this.context = context;
            this.items = items;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Returns the position boxed as a Java object, not the item.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            hbcontentList item = items[position];

            View view = convertView;

            // A recycled row is reused as is and only its contents are overwritten; a new row is
            // inflated without a parent.
            if (view == null)
                view = context.LayoutInflater.Inflate(Resource.Layout.hairnbeautyDefaultlayout, null);

            view.FindViewById<TextView>(Resource.Id.contentNameTextView).SetText(item.contentName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.cuisineTextView).SetText(item.cuisineName, TextView.BufferType.Normal);

            //eventListImage
            ImageView imageview = view.FindViewById<ImageView>(Resource.Id.eventListImage);
            // Caps the icon at 60 by 60 pixels before the URL image loads into it.
            imageview.SetMaxHeight(60);
            imageview.SetMaxWidth(60);
            imageview.SetUrlDrawable(item.restIcon);

            // contentKms is shown in the view whose id is contactNumberTextView.
            view.FindViewById<TextView>(Resource.Id.contactNumberTextView).SetText(item.contentKms, TextView.BufferType.Normal);

            RelativeLayout rowListItem = view.FindViewById<RelativeLayout>(Resource.Id.listContentRelativeLayout);
            // Odd positions are white and even ones gray, so row 0 is gray and row 1 white. Both
            // branches set a color because recycled rows keep their old one.
            if (position % 2 != 0)
            {
                rowListItem.SetBackgroundColor(Color.ParseColor("#ffffff"));
            }
            else
            {
                rowListItem.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            }

            return view;
        }

        /// <summary>
        /// Indexes the list directly, so a position outside 0 to Count - 1 throws.
        /// </summary>
        public hbcontentList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
