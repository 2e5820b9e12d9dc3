/*
 * Shows a location inside a WebView and switches between a Google Maps page and a street-view
 * page. Its inputs come from static fields (nlati, nlongi, mapName) that the caller sets before
 * starting the activity, as mallStoreView does, and those fields keep their values across
 * instances. OnCreate loads the street view and then the map, so the map stays on screen. A button
 * toggles between the two pages, and isStreetMap tracks which one is showing.
 */
using System;
using Android.Content;
using Android.App;
using Android.OS;
using Android.Locations;
using Android.Net;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;



namespace mitaVo
{
	[Activity (Label = "Map")]			
	public class mapView : Activity
	{
		public static string Addr;
		public static double nlati;
		public static double nlongi;
		public static string mapName;
		public static string Name;
		public static string DefaultCity = ",Dubai";
		private Android.Webkit.WebView wvMap;
		public static bool isStreetMap = false;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			new actionBarHandler (this);
			new resumeService(this).onCreate();
			SetContentView (Resource.Layout.mapview);
			// The name is cleaned once here; later edits in doMaps and doStreetMap change the
			// static field itself, so they persist.
			if(!String.IsNullOrEmpty(mapName))
			{
				mapName = new adBannerHandler().stripADTxt(mapName);
			}
			wvMap = FindViewById<Android.Webkit.WebView>(Resource.Id.wvMap);
			wvMap.Settings.JavaScriptEnabled = true;
			wvMap.Settings.SetSupportZoom(true);     
			wvMap.Settings.LoadWithOverviewMode = true;
			wvMap.Settings.UseWideViewPort = false;

			wvMap.SetWebChromeClient(new CustomWebChromeClient(this));
			wvMap.SetWebViewClient( new mapWebViewClient(this));




			// Because doStreetMap runs first, an empty name becomes "Street Map" and is then used
			// as the map label as well.
			doStreetMap ();
			doMaps ("");
			isStreetMap = false;

			Button btnStreetView = FindViewById<Button>(Resource.Id.btnStreetView);
			btnStreetView.Click += (e, o) => {
				if(!isStreetMap)
				{
					btnStreetView.SetText("Google Maps", Android.Widget.TextView.BufferType.Normal);
					isStreetMap = true;
					doStreetMap();
				}
				else
				{
					btnStreetView.SetText("Google Street View", Android.Widget.TextView.BufferType.Normal);
					isStreetMap = false;
					doMaps("");
					this.Title = "Map";
				}
			};

			Android.Util.DisplayMetrics metricsMap = Resources.DisplayMetrics;
			_ = metricsMap.WidthPixels;
			_ = metricsMap.HeightPixels;
			_ = this.Resources.DisplayMetrics.Density;



		}
		void doMaps(string viewType)
		{
			// Parentheses become brackets because the name is wrapped in parentheses as the marker
			// label, and & becomes "and" so it cannot start a new query parameter; for example,
			// "Cafe (A&B)" becomes "Cafe [AandB]".
			if (String.IsNullOrEmpty (mapName)) {
				mapName = "Map";
			}
			mapName = mapName.Replace ("(", "[");
			mapName = mapName.Replace (")", "]");
			if (String.IsNullOrEmpty (mapName)) {
				wvMap.LoadUrl ("https://maps.google.com/maps?q=loc:" + nlati.ToString (System.Globalization.CultureInfo.InvariantCulture) + "," + nlongi.ToString (System.Globalization.CultureInfo.InvariantCulture));
			} else {
				mapName = mapName.Replace ("&", "and");
				// InvariantCulture keeps a dot as the decimal separator, so 25.2 stays 25.2 even
				// where the device locale writes 25,2.
				wvMap.LoadUrl ("https://maps.google.com/maps?z=16&q=loc:" + nlati.ToString (System.Globalization.CultureInfo.InvariantCulture) + "," + nlongi.ToString (System.Globalization.CultureInfo.InvariantCulture) + "+(" + mapName + ")");
			}


		}
		void doStreetMap()
		{
			if (String.IsNullOrEmpty (mapName)) {
				mapName = "Street Map";
			}
			mapName = mapName.Replace ("&", "and");
			// Coordinates and name go into the query string of the street-view page; only & is
			// replaced in the name here, so any parentheses are kept.
			string url = "http://panorama-maps.example/googleStreetViewMap.cshtml?loclat=" + nlati.ToString(System.Globalization.CultureInfo.InvariantCulture) 
				+ "&loclong=" + nlongi.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&appName=See Dubai&placename=" + mapName;

			wvMap.LoadUrl (url);

		}

		/// <summary>
		/// Forwards the pause to resumeService after the base call, as the other lifecycle
		/// overrides do for their events.
		/// </summary>
		protected override void OnPause ()
		{
			base.OnPause ();

			new resumeService(this).onPause();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			new resumeService(this).onResume();
		}

		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			new resumeService(this).onBack();
		}
		protected override void OnStop ()
		{
			base.OnStop ();
			new resumeService(this).onStop();
		}
	}
}
