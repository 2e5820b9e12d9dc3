/*
 * Binds a list of IntDesigncontentList entries to list rows, reusing a recycled row view when the
 * ListView offers one. Each row shows the name, the area text, the distance and an icon loaded
 * from a URL, and rows alternate between two background shades. The list screen reads the tapped
 * entry back through GetItemAtPosition, because GetItem returns only the position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Android.Webkit;
using Java.Lang;
using Android.Text;
using UrlImageViewHelper;

namespace mitaVo
{
	class InteriorDesignDefault:BaseAdapter
	{
		private readonly Activity context;
		/// <summary>
		/// Held by reference, so Count and GetView always read whatever the list holds when the
		/// ListView asks.
		/// </summary>
		private readonly List<IntDesigncontentList> items;

		public InteriorDesignDefault(Activity context, List<IntDesigncontentList> items)
		{
			this.context = context;
			this.items = items;
		}

		public override int Count { get {return items.Count; } }

		public override Java.Lang.Object GetItem(int position) {
			return position;
		}

		public override long GetItemId(int position) {
			return position;
		}

		public override View GetView(int position, View convertView,ViewGroup parent) 
		{
			View view = convertView; // re-use an existing view, if one is available
			var item = items[position];

			if (view == null) // otherwise create a new one
				view = context.LayoutInflater.Inflate (Resource.Layout.NewArrivalRow, null);
			view.FindViewById<TextView> (Resource.Id.contentName).SetText(item.contentName, TextView.BufferType.Normal); 
			view.FindViewById<TextView> (Resource.Id.cuisineName).SetText(item.cuisineName, TextView.BufferType.Normal); 
			ImageView restIcon =  view.FindViewById<ImageView> (Resource.Id.iconImage);
			// Limits the icon to 60 by 60 before the image arrives.
			restIcon.SetMaxHeight(60);
			restIcon.SetMaxWidth(60);
			// SetUrlDrawable comes from UrlImageViewHelper and loads the image at the given URL
			// into this view.
			restIcon.SetUrlDrawable(item.restIcon);


			view.FindViewById<TextView> (Resource.Id.contentKms).SetText(item.contentKms, TextView.BufferType.Normal); 
			RelativeLayout rl1 = view.FindViewById<RelativeLayout>(Resource.Id.mainRow);
			// Even positions (0, 2, 4) get gray and odd positions get white. Both branches set a
			// colour, so a reused row never keeps the previous row's shade.
			if ((position % 2) != 0)
			   rl1.SetBackgroundColor(Color.ParseColor ("#ffffff"));
			else
				rl1.SetBackgroundColor(Color.ParseColor ("#D6D6D6"));
			
			return view;
		}
		/// <summary>
		/// Used by the click handler to get the contentID of the tapped row.
		/// </summary>
		public IntDesigncontentList GetItemAtPosition(int position) {  
			return items[position];  
		}
	}
}
