/*
 * List adapter that turns each ElectcontentList record into a verticalListtemLayout row showing
 * name, cuisine, a remote icon and kms text, with alternating row backgrounds. The list passed to
 * the constructor is held by reference, and Count, GetView and GetItemAtPosition all index into it
 * by position.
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
    public class ElectronicDefault : BaseAdapter
    {
        Activity context;
        List<ElectcontentList> items;

        public ElectronicDefault(Activity context, List<ElectcontentList> items)
            : base()
        {
            this.context = context;
            this.items = items;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Returns the position itself, converted to a Java object, not the record; callers that
        /// need the record use GetItemAtPosition.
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
            ElectcontentList item = items[position];

            // A recycled convertView is reused and its name, cuisine, icon, kms and background are
            // all rewritten below; only a missing view is inflated, with no parent.
            View view = convertView;
            if (view == null)
                view = context.LayoutInflater.Inflate(Resource.Layout.verticalListtemLayout, null);

            view.FindViewById<TextView>(Resource.Id.rest_Name).SetText(item.contentName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.rest_Cuisine).SetText(item.cuisineName, TextView.BufferType.Normal);

            ImageView ic_rest = view.FindViewById<ImageView>(Resource.Id.selRestIcon);
            // The icon is capped at 60 px in each direction and loaded from the restIcon URL.
            ic_rest.SetMaxHeight(60);
            ic_rest.SetMaxWidth(60);
            ic_rest.SetUrlDrawable(item.restIcon);

            view.FindViewById<TextView>(Resource.Id.kmsText).SetText(item.contentKms, TextView.BufferType.Normal);

            RelativeLayout rl_rest = view.FindViewById<RelativeLayout>(Resource.Id.aM_sectionlayout);
            // Odd positions are white and even ones grey, so row 0 is grey and row 1 white.
            if (position % 2 != 0)
            {
                rl_rest.SetBackgroundColor(Color.ParseColor("#ffffff"));
            }
            else
            {
                rl_rest.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            }

            return view;
        }

        public ElectcontentList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
