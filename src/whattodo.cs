/*
 * Shows a screen of eight image buttons, one for each weekday from Saturday to Friday and one for
 * a date picked on the DatePicker, each loading its image from the file server and sized into
 * square cells three to a row. A tap stores the choice in the static fields, resets the listCount
 * counters and starts the events activity. Because the choice goes through statics rather than
 * intent extras, it stays readable after this instance is gone. Each lifecycle override calls the
 * base method first and then the matching resumeService method, and OnCreate finishes by sizing
 * and loading the ad banner.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using UrlImageViewHelper;

namespace mitaVo
{
	[Activity (Label = "What To Do")]
	public class whattodo : Activity
	{
		// read by events / eventsdetailview
		public static string Type = "";
		/// <summary>
		/// Set by showEvents to 0 for a weekday name or 1 for a picked date, so readers of MyState
		/// know which format it holds.
		/// </summary>
		public static int result;
		public static string MyState;

		ProgressDialog _progDialog;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			new actionBarHandler (this);
			SetContentView (Resource.Layout.whattodo);
			new resumeService (this).onCreate ();

			string passcontentType = Intent.GetStringExtra ("passcontentType");
			// With no extra, or an empty one, the screen keeps the "What To Do" label from the
			// Activity attribute.
			if (!string.IsNullOrEmpty (passcontentType)) {
				Title = passcontentType;
			}

			var fileServerURL = splashActivity.fileServerURL + "/images/apphomeicons/";
			var sat = FindViewById<ImageButton> (Resource.Id.imagebtnsaturday);
			sat.SetUrlDrawable (fileServerURL + "AttSat.png");
			var sun = FindViewById<ImageButton> (Resource.Id.imagebtnsunday);
			sun.SetUrlDrawable (fileServerURL + "AttSun.png");
			var mon = FindViewById<ImageButton> (Resource.Id.imagebtnmonday);
			mon.SetUrlDrawable (fileServerURL + "AttMon.png");
			var tue = FindViewById<ImageButton> (Resource.Id.imagebtntuesday);
			tue.SetUrlDrawable (fileServerURL + "AttTue.png");
			var wed = FindViewById<ImageButton> (Resource.Id.imagebtnwednesday);
			wed.SetUrlDrawable (fileServerURL + "AttWed.png");
			var thu = FindViewById<ImageButton> (Resource.Id.imagebtnthursday);
			thu.SetUrlDrawable (fileServerURL + "AttThu.png");
			var fri = FindViewById<ImageButton> (Resource.Id.imagebtnfriday);
			fri.SetUrlDrawable (fileServerURL + "AttFri.png");
			var pickaday = FindViewById<ImageButton> (Resource.Id.imagebtnpickaday);
			pickaday.SetUrlDrawable (fileServerURL + "AttPickADay.png");

			var dpDate = FindViewById<DatePicker> (Resource.Id.dpReserve);
			// DatePicker months count from 0 while DateTime months count from 1, so March (3) is
			// passed as 2; no date-changed listener is set.
			dpDate.Init (DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day, null);

			sat.Click += delegate { showEvents ("Saturday", 0); };
			sun.Click += delegate { showEvents ("Sunday", 0); };
			mon.Click += delegate { showEvents ("Monday", 0); };
			tue.Click += delegate { showEvents ("Tuesday", 0); };
			wed.Click += delegate { showEvents ("Wednesday", 0); };
			thu.Click += delegate { showEvents ("Thursday", 0); };
			fri.Click += delegate { showEvents ("Friday", 0); };
			pickaday.Click += delegate 
			{
				// Adds the 1 back: a picker at month index 2, day 5 gives a DateTime in March on
				// day 5.
				var selDate = new DateTime (dpDate.Year, dpDate.Month + 1, dpDate.DayOfMonth);
				// InvariantCulture keeps the slashes and digits fixed whatever the device locale,
				// so that example always becomes "03/05/" followed by the four-digit year.
				showEvents (selDate.ToString ("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture), 1);
			};

			var metrics = Resources.DisplayMetrics;
			int width = metrics.WidthPixels;
			var scale = Resources.DisplayMetrics.Density;
			// Takes 40dp off the screen width (rounded to pixels by the +0.5) and splits the rest
			// into three; on a 480-pixel screen at density 1.5 this gives (480 - 60) / 3 = 140
			// pixels.
			int widthimg = (width - (int)(40 * scale + 0.5f)) / 3;
			// Each button is made square at that size, and FitXy stretches its image to fill the
			// square even if the aspect ratio differs.
			foreach (var btn in new ImageButton[] { sat, sun, mon, tue, wed, thu, fri, pickaday }) {
				btn.LayoutParameters.Height = widthimg;
				btn.LayoutParameters.Width = widthimg;
				btn.SetScaleType (Android.Widget.ImageView.ScaleType.FitXy);
			}

			// add banner
			showAdBanner ();
		} // end onCreate

		// a week day name (result 0, events works out its date) or a picked date MM/dd/yyyy (result 1)
		void showEvents (string state, int stateResult)
		{
			// StartActivity returns without waiting for the new screen, so this dialog only covers
			// the launch call before it is hidden again.
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			// Both statics are set before the intent is sent, so they already hold this tap's
			// choice when the next screen starts.
			MyState = state;
			result = stateResult;
			// Both counters go back to zero on every new choice, so they do not carry over from an
			// earlier list.
			listCount.startCount = 0;
			listCount.endCount = 0;
			var intent = new Intent ();
			intent.SetClass (this, typeof(events));
			intent.AddFlags (ActivityFlags.NewTask);
			StartActivity (intent);
			_progDialog.Hide ();
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed ();
			new resumeService (this).onBack ();
		}
		protected override  void OnResume ()   
		{              
			base.OnResume ();
			new resumeService (this).onResume ();
		}
		protected override void OnPause()
		{
			base.OnPause();
			new resumeService (this).onPause ();
		}
		protected override void OnStop()
		{
			base.OnStop ();
			new resumeService (this).onStop ();
		}
		void showAdBanner ()
		{
			var adbannerpage = "eventban";

			bool isTabDevice = false;

			var adbanner = FindViewById<Android.Webkit.WebView> (Resource.Id.adbanner);
			var metrics = Resources.DisplayMetrics;
			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;

			var scale = Resources.DisplayMetrics.Density;

			// 90dp converted to pixels, so density 1.5 gives (int)135.5 = 135 pixels.
			adbanner.LayoutParameters.Height = (int)(90 * scale + 0.5f);
			// Only a display with density below 1.5 and at least 700 x 950 pixels counts as a
			// tablet; it then gets a fixed 160 pixels instead of the density-based height.
			if( scale < 1.5 && width >= 700 && height >= 950) // tablet devices
			{
				isTabDevice = true;
				adbanner.LayoutParameters.Height = 160;
			}
			adBannerHandler ab = new adBannerHandler ();
			// Called with the same page key before either show method, on the same handler
			// instance.
			ab.getAdbannerlink (adbannerpage);

			// Tablets go to showTabAdBanner and every other device to showAdBanner; both receive
			// this activity, the WebView and the page key.
			if (isTabDevice) 
			{
				ab.showTabAdBanner (this, adbanner, adbannerpage);
			}
			else 
			{
				ab.showAdBanner (this, adbanner, adbannerpage);
			}
		}//end showAdBanner
	}
}
