/*
 * Describes home screen sections and turns a list of them into rows of the homeCatCell layout.
 * Each customHomeListItems supplies a label, an image file name and three background colors.
 * GetView paints those colors onto three nested layouts, loads the section image from the file
 * server or falls back to a built-in resource, and sets a black label and a fixed arrow. GetItem
 * and GetItemId return only the position, so the record is fetched through GetItemAtPosition.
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
    /// One home section: sectionImage is a bare file name rather than a full URL, and the three
    /// colors are applied to each row by customHomeListCell.
    /// </summary>
    public class customHomeListItems
    {
        public string sectionName
        {
            get;
            set;
        }

        public string sectionID
        {
            get;
            set;
        }

        public string sectionImage
        {
            get;
            set;
        }
        public Color mainBGColor {
            get;
            set;
        }
        public Color imgBGColor {
            get;
            set;
        }
        public Color txtBGColor {
            get;
            set;
        }
    }

    class customHomeListCell : BaseAdapter
    {
        Activity context;
        List<customHomeListItems> items;
        public customHomeListCell(Activity context, List<customHomeListItems> items)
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

            customHomeListItems currentData = items[position];
            View view = convertView;
            float dp = context.Resources.DisplayMetrics.Density;
            DisplayMetrics displaymetrics = context.Resources.DisplayMetrics;
            int screenWidth = displaymetrics.WidthPixels;           
            int screenHeight = displaymetrics.HeightPixels;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.homeCatCell, null);

            }
          

            LinearLayout homeCatMain = view.FindViewById<LinearLayout>(Resource.Id.LinearLayout9);

            LinearLayout homeCatImgBack = view.FindViewById<LinearLayout>(Resource.Id.LinearLayout10);
            LinearLayout homeCatTextBack = view.FindViewById<LinearLayout>(Resource.Id.LinearLayout11);
            TextView homeCatText = view.FindViewById<TextView>(Resource.Id.item_title);

            ImageView custImage = view.FindViewById<ImageView>(Resource.Id.cat_img);
            ImageView custimgArrow = view.FindViewById<ImageView>(Resource.Id.homecat_img);

            // Colors come from the record on every call, so a recycled row takes the new section's
            // colors instead of keeping the previous ones.
            homeCatMain.SetBackgroundColor(currentData.mainBGColor);

            homeCatImgBack.SetBackgroundColor(currentData.imgBGColor);

            homeCatTextBack.SetBackgroundColor(currentData.txtBGColor);

            // Only null selects the fixed resource id; an empty name still builds a URL. Otherwise
            // the name is appended to splashActivity.fileServerURL, e.g. "shop.png" becomes
            // fileServerURL + "/images/apphomeicons/shop.png".
            if (currentData.sectionImage ==null)
            {
                custImage.SetImageResource(17301514);
            }
            else
            {
                UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(custImage, (splashActivity.fileServerURL + "/images/apphomeicons/" + currentData.sectionImage));
             
            }


            // Text color and arrow image are the same for every row, whatever the record holds.
            homeCatText.SetTextColor(Color.Rgb(0,0,0));

            homeCatText.SetText(currentData.sectionName, TextView.BufferType.Normal);
            custimgArrow.SetImageResource(Resource.Drawable.carousel_write_point_arrow);
            
            return view;
        }

        public customHomeListItems GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
