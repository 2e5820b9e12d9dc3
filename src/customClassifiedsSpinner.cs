/*
 * spinnerList holds a name, an id and an isAccom flag, and customClassifiedsSpinner renders each
 * entry from the customClassifiedsSpinner layout, writing only the name and, for entries flagged
 * isAccom, setting white text. GetItemAtPosition returns the entry, since GetItem returns only the
 * position.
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

	public class spinnerList
	{
		public string contentName { set; get; }
		public string contentID { set; get; }
		/// <summary>
		/// The only field that changes how a row looks in this adapter.
		/// </summary>
		public bool isAccom { set; get; }
		
		public spinnerList()
		{ }
	}
	
	class customClassifiedsSpinner : BaseAdapter 
	{
		
		Activity context;
		List<spinnerList> items;
		
    	public customClassifiedsSpinner(Activity context, List<spinnerList> items)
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
			
			// Read but not used by the steps below.
			float dpi = context.Resources.DisplayMetrics.Density;	
			
			// A recycled view is reused when supplied; the name is written again each time.
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.customClassifiedsSpinner, null);
			}
			
			TextView contentNameTV =  view.FindViewById<TextView>(Resource.Id.cfPropSpinnerTV);
			LinearLayout RLoutSpinner =  view.FindViewById<LinearLayout>(Resource.Id.spinnerRL);
			
			contentNameTV.SetText (item.contentName, TextView.BufferType.Normal);
			
			// Only entries with isAccom set get white text.
			if (item.isAccom) {
				contentNameTV.SetTextColor (Color.ParseColor ("#FFFFFF"));				
			}
			
			return view;
		}
		
		public spinnerList GetItemAtPosition(int position)
		{
			return items [position];
		}
	}
}
