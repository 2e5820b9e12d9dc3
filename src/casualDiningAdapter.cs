/*
 * Renders casualDiningList entries through the customCasualDiningItem layout, one row per entry.
 * GetView writes the name, cuisine, price and distance texts, caps the icon size, starts the icon
 * load from the restIcon URL and shades rows by position. GetItem and GetItemId return the
 * position, so the entry itself comes from GetItemAtPosition.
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

	class customCasualDiningAdapter : BaseAdapter 
	{
		
		Activity context;
		List<casualDiningList> items;
    	public customCasualDiningAdapter(Activity context, List<casualDiningList> items)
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
			
			
			// A recycled row is reused as is, and every text and image is written again below so
			// no earlier values remain.
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.customCasualDiningItem, null);
			}
			
			
			TextView tName =  view.FindViewById<TextView>(Resource.Id.caduEstabName);
			tName.SetText (item.contentName, TextView.BufferType.Normal);
			
			TextView tcName =  view.FindViewById<TextView>(Resource.Id.casdEstabCategory);
			tcName.SetText (item.cuisineName, TextView.BufferType.Normal);
			
			TextView tPriceName =  view.FindViewById<TextView>(Resource.Id.priceTxt);
			tPriceName.SetText (item.price, TextView.BufferType.Normal);
			
			
			ImageView caduIcon = view.FindViewById<ImageView>(Resource.Id.caduEstabImage);
			
			
			TextView kmName = view.FindViewById<TextView> (Resource.Id.txtKm);
			kmName.SetText (item.contentKms, TextView.BufferType.Normal);
			
			// These limits are raw pixels, not scaled by density, so the icon looks smaller on
			// denser screens.
			caduIcon.SetMaxHeight (60);
			caduIcon.SetMaxWidth (60);
			
			// Loads from the entry's restIcon string, which here must already be a full URL,
			// unlike the prefixed path used by the book-now adapter.
			caduIcon.SetUrlDrawable (item.restIcon);
			
			RelativeLayout casualDiningTemplate = view.FindViewById<RelativeLayout> (Resource.Id.rel);
			
			// Even positions are grey and odd ones white, starting with grey at row 0.
			if (position % 2 != 0) {
				casualDiningTemplate.SetBackgroundColor (Color.ParseColor ("#ffffff"));
			} else {
				casualDiningTemplate.SetBackgroundColor (Color.ParseColor ("#D6D6D6"));
			}
			
			return view;
		}
		
		public casualDiningList GetItemAtPosition(int position)
		{
			return items [position];
		}
	}
}
