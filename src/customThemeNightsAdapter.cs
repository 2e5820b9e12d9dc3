/*
 * Binds themeNightsList records to rows of the themenightscustom layout in the same way as the
 * fast food list. GetView fills the name, cuisine and distance, caps the icon at 60 pixels each
 * way, loads it from a URL and shades the row by position. GetItem and GetItemId return the
 * position, and GetItemAtPosition returns the record.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using UrlImageViewHelper;
using Android.Views.InputMethods;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;

namespace mitaVo
{
    class customThemeNightsAdapter : BaseAdapter
    {
        Activity context;
        List<themeNightsList> items;
        public customThemeNightsAdapter(Activity context,List<themeNightsList> items)
        {
            this.context = context;
            this.items = items;
        }

        public override int Count {
            get {
                return items.Count;
            }
        }
        /// <summary>
        /// The framework gets only the position here; the record itself is reached through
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
        //Get View of all items available in list
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            themeNightsList currentData = items[position];
            View view = convertView;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.themenightscustom, null);
            }
            //bind data Model to Local Controler
            view.FindViewById<TextView>(Resource.Id.item_name).SetText(currentData.contentName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.cuisineCat).SetText(currentData.cuisineName, TextView.BufferType.Normal);
            ImageView custImage = view.FindViewById<ImageView>(Resource.Id.cat_img);
            view.FindViewById<TextView>(Resource.Id.item_kms).SetText(currentData.contentKms, TextView.BufferType.Normal);
            // Both limits are in pixels, so the icon's pixel cap is the same on every screen
            // density.
            custImage.SetMaxHeight(60);
            custImage.SetMaxWidth(60);
            UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(custImage, currentData.restIcon);


            //Do Alternate Styling
            RelativeLayout leftTab = view.FindViewById<RelativeLayout>(Resource.Id.LinearLayout3);
            // Even positions are light gray and odd ones white, e.g. position 3 is white; both
            // branches assign a color, so recycled rows are always repainted.
            if ((position % 2) != 0)
            {
                leftTab.SetBackgroundColor(Color.ParseColor("#ffffff"));

            }
            else
            {
                leftTab.SetBackgroundColor(Color.ParseColor("#D6D6D6"));

            }
            return view;
        }

        public themeNightsList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
