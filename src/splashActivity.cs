/*
 * Launcher screen that holds static settings shared across the app and starts its background work.
 * OnCreate starts ccrService and a splashActivityAsync with a 4-second delay, which opens main.
 * Separately, a thread waits 5 seconds and then opens an advert browser on the UI thread. The
 * activity is NoHistory and finishes itself in OnStop, so the user never returns to it.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Graphics;
using System.Data.SqlClient;
using Android.Webkit;
using Android.Text;
using Android.Support.V4.App;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using Java.Lang;
using UrlImageViewHelper;




namespace mitaVo
{
	[Activity (MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true, Icon = "@drawable/icon", Theme = "@style/Theme.SplashActivity")]
	public class splashActivity : Activity
	{
		/// <summary>
		/// Kept static so that other code can reach a Context once OnCreate has set it to this
		/// activity.
		/// </summary>
		public	static	Context notifyContext;
		public static string notificationString;

		/// <summary>
		/// A single mobile service client shared by the screens; for example, the sports and
		/// subsection lists call InvokeApiAsync on it.
		/// </summary>
		public  static	MobileServiceClient MobileService = new MobileServiceClient ("https://cityguide-ms.example/", "YOUR_APPLICATION_KEY");


		/// <summary>
		/// Prefix joined to relative image paths such as mobileLogo and mobrestimageurl.
		/// </summary>
		public  static	string fileServerURL = "https://cityguideimages.example/cityguide-container";
		/***20150615-START-To make price in all local currency support***/
		public static string localCurrency = "DHS";/***20150615-END-To make price in all local currency support***/
		public static string appWebsite="http://www.cityguide.example";
		public static	List<T_MAS_GEOFENCE_AREAS> staticGeoFenceList;

		protected override void OnPause ()
		{
			base.OnPause ();
			resumeService _resume = new resumeService (this);
			_resume.onPause ();
		}
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			CurrentPlatform.Init ();
			SetContentView (Resource.Layout.splashscreen);
			resumeService _resume = new resumeService (this);
			_resume.onCreate ();
			notifyContext=this;
			notificationString="notification";
			TextView mTextView8 = base.FindViewById<TextView>(Resource.Id.wait);
			mTextView8.SetText("FETCHING DATA PLEASE WAIT" ,TextView.BufferType.Normal);
			mTextView8.SetTypeface(Android.Graphics.Typeface.SansSerif,TypefaceStyle.Bold);



			ImageView _image4 = new ImageView(this);

			_image4.SetUrlDrawable(fileServerURL + "/images/apphomeicons/homeheader.png");



			StartService (new Intent (this, typeof(ccrService)));
			new splashActivityAsync (this, 4).Execute ();
			// 5000 ms is one second after the 4-second delay given to splashActivityAsync, so main
			// is normally opened before the advert browser.
			int wait_time = 5000; // time in milliseconds

			DateTime _dt = DateTime.Now.AddMilliseconds (wait_time);
			// Polls the clock every 10 ms on its own thread so the UI thread is not blocked, then
			// posts the activity start to the UI thread.
			new System.Threading.Thread (new System.Threading.ThreadStart (() => {
				// prepare changing activities at after given seconds
				while (DateTime.Now < _dt) {
					System.Threading.Thread.Sleep (10);
				}
				RunOnUiThread (() => {  
					//web advt
					Intent i = new Intent ();
					i.SetClass (this, typeof(advtWebBrowser));
					i.AddFlags (ActivityFlags.NewTask);

					i.PutExtra ("url", "http://www.cityportal.example/Desktop-App/downloadmessage.cshtml?city=Dubai");

					StartActivity (i);
				});
			}
			)).Start ();
		}
		protected override void OnResume ()
		{
			base.OnResume ();
			resumeService _resume = new resumeService (this);
			_resume.onResume ();
		}
		protected override void  OnStop ()
		{
			base.OnStop ();
			// Finishing in OnStop ends the splash as soon as another screen covers it.
			Finish ();
			resumeService _resume = new resumeService (this);
			_resume.onStop ();
		}
	}
}
