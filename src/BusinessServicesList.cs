/*
 * Shows a paged list of business entries from the "busserviceapi" API, filtered by content type,
 * area and starting letter taken from the launching intent. OnCreate normalises the filters, shows
 * a spinner and fetches only if the connectivity check passes. getList posts the location and the
 * page window from the shared listCount counters, copies up to incCount records, and either
 * appends them to the static _azureList or replaces it. displayList then rebuilds the adapter over
 * every loaded row and wires up the list events, the ad banner and the filter buttons. Scrolling
 * to the last loaded row moves the window forward and calls getList again. business_services is
 * the response record; most of its string getters turn null or empty into "" or a default image
 * path.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.WindowsAzure;
using Microsoft.WindowsAzure.MobileServices;

using System.Runtime.Serialization;
using System.Net.Http;
using Android.Webkit;
using Android.Text;

namespace mitaVo
{
	[Activity (Label = "", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class BusinessServicesList : Activity {
		/// <summary>
		/// Reassigned whenever a scroll load or an item click shows a new spinner; each path hides
		/// the dialog it currently holds.
		/// </summary>
		private ProgressDialog _progDialog;
		/// <summary>
		/// Static, so loaded pages survive across instances of this activity; getList appends to it
		/// for later pages and replaces it on the first page.
		/// </summary>
		public static List<business_services> _azureList;
		public List<business_services> _busList;
		public static int totalListCount;
		public static string area;
		public static string conType;
		public static string Heading;
		public static string alpha;
		/// <summary>
		/// Read in OnBackPressed to choose which section the home screen opens.
		/// </summary>
		public static string isfrom;
		private String btnAreaText;
		private String btnAlphaText;
		private BusinessServicesDefault listAdapter;
		/// <summary>
		/// displayList runs after every page load. The button Click handlers are lambdas, which
		/// cannot be detached with -= like the named list handlers, so this flag makes sure they
		/// are attached only on the first pass.
		/// </summary>
		private bool _clicksBound;

		/// <summary>
		/// Rebuilt from the whole of _azureList on every displayList call, not just from the newest
		/// page.
		/// </summary>
		public List<BScontentList> _contentName;

		protected override void OnCreate (Bundle bundle) {
			base.OnCreate (bundle);
			CurrentPlatform.Init ();

			SetContentView (Resource.Layout.BusinessServicesHome);
			area = Intent.GetStringExtra ("searchArea");
			alpha = Intent.GetStringExtra ("searchAlpha");
			conType = Intent.GetStringExtra ("passcontentType");
			Heading = Intent.GetStringExtra ("Heading");

			Title = Heading;
			new actionBarHandler (this);

			// An empty value and "Area - All" both mean no area filter: the API gets "" and the
			// button shows "Area". Any other value is sent as-is and becomes the button text.
			if (area == "" || area == "Area - All") {
				btnAreaText = "Area";
				area = "";
			} else {
				btnAreaText = area;
			}
			// Same rule for the letter filter: "" or "A - Z" means no filter and leaves the
			// default label.
			if (alpha == "" || alpha == "A - Z") {
				btnAlphaText = "A - Z";
				alpha = "";
			} else {
				btnAlphaText = alpha;
			}
			//show loading spinner
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);		
			new resumeService (this).onCreate ();
			checkInternet ck = new checkInternet ();
			bool chkInternet = ck.isInetPerfect (this, ConnectivityService);
			if (chkInternet == true) {
				getList ();
			} else {
				_progDialog.Hide ();
				ck.showMsgInternet (this);
			}

		}

		private async void getList(){
			// Apostrophes in the filter values are doubled before sending, so "O'Neil" becomes
			// "O''Neil". startno and endno carry the current page window.
			Dictionary<string, string> args = new Dictionary<string, string> () {
				{ "curlat", main._currentLatitude.ToString () },
				{ "curlong", main._currentLongitude.ToString () },
				{ "startno", listCount.startCount.ToString () },
				{ "endno", listCount.endCount.ToString () },
				{ "contentType", conType.Replace("'", "''") },
				{ "searchArea", area.Replace("'", "''")},
				{ "searchAlpha", alpha.Replace("'", "''")}
			};

			IEnumerable<business_services> dr;
			try {
				dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<business_services>>("busserviceapi",  HttpMethod.Post, args);
			} catch (Exception ex) {
				Console.WriteLine (ex.ToString ());
				_progDialog.Hide ();
				return;
			}
			// An empty page turns off scroll-triggered loading, so reaching the bottom does not
			// keep refetching. Any non-empty page turns it back on.
			if (dr.Count () == 0) {
				listCount.enableAutoScrollLoad = false;
			} else {
				listCount.enableAutoScrollLoad = true;
			}
			_busList = new List<business_services>();
			// Copies at most incCount records field by field. When the response is shorter,
			// ElementAt throws past the end and the catch breaks out. For example, 4 records with
			// incCount 10 gives 4 entries.
			for (int i = 0; i < listCount.incCount; i++) {
				try{
					business_services c = new business_services();
					c.id = dr.ElementAt (i).id;
					c.content = dr.ElementAt (i).content;
					c.contentType = dr.ElementAt (i).contentType;
					c.contentId = dr.ElementAt (i).contentId;
					c.contentName = dr.ElementAt (i).contentName;
					c.contentLogoImageURL = dr.ElementAt (i).contentLogoImageURL;
					c.contentDescription = dr.ElementAt (i).contentDescription;
					c.contentHours = dr.ElementAt (i).contentHours;
					c.contentDeals = dr.ElementAt (i).contentDeals;
					c.contentFacts = dr.ElementAt (i).contentFacts;
					c.contentAltEmail = dr.ElementAt (i).contentAltEmail;
					c.contentEmail = dr.ElementAt (i).contentEmail;
					c.contentTelNo = dr.ElementAt (i).contentTelNo;
					c.contentTelNo2 = dr.ElementAt (i).contentTelNo2;
					c.contentFaxNo = dr.ElementAt (i).contentFaxNo;
					c.contentLocation = dr.ElementAt (i).contentLocation;
					c.contentArea = dr.ElementAt (i).contentArea;
					c.contentGMapIframe = dr.ElementAt (i).contentGMapIframe;
					c.priorityNo = dr.ElementAt (i).priorityNo;
					c.contentImageURL = dr.ElementAt (i).contentImageURL;
					c.IsVerified = dr.ElementAt (i).IsVerified;
					c.IsClient = dr.ElementAt (i).IsClient;
					c.sideadimage = dr.ElementAt (i).sideadimage;
					c.adimage = dr.ElementAt (i).adimage;
					c.Advtimage_link = dr.ElementAt (i).Advtimage_link;
					c.contentwebsite = dr.ElementAt (i).contentwebsite;
					c.IsMobClient = dr.ElementAt (i).IsMobClient;
					c.Mob_PriorityNo = dr.ElementAt (i).Mob_PriorityNo;
					c.appcontentLogoImageURL = dr.ElementAt (i).appcontentLogoImageURL;
					c.loclat = dr.ElementAt (i).loclat;
					c.loclong = dr.ElementAt (i).loclong;
					_busList.Add (c);
				}catch (Exception ex) {
					Console.WriteLine (ex.ToString ());
					break;
				}
			}

			// A startCount above zero means a later page, which is appended. Zero means a first
			// load or a reset, so the list is replaced.
			if (listCount.startCount > 0) {
				_azureList.AddRange (_busList);
			} else {
				_azureList = _busList;
			}	
			_busList = new List<business_services> ();
			displayList ();
		}
		private void displayList () {
			// _busList now refers to the same list object as _azureList, not a copy.
			_busList = _azureList;
			_contentName = new List<BScontentList>();
			foreach (var name in _busList) {
				var ld = new BScontentList ();
				ld.contentName = name.contentName;
				ld.contentID = name.contentId;
				ld.cuisineName = name.contentArea;
				// The icon URL is the file server base plus the record's relative path. A record
				// without an app logo falls back to the getter's default
				// "/images/applisticon.png".
				ld.restIcon = splashActivity.fileServerURL + name.appcontentLogoImageURL;
				ld.restComment = "lanmenix";
				// Distance is worked out from the record's coordinates by calculateDistance: the
				// text form is shown in the row and the numeric form is kept on the model.
				calculateDistance cal = new calculateDistance (name.loclat, name.loclong);
				ld.contentKms = cal.strDistance ();
				ld.contentNoKms = cal.intDistance ();
				_contentName.Add (ld);
			}				
			// A new adapter over all accumulated rows replaces the old one, so the list resets its
			// position; the selection below restores it.
			listAdapter = new BusinessServicesDefault (this, _contentName);				
			var _listView = FindViewById<ListView> (Resource.Id.bsListView);
			_listView.Adapter = listAdapter;
			// Removing before adding keeps exactly one subscription of each named handler, even
			// though this method runs once per page.
			_listView.ItemClick -= listView_ItemClick;
			_listView.ItemClick += listView_ItemClick;
			_listView.Scroll -= listView_Scroll;
			_listView.Scroll += listView_Scroll;
			// After a load that returned data, the list jumps to row startCount - 1. For example,
			// a startCount of 11 selects index 10, the last row of the previous page, so the
			// reader keeps their place.
			if (listCount.enableAutoScrollLoad) {
				_listView.SetSelection (listCount.startCount - 1);
			}

			string bannerpos = "LakBAN6";
			bool isTablet = false;
			WebView _addView = FindViewById<WebView> (Resource.Id.adWebView);
			DisplayMetrics metrics = Resources.DisplayMetrics;
			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;
			float densityDpi = this.Resources.DisplayMetrics.Density;
			// The banner is 90 dp, converted to pixels with rounding: at density 2.0 that is
			// 180.5, truncated to 180.
			_addView.LayoutParameters.Height = (int)(90 * densityDpi + 0.5f);
			// Treated as a tablet when density is below 1.5 and the screen is at least 700×950
			// pixels. Tablets get a fixed 160-pixel height and the tablet banner variant.
			if (densityDpi < 1.5 && width >= 700 && height >= 950) {
				isTablet = true;
				_addView.LayoutParameters.Height = 160;
			}
			var bsadbanner = new adBannerHandler ();
			bsadbanner.getAdbannerlink (bannerpos);
			var Url = adBannerHandler.bannerLinkURL;
			if (isTablet) {
				bsadbanner.showTabAdBanner (this, _addView, bannerpos);
			} else {
				bsadbanner.showAdBanner (this, _addView, bannerpos);
			}

			Button btnArea = FindViewById<Button> (Resource.Id.BSbtnArea);
			btnArea.SetText (btnAreaText, TextView.BufferType.Normal);
			// Integer division runs first, so a 1080-pixel screen gives 10 * 28 = 280. That is
			// about 28% of the width, slightly less when the width is not a multiple of 100.
			btnArea.LayoutParameters.Width = width / 100 * 28;
			// Turns off auto loading and sets the shared search fields that homeNGardenSearch
			// reads, with "area" as the field, before opening the search screen.
			if (!_clicksBound) btnArea.Click += (e, o) => {
				listCount.enableAutoScrollLoad = false;
				homeNGardenSearch.searchType = "BusinessServices";
				homeNGardenSearch.searchsubType = "BusinessServices";
				homeNGardenSearch.searchField = "area";
				StartActivity (typeof(homeNGardenSearch));
			};
			Button btnReset = FindViewById<Button> (Resource.Id.BSbtnReset);
			btnReset.LayoutParameters.Width = width / 100 * 28;
			// Reset zeroes the page window and turns auto loading back on. It then relaunches this
			// activity with empty filters, keeping the content type and title, so the next getList
			// replaces the list.
			if (!_clicksBound) btnReset.Click += (e, o) => {
				listCount.startCount = 0;
				listCount.endCount = 0;
				listCount.enableAutoScrollLoad = true;
				var busLIntent = new Intent ();
				busLIntent.SetClass (this, typeof(BusinessServicesList));
				busLIntent.AddFlags (ActivityFlags.NewTask);
				busLIntent.PutExtra ("searchArea", "");
				busLIntent.PutExtra ("searchAlpha", "");
				busLIntent.PutExtra ("passcontentType", BusinessServicesList.conType);	
				busLIntent.PutExtra ("Heading", Title); 
				StartActivity (busLIntent);
			};
			Button btnAlpha = FindViewById<Button> (Resource.Id.BSbtnDummy);
			btnAlpha.SetText (btnAlphaText, TextView.BufferType.Normal);
			btnAlpha.LayoutParameters.Width = width / 100 * 28;
			// Same as the area button, but asks for the "alpha" search field.
			if (!_clicksBound) btnAlpha.Click += (e, o) =>
			{
				listCount.enableAutoScrollLoad = false;
				homeNGardenSearch.searchType = "BusinessServices";
				homeNGardenSearch.searchsubType = "BusinessServices";
				homeNGardenSearch.searchField = "alpha";
				StartActivity (typeof(homeNGardenSearch));
			};
			// Set after the first pass so later page loads skip the lambda subscriptions above.
			_clicksBound = true;
			_progDialog.Hide ();
		}

		private void listView_Scroll (object sender, AbsListView.ScrollEventArgs e) {
			var lastItemPosition = e.View.LastVisiblePosition;
			// Fires when the last visible index plus one equals endCount, meaning the final loaded
			// row is on screen. With endCount 10 and incCount 10, position 9 triggers startCount
			// 11 and endCount 20; the new endCount keeps the event from firing again for the same
			// row.
			if (lastItemPosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad) {
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				listCount.startCount = listCount.endCount + 1;
				listCount.endCount = listCount.startCount + listCount.incCount - 1;
				getList ();
			}
		}

		/// <summary>
		/// Opens the detail screen for the tapped row, passing its contentID along with the current
		/// content type and title.
		/// </summary>
		private void listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e) {
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			var itemClicked = listAdapter.GetItemAtPosition (e.Position);
			var detailIntent = new Intent ();
			detailIntent.SetClass (this, typeof(BusinessServicesView));
			detailIntent.AddFlags (ActivityFlags.NewTask);
			detailIntent.PutExtra ("contentID", itemClicked.contentID);
			detailIntent.PutExtra ("passcontentType", conType);
			detailIntent.PutExtra ("Heading", Title); 
			StartActivity (detailIntent);
			_progDialog.Hide ();
		}

		/// <summary>
		/// After the base handling and the resumeService notice, opens commonHome with a section
		/// chosen by isfrom: "HomeAppli" maps to "Home and Garden" and anything else, including
		/// null, maps to "Business Services".
		/// </summary>
		public override void OnBackPressed () {
			base.OnBackPressed ();
			new resumeService (this).onBack ();
			var intent = new Intent (); 
			if (isfrom == "HomeAppli") { intent.PutExtra ("sectionType", "Home and Garden"); }
		    else {  intent.PutExtra ("sectionType", "Business Services"); }
			intent.SetClass (this, typeof(commonHome));
			StartActivity (intent); 
		}
		/// <summary>
		/// Each lifecycle override calls the base method first and then passes the event to a new
		/// resumeService instance.
		/// </summary>
		protected override void OnResume () {
			base.OnResume ();
			new resumeService (this).onResume ();
		}
		protected override void OnPause () {
			base.OnPause ();
			new resumeService (this).onPause ();
		}
		protected override void OnStop () {
			base.OnStop ();
			new resumeService (this).onStop ();
		}
	}
	/// <summary>
	/// Each DataMember name matches a key in the API response. Numeric and boolean members keep
	/// their default of 0 or false when a key is missing.
	/// </summary>
	[DataContract (Name="busserviceapi")]
	public class business_services {
		private string _content;
		private string _contentType;
		private string _contentId;
		private string _contentName;
		private string _contentLogoImageURL;
		private string _contentDescription;
		private string _contentHours;
		private string _contentDeals;
		private string _contentFacts;
		private string _contentEmail;
		private string _contentAltEmail;
		private string _contentTelNo;
		private string _contentTelNo2;
		private string _contentFaxNo;
		private string _contentLocation;
		private string _contentArea;
		private string _contentGMapIframe;
		private int _priorityNo;
		private string _contentImageURL;
		private bool _isverified;
		private bool _isclient;
		private string _sideadimage;
		private string _adimage;
		private string _Advtimage_link;
		private string _contentwebsite;
		private bool _ismobclient;
		private int _Mob_PriorityNo;
		private string _appcontentLogoImageURL;
		private double _loclat;
		private double _loclong;

		[DataMember (Name = "id")]
		public string id { get; set; }
		[DataMember (Name = "content")]
		public string content {
			get
			{
				// String getters return "" for null or empty values, so callers can use them
				// without null checks.
				if (string.IsNullOrEmpty (_content))
					return "";
				return _content;
			}
			set { _content = value; }
		}
		[DataMember (Name = "contentType")]
		public string contentType {
			get
			{
				if (string.IsNullOrEmpty (_contentType))
					return "";
				return _contentType;
			}
			set { _contentType = value; }
		}
		[DataMember (Name = "contentId")]
		public string contentId {
			get
			{
				if (string.IsNullOrEmpty (_contentId))
					return "";
				return _contentId;
			}
			set { _contentId = value; }
		}
		[DataMember (Name = "contentName")]
		public string contentName {
			get
			{
				if (string.IsNullOrEmpty (_contentName))
					return "";
				return _contentName;
			}
			set { _contentName = value; }
		}
		[DataMember (Name = "contentLogoImageURL")]
		public string contentLogoImageURL {
			get
			{
				// An empty logo falls back to a fixed relative image path instead of "".
				if (string.IsNullOrEmpty (_contentLogoImageURL))
					return "/images/appdetailviewicon.png";
				return _contentLogoImageURL;
			}
			set { _contentLogoImageURL = value; }
		}
		[DataMember (Name = "contentDescription")]
		public string contentDescription {
			get
			{
				if (string.IsNullOrEmpty (_contentDescription))
					return "";
				return _contentDescription;
			}
			set { _contentDescription = value; }
		}
		[DataMember (Name = "contentHours")]
		public string contentHours {
			get
			{
				if (string.IsNullOrEmpty (_contentHours))
					return "";
				return _contentHours;
			}
			set { _contentHours = value; }
		}
		[DataMember (Name = "contentDeals")]
		public string contentDeals {					
			get
			{
				if (string.IsNullOrEmpty (_contentDeals))
					return "";
				return _contentDeals;
			}
			set { _contentDeals = value; }
		}
		[DataMember (Name = "contentFacts")]
		public string contentFacts {
			get
			{
				if (string.IsNullOrEmpty (_contentFacts))
					return "";
				return _contentFacts;
			}
			set { _contentFacts = value; }
		}
		[DataMember (Name = "contentEmail")]
		public string contentEmail {
			get
			{
				if (string.IsNullOrEmpty (_contentEmail))
					return "";
				return _contentEmail;
			}
			set { _contentEmail = value; }
		}
		[DataMember (Name = "contentAltEmail")]
		public string contentAltEmail {
			get
			{
				if (string.IsNullOrEmpty (_contentAltEmail))
					return "";
				return _contentAltEmail;
			}
			set { _contentAltEmail = value; }
		}
		[DataMember (Name = "contentTelNo")]
		public string contentTelNo {
			get
			{
				if (string.IsNullOrEmpty (_contentTelNo))
					return "";
				return _contentTelNo;
			}
			set { _contentTelNo = value; }
		}
		[DataMember (Name = "contentTelNo2")]
		public string contentTelNo2 {
			get
			{
				if (string.IsNullOrEmpty (_contentTelNo2))
					return "";
				return _contentTelNo2;
			}
			set { _contentTelNo2 = value; }
		}
		[DataMember (Name = "contentFaxNo")]
		public string contentFaxNo {
			get
			{
				if (string.IsNullOrEmpty (_contentFaxNo))
					return "";
				return _contentFaxNo;
			}
			set { _contentFaxNo = value; }
		}
		[DataMember (Name = "contentLocation")]
		public string contentLocation {
			get
			{
				// Only null is replaced here, so an empty string comes through unchanged, unlike
				// the fields that use IsNullOrEmpty.
				if (_contentLocation == null)
					return "";
				return _contentLocation;
			}
			set { _contentLocation = value; }
		}
		[DataMember (Name = "contentArea")]
		public string contentArea {
			get
			{
				if (string.IsNullOrEmpty (_contentArea))
					return "";
				return _contentArea;
			}
			set { _contentArea = value; }
		}
		[DataMember (Name = "contentGMapIframe")]
		public string contentGMapIframe {
			get
			{
				if (string.IsNullOrEmpty (_contentGMapIframe))
					return "";
				return _contentGMapIframe;
			}
			set { _contentGMapIframe = value; }
		}
		[DataMember (Name = "priorityNo")]
		public int priorityNo {
			get
			{
				return _priorityNo;
			}
			set { _priorityNo = value; }
		}
		[DataMember (Name = "contentImageURL")]
		public string contentImageURL {
			get
			{
				if (string.IsNullOrEmpty (_contentImageURL))
					return "";
				return _contentImageURL;
			}
			set { _contentImageURL = value; }
		}
		[DataMember (Name = "IsVerified")]
		public bool IsVerified {
			get
			{
				return _isverified;
			}
			set { _isverified = value; }
		}
		[DataMember (Name = "IsClient")]
		public bool IsClient {
			get
			{
				return _isclient;
			}
			set { _isclient = value; }
		}
		[DataMember (Name = "sideadimage")]
		public string sideadimage {
			get
			{
				if (string.IsNullOrEmpty (_sideadimage))
					return "";
				return _sideadimage;
			}
			set { _sideadimage = value; }
		}
		[DataMember (Name = "adimage")]
		public string adimage {
			get
			{
				if (string.IsNullOrEmpty (_adimage))
					return "";
				return _adimage;
			}
			set { _adimage = value; }
		}
		[DataMember (Name = "Advtimage_link")]
		public string Advtimage_link {
			get
			{
				if (string.IsNullOrEmpty (_Advtimage_link))
					return "";
				return _Advtimage_link;
			}
			set { _Advtimage_link = value; }
		}
		[DataMember (Name = "contentwebsite")]
		public string contentwebsite {
			get
			{
				if (string.IsNullOrEmpty (_contentwebsite))
					return "";
				return _contentwebsite;
			}
			set { _contentwebsite = value; }
		}
		[DataMember (Name = "IsMobClient")]
		public bool IsMobClient {
			get
			{
				return _ismobclient;
			}
			set { _ismobclient = value; }
		}
		[DataMember (Name = "Mob_PriorityNo")]
		public int Mob_PriorityNo {
			get
			{
				return _Mob_PriorityNo;
			}
			set { _Mob_PriorityNo = value; }
		}
		[DataMember (Name = "appcontentLogoImageURL")]
		public string appcontentLogoImageURL {
			get
			{
				// The default list icon path is relative; displayList prefixes it with
				// fileServerURL.
				if (string.IsNullOrEmpty (_appcontentLogoImageURL))
					return "/images/applisticon.png";
				return _appcontentLogoImageURL;
			}
			set { _appcontentLogoImageURL = value; }
		}
		[DataMember (Name = "loclat")]
		public double loclat {
			get
			{
				return _loclat;
			}
			set { _loclat = value; }
		}
		[DataMember (Name = "loclong")]
		public double loclong {
			get
			{
				return _loclong;
			}
			set { _loclong = value; }
		}		
	}
}
