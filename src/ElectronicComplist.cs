/*
 * Shows a paged list of electronics listings for the category held in the static contype, fetched
 * from an Azure Mobile Services custom API. OnCreate turns the static area and alpha filters into
 * button captions, checks connectivity and calls getList. getList posts the location, page window
 * and filters, copies the returned rows into t_mas_electronicsServices items, and appends them to
 * or replaces the static _generalazureList before calling displayList. displayList builds adapter
 * rows with distances, shows an ad banner and wires the bottom filter buttons. Scrolling to the
 * end of the loaded rows advances the window in listCount and calls getList again, and tapping a
 * row opens ElectronicCompView.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using Android.Graphics;

using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
	/// <summary>
	/// Category, heading and filters are static fields, so OnCreate reads whatever values they hold
	/// rather than intent extras; the All button clears area and alpha and then restarts this
	/// activity, which picks up the cleared values.
	/// </summary>
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "")]			
	public class ElectronicComplist : Activity
	{
		public static string Heading;
		public static string contype;
		public static string area;
		public static string alpha;
		ProgressDialog _progDialog;
		/// <summary>
		/// Accumulated rows across all loaded pages; being static, it outlives a single instance of
		/// the activity. getList replaces it on the first page (startCount 0) and appends to it on
		/// later pages.
		/// </summary>
		public static List <t_mas_electronicsServices> _generalazureList;
		/// <summary>
		/// Scratch list: getList fills it with one page and then resets it, and displayList later
		/// points it at the accumulated list.
		/// </summary>
		public List <t_mas_electronicsServices> _generalList;
		public static int totalListCount = 0;
		/// <summary>
		/// Kept as a field so listView_ItemClick can look up the tapped row in the adapter most
		/// recently bound.
		/// </summary>
		HairNbeautyDefault listAdapter;
		/// <summary>
		/// Rows bound to the adapter, rebuilt from the whole accumulated list on each displayList
		/// call.
		/// </summary>
		public List<hbcontentList> _contentName;
		/// <summary>
		/// Button captions derived in OnCreate from area and alpha.
		/// </summary>
		string btnAreaText, btnAlphaText;


		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// Initializes the Azure Mobile Services client for Android before any API call is
			// made.
			CurrentPlatform.Init();

			SetContentView(Resource.Layout.ElectronicComplist);

			Title = contype;

			//Calling ActionBar
			new actionBarHandler(this);

			// This spinner is hidden by displayList after a load, by getList when the API call
			// fails, or below when there is no connection.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

			new resumeService(this).onCreate();

			// "Area - All" counts as no filter: area becomes "" and the caption "Area". Any other
			// value is both sent as the filter and shown on the button.
			if (area == "" || area == "Area - All") {btnAreaText = "Area";area = "";} else {btnAreaText = area;}
			// Same rule for alpha, except the caption for no filter stays "A - Z".
			if (alpha == "" || alpha == "A - Z") {btnAlphaText = "A - Z";alpha = "";} else {btnAlphaText = alpha;}

			checkInternet _ci = new checkInternet();
			// Both branches call getList; the filters reach it through the static fields, not as
			// arguments.
			if (_ci.isInetPerfect(this, "connectivity")){
				if (area == "" && alpha =="") {
					getList();
				} else {
					getList();
				}
			} else {
				_progDialog.Hide();
				_ci.showMsgInternet(this);
			}

		}

		/// <summary>
		/// Declared async void, so callers do not wait for it. The code after the await resumes on
		/// the UI context, which is why it can call displayList and touch views directly.
		/// </summary>
		async void getList() {


			Dictionary<string, string>  param = new Dictionary<string, string> ();

			param.Add ("curlat", main._currentLatitude.ToString());
			param.Add ("curlong", main._currentLongitude.ToString());

			// The page bounds come from the shared listCount state, which listView_Scroll advances
			// before each further call.
			param.Add ("startno", listCount.startCount.ToString());
			param.Add ("endno", listCount.endCount.ToString());
			// Single quotes are doubled, the escaping used in SQL string literals, so a'b is sent
			// as a''b.
			param.Add ("contype", contype.ToString ().Replace ("'", "''"));
			param.Add ("searchArea", area.Replace ("'", "''"));
			param.Add ("searchAlpha", alpha.Replace ("'", "''"));

			IEnumerable<t_mas_electronicsServices_SS> dr;
			try {
				// Posts param to the "electronicsphonesapi" API and deserializes the JSON array
				// into contract objects. On any failure it logs the error, hides the spinner and
				// returns, leaving the current list and adapter unchanged.
				dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_electronicsServices_SS>> ("electronicsphonesapi", HttpMethod.Post, param);
			} catch (Exception ex) {
				Console.WriteLine (ex.ToString());
				_progDialog.Hide();
				return;
			}

			// An empty page turns scroll-triggered loading off, so reaching the end stops further
			// requests; any non-empty page turns it back on.
			int totalList = dr.Count();
			if (totalList == 0) {
				listCount.enableAutoScrollLoad = false;
			} else {
				listCount.enableAutoScrollLoad = true;
			}

			_generalList = new List<t_mas_electronicsServices>();

			// Copies up to incCount rows. When the response holds fewer, ElementAt throws at the
			// first missing index and the catch ends the loop, so incCount 10 with 4 rows yields 4
			// items.
			for (int i = 0; i < listCount.incCount; i++) {
				try {
					t_mas_electronicsServices _item = new t_mas_electronicsServices();
					_item.ID = dr.ElementAt (i).ID;
					_item.contentID = dr.ElementAt (i).contentID;
					_item.contentType = dr.ElementAt (i).contentType;
					_item.contentName = dr.ElementAt (i).contentName;
					_item.contentDescription = dr.ElementAt (i).contentDescription;
					_item.contentImageURL = dr.ElementAt (i).contentImageURL;
					_item.contentLogoImageURL = dr.ElementAt (i).contentLogoImageURL;
                    _item.contentHours = dr.ElementAt (i).contentHours;
					_item.contentDeals = dr.ElementAt (i).contentDeals;
					_item.contentEmail = dr.ElementAt (i).contentEmail;
					_item.contentAltEmail = dr.ElementAt (i).contentAltEmail;
					_item.contentTelNo = dr.ElementAt (i).contentTelNo;
					_item.contentTelNo2 = dr.ElementAt (i).contentTelNo2;
					_item.contentFaxNo = dr.ElementAt (i).contentFaxNo;
					_item.contentVenue = dr.ElementAt (i).contentVenue;
					_item.contentLocation = dr.ElementAt (i).contentLocation;
					_item.contentArea = dr.ElementAt (i).contentArea;
					_item.contentGMapIframe = dr.ElementAt (i).contentGMapIframe;
					_item.priorityNo = dr.ElementAt (i).priorityNo;
					_item.IsVerified = dr.ElementAt (i).IsVerified;
					_item.IsClient = dr.ElementAt (i).IsClient;
					_item.sideimage = dr.ElementAt (i).sideimage;
					_item.bannerimage = dr.ElementAt (i).bannerimage;
					_item.bannerlinkURL = dr.ElementAt (i).bannerlinkURL;
					_item.contentWeb = dr.ElementAt (i).contentWeb;
					_item.IsMobClient = dr.ElementAt (i).IsMobClient;
					_item.Mob_priorityNo = dr.ElementAt (i).Mob_priorityNo;
					_item.appcontentImageURL = dr.ElementAt (i).appcontentImageURL;
					_item.appcontentHours = dr.ElementAt (i).appcontentHours;
					_item.locLat = dr.ElementAt (i).locLat;
					_item.locLong = dr.ElementAt (i).locLong;

					_generalList.Add (_item);
				} catch (Exception ex) {
					Console.WriteLine (ex.ToString());
					break;
				}
			}

			// Later pages are appended so the list grows as the user scrolls, while a first page
			// resets it.
			if (listCount.startCount > 0) {
				_generalazureList.AddRange(_generalList);
			} else {
				_generalazureList = _generalList;
			}

			_generalList = new List<t_mas_electronicsServices>();


			displayList ();
		}


		bool _btnHandlersSet;
		/// <summary>
		/// Rebuilds the rows for the whole accumulated list, not just the new page, and binds a
		/// fresh adapter each time it runs, which is once per loaded page.
		/// </summary>
		void displayList () {

			// When contype is empty, the rows are not rebuilt and the adapter receives whatever
			// _contentName already holds.
			if (contype != "") {
				_generalList = _generalazureList;


				_contentName = new List<hbcontentList> ();
				foreach (t_mas_electronicsServices _item in _generalList){
					hbcontentList _allItem = new hbcontentList();


					_allItem.contentName = _item.contentName;
					_allItem.contentID = Convert.ToString(_item.contentID);
					_allItem.cuisineName = _item.contentArea;
					// Icon URL is the server base joined to a relative path; when the API sent no
					// path, the getter's default list icon path is used.
					_allItem.restIcon = splashActivity.fileServerURL + _item.appcontentImageURL;

					// One distance calculation per row, from the item's coordinates, supplies both
					// the text and the numeric distance.
					calculateDistance _cd = new calculateDistance (_item.locLat, _item.locLong);

					_allItem.contentKms = _cd.strDistance();
					_allItem.contentNoKms = _cd.intDistance();

					_contentName.Add (_allItem);

				}
			}
			listAdapter = new HairNbeautyDefault (this, _contentName);
			var listView = FindViewById<ListView>(Resource.Id.list);
			listView.Adapter = listAdapter;
			// Removing a handler before adding it keeps exactly one subscription, even though
			// displayList runs again on the same ListView for every page.
			listView.ItemClick -= listView_ItemClick;
			listView.ItemClick += listView_ItemClick;
			listView.Scroll -= listView_Scroll;
			listView.Scroll += listView_Scroll;


			//was set for best offers but will put all the list list to start from where it left here.
			if (listCount.enableAutoScrollLoad) {
				// The new adapter would otherwise show the list from the top. With startCount 11
				// this selects position 10, the first row after ten already loaded.
				listView.SetSelection((listCount.startCount - 1));  //sets selection to the item which was loaded before new new records.
			}


			//Ad Banner Loading...
			string adPosition = "ElecBAN2";
			bool _isTablet = false;
			WebView myWebView = FindViewById<WebView>(Resource.Id.adView);

			DisplayMetrics metrics = Resources.DisplayMetrics;
			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;
			float density = Resources.DisplayMetrics.Density;

			// 90 dp converted to pixels and rounded: at density 2.0 that is (180 + 0.5) cast to
			// 180 px.
			myWebView.LayoutParameters.Height = (int)((90 * density) + 0.5f);
			// A low-density screen of at least 700 by 950 pixels, such as density 1.0 at 800 by
			// 1280, is treated as a tablet. The banner then gets a fixed 160 px height instead of
			// the dp-based one.
			if (density < 1.5 && width >= 700 && height >= 950) {
				_isTablet = true;
				myWebView.LayoutParameters.Height = 160;
			}

			adBannerHandler _ad = new adBannerHandler ();
			_ad.getAdbannerlink (adPosition);
			string _bannerUrl = adBannerHandler.bannerLinkURL;
			// The same ad position is rendered by the tablet or the phone banner method.
			if (_isTablet) {
				_ad.showTabAdBanner (this, myWebView, adPosition);
			} else {
				_ad.showAdBanner (this, myWebView, adPosition);
			}


			//Bottom Panel

			var btnArea = FindViewById<Button>(Resource.Id.btnArea);
			btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
			// Integer division truncates before scaling: a 1080 px width gives 10 * 28 = 280 px, a
			// little under 28 percent.
			btnArea.LayoutParameters.Width =(width / 100)*28;

			// Handlers are attached only on the first pass. The area button passes the category
			// and field to TransSearch through its static fields and disables auto-loading before
			// leaving.
			if (!_btnHandlersSet) btnArea.Click += delegate {
				listCount.enableAutoScrollLoad = false;
				TransSearch.searchType = "Electronics";
				TransSearch.searchsubType = ElectronicComplist.contype;
				TransSearch.searchField = "area";
				StartActivity (typeof(TransSearch));
			};			

			View btnAll = FindViewById<Button>(Resource.Id.btnAll);
			btnAll.LayoutParameters.Width =(width / 100)*28;

			// Resets the page window and filters, then starts a new instance of this activity.
			// Because startCount is 0 there, its getList replaces the static list instead of
			// appending to it.
			if (!_btnHandlersSet) btnAll.Click += delegate {
				listCount.startCount = 0;
				listCount.endCount = 0;
				listCount.enableAutoScrollLoad = true;
				area = "";
				alpha = "";
				StartActivity (typeof(ElectronicComplist));
			};					
			var btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
			btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
			btnAlpha.LayoutParameters.Width =(width / 100)*28;

			// Same as the area button, but asks TransSearch for the alpha field.
			if (!_btnHandlersSet) btnAlpha.Click += delegate {
				listCount.enableAutoScrollLoad = false;
				TransSearch.searchType = "Electronics";
				TransSearch.searchsubType = ElectronicComplist.contype;
				TransSearch.searchField = "alpha";
				StartActivity (typeof(TransSearch));
			};						
			// Set only after all three subscriptions, so later displayList passes skip all of
			// them.
			_btnHandlersSet = true;

			_progDialog.Hide();

		}



		//Automatic Loading of the list
		void listView_Scroll (object sender, AbsListView.ScrollEventArgs e){
			// Fires when the last visible row closes the window: with endCount 10, that is last
			// visible position 9. Because endCount advances before getList returns, later scroll
			// events at that position no longer match, so one request goes out per page.
			if ( (e.View.LastVisiblePosition+1) == (listCount.endCount) ) {
				if (listCount.enableAutoScrollLoad) {
					_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

					// With endCount 10 and incCount 10, startCount becomes 11 and endCount 20.
					listCount.startCount = listCount.endCount + 1;
					listCount.endCount = listCount.startCount + (listCount.incCount - 1);

					getList();
				}
			}

		}

		/// <summary>
		/// Opens the detail screen for the tapped row, passing its content ID, the category and the
		/// heading as intent extras. StartActivity returns at once, so the spinner is shown and
		/// hidden almost immediately.
		/// </summary>
		void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e) {
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			hbcontentList t = listAdapter.GetItemAtPosition(e.Position);

			Intent _intent = new Intent ();
			_intent.SetClass (this, typeof(ElectronicCompView));
			_intent.AddFlags (ActivityFlags.NewTask);
			_intent.PutExtra ("contentID", t.contentID);
			_intent.PutExtra ("contype", contype);
			_intent.PutExtra ("Heading", Heading);
			this.StartActivity (_intent);
			_progDialog.Hide();
		}


		/// <summary>
		/// After the base call finishes this activity, it starts commonHome as a new task with
		/// sectionType "Electronics".
		/// </summary>
		public override void OnBackPressed() {
			base.OnBackPressed();				

			new resumeService(this).onBack();

			Intent _intent = new Intent ();
			_intent.SetClass (this, typeof(commonHome));
			_intent.AddFlags (ActivityFlags.NewTask);
			_intent.PutExtra ("sectionType", "Electronics");
			this.StartActivity (_intent);

		}



		/// <summary>
		/// Each lifecycle override calls the base method first and then forwards to a new
		/// resumeService for this activity.
		/// </summary>
		protected override void OnResume() {
			base.OnResume();
			new resumeService(this).onResume();
		}

		protected override void OnPause() {
			base.OnPause();
			new resumeService(this).onPause();
		}

		protected override void OnStop() {
			base.OnStop();
			new resumeService(this).onStop();
		}

	}


	//Azure Service
	[DataContract(Name = "electronicsphonesapi")]
	public class t_mas_electronicsServices_SS
	{	
		/// <summary>
		/// DataMember names map the JSON keys of the API response onto these properties. Keys that
		/// are absent leave defaults: null backing strings, 0 for numbers and false for flags.
		/// </summary>
		[DataMember(Name = "ID")]
		public string ID {
			get; set;
		}
		[DataMember(Name = "contentID")]
		public int contentID {
			get; set;
		}
		[DataMember(Name = "contentType")]
		public string contentType {
			// Text getters turn null or empty values into "", so code reading them needs no null
			// checks.
			get {if (string.IsNullOrEmpty (_contentType)) return ""; else	return _contentType;}
			set	{ _contentType = value; }
		}
		private string _contentType;
		[DataMember(Name = "contentName")]
		public string contentName {
			get {if (string.IsNullOrEmpty (_contentName)) return ""; else	return _contentName;}
			set	{ _contentName = value; }
		}
		private string _contentName;
		[DataMember(Name = "contentDescription")]
		public string contentDescription {
			get {if (string.IsNullOrEmpty (_contentDescription)) return "";	else return _contentDescription; }
			set	{ _contentDescription = value; }
		}
		private string _contentDescription;

		[DataMember(Name = "contentImageURL")]
		public string contentImageURL {
			// An empty detail image falls back to a fixed default path instead of "".
			get {if (string.IsNullOrEmpty (_contentImageURL))	return "/images/appdetailviewicon.png";	else return _contentImageURL;}
			set	{ _contentImageURL = value; }
		}
		private string _contentImageURL;

		[DataMember(Name = "contentLogoImageURL")]
		public string contentLogoImageURL {
			get {if (string.IsNullOrEmpty (_contentLogoImageURL))	return "";	else	return _contentLogoImageURL;}
			set	{ _contentLogoImageURL = value; }
		}
		private string _contentLogoImageURL;

		[DataMember(Name = "contentHours")]
		public string contentHours {
			get {if (string.IsNullOrEmpty (_contentHours))	return "";	else	return _contentHours;}
			set	{ _contentHours = value; }
		}
		private string _contentHours;

		[DataMember(Name = "contentDeals")]
		public string contentDeals {
			get {if (string.IsNullOrEmpty (_contentDeals))	return "";	else	return _contentDeals;}
			set	{ _contentDeals = value; }
		}
		private string _contentDeals;

		[DataMember(Name = "contentEmail")]
		public string contentEmail {
			get {if (string.IsNullOrEmpty (_contentEmail))	return "";	else	return _contentEmail;}
			set	{ _contentEmail = value; }
		}
		private string _contentEmail;

		[DataMember(Name = "contentAltEmail")]
		public string contentAltEmail {
			get {if (string.IsNullOrEmpty (_contentAltEmail))	return "";	else	return _contentAltEmail;}
			set	{ _contentAltEmail = value; }
		}
		private string _contentAltEmail;

		[DataMember(Name = "contentTelNo")]
		public string contentTelNo {
			get {if (string.IsNullOrEmpty (_contentTelNo))	return "";	else	return _contentTelNo;}
			set	{ _contentTelNo = value; }
		}
		private string _contentTelNo;

		[DataMember(Name = "contentTelNo2")]
		public string contentTelNo2 {
			get {if (string.IsNullOrEmpty (_contentTelNo2))	return "";	else	return _contentTelNo2;}
			set	{ _contentTelNo2 = value; }
		}
		private string _contentTelNo2;

		[DataMember(Name = "contentFaxNo")]
		public string contentFaxNo {
			get {if (string.IsNullOrEmpty (_contentFaxNo))	return "";	else	return _contentFaxNo;}
			set	{ _contentFaxNo = value; }
		}
		private string _contentFaxNo;
		[DataMember(Name = "contentVenue")]
		public string contentVenue {
			get {if (string.IsNullOrEmpty (_contentVenue))	return "";	else	return _contentVenue;}
			set	{ _contentVenue = value; }
		}
		private string _contentVenue;
		[DataMember(Name = "contentArea")]
		public string contentArea {
			get {if (string.IsNullOrEmpty (_contentArea))	return "";	else	return _contentArea;}
			set	{ _contentArea = value; }
		}
		private string _contentArea;
		[DataMember(Name = "contentLocation")]
		public string contentLocation {
			get {if (string.IsNullOrEmpty (_contentLocation))	return "";	else	return _contentLocation;}
			set	{ _contentLocation = value; }
		}
		private string _contentLocation;
		[DataMember(Name = "contentGMapIframe")]
		public string contentGMapIframe {
			get {if (string.IsNullOrEmpty (_contentGMapIframe))	return "";	else	return _contentGMapIframe;}
			set	{ _contentGMapIframe = value; }
		}
		private string _contentGMapIframe;

		/// <summary>
		/// Numeric and boolean fields have no getter fallback; they default to 0 and false when the
		/// response omits them.
		/// </summary>
		[DataMember(Name = "priorityNo")]
		public int priorityNo {
			get{ return _priorityNo;}
			set	{ _priorityNo = value; }
		}
		private int _priorityNo = 0;

		[DataMember(Name = "IsVerified")]
		public bool IsVerified {
			get{ return _IsVerified;}
			set	{ _IsVerified = value; }
		}
		private bool _IsVerified = false;

		[DataMember(Name = "IsClient")]
		public bool IsClient {
			get{ return _isclient;}
			set	{ _isclient = value; }
		}
		private bool _isclient = false;

		[DataMember(Name = "")]
		public string bannerimage {
			get {if (string.IsNullOrEmpty (_bannerimage))	return "";	else	return _bannerimage;}
			set	{ _bannerimage = value; }
		}
		private string _bannerimage;

		[DataMember(Name = "sideimage")]
		public string sideimage {
			get {if (string.IsNullOrEmpty (_sideimage))	return "";	else	return _sideimage;}
			set	{ _sideimage = value; }
		}
		private string _sideimage;

		[DataMember(Name = "bannerlinkURL")]
		public string bannerlinkURL {
			get {if (string.IsNullOrEmpty (_bannerlinkURL))	return "";	else	return _bannerlinkURL;}
			set	{ _bannerlinkURL = value; }
		}
		private string _bannerlinkURL;

		[DataMember(Name = "contentWeb")]
		public string contentWeb {
			get {if (string.IsNullOrEmpty (_contentWeb))	return "";	else	return _contentWeb;}
			set	{ _contentWeb = value; }
		}
		private string _contentWeb;	

		[DataMember(Name = "IsMobClient")]
		public bool IsMobClient {
			get{ return _ismobclient;}
			set	{ _ismobclient = value; }
		}
		private bool _ismobclient = false;

		[DataMember(Name = "Mob_priorityNo")]
		public int Mob_priorityNo {
			get{ return _mobpriorityno;}
			set	{ _mobpriorityno = value; }
		}
		private int _mobpriorityno = 0;

		[DataMember(Name = "appcontentImageURL")]
		public string appcontentImageURL {
			// Empty list icons fall back to a default path, which displayList appends to the
			// server base URL.
			get {if (string.IsNullOrEmpty (_appcontentImageURL))	return "/images/applisticon.png";	else	return _appcontentImageURL;}
			set	{ _appcontentImageURL = value; }
		}
		private string _appcontentImageURL;
		[DataMember(Name = "appcontentHours")]
		public string appcontentHours {
			get {if (string.IsNullOrEmpty (_appcontentHours))	return "";	else	return _appcontentHours;}
			set	{ _appcontentHours = value; }
		}
		private string _appcontentHours;
		/// <summary>
		/// Coordinates default to 0 when absent and are passed straight to the distance
		/// calculation.
		/// </summary>
		[DataMember(Name = "locLat")]
		public Double locLat {
			get{ return _loclat;}
			set	{ _loclat = value; }
		}
		private Double _loclat = 0;

		[DataMember(Name = "locLong")]
		public Double locLong {
			get{ return _loclong;}
			set	{ _loclong = value; }
		}
		private Double _loclong = 0;

		[DataMember(Name = "postalcode")]
		public string postalcode {
			get {if (string.IsNullOrEmpty (_postalcode))	return "";	else	return _postalcode;}
			set	{ _postalcode = value; }
		}
		private string _postalcode;
	}

	//Json Object

	public class t_mas_electronicsServices
	{	
		/// <summary>
		/// Same shape as the contract class, without serialization attributes. getList fills it
		/// through the contract's getters, so defaults are already applied: an empty
		/// appcontentImageURL arrives here as "/images/applisticon.png", never null.
		/// </summary>
		public string ID {
			get; set;
		}
		public int contentID {
			get; set;
		}
		public string contentType {
			get {if (string.IsNullOrEmpty (_contentType)) return ""; else	return _contentType;}
			set	{ _contentType = value; }
		}
		private string _contentType;
		public string contentName {
			get {if (string.IsNullOrEmpty (_contentName)) return ""; else	return _contentName;}
			set	{ _contentName = value; }
		}
		private string _contentName;
		public string contentDescription {
			get {if (string.IsNullOrEmpty (_contentDescription)) return "";	else return _contentDescription; }
			set	{ _contentDescription = value; }
		}
		private string _contentDescription;

		public string contentImageURL {
			// This fallback only applies to values set here directly, since copied values already
			// carry the contract's default.
			get {if (string.IsNullOrEmpty (_contentImageURL))	return "/images/appdetailviewicon.png";	else return _contentImageURL;}
			set	{ _contentImageURL = value; }
		}
		private string _contentImageURL;

		public string contentLogoImageURL {
			get {if (string.IsNullOrEmpty (_contentLogoImageURL))	return "";	else	return _contentLogoImageURL;}
			set	{ _contentLogoImageURL = value; }
		}
		private string _contentLogoImageURL;

		public string contentHours {
			get {if (string.IsNullOrEmpty (_contentHours))	return "";	else	return _contentHours;}
			set	{ _contentHours = value; }
		}
		private string _contentHours;

		public string contentDeals {
			get {if (string.IsNullOrEmpty (_contentDeals))	return "";	else	return _contentDeals;}
			set	{ _contentDeals = value; }
		}
		private string _contentDeals;

		public string contentEmail {
			get {if (string.IsNullOrEmpty (_contentEmail))	return "";	else	return _contentEmail;}
			set	{ _contentEmail = value; }
		}
		private string _contentEmail;

		public string contentAltEmail {
			get {if (string.IsNullOrEmpty (_contentAltEmail))	return "";	else	return _contentAltEmail;}
			set	{ _contentAltEmail = value; }
		}
		private string _contentAltEmail;

		public string contentTelNo {
			get {if (string.IsNullOrEmpty (_contentTelNo))	return "";	else	return _contentTelNo;}
			set	{ _contentTelNo = value; }
		}
		private string _contentTelNo;

		public string contentTelNo2 {
			get {if (string.IsNullOrEmpty (_contentTelNo2))	return "";	else	return _contentTelNo2;}
			set	{ _contentTelNo2 = value; }
		}
		private string _contentTelNo2;

		public string contentFaxNo {
			get {if (string.IsNullOrEmpty (_contentFaxNo))	return "";	else	return _contentFaxNo;}
			set	{ _contentFaxNo = value; }
		}
		private string _contentFaxNo;
		public string contentVenue {
			get {if (string.IsNullOrEmpty (_contentVenue))	return "";	else	return _contentVenue;}
			set	{ _contentVenue = value; }
		}
		private string _contentVenue;
		public string contentArea {
			get {if (string.IsNullOrEmpty (_contentArea))	return "";	else	return _contentArea;}
			set	{ _contentArea = value; }
		}
		private string _contentArea;
		public string contentLocation {
			get {if (string.IsNullOrEmpty (_contentLocation))	return "";	else	return _contentLocation;}
			set	{ _contentLocation = value; }
		}
		private string _contentLocation;
		public string contentGMapIframe {
			get {if (string.IsNullOrEmpty (_contentGMapIframe))	return "";	else	return _contentGMapIframe;}
			set	{ _contentGMapIframe = value; }
		}
		private string _contentGMapIframe;

		public int priorityNo {
			get{ return _priorityNo;}
			set	{ _priorityNo = value; }
		}
		private int _priorityNo = 0;

		public bool IsVerified {
			get{ return _IsVerified;}
			set	{ _IsVerified = value; }
		}
		private bool _IsVerified = false;

		public bool IsClient {
			get{ return _isclient;}
			set	{ _isclient = value; }
		}
		private bool _isclient = false;

		public string bannerimage {
			get {if (string.IsNullOrEmpty (_bannerimage))	return "";	else	return _bannerimage;}
			set	{ _bannerimage = value; }
		}
		private string _bannerimage;

		public string sideimage {
			get {if (string.IsNullOrEmpty (_sideimage))	return "";	else	return _sideimage;}
			set	{ _sideimage = value; }
		}
		private string _sideimage;

		public string bannerlinkURL {
			get {if (string.IsNullOrEmpty (_bannerlinkURL))	return "";	else	return _bannerlinkURL;}
			set	{ _bannerlinkURL = value; }
		}
		private string _bannerlinkURL;

		public string contentWeb {
			get {if (string.IsNullOrEmpty (_contentWeb))	return "";	else	return _contentWeb;}
			set	{ _contentWeb = value; }
		}
		private string _contentWeb;	

		public bool IsMobClient {
			get{ return _ismobclient;}
			set	{ _ismobclient = value; }
		}
		private bool _ismobclient = false;

		public int Mob_priorityNo {
			get{ return _mobpriorityno;}
			set	{ _mobpriorityno = value; }
		}
		private int _mobpriorityno = 0;

		public string appcontentImageURL {
			get {if (string.IsNullOrEmpty (_appcontentImageURL))	return "/images/applisticon.png";	else	return _appcontentImageURL;}
			set	{ _appcontentImageURL = value; }
		}
		private string _appcontentImageURL;
		public string appcontentHours {
			get {if (string.IsNullOrEmpty (_appcontentHours))	return "";	else	return _appcontentHours;}
			set	{ _appcontentHours = value; }
		}
		private string _appcontentHours;
		/// <summary>
		/// Coordinates copied from the response; displayList reads them to compute each row's
		/// distance.
		/// </summary>
		public Double locLat {
			get{ return _loclat;}
			set	{ _loclat = value; }
		}
		private Double _loclat = 0;

		public Double locLong {
			get{ return _loclong;}
			set	{ _loclong = value; }
		}
		private Double _loclong = 0;

		public string postalcode {
			get {if (string.IsNullOrEmpty (_postalcode))	return "";	else	return _postalcode;}
			set	{ _postalcode = value; }
		}
		private string _postalcode;
	}



}
