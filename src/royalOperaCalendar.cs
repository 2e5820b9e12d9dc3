/*
 * Shows the opera season as nine month image buttons, September through May, plus one button for
 * the full season. Each click opens royalOperaEventsHAll with three extras: "mm" is the start
 * date, "mn" is the end date, both as MM/dd/yyyy strings, and "txtMonth" is a label. September to
 * December always use the current year. January to May use the current year before September and
 * next year from September on, judged by the month read once in OnCreate. Once the clicks are
 * wired, every button is sized to a square a third of the screen width, and each lifecycle
 * callback passes to a new resumeService.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Gcm.Client;
using System.Net.Http;
using System.Security.Cryptography;
using Android.Util;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Provider;
using Android.Locations;
using Android.Telephony;
using Android.Net;
using Android.Views.InputMethods;
using Android.Preferences;
using UrlImageViewHelper;


namespace mitaVo
{	    
	/// <summary>
	/// MainLauncher = false keeps this activity off the device launcher, so it opens only through
	/// an Intent from elsewhere in the app; Label gives its title.
	/// </summary>
	[Activity (Label = "Royal Opera Events", MainLauncher = false)]          
	public class royalOperaCalendar : Activity
	{

		/// <summary>
		/// Shared by every click handler below; each click replaces it with a new dialog and hides
		/// it right after StartActivity returns, so it shows only during that synchronous call.
		/// </summary>
		private ProgressDialog _progDialog;

		protected override void OnCreate (Bundle bundle)
		{ 

			base.OnCreate (bundle);
			// The instance is not kept; it is built only for what its constructor does with this
			// activity.
			new actionBarHandler(this); 			
			// Every FindViewById below looks in this layout, so it must hold the operaMonth,
			// operaFullYear and mapbanner1 ids, or the calls on the missing views will throw
			// NullReferenceException.
			SetContentView (Resource.Layout.activityaccommodationListByHotel); 
			// A new resumeService is made on each lifecycle call; none is held as a field.
			new resumeService(this).onCreate ();    

			var fileServerURL = splashActivity.fileServerURL; 
			// Each month image URL is this folder plus a file name, for example the base, then
			// "/images/apphomeicons/", then "AttSep.png".
			var _homepath = fileServerURL + "/images/apphomeicons/"; 
			// The view ids do not follow month order: operaMonth1, 2 and 3 are September to
			// November, operaMonth12 is December, then 10, 9, 11, 8 and 7 are January to May.
			var _gMonth = this.FindViewById<ImageButton> (Resource.Id.operaMonth1);
			_gMonth.SetUrlDrawable (_homepath + "AttSep.png");
			var _gMonth2 = this.FindViewById<ImageButton> (Resource.Id.operaMonth2);
			_gMonth2.SetUrlDrawable (_homepath + "AttOct.png");
			var _gMonth3 = this.FindViewById<ImageButton> (Resource.Id.operaMonth3);
			_gMonth3.SetUrlDrawable (_homepath + "AttNov.png");
			var _gMonth12 = this.FindViewById<ImageButton> (Resource.Id.operaMonth12);
			_gMonth12.SetUrlDrawable (_homepath + "AttDec.png");
			var _gMonth10 = this.FindViewById<ImageButton> (Resource.Id.operaMonth10);
			_gMonth10.SetUrlDrawable (_homepath + "AttJan.png");
			var _gMonth9 = this.FindViewById<ImageButton> (Resource.Id.operaMonth9);
			_gMonth9.SetUrlDrawable (_homepath + "AttFeb.png");
			var _gMonth11 = this.FindViewById<ImageButton> (Resource.Id.operaMonth11);
			_gMonth11.SetUrlDrawable (_homepath + "AttMar.png");
			var _gMonth8 = this.FindViewById<ImageButton> (Resource.Id.operaMonth8);
			_gMonth8.SetUrlDrawable (_homepath + "AttApr.png");
			var _gMonth7 = this.FindViewById<ImageButton> (Resource.Id.operaMonth7);
			_gMonth7.SetUrlDrawable (_homepath + "AttMay.png");
			var _gViewFull = this.FindViewById<Button> (Resource.Id.operaFullYear); 
			// The years are kept as strings because they are only joined into the date extras and
			// the button text.
			DateTime _date = DateTime.Now;
			var _thisYear =  _date.Year.ToString();
			_date = DateTime.Now;
			_date = _date.AddYears (1);
			var _nextYear =  _date.Year.ToString();
			_date = DateTime.Now;
			_date = _date.AddYears (1);
			// Days in February of next year, 28 or 29; the February click handler overwrites this
			// captured variable before every use.
			var _nextfebl =  DateTime.DaysInMonth (_date.Year, 2).ToString();

			// Reads "See Full Season" followed by this year and next year, whatever the current
			// month is.
			_gViewFull.SetText ("See Full Season "+_thisYear +" / " + _nextYear  , TextView.BufferType.Normal);
			_date = DateTime.Now;
			// Read once here; every handler closes over it, so the season split stays fixed while
			// this activity instance lives.
			int tMonth = _date.Month; 

			_gMonth.Click +=  delegate {						
				Intent launchActivity = new Intent ();  
				_progDialog = ProgressDialog.Show (this,activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				launchActivity.SetClass (this, typeof (royalOperaEventsHAll));  
				// NewTask is added because the Intent is built without an explicit task;
				// StartActivity still runs from this activity.
				launchActivity.AddFlags (ActivityFlags.NewTask); 
				// End days are fixed per month (30 or 31); only February works out its last day.
				launchActivity.PutExtra("mm","09/01/" + _thisYear); 
				launchActivity.PutExtra("mn","09/30/" + _thisYear);
				launchActivity.PutExtra("txtMonth","September");	
				StartActivity (launchActivity);			
				_progDialog.Hide ();
			};
			_gMonth2.Click +=  delegate {						
				Intent launchActivity = new Intent ();  
				_progDialog = ProgressDialog.Show (this,activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				launchActivity.SetClass (this, typeof (royalOperaEventsHAll));  
				launchActivity.AddFlags (ActivityFlags.NewTask); 
				launchActivity.PutExtra("mm","10/01/" + _thisYear); 
				launchActivity.PutExtra("mn","10/31/" + _thisYear);
				launchActivity.PutExtra("txtMonth","October");	
				StartActivity (launchActivity);			
				_progDialog.Hide ();
			};	
			_gMonth3.Click +=  delegate {						
				Intent launchActivity = new Intent ();  
				_progDialog = ProgressDialog.Show (this,activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				launchActivity.SetClass (this, typeof (royalOperaEventsHAll));
				launchActivity.AddFlags (ActivityFlags.NewTask); 
				launchActivity.PutExtra("mm","11/01/" + _thisYear); 
				launchActivity.PutExtra("mn","11/30/" + _thisYear);
				launchActivity.PutExtra("txtMonth","November");	
				StartActivity (launchActivity);			
				_progDialog.Hide ();
			};  
			_gMonth12.Click +=  delegate {						
				Intent launchActivity = new Intent ();  
				_progDialog = ProgressDialog.Show (this,activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				launchActivity.SetClass (this, typeof (royalOperaEventsHAll));
				launchActivity.AddFlags (ActivityFlags.NewTask); 
				launchActivity.PutExtra("mm","12/01/" + _thisYear); 
				launchActivity.PutExtra("mn","12/31/" + _thisYear);
				launchActivity.PutExtra("txtMonth","December");	
				StartActivity (launchActivity);			
				_progDialog.Hide ();
			};  
			_gMonth10.Click +=  delegate {						
				Intent launchActivity = new Intent ();  
				_progDialog = ProgressDialog.Show (this,activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				launchActivity.SetClass (this, typeof (royalOperaEventsHAll));
				launchActivity.AddFlags (ActivityFlags.NewTask); 
				// Months 1 to 8 count January as part of a season already under way, so it takes
				// the current year; from month 9, January belongs to the coming year. Opened in
				// October, this sends 01/01 and 01/31 of next year.
				if (tMonth < 9) { 
					launchActivity.PutExtra("mm","01/01/" + _thisYear); 
					launchActivity.PutExtra("mn","01/31/" + _thisYear);
				} else { 
					launchActivity.PutExtra("mm","01/01/" + _nextYear); 
					launchActivity.PutExtra("mn","01/31/" + _nextYear);
				}
				launchActivity.PutExtra("txtMonth","January");	
				StartActivity (launchActivity); 
				_progDialog.Hide ();
			}; 
			_gMonth9.Click +=  delegate {						
				Intent launchActivity = new Intent ();  
				_progDialog = ProgressDialog.Show (this,activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				launchActivity.SetClass (this, typeof (royalOperaEventsHAll));
				launchActivity.AddFlags (ActivityFlags.NewTask); 
				if (tMonth < 9) { 
					// Convert.ToInt16 turns the year string back into a number, and DaysInMonth
					// gives 29 in a leap year and 28 otherwise, so "mn" becomes 02/28 or 02/29.
					_nextfebl = DateTime.DaysInMonth (Convert.ToInt16(_thisYear), 2).ToString ();
					launchActivity.PutExtra("mm","02/01/" + _thisYear); 
					launchActivity.PutExtra("mn","02/" + _nextfebl + "/" + _thisYear);
				} else { 
					// The same rule as above for the season that starts this September, so
					// February falls in next year.
					_nextfebl = DateTime.DaysInMonth (Convert.ToInt16(_nextYear), 2).ToString ();
					launchActivity.PutExtra("mm","02/01/" + _nextYear); 
					launchActivity.PutExtra("mn","02/" + _nextfebl + "/" + _nextYear);
				}
				launchActivity.PutExtra("txtMonth","February");	
				StartActivity (launchActivity);			
				_progDialog.Hide ();
			}; 
			_gMonth11.Click +=  delegate {						
				Intent launchActivity = new Intent ();  
				_progDialog = ProgressDialog.Show (this,activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				launchActivity.SetClass (this, typeof (royalOperaEventsHAll));
				launchActivity.AddFlags (ActivityFlags.NewTask); 
				// Same year split as January: before September it is March of this year, from
				// September March of next year.
				if (tMonth < 9) { 
					launchActivity.PutExtra("mm","03/01/" + _thisYear); 
					launchActivity.PutExtra("mn","03/31/" + _thisYear);
				} else { 
					launchActivity.PutExtra("mm","03/01/" + _nextYear); 
					launchActivity.PutExtra("mn","03/31/" + _nextYear);
				}
				launchActivity.PutExtra("txtMonth","March");	
				StartActivity (launchActivity);			
				_progDialog.Hide ();
			}; 
			_gMonth8.Click +=  delegate {						
				Intent launchActivity = new Intent ();  
				_progDialog = ProgressDialog.Show (this,activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				launchActivity.SetClass (this, typeof (royalOperaEventsHAll));
				launchActivity.AddFlags (ActivityFlags.NewTask); 
				// April follows the same split; its end day is fixed at 30.
				if (tMonth < 9) { 
					launchActivity.PutExtra("mm","04/01/" + _thisYear); 
					launchActivity.PutExtra("mn","04/30/" + _thisYear);
				} else { 
					launchActivity.PutExtra("mm","04/01/" + _nextYear); 
					launchActivity.PutExtra("mn","04/30/" + _nextYear);
				}
				launchActivity.PutExtra("txtMonth","April");	
				StartActivity (launchActivity);			
				_progDialog.Hide ();
			}; 
			_gMonth7.Click +=  delegate {						
				Intent launchActivity = new Intent ();  
				_progDialog = ProgressDialog.Show (this,activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				launchActivity.SetClass (this, typeof (royalOperaEventsHAll));
				launchActivity.AddFlags (ActivityFlags.NewTask); 
				// May closes the season and follows the same split; its end day is 31.
				if (tMonth < 9) { 
					launchActivity.PutExtra("mm","05/01/" + _thisYear); 
					launchActivity.PutExtra("mn","05/31/" + _thisYear);
				} else { 
					launchActivity.PutExtra("mm","05/01/" + _nextYear); 
					launchActivity.PutExtra("mn","05/31/" + _nextYear);
				}
				launchActivity.PutExtra("txtMonth","May");	
				StartActivity (launchActivity);			
				_progDialog.Hide ();
			}; 
			_gViewFull.Click +=  delegate {						
				Intent launchActivity = new Intent ();    
				_progDialog = ProgressDialog.Show (this,activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				launchActivity.SetClass (this, typeof (royalOperaEventsHAll));
				launchActivity.AddFlags (ActivityFlags.NewTask); 
				// From September the range runs from September 1 this year to May 31 next year. In
				// any earlier month it is the calendar year from January 1 to December 31, not the
				// season.
				if (tMonth >=  9) {
					launchActivity.PutExtra("mm","09/01/" + _thisYear); 
					launchActivity.PutExtra("mn","05/31/" + _nextYear);
				} else {
					launchActivity.PutExtra("mm","01/01/" + _thisYear); 
					launchActivity.PutExtra("mn","12/31/" + _thisYear);
				} 
				// "full" marks to the opened activity that this range is not a single month.
				launchActivity.PutExtra("txtMonth","full");	
				StartActivity (launchActivity); 
				_progDialog.Hide ();
			}; 
			// Raw pixel values; all sizing below is in pixels.
			DisplayMetrics displayMetrics = this.Resources.DisplayMetrics; 
			var width = displayMetrics.WidthPixels; 
			var height = displayMetrics.HeightPixels;
			var _imgbanner = this.FindViewById<ImageView> (Resource.Id.mapbanner1);
			// The view has not been laid out yet, so these readings are replaced on the next line
			// before any use.
			var _operaWidth = _gMonth.Width; 
			var _operaHeight = _gMonth.Height; 
			var _dencity = (this.Resources.DisplayMetrics.Density); 
			// 40 dp is turned into pixels, rounded by adding 0.5 and truncating, then taken from
			// the width and split three ways. Width 480 at density 1.5: 40*1.5+0.5 = 60.5 → 60,
			// (480-60)/3 = 140, so each button is 140×140.
			_operaHeight = _operaWidth = ((width - (int)( 40 * _dencity + 0.5f))/3);    

			// For narrow screens the banner stretches with FitXy and gets a fixed height of 150
			// pixels.
			if(width < 500)		
			{
				_gMonth.LayoutParameters.Height = _operaHeight;
				_gMonth.LayoutParameters.Width = _operaWidth;
				_gMonth.SetScaleType(ImageView.ScaleType.FitXy);
				_gMonth2.LayoutParameters.Height = _operaHeight;
				_gMonth2.LayoutParameters.Width = _operaWidth;
				_gMonth2.SetScaleType(ImageView.ScaleType.FitXy);
				_gMonth3.LayoutParameters.Height = _operaHeight;
				_gMonth3.LayoutParameters.Width = _operaWidth;
				_gMonth3.SetScaleType(ImageView.ScaleType.FitXy);
				_gMonth12.LayoutParameters.Height = _operaHeight;
				_gMonth12.LayoutParameters.Width = _operaWidth;
				_gMonth12.SetScaleType(ImageView.ScaleType.FitXy);
				_gMonth10.LayoutParameters.Height = _operaHeight;
				_gMonth10.LayoutParameters.Width = _operaWidth;
				_gMonth10.SetScaleType(ImageView.ScaleType.FitXy);
				_gMonth9.LayoutParameters.Height = _operaHeight;
				_gMonth9.LayoutParameters.Width = _operaWidth;
				_gMonth9.SetScaleType(ImageView.ScaleType.FitXy); 
				_gMonth11.LayoutParameters.Height = _operaHeight;
				_gMonth11.LayoutParameters.Width = _operaWidth;
				_gMonth11.SetScaleType(ImageView.ScaleType.FitXy); 
				_gMonth8.LayoutParameters.Height = _operaHeight;
				_gMonth8.LayoutParameters.Width = _operaWidth;
				_gMonth8.SetScaleType(ImageView.ScaleType.FitXy);
				_gMonth7.LayoutParameters.Height = _operaHeight;
				_gMonth7.LayoutParameters.Width = _operaWidth;
				_gMonth7.SetScaleType(ImageView.ScaleType.FitXy); 
				// The banner is sized as well as the month buttons; it is not one of the clickable
				// views.
				_imgbanner.SetScaleType(ImageView.ScaleType.FitXy);
				_imgbanner.LayoutParameters.Height = 150;  
			} else if(_dencity < 1.5 && width >= 700  && height >= 950)		
			{ 
				// Low-density screens at least 700 wide and 950 tall get a banner of 160 pixels
				// that uses CenterCrop, so it is cropped instead of stretched.
				_gMonth.LayoutParameters.Height = _operaHeight;
				_gMonth.LayoutParameters.Width = _operaWidth;
				_gMonth.SetScaleType(ImageView.ScaleType.FitXy);
				_gMonth2.LayoutParameters.Height = _operaHeight;
				_gMonth2.LayoutParameters.Width = _operaWidth;
				_gMonth2.SetScaleType(ImageView.ScaleType.FitXy);
				_gMonth3.LayoutParameters.Height = _operaHeight;
				_gMonth3.LayoutParameters.Width = _operaWidth;
				_gMonth3.SetScaleType(ImageView.ScaleType.FitXy);
				_gMonth12.LayoutParameters.Height = _operaHeight;
				_gMonth12.LayoutParameters.Width = _operaWidth;
				_gMonth12.SetScaleType(ImageView.ScaleType.FitXy);
				_gMonth10.LayoutParameters.Height = _operaHeight;
				_gMonth10.LayoutParameters.Width = _operaWidth;
				_gMonth10.SetScaleType(ImageView.ScaleType.FitXy);
				_gMonth9.LayoutParameters.Height = _operaHeight;
				_gMonth9.LayoutParameters.Width = _operaWidth;
				_gMonth9.SetScaleType(ImageView.ScaleType.FitXy); 
				_gMonth11.LayoutParameters.Height = _operaHeight;
				_gMonth11.LayoutParameters.Width = _operaWidth;
				_gMonth11.SetScaleType(ImageView.ScaleType.FitXy); 
				_gMonth8.LayoutParameters.Height = _operaHeight;
				_gMonth8.LayoutParameters.Width = _operaWidth;
				_gMonth8.SetScaleType(ImageView.ScaleType.FitXy);
				_gMonth7.LayoutParameters.Height = _operaHeight;
				_gMonth7.LayoutParameters.Width = _operaWidth;
				_gMonth7.SetScaleType(ImageView.ScaleType.FitXy); 
				_imgbanner.SetScaleType(ImageView.ScaleType.CenterCrop);
				_imgbanner.LayoutParameters.Height = 160;  
			}
			// This runs on every screen, so all nine buttons end up square at the size worked out
			// above, and the two branches differ in effect only in the banner settings.
			_gMonth.LayoutParameters.Height = _operaHeight;
			_gMonth.LayoutParameters.Width = _operaWidth;
			_gMonth.SetScaleType(ImageView.ScaleType.FitXy);
			_gMonth2.LayoutParameters.Height = _operaHeight;
			_gMonth2.LayoutParameters.Width = _operaWidth;
			_gMonth2.SetScaleType(ImageView.ScaleType.FitXy);
			_gMonth3.LayoutParameters.Height = _operaHeight;
			_gMonth3.LayoutParameters.Width = _operaWidth;
			_gMonth3.SetScaleType(ImageView.ScaleType.FitXy);
			_gMonth12.LayoutParameters.Height = _operaHeight;
			_gMonth12.LayoutParameters.Width = _operaWidth;
			_gMonth12.SetScaleType(ImageView.ScaleType.FitXy);
			_gMonth10.LayoutParameters.Height = _operaHeight;
			_gMonth10.LayoutParameters.Width = _operaWidth;
			_gMonth10.SetScaleType(ImageView.ScaleType.FitXy);
			_gMonth9.LayoutParameters.Height = _operaHeight;
			_gMonth9.LayoutParameters.Width = _operaWidth;
			_gMonth9.SetScaleType(ImageView.ScaleType.FitXy); 
			_gMonth11.LayoutParameters.Height = _operaHeight;
			_gMonth11.LayoutParameters.Width = _operaWidth;
			_gMonth11.SetScaleType(ImageView.ScaleType.FitXy); 
			_gMonth8.LayoutParameters.Height = _operaHeight;
			_gMonth8.LayoutParameters.Width = _operaWidth;
			_gMonth8.SetScaleType(ImageView.ScaleType.FitXy);
			_gMonth7.LayoutParameters.Height = _operaHeight;
			_gMonth7.LayoutParameters.Width = _operaWidth;
			_gMonth7.SetScaleType(ImageView.ScaleType.FitXy);
		}

		
		public override void OnBackPressed() 
		{
			// The base call comes first, so the activity is already finishing when onBack runs.
			base.OnBackPressed ();
			new resumeService (this).onBack ();  
			return; 			
		}
		protected override void OnResume()
		{
			// The platform requires the base call before the service hook.
			base.OnResume ();
			new resumeService (this).onResume ();  
		}
		protected override void OnPause()
		{
			// Base first, then the service pause hook, as in the other callbacks.
			base.OnPause (); 
			new resumeService (this).onPause ();  
		}
		protected override void OnStop()
		{
			// Base first, then onStop on a new resumeService instance.
			base.OnStop ();
			new resumeService (this).onStop ();  
		}

	}
}
