/*
 * Binds a list of gift shop records to Android list rows. The adapter keeps the activity, which it
 * uses for layout inflation, and the record list. GetView fills one row from the record at that
 * position and shades alternate rows. GetItemAtPosition gives callers the record itself.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using UrlImageViewHelper;

namespace mitaVo
{
    class giftShopsList : BaseAdapter
    {
        Activity gsContext;
        List<giftContentList> gsItems;
        public giftShopsList(Activity gsContext, List<giftContentList> gsItems)
        {
            this.gsContext = gsContext;
            this.gsItems = gsItems;
        }

        public override int Count
        {
            get
            {
                return gsItems.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the position, converted to a Java object, and not the record. Callers that
            // need the data must use GetItemAtPosition instead.
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            giftContentList item = gsItems[position];
            View view = convertView;
            // A recycled row still holds the previous record's text, image and background. For
            // that reason every field below is set on each call, whether the row was reused or
            // newly inflated.
            if (view == null) // no view to re-use, create new
                view = gsContext.LayoutInflater.Inflate(Resource.Layout.GiftShopsListLayout, null);
            view.FindViewById<TextView>(Resource.Id.gsLicenseType).SetText(item.gsCntName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.gsCnt).SetText(item.gsAreas, TextView.BufferType.Normal);
            ImageView imgVw = view.FindViewById<ImageView>(Resource.Id.gsIcon);
            imgVw.SetMaxHeight(60);
            imgVw.SetMaxWidth(60);
            imgVw.SetUrlDrawable(item.gsIcon);
            view.FindViewById<TextView>(Resource.Id.gsDistance).SetText(item.contentKms, TextView.BufferType.Normal);

            var viewRelativeLayout = view.FindViewById<RelativeLayout>(Resource.Id.gsShopListLayout);
            // Because rows are recycled, both branches must set a color. For example, position 1
            // gets "#ffffff" and position 0 gets "#D6D6D6". Without the else branch, a reused row
            // could keep the wrong shade.
            if (position % 2 != 0)
            {
                viewRelativeLayout.SetBackgroundColor(Color.ParseColor("#ffffff"));
            }
            else
            {
                viewRelativeLayout.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            }
            return view;
        }
        public giftContentList GetItemAtPosition(int position)
        {
            return gsItems[position];
        }
    }
}
