/*
 * Shows an auto-classifieds menu screen. On create it shows a loading dialog and checks
 * connectivity; only when that check passes does it size and load a banner web view and fill a
 * list with four fixed categories. Tapping a category opens either a number plate search or a
 * vehicle search that receives the category code. Each lifecycle callback first calls the base
 * method and then forwards to a new resumeService for this activity. The click handler reads the
 * adapter field set during create, and it is wired up only in the connected branch.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Net;
using Android.OS;
using Android.Util;
using System.Collections.Generic;
using Android.Graphics;

namespace mitaVo
{
	[Activity(Label = "Autos", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]			
	public class classifiedsAutoHome : Activity
	{	
		private ProgressDialog _progDialog;
		private customClassifiedsAdapter listAdapter;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);
			new actionBarHandler(this);
			SetContentView (Resource.Layout.classifiedsAutoHome);

			// The dialog is shown before the connectivity check so both branches can hide it; the
			// final true makes it indeterminate.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText,true);
			new resumeService(this).onCreate();

			checkInternet iCheck = new checkInternet ();
			if(iCheck.isInetPerfect(this, "connectivity")){
				
				string adBannerPageName = "BAN3";
				bool bIsTablet = false;
				
				WebView adBanner = FindViewById<WebView>(Resource.Id.adBannerView); 
				DisplayMetrics metrics = Resources.DisplayMetrics;
				int width = metrics.WidthPixels;
				int height = metrics.HeightPixels;
				float density  = Resources.DisplayMetrics.Density;
				
				// Banner height is 90 density-independent units rounded to pixels: at density 2.0,
				// 90*2+0.5 = 180.5, which is cast to 180 pixels.
				adBanner.LayoutParameters.Height = (int) (90 * density + 0.5f);
				// A low-density screen at least 700 by 950 pixels counts as a tablet and gets a
				// fixed 160-pixel banner instead, e.g. density 1.0 at 800x1280.
				if(density < 1.5 && width >= 700 && height >= 950){bIsTablet = true; adBanner.LayoutParameters.Height = 160;}

				adBannerHandler adBannerH = new adBannerHandler ();
				adBannerH.getAdbannerlink(adBannerPageName);
				var link = adBannerHandler.bannerLinkURL;
				

				if(bIsTablet){
					adBannerH.showTabAdBanner (this, adBanner, adBannerPageName);
				}
				else{
					adBannerH.showAdBanner (this, adBanner, adBannerPageName);
				}
				
				// The four entries share one icon and subtitle; contentID is the code that the
				// click handler tests and passes on.
				List<classifiedsList> featuredList = new List<classifiedsList>();
				
				classifiedsList featured = new classifiedsList();
				featured.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
				featured.contentName = "Car";
				featured.contentID = "ca";
				featured.tempVar1 = "";
				featured.subContentName = "For Sale";
				featuredList.Add(featured);

				featured = new classifiedsList();
				featured.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
				featured.contentName = "Motorcycle";
				featured.contentID = "mo";
				featured.tempVar1 = "";
				featured.subContentName = "For Sale";
				featuredList.Add(featured);

				featured = new classifiedsList();
				featured.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
				featured.contentName = "Trucks";
				featured.contentID = "tr";
				featured.tempVar1 = "";
				featured.subContentName = "For Sale";
				featuredList.Add(featured);

				featured = new classifiedsList();
				featured.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
				featured.contentName = "Number Plate";
				featured.contentID = "np";
				featured.tempVar1 = "";
				featured.subContentName = "For Sale";
				featuredList.Add(featured);

				listAdapter = new customClassifiedsAdapter(this, featuredList);
				ListView featuresListView = FindViewById<ListView>(Resource.Id.custListView);
				featuresListView.Adapter=listAdapter;
				featuresListView.ItemClick += listView_ItemClick;
				
				_progDialog.Hide();
			}else{
				_progDialog.Hide ();
				iCheck.showMsgInternet(this);
			}
		}		
		
		private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			// The tapped row is fetched from the adapter by position, so the list order matches
			// the order of featuredList.
			var selectedKey = listAdapter.GetItemAtPosition(e.Position);
			// Code "np" opens the number plate search with no extras; every other code, such as
			// "tr", is sent as the autoType extra to the shared vehicle search.
			if(selectedKey.contentID == "np"){
				this.StartActivity(typeof (classifiedNumberPlateSearch));
			}else{
				Intent intent = new Intent ();
				intent.SetClass(this, typeof(classifiedsAutoCarSearch));
				intent.AddFlags(ActivityFlags.NewTask);
				intent.PutExtra("autoType", selectedKey.contentID);
				this.StartActivity(intent);
			}
		}
		
		public override void OnBackPressed() {
			base.OnBackPressed();
			new resumeService(this).onBack();
		}
		protected override void OnResume(){
			base.OnResume();
			new resumeService(this).onResume();
		}
		
		protected override void OnPause(){
			base.OnPause();
			new resumeService(this).onPause();
		}
		
		protected override void OnStop(){
			base.OnStop();
			new resumeService(this).onStop();
		}
	}
}
