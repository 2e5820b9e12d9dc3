/*
 * Shows number plate entries as list rows built from the viewNumberItem layout.
 * numberPlateViewList holds names, an id, the plate number with its English and Arabic letters,
 * and an image URL. GetView writes the plate number, letters and image, then builds rounded
 * gradient backgrounds for the three plate panels through gradientBG. GetItem and GetItemId return
 * the position, and GetItemAtPosition gives the record from the same list.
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
    /// <summary>
    /// One plate row: the plate number, its English and Arabic letters and an image URL, carried
    /// together with a name, a sub name and an id.
    /// </summary>
    public class numberPlateViewList
    {
        public string contentName
        {
            get;
            set;
        }

        public string contentSubName
        {
            get;
            set;
        }

        public string contentID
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
    class customNumberPlateList : BaseAdapter
    {
        Activity context;
        List<numberPlateViewList> items;
        public customNumberPlateList(Activity context, List<numberPlateViewList> items)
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
            numberPlateViewList currentData = items[position];
            View view = convertView;
            float dp = context.Resources.DisplayMetrics.Density;
            // A recycled row is reused as it is; every plate field and background is set again
            // below, so values from the previous record are overwritten.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.viewNumberItem, null);
            }
            //bind data Model to Local Controler
            TextView npNumber = view.FindViewById<TextView>(Resource.Id.npNumber1);
            TextView npAr = view.FindViewById<TextView>(Resource.Id.npNumber2);
            TextView npEn = view.FindViewById<TextView>(Resource.Id.npNumber3);
            ImageView npImgOman = view.FindViewById<ImageView>(Resource.Id.npImgOman);

            npNumber.SetText(currentData.npNumber, TextView.BufferType.Normal);
            npAr.SetText(currentData.npArAplha, TextView.BufferType.Normal);
            npEn.SetText(currentData.npEnAlpha, TextView.BufferType.Normal);
            UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(npImgOman, currentData.npOmanImage);

            LinearLayout mainBackground = view.FindViewById<LinearLayout>(Resource.Id.LinearLayout9);
            LinearLayout middleBackground = view.FindViewById<LinearLayout>(Resource.Id.LinearLayout11);
            LinearLayout bottomBackground = view.FindViewById<LinearLayout>(Resource.Id.LinearLayout10);

            gradientBG gradient = new gradientBG();
            // The radius is 5 * dp * 0.5 pixels, so on a density 3 screen the corners are rounded
            // by 7.5 px.
            float radius = 5 * dp * (float).5;
            // The middle and main panels share a gold top-to-bottom gradient; the bottom panel
            // uses the same color at both ends for a flat dark fill.
            middleBackground.SetBackgroundDrawable(gradient.getGradienBGCurved("#dba422", "#d39903", gradient.ToPBottom, radius));
            mainBackground.SetBackgroundDrawable(gradient.getGradienBGCurved("#dba422", "#d39903", gradient.ToPBottom, radius));
            bottomBackground.SetBackgroundDrawable(gradient.getGradienBGCurved("#342e2d", "#342e2d", gradient.ToPBottom, radius));
            return view;
        }

        public numberPlateViewList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
