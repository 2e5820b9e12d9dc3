/*
 * customBookNowList holds one entry's strings, and customBookNowAdapter renders each entry through
 * the customBookNowItem layout. GetView shows only the name and, when present, an icon fetched
 * from a URL built by prefixing splashActivity.fileServerURL to the entry's restIcon. GetItem and
 * GetItemId return the position, so the entry is read through GetItemAtPosition.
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

	public class customBookNowList
	{
		public string contentName { set; get; }
		public string contentID { set; get; }
		public string cuisineName { set; get; }
		public string restComment { set; get; }
		/// <summary>
		/// Holds a path relative to splashActivity.fileServerURL, not a full URL.
		/// </summary>
		public string restIcon { set; get; }
		
		public customBookNowList()
		{

		}
	}
	
	class customBookNowAdapter : BaseAdapter 
	{
		
		Activity context;
		List<customBookNowList> items;
    	public customBookNowAdapter(Activity context, List<customBookNowList> items)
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
			
			DisplayMetrics metrics1 = context.Resources.DisplayMetrics;
			
			int width = metrics1.WidthPixels;
			int heightmetrics = metrics1.HeightPixels;
			
			float dpi = context.Resources.DisplayMetrics.Density;
			
			// A recycled view is reused, so the visibility set below must be assigned in both
			// branches.
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.customBookNowItem, null);
			}
			
			LinearLayout imgCotainer = view.FindViewById<LinearLayout> (Resource.Id.img_container);
			ImageView contentIcon = view.FindViewById<ImageView>(Resource.Id.img_icon);			
			TextView contentTxt =  view.FindViewById<TextView>(Resource.Id.txt_poweredby);
			
			contentIcon.SetScaleType (ImageView.ScaleType.FitXy);
			
			// Only the exact empty string hides the icon; Invisible keeps the container's space,
			// so text stays aligned across rows.
			if (item.restIcon == "") {
				imgCotainer.Visibility = ViewStates.Invisible;
			} else {
				imgCotainer.Visibility = ViewStates.Visible;
				
				// Builds the full address by plain concatenation, so restIcon must carry any
				// separator the base URL lacks.
				contentIcon.SetUrlDrawable (splashActivity.fileServerURL + item.restIcon);				
			}
			
			contentTxt.SetText (item.contentName, TextView.BufferType.Normal);
			
			return view;
		}
		
		public customBookNowList GetItemAtPosition(int position)
		{
			return items [position];
		}
	}
}
