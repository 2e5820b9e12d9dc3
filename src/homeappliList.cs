/*
 * Shows a paged, filterable list of home-appliance or shopping-electronics entries fetched from a
 * mobile service API. OnCreate reads the filters from the intent and, when online, calls getList,
 * which posts the paging window and filters, copies the returned page, and either starts or
 * extends the static _azureList before calling displayList. displayList rebuilds the whole adapter
 * from _azureList, positions the view at the new page, loads an ad banner and wires the search and
 * See All buttons. The scroll handler advances listCount's window and calls getList again, so
 * paging state lives in listCount and in statics that outlast one activity instance.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Content.PM;
using System.Collections.Generic;
using Microsoft.WindowsAzure.MobileServices;
using System.Linq;


using System.Net.Http;
using System.Diagnostics;

namespace mitaVo
{
	[Activity (Label = "", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class homeappliList : Activity
    {
		private ProgressDialog _progDialog = null;

		/// <summary>
		/// Static, so loaded rows survive across instances; page 1 replaces it and later pages
		/// append to it.
		/// </summary>
		public static List<home_appliances> _azureList = null;

		/// <summary>
		/// This holds the page being copied inside getList and is reset afterwards; displayList
		/// then points it at _azureList.
		/// </summary>
		public List<home_appliances> _homeAppList;
		public static int totalListCount;

		/// <summary>
		/// These are overwritten from the intent on every OnCreate, and "" means no filter.
		/// </summary>
		public static string area, conType, Heading, alpha;
		private string btnAreaText, btnAlphaText;
		/// <summary>
		/// isFrom is not assigned in this class; its value picks the API name, the search sub-type
		/// and the back target.
		/// </summary>
		public static string isFrom = null;
		private homeappliDefault listAdapter;
		/// <summary>
		/// displayList runs once per page, and the button lambdas can't be removed with -=, so this
		/// flag limits them to one subscription each.
		/// </summary>
		private bool _clickHandlersSet = false;
		public List<homeappcontentList> _contentName;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// The Azure Mobile Services client needs platform init before InvokeApiAsync is used.
			CurrentPlatform.Init();
			SetContentView (Resource.Layout.homeappliList);

			//Getting attributes
			area = this.Intent.GetStringExtra ("searchArea");
			alpha = this.Intent.GetStringExtra ("searchAlpha");
			conType = Intent.GetStringExtra ("passcontentType");
			Heading = this.Intent.GetStringExtra ("Heading");
			this.Title = Heading;

			new actionBarHandler (this);

			// The "Area - All" choice maps to an empty filter while the button shows the generic
			// "Area" label.
			if (area == "" || area == "Area - All") {
				btnAreaText = "Area";
				area = "";
			} else {
				btnAreaText = area;
			}

			if (alpha == "" || alpha == "A - Z") {
				btnAlphaText = "A - Z";
				alpha = "";
			} else {
				btnAlphaText = alpha;
			}

			// This dialog is hidden by displayList on success, or in the offline or failed-request
			// paths.
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            checkInternet inetPerfect = new checkInternet();
            if (inetPerfect.isInetPerfect(this, "connectivity"))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                inetPerfect.showMsgInternet(this);
            }

        }

        #region getHomeApi
        /// <summary>
        /// The request is an async void POST, so failures are handled only by the catch blocks
        /// inside it.
        /// </summary>
        private async void getList()
		{
			// Single quotes are doubled before sending, so "O'Neil" is posted as "O''Neil".
			var contentData = new Dictionary<string, string>
				{
					{ "curlat", main._currentLatitude.ToString() },
					{ "curlong", main._currentLongitude.ToString() },
					{ "startno", listCount.startCount.ToString() },
					{ "endno", listCount.endCount.ToString() },
					{ "contentType", conType.Replace("'", "''") },
					{ "searchArea", area.Replace("'", "''") },
					{ "searchAlpha", alpha.Replace("'", "''") }
				};

			string apiName = "";
			// This compares against the literal "Shopping Elecronics", spelled exactly as shown.
			if (isFrom == "Shopping Elecronics") {
				apiName = "shoppingelectronicsapi";
			} else {
				apiName = "homeappapi";
			}

			IEnumerable<home_appliances> list;
			try
			{
				list = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<home_appliances>>(apiName, HttpMethod.Post, contentData);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
				_progDialog.Hide ();
				return;
			}

			// An empty page switches off scroll loading, and any non-empty page switches it back
			// on.
			if( list.Count() == 0){
				listCount.enableAutoScrollLoad = false;
			}else {
				listCount.enableAutoScrollLoad = true;
			}
			try
			{
				_homeAppList = new List<home_appliances>();
				// Exactly incCount rows are copied; a shorter page makes ElementAt throw past its
				// end, and the catch below keeps the rows added before that.
				for( int i=0; i<listCount.incCount; i++){
				
					home_appliances dt = new home_appliances();
					dt.ID = list.ElementAt (i).ID;
					dt.content = list.ElementAt (i).content;
					dt.contentType = list.ElementAt (i).contentType;
					dt.contentProduct = list.ElementAt (i).contentProduct;
					dt.contentId = list.ElementAt (i).contentId;
					dt.contentName = list.ElementAt (i).contentName;
					dt.contentLogoImageURL = list.ElementAt (i).contentLogoImageURL;
					dt.contentDescription = list.ElementAt (i).contentDescription;
					dt.contentHours = list.ElementAt (i).contentHours;
					dt.contentDeals = list.ElementAt (i).contentDeals;
					dt.contentFacts = list.ElementAt (i).contentFacts;
					dt.contentEmail = list.ElementAt (i).contentEmail;
					dt.contentAltEmail = list.ElementAt (i).contentAltEmail;
					dt.contentTelNo = list.ElementAt (i).contentTelNo;
					dt.contentTelNo2 = list.ElementAt (i).contentTelNo2;
					dt.contentFaxNo = list.ElementAt (i).contentFaxNo;
					dt.contentLocation = list.ElementAt (i).contentLocation;
					dt.contentArea  = list.ElementAt (i).contentArea;
					dt.contentGMapIframe = list.ElementAt (i).contentGMapIframe;
					dt.priorityNo = list.ElementAt (i).priorityNo;
					dt.contentwebsite = list.ElementAt (i).contentwebsite;
					dt.contentImageURL = list.ElementAt (i).contentImageURL;
					dt.IsVerified = list.ElementAt (i).IsVerified;
					dt.IsClient = list.ElementAt (i).IsClient;
					dt.IsMobClient = list.ElementAt (i).IsMobClient;
					dt.appContentLogoImageURL = list.ElementAt (i).appContentLogoImageURL;
					dt.adimage = list.ElementAt (i).adimage;
					dt.Advetimage_link = list.ElementAt (i).Advetimage_link;
					dt.loclat = list.ElementAt (i).loclat;
					dt.loclong = list.ElementAt (i).loclong;
					dt.Mob_priorityNo = list.ElementAt (i).Mob_priorityNo;
					_homeAppList.Add(dt);
						
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.ToString());
			}

				// startCount 0 means a first page, which replaces the list; any later page is
				// appended.
				if(listCount.startCount > 0){
					_azureList.AddRange(_homeAppList);
				}else{
					_azureList = _homeAppList;
				}
				_homeAppList = new List<home_appliances>();
				displayList ();
			
		}
		#endregion



		/// <summary>
		/// The adapter is rebuilt from the full accumulated list on every page, not just from the
		/// new rows.
		/// </summary>
		private void displayList(){

			string searchSubType;
			_homeAppList = _azureList;
			_contentName = new List<homeappcontentList>();

			foreach (home_appliances dt in _homeAppList)
            {
                homeappcontentList item = new homeappcontentList();
                item.contentName = dt.contentName;
                item.contentID = dt.contentId;
                item.cuisineName = dt.contentArea;

                // With the default "/images/applisticon.png", the icon becomes the file server URL
                // followed by that path.
                item.restIcon = splashActivity.fileServerURL + dt.appContentLogoImageURL;
                item.restComment = "lanmenix";

				// The distance from the entry's coordinates is kept both as display text and as a
				// number.
				calculateDistance calDis = new calculateDistance (dt.loclat, dt.loclong);
				item.contentKms = calDis.strDistance();
				item.contentNoKms = calDis.intDistance();
                


                _contentName.Add(item);
            }

            listAdapter = new homeappliDefault(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.homeapplianceslistView);
            listView.Adapter = listAdapter;
            // Removing before adding keeps a single subscription even though this method runs once
            // per page.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll; 

			// With endCount 10, the next page has startCount 11, and the list jumps to index 10,
			// which is the first new row.
			if (listCount.enableAutoScrollLoad) {
				// Auto Scroll
				listView.SetSelection (listCount.startCount - 1);
			}

			//Ad Banner
			string defaultAd = "LakBAN14";
			bool isTabAd = false;
			WebView adBannerView = FindViewById<WebView> (Resource.Id.adBanner);
			DisplayMetrics dMetrics = Resources.DisplayMetrics;
			int width = dMetrics.WidthPixels;
			int height = dMetrics.HeightPixels;
			float density  = Resources.DisplayMetrics.Density;
			// The banner is 90 dp converted to pixels and rounded, so density 2.0 gives 180.
			adBannerView.LayoutParameters.Height = (int)(90*density + 0.5f);
			// A low-density screen of at least 700×950 pixels is treated as a tablet and gets a
			// fixed 160-pixel banner.
			if (density < 1.5 && width >= 700 && height >= 950) {
				isTabAd = true;
				adBannerView.LayoutParameters.Height = 160;
			}

			adBannerHandler adsBanner = new adBannerHandler ();
			adsBanner.getAdbannerlink (defaultAd);
			string bannerLink = adBannerHandler.bannerLinkURL;
			//Load banner
			if (isTabAd) {
				adsBanner.showTabAdBanner (this, adBannerView, defaultAd);
			} else {
				adsBanner.showAdBanner (this, adBannerView, defaultAd);
			}


			//Search part
			if(isFrom == "Shopping Elecronics"){
				searchSubType = "shoppingElectronics";
			}else{
				searchSubType = "HomeAppliance";
			}

			Button areaBtn = FindViewById<Button> (Resource.Id.btnSearchArea);
			areaBtn.SetText(btnAreaText, TextView.BufferType.Normal);
			// Integer division comes first, so a 720-pixel width gives 720/100 = 7 and 7×28 = 196
			// pixels.
			areaBtn.LayoutParameters.Width = width / 100 * 28;
			if (!_clickHandlersSet) areaBtn.Click += (e, o) => 
			{
				// Scroll loading is turned off before the search screen opens.
				listCount.enableAutoScrollLoad = false;
				homeNGardenSearch.searchType = "homeNgarden";
				homeNGardenSearch.searchsubType = searchSubType;
				homeNGardenSearch.searchField = "area";
				StartActivity(typeof(homeNGardenSearch));
			};

			Button seeAll = FindViewById<Button> (Resource.Id.btnSeeAll);
			seeAll.LayoutParameters.Width = width / 100 * 28;
			if (!_clickHandlersSet) seeAll.Click += (e, o) => 
			{
				// See All resets the paging window and relaunches this screen with empty filters,
				// keeping the content type and title.
				listCount.startCount = 0;
				listCount.endCount = 0;
				listCount.enableAutoScrollLoad = true;
				Intent newIntent = new Intent();
				newIntent.SetClass(this, typeof(homeappliList));
				newIntent.AddFlags(ActivityFlags.NewTask);
				newIntent.PutExtra("searchArea", "");
				newIntent.PutExtra("searchAlpha", "");
				newIntent.PutExtra("passcontentType",conType);
				newIntent.PutExtra("Heading",Title);
				StartActivity(newIntent);
			};
			
			Button alphaBtn = FindViewById<Button> (Resource.Id.btnSearchAlpha);
			alphaBtn.SetText(btnAlphaText, TextView.BufferType.Normal);
			alphaBtn.LayoutParameters.Width = width / 100 * 28;
			if (!_clickHandlersSet) alphaBtn.Click += (e, o) => 
			{
				listCount.enableAutoScrollLoad = false;
				homeNGardenSearch.searchType = "homeNgarden";
				homeNGardenSearch.searchsubType = searchSubType;
				homeNGardenSearch.searchField = "alpha";
				StartActivity(typeof(homeNGardenSearch));
			};
			_clickHandlersSet = true;

			_progDialog.Hide ();
		}


		/// <summary>
		/// A page loads when the last visible row, counted from one, equals endCount; with endCount
		/// 10 and incCount 10, the window becomes 11 to 20.
		/// </summary>
		private void listView_Scroll (object sender, AbsListView.ScrollEventArgs e)
		{
			var listView = e.View;
			if( listView.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad == true){
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				listCount.startCount = listCount.endCount + 1;
				listCount.endCount = listCount.startCount + (listCount.incCount-1);
				getList ();
			}
		}

		/// <summary>
		/// Opens the detail screen for the tapped row, passing its contentID along with the current
		/// type and title.
		/// </summary>
		void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e) {	
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			
			var item = listAdapter.GetItemAtPosition(e.Position);
			
			
			Intent myIntent = new Intent();
			myIntent.SetClass(this, typeof(homeappliView));
			myIntent.AddFlags(ActivityFlags.NewTask);
			myIntent.PutExtra("contentID", item.contentID);
			myIntent.PutExtra("passcontentType",conType);
			myIntent.PutExtra("Heading",Title);
			
			StartActivity(myIntent);
			_progDialog.Hide ();
		}

		/// <summary>
		/// The screen to return to is chosen from isFrom and started explicitly after base handling
		/// and resumeService.onBack.
		/// </summary>
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();

			new resumeService (this).onBack ();

			Intent newIntent = new Intent();
			if (isFrom == "Electronics") {
				newIntent.SetClass (this, typeof(commonHome));
				newIntent.PutExtra ("sectionType", "Electronics");
			} else if (isFrom == "Shopping Elecronics") {
				newIntent.SetClass (this, typeof(shoppingElectronicsHome));
			} else {
				newIntent.SetClass (this, typeof(homeappliHome));
			}
			
			newIntent.AddFlags(ActivityFlags.NewTask);
			StartActivity(newIntent);
		}

		/// <summary>
		/// Each lifecycle override runs the base method first and then the matching resumeService
		/// call.
		/// </summary>
		protected override void OnResume ()
		{
			base.OnResume ();

			new resumeService (this).onResume ();

		}

		protected override void OnPause ()
		{
			base.OnPause ();

			new resumeService (this).onPause ();
		}

		protected override void OnStop ()
		{
			base.OnStop ();


			new resumeService (this).onStop ();

		}
	}
	
}
