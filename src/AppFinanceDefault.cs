/*
 * Binds a list of BankingList records to rows inflated from the appbankingbuttonlist layout for an
 * Android list view. GetView fills each row's name, area, icon and distance from the record at
 * that position and stripes the rows by parity. GetItemAtPosition hands back the record itself to
 * callers.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using UrlImageViewHelper;

namespace mitaVo
{
    class FinanceDefault : BaseAdapter
    {
        Activity context;
        List<BankingList> items;

        public FinanceDefault(Activity context, List<BankingList> items)
        {
            this.context = context;
            this.items = items;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the position index boxed as a Java object, not the record; callers that need
            // the BankingList use GetItemAtPosition.
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            BankingList item = items[position];
            View view = convertView;
            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.appbankingbuttonlist, null);

            view.FindViewById<TextView>(Resource.Id.bankopenTxt).SetText(item.contentName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.restAreaTxt).SetText(item.restAreas, TextView.BufferType.Normal);
            view.FindViewById<ImageView>(Resource.Id.openListImage).SetUrlDrawable(item.restIcon);
            view.FindViewById<TextView>(Resource.Id.opendistanceTxt).SetText(item.contentKms, TextView.BufferType.Normal);
            RelativeLayout bankBtn = view.FindViewById<RelativeLayout>(Resource.Id.mult_cell);
            // The background is set on every call, recycled views included, so a reused row never
            // keeps the stripe of the row it last showed. Position 1 gets the odd-row colour;
            // positions 0 and 2 get the even-row colour.
            if (position % 2 != 0)
            {
                bankBtn.SetBackgroundColor(Color.ParseColor("#ffffff"));
            }
            else
            {
                bankBtn.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            }
            
            return view;
        }

        public BankingList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
