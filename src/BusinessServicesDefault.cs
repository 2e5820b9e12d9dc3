/*
 * Adapter that turns a list of BScontentList rows into list-view rows. GetView reuses a recycled
 * row or inflates a new one, then fills in the name, area and distance text, loads the icon from
 * its URL and shades the background by position. GetItemAtPosition hands back the row model, so
 * click handlers can read fields such as the content id.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using UrlImageViewHelper;

namespace mitaVo
{
	class BusinessServicesDefault : BaseAdapter {
		readonly Activity context;
		readonly List<BScontentList> items;

		public BusinessServicesDefault (Activity context, List<BScontentList> items) {
			this.context = context;
			this.items = items;
		}
		
		public override int Count {
			get { return items.Count; }
		}
		
		public override Java.Lang.Object GetItem (int position) {
			return position;
		}
		
		public override long GetItemId (int position) {
			return position;
		}
		
		public override View GetView (int position, View convertView, ViewGroup parent) {
			BScontentList item = this.items [position];
			View view = convertView;
			// A recycled row still holds the previous position's values, so every field below is
			// set each time, not only on inflate.
			if (view == null) // no view to re-use, create new
				view = context.LayoutInflater.Inflate (Resource.Layout.BusinessServicesList, null);
			view.FindViewById<TextView> (Resource.Id.txtBSName).SetText (item.contentName, TextView.BufferType.Normal);
			view.FindViewById<TextView> (Resource.Id.txtBSArea).SetText (item.cuisineName, TextView.BufferType.Normal);
			ImageView txtRestIcon = view.FindViewById<ImageView>(Resource.Id.imgBSIcon);
			txtRestIcon.SetMaxHeight (60);
			txtRestIcon.SetMaxWidth (60);
			txtRestIcon.SetUrlDrawable(item.restIcon);
			view.FindViewById<TextView> (Resource.Id.txtBSKM).SetText (item.contentKms, TextView.BufferType.Normal);
			RelativeLayout grd = view.FindViewById<RelativeLayout> (Resource.Id.bslayout);
			// Odd positions get white and even ones grey, so position 0 is grey and 1 is white.
			// Both branches set a colour so a recycled row never keeps the wrong shade.
			if (position % 2 != 0) {
				grd.SetBackgroundColor (Color.ParseColor ("#ffffff"));
			} else {
				grd.SetBackgroundColor (Color.ParseColor ("#D6D6D6"));
			}
			return view;
		}
		public BScontentList GetItemAtPosition (int position) {
			return items [position];
		}
	}
}
