/*
 * Binds allShoppingList records to rows of the shoppingCustomFetch layout. GetView fills the
 * title, the deal text and the distance, stretches a URL-loaded icon to fill its frame and
 * alternates row backgrounds by position. GetItem and GetItemId return the position, and
 * GetItemAtPosition returns the record.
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
    class customShoppingAdapter : BaseAdapter
    {
        Activity context;
        List<allShoppingList> items;
        public customShoppingAdapter(Activity context,List<allShoppingList> items)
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
            allShoppingList currentData = items[position];
            View view = convertView;
            // A new row is inflated only when the framework has none to recycle.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.shoppingCustomFetch, null);
            }
            //bind data Model to Local Controler
            TextView custTitle = view.FindViewById<TextView>(Resource.Id.item_title);
            TextView custBouquet = view.FindViewById<TextView>(Resource.Id.item_subtitle);
            LinearLayout bottomBG = view.FindViewById<LinearLayout>(Resource.Id.LinearLayout4);
            float density = context.Resources.DisplayMetrics.Density;
            // dealsText must not be null, because its Length is read. An empty deal clears the
            // subtitle so a recycled row does not keep another shop's deal, and both branches set
            // black text.
            if (currentData.dealsText.Length > 0)
            {
                custBouquet.SetText(currentData.dealsText, TextView.BufferType.Normal);
                custBouquet.SetTextColor(Android.Graphics.Color.Rgb(0,0,0));
            }
            else
            {
                custBouquet.SetText("", TextView.BufferType.Normal);
                custBouquet.SetTextColor(Android.Graphics.Color.Rgb(0, 0, 0));
            }

            custTitle.SetText(currentData.contentName, TextView.BufferType.Normal);
            ImageView custImage = view.FindViewById<ImageView>(Resource.Id.cat_img);
            // FitXy scales the icon to fill the view in both directions, ignoring its aspect
            // ratio.
            custImage.SetScaleType(ImageView.ScaleType.FitXy);
            UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(custImage, currentData.restIcon);
            view.FindViewById<TextView>(Resource.Id.item_kms).SetText(currentData.contentKms, TextView.BufferType.Normal);


            //Do Alternate Styling
            RelativeLayout leftTab = view.FindViewById<RelativeLayout>(Resource.Id.LinearLayout3);
            // Odd positions are white and even ones light gray, e.g. rows 0, 1 and 2 are gray,
            // white and gray; setting a color in both branches keeps a recycled row from holding
            // the wrong shade.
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

        public allShoppingList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
