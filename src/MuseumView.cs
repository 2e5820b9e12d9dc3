/*
 * Shows the detail screen for one place chosen from a list. OnCreate reads a content id and a type
 * from the intent, finds the matching row in the static Museums._gentabList, and fills the text
 * views, header image, ad banner and action rows from it. This work runs only when checkInternet
 * reports a connection; otherwise the progress dialog is hidden and a connectivity message is
 * shown. Touch and click handlers wired in OnCreate capture that row and open the website browser,
 * the dialer, the map screen or a share menu. Each lifecycle override forwards to a new
 * resumeService, and Back restarts the Museums list with reset paging counters.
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
using System.IO;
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
using System.Linq;

using Android.Net;
using System.Net.Http.Formatting;
   

namespace mitaVo
{
	/// <summary>
	/// Locked to portrait, so the sizes computed once in OnCreate from screen width and height are
	/// not recomputed for rotation.
	/// </summary>
	[Activity (Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]			
	public class MuseumView:Activity
	{

		private ProgressDialog _progDialog;
		/// <summary>
		/// Rows of the shared table that match the requested id and type; only the first one is
		/// displayed.
		/// </summary>
		private List<General_Table> generaltableViewList;
		public AlertDialog dialog;

		public string cID;
		private bool availSampleMenu=false;
		protected override void OnCreate (Bundle bundle)
		{

			base.OnCreate (bundle);

			// Determine the current platform and initialize the
			// global client connection object.
			CurrentPlatform.Init ();			

			SetContentView (Resource.Layout.MongoContentView);

			// contentID is compared with each row's Id as a string, and passcontentType selects
			// both the filter and the screen title.
			string cID =  Intent.GetStringExtra ("contentID");
			string  contentTypes =  Intent.GetStringExtra("passcontentType");

			this.Title=contentTypes;

			// Shown before any lookup; both the online branch and the offline branch hide it at
			// the end.
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);	

			actionBarHandler abh = new actionBarHandler (this);		

			resumeService objResumeService = new resumeService (this);
			objResumeService.onCreate ();




			checkInternet ci = new checkInternet ();
			// checking internet connection
			if (ci.isInetPerfect (this, "connectivity") == true) 
			{


				TextView tt =FindViewById<TextView> (Resource.Id.txtcontentTitle);
				TextView tloc =FindViewById<TextView> (Resource.Id.txtlocation);
				TextView thrs =FindViewById<TextView> (Resource.Id.txt_hours);
				TextView tdesc=FindViewById<TextView> (Resource.Id.txt_description);
				TextView tvTitle =FindViewById<TextView> (Resource.Id.txt_placeIcon);
				TextView tarea =FindViewById<TextView> (Resource.Id.linecol2);
				TextView tcost =FindViewById<TextView> (Resource.Id.linecol4);
				TextView tvWeb =FindViewById<TextView> (Resource.Id.txtwebsite);

				// Each recognised type sets a fixed subcategory and main category pair, and the
				// row's Id string must also equal cID.
				if (contentTypes == "Museums") {
					generaltableViewList = (Museums._gentabList.Where (x => (x.Id).ToString () == cID&&x.subcategory == "Museums" && x.My_Main_Category=="Places to Visit")).ToList ();
				}						
				else if (contentTypes == "Clubs and Orgn") {
					generaltableViewList = (Museums._gentabList.Where (x => (x.Id).ToString () == cID&&x.subcategory == "Clubs and Orgn" && x.My_Main_Category=="More")).ToList ();
				}
				else if (contentTypes == "Places of Worship") {
					generaltableViewList = (Museums._gentabList.Where (x => (x.Id).ToString () == cID&&x.subcategory == "Places of Worship" && x.My_Main_Category=="More")).ToList ();
				}
				else if (contentTypes == "Amusment Center") {
					generaltableViewList = (Museums._gentabList.Where (x => (x.Id).ToString () == cID&&x.subcategory == "Amusment Center" && x.My_Main_Category=="Entertainment")).ToList ();

				}

				// The filter must match at least one row; the first match is used here and is
				// captured by every handler below.
				General_Table gt = generaltableViewList[0];

				adBannerHandler abh1 = new adBannerHandler ();
				// The name goes through stripADTxt while the other fields go through stripTags,
				// and the cleaned name is also appended after the existing label text of
				// txt_placeIcon.
				tt.Text = abh1.stripADTxt (gt.company_Name);
				tvTitle.Text = tvTitle.Text + " " + tt.Text;
				tvTitle.SetTextColor (Constants.telNoBackColor);
				tarea.SetTextColor (Constants.telNoBackColor);
				tcost.Text= abh1.stripTags (gt.contentArea);
				// The raw website is placed here only so the emptiness test further down can read
				// it; that test then blanks it again.
				tvWeb.Text = gt.contentWeb;
				tloc.Text=abh1.stripTags (gt.contentLocation);
				thrs.Text=abh1.stripTags (gt.contentHours);
				tdesc.Text=abh1.stripTags (gt.contentDescription);


				// Only the file name of contentimage is kept and placed under /images/AppMuseum/
				// on the file server. A null or empty path, or one ending in a separator, leaves
				// only the folder prefix, and that selects the generic detail icon instead.
				string imageName = System.IO.Path.GetFileName(gt.contentimage);
				string urlImgMuseum = "/images/AppMuseum/"+imageName;

				ImageView iv_contentImage = FindViewById<ImageView> (Resource.Id.imgviewMongoContent);

				if (urlImgMuseum != "/images/AppMuseum/") {
					iv_contentImage.SetUrlDrawable (splashActivity.fileServerURL+urlImgMuseum);
				} else if (urlImgMuseum == "/images/AppMuseum/") {
					iv_contentImage.SetUrlDrawable (splashActivity.fileServerURL+"/images/appdetailviewicon.png");
				}


				DisplayMetrics qMetrics = Resources.DisplayMetrics;
				int qWidth = qMetrics.WidthPixels;
				int qHeight = qMetrics.HeightPixels;
				float qdensityMultiplier = Resources.DisplayMetrics.Density;

				// Header height is about a quarter of the screen height, with integer division
				// applied first: at 480x800 and density 1.5, 800/100*25 = 200, times 1.5 plus 0.5
				// gives 300 pixels, and a max height of 200 is also set.
				if (qWidth < 500) {
					iv_contentImage.LayoutParameters.Height =  (int) ((qHeight / 100 * 25 * qdensityMultiplier) + 0.5f);
					iv_contentImage.SetMaxHeight(200);
					iv_contentImage.SetScaleType(ImageView.ScaleType.FitXy);
				} else if (qdensityMultiplier >= 3.0f) {
					iv_contentImage.LayoutParameters.Height =  (int)(qHeight / 100 * 25 * ((qHeight) / 800 - 0.5f));
					iv_contentImage.SetMaxHeight(200);
					iv_contentImage.SetScaleType(ImageView.ScaleType.FitXy);
				} else {

					// Other wide screens add 0.5 instead: at height 1280, 12*25 = 300 and 1 + 0.5
					// = 1.5 give 450, with a larger max height of 400.
					iv_contentImage.LayoutParameters.Height  = (int)(qHeight / 100 * 25 * (qHeight / 800 + 0.5f));
					iv_contentImage.SetMaxHeight(400);
					iv_contentImage.SetScaleType (ImageView.ScaleType.FitXy);
				}



				showAdBanner(gt.adimage,gt.AdvtImage_Link);

				TableLayout tlout = FindViewById<TableLayout> (Resource.Id.coreMuseumView);
				TableRow trwebsite = FindViewById<TableRow> (Resource.Id.trwebsite);

				// Without a website the whole row is removed; with one, the visible text is
				// blanked and the row itself acts as the link.
				if(tvWeb.Text=="" || tvWeb.Text==null)
				{
					tlout.RemoveView(trwebsite);
				}
				else
				{
					tvWeb.Text="";
					trwebsite.Touch += (object sender, View.TouchEventArgs e) => 
					{

						// Down only tints the row green as press feedback; Up restores it and
						// opens advtWebBrowser with the stored website, so a press that never
						// produces Up opens nothing.
						if (e.Event.Action == Android.Views.MotionEventActions.Down) {

							trwebsite.SetBackgroundColor (Color.Green);
						} else if (e.Event.Action == Android.Views.MotionEventActions.Up) {
							trwebsite.SetBackgroundColor (Color.Transparent);
							var intent = new Intent ();
							intent.SetClass (this, typeof(advtWebBrowser));
							intent.AddFlags (ActivityFlags.NewTask);
							intent.PutExtra ("url", gt.contentWeb);
							StartActivity (intent);
						}
					};

				}
				TableRow trPhone = FindViewById<TableRow> (Resource.Id.trPhone);
				// The phone row has a fixed call colour. Releasing it opens a tel: URI for
				// contentTelNo with ActionView, which hands the number to the dialer rather than
				// placing the call.
				trPhone.SetBackgroundColor (Constants.callBackColor);

				trPhone.Touch += (object sender, View.TouchEventArgs e) => {
					if (e.Event.Action == Android.Views.MotionEventActions.Down) {

						trPhone.SetBackgroundColor (Color.Green);
					} else if (e.Event.Action == Android.Views.MotionEventActions.Up) {
						trPhone.SetBackgroundColor (Constants.callBackColor);
						var uri = Android.Net.Uri.Parse ("tel:" + gt.contentTelNo);
						var intent = new Intent (Intent.ActionView, uri);
						StartActivity (intent);
					}
				};

				TableRow trSample = FindViewById<TableRow> (Resource.Id.trSample);   
				TableRow trPanorama = FindViewById<TableRow> (Resource.Id.trPanorama);   
				// The sample and panorama rows are always removed from this screen.
				tlout.RemoveView (trSample);   
				tlout.RemoveView (trPanorama);   
				DisplayMetrics sMetrics = Resources.DisplayMetrics;
				int sWidth = sMetrics.WidthPixels;
				int sHeight = sMetrics.HeightPixels;
				float sDensity = Resources.DisplayMetrics.Density;
				TableLayout tblContent= FindViewById<TableLayout> (Resource.Id.coreMuseumView);
				TableRow rowcheckIn= FindViewById<TableRow> (Resource.Id.contLlcheckIn);
				Android.Views.View coreCheckIn =FindViewById<Button> (Resource.Id.checkButton);  

				Android.Widget.Button btnMgMap =FindViewById<Button> (Resource.Id.btnMgMap);  


				// The map and check-in buttons each take half the screen width less 15 pixels,
				// e.g. 360 at a width of 750.
				int buttonWidth = sWidth/2-15;

				gradientBG gbg=new gradientBG();
				coreCheckIn.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4" ,gbg.ToPBottom,10));
				btnMgMap.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4" ,gbg.ToPBottom,10));

				btnMgMap.LayoutParameters.Width=buttonWidth;
				coreCheckIn.LayoutParameters.Width=buttonWidth;


				//call to distance class 
				calculateDistance cd=new calculateDistance(gt.loclat,gt.loclong); 
				// When intDistance returns 1111 the check-in row is removed; any other value shows
				// strDistance in linecol3.
				if (cd.intDistance() == 1111)
				{
					tblContent.RemoveView(rowcheckIn);
				}
				else
				{
					TextView tvkms=FindViewById<TextView> (Resource.Id.linecol3);
					tvkms.Text=cd.strDistance();    
				}



				btnMgMap.Click+=(object sender, EventArgs e) => 
				{
					// availMap is checked at click time rather than during setup, and false shows
					// an alert instead of navigating.
					if (cd.availMap()==false) {
						new AlertDialog.Builder (this).SetPositiveButton ("OK", (sender1, args) => {
						}).SetMessage ("Sorry! Map currently not available.").Show ();
					} else {
					

						string placeName = this.FindViewById<TextView> ( Resource.Id.txtcontentTitle ).Text;

						// Coordinates and title reach mapView through its static fields, so they
						// are assigned before StartActivity; the title is the cleaned name read
						// back from txtcontentTitle.
						mapView.nlati=gt.loclat;
						mapView.nlongi=gt.loclong;
						mapView.mapName=placeName;

						StartActivity(typeof(mapView));
					}
					
				};

				coreCheckIn.Click+=(object sender, EventArgs e) => 
				{
					// A new dialog and a newly inflated sampleMenu view are built on every click,
					// so button handlers never accumulate on one view.
					AlertDialog.Builder cibuilder = new AlertDialog.Builder(this);  
					Android.Views.View coreSampleMenu =LayoutInflater.Inflate(Resource.Layout.sampleMenu, null);
					LinearLayout shareWhatsApp=coreSampleMenu.FindViewById<LinearLayout> ( Resource.Id.shareWhatsApp );
					Button btnSampleConsult = coreSampleMenu.FindViewById<Button> ( Resource.Id.btnSampleConsult );
					Button btnSampleInvite = coreSampleMenu.FindViewById<Button> ( Resource.Id.btnSampleInvite );
					Button btnSampleEmail = coreSampleMenu.FindViewById<Button> ( Resource.Id.btnSampleEmail );
					Button btnSampleWhatsApp = coreSampleMenu.FindViewById<Button> ( Resource.Id.btnSampleWhatsApp );

					// The shared image is the header image view of this activity, not a view
					// inside the inflated menu.
					ImageView imgCheckout =FindViewById<ImageView> (Resource.Id.imgviewMongoContent);
					string nameCheckout = gt.company_Name;						
					shareController sc = new shareController ();


					// Consult and invite only show a Coming Soon message.
					btnSampleConsult.Click+=(object shs1, EventArgs ehs1) => {
						ci.showMsg(this, "Coming Soon");
					};

					btnSampleInvite.Click+=(object shs, EventArgs ehs) => {
						ci.showMsg(this, "Coming Soon");
					};

					// Email shares the name together with the header image; WhatsApp shares only
					// the name.
					btnSampleEmail.Click+=(object shs, EventArgs ehs) => {
						sc.shareinEmail(this,nameCheckout,imgCheckout);
					};

					btnSampleWhatsApp.Click+=(object shs, EventArgs ehs) => {
						sc.shareinWhatssApp(this,nameCheckout);
					};

					cibuilder.SetView(coreSampleMenu);
					cibuilder.Show();
				};


				_progDialog.Hide ();

			} 
			else {
				_progDialog.Hide ();
				ci.showMsgInternet (this);
			}








		}

		/// <summary>
		/// Each lifecycle override calls the base first and then forwards to a newly created
		/// resumeService, so nothing is kept on an instance between callbacks.
		/// </summary>
		protected override void OnPause ()
		{
			
			base.OnPause ();

			resumeService objResumeService = new resumeService (this);
			objResumeService.onPause ();
		}
		protected override void OnStop ()
		{
			base.OnStop ();

			resumeService objResumeService = new resumeService (this);
			objResumeService.onStop ();

		}

		protected override void OnResume()
		{
			
			base.OnResume ();

			resumeService objResumeService = new resumeService (this);
			objResumeService.onResume ();
		}


		public override void OnBackPressed ()
		{
			base.OnBackPressed ();

			resumeService objResumeService = new resumeService (this);
			objResumeService.onBack ();

			// After the base handling, the listCount paging counters are zeroed and Museums is
			// started as a new task with blank searchArea, searchCuisine and searchAlpha extras.
			Intent intentNewVal = new  Intent();
			listCount.startCount = 0;	
			listCount.endCount = 0;	
			intentNewVal.SetClass(this, typeof(Museums));
			intentNewVal.AddFlags (ActivityFlags.NewTask);
			intentNewVal.PutExtra("searchArea",""); 
			intentNewVal.PutExtra("searchCuisine",""); 
			intentNewVal.PutExtra("searchAlpha",""); 
			this.StartActivity(intentNewVal);

		}

		/// <summary>
		/// Loads the banner from the same /images/AppMuseum/ folder as the header image and sizes
		/// it for the screen, or collapses it when there is no image; it makes the banner a link
		/// only when a URL is given.
		/// </summary>
		void showAdBanner(string bannerPath,string bannerLinkURL)
		{
			string strAdImage = System.IO.Path.GetFileName(bannerPath);
			string urlAdImg = "/images/AppMuseum/"+strAdImage;
			ImageView ivCheckout = FindViewById<ImageView>(Resource.Id.imgShow );
			if (urlAdImg != "/images/AppMuseum/") {
				
				ivCheckout.SetUrlDrawable (splashActivity.fileServerURL+urlAdImg);
				DisplayMetrics metrics = Resources.DisplayMetrics;
				int width = metrics.WidthPixels;
				int height = metrics.HeightPixels;
				float densityMultiplier = Resources.DisplayMetrics.Density;
				// Low-density large screens (density under 1.5, at least 700x950) get a fixed
				// 400-pixel banner; all others get a max height of 200, and both cases are
				// center-cropped.
				if (densityMultiplier < 1.5 && width >= 700 && height >= 950) {
					ivCheckout.LayoutParameters.Height = 400;
					ivCheckout.SetScaleType (ImageView.ScaleType.CenterCrop);
				} else {
					
					ivCheckout.SetMaxHeight(200);
					ivCheckout.SetScaleType (ImageView.ScaleType.CenterCrop);
				}

			} else if (urlAdImg == "/images/AppMuseum/") {
				// With no banner image, both the image and its padded container are set to zero
				// height.
				ivCheckout.LayoutParameters.Height = 0;
				FindViewById(Resource.Id.advtWithPadding).LayoutParameters.Height	= 0;
			}
			// The click handler is attached only when a link is present.
			if (!string.IsNullOrEmpty(bannerLinkURL)) {
				ivCheckout.Click += (object sender, EventArgs e)=> {
					var intent = new Intent ();
					intent.SetClass (this, typeof(advtWebBrowser));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("url", bannerLinkURL);
					StartActivity (intent);
				};	
			}
		}
	}
}
