/*
 * cfGeneralList holds one classified listing's id, title, location, price and image URL, and
 * customClassifiedsGeneralList renders each through the cfPropGeneralList layout. GetView writes
 * the title, location and price, starts the image load and shades rows by position. GetItem and
 * GetItemId return only the position, so the listing itself comes from GetItemAtPosition.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using UrlImageViewHelper;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace mitaVo
{

	public class cfGeneralList
	{
		/// <summary>
		/// Not shown in the row; callers can read it through GetItemAtPosition.
		/// </summary>
		public string generalID { set; get; }
		public string generalTitle { set; get; }
		public string generalLocation { set; get; }
		public string generalPrice { set; get; }
		public string generalImage { set; get; }
		
		public cfGeneralList()
		{ }
	}
	
	class customClassifiedsGeneralList : BaseAdapter 
	{
		
		Activity context;
		List<cfGeneralList> items;
    	public customClassifiedsGeneralList(Activity context, List<cfGeneralList> items)
		{
			this.context = context;
			this.items = items;
		}
		
		public override int Count
		{
			get {return items.Count;}
		}
		
		public override Java.Lang.Object GetItem(int position){return position;}
		
		public override long GetItemId(int position) {return position;}
		
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var item = items[position];
			
			View view = convertView;
			
			float dpi = context.Resources.DisplayMetrics.Density;
			
			// Reuses a recycled row when one is given; all the fields below are written again, so
			// values from the previous row do not remain.
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.cfPropGeneralList, null);
			}
			
			// The job-named views hold the general title, location and price of any listing, not
			// only jobs.
			TextView jobTitle =  view.FindViewById<TextView> (Resource.Id.cfPropTitle);
			TextView jobLocation =  view.FindViewById<TextView> (Resource.Id.cfPropLocation);
			TextView jobPrice =  view.FindViewById<TextView> (Resource.Id.cfPropPrice);
			
			ImageView jobImage =  view.FindViewById<ImageView> (Resource.Id.imgjobs);
			
			jobTitle.SetText (item.generalTitle, TextView.BufferType.Normal);
			jobLocation.SetText (item.generalLocation, TextView.BufferType.Normal);
			// Price is a string written as is, with no formatting or currency handling.
			jobPrice.SetText (item.generalPrice , TextView.BufferType.Normal);
			
			jobImage.SetUrlDrawable (item.generalImage);
			
			RelativeLayout casualDiningTemplate = view.FindViewById<RelativeLayout> (Resource.Id.rel);
			
			// Row 0 and other even positions are grey, odd positions white.
			if (position % 2 != 0) {
				casualDiningTemplate.SetBackgroundColor (Color.ParseColor ("#ffffff"));
			} else {
				casualDiningTemplate.SetBackgroundColor (Color.ParseColor ("#D6D6D6"));
			}
			
			return view;
		}
		
		public cfGeneralList GetItemAtPosition(int position)
		{
			return items [position];
		}
	}
}
