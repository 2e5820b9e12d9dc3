/*
 * Binds a list of autoCarList entries to rows of an Android list, inflating the customaCProp
 * layout only when no recycled view is passed in. GetView fills the year, price, make and
 * model-type texts, starts URL image loads for the car and sponsor pictures, shades rows by
 * position, and restyles a row whose make text is "Load More...". GetItem and GetItemId both
 * return the position itself, so callers get the data object through GetItemAtPosition. Count
 * reads the stored list each time it is asked.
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
using Java.Lang;
using Android.Content.Res;

namespace mitaVo
{
	class customAutoCarList : BaseAdapter 
	{
		
		/// <summary>
		/// Supplies the layout inflater, resources and display metrics used in GetView.
		/// </summary>
		Activity context;
		List<autoCarList> items;
    	public customAutoCarList(Activity context, List<autoCarList> items)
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
			// A position outside the list makes the List indexer throw
			// ArgumentOutOfRangeException.
			var item = items[position];
			
			View view = convertView;
			
			// Density is compared against 3 below to pick the larger of two fixed paddings.
			float con1 = context.Resources.DisplayMetrics.Density;
			
			DisplayMetrics metrics1 = context.Resources.DisplayMetrics;
			int displayWidth = metrics1.WidthPixels;
			
			// A recycled view still carries the previous row's state, which is why every branch
			// below sets both visibility and text instead of only changing what differs.
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.customaCProp, null);
			}
			
			
			TextView tempVarYear = view.FindViewById<TextView> (Resource.Id.yearTV);
			TextView tempVarModel =  view.FindViewById<TextView> (Resource.Id.modelTV);
			TextView tempVarKM =  view.FindViewById<TextView> (Resource.Id.kmTV);
			TextView tempVarPrice =  view.FindViewById<TextView> (Resource.Id.priceTV);
			TextView tempVarModelData =  view.FindViewById<TextView> (Resource.Id.modelDataTV);
			
			ImageView tempVarCarPic =  view.FindViewById<ImageView> (Resource.Id.carPic);
			ImageView tempVarSponser =  view.FindViewById<ImageView> (Resource.Id.autoPic);
			
			// The literal "NA" marks a missing year: the label is hidden and the value text is
			// cleared.
			if (item.AutoYear == "NA") {
				tempVarYear.Visibility = ViewStates.Gone;
				
				tempVarYear.SetText ("",TextView.BufferType.Normal);
				tempVarModelData.SetText ("", TextView.BufferType.Normal);				
			} else {
				tempVarYear.Visibility = ViewStates.Visible;
				
				tempVarYear.SetText ("Year:", TextView.BufferType.Normal);
				tempVarModelData.SetText (item.AutoYear, TextView.BufferType.Normal);				
			}
			
			// The same "NA" marker hides and clears the price.
			if (item.AutoPrice == "NA") {
				tempVarPrice.Visibility = ViewStates.Gone;
				
				tempVarPrice.SetText ("",TextView.BufferType.Normal);
			} else {
				tempVarPrice.Visibility = ViewStates.Visible;
				
				tempVarPrice.SetText (item.AutoPrice, TextView.BufferType.Normal);
			}
			
			tempVarModel.SetText (item.AutoMake, TextView.BufferType.Normal);
			tempVarKM.SetText (item.AutoModelType, TextView.BufferType.Normal);
			
			
			//set for Image using URLHelper
			tempVarCarPic.SetUrlDrawable (item.AutoImage);
			tempVarSponser.SetUrlDrawable (item.SponserImage);
			
			RelativeLayout tempCPtemplate = view.FindViewById<RelativeLayout> (Resource.Id.rel);
			
			// Even positions get grey and odd positions white, so row 0 is grey and row 1 white.
			if (position % 2 != 0) {
				tempCPtemplate.SetBackgroundColor (Color.ParseColor ("#ffffff"));
			} else {
				tempCPtemplate.SetBackgroundColor (Color.ParseColor ("#D6D6D6"));
			}
						
			ImageView carOrderArrow =  view.FindViewById<ImageView> (Resource.Id.carOrder);
			TableLayout tempTbLayout =  view.FindViewById<TableLayout> (Resource.Id.detailsTbl);
			
			
			// The "Load More..." row hides the arrow and roughly centres its text: with a width of
			// 1080 px and density 3 the left padding is 1080/2 - 125 = 415 px, and with 720 px at
			// density 2 it is 360 - 50 = 310 px.
			if (item.AutoMake == "Load More...") {
				carOrderArrow.Visibility = ViewStates.Invisible;
				
				if (con1 >= 3) {
					tempTbLayout.SetPadding (displayWidth/2 - 125,0,0,0);
				} else {
					tempTbLayout.SetPadding (displayWidth/2 - 50,0,0,0);
				}
				
				tempVarModel.SetTextSize(Android.Util.ComplexUnitType.Dip, 22);
					
			} else {
				carOrderArrow.Visibility = ViewStates.Visible;
				
				// Normal rows use a fixed pixel padding, 200 on density 3 or more and 100
				// otherwise.
				if (con1 >= 3) {
					tempTbLayout.SetPadding (200,0,0,0);
				} else {
					tempTbLayout.SetPadding (100,0,0,0);
				}
				
				tempVarModel.SetTextSize(Android.Util.ComplexUnitType.Dip, 18);
			}
			
			return view;
		}

		
		/// <summary>
		/// Returns the data object itself, unlike GetItem, which only returns the position.
		/// </summary>
		public autoCarList GetItemAtPosition(int position)
		{
			return items [position];
		}
	}
	
	
}
