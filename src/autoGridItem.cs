/*
 * Defines autoMakeList, a plain holder of strings for one grid cell, and customAutoGridItem, a
 * BaseAdapter that renders those entries through the customAutoGridItem layout. GetView writes the
 * name and count, paints a left-to-right gradient on one table row using a new gradientBG for each
 * call, sets fixed text colours, sizes the table and image in density-scaled pixels and starts the
 * image load from its URL. Positions serve as both item and id, so the data object comes from
 * GetItemAtPosition.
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
	public class autoMakeList
	{
		public string contentName { set; get; }
		public string contentID { set; get; }
		public string contentImageURL { set; get; }
		/// <summary>
		/// Kept as a string and written to the view as is, with no number formatting.
		/// </summary>
		public string contentCount { set; get; }
		
		public autoMakeList ()
		{
		}
	}

	class customAutoGridItem : BaseAdapter 
	{
		
		Activity context;
		List<autoMakeList> items;
    	public customAutoGridItem(Activity context, List<autoMakeList> items)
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
			
			float dpif = context.Resources.DisplayMetrics.Density;
			
			// Inflates only when the list gives no recycled view; everything below is set again
			// each time, so a reused cell shows no stale values.
			if (view == null) {
				view = context.LayoutInflater.Inflate(Resource.Layout.customAutoGridItem, null);
			}
			
			TextView contentNameL = view.FindViewById<TextView> (Resource.Id.autoTxt);
			contentNameL.SetText(item.contentName, TextView.BufferType.Normal);
			
			TextView contentNameD = view.FindViewById<TextView> (Resource.Id.qtyTxt);
			contentNameD.SetText(item.contentCount, TextView.BufferType.Normal);
		
			TableLayout tableCL = view.FindViewById<TableLayout> (Resource.Id.tablecontent);
			
			ImageView contentIL = view.FindViewById<ImageView> (Resource.Id.autoImg);
			
			
			TableRow bg = view.FindViewById<TableRow> (Resource.Id.tablerow1);
			TableRow contentbg = view.FindViewById<TableRow> (Resource.Id.tablerow);
			
			//gradient back obj create
			gradientBG obj = new gradientBG ();
			
			// The gradient runs from #E3E3E3 to #FFFFFF in the direction given by the helper's
			// LeftRight value.
			bg.SetBackgroundDrawable (obj.getGradienBG ("#E3E3E3", "#FFFFFF", obj.LeftRight));
			
			contentNameL.SetTextColor (Color.ParseColor ("#276eb1"));
			contentNameD.SetTextColor (Color.ParseColor ("#FC0303"));
			
			
			// Converts dp to pixels with rounding: at density 2, 99 * 2 + 0.5 = 198.5 truncates to
			// 198 px; at density 1.5, 148.5 + 0.5 = 149 px.
			tableCL.LayoutParameters.Height = (int) (dpif*99 + 0.5f);
			contentIL.LayoutParameters.Height = (int) (dpif*71 + 0.5f);
			
			
			//set for Image using URLHelper
			contentIL.SetUrlDrawable (item.contentImageURL);
			
			
			return view;
		}
		
		public autoMakeList GetItemAtPosition(int position)
		{
			// Returns the data object, while GetItem only returns the position.
			return items [position];
		}
		
	}
}
