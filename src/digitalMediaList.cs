/*
 * An Android screen that asks a mobile service API for digital media service entries one page at a
 * time and shows them in a scrolling list. Results are filtered by the static contype, area and
 * alpha values. OnCreate clears the "all" filter labels and checks connectivity, then calls
 * getList. getList posts the location, paging window and filters, copies up to incCount rows, and
 * adds them to or replaces the static accumulated list. displayList then rebuilds the adapter rows
 * with distances, sets the ad banner and wires the filter buttons. Scrolling to the last loaded
 * row moves the listCount window forward and calls getList again. The data contract class below
 * turns empty strings into "" or into default image paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
namespace mitaVo
{
	/// <summary>
	/// Portrait-only activity with an empty label; the title comes from the static Heading in
	/// OnCreate.
	/// </summary>
	[Activity (Label = "", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class digitalMediaList : Activity
	{
		/// <summary>
		/// These values are static, so they outlive one instance of the screen: the All button
		/// clears area and alpha and then starts a new instance, which reads them in OnCreate.
		/// </summary>
		public static string Heading;
		public static string contype;
		public static string area;
		public static string alpha;
		ProgressDialog _progDialog;
		/// <summary>
		/// Holds every page loaded so far and is shared across instances. getList replaces it when
		/// startCount is 0 and appends to it otherwise.
		/// </summary>
		public static List<T_MAS_DIGITAL_MEDIA_SERVICES> _generalazureList;
		/// <summary>
		/// Holds the page being converted in getList; displayList then points it at the accumulated
		/// list.
		/// </summary>
		public List<T_MAS_DIGITAL_MEDIA_SERVICES> _generalList;
		public static int totalListCount;
		public string bannerID;
		HairNbeautyDefault listAdapter;
		/// <summary>
		/// Rows bound to the adapter, rebuilt from the whole accumulated list each time a page
		/// loads.
		/// </summary>
		public List<hbcontentList> _contentName;
		private string btnAreaText;
		private string btnAlphaText;
		/// <summary>
		/// Set after the first displayList call so later pages don't add the Click delegates again;
		/// otherwise one tap would run the handler once per page loaded.
		/// </summary>
		private bool _buttonClicksSet;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
            // Sets up the mobile services client platform before getList makes its InvokeApiAsync
            // call.
            CurrentPlatform.Init();
			SetContentView (Resource.Layout.hairnbeauty);
			Title = Heading;
			new actionBarHandler(this);
			// The spinner stays up until displayList hides it, getList fails, or the offline
			// branch below hides it.
			_progDialog = ProgressDialog.Show( this, activitySpinner._loadingTitle, activitySpinner._loadingText, true );
			new resumeService(this).onCreate();

			// An empty filter and the picker's "all" label both mean no filter: the button shows
			// its default caption and the request gets "". For example, "Area - All" gives the
			// button text "Area" and searchArea "".
			if (area == "" || area == "Area - All") {
				btnAreaText = "Area";
				area = "";
			}
			else {
				btnAreaText = area;
			}
			if (alpha == "" || alpha == "A - Z") {
				btnAlphaText = "A - Z";
				alpha = "";
			}
			else {
				btnAlphaText = alpha;
			}
			checkInternet cc =new checkInternet();
			// When there is no connection, the spinner is hidden, a message is shown and no list
			// is requested.
			if (cc.isInetPerfect(this,"connectivity")) {
				// Both branches call getList; the filters only change the request arguments.
				if (area == "" && alpha == "") {
					getList();
				}
				else {
					getList();
				}
			}
			else {
				_progDialog.Hide();
				cc.showMsgInternet(this);
			}
		}
		/// <summary>
		/// Builds the POST arguments from the current position, the paging window
		/// startCount..endCount and the filters. Single quotes are doubled, so "O'Neil" is sent as
		/// "O''Neil".
		/// </summary>
		async void getList() {
			Dictionary<string, string> args = new Dictionary<string, string> ();
			args.Add("curlat", main._currentLatitude.ToString());
			args.Add("curlong", main._currentLongitude.ToString());
			args.Add("startno", listCount.startCount.ToString());
			args.Add("endno", listCount.endCount.ToString());
			args.Add("contype", ((object)contype).ToString().Replace("'","''"));
			args.Add("searchArea", area.Replace("'","''"));
			args.Add("searchAlpha", alpha.Replace("'","''"));
			
			IEnumerable<T_MAS_DIGITAL_MEDIA_SERVICES_SS> dr;
			// If the API call fails, the spinner is dismissed and the method returns, so the
			// accumulated list and the adapter stay as they were.
			try {
				dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_DIGITAL_MEDIA_SERVICES_SS>>("digitalmediaapi",System.Net.Http.HttpMethod.Post, args);
			} catch (Exception _eApi) {
				Console.WriteLine(_eApi.ToString());
				_progDialog.Hide();
				return;
			}
			
			// An empty page turns scroll loading off, so listView_Scroll stops asking for more; a
			// page with any rows turns it back on.
			if (dr.Count() == 0) {
				listCount.enableAutoScrollLoad = false;
			}
			else {
				listCount.enableAutoScrollLoad = true;
			}
			_generalList = new List<T_MAS_DIGITAL_MEDIA_SERVICES>();
			// Copies at most incCount rows; extra rows in the response are ignored. If fewer come
			// back, ElementAt throws for the first missing index and the catch ends the loop. For
			// example, with incCount 10 and 4 rows, 4 are copied and the loop stops at i = 4.
			for (int i = 0; i < listCount.incCount; i++) {
				try {
					T_MAS_DIGITAL_MEDIA_SERVICES TRest = new T_MAS_DIGITAL_MEDIA_SERVICES ();
					{
						TRest.ID             = dr.ElementAt(i).ID;
						TRest.contentID      = dr.ElementAt(i).contentID;
						TRest.contentType    = dr.ElementAt(i).contentType;
						TRest.contentName    = dr.ElementAt(i).contentName;
						TRest.contentDescription = dr.ElementAt(i).contentDescription;
						TRest.contentImageURL = dr.ElementAt(i).contentImageURL;
						TRest.contentLogoImageURL = dr.ElementAt(i).contentLogoImageURL;
						TRest.contentHours = dr.ElementAt(i).contentHours;
						TRest.contentDeals = dr.ElementAt(i).contentDeals;
						TRest.contentEmail = dr.ElementAt(i).contentEmail;
						TRest.contentAltEmail = dr.ElementAt(i).contentAltEmail;
						TRest.contentTelNo = dr.ElementAt(i).contentTelNo;
						TRest.contentTelNo2 = dr.ElementAt(i).contentTelNo2;
						TRest.contentFaxNo = dr.ElementAt(i).contentFaxNo;
						TRest.contentVenue = dr.ElementAt(i).contentVenue;
						TRest.contentLocation = dr.ElementAt(i).contentLocation;
						TRest.contentArea = dr.ElementAt(i).contentArea;
						TRest.contentGMapIframe = dr.ElementAt(i).contentGMapIframe;
						TRest.priorityNo = dr.ElementAt(i).priorityNo;
						TRest.IsVerified = dr.ElementAt(i).IsVerified;
						TRest.IsClient = dr.ElementAt(i).IsClient;
						TRest.sideimage = dr.ElementAt(i).sideimage;
						TRest.bannerimage = dr.ElementAt(i).bannerimage;
						TRest.bannerlinkURL = dr.ElementAt(i).bannerlinkURL;
						TRest.contentWeb = dr.ElementAt(i).contentWeb;
						TRest.IsMobClient = dr.ElementAt(i).IsMobClient;
						TRest.Mob_priorityNo = dr.ElementAt(i).Mob_priorityNo;
						TRest.appcontentImageURL = dr.ElementAt(i).appcontentImageURL;
						TRest.appcontentHours = dr.ElementAt(i).appcontentHours;
						TRest.locLat = dr.ElementAt(i).locLat;
						TRest.locLong = dr.ElementAt(i).locLong;
					}
					_generalList.Add(TRest);
				} catch (Exception _eData) {
					Console.WriteLine(_eData.ToString());
					break;
				}
			}

			// startCount above 0 means this is a later page, so its rows are appended; 0 means a
			// first or reset load, which replaces the list. After a scroll, startCount = endCount
			// + 1, which is above 0, so the new rows are appended.
			if (listCount.startCount > 0) {
				_generalazureList.AddRange(_generalList);
			}
			else {
				_generalazureList = _generalList;
			}
			_generalList = new List<T_MAS_DIGITAL_MEDIA_SERVICES>();
			displayList();
		}
		/// <summary>
		/// Creates a new adapter over all accumulated rows on every call, then sets up handlers,
		/// scroll position, banner and buttons, and finally hides the spinner.
		/// </summary>
		void displayList() {
			if (contype != "") {
				_generalList = _generalazureList;
				_contentName = new List<hbcontentList>();
				foreach (T_MAS_DIGITAL_MEDIA_SERVICES _item in _generalList) {
					hbcontentList _citem = new hbcontentList ();
					_citem.contentName  = _item.contentName;
					_citem.contentID = Convert.ToString(_item.contentID);
					_citem.cuisineName = _item.contentArea;
					// The DTO getter has already turned an empty appcontentImageURL into the
					// default list icon path, so this URL is always the file server prefix plus a
					// path.
					_citem.restIcon = splashActivity.fileServerURL + _item.appcontentImageURL;
					// Distance from the item's coordinates, kept both as display text and as a
					// number.
					calculateDistance cdistance = new calculateDistance(_item.locLat, _item.locLong);
					_citem.contentKms = cdistance.strDistance();
					_citem.contentNoKms = cdistance.intDistance();
					_contentName.Add(_citem);
				}
			}
			
			listAdapter = new HairNbeautyDefault (this, _contentName);
			var listView = FindViewById<ListView> (Resource.Id.hnbList);
			listView.Adapter = listAdapter;
			// Removing each handler before adding it keeps one of each on the list view when
			// displayList runs again for a later page. Removing a handler that isn't attached does
			// nothing.
			listView.ItemClick -= listView_ItemClick;
			listView.ItemClick += listView_ItemClick;
			listView.Scroll -= listView_Scroll;
			listView.Scroll += listView_Scroll;
			// A new adapter puts the list back at the top, so this moves it to row index
			// startCount - 1, near where the new page begins. For example, startCount 11 selects
			// row 10.
			if (listCount.enableAutoScrollLoad) {
				listView.SetSelection(listCount.startCount - 1);
			}
			
			// Picks the banner slot for each known content type; any other value leaves bannerID
			// as it was.
			if (contype == "PH"){
			
				bannerID =  "DigitalMediaBan2";
			
			}else if (contype == "DP"){
			
				bannerID =  "DigitalMediaBan3";
			
			}else if (contype == "3D"){
			
				bannerID =  "DigitalMediaBan4";
			
			}else if (contype == "DPM"){
			
				bannerID =  "DigitalMediaBan5";
			
			}else if (contype == "SH"){
			
				bannerID =  "DigitalMediaBan6";
			
			}else if (contype == "PF"){
			
				bannerID =  "DigitalMediaBan7";
			
			}


			
			Boolean tabFlag = false;
			WebView _wv = FindViewById<WebView>(Resource.Id.wvAd);
			DisplayMetrics dm = this.Resources.DisplayMetrics;
			int dw = dm.WidthPixels;
			int dh = dm.HeightPixels;
			float logicalDensity = this.Resources.DisplayMetrics.Density;
			// Sets the banner to 90 dp in pixels, rounded: density 2.0 gives 180.5, stored as 180
			// px.
			_wv.LayoutParameters.Height = (int) (90 * logicalDensity + 0.5f);
			// A low density with large pixel dimensions is treated as a tablet, which gets a fixed
			// 160 px banner and the tablet banner call. For example, density 1.0 at 800x1280
			// counts as a tablet.
			if (logicalDensity < 1.5 && dw >= 700 && dh >= 950) {
				tabFlag = true;
				_wv.LayoutParameters.Height = 160;
			}
			adBannerHandler _addbannerhanlder = new adBannerHandler();
			_addbannerhanlder.getAdbannerlink(bannerID);
			string bannerlinkURL = adBannerHandler.bannerLinkURL ;
			if (tabFlag) {
				_addbannerhanlder.showTabAdBanner (this, _wv, bannerID);
			}
			else {
				_addbannerhanlder.showAdBanner (this, _wv, bannerID);
			}
			
			
			Button btnArea;
			btnArea = FindViewById<Button> (Resource.Id.hnbareaBtn);
			btnArea.Text = btnAreaText;
			// Divides before multiplying, in integers: a width of 1080 gives 10 * 28 = 280 px, and
			// any width below 100 gives 0.
			btnArea.LayoutParameters.Width = (dw / 100) * 28;
			if (!_buttonClicksSet)
			btnArea.Click += delegate(object sender, EventArgs e) {
				listCount.enableAutoScrollLoad = false;
				TransSearch.searchType = "Digital Media";
				TransSearch.searchsubType = contype;
				TransSearch.searchField = "area";
				StartActivity(typeof(TransSearch));
			};
			
			Button btnAll;
			btnAll = FindViewById<Button> (Resource.Id.hnballBtn);
			btnAll.LayoutParameters.Width = (dw / 100) * 28;
			if (!_buttonClicksSet)
			btnAll.Click += delegate(object sender, EventArgs e) {
				// Resets the paging window and clears both filters, then starts a new instance;
				// because startCount is 0, its getList replaces the accumulated list.
				listCount.startCount = 0;
				listCount.endCount = 0;
				listCount.enableAutoScrollLoad = true;
				area = "";
				alpha = "";
				StartActivity(typeof(digitalMediaList));
			};

			Button btnAlpha;
			btnAlpha = FindViewById<Button> (Resource.Id.hnbalphaBtn);
			btnAlpha.Text = btnAlphaText;
			btnAlpha.LayoutParameters.Width = (dw / 100) * 28;
			if (!_buttonClicksSet)
			btnAlpha.Click += delegate(object sender, EventArgs e) {
				listCount.enableAutoScrollLoad = false;
				TransSearch.searchType = "Digital Media";
				TransSearch.searchsubType = contype;
				TransSearch.searchField = "alpha";
				StartActivity(typeof(TransSearch));
			};
			_buttonClicksSet = true;
			_progDialog.Hide();
		}
		void listView_Scroll (object sender, AbsListView.ScrollEventArgs e)
		{
			// Loads more when the last visible position plus one equals endCount and loading is
			// on. For example, with endCount 10 and incCount 10, seeing position 9 moves the
			// window to startCount 11 and endCount 11 + 9 = 20.
			if (e.View.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad) {
				_progDialog = ProgressDialog.Show( this, activitySpinner._loadingTitle, activitySpinner._loadingText, true );
				listCount.startCount = listCount.endCount + 1;
				listCount.endCount = listCount.startCount + (listCount.incCount - 1);
				getList();
			}
		}
		void listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			// StartActivity returns without waiting for the detail screen, so the spinner is
			// hidden right after it is shown.
			_progDialog = ProgressDialog.Show( this, activitySpinner._loadingTitle, activitySpinner._loadingText, true );
			hbcontentList listItem = listAdapter.GetItemAtPosition (e.Position);
			Intent intent = new Intent ();
			intent.SetClass (this, typeof(digitalMediaView));
			intent.AddFlags (ActivityFlags.NewTask);
			// Sends contentID as a string, together with contype and Heading, to the detail
			// screen.
			intent.PutExtra ("contentID", listItem.contentID);
			intent.PutExtra ("contype", contype);
			intent.PutExtra ("Heading", Heading);
			StartActivity (intent);
			_progDialog.Hide();
		}
		
		public override void OnBackPressed ()
		{
			// After the base back handling, this explicitly opens commonHome with sectionType
			// "Digital Media".
			base.OnBackPressed ();
			new resumeService(this).onBack();
			Intent intent = new Intent ();
			intent.SetClass (this, typeof(commonHome));
			intent.AddFlags (ActivityFlags.NewTask);
			intent.PutExtra ("sectionType", "Digital Media");
			StartActivity (intent);
		}
		/// <summary>
		/// OnResume, OnPause and OnStop each hand the event to a new resumeService bound to this
		/// activity.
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
		protected override void OnStop ()
		{
			base.OnStop ();
			new resumeService(this).onStop();
		}
	}
	/// <summary>
	/// Data contract for rows returned by "digitalmediaapi". For string properties whose getter
	/// checks for emptiness, a null or empty value is read as "", except the two image URLs, which
	/// fall back to default paths. The number and bool properties are plain fields with no
	/// defaulting.
	/// </summary>
	[DataContract( Name="digitalmediaapi")]
	public class T_MAS_DIGITAL_MEDIA_SERVICES_SS
    {
		private string _contentType;
		private string _contentName;
		private string _contentDescription;
		private string _contentImageURL;
		private string _contentLogoImageURL;
		private string _contentHours;
		private string _contentDeals;
		private string _contentEmail;
		private string _contentAltEmail;
		private string _contentTelNo;
		private string _contentTelNo2;
		private string _contentFaxNo;
		private string _contentVenue;
		private string _contentArea;
		private string _contentLocation;
		private string _contentGMapIframe;
		private int _priorityNo;
		private Boolean _IsVerified;
		private Boolean _isclient;
		private string _bannerimage;
		private string _sideimage;
		private string _bannerlinkURL;
		private string _contentWeb;
		private Boolean _ismobclient;
		private int _mobpriorityno;
		private string _appcontentImageURL;
		private string _appcontentHours;
		private double _loclat;
		private double _loclong;
		private string _postalcode;

		/// <summary>
		/// ID is a string here while contentID is an int; getList copies both into the list item
		/// type.
		/// </summary>
		[DataMember(Name="ID")]
		public string ID { get; set; }
		[DataMember(Name="contentID")]
		public int contentID { get; set; }
		[DataMember(Name="contentType")]
		public string contentType {
			get
			{
				if (string.IsNullOrEmpty(_contentType))
					return "";
				
				return _contentType;
			}
			set
			{
				_contentType = value;
			}
		}
		[DataMember(Name="contentName")]
		public string contentName {
			get
			{
				if (string.IsNullOrEmpty(_contentName))
					return "";
				
				return _contentName;
			}
			set
			{
				_contentName = value;
			}
		}
		[DataMember(Name="contentDescription")]
		public string contentDescription {
			get
			{
				if (string.IsNullOrEmpty(_contentDescription))
					return "";
				
				return _contentDescription;
			}
			set
			{
				_contentDescription = value;
			}
		}
		[DataMember(Name="contentImageURL")]
		public string contentImageURL {
			get
			{
				// An empty value becomes the detail-view icon path instead of "".
				if (string.IsNullOrEmpty(_contentImageURL))
					return "/images/appdetailviewicon.png";
				
				return _contentImageURL;
			}
			set
			{
				_contentImageURL = value;
			}
		}
		[DataMember(Name="contentLogoImageURL")]
		public string contentLogoImageURL {
			get
			{
				if (string.IsNullOrEmpty(_contentLogoImageURL))
					return "";
				
				return _contentLogoImageURL;
			}
			set
			{
				_contentLogoImageURL = value;
			}
		}
		[DataMember(Name="contentHours")]
		public string contentHours {
			get
			{
				if (string.IsNullOrEmpty(_contentHours))
					return "";
				
				return _contentHours;
			}
			set
			{
				_contentHours = value;
			}
		}
		[DataMember(Name="contentDeals")]
		public string contentDeals {
			get
			{
				if (string.IsNullOrEmpty(_contentDeals))
					return "";
				
				return _contentDeals;
			}
			set
			{
				_contentDeals = value;
			}
		}
		[DataMember(Name="contentEmail")]
		public string contentEmail {
			get
			{
				if (string.IsNullOrEmpty(_contentEmail))
					return "";
				
				return _contentEmail;
			}
			set
			{
				_contentEmail = value;
			}
		}
		[DataMember(Name="contentAltEmail")]
		public string contentAltEmail {
			get
			{
				if (string.IsNullOrEmpty(_contentAltEmail))
					return "";
				
				return _contentAltEmail;
			}
			set
			{
				_contentAltEmail = value;
			}
		}
		[DataMember(Name="contentTelNo")]
		public string contentTelNo {
			get
			{
				if (string.IsNullOrEmpty(_contentTelNo))
					return "";
				
				return _contentTelNo;
			}
			set
			{
				_contentTelNo = value;
			}
		}
		[DataMember(Name="contentTelNo2")]
		public string contentTelNo2 {
			get
			{
				if (string.IsNullOrEmpty(_contentTelNo2))
					return "";
				
				return _contentTelNo2;
			}
			set
			{
				_contentTelNo2 = value;
			}
		}
		[DataMember(Name="contentFaxNo")]
		public string contentFaxNo {
			get
			{
				if (string.IsNullOrEmpty(_contentFaxNo))
					return "";
				
				return _contentFaxNo;
			}
			set
			{
				_contentFaxNo = value;
			}
		}
		[DataMember(Name="contentVenue")]
		public string contentVenue {
			get
			{
				if (string.IsNullOrEmpty(_contentVenue))
					return "";
				
				return _contentVenue;
			}
			set
			{
				_contentVenue = value;
			}
		}
		[DataMember(Name="contentArea")]
		public string contentArea {
			get
			{
				if (string.IsNullOrEmpty(_contentArea))
					return "";
				
				return _contentArea;
			}
			set
			{
				_contentArea = value;
			}
		}
		[DataMember(Name="contentLocation")]
		public string contentLocation {
			get
			{
				if (string.IsNullOrEmpty(_contentLocation))
					return "";
				
				return _contentLocation;
			}
			set
			{
				_contentLocation = value;
			}
		}
		[DataMember(Name="contentGMapIframe")]
		public string contentGMapIframe {
			get
			{
				if (string.IsNullOrEmpty(_contentGMapIframe))
					return "";
				
				return _contentGMapIframe;
			}
			set
			{
				_contentGMapIframe = value;
			}
		}
		[DataMember(Name="priorityNo")]
		public int priorityNo {
			
			get
			{
				return _priorityNo;
			}
			set
			{
				_priorityNo = value;
			}
		}
		[DataMember(Name="IsVerified")]
		public Boolean IsVerified {
			
			get
			{
				return _IsVerified;
			}
			set
			{
				_IsVerified = value;
			}
		}
		[DataMember(Name="IsClient")]
		public Boolean IsClient {
			
			get
			{
				return _isclient;
			}
			set
			{
				_isclient = value;
			}
		}
		[DataMember(Name="")]
		public string bannerimage {
			
			get
			{
				if (string.IsNullOrEmpty(_bannerimage))
					return "";
				
				return _bannerimage;
			}
			set
			{
				_bannerimage = value;
			}
		}
		[DataMember(Name="sideimage")]
		public string sideimage {
			
			get
			{
				if (string.IsNullOrEmpty(_sideimage))
					return "";
				
				return _sideimage;
			}
			set
			{
				_sideimage = value;
			}
		}
		[DataMember(Name="bannerlinkURL")]
		public string bannerlinkURL {
			
			get
			{
				if (string.IsNullOrEmpty(_bannerlinkURL))
					return "";
				
				return _bannerlinkURL;
			}
			set
			{
				_bannerlinkURL = value;
			}
		}
		[DataMember(Name="contentWeb")]
		public string contentWeb {
			
			get
			{
				if (string.IsNullOrEmpty(_contentWeb))
					return "";
				
				return _contentWeb;
			}
			set
			{
				_contentWeb = value;
			}
		}
		[DataMember(Name="IsMobClient")]
		public Boolean IsMobClient {
			
			get
			{
				return _ismobclient;
			}
			set
			{
				_ismobclient = value;
			}
		}
		[DataMember(Name="Mob_priorityNo")]
		public int Mob_priorityNo {
			
			get
			{
				return _mobpriorityno;
			}
			set
			{
				_mobpriorityno = value;
			}
		}
		[DataMember(Name="appcontentImageURL")]
		public string appcontentImageURL {
			get
			{
				// An empty value becomes the list icon path, which displayList adds to the file
				// server prefix.
				if (string.IsNullOrEmpty(_appcontentImageURL))
					return "/images/applisticon.png";
				
				return _appcontentImageURL;
			}
			set
			{
				_appcontentImageURL = value;
			}
		}
		[DataMember(Name="appcontentHours")]
		public string appcontentHours {
			get
			{
				if (string.IsNullOrEmpty(_appcontentHours))
					return "";
				
				return _appcontentHours;
			}
			set
			{
				_appcontentHours = value;
			}
		}
		/// <summary>
		/// Together with locLong, this gives the coordinates used by calculateDistance in
		/// displayList.
		/// </summary>
		[DataMember(Name="locLat")]
		public double locLat {
			get
			{
				return _loclat;
			}
			set
			{
				_loclat = value;
			}
		}
		[DataMember(Name="locLong")]
		public double locLong {
			get
			{
				return _loclong;
			}
			set
			{
				_loclong = value;
			}
		}
		
		/// <summary>
		/// getList doesn't copy this property into the list item.
		/// </summary>
		[DataMember(Name="postalcode")]
		public string postalcode {
			get
			{
				if (string.IsNullOrEmpty(_postalcode))
					return "";
				
				return _postalcode;
			}
			set
			{
				_postalcode = value;
			}
		}
	}
}
