/*
 * bedroomsList holds a name and id pair, and customCfPropGridSearch renders each pair from the
 * cfPropGridSearch layout as white text on the pink button drawable. Every position gets the same
 * look, and GetItemAtPosition returns the pair since GetItem returns only the position.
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

	public class bedroomsList
	{
		public string contentName { set; get; }
		public string contentID { set; get; }
		
		public bedroomsList()
		{ }
	}
	
	class customCfPropGridSearch : BaseAdapter 
	{
		
		Activity context;
		List<bedroomsList> items;
    	public customCfPropGridSearch(Activity context, List<bedroomsList> items)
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
			
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.cfPropGridSearch, null);
			}
			
			TextView contentName =  view.FindViewById<TextView>(Resource.Id.quickTxtN);
			LinearLayout linearLayout =  view.FindViewById<LinearLayout>(Resource.Id.linear1CL);
			
			gradientBG gradObj = new gradientBG ();
			
			contentName.SetText (item.contentName, TextView.BufferType.Normal);
			
			contentName.SetTextColor (Color.ParseColor ("#FFFFFF"));
			
			// Fetches the drawable from resources on each GetView call rather than sharing one
			// instance across cells.
			Drawable drawableButton =  context.Resources.GetDrawable(Resource.Drawable.btn_bg_enabled_pink);
			contentName.SetBackgroundDrawable (drawableButton);
			
			// Left padding of 5 dp in pixels: at density 3, 5 * 3 + 0.5 = 15.5 truncates to 15 px.
			contentName.SetPadding ((int)(5 * dpi + 0.5f), 0, 0, 0);
			
			return view;
		}
		
		public bedroomsList GetItemAtPosition(int position)
		{
			// Returns the pair, whose id is what a caller acts on after a tap.
			return items [position];
		}
	}
}
