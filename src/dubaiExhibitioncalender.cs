/*
 * Shows twelve month buttons and a full-season button, and opens dubaiExhibitionEventsAll with a
 * date range for the chosen month. OnCreate loads each button's image from the file server and
 * computes the current and next year once. It then attaches click handlers that put a MM/dd/yyyy
 * start date in "mm", an end date in "mn" and a label in "txtMonth". September to December always
 * use the current year, while January to August move to the next year once the current month is
 * September or later. After that it sizes the month tiles from the screen width and loads an ad
 * banner into a WebView.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Util;
using UrlImageViewHelper;

namespace mitaVo
{	
	[Activity(Label = "Dubai Exhibition")]			
	public class dubaiExhibitioncalender : Activity
	{	
		/// <summary>
		/// Reassigned by every click handler, which shows the dialog and hides it within the same
		/// call.
		/// </summary>
		ProgressDialog _progDialog;	
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// The instance is not stored, so it acts only through its constructor's effect on this
			// activity.
			new actionBarHandler(this);
			// Must come before the FindViewById calls below, because they look up the month
			// buttons and the banner in this layout and would return null without it.
			SetContentView (Resource.Layout.exhibitionDateWiseEvents);
			new resumeService(this).onCreate();	
			// Each tile image is this folder plus a fixed file name, e.g. fileServerURL +
			// "/images/apphomeicons/AttSep.png", and the UrlImageViewHelper extension
			// SetUrlDrawable loads it into the button.
			string imgURL = splashActivity.fileServerURL + "/images/apphomeicons/";
			var mImageViewSep = FindViewById<ImageButton>(Resource.Id.btnCalSep);
			mImageViewSep.SetUrlDrawable (imgURL + "AttSep.png");	
			var mImageViewOct = FindViewById<ImageButton>(Resource.Id.btnCalOct);
			mImageViewOct.SetUrlDrawable (imgURL + "AttOct.png");	
			var mImageViewNov = FindViewById<ImageButton>(Resource.Id.btnCalNov);
			mImageViewNov.SetUrlDrawable (imgURL + "AttNov.png");	
			var mImageViewDec = FindViewById<ImageButton>(Resource.Id.btnCalDec);
			mImageViewDec.SetUrlDrawable (imgURL + "AttDec.png");			
			var mImageViewJan = FindViewById<ImageButton>(Resource.Id.btnCalJan);
			mImageViewJan.SetUrlDrawable (imgURL + "AttJan.png");	
			var mImageViewFeb = FindViewById<ImageButton>(Resource.Id.btnCalFeb);
			mImageViewFeb.SetUrlDrawable (imgURL + "AttFeb.png");	
			var mImageViewMar = FindViewById<ImageButton>(Resource.Id.btnCalMar);
			mImageViewMar.SetUrlDrawable (imgURL + "AttMar.png");	
			var mImageViewApr = FindViewById<ImageButton>(Resource.Id.btnCalApr);
			mImageViewApr.SetUrlDrawable (imgURL + "AttApr.png");		
			var mImageViewMay = FindViewById<ImageButton>(Resource.Id.btnCalMay);
			mImageViewMay.SetUrlDrawable (imgURL + "AttMay.png");
			var mImageViewJun = FindViewById<ImageButton>(Resource.Id.btnCalJun);
			mImageViewJun.SetUrlDrawable (imgURL + "AttJun.png");	
			var mImageViewJul = FindViewById<ImageButton>(Resource.Id.btnCalJul);
			mImageViewJul.SetUrlDrawable (imgURL + "AttJul.png");	
			var mImageViewAug = FindViewById<ImageButton>(Resource.Id.btnCalAug);
			mImageViewAug.SetUrlDrawable (imgURL + "AttAug.png");	
			// The full-season control is a plain Button rather than an ImageButton, so it gets a
			// text label below instead of a downloaded image.
			Button mImageViewAll = (Button) FindViewById(Resource.Id.btnDateWiseCalAll);


			int screenWidth;
			int screenHeight;
			int imgWidth;
			int imgHeight;
			string nextyear ;
			string nextyearfebl;		

			// The year strings are fixed when the activity is created, but every handler reads
			// DateTime.Now.Month when it is clicked. An activity kept open past New Year therefore
			// still pairs the old year strings with the new month.
			DateTime curyear = DateTime.Now;
			string thisyear = curyear.Year.ToString();
			curyear = DateTime.Now;
			curyear = curyear.AddYears(1);
			nextyear = curyear.Year.ToString();
			curyear = DateTime.Now;
			curyear = curyear.AddYears(1);
			// Starting February length for next year, either 28 or 29. The February handler
			// reassigns it in both branches before sending it, so this first value never reaches
			// the intent.
			nextyearfebl = System.DateTime.DaysInMonth(curyear.Year, 2).ToString();

			// The label reads "See Full Season Y / Y+1", using the years captured above.
			mImageViewAll.SetText ("See Full Season " + thisyear + " / " + nextyear, TextView.BufferType.Normal);
			// Every handler follows the same steps: show a loading dialog, target
			// dubaiExhibitionEventsAll with the NewTask flag, set the start "mm", end "mn" and
			// month label, and launch. September to December always use thisyear.
			mImageViewSep.Click += (object e, EventArgs o) => {					
				Intent intent = new Intent ();				
				// StartActivity only queues the launch and returns, so the Hide after it runs at
				// once rather than when the next screen has loaded.
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(dubaiExhibitionEventsAll));
				intent.AddFlags(ActivityFlags.NewTask);
				// End days are fixed per month at 30 or 31. Only February computes its last day.
				intent.PutExtra ("mm", "09/01/" + thisyear);
				intent.PutExtra ("mn", "09/30/" + thisyear);
				intent.PutExtra ("txtMonth", "September"); 
				StartActivity (intent);							
				_progDialog.Hide ();	
				return;
			};
			mImageViewOct.Click += (object e, EventArgs o) => {					
				Intent intent = new Intent ();				
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(dubaiExhibitionEventsAll));
				intent.AddFlags(ActivityFlags.NewTask);
				intent.PutExtra ("mm", "10/01/" + thisyear);
				intent.PutExtra ("mn", "10/31/" + thisyear);
				intent.PutExtra ("txtMonth", "October"); 
				StartActivity (intent);							
				_progDialog.Hide ();	
				return;
			};
			mImageViewNov.Click += (object e, EventArgs o) => {					
				Intent intent = new Intent ();				
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(dubaiExhibitionEventsAll));
				intent.AddFlags(ActivityFlags.NewTask);
				intent.PutExtra ("mm", "11/01/" + thisyear);
				intent.PutExtra ("mn", "11/30/" + thisyear);
				intent.PutExtra ("txtMonth", "November"); 
				StartActivity (intent);							
				_progDialog.Hide ();	
				return;
			};
			mImageViewDec.Click += (object e, EventArgs o) => {					
				Intent intent = new Intent ();				
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(dubaiExhibitionEventsAll));
				intent.AddFlags(ActivityFlags.NewTask);
				intent.PutExtra ("mm", "12/01/" + thisyear);
				intent.PutExtra ("mn", "12/31/" + thisyear);
				intent.PutExtra ("txtMonth", "December"); 
				StartActivity (intent);							
				_progDialog.Hide ();	
				return;
			};
			// From January on, the year depends on the click month. In months 1 to 8 the current
			// calendar year is used, and from September on the next one is. Example: a click in
			// October of year Y sends 01/01/Y+1 and 01/31/Y+1, while a click in March of Y sends
			// 01/01/Y and 01/31/Y.
			mImageViewJan.Click += (object e, EventArgs o) => {					
				Intent intent = new Intent ();				
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(dubaiExhibitionEventsAll));
				intent.AddFlags(ActivityFlags.NewTask);
				if(DateTime.Now.Month < 9)
				{					
					intent.PutExtra ("mm", "01/01/" + thisyear);
					intent.PutExtra ("mn", "01/31/" + thisyear);
				}
				else
				{					
					intent.PutExtra ("mm", "01/01/" + nextyear);
					intent.PutExtra ("mn", "01/31/" + nextyear);
				}
				intent.PutExtra ("txtMonth", "January"); 
				StartActivity (intent);							
				_progDialog.Hide ();	
				return;
			};
			mImageViewFeb.Click += (object e, EventArgs o) => {					
				Intent intent = new Intent ();				
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(dubaiExhibitionEventsAll));
				intent.AddFlags(ActivityFlags.NewTask);
				if(DateTime.Now.Month < 9)
				{										
					// Convert.ToInt16 turns the year string back into a number. DaysInMonth
					// returns 29 for a leap year and 28 otherwise, so a leap year Y gives the end
					// date 02/29/Y.
					nextyearfebl = System.DateTime.DaysInMonth(Convert.ToInt16(thisyear), 2).ToString();
					intent.PutExtra ("mm", "02/01/" + thisyear);
					intent.PutExtra ("mn", "02/" + nextyearfebl + "/" + thisyear);
				}
				else
				{	
					// Same last-day calculation for the next year, used when the click happens
					// from September on.
					nextyearfebl = System.DateTime.DaysInMonth(Convert.ToInt16(nextyear), 2).ToString();
					intent.PutExtra ("mm", "02/01/" + nextyear);
					intent.PutExtra ("mn", "02/" + nextyearfebl + "/" +  nextyear);
				}
				intent.PutExtra ("txtMonth", "February"); 
				StartActivity (intent);							
				_progDialog.Hide ();	
				return;
			};
			// March to August repeat January's year rule, with only the month number, last day and
			// label changing.
			mImageViewMar.Click += (object e, EventArgs o) => {					
				Intent intent = new Intent ();				
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(dubaiExhibitionEventsAll));
				intent.AddFlags(ActivityFlags.NewTask);
				if(DateTime.Now.Month < 9)
				{					
					intent.PutExtra ("mm", "03/01/" + thisyear);
					intent.PutExtra ("mn", "03/31/" + thisyear);
				}
				else
				{					
					intent.PutExtra ("mm", "03/01/" + nextyear);
					intent.PutExtra ("mn", "03/31/" + nextyear);
				}
				intent.PutExtra ("txtMonth", "March"); 
				StartActivity (intent);							
				_progDialog.Hide ();	
				return;
			};
			mImageViewApr.Click += (object e, EventArgs o) => {					
				Intent intent = new Intent ();				
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(dubaiExhibitionEventsAll));
				intent.AddFlags(ActivityFlags.NewTask);
				if(DateTime.Now.Month < 9)
				{					
					intent.PutExtra ("mm", "04/01/" + thisyear);
					intent.PutExtra ("mn", "04/30/" + thisyear);
				}
				else
				{					
					intent.PutExtra ("mm", "04/01/" + nextyear);
					intent.PutExtra ("mn", "04/30/" + nextyear);
				}
				intent.PutExtra ("txtMonth", "April"); 
				StartActivity (intent);							
				_progDialog.Hide ();	
				return;
			};
			mImageViewMay.Click += (object e, EventArgs o) => {					
				Intent intent = new Intent ();				
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(dubaiExhibitionEventsAll));
				intent.AddFlags(ActivityFlags.NewTask);
				if(DateTime.Now.Month < 9)
				{					
					intent.PutExtra ("mm", "05/01/" + thisyear);
					intent.PutExtra ("mn", "05/31/" + thisyear);
				}
				else
				{					
					intent.PutExtra ("mm", "05/01/" + nextyear);
					intent.PutExtra ("mn", "05/31/" + nextyear);
				}
				intent.PutExtra ("txtMonth", "May"); 
				StartActivity (intent);							
				_progDialog.Hide ();	
				return;
			};
			mImageViewJun.Click += (object e, EventArgs o) => {					
				Intent intent = new Intent ();				
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(dubaiExhibitionEventsAll));
				intent.AddFlags(ActivityFlags.NewTask);
				if(DateTime.Now.Month < 9)
				{					
					intent.PutExtra ("mm", "06/01/" + thisyear);
					intent.PutExtra ("mn", "06/30/" + thisyear);
				}
				else
				{					
					intent.PutExtra ("mm", "06/01/" + nextyear);
					intent.PutExtra ("mn", "06/30/" + nextyear);
				}
				intent.PutExtra ("txtMonth", "June"); 
				StartActivity (intent);							
				_progDialog.Hide ();	
				return;
			};
			mImageViewJul.Click += (object e, EventArgs o) => {					
				Intent intent = new Intent ();				
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(dubaiExhibitionEventsAll));
				intent.AddFlags(ActivityFlags.NewTask);
				if(DateTime.Now.Month < 9)
				{					
					intent.PutExtra ("mm", "07/01/" + thisyear);
					intent.PutExtra ("mn", "07/31/" + thisyear);
				}
				else
				{					
					intent.PutExtra ("mm", "07/01/" + nextyear);
					intent.PutExtra ("mn", "07/31/" + nextyear);
				}
				intent.PutExtra ("txtMonth", "July"); 
				StartActivity (intent);							
				_progDialog.Hide ();	
				return;
			};
			mImageViewAug.Click += (object e, EventArgs o) => {					
				Intent intent = new Intent ();				
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(dubaiExhibitionEventsAll));
				intent.AddFlags(ActivityFlags.NewTask);
				if(DateTime.Now.Month < 9)
				{					
					intent.PutExtra ("mm", "08/01/" + thisyear);
					intent.PutExtra ("mn", "08/31/" + thisyear);
				}
				else
				{					
					intent.PutExtra ("mm", "08/01/" + nextyear);
					intent.PutExtra ("mn", "08/31/" + nextyear);
				}
				intent.PutExtra ("txtMonth", "August"); 
				StartActivity (intent);							
				_progDialog.Hide ();	
				return;
			};
			// The full-season range depends on the click month. In months 1 to 8 it covers the
			// calendar year, 01/01/Y to 12/31/Y. From September on it spans 09/01/Y to 05/31/Y+1.
			// "txtMonth" carries "full" instead of a month name.
			mImageViewAll.Click += (object e, EventArgs o) => {					
				Intent intent = new Intent ();				
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				intent.SetClass (this, typeof(dubaiExhibitionEventsAll));
				intent.AddFlags(ActivityFlags.NewTask);
				if(DateTime.Now.Month < 9)
				{					
					intent.PutExtra ("mm", "01/01/" + thisyear);
					intent.PutExtra ("mn", "12/31/" + thisyear);
				}
				else
				{					
					intent.PutExtra ("mm", "09/01/" + thisyear);
					intent.PutExtra ("mn", "05/31/" + nextyear);
				}	
				intent.PutExtra ("txtMonth", "full"); 
				StartActivity (intent);							
				_progDialog.Hide ();	
				return;
			};

			// Screen size is in physical pixels. Density is the dp-to-pixel factor that converts
			// the 40 dp margin below.
			DisplayMetrics metrics = this.Resources.DisplayMetrics;
			screenWidth = metrics.WidthPixels;
			screenHeight = metrics.HeightPixels;
			imgWidth  = mImageViewSep.Width;
			imgHeight = mImageViewSep.Height;
			float density = this.Resources.DisplayMetrics.Density;  
			// Tiles are square, each a third of the width left after a 40 dp margin; the margin is
			// rounded with +0.5f before truncating. Example: a 480 px width at density 1.5 gives
			// 40*1.5+0.5 = 60.5, which truncates to 60, so each side is (480-60)/3 = 140 px.
			imgHeight = imgWidth = (screenWidth - (int)((40) * density + 0.5f)) / 3;

			// Screens narrower than 500 px get the computed square size. FitXy stretches each
			// image to fill its tile whatever the image's aspect ratio.
			if(screenWidth < 500) {
				mImageViewSep.LayoutParameters.Height = imgHeight;
				mImageViewSep.LayoutParameters.Width = imgWidth;
				mImageViewSep.SetScaleType (ImageView.ScaleType.FitXy);				
				
				mImageViewOct.LayoutParameters.Height = imgHeight;
				mImageViewOct.LayoutParameters.Width = imgWidth;
				mImageViewOct.SetScaleType (ImageView.ScaleType.FitXy);

				mImageViewNov.LayoutParameters.Height = imgHeight;
				mImageViewNov.LayoutParameters.Width = imgWidth;
				mImageViewNov.SetScaleType (ImageView.ScaleType.FitXy);
				
				mImageViewDec.LayoutParameters.Height = imgHeight;
				mImageViewDec.LayoutParameters.Width = imgWidth;
				mImageViewDec.SetScaleType (ImageView.ScaleType.FitXy);
				
				mImageViewJan.LayoutParameters.Height = imgHeight;
				mImageViewJan.LayoutParameters.Width = imgWidth;
				mImageViewJan.SetScaleType (ImageView.ScaleType.FitXy);
				
				mImageViewFeb.LayoutParameters.Height = imgHeight;
				mImageViewFeb.LayoutParameters.Width = imgWidth;
				mImageViewFeb.SetScaleType (ImageView.ScaleType.FitXy);

				mImageViewMar.LayoutParameters.Height = imgHeight;
				mImageViewMar.LayoutParameters.Width = imgWidth;
				mImageViewMar.SetScaleType (ImageView.ScaleType.FitXy);


				mImageViewApr.LayoutParameters.Height = imgHeight;
				mImageViewApr.LayoutParameters.Width = imgWidth;
				mImageViewApr.SetScaleType (ImageView.ScaleType.FitXy);

				mImageViewMay.LayoutParameters.Height = imgHeight;
				mImageViewMay.LayoutParameters.Width = imgWidth;
				mImageViewMay.SetScaleType (ImageView.ScaleType.FitXy);


				mImageViewJun.LayoutParameters.Height = imgHeight;
				mImageViewJun.LayoutParameters.Width = imgWidth;
				mImageViewJun.SetScaleType (ImageView.ScaleType.FitXy);
				
				mImageViewJul.LayoutParameters.Height = imgHeight;
				mImageViewJul.LayoutParameters.Width = imgWidth;
				mImageViewJul.SetScaleType (ImageView.ScaleType.FitXy);
				
				mImageViewAug.LayoutParameters.Height = imgHeight;
				mImageViewAug.LayoutParameters.Width = imgWidth;
				mImageViewAug.SetScaleType (ImageView.ScaleType.FitXy);

			}else { 
				// Wider screens get the same sizing here only when density is below 1.5 and the
				// screen is at least 700 by 950 px. This is the same test showAdBanner uses to
				// choose the tab banner.
				if (density < 1.5 && screenWidth >= 700 && screenHeight >=950) {
					mImageViewSep.LayoutParameters.Height = imgHeight;
					mImageViewSep.LayoutParameters.Width = imgWidth;
					mImageViewSep.SetScaleType (ImageView.ScaleType.FitXy);
									
					mImageViewOct.LayoutParameters.Height = imgHeight;
					mImageViewOct.LayoutParameters.Width = imgWidth;
					mImageViewOct.SetScaleType (ImageView.ScaleType.FitXy);

					mImageViewNov.LayoutParameters.Height = imgHeight;
					mImageViewNov.LayoutParameters.Width = imgWidth;
					mImageViewNov.SetScaleType (ImageView.ScaleType.FitXy);
					
					mImageViewDec.LayoutParameters.Height = imgHeight;
					mImageViewDec.LayoutParameters.Width = imgWidth;
					mImageViewDec.SetScaleType (ImageView.ScaleType.FitXy);
					
					mImageViewJan.LayoutParameters.Height = imgHeight;
					mImageViewJan.LayoutParameters.Width = imgWidth;
					mImageViewJan.SetScaleType (ImageView.ScaleType.FitXy);
					
					mImageViewFeb.LayoutParameters.Height = imgHeight;
					mImageViewFeb.LayoutParameters.Width = imgWidth;
					mImageViewFeb.SetScaleType (ImageView.ScaleType.FitXy);

					mImageViewMar.LayoutParameters.Height = imgHeight;
					mImageViewMar.LayoutParameters.Width = imgWidth;
					mImageViewMar.SetScaleType (ImageView.ScaleType.FitXy);


					mImageViewApr.LayoutParameters.Height = imgHeight;
					mImageViewApr.LayoutParameters.Width = imgWidth;
					mImageViewApr.SetScaleType (ImageView.ScaleType.FitXy);

					mImageViewMay.LayoutParameters.Height = imgHeight;
					mImageViewMay.LayoutParameters.Width = imgWidth;
					mImageViewMay.SetScaleType (ImageView.ScaleType.FitXy);


					mImageViewJun.LayoutParameters.Height = imgHeight;
					mImageViewJun.LayoutParameters.Width = imgWidth;
					mImageViewJun.SetScaleType (ImageView.ScaleType.FitXy);
					
					mImageViewJul.LayoutParameters.Height = imgHeight;
					mImageViewJul.LayoutParameters.Width = imgWidth;
					mImageViewJul.SetScaleType (ImageView.ScaleType.FitXy);
					
					mImageViewAug.LayoutParameters.Height = imgHeight;
					mImageViewAug.LayoutParameters.Width = imgWidth;
					mImageViewAug.SetScaleType (ImageView.ScaleType.FitXy);

			}					
				
			}
			// This block runs after both branches on every screen, so all twelve tiles end up with
			// the computed size and FitXy whichever branch ran. It relies on each button already
			// having LayoutParameters from the inflated layout.
			mImageViewSep.LayoutParameters.Height = imgHeight;
			mImageViewSep.LayoutParameters.Width = imgWidth;
			mImageViewSep.SetScaleType (ImageView.ScaleType.FitXy);
								
			mImageViewOct.LayoutParameters.Height = imgHeight;
			mImageViewOct.LayoutParameters.Width = imgWidth;
			mImageViewOct.SetScaleType (ImageView.ScaleType.FitXy);

			mImageViewNov.LayoutParameters.Height = imgHeight;
			mImageViewNov.LayoutParameters.Width = imgWidth;
			mImageViewNov.SetScaleType (ImageView.ScaleType.FitXy);
					
			mImageViewDec.LayoutParameters.Height = imgHeight;
			mImageViewDec.LayoutParameters.Width = imgWidth;
			mImageViewDec.SetScaleType (ImageView.ScaleType.FitXy);
					
			mImageViewJan.LayoutParameters.Height = imgHeight;
			mImageViewJan.LayoutParameters.Width = imgWidth;
			mImageViewJan.SetScaleType (ImageView.ScaleType.FitXy);
					
			mImageViewFeb.LayoutParameters.Height = imgHeight;
			mImageViewFeb.LayoutParameters.Width = imgWidth;
			mImageViewFeb.SetScaleType (ImageView.ScaleType.FitXy);

			mImageViewMar.LayoutParameters.Height = imgHeight;
			mImageViewMar.LayoutParameters.Width = imgWidth;
			mImageViewMar.SetScaleType (ImageView.ScaleType.FitXy);


			mImageViewApr.LayoutParameters.Height = imgHeight;
			mImageViewApr.LayoutParameters.Width = imgWidth;
			mImageViewApr.SetScaleType (ImageView.ScaleType.FitXy);

			mImageViewMay.LayoutParameters.Height = imgHeight;
			mImageViewMay.LayoutParameters.Width = imgWidth;
			mImageViewMay.SetScaleType (ImageView.ScaleType.FitXy);


			mImageViewJun.LayoutParameters.Height = imgHeight;
			mImageViewJun.LayoutParameters.Width = imgWidth;
			mImageViewJun.SetScaleType (ImageView.ScaleType.FitXy);
					
			mImageViewJul.LayoutParameters.Height = imgHeight;
			mImageViewJul.LayoutParameters.Width = imgWidth;
			mImageViewJul.SetScaleType (ImageView.ScaleType.FitXy);
					
			mImageViewAug.LayoutParameters.Height = imgHeight;
			mImageViewAug.LayoutParameters.Width = imgWidth;
			mImageViewAug.SetScaleType (ImageView.ScaleType.FitXy);

			// Called last, after SetContentView, because showAdBanner looks up the banner WebView
			// in that layout.
			showAdBanner();	
		}

		/// <summary>
		/// The base call handles the back navigation first, and resumeService.onBack runs
		/// afterwards.
		/// </summary>
		public override void OnBackPressed()
		{
			base.OnBackPressed ();	
			new resumeService(this).onBack();
		}
		/// <summary>
		/// Each lifecycle override creates a new resumeService instead of reusing one, so no
		/// instance state carries over from one callback to the next.
		/// </summary>
		protected override void OnResume ()
		{
			base.OnResume ();
			new resumeService(this).onResume();
			
		}
		protected override void OnPause ()
		{			
			base.OnPause ();
			new resumeService(this).onPause();
			
		}	
		/// <summary>
		/// As in the other overrides, the base call runs first, so the activity is already stopped
		/// when onStop is reached.
		/// </summary>
		protected override void OnStop()
		{
			base.OnStop ();
			new resumeService(this).onStop();
			
		}
		
		/// <summary>
		/// Sizes the banner WebView for the screen and asks adBannerHandler to fill it for the page
		/// key "exhibitionhome".
		/// </summary>
		private void showAdBanner()
		{	
			string admobpgid = "exhibitionhome";
			bool bannerWithTab = false;
			WebView admob_banner = FindViewById<WebView> (Resource.Id.banner);
			DisplayMetrics metrics = this.Resources.DisplayMetrics;
			int screenWidth = metrics.WidthPixels;
			int screenHeight = metrics.HeightPixels;
			float density = this.Resources.DisplayMetrics.Density; 
			// The default height is 90 dp converted to pixels with rounding. Example: density 2.0
			// gives 90*2+0.5 = 180.5, which truncates to 180 px.
			admob_banner.LayoutParameters.Height = (int)((90) * density + 0.5f);
			// Screens with density below 1.5 that are at least 700 by 950 px get a fixed 160 px
			// height, and the tab variant is chosen below.
			if (density < 1.5 && screenWidth >= 700 && screenHeight >= 950) {
				bannerWithTab = true;
				admob_banner.LayoutParameters.Height = 160;
			}
			adBannerHandler _adBanner = new adBannerHandler ();
			// getAdbannerlink is called with the same page key before the banner is shown, and its
			// link is then read from the static bannerLinkURL.
			_adBanner.getAdbannerlink (admobpgid);
			string meetingbanurl1 = adBannerHandler.bannerLinkURL;

			// The choice between showTabAdBanner and showAdBanner follows the screen test above,
			// and both receive the same WebView and page key.
			if (bannerWithTab) {
				_adBanner.showTabAdBanner (this, admob_banner, admobpgid);
			} else {
				_adBanner.showAdBanner (this, admob_banner, admobpgid);
			}
		}
	}	
}
