/*
 * Displays number plate entries in grid cells built from the npHomeLayout layout. numberPlateList
 * carries a title, a count, the plate number, its English and Arabic letters and an image URL.
 * GetView writes these into the cell and uses a gradientBG helper to paint a gray title row and
 * rounded gold and dark plate panels. It then widens or narrows the horizontal padding around the
 * plate number according to its digit count, with all sizes scaled by screen density. GetItem and
 * GetItemId return the position, and GetItemAtPosition returns the record.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using UrlImageViewHelper;
using Android.Views.InputMethods;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;

namespace mitaVo
{
    /// <summary>
    /// One plate entry; every field is text, including contentCount, and npOmanImage is passed to
    /// the URL image loader as it stands.
    /// </summary>
    public class numberPlateList
    {
        public string contentName
        {
            get;
            set;
        }

        public string contentID
        {
            get;
            set;
        }

        public string contentImageURL
        {
            get;
            set;
        }

        public string contentCount
        {
            get;
            set;
        }
        public string npNumber
        {
            get;
            set;
        }

        public string npEnAlpha
        {
            get;
            set;
        }

        public string npArAplha
        {
            get;
            set;
        }

        public string npOmanImage
        {
            get;
            set;
        }
    }
    class customNumberPlateGridItem : BaseAdapter
    {
        Activity context;
        List<numberPlateList> items;
        public customNumberPlateGridItem(Activity context, List<numberPlateList> items)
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
            numberPlateList currentData = items[position];
            View view = convertView;
            DisplayMetrics displaymetrics = context.Resources.DisplayMetrics;
            int screenWidth = displaymetrics.WidthPixels;
            int screenHeight = displaymetrics.HeightPixels;
            float dp = context.Resources.DisplayMetrics.Density;
          
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.npHomeLayout, null);
            }
            //bind data Model to Local Controler
            

            TextView npNumber = view.FindViewById<TextView>(Resource.Id.npregNum);
            npNumber.SetText(currentData.contentName, TextView.BufferType.Normal);

            TextView npCount = view.FindViewById<TextView>(Resource.Id.npregNum1);
            npCount.SetText(currentData.contentCount, TextView.BufferType.Normal);

            TableLayout npTable = view.FindViewById<TableLayout>(Resource.Id.npTable);
            TableRow npRow1 = view.FindViewById<TableRow>(Resource.Id.rowNumber);

            TableRow npRow = view.FindViewById<TableRow>(Resource.Id.titleRow);

            // A fresh gradientBG is created on every GetView call and supplies the gradient
            // drawables and the direction values used below.
            gradientBG gradient = new gradientBG();

            // The row under the title fades horizontally from light gray to white.
            npRow1.SetBackgroundDrawable(gradient.getGradienBG("#E3E3E3", "#FFFFFF", gradient.LeftRight));
            npNumber.SetTextColor(Android.Graphics.Color.ParseColor("#276eb1"));
            npCount.SetTextColor(Android.Graphics.Color.ParseColor("#FC0303"));

            TextView npNumber1 = view.FindViewById<TextView>(Resource.Id.npNumber1);
            TextView npAr = view.FindViewById<TextView>(Resource.Id.npNumber2);
            TextView npEn = view.FindViewById<TextView>(Resource.Id.npNumber3);
            ImageView npImgOman = view.FindViewById<ImageView>(Resource.Id.npImgOman);

            npNumber1.SetText(currentData.npNumber, TextView.BufferType.Normal);
            npAr.SetText(currentData.npArAplha, TextView.BufferType.Normal);
            npEn.SetText(currentData.npEnAlpha, TextView.BufferType.Normal);
            UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(npImgOman, currentData.npOmanImage);

            LinearLayout mainBackground = view.FindViewById<LinearLayout>(Resource.Id.LinearLayout9);

            LinearLayout middleBackground = view.FindViewById<LinearLayout>(Resource.Id.LinearLayout11);
            LinearLayout bottomBackground = view.FindViewById<LinearLayout>(Resource.Id.LinearLayout10);

            // The corner radius is 2.5 density-independent units in pixels: 5 * dp * 0.5, e.g. 5
            // px when dp is 2.
            float radius = 5 * dp * (float).5;
            // Both upper panels share the gold top-to-bottom gradient; the bottom panel passes one
            // color twice, which gives a flat dark fill with the same rounded corners.
            middleBackground.SetBackgroundDrawable(gradient.getGradienBGCurved("#dba422", "#d39903", gradient.ToPBottom, radius));
            mainBackground.SetBackgroundDrawable(gradient.getGradienBGCurved("#dba422", "#d39903", gradient.ToPBottom,radius));
            bottomBackground.SetBackgroundDrawable(gradient.getGradienBGCurved("#342e2d", "#342e2d", gradient.ToPBottom, radius));

            // The horizontal unit p1 and p2 is 5 dp truncated to whole pixels and the vertical
            // unit p3 and p4 is 2.5 dp; with dp 1.5, p1 = (int)7.5 = 7 and p3 = (int)3.75 = 3.
            int p1 = (int)(10 * dp *(float).5);
            int p2 = (int)(10 * dp * (float).5);
            int p3 = (int)(5 * dp * (float).5);
            int p4 = (int)(5 * dp * (float).5);

            // Fewer digits get more horizontal padding so the plate keeps a similar width. Lengths
            // 1 to 3 use 5, 4 and 3 units on each side, 4 digits use two units left and one right,
            // and 5 digits use one unit each. With dp 2, p1 is 10, so one digit gets 50 px per
            // side and three digits get 30 px. Lengths of 0 or above 5 match no branch and leave
            // whatever padding the view already had.
            if (npNumber1.Text.Length==1)
            {
                npNumber1.SetPadding(p1 * 5, p3, p2 * 5, p4);
            }
            else if(npNumber1.Text.Length == 2)
            {
                npNumber1.SetPadding(p1*4, p3, p2*4, p4);
            }
            else if (npNumber1.Text.Length == 3)
            {
                npNumber1.SetPadding(p1*3, p3, p2*3, p4);
            }
            else if (npNumber1.Text.Length == 4)
            {
                npNumber1.SetPadding(p1*2, p3, p2*1, p4);
            }
            else if (npNumber1.Text.Length == 5)
            {
                npNumber1.SetPadding(p1 , p3, p2 , p4);
            }
            return view;
        }

        public numberPlateList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
