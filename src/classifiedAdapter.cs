/*
 * classifiedsList holds one category entry's name, id, subtitle, icon URL and a spare string, and
 * customClassifiedsAdapter renders each entry from the customClassifiedItem layout. GetView writes
 * the title and subtitle, loads the icon stretched to fit, moves the text block down when there is
 * no subtitle, and shades rows by position. GetItemAtPosition returns the entry, since GetItem
 * returns only the position.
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

	public class classifiedsList
	{
		public string contentName { set; get; }
		public string contentID { set; get; }
		public string subContentName { set; get; }
		public string contentIcon { set; get; }
		/// <summary>
		/// Not read by this adapter.
		/// </summary>
		public string tempVar1 { set; get; }
		
		public classifiedsList()
		{

		}
	}
	
	class customClassifiedsAdapter : BaseAdapter 
	{
		
		Activity context;
		List<classifiedsList> items;
    	public customClassifiedsAdapter(Activity context, List<classifiedsList> items)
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
				view = context.LayoutInflater.Inflate (Resource.Layout.customClassifiedItem, null);
			}
			
			LinearLayout linearLayout = view.FindViewById<LinearLayout> (Resource.Id.Linear);
			
			TextView tName =  view.FindViewById<TextView> (Resource.Id.caduEstabName);
			tName.SetText (item.contentName, TextView.BufferType.Normal);
			
			TextView sName =  view.FindViewById<TextView> (Resource.Id.subcontentTxt);
			sName.SetText (item.subContentName, TextView.BufferType.Normal);
			
			ImageView caduIcon =  view.FindViewById<ImageView> (Resource.Id.caduEstabImage);
			// FitXy stretches the image to the view's bounds without keeping its aspect ratio.
			caduIcon.SetScaleType (ImageView.ScaleType.FitXy);
			caduIcon.SetUrlDrawable (item.contentIcon);
			
			
			// Reads the text back from the view after setting it; with a subtitle the block sits 6
			// dp from the top, and without one it drops to 28 dp so the single title sits lower.
			// At density 2 that is 12 px versus 56 px.
			if (sName.Text.Length > 0) {
				int dpiLeft = (int)(5 * dpi + 0.5f);
				int dpiTop = (int)(6 * dpi + 0.5f);
				
				linearLayout.SetPadding (dpiLeft, dpiTop, 0, 0);
				
			} else {
				int dpiLeft = (int)(5 * dpi + 0.5f);
				int dpiTop = (int)(28 * dpi + 0.5f);
				
				linearLayout.SetPadding (dpiLeft, dpiTop, 0, 0);
			}
						
			RelativeLayout casualDiningTemplate = view.FindViewById<RelativeLayout> (Resource.Id.rel);
			
			// Even positions are grey and odd ones white.
			if (position % 2 != 0) {
				casualDiningTemplate.SetBackgroundColor (Color.ParseColor ("#ffffff"));
			} else {
				casualDiningTemplate.SetBackgroundColor (Color.ParseColor ("#D6D6D6"));
			}
			
			return view;
		}
		
		public classifiedsList GetItemAtPosition(int position)
		{
			return items [position];
		}
	}
}
