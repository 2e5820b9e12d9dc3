/*
 * Turns a list of property records into rows of the propertyListRowItems layout. GetView fills the
 * name, location, price and bedroom texts and loads the property and sponsor icons from URLs. It
 * then switches the row between two looks. A record whose name is exactly "Load More..." acts as a
 * marker row, with the price table and arrow hidden, a roughly centered label and larger text; any
 * other record shows the full row. GetItem and GetItemId return the position, and
 * GetItemAtPosition returns the record.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using UrlImageViewHelper;

namespace mitaVo
{
    /// <summary>
    /// One property row; the display fields are strings, with the two icons given as image URLs.
    /// </summary>
    public class propertyList
    {
        public string propertyName
        {
            get;
            set;
        }

        public string propertyLocation
        {
            get;
            set;
        }

        public string propertyPrice
        {
            get;
            set;
        }

        public string propertyID
        {
            get;
            set;
        }

        public string propertyIcon
        {
            get;
            set;
        }
        public string sponserIcon {
            get;
            set;
        }

        public string propertyBedroom {
            get;
            set;
        }

        public int scrwidhth
        {
            get;
            set;
        }
    }
    class customPropertyList : BaseAdapter
    {
        Activity context;
        List<propertyList> items;
        public customPropertyList(Activity context, List<propertyList> items)
        {
            this.context = context;
            this.items = items;
        }

        public override int Count {
            get {
                return items.Count;
            }
        }
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        //Get View of all items available in list
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            propertyList currentData = items[position];
            View view = convertView;
            float dp = context.Resources.DisplayMetrics.Density;
            DisplayMetrics displaymetrics = context.Resources.DisplayMetrics;
            int screenWidth = displaymetrics.WidthPixels;            
            int screenHeight = displaymetrics.HeightPixels;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.propertyListRowItems, null);
            }
            TextView customproertyname = view.FindViewById<TextView>(Resource.Id.item_name);
            TextView customproertylocation = view.FindViewById<TextView>(Resource.Id.locationItem);
            TextView customproertyprice = view.FindViewById<TextView>(Resource.Id.percentPrice);
            TextView customproertBedroom = view.FindViewById<TextView>(Resource.Id.tv_percent101);
            ImageView customiconImage = view.FindViewById<ImageView>(Resource.Id.cat_img);
            ImageView customSponserImage = view.FindViewById<ImageView>(Resource.Id.sponserIcon);
            customproertyname.SetText(currentData.propertyName, TextView.BufferType.Normal);
            customproertylocation.SetText(currentData.propertyLocation, TextView.BufferType.Normal);
            customproertyprice.SetText(currentData.propertyPrice, TextView.BufferType.Normal);
            customproertBedroom.SetText(currentData.propertyBedroom, TextView.BufferType.Normal);

            UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(customiconImage, currentData.propertyIcon);
            UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(customSponserImage, currentData.sponserIcon);

            TableLayout custpriceBackground = view.FindViewById<TableLayout>(Resource.Id.priceTable);
            TableRow custpriceBackgrounds = view.FindViewById<TableRow>(Resource.Id.titleRow);

            ImageView arrowImageView = view.FindViewById<ImageView>(Resource.Id.imgArrow);
            TableLayout tlltable = view.FindViewById<TableLayout>(Resource.Id.consrLayout);
            // The comparison is exact and case-sensitive, so only the literal "Load More..." gets
            // the marker layout.
            if (currentData.propertyName == "Load More...")
            {
                // Invisible rather than Gone keeps the space of the hidden views in the layout.
                custpriceBackground.Visibility = ViewStates.Invisible;
                arrowImageView.Visibility = ViewStates.Invisible;
                // Left padding shifts the label toward the middle, in raw pixels. On dense screens
                // (dp 3 or more) it is half the width less 125, e.g. 1080 / 2 - 125 = 415 px;
                // otherwise it is half the width less 50, e.g. 480 / 2 - 50 = 190 px.
                if (dp >= 3)
                {
                    tlltable.SetPadding(screenWidth/2-125, 0, 0, 0);
                }
                else
                {
                    tlltable.SetPadding(screenWidth / 2 - (50), 0, 0, 0);
                }
                customproertyname.SetTextSize(Android.Util.ComplexUnitType.Dip, (float)22.0);
            }
            else
            {
                // Both branches reset visibility, padding and text size, because a recycled row
                // may have been the marker row before.
                custpriceBackground.Visibility = ViewStates.Visible;
                arrowImageView.Visibility = ViewStates.Visible;
                // Normal rows use fixed pixel paddings, which are doubled on screens with density
                // 3 or more.
                if (dp >= 3)
                {
                    tlltable.SetPadding(200, 0, 20, 0);
                }
                else
                {
                    tlltable.SetPadding(100, 0, 10, 0);
                }
                customproertyname.SetTextSize(Android.Util.ComplexUnitType.Dip, (float)18.0);
            }
            return view;
        }

        public propertyList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
