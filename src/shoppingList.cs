/*
 * An Android activity that shows a paged list of shops from an Azure Mobile Services custom API,
 * filtered by section, area and first letter. OnCreate reads the intent extras and the static
 * filter fields, sets the title, normalizes the filters and, if there is connectivity, calls
 * getList. getList posts the filters and the paging window from listCount, copies up to
 * listCount.incCount records, and either appends them to the static _azureList or replaces it.
 * displayList then rebuilds every row, wires the list, ad banner and filter buttons, and hides the
 * progress dialog. Scrolling to the last loaded row moves the listCount window forward and calls
 * getList again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.OS;
using Android.Provider;
using Android.Net;
using Android.Text;
using Android.Util;
using Java.Util;

using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
using System.Collections;

using System.Net.Http;

namespace mitaVo
{
	//Shoppings Common
	[Activity (Label = "Shopping List")]
	public class shopCommonList : Activity
	{
		/// <summary>
		/// Rebuilt on every displayList call, so the click handler always reads rows from the
		/// latest page set.
		/// </summary>
		private customShoppingAdapter listAdapter;
		private ProgressDialog _progDialog;
		
		/// <summary>
		/// Holds every page loaded so far, shared by all instances of this activity; getList
		/// replaces it when startCount is 0 and appends to it otherwise.
		/// </summary>
		public static List<shop_CommonCategory> _azureList;
		public List<shop_CommonCategory> commonList; 
		public List<allShoppingList> _contentName;
		public allShoppingList rsNames;
			
		/// <summary>
		/// Static, so it keeps its value between launches. A null value becomes "Category" in
		/// OnCreate. It picks the API in getList and the back target in OnBackPressed.
		/// </summary>
		public static string filterType;
		/// <summary>
		/// Sent as "cid" only in the shopcommonapi branch; if it is null there, Replace throws and
		/// the outer catch in getList just hides the dialog.
		/// </summary>
		public static string stype;
		public static string cID;
		public static string tempID;
		public static string area;
		public static string alpha;
		public static string showLandmark;
		
		private string btnAreaText;
		private string btnAlphaText;
		/// <summary>
		/// displayList runs once per loaded page; this flag makes sure each filter button gets its
		/// click delegate only once per instance.
		/// </summary>
		private bool filterHandlersAdded;
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			CurrentPlatform.Init ();

			// Create your application here
			SetContentView (Resource.Layout.shoppingLayout);

			//Get passed ID from previous class(search activity)
			cID = Intent.GetStringExtra ("contentID");
			tempID = Intent.GetStringExtra ("tempID");
			showLandmark = Intent.GetStringExtra ("showLandmark");

			//display loading progress bar
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);	
			resumeService rService = new resumeService(this);
			rService.onCreate();
			
			// Maps the section code to the screen title; any unknown non-null code falls through
			// to "Shopping List".
			if (filterType == null)
			{
				Title = "Fashion Boulevard";
				filterType = "Category";
			}
			else if(filterType == "Fashion")
			{
				Title = "Fashion Boulevard";
			}
			else if (filterType == "SMARTPHONE")
			{
				Title = "Smart Phones";
			}
			else if (filterType == "HOMEAPP")
			{
				Title = "Home Appliances";
			}
			else if (filterType == "ELECT")
			{
				Title = "Electronics";
			}
			else if (filterType == "Moreshop")
			{
				Title = "More Shopping";
			}
			else if (filterType == "Top-Shopping")
			{
				Title = "Top Shopping Destinations";
			}
			else if (filterType == "Books")
			{
				Title = "BOOKS";
			}
			else
			{
				Title = "Shopping List";
			}
			
			
			// Empty, null and the placeholder label all become "". That keeps the Replace call in
			// getList from meeting null and sends no area filter. For example "Area - All" gives
			// the button text "Area" and area "".
			if((area == "") || (area == "Area - All") || (area == null) ) 
			{
				btnAreaText = "Area";
				area = "";
			}
			else
			{
				btnAreaText = area;
			}
			
			// Same rule for the letter filter: "A - Z", "" or null leave the button as "A - Z" and
			// send an empty searchAlpha.
			if((alpha == "") || (alpha == "A - Z") || (alpha == null))
			{
				btnAlphaText = "A - Z";
				alpha = "";
			}
			else
			{
				btnAlphaText = alpha;
			}
			
			actionBarHandler actionHandler = new actionBarHandler(this);
		
			//Check whether - Internet or Network connection is available.
			//Connectivity is available - Fetch the data from Azure DB
			//Connectivity not available - show msg and move to Home page (refresh option is also given)		
			checkInternet checkInetObj = new checkInternet();	
			// Without connectivity no request is made and the dialog is hidden before the message
			// is shown.
			if( checkInetObj.isInetPerfect(this, "connectivity") == true)
			{
				getList();
			}
			else
			{
				_progDialog.Hide();
				checkInetObj.showMsgInternet(this);
			}			
		}
		
		/*
		 * get list of data from azureDB
		*/
		async void getList()
		{
			try
			{
			// These three sections use shopsmartapi, which takes no "cid"; every other section
			// goes to shopcommonapi with stype as "cid".
			if(filterType == "SMARTPHONE" || filterType == "Books" || filterType == "Top-Shopping")
			{
				Dictionary<string, string> parameters = new Dictionary<string, string>();
				// Each single quote is doubled before the value is sent, e.g. "Men's" becomes
				// "Men''s".
				parameters.Add("section",filterType.Replace("'", "''"));
				parameters.Add("curlat",main._currentLatitude.ToString());
				parameters.Add("curlong",main._currentLongitude.ToString());
				// startno and endno carry the current paging window from listCount.
				parameters.Add("startno", listCount.startCount.ToString());
				parameters.Add("endno", listCount.endCount.ToString());
				
				parameters.Add("searchArea", area.Replace("'", "''"));
				parameters.Add("searchAlpha",alpha.Replace("'", "''"));
				
				var shopsmartObj = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_CommonCategory>>("shopsmartapi",HttpMethod.Post, parameters);
			
				// An empty page turns auto-loading off, so further scrolling sends no more
				// requests until something sets the flag again.
				if(shopsmartObj.Count() == 0)
					listCount.enableAutoScrollLoad = false;
				else
					listCount.enableAutoScrollLoad = true;

				commonList = new List<shop_CommonCategory>();
				// The loop always runs incCount times; ElementAt past the end of a short response
				// throws, and the catch breaks out. With incCount 10 and 4 returned records,
				// commonList gets 4 items.
				for (int i=0; i<listCount.incCount; i++) 
				{
					try 
					{
						shop_CommonCategory shopObj = new shop_CommonCategory();
						shopObj.ID = shopsmartObj.ElementAt(i).ID;
						shopObj.compId = shopsmartObj.ElementAt(i).compId;
						shopObj.ShopTitle = shopsmartObj.ElementAt(i).ShopTitle;
						shopObj.ShopLogo = shopsmartObj.ElementAt(i).ShopLogo;
						shopObj.shopdesc = shopsmartObj.ElementAt(i).shopdesc;
						shopObj.shopcontact = shopsmartObj.ElementAt(i).shopcontact;
						shopObj.shopfulldesc = shopsmartObj.ElementAt(i).shopfulldesc;
						shopObj.hours = shopsmartObj.ElementAt(i).hours;
						shopObj.deals = shopsmartObj.ElementAt(i).deals;
						shopObj.Location = shopsmartObj.ElementAt(i).Location;
						shopObj.shoparea = shopsmartObj.ElementAt(i).shoparea;
						shopObj.contenttelno = shopsmartObj.ElementAt(i).contenttelno;
						shopObj.contentfaxno = shopsmartObj.ElementAt(i).contentfaxno;
						shopObj.shopemail = shopsmartObj.ElementAt(i).shopemail;
						shopObj.shopaltemail = shopsmartObj.ElementAt(i).shopaltemail;
						shopObj.shopGmapframe = shopsmartObj.ElementAt(i).shopGmapframe;
						shopObj.IsClient = shopsmartObj.ElementAt(i).IsClient;
						shopObj.IsVerified = shopsmartObj.ElementAt(i).IsVerified;
						
						shopObj.priorityno = shopsmartObj.ElementAt(i).priorityno;
												
						shopObj.sideadImage = shopsmartObj.ElementAt(i).sideadImage;
						shopObj.adimage = shopsmartObj.ElementAt(i).adimage;
						
						shopObj.IsMobClient = shopsmartObj.ElementAt(i).IsMobClient;
						shopObj.Mob_priorityno = shopsmartObj.ElementAt(i).Mob_priorityno;
						shopObj.appRestImageurl = shopsmartObj.ElementAt(i).appRestImageurl;
						
						shopObj.locLat = shopsmartObj.ElementAt(i).locLat;
						shopObj.locLong = shopsmartObj.ElementAt(i).locLong;
						
						shopObj.shopkeyword = shopsmartObj.ElementAt(i).shopkeyword;
						shopObj.shopdescription = shopsmartObj.ElementAt(i).shopdescription;
						shopObj.shopweb = shopsmartObj.ElementAt(i).shopweb;
						shopObj.postalcode = shopsmartObj.ElementAt(i).postalcode;
						shopObj.bannerlinkurl = shopsmartObj.ElementAt(i).bannerlinkurl;
						
						commonList.Add(shopObj);
					} 
					catch(Exception e) 
					{
						Console.WriteLine(e.ToString());
						break;
					}
				}
				
				// A startCount above 0 means a later page, so its rows are appended. Zero means a
				// fresh load, which replaces the list.
				if(listCount.startCount > 0)
				{				
					_azureList.AddRange(commonList);
				}
				else
				{					
					_azureList = commonList;
				}
					
				// commonList is cleared here only because displayList reassigns it to _azureList
				// straight away.
				commonList = new List<shop_CommonCategory>();
				displayList();
				
			}
			else
			{
						
				Dictionary<string, string> parameters = new Dictionary<string, string>();
				// stype must be set before this branch runs.
				parameters.Add("cid", stype.Replace("'", "''"));
				parameters.Add("section",filterType.Replace("'", "''"));
				parameters.Add("curlat",main._currentLatitude.ToString());
				parameters.Add("curlong",main._currentLongitude.ToString());
				parameters.Add("startno", listCount.startCount.ToString());
				parameters.Add("endno", listCount.endCount.ToString());

				parameters.Add("searchArea", area.Replace("'", "''"));
				parameters.Add("searchAlpha",alpha.Replace("'", "''"));
				
				var shopObj = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_CommonCategory>>("shopcommonapi",HttpMethod.Post, parameters);
			
				if(shopObj.Count() == 0)
					listCount.enableAutoScrollLoad = false;
				else
					listCount.enableAutoScrollLoad = true;

				commonList = new List<shop_CommonCategory>();
				// Same copy-until-failure loop as the other branch; a short response ends it early
				// with fewer rows.
				for (int i=0; i<listCount.incCount; i++) 
				{
					try 
					{
						shop_CommonCategory sObj = new shop_CommonCategory();
						sObj.ID = shopObj.ElementAt(i).ID;
						sObj.compId = shopObj.ElementAt(i).compId;
						sObj.ShopTitle = shopObj.ElementAt(i).ShopTitle;
						sObj.ShopLogo = shopObj.ElementAt(i).ShopLogo;
						sObj.shopdesc = shopObj.ElementAt(i).shopdesc;
						sObj.shopcontact = shopObj.ElementAt(i).shopcontact;
						sObj.shopfulldesc = shopObj.ElementAt(i).shopfulldesc;
						sObj.hours = shopObj.ElementAt(i).hours;
						sObj.deals = shopObj.ElementAt(i).deals;
						sObj.Location = shopObj.ElementAt(i).Location;
						sObj.shoparea = shopObj.ElementAt(i).shoparea;
						sObj.contenttelno = shopObj.ElementAt(i).contenttelno;
						sObj.contentfaxno = shopObj.ElementAt(i).contentfaxno;
						sObj.shopemail = shopObj.ElementAt(i).shopemail;
						sObj.shopaltemail = shopObj.ElementAt(i).shopaltemail;
						sObj.shopGmapframe = shopObj.ElementAt(i).shopGmapframe;
						sObj.IsClient = shopObj.ElementAt(i).IsClient;
						sObj.IsVerified = shopObj.ElementAt(i).IsVerified;
						
						sObj.priorityno = shopObj.ElementAt(i).priorityno;
						
						sObj.sideadImage = shopObj.ElementAt(i).sideadImage;
						sObj.adimage = shopObj.ElementAt(i).adimage;
						
						sObj.IsMobClient = shopObj.ElementAt(i).IsMobClient;
						sObj.Mob_priorityno = shopObj.ElementAt(i).Mob_priorityno;
						sObj.appRestImageurl = shopObj.ElementAt(i).appRestImageurl;

						sObj.locLat = shopObj.ElementAt(i).locLat;
						sObj.locLong = shopObj.ElementAt(i).locLong;
						
						sObj.shopkeyword = shopObj.ElementAt(i).shopkeyword;
						sObj.shopdescription = shopObj.ElementAt(i).shopdescription;
						sObj.shopweb = shopObj.ElementAt(i).shopweb;
						sObj.postalcode = shopObj.ElementAt(i).postalcode;
						sObj.bannerlinkurl = shopObj.ElementAt(i).bannerlinkurl;
						
						commonList.Add(sObj);
					} 
					catch(Exception e) 
					{
						Console.WriteLine(e.ToString());
						break;
					}
				}
				
				if(listCount.startCount > 0)
				{				
					_azureList.AddRange(commonList);
				}
				else
				{					
					_azureList = commonList;
				}
					
				commonList = new List<shop_CommonCategory>();
				displayList();

			}
			}
			catch(Exception ex)
			{
				// Any failure in the request or copy is only logged; hiding the dialog leaves the
				// current list on screen.
				Console.WriteLine(ex.ToString());
				_progDialog.Hide();
			}
		}//end getList()
	
		
		/*
		 * Display list of records in list view
		*/
		void displayList()
		{		
			// Rows are built from the whole accumulated _azureList, not just the newest page, so
			// the adapter always holds every loaded record.
			commonList = _azureList;
			
			_contentName = new List<allShoppingList>();
			allShoppingList listObj = new allShoppingList();
			
			//Assign data to _contentName
			foreach (shop_CommonCategory item in commonList) 
			{						
				listObj = new allShoppingList();
				listObj.contentName = item.ShopTitle;
				listObj.contentID 	= Convert.ToString(item.compId);
				// cID is overwritten on each pass, so after the loop it holds the last record's
				// ID.
				cID = item.ID;			
				// The icon URL is the file server base joined directly to the record's relative
				// image path.
				listObj.restIcon = splashActivity.fileServerURL + item.appRestImageurl;
				
				//additional fields to display
				listObj.dealsText = item.shoparea;
				//calculate distance
				calculateDistance calcDistance = new calculateDistance(item.locLat, item.locLong);
				// The distance is kept as display text and as a number in the same row.
				listObj.contentKms 	= calcDistance.strDistance();
				listObj.contentNoKms = calcDistance.intDistance();

				_contentName.Add(listObj);
			}
			
			listAdapter = new customShoppingAdapter(this, _contentName);
			ListView listView = FindViewById<ListView>(Resource.Id.shopListView);
			listView.Adapter = listAdapter;
			// Removing before adding keeps the handlers from stacking when displayList runs again
			// for the next page; removing a handler that was never added does nothing.
			listView.ItemClick -= listView_ItemClick;
			listView.Scroll -= listView_Scroll;
			listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
			listView.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);

			if(listCount.enableAutoScrollLoad)
			{
				// Scrolls to position startCount-1 so the user stays near where the new rows
				// begin. For example, startCount 11 selects position 10.
				listView.SetSelection(listCount.startCount-1);
			}
			
			//show Bottom AD banner			
			string sectionID = "BAN9";
			
			bool isTablet = false;
			
			WebView _web = FindViewById<WebView>(Resource.Id.myWebView);
			
			//Added to modified for phone screens - 11/20/2014
			DisplayMetrics metrics = this.Resources.DisplayMetrics;
			int wdth = metrics.WidthPixels;
			int height = metrics.HeightPixels;
			
			float density = this.Resources.DisplayMetrics.Density;
			// Converts a 90 dp banner height to pixels with rounding; density 2.0 gives 180 px.
			_web.LayoutParameters.Height = (int)(90 * density + 0.5f);
			
			// A low-density screen of at least 700 by 950 pixels counts as a tablet; it gets a
			// fixed 160 px banner and the tablet banner call.
			if( (density < 1.5) && (wdth >= 700) && (height >= 950))
			{				
				isTablet = true;
				_web.LayoutParameters.Height = 160;
			}
			
			adBannerHandler _ad = new adBannerHandler();
			_ad.getAdbannerlink(sectionID);
			string url = adBannerHandler.bannerLinkURL;
				
			if(isTablet)
			{
				_ad.showTabAdBanner(this, _web, sectionID);
			}
			else
			{				
				_ad.showAdBanner(this, _web, sectionID);				
			}
			
			//Refine criteria
			Button btnArea = FindViewById<Button>(Resource.Id.btnAreaFilter);
			btnArea.SetText(btnAreaText, Android.Widget.TextView.BufferType.Normal);
			// Integer division runs first, so a 1080 px screen gives 10 * 33 = 330 px, a little
			// under a third.
			btnArea.LayoutParameters.Width = (wdth / 100) * 33 ;
			if (!filterHandlersAdded)
			btnArea.Click += delegate {
				
				//Added to modified for loading search page faster - 2/13/2015
				listCount.enableAutoScrollLoad = false;		
				
				// The search activity reads these static fields to learn which section and field
				// it filters.
				comnsearch.searchType = "SHOP";
				comnsearch.searchsubType = filterType;
				comnsearch.searchField = "area";
				StartActivity (typeof (comnsearch));
			};
			
			View btnAll = FindViewById<Button>(Resource.Id.btnAll);
			btnAll.LayoutParameters.Width = (wdth / 100) * 33;
			if (!filterHandlersAdded)
			btnAll.Click += delegate 
			{
				// Resets paging and filters before relaunching this activity, so its next getList
				// starts at 0 and replaces _azureList.
				listCount.startCount = 0;
				listCount.endCount = 0;
				
				//Enable auto reload
				listCount.enableAutoScrollLoad = true;
				
				Intent listIntent = new Intent();
				area = "";
				alpha = "";
				listIntent.SetClass(this, typeof(shopCommonList));
				listIntent.AddFlags (ActivityFlags.NewTask);
				listIntent.PutExtra("searchArea","");
				listIntent.PutExtra("searchAlpha","");				
				this.StartActivity(listIntent);	
			};
			
			Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlphaFilter);
			btnAlpha.SetText(btnAlphaText, Android.Widget.TextView.BufferType.Normal);			
			// Slightly narrower than the other two buttons, which take 33 percent each.
			btnAlpha.LayoutParameters.Width = (wdth / 100) * 28; //(11/2/2014)
			if (!filterHandlersAdded)
			btnAlpha.Click += delegate {
				
				//Added to modified for loading search page faster - 2/13/2015
				listCount.enableAutoScrollLoad = false;				
				
				comnsearch.searchType = "SHOP";
				comnsearch.searchsubType = filterType;
				comnsearch.searchField = "alpha";
				StartActivity (typeof (comnsearch));
			};	
			
			filterHandlersAdded = true;
			
			//hide loading progress bar
			_progDialog.Hide ();
			
		}//end displayList()
		
		//implement/override onscroll of listview
		void listView_Scroll (object sender, AbsListView.ScrollEventArgs e)
		{
			// LastVisiblePosition is 0-based, so the test fires when the final loaded row shows.
			// With endCount 20 and incCount 10, seeing position 19 moves the window to 21..30.
			// Because endCount then changes, later scroll events for that same row do not match
			// again.
			if(e.View.LastVisiblePosition+1 == listCount.endCount)
			{
				if(listCount.enableAutoScrollLoad)
				{
					//display loading progress bar
					_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);	
					// The new window starts one past the old end and spans incCount items.
					listCount.startCount = listCount.endCount + 1;
					listCount.endCount   = listCount.startCount + (listCount.incCount - 1);
					getList();
				}
			}
		}
		
		//Click Event - Explore list item and show respective page
		void listView_ItemClick (object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
		{		
			// contentID is the record's compId as text, set in displayList.
			allShoppingList objList = listAdapter.GetItemAtPosition(e.Position);
			Intent viewIntent = new Intent ();	
			
			//Loading
			loadingAsyncClass loadAsynObj = new loadingAsyncClass(this, activitySpinner._loadingText);				
			loadAsynObj.Execute();	
			
			viewIntent.SetClass(this, typeof(shopCommonView));
			viewIntent.AddFlags (ActivityFlags.NewTask);
			viewIntent.PutExtra("contentID",objList.contentID);
			viewIntent.PutExtra("filterType",filterType);
			base.StartActivity(viewIntent);			
		}
		
		//Back key event
		public override void OnBackPressed ()
		{
			// After the base call, an explicit activity is started. Fashion and Moreshop go back
			// to the category list with empty filter extras; every other section goes to
			// commonHome. "Shopping" is always passed as sectionType.
			base.OnBackPressed ();
			resumeService rService = new resumeService(this);
			rService.onBack();
			
			Intent backIntent = new Intent();
			if (filterType == "Fashion")
			{
				backIntent.SetClass (this, typeof(shopCommonCategoryList));
				backIntent.PutExtra ("searchArea", "");
				backIntent.PutExtra ("searchCuisine", "");
				backIntent.PutExtra ("searchAlpha", "");		
				backIntent.PutExtra ("filterType", "Fashion");
				
			}
			else if (filterType == "Moreshop")
			{
				backIntent.SetClass (this, typeof(shopCommonCategoryList));
				backIntent.PutExtra ("searchArea", "");
				backIntent.PutExtra ("searchCuisine", "");
				backIntent.PutExtra ("searchAlpha", "");		
				backIntent.PutExtra ("filterType", "Moreshop");
			}
			else 
			{
				backIntent.SetClass (this, typeof(commonHome));
			}
			backIntent.AddFlags (ActivityFlags.NewTask);
			backIntent.PutExtra ("sectionType", "Shopping");
			this.StartActivity (backIntent);
			
		}
		
		protected override void OnResume ()
		{
			// Each lifecycle callback creates a new resumeService and forwards the matching event
			// after the base call.
			base.OnResume ();
			resumeService rService = new resumeService(this);
			rService.onResume();
		}
		
		protected override void OnPause ()
		{
			base.OnPause ();
			resumeService rService = new resumeService(this);
			rService.onPause();
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			resumeService rService = new resumeService(this);
			rService.onStop();
		}

	}//end class:shopCommonList
	
	//current GPS points
	public class currentGPSPointss
	{
		/// <summary>
		/// Holds a latitude and longitude pair as strings.
		/// </summary>
		public string curlat;
		public string curlong;
	}
}
