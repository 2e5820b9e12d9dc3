/*
 * Feeds an Android list with one row per insurance entry, showing its name, areas, a count text
 * and a logo loaded from a URL, with alternating row backgrounds. The list view asks for Count and
 * calls GetView for each visible position, reusing recycled rows when it can. GetItemAtPosition is
 * the way to reach the actual entry.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content.Res;
using UrlImageViewHelper;


namespace mitaVo
{
    class insuranceServicesList : BaseAdapter
    {        
        private Activity insContext;
        /// <summary>
        /// Kept by reference, so changes to the caller's list show up on the next Count or GetView
        /// call.
        /// </summary>
        private List<insuranceContentList> insItems;
       
        public insuranceServicesList(Activity insContext, List<insuranceContentList> insItems) 
        {
            this.insContext = insContext;
            this.insItems =  insItems;
        }

        public override int Count
        {
            get { return insItems.Count; }
        }
        /// <summary>
        /// Returns the boxed position, not the entry itself.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var insItem = insItems[position];

            View view = convertView; // re-use an existing view, if one is available
            // The inflate call below is the whole body of this if, despite the blank lines and
            // comment between them.
            if (view == null) // otherwise create a new one


                //Set the Custom List view            
                view = insContext.LayoutInflater.Inflate(Resource.Layout.insuranceServices, null);


            //Bind the List View TextsView like Inst. Name, Inst. Areas, Count
            view.FindViewById<TextView>(Resource.Id.instName).SetText(insItem.insCntName, TextView.BufferType.Normal);

            view.FindViewById<TextView>(Resource.Id.instAreas).SetText(insItem.insAreas, TextView.BufferType.Normal);

            //Loading the Image
            ImageView imgInstLogo = view.FindViewById<ImageView>(Resource.Id.imgInstLogo);
            imgInstLogo.SetMaxHeight(60);
            imgInstLogo.SetMaxWidth(60);
            // Each call rebinds the logo from the current entry's URL, because a recycled row may
            // still show an earlier entry's image.
            imgInstLogo.SetUrlDrawable(insItem.insIcon);

            view.FindViewById<TextView>(Resource.Id.contentCount).SetText(insItem.contentKms, TextView.BufferType.Normal);

            //Changing ListView's background color based on the even and odd
            RelativeLayout rLayout = view.FindViewById<RelativeLayout>(Resource.Id.insItemWrapperID);
            // Position 0 gets the grey #D6D6D6, position 1 white, position 2 grey again.
            if (position % 2 != 0)
                rLayout.SetBackgroundColor(Color.ParseColor("#ffffff"));
            else
                rLayout.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            return view;
        }

        /// <summary>
        /// Indexes the list directly, so a position outside 0 to Count minus 1 throws an
        /// out-of-range exception.
        /// </summary>
        public insuranceContentList GetItemAtPosition(int position)
        {
            return insItems[position];
        }
    }
}
