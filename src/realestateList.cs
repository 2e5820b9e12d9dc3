/*
 * Turns a list of realEstateContentList entries into rows. GetView inflates rowRentCars only when
 * no recycled view is passed in. It then fills in the company name, the areas, the icon loaded
 * from its URL and the contentKms text, and shades rows grey or white by position. GetItem returns
 * only the position, so callers get the entry itself through GetItemAtPosition.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using UrlImageViewHelper;

namespace mitaVo
{
    class realestateList : BaseAdapter
    {
        Activity reContext;
        /// <summary>
        /// Stored by reference, so Count and GetView always reflect the list's current contents.
        /// </summary>
        List<realEstateContentList> reItems;

        public realestateList(Activity reContext, List<realEstateContentList> reItems)
            : base()
        {
            this.reContext = reContext;
            this.reItems = reItems;
        }

        public override int Count
        {
            get { return reItems.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the index rather than the entry; use GetItemAtPosition for the data.
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            realEstateContentList reitem = reItems[position];
            View view = convertView;

            // A recycled view keeps whatever it showed before, which is why every field and the
            // background are set again below.
            if (view == null) { view = reContext.LayoutInflater.Inflate(Resource.Layout.rowRentCars, null); }
            view.FindViewById<TextView>(Resource.Id.reCompanyTitle).SetText(reitem.reCompName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.reAreaList).SetText(reitem.reAreas, TextView.BufferType.Normal);
            ImageView imageView = view.FindViewById<ImageView>(Resource.Id.rePicWarp);
            imageView.SetScaleType(ImageView.ScaleType.FitXy);
            // reIcon is treated as a URL and loaded into the image view by the UrlImageViewHelper
            // extension.
            imageView.SetUrlDrawable(reitem.reIcon);
            view.FindViewById<TextView>(Resource.Id.rePoundList).SetText(reitem.contentKms, TextView.BufferType.Normal);
            RelativeLayout backLayout = view.FindViewById<RelativeLayout>(Resource.Id.rowRent);
            // Even positions are grey and odd positions white (0 grey, 1 white, 2 grey); both
            // branches are needed so a recycled row drops its old colour.
            if (position % 2 != 0)
            {
                backLayout.SetBackgroundColor(Color.ParseColor("#ffffff"));
            }
            else
            {
                backLayout.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            }
            return view;
        }

        /// <summary>
        /// The position must lie in 0..Count-1, or the list indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public realEstateContentList GetItemAtPosition(int position)
        {
            return reItems[position];
        }
    }
}
