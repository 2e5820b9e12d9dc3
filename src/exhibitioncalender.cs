/*
 * Shows twelve month buttons, September through August, plus a full-season button, and opens
 * exhibitionEventsAll with a date range for whichever one is tapped. OnCreate loads each button
 * image from the file server and wires a click handler per button. Each handler builds an Intent
 * carrying a start date ("mm") and an end date ("mn") in MM/dd/yyyy form, plus a label
 * ("txtMonth"). OnCreate then sizes the buttons from the screen width and loads an ad banner. The
 * January to August buttons, and the full-season button, pick their year by whether today is
 * before September. Each lifecycle override calls the base method first and then the matching
 * method on a new resumeService.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Views.InputMethods;
using UrlImageViewHelper;

namespace mitaVo
{
	/// <summary>
	/// The Label string is the title Android shows for this activity.
	/// </summary>
	[Activity (Label = "Dubai Shows")]			
	public class exhibitioncalender : Activity
	{
		/// <summary>
		/// Holds the most recent progress dialog. Every click handler overwrites it with a new
		/// dialog and hides that dialog after StartActivity returns, so only the last one shown
		/// stays referenced.
		/// </summary>
		ProgressDialog _progDialog;

		/// <summary>
		/// SetContentView must run before any FindViewById call, because those look views up in the
		/// content view. The click handlers capture thisYear, nextYear and febnys as closures, so
		/// the years are fixed when the activity is created. The month test inside the handlers
		/// reads the clock at tap time.
		/// </summary>
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Create your application here
			new actionBarHandler (this);
			SetContentView (Resource.Layout.exhibitioncalender);
			new resumeService (this).onCreate ();

			// Base folder for the month images: with a server URL S, September loads
			// S/images/apphomeicons/AttSep.png.
			var fileServerURL = splashActivity.fileServerURL + "/images/apphomeicons/";
			var sep = FindViewById<ImageButton> (Resource.Id.septemberbtn);
			// SetUrlDrawable from UrlImageViewHelper fetches the image at the URL and sets it on
			// the button. The other eleven buttons follow the same pattern with their own file
			// names.
			sep.SetUrlDrawable (fileServerURL + "AttSep.png");
			var oct = FindViewById<ImageButton> (Resource.Id.octoberbtn);
			oct.SetUrlDrawable (fileServerURL + "AttOct.png");
			var nov = FindViewById<ImageButton> (Resource.Id.novemberbtn);
			nov.SetUrlDrawable (fileServerURL + "AttNov.png");
			var dec = FindViewById<ImageButton> (Resource.Id.decemberbtn);
			dec.SetUrlDrawable (fileServerURL + "AttDec.png");
			var jan = FindViewById<ImageButton> (Resource.Id.januarybtn);
			jan.SetUrlDrawable (fileServerURL + "AttJan.png"); 
			var feb = FindViewById<ImageButton> (Resource.Id.februarybtn);
			feb.SetUrlDrawable (fileServerURL + "AttFeb.png");
			var mar = FindViewById<ImageButton> (Resource.Id.marchbtn);
			mar.SetUrlDrawable (fileServerURL + "AttMar.png");
			var apr = FindViewById<ImageButton> (Resource.Id.aprilbtn);
			apr.SetUrlDrawable (fileServerURL + "AttApr.png");
			var may = FindViewById<ImageButton> (Resource.Id.maybtn);
			may.SetUrlDrawable (fileServerURL + "AttMay.png");
			var jun = FindViewById<ImageButton> (Resource.Id.junebtn);
			jun.SetUrlDrawable (fileServerURL + "AttJun.png");
			var jul = FindViewById<ImageButton> (Resource.Id.julybtn);
			jul.SetUrlDrawable (fileServerURL + "AttJul.png");
			var aug = FindViewById<ImageButton> (Resource.Id.augustbtn);
			aug.SetUrlDrawable (fileServerURL + "AttAug.png");
			var fullExhibitionCalText = FindViewById<Button> (Resource.Id.fullExhibitionCalendar);
			// Years are taken as strings once, here, and are later concatenated into the date
			// text. A screen left open across New Year therefore keeps the old year values.
			var thisYear = DateTime.Now.Year.ToString ();
			var nextYear = (DateTime.Now.AddYears (1)).Year.ToString ();
			// Starting February length for next year. The February handler recomputes it for
			// whichever year it picks before using it.
			var febnys = DateTime.DaysInMonth((DateTime.Now.AddYears (1)).Year,2).ToString();
			// The label always pairs the current and next calendar year: in March 2025 it reads
			// "See Full Season 2025 / 2026". It does not use the before-September test that the
			// handlers apply.
			fullExhibitionCalText.SetText("See Full Season " + thisYear + " / " + nextYear, Android.Widget.TextView.BufferType.Normal);

			// Each handler shows a progress dialog and builds an explicit Intent for
			// exhibitionEventsAll with the NewTask flag. It passes the first and last day of the
			// month in "mm" and "mn" and the month name in "txtMonth", then starts the activity
			// and hides the dialog. September to December always use thisYear.
			sep.Click+= delegate 
			{
				var intent = new Intent () ;
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(exhibitionEventsAll));
				intent.AddFlags (ActivityFlags.NewTask);
				// In 2024 this sends mm=09/01/2024 and mn=09/30/2024.
				intent.PutExtra ("mm", "09/01/" + thisYear);
				intent.PutExtra ("mn", "09/30/" + thisYear);
				intent.PutExtra ("txtMonth","September");
				StartActivity (intent);
				_progDialog.Hide ();
			};
			oct.Click+= delegate 
			{
				var intent = new Intent () ;
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(exhibitionEventsAll));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("mm", "10/01/" + thisYear);
				intent.PutExtra ("mn", "10/31/" + thisYear);
				intent.PutExtra ("txtMonth", "October");
				StartActivity (intent);
				_progDialog.Hide ();
			};
			nov.Click+= delegate 
			{
				var intent = new Intent () ;
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(exhibitionEventsAll));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("mm", "11/01/" + thisYear);
				intent.PutExtra ("mn", "11/30/" + thisYear);
				intent.PutExtra ("txtMonth", "November");
				StartActivity (intent);
				_progDialog.Hide ();
			};
			dec.Click+= delegate 
			{
				var intent = new Intent () ;
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(exhibitionEventsAll));
				intent.AddFlags (ActivityFlags.NewTask);
				intent.PutExtra ("mm", "12/01/" + thisYear);
				intent.PutExtra ("mn", "12/31/" + thisYear);
				intent.PutExtra ("txtMonth", "December");
				StartActivity (intent);
				_progDialog.Hide ();
			};
			jan.Click+= delegate 
			{
				var intent = new Intent () ;
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(exhibitionEventsAll));
				intent.AddFlags (ActivityFlags.NewTask);
				// Before September the current year is used; from September on, the next year is
				// used. Tapping in October 2024 sends 01/01/2025 to 01/31/2025, and tapping in
				// March 2025 also sends 01/01/2025 to 01/31/2025.
				if (DateTime.Now.Month < 9) {
					intent.PutExtra ("mm", "01/01/" + thisYear);
					intent.PutExtra ("mn", "01/31/" + thisYear);
				} else {
					intent.PutExtra ("mm", "01/01/" + nextYear);
					intent.PutExtra ("mn", "01/31/" + nextYear);
				}
				intent.PutExtra ("txtMonth", "January");
				StartActivity (intent);
				_progDialog.Hide ();
			};
			feb.Click+= delegate 
			{
				var intent = new Intent () ;
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(exhibitionEventsAll));
				intent.AddFlags (ActivityFlags.NewTask);
				// Same year rule as January, but the last day comes from DateTime.DaysInMonth,
				// which accounts for leap years: 2024 gives 29 and 2025 gives 28. Convert.ToInt16
				// turns the year string back into a number, and any four-digit year fits in it.
				if (DateTime.Now.Month < 9) {
					febnys = DateTime.DaysInMonth(Convert.ToInt16(thisYear),2).ToString();
					intent.PutExtra ("mm", "02/01/" + thisYear);
					intent.PutExtra ("mn", "02/" + febnys + "/" + thisYear);
				} else {
					febnys = DateTime.DaysInMonth(Convert.ToInt16(nextYear),2).ToString();
					intent.PutExtra ("mm", "02/01/" + nextYear);
					intent.PutExtra ("mn", "02/" + febnys + "/" + nextYear);
				}
				intent.PutExtra ("txtMonth", "February");
				StartActivity (intent);
				_progDialog.Hide ();
			};
			// March through August repeat the January year rule with fixed last days of 31, 30,
			// 31, 30, 31 and 31.
			mar.Click+= delegate 
			{
				var intent = new Intent () ;
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(exhibitionEventsAll));
				intent.AddFlags (ActivityFlags.NewTask);
				if (DateTime.Now.Month < 9) {
					intent.PutExtra ("mm", "03/01/" + thisYear);
					intent.PutExtra ("mn", "03/31/" + thisYear);
				} else {
					intent.PutExtra ("mm", "03/01/" + nextYear);
					intent.PutExtra ("mn", "03/31/" + nextYear);
				}
				intent.PutExtra ("txtMonth", "March");
				StartActivity (intent);
				_progDialog.Hide ();
			};
			apr.Click+= delegate 
			{
				var intent = new Intent () ;
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(exhibitionEventsAll));
				intent.AddFlags (ActivityFlags.NewTask);
				if (DateTime.Now.Month < 9) {
					intent.PutExtra ("mm", "04/01/" + thisYear);
					intent.PutExtra ("mn", "04/30/" + thisYear);
				} else {
					intent.PutExtra ("mm", "04/01/" + nextYear);
					intent.PutExtra ("mn", "04/30/" + nextYear);
				}
				intent.PutExtra ("txtMonth", "April");
				StartActivity (intent);
				_progDialog.Hide ();
			};
			may.Click+= delegate 
			{
				var intent = new Intent () ;
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(exhibitionEventsAll));
				intent.AddFlags (ActivityFlags.NewTask);
				if (DateTime.Now.Month < 9) {
					intent.PutExtra ("mm", "05/01/" + thisYear);
					intent.PutExtra ("mn", "05/31/" + thisYear);
				} else {
					intent.PutExtra ("mm", "05/01/" + nextYear);
					intent.PutExtra ("mn", "05/31/" + nextYear);
				}
				intent.PutExtra ("txtMonth", "May");
				StartActivity (intent);
				_progDialog.Hide ();
			};
			jun.Click+= delegate 
			{
				var intent = new Intent () ;
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(exhibitionEventsAll));
				intent.AddFlags (ActivityFlags.NewTask);
				if (DateTime.Now.Month < 9) {
					intent.PutExtra ("mm", "06/01/" + thisYear);
					intent.PutExtra ("mn", "06/30/" + thisYear);
				} else {
					intent.PutExtra ("mm", "06/01/" + nextYear);
					intent.PutExtra ("mn", "06/30/" + nextYear);
				}
				intent.PutExtra ("txtMonth", "June");
				StartActivity (intent);
				_progDialog.Hide ();
			};
			jul.Click+= delegate 
			{
				var intent = new Intent () ;
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(exhibitionEventsAll));
				intent.AddFlags (ActivityFlags.NewTask);
				if (DateTime.Now.Month < 9) {
					intent.PutExtra ("mm", "07/01/" + thisYear);
					intent.PutExtra ("mn", "07/31/" + thisYear);
				} else {
					intent.PutExtra ("mm", "07/01/" + nextYear);
					intent.PutExtra ("mn", "07/31/" + nextYear);
				}
				intent.PutExtra ("txtMonth", "July");
				StartActivity (intent);
				_progDialog.Hide ();
			};
			aug.Click+= delegate 
			{
				var intent = new Intent () ;
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(exhibitionEventsAll));
				intent.AddFlags (ActivityFlags.NewTask);
				if (DateTime.Now.Month < 9) {
					intent.PutExtra ("mm", "08/01/" + thisYear);
					intent.PutExtra ("mn", "08/31/" + thisYear);
				} else {
					intent.PutExtra ("mm", "08/01/" + nextYear);
					intent.PutExtra ("mn", "08/31/" + nextYear);
				}
				intent.PutExtra ("txtMonth", "August");
				StartActivity (intent);
				_progDialog.Hide ();
			};

			// Before September the range is the whole current calendar year; from September on, it
			// runs from 09/01 this year to 05/31 next year. In March 2025 that is 01/01/2025 to
			// 12/31/2025, and in October 2024 it is 09/01/2024 to 05/31/2025. txtMonth is set to
			// "full" instead of a month name.
			fullExhibitionCalText.Click+= delegate 
			{
				var intent = new Intent () ;
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(exhibitionEventsAll));
				intent.AddFlags (ActivityFlags.NewTask);
				if (DateTime.Now.Month < 9) {
				intent.PutExtra ("mm", "01/01/" + thisYear);
					intent.PutExtra ("mn", "12/31/" + thisYear);
				} else {
				intent.PutExtra ("mm", "09/01/" + thisYear);
					intent.PutExtra ("mn", "05/31/" + nextYear);
				}
				intent.PutExtra ("txtMonth", "full");
				StartActivity (intent);
				_progDialog.Hide ();
			};

			// DisplayMetrics gives the screen size in raw pixels, together with the density factor
			// used below to convert dp to pixels.
			var metrics = Resources.DisplayMetrics;

			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;
			var widthimg = sep.Width;
			var heightimg = sep.Height;

			var scale = Resources.DisplayMetrics.Density;
			// Each tile is square and one third of the screen width left after subtracting 40 dp,
			// converted to pixels with rounding. Width 1080 at density 3 gives 40*3+0.5=120.5,
			// cast to 120, so (1080-120)/3 = 320 px. Width 480 at density 1.5 gives 60, so 140 px.
			// Integer division drops any remainder.
			heightimg = widthimg = (width - (int)(40 * scale + 0.5f))/3;

			// Screens narrower than 500 px get the computed size here. Wider screens reach the
			// tablet test below, and every screen then receives the same values again from the
			// block after these branches.
			if( width < 500) // for 4 inch devices
			{   
				sep.LayoutParameters.Height = heightimg;
				sep.LayoutParameters.Width = widthimg;
				sep.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

				oct.LayoutParameters.Height = heightimg;
				oct.LayoutParameters.Width = widthimg;
				oct.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

				nov.LayoutParameters.Height = heightimg;
				nov.LayoutParameters.Width = widthimg;
				nov.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

				dec.LayoutParameters.Height = heightimg;
				dec.LayoutParameters.Width = widthimg;
				dec.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

				jan.LayoutParameters.Height = heightimg;
				jan.LayoutParameters.Width = widthimg;
				jan.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

				feb.LayoutParameters.Height = heightimg;
				feb.LayoutParameters.Width = widthimg;
				feb.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

				mar.LayoutParameters.Height = heightimg;
				mar.LayoutParameters.Width = widthimg;
				mar.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

				apr.LayoutParameters.Height = heightimg;
				apr.LayoutParameters.Width = widthimg;
				apr.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

				may.LayoutParameters.Height = heightimg;
				may.LayoutParameters.Width = widthimg;
				may.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

				jun.LayoutParameters.Height = heightimg;
				jun.LayoutParameters.Width = widthimg;
				jun.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

				jul.LayoutParameters.Height = heightimg;
				jul.LayoutParameters.Width = widthimg;
				jul.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

				aug.LayoutParameters.Height = heightimg;
				aug.LayoutParameters.Width = widthimg;
				aug.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);
			}
			else
			{
				// Density below 1.5 with at least 700 by 950 pixels is this activity's tablet
				// test; showAdBanner repeats the same condition.
				if( scale < 1.5 && width >= 700 && height >= 950) // tablet devices
				{
					sep.LayoutParameters.Height = heightimg;
					sep.LayoutParameters.Width = widthimg;
					sep.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

					oct.LayoutParameters.Height = heightimg;
					oct.LayoutParameters.Width = widthimg;
					oct.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

					nov.LayoutParameters.Height = heightimg;
					nov.LayoutParameters.Width = widthimg;
					nov.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

					dec.LayoutParameters.Height = heightimg;
					dec.LayoutParameters.Width = widthimg;
					dec.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

					jan.LayoutParameters.Height = heightimg;
					jan.LayoutParameters.Width = widthimg;
					jan.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

					feb.LayoutParameters.Height = heightimg;
					feb.LayoutParameters.Width = widthimg;
					feb.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

					mar.LayoutParameters.Height = heightimg;
					mar.LayoutParameters.Width = widthimg;
					mar.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

					apr.LayoutParameters.Height = heightimg;
					apr.LayoutParameters.Width = widthimg;
					apr.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

					may.LayoutParameters.Height = heightimg;
					may.LayoutParameters.Width = widthimg;
					may.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

					jun.LayoutParameters.Height = heightimg;
					jun.LayoutParameters.Width = widthimg;
					jun.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

					jul.LayoutParameters.Height = heightimg;
					jul.LayoutParameters.Width = widthimg;
					jul.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

					aug.LayoutParameters.Height = heightimg;
					aug.LayoutParameters.Width = widthimg;
					aug.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);
				} 
			}

			// Runs for every screen regardless of the branches above, so all twelve buttons end up
			// heightimg by widthimg. FitXy stretches each image to the button bounds without
			// keeping its aspect ratio.
			sep.LayoutParameters.Height = heightimg;
			sep.LayoutParameters.Width = widthimg;
			sep.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

			oct.LayoutParameters.Height = heightimg;
			oct.LayoutParameters.Width = widthimg;
			oct.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

			nov.LayoutParameters.Height = heightimg;
			nov.LayoutParameters.Width = widthimg;
			nov.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

			dec.LayoutParameters.Height = heightimg;
			dec.LayoutParameters.Width = widthimg;
			dec.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

			jan.LayoutParameters.Height = heightimg;
			jan.LayoutParameters.Width = widthimg;
			jan.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

			feb.LayoutParameters.Height = heightimg;
			feb.LayoutParameters.Width = widthimg;
			feb.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

			mar.LayoutParameters.Height = heightimg;
			mar.LayoutParameters.Width = widthimg;
			mar.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

			apr.LayoutParameters.Height = heightimg;
			apr.LayoutParameters.Width = widthimg;
			apr.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

			may.LayoutParameters.Height = heightimg;
			may.LayoutParameters.Width = widthimg;
			may.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

			jun.LayoutParameters.Height = heightimg;
			jun.LayoutParameters.Width = widthimg;
			jun.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

			jul.LayoutParameters.Height = heightimg;
			jul.LayoutParameters.Width = widthimg;
			jul.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);

			aug.LayoutParameters.Height = heightimg;
			aug.LayoutParameters.Width = widthimg;
			aug.SetScaleType(Android.Widget.ImageView.ScaleType.FitXy);
			// add banner
			showAdBanner ();
		} // end onCreate

		/// <summary>
		/// Base back handling runs first, then resumeService gets onBack. A new resumeService is
		/// created on each call here and in the overrides below, so no instance is kept between
		/// lifecycle events.
		/// </summary>
		public override void OnBackPressed()
		{
			base.OnBackPressed ();
			new resumeService (this).onBack ();
		}
		/// <summary>
		/// Same pattern: base OnResume first, then the matching resumeService call.
		/// </summary>
		protected override  void OnResume ()   
		{              
			base.OnResume ();
			new resumeService (this).onResume ();
		}
		/// <summary>
		/// Base OnPause first, then resumeService.onPause on a new instance.
		/// </summary>
		protected override void OnPause()
		{
			base.OnPause();
			new resumeService (this).onPause ();
		}
		/// <summary>
		/// Base OnStop first, then resumeService.onStop on a new instance.
		/// </summary>
		protected override void OnStop()
		{
			base.OnStop ();
			new resumeService (this).onStop ();
		}
		/// <summary>
		/// Sizes the banner WebView and has adBannerHandler fill it for the page key "showshome".
		/// It chooses the tablet or phone variant by the same density-and-size test that OnCreate
		/// uses.
		/// </summary>
		void showAdBanner ()
		{
			var adbannerpage = "showshome";

			bool isTabDevice = false;

			var adbanner = FindViewById<Android.Webkit.WebView> (Resource.Id.adbanner);
			var metrics = Resources.DisplayMetrics;
			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;

			var scale = Resources.DisplayMetrics.Density;

			// Converts 90 dp to pixels with rounding: density 2 gives 90*2+0.5=180.5, cast to 180
			// px.
			adbanner.LayoutParameters.Height = (int)(90 * scale + 0.5f);
			if( scale < 1.5 && width >= 700 && height >= 950) // tablet devices
			{
				isTabDevice = true;
				// Tablets get a fixed 160 pixels with no density scaling. Because density is below
				// 1.5 here, this equals more than 106 dp.
				adbanner.LayoutParameters.Height = 160;
			}
			adBannerHandler ab = new adBannerHandler ();
			// The link lookup runs before either show call and uses the same page key that is
			// passed to both. bannerLinkURL is then read from a static field of adBannerHandler.
			ab.getAdbannerlink (adbannerpage);
			var webbanners = adBannerHandler.bannerLinkURL;

			// isTabDevice is true only when the tablet branch above ran, so phones and narrow
			// screens always take showAdBanner.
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
