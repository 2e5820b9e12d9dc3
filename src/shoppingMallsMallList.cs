/*
 * Adapter that renders shopping-mall rows (name, area, icon and distance) from a list of
 * shpMallContentList items into the shopMallList layout.
 */
namespace mitaVo
{
    using Android.App;
    using System.Collections.Generic;
    using Android.Widget;
    using Android.Views;
    using Android.Graphics;
    using System;
    using Android.Util;
    using UrlImageViewHelper;


    internal class shoppingMallsMallList : BaseAdapter
    {
        Activity shpContext;
        List<shpMallContentList> shpItems;
        
        public shoppingMallsMallList(Activity shpContext, List<shpMallContentList> shpItems)
        {
            this.shpContext = shpContext;
            this.shpItems = shpItems;
        }
        public override int Count
        {
            get { return shpItems.Count; }
        }
        /// <summary>
        /// Returns the position itself rather than the row; callers needing the row use
        /// GetItemAtPosition.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        /// <summary>
        /// Reuses a recycled row when the list passes one in and inflates a new one otherwise;
        /// every field is set each time, so a recycled row keeps nothing from its earlier item.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = shpItems[position];

            View view = convertView;
            if (view == null) // no view to re-use, create new
            {
                view = shpContext.LayoutInflater.Inflate(Resource.Layout.shopMallList, null);
            }
            
            view.FindViewById<TextView>(Resource.Id.shpcntName).SetText(item.shpCntName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.shpcntArea).SetText(item.shpAreas, TextView.BufferType.Normal);
            
            ImageView imageView = view.FindViewById<ImageView>(Resource.Id.shpcntIcon);
            imageView.SetScaleType(ImageView.ScaleType.FitXy);
            // SetUrlDrawable from UrlImageViewHelper loads the image from the item's URL into the
            // view.
            imageView.SetUrlDrawable(item.shpIcon);
            view.FindViewById<TextView>(Resource.Id.shpcntKms).SetText(item.contentKms, TextView.BufferType.Normal);
            return view;

        }
        public shpMallContentList GetItemAtPosition(int position)
        {
            return shpItems[position];
        }
    }
}
