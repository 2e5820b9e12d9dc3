/*
 * Binds a list of contentList records to a ListView. Each row is filled with the content name,
 * cuisine, price, distance text and an icon loaded from the record's restIcon URL. Rows alternate
 * background colour by position. GetItemAtPosition returns the typed record, because GetItem hands
 * back only the position as the item.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics.Drawables;
using UrlImageViewHelper;
namespace mitaVo
{
    class customThirdAdapter : Android.Widget.BaseAdapter {
        private List<contentList> items;
        private Activity context;
        public customThirdAdapter(Activity context, List<contentList> items)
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
        /// The item object is the position index, not the record.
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
            contentList item = items[position];

            View view = convertView;
            // A recycled convertView is reused; every text, icon and colour below is rewritten, so
            // no value from its previous row survives.
            if (view == null) {
                view = context.LayoutInflater.Inflate(Resource.Layout.contentlistrowitem, null);
            }
            view.FindViewById<TextView>(Resource.Id.contentName).SetText (item.contentName , TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.cuisineName).SetText(item.cuisineName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.priceName).SetText(item.price, TextView.BufferType.Normal);
            var icon = view.FindViewById<ImageView>(Resource.Id.imgIcon);
            icon.SetMaxHeight(60);
            icon.SetMaxWidth(60);
            // The icon is fetched from the URL string as given, within the 60 by 60 maximum set
            // just above.
            icon.SetUrlDrawable(item.restIcon);
            view.FindViewById<TextView>(Resource.Id.kmsName).SetText (item.contentKms, TextView.BufferType.Normal);
            var layout2 = (RelativeLayout)view.FindViewById(Resource.Id.hours_container);
              // Odd positions are white and even positions light grey.
              if(position % 2 != 0) {
                  layout2.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffff"));  //setting the background colour of tr view
              } else {
                  layout2.SetBackgroundColor(Android.Graphics.Color.ParseColor("#D6D6D6"));  //setting the background colour of tr view
              }
            return view;
        }

        public contentList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
