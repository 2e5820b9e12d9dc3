/*
 * Adapter that feeds a list from MScontentList items, one row each from the
 * listmedicalservicescontent layout, showing contentName, cuisineName, contentKms and an icon
 * loaded from restIcon by URL.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Net;
using Android.Graphics;

namespace mitaVo
{
	internal class MedicalServicesDefault : BaseAdapter {

		Android.App.Activity context;
		List<MScontentList> items;

		public MedicalServicesDefault(Android.App.Activity context, List<MScontentList> items) {
			this.context = context;
			this.items = items;
		}
		public override int Count {
			get { return items.Count; }
		}
		public override Java.Lang.Object GetItem(int position) {
			// Returns the position itself rather than the item; GetItemAtPosition gives the typed
			// entry.
			return position;
		}
		public override long GetItemId(int position) {
			return position;
		}
		public override View GetView(int position, View convertView, ViewGroup parent) {
			var item = items[position];         
			View view = convertView;
			// A recycled row is reused as it is, so every field is set again below for the new
			// position.
			if (view == null) 
				view = context.LayoutInflater.Inflate(Resource.Layout.listmedicalservicescontent, null);
			view.FindViewById<TextView> (Resource.Id.tvMedicalServicesName).SetText (item.contentName, Android.Widget.TextView.BufferType.Normal);
			view.FindViewById<TextView> (Resource.Id.tvMedicalServicesAddress).SetText (item.cuisineName, Android.Widget.TextView.BufferType.Normal);

			ImageView tvSourImage1 = view.FindViewById<ImageView> (Resource.Id.imMedicalServicesLogo);
			tvSourImage1.SetMaxHeight(60);
			tvSourImage1.SetMaxWidth(60);
			UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(tvSourImage1,item.restIcon);
			view.FindViewById<TextView> (Resource.Id.tvMedicalServicesKilometers).SetText (item.contentKms, Android.Widget.TextView.BufferType.Normal);
			var lineMSCont = view.FindViewById<RelativeLayout>(Resource.Id.lineMedicalServices);
			// Rows alternate colours: even positions (0, 2, …) are grey #D6D6D6 and odd ones are
			// white.
			if (position % 2 != 0) {
				lineMSCont.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffff"));
			} else {
				lineMSCont.SetBackgroundColor(Android.Graphics.Color.ParseColor("#D6D6D6"));
			}
			return view;
		}
		public MScontentList GetItemAtPosition(int position) {          
			return items[position];
		}
	}
}
