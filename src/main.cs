/*
 * Builds the app's home screen: a portrait activity whose ListView shows a header image, one row
 * per section and a footer with four buttons. OnCreate measures the display, then loads an ad
 * banner and checks for app updates only when the connectivity check passes, and always fills
 * customHomeItemsList and binds it through customHomeAdapter. Tapping a row runs
 * lvCustomHome_ItemClick, which matches the row's sectionID against the section constants. It then
 * starts either commonHome with a sectionType extra or a dedicated activity. Each lifecycle
 * override calls base first and then forwards to a fresh resumeService built on this activity. The
 * footer's join-us button opens a form dialog that validates its fields before handing the enquiry
 * to emailAsyncClass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using System.IO;
using System.Runtime.Serialization.Json;
using Android.Net;
using Android.Telephony;
using Android.Text;
using Microsoft.WindowsAzure.MobileServices;
using System.Text.RegularExpressions;
using UrlImageViewHelper;

namespace mitaVo
{
	/// <summary>
	/// The activity is locked to portrait, so the width and height read in OnCreate keep their
	/// meaning for the activity's lifetime.
	/// </summary>
	[Activity (Label = "See Dubai - Your Local Search",ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]			
	public class main : Activity
	{		
		//////////////////////////
		customHomeListCell customHomeAdapter; 
		/// <summary>
		/// Row data in display order; the row at list index i appears at ListView position i + 1
		/// because the header view takes position 0.
		/// </summary>
		List<customHomeListItems> customHomeItemsList;

		//Homepage Section selection
		public const string constEatingOut = "1";
		public const string constShopping = "2";
		public const string constNightLife = "3";
		public const string constEvents = "4";
		public const string constDailyDeals = "5";
		public const string constCinema = "6";
		public const string constDubaiShows = "7";
		public const string constSpaFitness = "8";
		public const string constElectronics = "9";
		public const string constGiftsFlowers = "10";
		public const string constClassifieds = "11";
		public const string constAutomotives = "12";
		public const string constFuelPharmaciesAtm = "13";
		public const string constRealEstate = "14";
		public const string constHairBeauty = "15";
		public const string constEducation = "16";
		public const string constPlacesToStay = "17";
		public const string constMedicalServices = "18";
		public const string constDigitalMedia = "19";
		public const string constFamilyFun = "20";
		public const string constTravelTours = "21";
		public const string constBookYourFlight = "22";
		public const string constKidscorner = "23";
		public const string constArabicphrases = "24";
		public const string constRentACar = "25";
		public const string constSports = "26";
		public const string constFinancialServices = "27";
		public const string constDubaiExhibition = "28";
		public const string constInsuranceServices = "29";
		public const string constFurniture = "30";
		public const string constPaybills = "31";
		public const string constTopup = "32";
		public const string constHomeGarden = "33";
		public const string constBusinessServices = "34";
		public const string constLocalServices = "35";
		public const string constBanquetingWedding = "36";
		public const string constAttractions = "37";
		/////////////////////////

		//Start Common variable declaration
		public static double _currentLatitude;
		public static double _currentLongitude;		

		/// <summary>
		/// This class never assigns these; being static, each holds one value for the whole process
		/// rather than one per activity.
		/// </summary>
		public static string userCountry;
		public static string userCity;
		public static string userPhoneMake;
		public static string userPhoneModel;
		public static string userPhoneName;
		public static string userPhoneAndroidVersion;
		public static string userLatitude;
		public static string userLongitude;
		public static string userAppVersion;
		public static string userUID;
		//End Common variable declaration

		public Android.App.AlertDialog dialog;
		public ImageView imgHeader;
		/// <summary>
		/// Display metrics captured once in OnCreate and reused for sizing the banner, the header,
		/// the footer buttons and the join-us form.
		/// </summary>
		float displayDensity;
		int widthInPx;
		int heightInPx;
		/// <summary>
		/// Each colour getter builds a new Color on every read. Row icons cycle through color1 to
		/// color7 as imgBGColor, while color10 and color11 alternate as row backgrounds.
		/// </summary>
		Android.Graphics.Color color1
		{
			get
			{
				return Android.Graphics.Color.Rgb(172,209,233);
			}
		}
		Android.Graphics.Color color2
		{
			get
			{
				return Android.Graphics.Color.Rgb(232,208,169);
			}
		}
		Android.Graphics.Color color3
		{
			get
			{
				return Android.Graphics.Color.Rgb(109,146,155);
			}
		}
		Android.Graphics.Color color4
		{
			get
			{
				return Android.Graphics.Color.Rgb(195,146,155);
			}
		}
		Android.Graphics.Color color5
		{
			get
			{
				return Android.Graphics.Color.Rgb(200,207,180);
			}
		}
		Android.Graphics.Color color6
		{
			get
			{
				return Android.Graphics.Color.Rgb(255,240,170);
			}
		}
		Android.Graphics.Color color7
		{
			get
			{
				return Android.Graphics.Color.Rgb(163,174,7);
			}
		}
		Android.Graphics.Color color8
		{
			get
			{
				return Android.Graphics.Color.Rgb(195,195,224);
			}
		}
		Android.Graphics.Color color10
		{
			get
			{
				return Android.Graphics.Color.Rgb(214,214,214);
			}
		}
		Android.Graphics.Color color11
		{
			get
			{
				return Android.Graphics.Color.Rgb(255,255,255);
			}
		}

		/// <summary>
		/// Runs base first and then forwards to a new resumeService wrapping this activity; the
		/// other lifecycle overrides below keep the same order.
		/// </summary>
		protected override void OnResume ()
		{
			base.OnResume ();
			new resumeService (this).onResume ();
		}

		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			new resumeService (this).onBack ();
		}		


		protected override void OnPause ()
		{
			base.OnPause ();
			// With either coordinate still 0, locationService keeps running. Any exception from
			// StopService is swallowed, so resumeService.onPause below is still reached.
			try {
				if (_currentLatitude != 0 & _currentLongitude != 0) {
					StopService (new Intent (this, typeof(locationService)));
				}
			} catch {
			}
			new resumeService (this).onPause ();
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			new resumeService (this).onStop ();
		}

		/// <summary>
		/// Order matters here: the layout must be set before any FindViewById call, and the display
		/// metrics must be read before the banner, header and footer sizes are computed from them.
		/// </summary>
		protected override void OnCreate (Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.homepage);

			//ActionBar handling
			actionBarHandler MyActionBarHandler = new actionBarHandler (this);

			//Display height and width
			Android.Util.DisplayMetrics displayMetrics = Resources.DisplayMetrics; 
			widthInPx = displayMetrics.WidthPixels ;
			heightInPx = displayMetrics.HeightPixels ; 
			displayDensity = Resources.DisplayMetrics.Density;

			new resumeService(this).onCreate();

			//Check internet connectivity
			checkInternet NetCheck = new checkInternet ();			

			//define variable
			bool largerSize = false;			
			
			//Check internet access
			if (NetCheck.isInetPerfect (this, Android.Content.Context.ConnectivityService)) {
				// The banner, the ad load and the update check run only when isInetPerfect
				// succeeds. The section menu below is built in either case.
				WebView webViewBanner = FindViewById<WebView> (Resource.Id.webView1);
				// Converts 50 dp to pixels, rounding by adding 0.5 before the int cast. At density
				// 2.0 this gives (int)100.5 = 100 px, and at 1.5 it gives (int)75.5 = 75.
				webViewBanner.LayoutParameters.Height = (int)(50 * displayDensity + 0.5f);

				//Adjust parameters of ad banner based on device display width/resulotion
				if (widthInPx > 500 & displayDensity < 1.5 ) { 
					// The large-screen case needs a width over 500 and a density under 1.5 from
					// the outer test, plus at least 700 x 950 pixels, for example 800 x 1280 at
					// density 1.0. The height is then 100 raw pixels, not scaled by density, and
					// largerSize selects the larger banner variant.
					if (widthInPx >= 700 & heightInPx >= 950) { //hd colors 7
						largerSize = true;
						webViewBanner.LayoutParameters.Height = 100;
					}
				}

				//Load banner
				adBannerHandler showBanner = new adBannerHandler ();
				// The two calls differ only in the last argument, which passes whether the
				// large-screen case matched.
				if (largerSize) {					
					showBanner.showmainAdBannerNew (this, webViewBanner, "mainbanner", true);
				} else {					
					showBanner.showmainAdBannerNew (this, webViewBanner, "mainbanner", false);
				}

				//Check App version/updates
				checkAppUpdates MyAppUpdate = new checkAppUpdates (this);
			} else { 
				//No Internet
				checkInternet MyInetCheck = new checkInternet ();
				// Without connectivity only a message is shown; no banner is loaded and no update
				// check runs.
				MyInetCheck.showMsgInternet (this);
			}

			//////Menu seelction
			customHomeItemsList = new List<customHomeListItems> ();
			// One row per section in display order, 32 rows in all. mainBGColor alternates between
			// color10 and color11 so neighbouring rows differ. sectionImage names the row's image
			// file, and sectionID ties the row to a branch in lvCustomHome_ItemClick.
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color1, mainBGColor = color10, sectionImage = "hicoEatingOut.png", sectionName = "EATING OUT", sectionID = constEatingOut});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color2, mainBGColor = color11, sectionImage = "hicoShopping.png", sectionName = "SHOPPING", sectionID = constShopping});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color3, mainBGColor = color10, sectionImage = "hicoNightLife.png", sectionName = "NIGHT LIFE", sectionID = constNightLife});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color4, mainBGColor = color11, sectionImage = "hicoEvents.png", sectionName = "EVENTS", sectionID = constEvents});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color5, mainBGColor = color10, sectionImage = "hicoDailyDeals.png", sectionName = "DAILY DEALS", sectionID = constDailyDeals});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color6, mainBGColor = color11, sectionImage = "hicoCinema.png", sectionName = "CINEMA", sectionID = constCinema});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color7, mainBGColor = color10, sectionImage = "hicoDubaiShows.png", sectionName = "DUBAI SHOWS", sectionID = constDubaiShows});			
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color1, mainBGColor = color11, sectionImage = "hicoSpaFitness.png", sectionName = "SPA & FITNESS", sectionID = constSpaFitness});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color2, mainBGColor = color10, sectionImage = "hicoelectronicsphones.png", sectionName = "ELECTRONICS,PHONES", sectionID = constElectronics});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color3, mainBGColor = color11, sectionImage = "hicoGiftsFlowers.png", sectionName = "GIFTS & FLOWERS", sectionID = constGiftsFlowers});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color4, mainBGColor = color10, sectionImage = "hicoClassifieds.png", sectionName = "PROPERTY SEARCH", sectionID = constClassifieds});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color5, mainBGColor = color11, sectionImage = "hicoAutomotives.png", sectionName = "AUTOMOTIVES", sectionID = constAutomotives});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color6, mainBGColor = color10, sectionImage = "hicoFuelPharmaciesAtm.png", sectionName = "FUEL, PHARMACIES & ATM", sectionID = constFuelPharmaciesAtm});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color7, mainBGColor = color11, sectionImage = "hicoRealEstate.png", sectionName = "REAL ESTATE", sectionID = constRealEstate});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color1, mainBGColor = color10, sectionImage = "hicoHairBeauty.png", sectionName = "HAIR & BEAUTY", sectionID = constHairBeauty});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color2, mainBGColor = color11, sectionImage = "hicoEducation.png", sectionName = "EDUCATION", sectionID = constEducation});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color3, mainBGColor = color10, sectionImage = "hicoPlacesToStay.png", sectionName = "PLACES TO STAY", sectionID = constPlacesToStay});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color4, mainBGColor = color11, sectionImage = "hicoMedicalServices.png", sectionName = "MEDICAL SERVICES", sectionID = constMedicalServices});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color6, mainBGColor = color10, sectionImage = "hicoFamilyFun.png", sectionName = "FAMILY FUN", sectionID = constFamilyFun});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color7, mainBGColor = color11, sectionImage = "hicoTravelTours.png", sectionName = "TRAVEL & TOURS", sectionID = constTravelTours});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color1, mainBGColor = color10, sectionImage = "hicoBookYourFlight.png", sectionName = "BOOK YOUR FLIGHT", sectionID = constBookYourFlight});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color2, mainBGColor = color11, sectionImage = "hicoarabicphrases.png", sectionName = "ARABIC PHRASES", sectionID = constArabicphrases});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color3, mainBGColor = color10, sectionImage = "hicoRentACar.png", sectionName = "RENT A CAR", sectionID = constRentACar});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color4, mainBGColor = color11, sectionImage = "hicoSports.png", sectionName = "SPORTS", sectionID = constSports});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color5, mainBGColor = color10, sectionImage = "hicoFinancialServices.png", sectionName = "FINANCIAL SERVICES", sectionID = constFinancialServices});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color6, mainBGColor = color11, sectionImage = "hicoDubaiExhibition.png", sectionName = "DUBAI EXHIBITION", sectionID = constDubaiExhibition});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color7, mainBGColor = color10, sectionImage = "hicoFurniture.png", sectionName = "FURNITURE", sectionID = constFurniture});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color1, mainBGColor = color11, sectionImage = "hicoHomeGarden.png", sectionName = "HOME & GARDEN", sectionID = constHomeGarden});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color2, mainBGColor = color10, sectionImage = "hicoBusinessServices.png", sectionName = "BUSINESS SERVICES", sectionID = constBusinessServices});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color3, mainBGColor = color11, sectionImage = "hicoLocalServices.png", sectionName = "LOCAL SERVICES", sectionID = constLocalServices});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color4, mainBGColor = color10, sectionImage = "hicoBanquetingWedding.png", sectionName = "BANQUET & WEDDING", sectionID = constBanquetingWedding});
			customHomeItemsList.Add (new customHomeListItems {imgBGColor = color5, mainBGColor = color11, sectionImage = "hicoAttractions.png", sectionName = "ATTRACTIONS", sectionID = constAttractions});


			// The adapter wraps this same list instance, so the Count used in the click bounds
			// check matches the rows on screen.
			customHomeAdapter = new customHomeListCell (this, customHomeItemsList);
			ListView lvcategoriesCustomHome = FindViewById<Android.Widget.ListView> (Resource.Id.lvcategoriesCustomHome);

			//add custom header
			View header = LayoutInflater.Inflate(Resource.Layout.homeHeader, null);
			// The header is added with AddHeaderView, so it takes ListView position 0 and shifts
			// every row's position by one.
			imgHeader = (ImageView) header.FindViewById(Resource.Id.imgHeader);
			imgHeader.SetUrlDrawable (splashActivity.fileServerURL + "/images/apphomeicons/seeDubaiHeader.png");
			imgHeader.LayoutParameters.Width = widthInPx;
			// The default height is 149 dp, for example (int)(149 * 1.5 + 0.5) = 224 px. The width
			// spans the whole screen, and FitXy below stretches the image to both dimensions.
			imgHeader.LayoutParameters.Height = (int)(149 * displayDensity + 0.5f );

			// Overrides the default height on screens wider than 500 px. Inside this block the
			// else-if test always holds, so every such screen outside the large-screen case gets
			// 181.33 dp, e.g. (int)(181.33 * 2 + 0.5) = 363 px at density 2. The large-screen
			// case, the same test as the banner's, gets 302.72 dp, e.g. 303 px at density 1.0.
			if (widthInPx > 500) { 					
				if (displayDensity < 1.5 & widthInPx >= 700 & heightInPx >= 950) { //hd colors 7
					imgHeader.LayoutParameters.Height = (int)(302.72 * displayDensity + 0.5 );
				} else if (widthInPx >= 500) { //normal
					imgHeader.LayoutParameters.Height = (int)(181.33 * displayDensity + 0.5);
				} 
			}

			imgHeader.SetScaleType (ImageView.ScaleType.FitXy);


			System.Console.WriteLine ("/////////////width: " + imgHeader.LayoutParameters.Width.ToString() + " height:"+ imgHeader.LayoutParameters.Height.ToString());
			// Must be added before the adapter is set, so the header is in place when the rows are
			// laid out.
			lvcategoriesCustomHome.AddHeaderView (header);


			//add footer /ads for about, join us, terms and privacy policy
			View footer = LayoutInflater.Inflate (Resource.Layout.footer, null);

			Button BtnAbout = footer.FindViewById<Button> (Resource.Id.btnAbout);
			Button BtnJoinUs = footer.FindViewById<Button> (Resource.Id.btnJoinUs);
			Button BtnTerms = footer.FindViewById<Button> (Resource.Id.btnTerms);
			Button BtnDisclaimer = footer.FindViewById<Button> (Resource.Id.btnDisclaimer);

			// Three buttons get a quarter of the width minus 20 px and the fourth a quarter plus
			// 60 px, so the four add up to the screen width: at 720 px that is 3 × 160 + 240 =
			// 720. Integer division truncates the quarter, so 1081 px gives 270.
			BtnAbout.LayoutParameters.Width = widthInPx / 4 - 20;
			BtnJoinUs.LayoutParameters.Width = widthInPx / 4 - 20;
			BtnTerms.LayoutParameters.Width = widthInPx / 4 - 20;
			BtnDisclaimer.LayoutParameters.Width = widthInPx / 4 + 60;

			// Each footer handler first stores this activity in resumeService.backClass and then
			// starts its target; here about receives passcontentType "aboutus".
			BtnAbout.Click += delegate(object sender, EventArgs e) {
				resumeService.backClass = this;
				Intent contentIntent = new Intent ();
				contentIntent.SetClass (this, typeof(about));
				contentIntent.PutExtra ("passcontentType", "aboutus");
				StartActivity (contentIntent);				
			}; //handle explicitly

			// Builds the join-us dialog afresh on each tap. It inflates joinusForm, fills the time
			// and day spinners, and wires SUBMIT and CANCEL. It then stores the result in dialog
			// before showing it.
			BtnJoinUs.Click += delegate(object sender, EventArgs e) {
				resumeService.backClass = this;

				AlertDialog.Builder alert = new AlertDialog.Builder (this);
				View layout = LayoutInflater.Inflate (Resource.Layout.joinusForm, null);

				LinearLayout layoutjoinus = layout.FindViewById<LinearLayout> (Resource.Id.layoutjoinus);
				// widthInPx / 100 is integer division, so the form gets 80% of the width rounded
				// down to a multiple of 80: 720 px gives 7 × 80 = 560, and 1080 px gives 10 × 80 =
				// 800.
				layoutjoinus.LayoutParameters.Width = (int)((widthInPx/100) * 80 + 0.5f);
				
				EditText txtFirstName = layout.FindViewById<EditText> (Resource.Id.txtFirstName);
				EditText txtLastName = layout.FindViewById<EditText> (Resource.Id.txtLastName);
				EditText txtPhone = layout.FindViewById<EditText> (Resource.Id.txtPhone);
				EditText txtEmail = layout.FindViewById<EditText> (Resource.Id.txtEmail);
				
				DatePicker dpjoin = layout.FindViewById<DatePicker> (Resource.Id.dpjoin);
				Spinner ddlday=layout.FindViewById<Spinner>(Resource.Id.ddlday);
				EditText txtcomments = layout.FindViewById<EditText>(Resource.Id.txtcomments);
			
				Spinner ddlTime= layout.FindViewById<Spinner>(Resource.Id.ddlTime);

				// Half-hour slots from 10:00 AM to 11:00 PM, 27 entries; the chosen text is copied
				// verbatim into the message body.
				var ddlTimeItems = new string[] { "10:00 AM","10:30 AM","11:00 AM","11:30 AM","12:00 PM","12:30 PM","01:00 PM","01:30PM","02:00 PM","02:30 PM","03:00 PM","03:30 PM","04:00 PM","04:30 PM","05:00 PM","05:30 PM","06:00 PM","06:30 PM","07:00 PM","07:30 PM","08:00 PM","08:30 PM","09:00 PM","09:30 PM","10:00 PM","10:30 PM","11:00 PM" };
				ArrayAdapter<string> adapterTime;
				
				
				adapterTime = new ArrayAdapter<string> (this, Android.Resource.Layout.SimpleDropDownItem1Line, ddlTimeItems);
			

				// A Spinner with a non-empty adapter has its first item selected from the start,
				// so SelectedItem in the SUBMIT handler is set even if the user never opens it.
				ddlTime.Adapter=adapterTime; 
				ddlTime.Prompt="Time";
				
			
				
				var ddldayItems = new string[] { "Sunday","Monday","Tuesday","Wednesday","Thursday","Friday","Saturday"};
				ArrayAdapter<string> adapter1;
				
				
				adapter1 = new ArrayAdapter<string> (this, Android.Resource.Layout.SimpleDropDownItem1Line, ddldayItems);
			
				ddlday.Adapter=adapter1;
				ddlday.Prompt="Day";

				var validFirstName = false;
				var validLastName = false;
				var validPhone = false;
				var validEmail = false;


					
				alert.SetPositiveButton ("SUBMIT", (sender3, b) => {
					// The body is an HTML table built from the field text as typed, before any
					// validation runs; the txtLastName value appears under the Company Name label.
					string messegeBody="<table cellpadding='0' cellspacing='5' border='0'><tr><td colspan='2' align='left'></td></tr>"+
						"<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>"+txtFirstName.Text+"</td></tr>" +
						"<tr><td align='left' style='font-weight:bold;'>Company Name:&nbsp;</td><td align='left'>"+txtLastName.Text+"</td></tr>" +
						"<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>"+txtEmail.Text+"</td></tr>" +
						"<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>"+txtPhone.Text+"</td></tr>" +
						"<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>"+ddlTime.SelectedItem.ToString()+"</td></tr>" +
						"<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>"+ddlday.SelectedItem.ToString()+"</td></tr>" +
						"<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>"+txtcomments.Text+"</td></tr></table>";
					// Each failing check appends its own line to ErrorMesg, so several problems
					// are reported together; for example, an empty name and an empty phone give
					// two lines.
					string ErrorMesg = "";						
					//valid parameter or not
					if (txtFirstName.Text.Length != 0) {
						validFirstName = true;
					} else {
						ErrorMesg = ErrorMesg + "Name is required" + "\r\n";
					}
					if (txtLastName.Text.Length != 0) {
						validLastName = true;
					} else {
						ErrorMesg = ErrorMesg + "Company Name is required" + "\r\n";
					}
					if (txtPhone.Text.Length != 0) {
						validPhone = true;
					} else {
						ErrorMesg = ErrorMesg + "Phone is required" + "\r\n";
					}
					if (txtEmail.Text.Length != 0) {
						//check email valid or not
						Regex regEmaill = new Regex (@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
						Match matchEmail = regEmaill.Match (txtEmail.Text);
						if (matchEmail.Success) {							
							validEmail = true;
						} else {
							validEmail = false;
							ErrorMesg = ErrorMesg + "Invalid Email Address" + "\r\n";
						}
					} else {
						ErrorMesg = ErrorMesg + "Email is required" + "\r\n";
					}

					//Check boolean parameter value
					if (validFirstName & validLastName & validPhone & validEmail) {
						new emailAsyncClass (this, "enquiries.desk@mail.example", "Enquiry from " + txtFirstName.Text + " " + txtLastName.Text, messegeBody, "Sent!", "Sending..","","","","","","");
						new emailAsyncClass (this, "partners.desk@mail.example", "Enquiry from " + txtFirstName.Text + " " + txtLastName.Text, messegeBody, "Sent!", "Sending..","","","","","","");
						dialog.Cancel ();
					} else { 
						// On failure the error list appears in a second alert and the form dialog
						// is shown again so the user can correct it; pressing OK on that alert
						// shows the form once more.
						AlertDialog.Builder alert1 = new AlertDialog.Builder (this);
						alert1.SetPositiveButton ("OK", (senderAlert, args) => {
							dialog.Show();
							return;
						});
						alert1.SetMessage (ErrorMesg + "\r\n" + "Unable to send.");
						alert1.Show ();
						dialog.Show ();
					}
					
				});

				// CANCEL adds nothing beyond the dismissal the dialog performs on any button
				// press.
				alert.SetNegativeButton ("CANCEL", (sender3, b) => {					
					return;
					
				});
				alert.SetTitle("Join us");

				alert.SetView (layout);
				
				dialog = alert.Create ();
				dialog.Show ();
			}; //handle explicitly
			// The terms and disclaimer buttons both open advtWebBrowser with a url extra built on
			// splashActivity.fileServerURL, started with the NewTask flag.
			BtnTerms.Click += delegate(object sender, EventArgs e) {
				resumeService.backClass = this;
				Intent contentIntent = new Intent ();
				contentIntent.SetClass (this, typeof(advtWebBrowser));
				contentIntent.AddFlags (ActivityFlags.NewTask);
				contentIntent.PutExtra ("url", splashActivity.fileServerURL + "/companyDocuments/android/termsAndConditions.htm");
				StartActivity (contentIntent);
			}; //handle explicitly
			BtnDisclaimer.Click += delegate(object sender, EventArgs e) {
				resumeService.backClass = this;
				Intent contentIntent = new Intent ();
				contentIntent.SetClass (this, typeof(advtWebBrowser));
				contentIntent.AddFlags (ActivityFlags.NewTask);
				contentIntent.PutExtra ("url", splashActivity.fileServerURL + "/companyDocuments/android/privacyPolicy.htm");
				StartActivity (contentIntent);
			}; //handle explicitly


			// The footer takes the ListView position just after the last row, Count + 1, which the
			// click handler rejects.
			lvcategoriesCustomHome.AddFooterView (footer);

			//Attach list items & handle cell click
			lvcategoriesCustomHome.Adapter = customHomeAdapter;			
			lvcategoriesCustomHome.ItemClick += lvCustomHome_ItemClick;
			
		}
	
		//custom home cell item click
		void lvCustomHome_ItemClick (object sender ,AdapterView.ItemClickEventArgs e)
		{
			// Position 0 is the header and Count + 1 is the footer, so only positions 1 to Count
			// map to rows. Subtracting one gives the list index, so a tap on position 1 returns
			// the EATING OUT row.
			if (e.Position < 1 || e.Position > customHomeItemsList.Count)
				return;
			customHomeListItems menuItem = customHomeAdapter.GetItemAtPosition (e.Position - 1);

			// Branches are tried in order, and only the first sectionID that is equal runs. Most
			// sections open commonHome with a sectionType extra that in places differs from the
			// row caption: Places to Stay sends "PTS" and the fuel row sends "quicklinks". The
			// rest start their own activity.
			if (menuItem.sectionID == constEatingOut ) 
			{
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Eating Out");
				StartActivity (contentIntent);
			} 
			else if (menuItem.sectionID == constShopping) 
			{
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Shopping");
				StartActivity (contentIntent);
			} 
			else if (menuItem.sectionID == constNightLife) 
			{
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Night Life");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constEvents) {
				// Only some branches set resumeService.backClass before starting; none of the
				// commonHome branches do.
				resumeService.backClass = this;
				StartActivity (typeof(whattodo));
			}
			else if (menuItem.sectionID == constDailyDeals) {
				resumeService.backClass = this;
				StartActivity (typeof(Dealshome));
			}
			else if (menuItem.sectionID == constCinema) {
				resumeService.backClass = this;
				StartActivity (typeof(newCinemasHome));
			}
			else if (menuItem.sectionID == constDubaiShows) {
				resumeService.backClass = this;

				StartActivity (typeof(exhibitioncalender));
			}
			else if (menuItem.sectionID == constDubaiExhibition) {
				resumeService.backClass = this;
				StartActivity (typeof(dubaiExhibitioncalender));
			}
			else if (menuItem.sectionID == constSpaFitness) 
			{
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Spa and Fitness");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constElectronics) {
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Electronics");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constGiftsFlowers) {
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Gifts");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constClassifieds) {				
				// The row captioned PROPERTY SEARCH starts classifiedsPropertiesHome directly,
				// with no extras.
				StartActivity (typeof(classifiedsPropertiesHome));
			}
			else if (menuItem.sectionID == constAutomotives) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Automotives");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constFuelPharmaciesAtm) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "quicklinks");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constRealEstate) {
				// Resets the static paging counters and the area and alpha filters on other
				// classes before opening realEstateHome, so values left over from an earlier visit
				// are not reused.
				resumeService.backClass = this;
				listCount.startCount = 0;
				listCount.endCount = 0;
				realEstateHome.area = "";
				realEstateHome.alpha = "";
				StartActivity (typeof(realEstateHome));
			}
			else if (menuItem.sectionID == constHairBeauty) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Hair and Beauty");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constEducation) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Education");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constPlacesToStay) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "PTS");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constMedicalServices) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Medical Services");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constDigitalMedia) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Digital Media");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constFamilyFun) {
				// Family Fun opens commonlist rather than commonHome, and passes its name in
				// passcontentType instead of sectionType.
				resumeService.backClass = this;
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonlist));
				contentIntent.PutExtra ("passcontentType", "Family Fun");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constTravelTours) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Travel Tours");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constBookYourFlight) {
				resumeService.backClass = this;
				// Applies the same reset of the static area and alpha values to boyoflightList;
				// the rent-a-car branch below does the same for rentacarHome.
				boyoflightList.area = "";
				boyoflightList.alpha = "";
				StartActivity (typeof(boyoflightList));
			}
			else if (menuItem.sectionID == constKidscorner) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Kids Corner");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constArabicphrases) {
				resumeService.backClass = this;
				StartActivity (typeof(UsefulArabicList));
			}
			else if (menuItem.sectionID == constRentACar) {
				resumeService.backClass = this;
				Intent contentIntent = new Intent();
				rentacarHome.area = "";
				rentacarHome.alpha = "";
				StartActivity (typeof(rentacarHome));
			}
			else if (menuItem.sectionID == constSports) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Sports");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constFinancialServices) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Financial Services");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constInsuranceServices) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Insurance Services");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constFurniture) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Furniture");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constPaybills) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Pay Bills");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constTopup) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Top Up");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constHomeGarden) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Home and Garden");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constBusinessServices) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Business Services");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constLocalServices) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Local-Services");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constBanquetingWedding) {				
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(commonHome));
				contentIntent.PutExtra ("sectionType", "Banqueting");
				StartActivity (contentIntent);
			}
			else if (menuItem.sectionID == constAttractions) {								
				// Opens artAndCulture with the NewTask flag, passcontentType and Heading both set
				// to "Attractions", and empty searchAlpha and searchArea.
				Intent contentIntent = new Intent();
				contentIntent.SetClass(this, typeof(artAndCulture));
				contentIntent.AddFlags (ActivityFlags.NewTask);
				contentIntent.PutExtra("passcontentType", "Attractions");
				contentIntent.PutExtra("Heading", "Attractions");
				contentIntent.PutExtra("searchAlpha","");
				contentIntent.PutExtra("searchArea","");
				StartActivity (contentIntent);
			}


		}
	}
}
