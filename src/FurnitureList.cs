/*
 * Shows a paged, filterable list of furniture records fetched from an Azure Mobile Services custom
 * API, and opens a detail screen for a tapped row. OnCreate normalizes the static area and alpha
 * filters and, if the connection check passes, calls getList. getList posts the current paging
 * window and filters, copies up to listCount.incCount results into T_MAS_FURNITURES records, and
 * either replaces or appends to the static _azureList cache before calling displayList.
 * displayList rebuilds the adapter from the whole cache, wires the list, filter buttons and ad
 * banner, and hides the progress dialog. Scrolling to the window's last row advances the static
 * counters in listCount and calls getList again, so paging and filter state live in statics shared
 * with other screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Webkit;
using Android.Gms.Common;
using Android.Net;
using Android.Locations;
using Microsoft.WindowsAzure.MobileServices;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;

namespace mitaVo
{
    [Activity (Label = "", ScreenOrientation = ScreenOrientation.Portrait)]			
    public class FurnitureList : Activity
    {
		/// <summary>
		/// Set by other screens before this activity starts, and static so values carry over to new
		/// instances such as the one the all-list button starts; area and alpha must be non-null
		/// because getList calls Replace on them.
		/// </summary>
		public static string Heading,contype,area,alpha;
		private ProgressDialog _progDialog;
		/// <summary>
		/// Holds every page fetched so far for the current filter: getList replaces it when
		/// startCount is 0 and appends to it otherwise, and displayList shows it in full.
		/// </summary>
		public static List<T_MAS_FURNITURES> _azureList;	// get from azure server - cache for merge
		public List<T_MAS_FURNITURES> _GeneralList;			// get from merged azure list to build
		public static int totalListCount;
		Furniture_default listAdapter;
		public List<furcontentList> _contentName;
		private string btnAreaText, btnAlphaText;
		/// <summary>
		/// Stops the anonymous button handlers in displayList being added again on every page;
		/// unlike the named list handlers, they cannot be removed with -=.
		/// </summary>
		private bool _clicksBound;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			
			CurrentPlatform.Init();

			// Create your application here
			SetContentView(Resource.Layout.furnitureList);

			this.Title = contype;

			//ActionBar moved to here for single calling onResume
			new actionBarHandler(this);

			// Hidden at the end of displayList, on an API failure, or when there is no connection.
			this._progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

			new resumeService(this).onCreate();

			// Treats "Area - All" as no filter: the button shows its plain "Area" label and an
			// empty area is sent to the API.
			if(area =="" || area == "Area - All" ){
				btnAreaText = "Area";
				area = "";
			}else{
				btnAreaText = area;
			}
	
			if(alpha=="" || alpha == "A - Z" ){
				btnAlphaText = "A - Z";
				alpha="";
			}else{
				btnAlphaText = alpha;
			}

			checkInternet cInt = new checkInternet();

			if(cInt.isInetPerfect(this,"connectivity"))
			{
				if(area == "" && alpha == "")
				{
					this.getList();
				}else{
					this.getList();
				}
			}else{
				this._progDialog.Hide();
				cInt.showMsgInternet(this);
			}
		}

		/// <summary>
		/// Being async void, the caller carries on at the first await, and errors are only seen by
		/// the catches below. Each single quote in contype, area and alpha is doubled before
		/// sending.
		/// </summary>
		private async void getList()
		{
			//API Call
			var parameters = new Dictionary<string, string> {
				{ "curlat", main._currentLatitude.ToString() },
				{ "curlong", main._currentLongitude.ToString() },
				{ "startno", (listCount.startCount).ToString()},
				{ "endno", (listCount.endCount).ToString()},
				{ "contype", (contype).ToString().Replace("'","''") },
				{ "searchArea",  area.Replace("'","''")},
				{ "searchAlpha",  alpha.Replace("'","''")}
			};

			IEnumerable<T_MAS_FURNITURESS> dr;
			try
			{
				dr = await splashActivity.MobileService
					.InvokeApiAsync<IEnumerable<T_MAS_FURNITURESS>>("furnitureapi", System.Net.Http.HttpMethod.Post, parameters);
			}
			catch(Exception apiEx)
			{
				// A failed call only logs and hides the dialog; the list and _azureList stay as
				// they were.
				Console.WriteLine(apiEx.ToString());
				this._progDialog.Hide();
				return;
			}

			// An empty page turns scroll loading off so listView_Scroll stops requesting; any
			// non-empty page turns it back on.
			if(dr.Count() == 0)
			{
				listCount.enableAutoScrollLoad = false;
			}
			else
			{
				listCount.enableAutoScrollLoad = true;
			}

			_GeneralList = new List<T_MAS_FURNITURES>();
			// Copies at most incCount records; with fewer results ElementAt throws at the first
			// missing index and the catch ends the loop. With incCount 10 and 4 results, indexes
			// 0-3 are copied and index 4 breaks out.
			for(int i=0;i<listCount.incCount ;i++)
			{
				try{
					T_MAS_FURNITURES restDB = new T_MAS_FURNITURES();

					restDB.id = dr.ElementAt(i).id;
					restDB.contentType = dr.ElementAt(i).contentType;
					restDB.contentId = dr.ElementAt(i).contentId;
					restDB.contentName = dr.ElementAt(i).contentName;
					restDB.contentLogoImageURL = dr.ElementAt(i).contentLogoImageURL;
					restDB.contentDescription = dr.ElementAt(i).contentDescription;
					restDB.contentHours = dr.ElementAt(i).contentHours;
					restDB.contentDeals = dr.ElementAt(i).contentDeals;
					restDB.contentFacts = dr.ElementAt(i).contentFacts;
					restDB.contentEmail = dr.ElementAt(i).contentEmail;
					restDB.contentAltEmail = dr.ElementAt(i).contentAltEmail;
					restDB.contentTelNo = dr.ElementAt(i).contentTelNo;
					restDB.contentTelNo2 = dr.ElementAt(i).contentTelNo2;
					restDB.contentFaxNo = dr.ElementAt(i).contentFaxNo;
					restDB.contentLocation = dr.ElementAt(i).contentLocation;
					restDB.contentArea = dr.ElementAt(i).contentArea;
					restDB.contentGMapIframe = dr.ElementAt(i).contentGMapIframe;
					restDB.priorityNo = dr.ElementAt(i).priorityNo;
					restDB.contentImageURL = dr.ElementAt(i).contentImageURL;
					restDB.IsVerified = dr.ElementAt(i).IsVerified;
					restDB.IsClient = dr.ElementAt(i).IsClient;
					restDB.sideadImage = dr.ElementAt(i).sideadImage;
					restDB.adImage = dr.ElementAt(i).adImage;
					restDB.AdvtImage_Link = dr.ElementAt(i).AdvtImage_Link;
					restDB.contentWebsite = dr.ElementAt(i).contentWebsite;
					restDB.groupId = dr.ElementAt(i).groupId;
					restDB.IsMobClient = dr.ElementAt(i).IsMobClient;
					restDB.Mob_PriorityNo = dr.ElementAt(i).Mob_PriorityNo;
					restDB.locLat = dr.ElementAt(i).locLat;
					restDB.locLong = dr.ElementAt(i).locLong;
					restDB.appContentLogoImageURL = dr.ElementAt(i).appContentLogoImageURL;

					_GeneralList.Add(restDB);
				}catch(Exception e7)
				{
					Console.WriteLine(e7.ToString());
					break;
				}
			}
			// startCount 0 marks a first page or a reset from the all-list button, and that page
			// replaces the cache.
			if(listCount.startCount > 0)
			{
				_azureList.AddRange(_GeneralList);
			}
			else
			{
				_azureList = _GeneralList;
			}

			// Cleared so rows reach displayList only through _azureList; with an empty contype it
			// stays empty and no rows are listed.
			_GeneralList = new List<T_MAS_FURNITURES>();
			this.displayList();
		}

		private void displayList()
		{
			if(contype!="")
			{
				_GeneralList = _azureList;
			}
			//Initialize
			_contentName = new List<furcontentList>();

			//Adding get value to holder
			foreach (T_MAS_FURNITURES furnDB in _GeneralList)
			{
				furcontentList contNameList = new furcontentList();

				contNameList.contentName = furnDB.contentName;
				contNameList.contentrowID = furnDB.id;
				contNameList.contentID =  Convert.ToString(furnDB.contentId);
				contNameList.cuisineName = furnDB.contentArea;
				// The record's logo path, which already falls back to a default icon path, is
				// appended to the file server address.
				contNameList.restIcon = splashActivity.fileServerURL + furnDB.appContentLogoImageURL;
				contNameList.restComment = "lanmenix";

				calculateDistance calDis = new calculateDistance(furnDB.locLat, furnDB.locLong);
				contNameList.contentKms = calDis.strDistance();
				contNameList.contentNoKms = calDis.intDistance();

				_contentName.Add(contNameList);
			}

			listAdapter = new Furniture_default(this, _contentName);
			// set up our ListView and give it a adapter
			ListView listView = FindViewById<ListView>(Resource.Id.contentlistView);
			listView.Adapter = listAdapter;
			// Removing before adding keeps one subscription per handler, although this method runs
			// for every loaded page.
			listView.ItemClick -= listView_ItemClick;
			listView.ItemClick += listView_ItemClick;
			listView.Scroll -= listView_Scroll;
			listView.Scroll += listView_Scroll;

			if(listCount.enableAutoScrollLoad)
			{
				// The adapter was replaced, so this moves back to where the new rows begin: with
				// startCount 11, position 10 is selected.
				listView.SetSelection(listCount.startCount-1);
			}

			//Ad banner code starts
			string bannerSection = "SASFHD2";
			bool isTabScreen = false;
			WebView adbanner = FindViewById<WebView>(Resource.Id.webview_myads);

			DisplayMetrics metrics = this.Resources.DisplayMetrics;
			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;
			float density = this.Resources.DisplayMetrics.Density;
			// Converts 90 density-independent pixels to device pixels with rounding: density 2.0
			// gives 180.5, cast to 180.
			adbanner.LayoutParameters.Height = (int) (90f * density + 0.5f);

			if(density < 1.5 && width >= 700 && height >= 950)
			{
				isTabScreen = true;
				adbanner.LayoutParameters.Height = 160;
			}

			adBannerHandler adBanner = new adBannerHandler();
			adBanner.getAdbannerlink(bannerSection);
			string adURL = adBannerHandler.bannerLinkURL;

			if (isTabScreen) {
				adBanner.showTabAdBanner (this, adbanner, bannerSection);
			} else {
				adBanner.showAdBanner (this, adbanner, bannerSection);
			}

			Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
			btnArea.SetText (btnAreaText,TextView.BufferType.Normal);
			// Integer division runs first, so a 1080-pixel-wide screen gives 10 * 28 = 280 pixels,
			// not 302.
			btnArea.LayoutParameters.Width = width / 100 * 28 ;
			if (!_clicksBound) btnArea.Click += delegate(object sender, EventArgs args) 
			{
				// Scroll loading is paused while the search screen is in front, and the search
				// context is passed through TransSearch's static fields.
				listCount.enableAutoScrollLoad = false;

				TransSearch.searchType = "Furniture";
				TransSearch.searchsubType = contype;
				TransSearch.searchField = "area";
				this.StartActivity(typeof(TransSearch));
			};

			View v = FindViewById<Button>(Resource.Id.btnAllList);
			v.LayoutParameters.Width = width / 100 * 28 ;
			if (!_clicksBound) v.Click += delegate(object sender, EventArgs args) 
			{
				// Resets paging and filters, then starts a fresh instance of this activity, which
				// reads the cleared statics in OnCreate.
				listCount.startCount = 0;
				listCount.endCount = 0;
				listCount.enableAutoScrollLoad = true;

				area="";
				alpha="";
				StartActivity(typeof(FurnitureList));
			};

			Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
			btnAlpha.SetText(btnAlphaText,TextView.BufferType.Normal);

			btnAlpha.LayoutParameters.Width = width / 100 * 28 ;
			if (!_clicksBound) btnAlpha.Click += delegate(object sender, EventArgs args) 
			{
				listCount.enableAutoScrollLoad = false;

				TransSearch.searchType = "Furniture";
				TransSearch.searchsubType = contype;
				TransSearch.searchField = "alpha";
				this.StartActivity(typeof(TransSearch));
			};
			_clicksBound = true;

			this._progDialog.Hide();
		}

		void listView_Scroll (object sender, AbsListView.ScrollEventArgs e)
		{
			// Scroll events fire repeatedly, so loading starts only when the count of rows up to
			// the last visible one equals endCount. With endCount 10 and incCount 10, reaching
			// position 9 gives 10, so startCount becomes 11 and endCount 20. Later events stop
			// matching until a row near 20 is visible.
			var totalResult = e.View.LastVisiblePosition + 1;

			if(totalResult == listCount.endCount && listCount.enableAutoScrollLoad == true)
			{
				// End of the results.
				// Show the "Loading Results" screen
				this._progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				listCount.startCount = (listCount.endCount+1);
				listCount.endCount = (listCount.startCount + (listCount.incCount-1) );

				this.getList();
			}
		}
     
		void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			this._progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

			furcontentList cont = listAdapter.GetItemAtPosition(e.Position);

			Intent intent = new Intent();
			intent.SetClass(this,typeof(FurnitureView));
			intent.AddFlags(ActivityFlags.NewTask);
			// "servieID" carries the record's contentId as text and "contentID" carries its row
			// id.
			intent.PutExtra("servieID", cont.contentID);
			intent.PutExtra("contentID", cont.contentrowID);
			intent.PutExtra("passcontentType", contype);
			intent.PutExtra("Heading", Heading);
			this.StartActivity(intent);

			// StartActivity returns before the next screen appears, so the dialog shows only
			// briefly.
			this._progDialog.Hide();
		}

		//user page back
		public override void OnBackPressed()
		{
			// After the base call finishes this screen, resumeService.onBack runs and the home
			// screen opens for the furniture section.
			base.OnBackPressed();

			//For variable clear
			new resumeService(this).onBack();

			Intent intent = new Intent();
			intent.SetClass(this,typeof(commonHome));
			intent.AddFlags(ActivityFlags.NewTask);
			intent.PutExtra("sectionType", "Furniture");

			this.StartActivity(intent);
		}

		protected override void OnResume()
		{
			// Each lifecycle override calls its base first, then the matching resumeService
			// method.
			base.OnResume();

			//For resume app
			new resumeService(this).onResume();
		}

		//user hit home button
		protected override void OnPause()
		{
			base.OnPause();

			//For background exits
			new resumeService(this).onPause();
		}

		//user closed app
		protected override void OnStop()
		{
			base.OnStop();

			//For closed app
			new resumeService(this).onStop();
		}
    }
}
