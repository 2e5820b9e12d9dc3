/*
 * Lists pre-owned cars in rows of the eventsListView layout. Each preautoCarList holds the make,
 * model, price, year, an id and two image URLs. GetView writes the make and model and treats the
 * exact text "NA" in the year or price as missing, removing those views from the layout. It then
 * loads the car and sponsor images from their URLs and alternates the row background. GetItem and
 * GetItemId return the position, and GetItemAtPosition returns the record.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using UrlImageViewHelper;

namespace mitaVo
{
    /// <summary>
    /// One car record, with every field stored as text; "NA" in AutoYear or AutoPrice marks a
    /// missing value.
    /// </summary>
    public class preautoCarList
    {
        public string AutoMake
        {
            get;
            set;
        }
        public string AutoModelType
        {
            get;
            set;
        }

        public string AutoPrice
        {
            get;
            set;
        }

        public string AutoYear
        {
            get;
            set;
        }

        public string AutoID
        {
            get;
            set;
        }

        public string AutoImage
        {
            get;
            set;
        }
        public string SponserImage
        {
            get;
            set;
        }
    }

    class custompreownedAutoCFList : BaseAdapter
    {
        Activity context;
        List<preautoCarList> items;
        public custompreownedAutoCFList(Activity context, List<preautoCarList> items)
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
            preautoCarList currentData = items[position];
            View view = convertView;
            float dp = context.Resources.DisplayMetrics.Density;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.eventsListView, null);
            }


            TextView AutoYearText = view.FindViewById<TextView>(Resource.Id.AutoYearE);
            TextView AutoMakeText = view.FindViewById<TextView>(Resource.Id.AutoMake);
            TextView AutoModelTypeText = view.FindViewById<TextView>(Resource.Id.AutoModelType);
            TextView AutoPriceText = view.FindViewById<TextView>(Resource.Id.AutoPrice);

            TextView textYear = view.FindViewById<TextView>(Resource.Id.lablewithpic);

            ImageView preOwnedIcon = view.FindViewById<ImageView>(Resource.Id.preownedicon);
            ImageView sponserIcon = view.FindViewById<ImageView>(Resource.Id.sponserIcon);

            // AutoYearText is only the "Year:" label and textYear holds the value. For "NA" the
            // label is removed with Gone and both texts are cleared, while textYear stays visible
            // but empty.
            if (currentData.AutoYear=="NA")
            {
                AutoYearText.Visibility = ViewStates.Gone;
                AutoYearText.SetText("", TextView.BufferType.Normal);
                textYear.SetText("", TextView.BufferType.Normal);
            }
            else
            {
                // Visibility and text are restored here because a recycled row may last have shown
                // an "NA" year.
                AutoYearText.Visibility = ViewStates.Visible;
                AutoYearText.SetText("Year:", TextView.BufferType.Normal);
                textYear.SetText(currentData.AutoYear, TextView.BufferType.Normal);
            }
            // Price works the same way without a separate label: "NA" removes the price view, and
            // any other string, including an empty one, is shown as given.
            if (currentData.AutoPrice=="NA")
            {
                AutoPriceText.Visibility = ViewStates.Gone;
                AutoPriceText.SetText("", TextView.BufferType.Normal);
            }
            else
            {
                AutoPriceText.Visibility = ViewStates.Visible;
                AutoPriceText.SetText(currentData.AutoPrice, TextView.BufferType.Normal);
            }
            AutoMakeText.SetText(currentData.AutoMake, TextView.BufferType.Normal);
            AutoModelTypeText.SetText(currentData.AutoModelType, TextView.BufferType.Normal);
            UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(preOwnedIcon, currentData.AutoImage);
            UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(sponserIcon, currentData.SponserImage);
            //Do Alternate Styling
            RelativeLayout leftTab = view.FindViewById<RelativeLayout>(Resource.Id.LinearLayout3);
            // Odd positions get white and even ones light gray, so the first row, at position 0,
            // is gray.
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

        /// <summary>
        /// Returns the record at the given position and throws for an index outside the list.
        /// </summary>
        public preautoCarList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
