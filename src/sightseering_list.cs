/*
 * Two portrait Android list screens fetch records from an Azure Mobile Services custom API and
 * show them in a ListView, with an ad banner in a WebView. Before TravelList starts, its static
 * filter fields are set. The shared listCount counters hold the paging window. getList posts the
 * filters and the window, copies the rows it gets back, then either appends them to the static
 * _sightList or replaces it. displayList then rebuilds the adapter from every loaded row.
 * Scrolling to the last loaded row moves the window forward and calls getList again.
 * UsefulArabicList makes one unpaged fetch into arabic_Tel_Numbers rows and shows them through
 * UsefulArabicDefault.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views.Animations;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Collections;
using System.Dynamic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.App;
using Android.Graphics;
using Android.Util;
using Android.Telephony;
using UrlImageViewHelper;

namespace mitaVo
{
	[Activity (Label = "", ScreenOrientation=ScreenOrientation.Portrait)]			
	public class TravelList : Activity
	{
		/// <summary>
		/// Static, so it keeps its value between launches. OnCreate treats null, "", "Area - All"
		/// and "A - Z" as no filter and resets the field to "".
		/// </summary>
		public static string area;
		/// <summary>
		/// getList calls Replace on this without a null check, so it must be non-null before the
		/// activity starts.
		/// </summary>
		public static string conType;
		public static string alpha;
		public static string Heading;
		private ProgressDialog _progDialog;
		/// <summary>
		/// Static list of all pages loaded so far. A fetch with startCount 0 replaces it; any later
		/// page is appended to it.
		/// </summary>
		public static List<Travel_Agent> _sightList;  //Class-Entities and items
		/// <summary>
		/// Holds the rows of one fetch, then in displayList becomes a second reference to
		/// _sightList.
		/// </summary>
		public List<Travel_Agent> _sightseeeingList;  //Class-Entities and items
		public static int totalListCount = 0;
		TravelDefault listAdapter;
		public List<TravelcontentList> _contentName;
		string btnAreaText;
		/// <summary>
		/// Set on the first displayList call so that later calls, one per loaded page, do not add
		/// the button Click delegates again.
		/// </summary>
		bool _handlersAttached;
	    string btnAlphaText;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			CurrentPlatform.Init ();
			SetContentView (Resource.Layout.Sightsearing_list);
			this.Title = Heading;
			new actionBarHandler(this);
			// This dialog is hidden by displayList, by getList's error path, or by the offline
			// branch below.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true); 
			new resumeService(this).onCreate ();

			// For example, area "Area - All" labels the button "Area" and sends "" to the API,
			// while area "Deira" labels the button "Deira" and sends it as the filter.
			if (area == "" || area == "Area - All" || area ==null) {
				btnAreaText = "Area";
				area ="";
			} else {
				btnAreaText = area ;
			}

			if (alpha == "" || alpha == "A - Z" || alpha == null) {
				btnAlphaText =  "A - Z";
				alpha ="";
			} else {
				btnAlphaText = alpha;
			}
				
			// Only fetches when the connectivity check passes; otherwise it hides the dialog and
			// shows the offline message.
			var cIC = new checkInternet ();
			if (cIC.isInetPerfect(this,"connectivity"))
			{
			getList();
			}
			else
			{
				_progDialog.Hide();
				cIC.showMsgInternet(this);
			}
		}

		async void getList() {

			// Each single quote in a filter is doubled before it is sent, so "O'Brien" becomes
			// "O''Brien".
			var args = new Dictionary<string, string>{
				{"curlat" ,main._currentLatitude.ToString()},
				{"curlong" ,main._currentLongitude.ToString()},
				{"startno" ,listCount.startCount.ToString()},
				{"endno" ,listCount.endCount.ToString()},
				{"searchArea" ,TravelList.area.Replace("'", "''")},
				{"searchAlpha" ,TravelList.alpha.Replace("'", "''")},
				{"conType" ,TravelList.conType.Replace("'", "''")},
			};
			IEnumerable<Travel_AgentS> dr;
			try
			{
				dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<Travel_AgentS>>("travelagentapi", HttpMethod.Post, args);
			}
			catch (Exception _err)
			{
				Console.WriteLine(_err.ToString());
				_progDialog.Hide();
				return;
			}

			// An empty page turns off scroll loading so listView_Scroll stops asking for more; any
			// non-empty page turns it back on.
			if (dr.Count()==0) {
				listCount.enableAutoScrollLoad = false;
			} else {
				listCount.enableAutoScrollLoad = true;
			}

			_sightseeeingList = new List<Travel_Agent>();
			// Loops incCount times whatever the reply size. With incCount 10 and 4 rows returned,
			// the fifth ElementAt throws, the catch logs the error, and break stops the copy after
			// 4 items.
			for(int i=0;i<listCount.incCount;i++){
				try
				{
					Travel_Agent _items = new Travel_Agent();

					_items.ID                = dr.ElementAt(i).ID;
					_items.TOrder = dr.ElementAt(i).ID;
					_items.subSubCategory                = dr.ElementAt(i).subSubCategory;
					_items.company_Name                 = dr.ElementAt(i).company_Name;
					_items.contentimage = dr.ElementAt(i).contentimage;
					_items.contentTelNo                 = dr.ElementAt(i).contentTelNo;
					_items.contentTelNo2                 = dr.ElementAt(i).contentTelNo2;
					_items.contentFaxNo                 = dr.ElementAt(i).contentFaxNo;
					_items.contentArea                 = dr.ElementAt(i).contentArea;
					_items.contentLocation                 = dr.ElementAt(i).contentLocation;
					_items.contentEmail                 = dr.ElementAt(i).contentEmail;
					_items.contentWeb                 = dr.ElementAt(i).contentWeb;
					_items.contentDescription                 = dr.ElementAt(i).contentDescription;
					_items.contentHours                 = dr.ElementAt(i).contentHours;
					_items.contentDeals                 = dr.ElementAt(i).contentDeals;
					_items.IsVerified                 = dr.ElementAt(i).IsVerified;
					_items.IsClient                 = dr.ElementAt(i).IsClient;
					_items.contentGMapIframe                 = dr.ElementAt(i).contentGMapIframe;
					_items.priority1                 = dr.ElementAt(i).priority1;
					_items.more_pdf                 = dr.ElementAt(i).more_pdf;
					_items.IsVerified = dr.ElementAt (i).IsVerified;
					_items.IsClient = dr.ElementAt (i).IsClient;
					_items.IsMobClient = dr.ElementAt (i).IsMobClient;
					_items.Mob_PriorityNo = dr.ElementAt (i).Mob_PriorityNo;
					_items.adimage = dr.ElementAt (i).adimage;
					_items.AdvtImage_Link = dr.ElementAt (i).AdvtImage_Link;
					_items.postalcode = dr.ElementAt (i).postalcode;
					_items.apprestimageurl = dr.ElementAt(i).apprestimageurl;
					_items.loclat = dr.ElementAt(i).loclat;
					_items.loclong = dr.ElementAt(i).loclong;

					_sightseeeingList.Add(_items);
				}catch(Exception _err)
				{
					Console.WriteLine(_err.ToString());
					break;
				}
			}

			// startCount above 0 marks a later page, so _sightList must already exist to be
			// appended to.
			if (listCount.startCount > 0) {
				_sightList.AddRange(_sightseeeingList);
			} else {
				_sightList = _sightseeeingList;
			}
			_sightseeeingList = new List<Travel_Agent> ();

			displayList ();
		}

		/// <summary>
		/// Rebuilds adapter rows for every loaded row, not only the new page, and creates a new
		/// adapter each time.
		/// </summary>
		void displayList () {
			
			_sightseeeingList = _sightList;
			
			_contentName = new List<TravelcontentList>();  //Class-Entities and items
			
			foreach(Travel_Agent rList in _sightseeeingList)
			{
			TravelcontentList _item = new TravelcontentList();
			_item.contentName = rList.company_Name;
			_item.contentID = Convert.ToString(rList.ID);
			_item.cuisineName = rList.contentArea;
			// apprestimageurl is a path relative to the file server base URL.
			_item.restIcon = splashActivity.fileServerURL + rList.apprestimageurl;
		   // Distance from the row's coordinates is kept both as display text and as an integer.
		   calculateDistance _distance = new calculateDistance(rList.loclat,rList.loclong);
		   _item.contentKms = _distance.strDistance();
		  _item.contentNoKms = _distance.intDistance();
			_contentName.Add(_item);
			}

			listAdapter = new TravelDefault(this,_contentName);
			ListView listView = FindViewById<ListView>(Resource.Id.travelListView);
			listView.Adapter = listAdapter;
			// Removing each handler before adding it keeps exactly one subscription per event,
			// although displayList runs once per page.
			listView.ItemClick -= listView_ItemClick;
			listView.Scroll -= listView_Scroll;
			listView.ItemClick += new  EventHandler< AdapterView.ItemClickEventArgs>(listView_ItemClick);
			listView.Scroll += new EventHandler<Android.Widget.AbsListView.ScrollEventArgs>(listView_Scroll);

			if (listCount.enableAutoScrollLoad) {
				listView.SetSelection (listCount.startCount - 1);
			}

			string bannerName;
			bool _tabScreen;
			bannerName="LakBAN11" ;
			_tabScreen = false;

			WebView webView = FindViewById<WebView>(Resource.Id.webView1);
			
			//Mobile & tablet
			DisplayMetrics metrics = this.Resources.DisplayMetrics;
			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;
			float density = this.Resources.DisplayMetrics.Density;
			// Converts 90 dp to pixels with rounding: density 2.0 gives 180.5, cast to 180.
			webView.LayoutParameters.Height = (int)((90 * density) + 0.5f);
			
			// Treats a screen as a tablet when its density is below 1.5 and it is at least 700 by
			// 950 pixels; it then fixes the banner at 160 pixels and uses the tablet banner call.
			if(density<1.5 && width>=700 && height>=950)
			{
				_tabScreen=true;
				webView.LayoutParameters.Height = 160;
			}
			
			
			adBannerHandler _adBanner = new adBannerHandler ();
			_adBanner.getAdbannerlink(bannerName);
			string result = adBannerHandler.bannerLinkURL;
			
			if (_tabScreen == true) {
				_adBanner.showTabAdBanner (this, webView, bannerName);
			}else {
				_adBanner.showAdBanner (this, webView, bannerName);
			}

			Button btnArea = FindViewById<Button>(Resource.Id.buttonArea);
			btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
			// Integer division runs first, so a width of 1080 gives 10 * 33 = 330 pixels; the
			// alpha button below gets 280.
			btnArea.LayoutParameters.Width = (width/100)*33;
			// Read before the flag is set, so it is true only on the first call.
			bool attachHandlers = !_handlersAttached;
			_handlersAttached = true;
			if (attachHandlers)
			btnArea.Click += delegate {
				// Stops scroll loading and passes the search settings through the search screen's
				// static fields before opening it.
				listCount.enableAutoScrollLoad = false;
				seacrhRentAirlinesTravel.searchType = "Travel";
				seacrhRentAirlinesTravel.searchsubType = conType;
				seacrhRentAirlinesTravel.searchField = "area";
				seacrhRentAirlinesTravel.TravelHeading = Heading;
				StartActivity(typeof(seacrhRentAirlinesTravel));
			};

			Android.Views.View btnClearVadi = FindViewById <Button>(Resource.Id.buttonClear);
			btnClearVadi.LayoutParameters.Width = ((width/100)*33);
			if (attachHandlers)
			btnClearVadi.Click += delegate { 					
				// Resets the window and the filters, then starts TravelList again so OnCreate
				// loads the first page with no filter.
				listCount.startCount=0;
				listCount.endCount=0;
				listCount.enableAutoScrollLoad = true;
				TravelList.area ="";
				TravelList.alpha ="";
				StartActivity(typeof(TravelList));
			};
				
			Button btnAlpha = FindViewById<Button>(Resource.Id.buttonAlpha);
			btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
			btnAlpha.LayoutParameters.Width = ((width/100)*28) ;
			if (attachHandlers)
			btnAlpha.Click += delegate {
				listCount.enableAutoScrollLoad = false;
				seacrhRentAirlinesTravel.searchType = "Travel";
				seacrhRentAirlinesTravel.searchsubType = conType;
				seacrhRentAirlinesTravel.searchField = "alpha";
				seacrhRentAirlinesTravel.TravelHeading = Heading;
				StartActivity(typeof(seacrhRentAirlinesTravel));
			};

			_progDialog.Hide();
		}


		/// <summary>
		/// Fires once the last visible row is the last loaded row. With incCount 10 and endCount
		/// 10, row index 9 triggers it: startCount becomes 11, endCount 20, and the next page is
		/// fetched.
		/// </summary>
		private void listView_Scroll (object sender, Android.Widget.AbsListView.ScrollEventArgs e) {
			
			
			if (e.View.LastVisiblePosition + 1 ==  listCount.endCount && listCount.enableAutoScrollLoad == true) {
				_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true); 
				listCount.startCount = listCount.endCount + 1 ;
				listCount.endCount = listCount.startCount + (listCount.incCount - 1) ;
				
				getList();
			}	
		}
		
		private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e) {
			// Opens the detail screen for the tapped row, passing its id and name with the shared
			// type and heading as intent extras.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true); 
			TravelcontentList item = listAdapter.GetItemAtPosition(e.Position);
			var intent = new Intent();
			intent.SetClass (this, typeof (sightseeingview));
			intent.AddFlags (ActivityFlags.NewTask);
			intent.PutExtra ("compid", item.contentID);
			intent.PutExtra ("compname", item.contentName);
			intent.PutExtra ("comptype", TravelList.conType);
			intent.PutExtra ("Heading", TravelList.Heading);
			this.StartActivity (intent);
			_progDialog.Hide();
		}

		/// <summary>
		/// After the default back handling, it opens commonHome with a NewTask flag and the section
		/// type "Travel Tours".
		/// </summary>
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			new resumeService(this).onBack ();
			var intent = new Intent();
			intent.SetClass (this, typeof (commonHome));
			intent.AddFlags (ActivityFlags.NewTask);
			intent.PutExtra ("sectionType", "Travel Tours");
			this.StartActivity(intent);
		}
		/// <summary>
		/// Each lifecycle override forwards the event to a new resumeService for this activity.
		/// </summary>
		protected override void OnResume ()
		{
			base.OnResume ();
			new resumeService(this).onResume ();
		}
		
		
		protected override void OnPause ()
		{
			base.OnPause ();
			new resumeService(this).onPause ();
		}
		
		protected override void OnStop ()
		{
			base.OnStop ();
			new resumeService(this).onStop ();
		}
	}

	/// <summary>
	/// One display row for UsefulArabicDefault. UsefulArabicList puts the phone-number field into
	/// contentID.
	/// </summary>
	public class usefularabiccontentList
	{
		public string contentName { get; set; }
		public string contentID { get; set; }
		public string restIcon { get; set; }
	}
	
	/// <summary>
	/// GetItem returns the boxed position, not the row, so callers get rows through
	/// GetItemAtPosition.
	/// </summary>
	public class UsefulArabicDefault : BaseAdapter
	{
		Activity context;
		List<usefularabiccontentList> items;
		
		public UsefulArabicDefault (Activity context, List<usefularabiccontentList> items)
		{
			this.context = context;
			this.items = items;
		}
		
		public override int Count 
		{
			get { return items.Count; }
		}
		
		public override Java.Lang.Object GetItem (int position)
		{
			return position;
		}
		
		public override long GetItemId (int position)
		{
			return position;
		}
		
		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var item = items[position];
			var view = convertView; // re-use an existing view, if one is available
			if (view == null) // otherwise create a new one
				view = context.LayoutInflater.Inflate (Resource.Layout.listcontentrow_usefularabic, null);

			view.FindViewById<TextView> (Resource.Id.chkd_txt).SetText (item.contentName, TextView.BufferType.Normal);
			// The telnum view shows contentID, which here holds ContentTelNo.
			view.FindViewById<TextView> (Resource.Id.telnum).SetText (item.contentID, TextView.BufferType.Normal);
			
			var iv = view.FindViewById<ImageView>(Resource.Id.chkd_img);
			
			// set the MaxWidth for the ImageView
			iv.SetMaxHeight (60);
			iv.SetMaxWidth (60);
			
			// load the image from the website PLUGIN
			iv.SetUrlDrawable (item.restIcon);

			var bgcolor = view.FindViewById<RelativeLayout>(Resource.Id.relativeLayout1);

			// Rows alternate colours: position 0 is grey, 1 is white, 2 is grey again.
			if(position%2!=0){
			bgcolor.SetBackgroundColor (Color.ParseColor ("#ffffff"));
			}else{
			bgcolor.SetBackgroundColor (Color.ParseColor ("#D6D6D6"));
			}
			return view;
		}
		
		public usefularabiccontentList GetItemAtPosition (int position)
		{
			return items [position];
		}
	}

	[Activity (Label = "", ScreenOrientation=ScreenOrientation.Portrait)]			
	public class UsefulArabicList : Activity
	{
		private ProgressDialog _progDialog;
		/// <summary>
		/// Static list of all loaded phrase rows. It is replaced or appended to according to the
		/// shared listCount.startCount.
		/// </summary>
		public static List<arabic_Tel_Numbers> _azureList;  //Class-Entities and items
		public List<arabic_Tel_Numbers> _arabicList;  //Class-Entities and items
		public static int totalListCount = 0;
		UsefulArabicDefault listAdapter;
		public List<usefularabiccontentList> _contentName;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			CurrentPlatform.Init ();
			SetContentView (Resource.Layout.usefularabic_list);
			this.Title = "Arabic Phrases";
			new actionBarHandler(this);
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true); 
			new resumeService(this).onCreate ();
			
			var cIC = new checkInternet ();
			if (cIC.isInetPerfect(this,"connectivity"))
			{
				getList();
			}
			else
			{
				_progDialog.Hide();
				cIC.showMsgInternet(this);
			}
		}

		/// <summary>
		/// Posts an empty argument set with no paging window, so the whole list comes back in one
		/// call.
		/// </summary>
		async void getList() {

			var args = new Dictionary<string, string>{
			};
			IEnumerable<arabic_Tel_Numbers> dr;
			try
			{
				dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<arabic_Tel_Numbers>>("arabicapi", HttpMethod.Post, args);
			}
			catch (Exception _err)
			{
				Console.WriteLine(_err.ToString());
				_progDialog.Hide();
				return;
			}

			// Sets the same shared scroll-loading flag that TravelList reads.
			if (dr.Count()==0) {
				listCount.enableAutoScrollLoad = false;
			} else {
				listCount.enableAutoScrollLoad = true;
			}
			_arabicList = new List<arabic_Tel_Numbers>();  //Class-Entities and items
			for(int i=0;i<dr.Count();i++){
				try
				{
					arabic_Tel_Numbers _items = new arabic_Tel_Numbers();
					_items.ContentTelNo                 = dr.ElementAt(i).ContentTelNo;
					_items.ContentName = dr.ElementAt(i).ContentName;
					_items.apprestimageurl = dr.ElementAt(i).apprestimageurl;
					_arabicList.Add(_items);
				}catch(Exception _err)
				{
					Console.WriteLine(_err.ToString());
					break;
				}
			}
			// listCount.startCount is shared with TravelList, so whatever value it holds decides
			// whether these rows are appended to _azureList or replace it.
			if (listCount.startCount > 0) {
				_azureList.AddRange(_arabicList);
			} else {
				_azureList = _arabicList;
			}
			_arabicList = new List<arabic_Tel_Numbers>(); 

			displayList ();
		}

		void displayList () {

			_arabicList = _azureList;
			
			_contentName = new List<usefularabiccontentList>();  //Class-Entities and items
			
			foreach(arabic_Tel_Numbers rList in _arabicList)
			{
				usefularabiccontentList _item = new usefularabiccontentList();
				_item.contentName = rList.ContentName;
				_item.contentID = rList.ContentTelNo;
				_item.restIcon = splashActivity.fileServerURL + rList.apprestimageurl;
				_contentName.Add(_item);
			}

			listAdapter = new UsefulArabicDefault(this,_contentName);
			ListView listView = FindViewById<ListView>(Resource.Id.UsefulArabicListView);
			listView.Adapter = listAdapter;
			
			//			BANNER CHANGING
			string bannerName;
			bool _tabScreen;
			bannerName="BAN15" ;
			_tabScreen = false;
			WebView webView = FindViewById<WebView>(Resource.Id.webView1);
			
			//Mobile & tablet
			DisplayMetrics metrics = this.Resources.DisplayMetrics;
			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;
			float density = this.Resources.DisplayMetrics.Density;
			webView.LayoutParameters.Height = (int)((90 * density) + 0.5f);
			
			// Uses the same tablet test and banner sizing as TravelList.displayList.
			if(density<1.5 && width>=700 && height>=950)
			{
				_tabScreen=true;
				webView.LayoutParameters.Height = 160;
			}
			
			adBannerHandler _adBanner = new adBannerHandler ();
			_adBanner.getAdbannerlink(bannerName);
			string result = adBannerHandler.bannerLinkURL;
			
			if (_tabScreen == true) {
				_adBanner.showTabAdBanner (this, webView, bannerName);
			}else {
				_adBanner.showAdBanner (this, webView, bannerName);
			}
			_progDialog.Hide ();
		}
		
		/// <summary>
		/// After the default back handling, it opens the main activity.
		/// </summary>
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			new resumeService(this).onBack ();
			var intent = new Intent();
			intent.SetClass (this, typeof (main));
			this.StartActivity(intent);
		}
		protected override void OnResume ()
		{
			base.OnResume ();
			new resumeService(this).onResume ();
		}
	
		protected override void OnPause ()
		{
			base.OnPause ();
			new resumeService(this).onPause ();
		}
		
		protected override void OnStop ()
		{
			base.OnStop ();
			new resumeService(this).onStop ();
		}
	}

	/// <summary>
	/// Deserialized from the API reply through the DataMember names. The getters never return null:
	/// an empty name or phone number reads as "".
	/// </summary>
	[DataContract (Name = "arabicapi")]
	public class arabic_Tel_Numbers {
		private string _ContentName;
		[DataMember (Name = "ContentName")]
		public string ContentName { 
			get 
			{ 
				if (string.IsNullOrEmpty(this._ContentName)){
					return "";}else{
					return this._ContentName;}  				
			}
			set 
			{ 
				this._ContentName = value; 				
			}
		}
		private string _ContentTelNo;
		[DataMember (Name = "ContentTelNo")]
		public string ContentTelNo { 
			get 
			{ 
				if (string.IsNullOrEmpty(this._ContentTelNo)){
					return "";}else{
					return this._ContentTelNo;}  				
			}
			set 
			{ 
				this._ContentTelNo = value; 				
			}
		}
		private string _apprestimageurl;
		[DataMember (Name = "apprestimageurl")]
		public string apprestimageurl { 
			get 
			{ 
				if (string.IsNullOrEmpty(this._apprestimageurl)){
					// A missing image reads as this placeholder path, which displayList then
					// prefixes with the file server URL.
					return "/images/applisticon.png";}else{
					return this._apprestimageurl;}  				
			}
			set 
			{ 
				this._apprestimageurl = value; 				
			}
		}
	
		private int _mobilepriorityNo;
		[DataMember (Name = "mobilepriorityNo")]
		public int mobilepriorityNo { 
			get 
			{ 
				return this._mobilepriorityNo; 
			}
			set 
			{ 
				this._mobilepriorityNo = value; 
			}
		}
	}
	#region click
	/// <summary>
	/// Opens every link loaded in a WebView it is attached to through an ActionView intent.
	/// Returning true stops the WebView loading the page itself.
	/// </summary>
	internal class webViewClient : WebViewClient
	{
		Activity context;
		public webViewClient(Activity context) : base()
		{
			this.context = context;
		}
		public override bool ShouldOverrideUrlLoading(WebView view, string url)
		{
			var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
			view.Context.StartActivity(intent);
			return true;
		}
	}
	#endregion
}
