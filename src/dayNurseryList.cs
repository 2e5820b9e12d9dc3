/*
 * Adapter that turns dayNurseryContentList entries into day nursery rows for the list in
 * dayNurseries. Each row shows the name, area, distance text and an icon loaded from the entry's
 * URL. Rows are recycled when the ListView supplies one and coloured by position.
 * GetItemAtPosition returns the entry itself for the click handler.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Net;
using Android.OS;
using Android.Content;
using Android.Webkit;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using UrlImageViewHelper;
namespace mitaVo
{
    class dayNurseryList : BaseAdapter
    {
        List<dayNurseryContentList> dnItems;
        Activity dnContext;
        public dayNurseryList(Activity dnContext, List<dayNurseryContentList> dnItems)
          : base() {
            this.dnContext = dnContext;
            this.dnItems = dnItems;
        }
        public override int Count {
            get { return dnItems.Count; }
        }
        /// <summary>
        /// Returns the position, not the entry; the click handler calls GetItemAtPosition instead.
        /// </summary>
        public override Java.Lang.Object GetItem(int position) {
            return position;
        }
        public override long GetItemId(int position) {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent) {
            var item = dnItems[position];
            View view = convertView;
            // Inflated only when nothing is recycled; every field is rewritten afterwards, so
            // reused rows show no stale data.
            if(view == null) {
                view = dnContext.LayoutInflater.Inflate(Resource.Layout.daynurserieslistrowview, null);
            }
            view.FindViewById<TextView>(Resource.Id.contentName).SetText(item.dnCntName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.listItemArea).SetText(item.dnAreas, TextView.BufferType.Normal);
            var icon = view.FindViewById<ImageView>(Resource.Id.imgIcon);
            icon.SetMaxHeight(60);
            icon.SetMaxWidth(60);
            icon.SetUrlDrawable(item.dnIcon);
            view.FindViewById<TextView>(Resource.Id.kmsName).SetText(item.contentKms, TextView.BufferType.Normal);

            var layout2 = (RelativeLayout)view.FindViewById(Resource.Id.dnListRowContainer);
            // Odd positions are white and even positions light grey, e.g. the first row is grey
            // and the second white.
            if(position % 2 != 0) {
                layout2.SetBackgroundColor(Color.ParseColor("#ffffff"));  //setting the background colour of tr view
            } else {
                layout2.SetBackgroundColor(Color.ParseColor("#D6D6D6"));  //setting the background colour of tr view
            }

            return view;
        }
        /// <summary>
        /// Throws for a position outside the list, as List indexing does.
        /// </summary>
        public dayNurseryContentList GetItemAtPosition(int position) {
            return dnItems[position];
        }
    }
}
