/*
 * spinnerAccomList holds a name, an id and an isAccom flag, and customClassifiedsAccomSpinner
 * renders each entry from the cfPropSpinner layout as white text on the pink button drawable. The
 * width is fixed at 200 dp and the left padding at 5 dp, both converted to pixels with rounding.
 * The isAccom flag is not read here, and GetItemAtPosition returns the entry since GetItem returns
 * only the position.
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

	public class spinnerAccomList
	{
		public string contentName { set; get; }
		public string contentID { set; get; }
		/// <summary>
		/// Carried for callers; this adapter's GetView does not use it.
		/// </summary>
		public bool isAccom { set; get; }
		
		public spinnerAccomList()
		{ }
	}
	
	class customClassifiedsAccomSpinner : BaseAdapter 
	{
		
		Activity context;
		List<spinnerAccomList> items;
    	public customClassifiedsAccomSpinner(Activity context, List<spinnerAccomList> items)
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
			
			// Inflates only when no recycled view is supplied; the text, background, colour, width
			// and padding are all set again below.
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.cfPropSpinner, null);
			}
			
			TextView contentNameTV =  view.FindViewById<TextView>(Resource.Id.cfPropSpinnerTV);
			RelativeLayout RLoutSpinner =  view.FindViewById<RelativeLayout>(Resource.Id.spinnerRL);
			
			contentNameTV.SetText (item.contentName, TextView.BufferType.Normal);
			
			gradientBG gradObj = new gradientBG ();
			
			// Both branches set the same drawable and text colour, so the first position looks the
			// same as the others.
			if (position != 0) {
				Drawable drawableButton =  context.Resources.GetDrawable(Resource.Drawable.btn_bg_enabled_pink);
				RLoutSpinner.SetBackgroundDrawable (drawableButton);
				
				contentNameTV.SetTextColor (Color.ParseColor ("#FFFFFF"));
				
			} else {
				Drawable drawableButton =  context.Resources.GetDrawable(Resource.Drawable.btn_bg_enabled_pink );
				RLoutSpinner.SetBackgroundDrawable (drawableButton);
				
				contentNameTV.SetTextColor (Color.ParseColor ("#FFFFFF"));
			}
			
			// 200 dp in pixels: at density 2, 200 * 2 + 0.5 = 400.5 truncates to 400 px.
			contentNameTV.LayoutParameters.Width = (int) (200 * dpi + 0.5f);
			
			contentNameTV.SetPadding ((int)(5 * dpi + 0.5f), 0, 0, 0);

			return view;
		}
		
		public spinnerAccomList GetItemAtPosition(int position)
		{
			return items [position];
		}
	}
}
