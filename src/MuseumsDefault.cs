/*
 * List adapter that shows museumcontentList entries as MuseumRow views, with name, area and
 * distance text and an icon loaded from its URL, and stripes the rows by position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Text.Method;
using Android.Graphics.Drawables;
using Android.Support.V4.App;
using Android.Telephony;
using UrlImageViewHelper;
using Android.Graphics.Drawables.Shapes;
using System.Net.Http;
using System.Net.Http.Headers;
using Android.Util;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using WindowsAzure.Messaging;
using Gcm.Client;
using Android.Net;
using System.Net.Http.Formatting;


namespace mitaVo
{
	class MuseumsDefault:BaseAdapter
	{
		Activity context;
		List<museumcontentList> items;

		public MuseumsDefault (Activity context, List<museumcontentList> items)
		{
			this.context = context;
			this.items = items;
		}

		#region implemented abstract members of BaseAdapter
		
		public override int Count {			
			get{return items.Count;}
		}
		#endregion



		/// <summary>
		/// GetItem returns the position boxed as a Java object, not the entry; callers that need
		/// the entry use GetItemAtPosition.
		/// </summary>
		public override Java.Lang.Object GetItem (int position)
		{
			return position;
		}

		public override long GetItemId (int position)
		{
			return position;
		}



		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			
			
			museumcontentList item = items [position];
			
			View view = convertView;


			// A recycled convertView is reused, and only a null one causes MuseumRow to be
			// inflated. Every field is rewritten either way, so no data from the row's previous
			// position remains.
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.MuseumRow, null);
			}
			
			view.FindViewById<TextView> (Resource.Id.Item1).SetText (item.contentName, TextView.BufferType.Normal);
			view.FindViewById<TextView> (Resource.Id.Item2).SetText (item.restAreas, TextView.BufferType.Normal);

			ImageView restImage = view.FindViewById<ImageView> (Resource.Id.Item3);
			restImage.SetUrlDrawable (item.restIcon);

			view.FindViewById<TextView> (Resource.Id.Item4).SetText (item.contentKms, TextView.BufferType.Normal);

			RelativeLayout resturantRow = view.FindViewById<RelativeLayout> (Resource.Id.resturantRow);
			// Odd positions are white and even ones grey, so position 0 is #D6D6D6 and position 1
			// is white; both branches set a colour because a recycled row keeps its old one.
			if ( position % 2 != 0 ) {
				resturantRow.SetBackgroundColor (Android.Graphics.Color.ParseColor("#ffffff"));
			} else {
				resturantRow.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#D6D6D6"));
			}



			return view;
		}

		/// <summary>
		/// Returns the backing entry itself; an out-of-range position throws from the list indexer.
		/// </summary>
		public museumcontentList GetItemAtPosition(int position)
		{
			return(items[position]);
		}
	}
}
