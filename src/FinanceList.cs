/*
 * An Android screen that pages bank listings from a mobile-service API into a ListView, with
 * distance, an ad banner and filter buttons. Static fields carry the filter (area, alpha, conType,
 * Heading) and the accumulated rows between instances, while listCount.startCount, endCount and
 * incCount set the request window. OnCreate normalizes the filters, checks connectivity and calls
 * getList, which awaits the API, copies up to incCount rows into _bankList and hands off to
 * displayList to rebuild the adapter. Scrolling to the last row of the window moves the window
 * forward and calls getList again, appending. T_MAS_BANKSS is the response shape, and most of its
 * string getters turn null or empty into a default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Diagnostics;
using System.Collections;
using System.Runtime.Serialization;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Webkit;
using Android.Graphics;
using Java.Util.Regex;
using Android.Views.Animations;
using Android.Net;

using Newtonsoft.Json;

using Microsoft.WindowsAzure.MobileServices;

using Microsoft.WindowsAzure;

using Android.Util;

namespace mitaVo
{
	/// <summary>
	/// Portrait-only activity with an empty label; OnCreate sets the visible title from Heading.
	/// </summary>
	[Activity (Label = "", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class FinanceList  : Activity
	{
		/// <summary>
		/// Static, so the value outlives this instance and is reused by the next FinanceList
		/// started; OnCreate makes area and alpha non-null before getList uses them.
		/// </summary>
		public static string area;
		public static string conType;
		public static string alpha;
		public static string Heading;
		public static string Caller;

		/// <summary>
		/// Loading dialog, reassigned by the scroll and click handlers; displayList or the error
		/// paths hide it.
		/// </summary>
		ProgressDialog _progDialog;
		/// <summary>
		/// All rows loaded so far across pages; the first page (startCount 0) replaces it and later
		/// pages append to it.
		/// </summary>
		public static List<T_MAS_BANKS> _bankList;

		/// <summary>
		/// One page of converted rows in getList; displayList then points it at _bankList.
		/// </summary>
		public List<T_MAS_BANKS> _financeList;
		public static int totalListCount;
		FinanceDefault listAdapter;
		/// <summary>
		/// Display rows built from _bankList, rebuilt in full on every page.
		/// </summary>
		public List<BankingList> _contentName;

		string btnAreaText; 
		string btnAlphaText;
		/// <summary>
		/// Set on the first displayList so the button Click handlers are attached once per instance
		/// even though displayList runs once per loaded page.
		/// </summary>
		bool _buttonsBound;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			//New Mobile Client
			CurrentPlatform.Init();
					
			//	progress. show to load the content				
			SetContentView (Resource.Layout.ListTemplate);    	
			// Stays up until displayList finishes, the API call fails or the connectivity check
			// fails.
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);               
			
			Title = Heading;

			new actionBarHandler(this);

			new resumeService (this).onCreate ();

			// The sentinel captions map to no filter, e.g. "Area - All" gives the caption "Area"
			// and an empty filter; the filter must end up non-null because getList calls Replace
			// on it.
			if (area == "" || area == "Area - All" || area == null){
				btnAreaText = "Area";
				area = "";
			} else {
				btnAreaText = area;
			}

			// Same rule for the letter filter: "A - Z", empty or null gives the caption "A - Z"
			// and an empty filter.
			if (alpha == "" || alpha == "A - Z" || alpha == null){
				btnAlphaText = "A - Z";
				alpha = "";
			} else {
				btnAlphaText = alpha;
			}

			checkInternet _intChk = new checkInternet();

			// With no usable connection nothing is requested; the dialog is hidden and a message
			// shown instead.
			if (_intChk.isInetPerfect(this,"connectivity")){
				getList();
			} else {
				_progDialog.Hide();
				_intChk.showMsgInternet(this);
			}
		}

		/// <summary>
		/// async void, so OnCreate and the scroll handler do not wait for it; failures of the API
		/// call are caught here so they do not escape the event loop.
		/// </summary>
		private async void getList(){

			// Single quotes in the filters are doubled before sending, e.g. O'Hara becomes
			// O''Hara; conType must already be set because it is not null-checked like area and
			// alpha.
			Dictionary<string, string> requestParams = new Dictionary<string, string>()
			{
				{ "curlat", main._currentLatitude.ToString() },
				{ "curlong", main._currentLongitude.ToString() },
				{ "startno", listCount.startCount.ToString() },
				{ "endno", listCount.endCount.ToString() },
				{ "searchArea", area.Replace("'","''") },
				{ "searchAlpha", alpha.Replace("'","''") },					
				{ "conType", conType.Replace("'","''") }
			};

			//Call Remote API
			IEnumerable<T_MAS_BANKSS> dr;
			try {
				// POSTs the parameters to the "banksapi" custom API and deserializes the reply as
				// T_MAS_BANKSS records.
				dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_BANKSS>>(
					"banksapi", HttpMethod.Post, requestParams);
			} catch (Exception ex) {
				// On failure the error is logged, the dialog hidden and the current list left as
				// it was.
				Console.WriteLine (ex.ToString ());
				_progDialog.Hide();
				return;
			}

			// An empty page turns off auto scroll loading, so reaching the bottom stops sending
			// further requests until something sets the flag again.
			if (dr.Count () == 0) {
				listCount.enableAutoScrollLoad = false;
			} else {
				listCount.enableAutoScrollLoad = true;
			}

			_financeList = new List<T_MAS_BANKS> ();

			// create a new T_MAS_BANKS
			for (int i = 0; i < listCount.incCount; i++) {
				try {
					T_MAS_BANKS t_MAS_BANKS = new T_MAS_BANKS ();
					t_MAS_BANKS.id=dr.ElementAt(i).id;
					t_MAS_BANKS.bankName=dr.ElementAt(i).bankName;
					t_MAS_BANKS.bankId=dr.ElementAt(i).bankId;
					t_MAS_BANKS.Type=dr.ElementAt(i).Type;
					t_MAS_BANKS.bankDescription=dr.ElementAt(i).bankDescription;
					t_MAS_BANKS.bankImageURL=dr.ElementAt(i).bankImageURL;
					t_MAS_BANKS.bankLogoImageURL=dr.ElementAt(i).bankLogoImageURL;
					t_MAS_BANKS.bankHours=dr.ElementAt(i).bankHours;
					t_MAS_BANKS.bankDeals=dr.ElementAt(i).bankDeals;
					t_MAS_BANKS.bankEmail=dr.ElementAt(i).bankEmail;
					t_MAS_BANKS.bankLocation=dr.ElementAt(i).bankLocation;
					t_MAS_BANKS.bankcontacts=dr.ElementAt(i).bankcontacts;
					t_MAS_BANKS.bankweb=dr.ElementAt(i).bankweb;
					t_MAS_BANKS.bankArea=dr.ElementAt(i).bankArea;
					t_MAS_BANKS.bankAltEmail=dr.ElementAt(i).bankAltEmail;
					t_MAS_BANKS.bankGMapIframe=dr.ElementAt(i).bankGMapIframe;
					t_MAS_BANKS.priority_no=dr.ElementAt(i).priority_no;
					t_MAS_BANKS.IsVerified=dr.ElementAt(i).IsVerified;
					t_MAS_BANKS.IsClient=dr.ElementAt(i).IsClient;
					t_MAS_BANKS.Tel_no=dr.ElementAt(i).Tel_no;
					t_MAS_BANKS.Tel_no2=dr.ElementAt(i).Tel_no2;
					t_MAS_BANKS.Fax_no=dr.ElementAt(i).Fax_no;
					t_MAS_BANKS.Bank=dr.ElementAt(i).Bank;
					t_MAS_BANKS.bankfees=dr.ElementAt(i).bankfees;
					t_MAS_BANKS.bankfaq=dr.ElementAt(i).bankfaq;
					t_MAS_BANKS.IsMobClient=dr.ElementAt(i).IsMobClient;
					t_MAS_BANKS.contentArea=dr.ElementAt(i).contentArea;
					t_MAS_BANKS.Mob_priorityNo=dr.ElementAt(i).Mob_priorityNo;
			       	t_MAS_BANKS.Mob_BankImageURL=dr.ElementAt(i).Mob_BankImageURL;
			        t_MAS_BANKS.Mob_BankImageList=dr.ElementAt(i).Mob_BankImageList;
			        t_MAS_BANKS.postalcode=dr.ElementAt(i).postalcode;
			        t_MAS_BANKS.loclat=dr.ElementAt(i).loclat;
			        t_MAS_BANKS.loclong=dr.ElementAt(i).loclong;
			        t_MAS_BANKS.bannerlinkURL=dr.ElementAt(i).bannerlinkURL;
					t_MAS_BANKS.bannerImageURL=dr.ElementAt(i).bannerImageURL;

					_financeList.Add (t_MAS_BANKS);
				} catch (Exception ex) {
					Console.WriteLine (ex.ToString ()); 					
					break;
				}
			}

			// startCount 0 means a fresh list (first load or after reset), so the page replaces
			// the shared list; any later window appends to it.
			if (listCount.startCount > 0) {
				_bankList.AddRange(_financeList);
			} else {
				_bankList = _financeList;
			}

			// A new list is created so _financeList no longer aliases _bankList, which may have
			// just been assigned this page's list.
			_financeList = new List<T_MAS_BANKS> ();

			displayList ();
		}

		/// <summary>
		/// Rebuilds every display row from _bankList, not only the new page, and replaces the
		/// adapter.
		/// </summary>
		private void displayList(){

			_financeList = _bankList;

			_contentName = new List<BankingList> ();

			foreach (T_MAS_BANKS bankData in _financeList) {
				BankingList content = new BankingList ();
				content.contentName = bankData.bankName;
				content.contentID =  Convert.ToString (bankData.bankId);
				content.restAreas = bankData.bankArea;
				// The list icon is the file server base plus Mob_BankImageList, which is "" when
				// absent, leaving just the base URL.
				content.restIcon = splashActivity.fileServerURL + bankData.Mob_BankImageList;

				content.restComment = "lanmenix";
				// Distance from the current position to the bank's coordinates, kept both as
				// display text and as a number.
				calculateDistance _getKms = new calculateDistance (bankData.loclat, bankData.loclong);
				content.contentKms = _getKms.strDistance ();
				content.contentNoKms = _getKms.intDistance ();
				
				
				_contentName.Add (content);
			}
		
			listAdapter = new FinanceDefault(this,_contentName);
			var listView = FindViewById<ListView> (Resource.Id.contentList);

			listView.Adapter = listAdapter;
			// Removing before adding keeps exactly one handler of each kind on the ListView,
			// although displayList runs again for every page.
			listView.ItemClick -= listView_ItemClick;
			listView.ItemClick += listView_ItemClick;
			listView.Scroll -= listView_Scroll;
			listView.Scroll += listView_Scroll;

			//For setting scroll bar position on screen
			if (listCount.enableAutoScrollLoad) {
				// Replacing the adapter resets the scroll, so the view is moved back to the paging
				// boundary; after the window moves to startCount 11, position 10 is selected.
				listView.SetSelection (listCount.startCount - 1);
			}


			//Ad Banner
			string categoryName = "LakBAN27";
			bool isHD = false;
			var webView = FindViewById<Android.Webkit.WebView>(Resource.Id.adBanner);
			
			DisplayMetrics dm = Resources.DisplayMetrics;
			int _devicewidth = dm.WidthPixels;
			int _deviceheight = dm.HeightPixels;
			float density = Resources.DisplayMetrics.Density;
			
			//70+20
			webView.LayoutParameters.Height = (int)(90 * Resources.DisplayMetrics.Density + 0.5f);
			
			// Low density on a large pixel area is treated as a tablet: e.g. 800x1280 at density
			// 1.0 gets a fixed 160 px banner and the tablet banner view.
			if (density < 1.5 && _devicewidth >= 700 && _deviceheight >= 950)
			{
				isHD = true;
				webView.LayoutParameters.Height = 160;
			}
						
			adBannerHandler _adBanner = new adBannerHandler ();
			// Fetches the banner link for the category before the banner is shown.
			_adBanner.getAdbannerlink(categoryName);
			string adBannerlink = adBannerHandler.bannerLinkURL;
			
			if (isHD){
				_adBanner.showTabAdBanner(this, webView,categoryName);
			}else {
				_adBanner.showAdBanner(this, webView,categoryName);
			}
			
			

			//Bottom Buttons
			bool bindButtons = !_buttonsBound;
			// bindButtons is read before the flag is set, so only the first call attaches
			// handlers; later calls only refresh captions and widths.
			_buttonsBound = true;
			Button BtnFilterArea = FindViewById<Button> (Resource.Id.btnLoadFilterArea);
			BtnFilterArea.SetText(btnAreaText, TextView.BufferType.Normal);
			// Integer division happens first, so a 720 px screen gives 7 * 28 = 196 px, not 201.
			BtnFilterArea.LayoutParameters.Width = (_devicewidth/100 )* 28;
			if (bindButtons)
			
			BtnFilterArea.Click += delegate { 
				
				// Auto scroll loading is switched off before the search screen opens; that screen
				// gets its type, subtype, field and heading through its static fields.
				listCount.enableAutoScrollLoad = false;	
				
				seacrhRentAirlinesTravel.searchType = "Banking";
				seacrhRentAirlinesTravel.searchsubType = conType;
				seacrhRentAirlinesTravel.searchField = "area";
				seacrhRentAirlinesTravel.TravelHeading = Heading;

				StartActivity(typeof(seacrhRentAirlinesTravel));					
				
			};
			
			Button BtnFilterReset = FindViewById<Button> (Resource.Id.btnLoadFilterReset);
			BtnFilterReset.LayoutParameters.Width = (_devicewidth/100 )* 28;
			if (bindButtons)

			BtnFilterReset.Click += delegate { 
				
				// Clears the window and filters and starts a new FinanceList; with startCount back
				// at 0 its getList replaces the shared rows instead of appending.
				listCount.startCount = 0;
				listCount.endCount = 0;
				listCount.enableAutoScrollLoad = true;	
				
				area = "";
				alpha = "";
				
				StartActivity(typeof(FinanceList));				
				
			};
			
			Button BtnLoadFilterAlpha = FindViewById<Button> (Resource.Id.btnLoadFilterAlpha);
			BtnLoadFilterAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
			BtnLoadFilterAlpha.LayoutParameters.Width = (_devicewidth/100 )* 28;
			if (bindButtons)

			BtnLoadFilterAlpha.Click += delegate { 
				
				// Same handoff as the area button, with "alpha" as the search field.
				listCount.enableAutoScrollLoad = false;	
				
				seacrhRentAirlinesTravel.searchType = "Banking";
				seacrhRentAirlinesTravel.searchsubType = conType;
				seacrhRentAirlinesTravel.searchField = "alpha";
				seacrhRentAirlinesTravel.TravelHeading = Heading;

				StartActivity(typeof(seacrhRentAirlinesTravel));					
				
			};
			
			_progDialog.Hide(); 

		}

		/// <summary>
		/// Runs on every scroll event; it loads only when the last visible row, counted from 1,
		/// equals endCount and auto loading is on. E.g. endCount 10, incCount 10 and last visible
		/// position 9 move the window to 11..20, so later events no longer match until row 20 is
		/// reached.
		/// </summary>
		private void listView_Scroll (object sender, AbsListView.ScrollEventArgs e)
		{			

			if (e.View.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad) {
				//	progress. show to load the content				
				_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);               
				
				listCount.startCount = listCount.endCount + 1;
				listCount.endCount = listCount.startCount + (listCount.incCount - 1);

				getList ();
			} 
		}
		
		
		
		/// <summary>
		/// Opens the detail screen for the tapped row, passing its content ID, the content type and
		/// the heading as extras.
		/// </summary>
		private void listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			//	progress. show to load the content				
            _progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);		
			
			// GetItemAtPosition is the adapter's own lookup; the row's contentID is the bank ID.
			var o = listAdapter.GetItemAtPosition (e.Position);
			var activity2 = new Intent (this, typeof(FinanceOtherview));
			activity2.AddFlags (ActivityFlags.NewTask);
			activity2.PutExtra("contentID",o.contentID);  
			activity2.PutExtra("passcontentType",conType);			
			activity2.PutExtra("Heading", Heading);
			StartActivity (activity2);
			_progDialog.Hide();
		}


		/// <summary>
		/// After the default back handling and the resume-service notice, the Banking home section
		/// is started explicitly with NewTask.
		/// </summary>
		public override void OnBackPressed()
		{

			base.OnBackPressed();
			new resumeService (this).onBack ();
			
			var activity2 = new Intent (this, typeof(commonHome));
			activity2.AddFlags (ActivityFlags.NewTask);
			activity2.PutExtra("sectionType","Banking"); 
			StartActivity (activity2);

		}

		 /// <summary>
		 /// Each lifecycle override calls the base first, then forwards the event to a new
		 /// resumeService for this activity; OnCreate and OnBackPressed do the same.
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
	
	#region api
	/// <summary>
	/// One record from the "banksapi" reply; getList copies each field to T_MAS_BANKS.
	/// </summary>
	[DataContract(Name = "banksapi")]
	public class T_MAS_BANKSS
	{
		#region Members
		
		/// <summary>
		/// id, bankId and bannerImageURL are plain auto properties, so a null from the server
		/// reaches the caller unchanged.
		/// </summary>
		[DataMember(Name = "id")]
		public string id { get; set; }
		
		/// <summary>
		/// The data-member attribute sits on the backing field and the getter maps null or empty to
		/// "", so callers read "" rather than null.
		/// </summary>
		[DataMember(Name = "bankName")]
		private string _bankName;
		public string bankName
		{
			get
			{
				if (string.IsNullOrEmpty (_bankName)) {
					return "";
				}else{
					return _bankName;
				}
			}
			set {_bankName = value;}
		}
		
		
		[DataMember(Name = "bankId")]
		public string bankId { get; set; }
		
		[DataMember(Name = "Type")]
		private string _Type;
		public string Type
		{
			get
			{
				if (string.IsNullOrEmpty (_Type)) {
					return "";
				}else{
					return _Type;
				}
			}
			set {_Type = value;}
		}
		
		
		[DataMember(Name = "bankDescription")]
		private string _bankDescription;
		public string bankDescription
		{
			get
			{
				if (string.IsNullOrEmpty (_bankDescription)) {
					return "";
				}else{
					return _bankDescription;
				}
			}
			set {_bankDescription = value;}
		}
		
		
		/// <summary>
		/// A missing detail image falls back to a relative default path instead of "".
		/// </summary>
		[DataMember(Name = "bankImageURL")]
		private string _bankImageURL;
		public string bankImageURL
		{
			get
			{
				if (string.IsNullOrEmpty (_bankImageURL)) {
					return "/images/appdetailviewicon.png";
				}else{
					return _bankImageURL;
				}
			}
			set {_bankImageURL = value;}
		}
		
		
		[DataMember(Name = "bankLogoImageURL")]
		private string _bankLogoImageURL;
		public string bankLogoImageURL
		{
			get
			{
				if (string.IsNullOrEmpty (_bankLogoImageURL)) {
					return "";
				}else{
					return _bankLogoImageURL;
				}
			}
			set {_bankLogoImageURL = value;}
		}
		
		
		[DataMember(Name = "bankHours")]
		private string _bankHours;
		public string bankHours
		{
			get
			{
				if (string.IsNullOrEmpty (_bankHours)) {
					return "";
				}else{
					return _bankHours;
				}
			}
			set {_bankHours = value;}
		}
		
		
		[DataMember(Name = "bankDeals")]
		private string _bankDeals;
		public string bankDeals
		{
			get
			{
				if (string.IsNullOrEmpty (_bankDeals)) {
					return "";
				}else{
					return _bankDeals;
				}
			}
			set {_bankDeals = value;}
		}
		
		
		[DataMember(Name = "bankEmail")]
		private string _bankEmail;
		public string bankEmail
		{
			get
			{
				if (string.IsNullOrEmpty (_bankEmail)) {
					return "";
				}else{
					return _bankEmail;
				}
			}
			set {_bankEmail = value;}
		}
		
		
		[DataMember(Name = "bankLocation")]
		private string _bankLocation;
		public string bankLocation
		{
			get
			{
				if (string.IsNullOrEmpty (_bankLocation)) {
					return "";
				}else{
					return _bankLocation;
				}
			}
			set {_bankLocation = value;}
		}
		
		
		[DataMember(Name = "bankcontacts")]
		private string _bankcontacts;
		public string bankcontacts
		{
			get
			{
				if (string.IsNullOrEmpty (_bankcontacts)) {
					return "";
				}else{
					return _bankcontacts;
				}
			}
			set {_bankcontacts = value;}
		}
		
		
		[DataMember(Name = "bankweb")]
		private string _bankweb;
		public string bankweb
		{
			get
			{
				if (string.IsNullOrEmpty (_bankweb)) {
					return "";
				}else{
					return _bankweb;
				}
			}
			set {_bankweb = value;}
		}
		
		
		[DataMember(Name = "bankArea")]
		private string _bankArea;
		public string bankArea
		{
			get
			{
				if (string.IsNullOrEmpty (_bankArea)) {
					return "";
				}else{
					return _bankArea;
				}
			}
			set {_bankArea = value;}
		}
		
		
		[DataMember(Name = "bankAltEmail")]
		private string _bankAltEmail;
		public string bankAltEmail
		{
			get
			{
				if (string.IsNullOrEmpty (_bankAltEmail)) {
					return "";
				}else{
					return _bankAltEmail;
				}
			}
			set {_bankAltEmail = value;}
		}
		
		
		[DataMember(Name = "bankGMapIframe")]
		private string _bankGMapIframe;
		public string bankGMapIframe
		{
			get
			{
				if (string.IsNullOrEmpty (_bankGMapIframe)) {
					return "";
				}else{
					return _bankGMapIframe;
				}
			}
			set {_bankGMapIframe = value;}
		}
		
		
		/// <summary>
		/// Numeric and boolean members have no fallback; an absent value leaves the type default, 0
		/// or false.
		/// </summary>
		[DataMember(Name = "priority_no")]
		private int _priority_no;
		public  int priority_no
		{
			get
			{			
				return _priority_no;
			}
			set {_priority_no = value;}
		}
		
		
		[DataMember(Name = "IsVerified")]
		private bool _IsVerified;
		public  bool IsVerified
		{
			get
			{			
				return _IsVerified;
			}
			set {_IsVerified = value;}
		}
		
		
		[DataMember(Name = "IsClient")]
		private bool _IsClient;
		public  bool IsClient
		{
			get
			{			
				return _IsClient;
			}
			set {_IsClient = value;}
		}
		
		
		[DataMember(Name = "IsMobClient")]
		private bool _IsMobClient;
		public  bool IsMobClient
		{
			get
			{			
				return _IsMobClient;
			}
			set {_IsMobClient = value;}
		}
		
		
		[DataMember(Name = "Mob_priorityNo")]
		private int _Mob_priorityNo;
		public  int Mob_priorityNo
		{
			get
			{			
				return _Mob_priorityNo;
			}
			set {_Mob_priorityNo = value;}
		}
		
		
		[DataMember(Name = "Tel_no")]
		private string _Tel_no;
		public string Tel_no
		{
			get
			{
				if (string.IsNullOrEmpty (_Tel_no)) {
					return "";
				}else{
					return _Tel_no;
				}
			}
			set {_Tel_no = value;}
		}
		
		
		[DataMember(Name = "Tel_no2")]
		private string _Tel_no2;
		public string Tel_no2
		{
			get
			{
				if (string.IsNullOrEmpty (_Tel_no2)) {
					return "";
				}else{
					return _Tel_no2;
				}
			}
			set {_Tel_no2 = value;}
		}
		
		
		[DataMember(Name = "Fax_no")]
		private string _Fax_no;
		public string Fax_no
		{
			get
			{
				if (string.IsNullOrEmpty (_Fax_no)) {
					return "";
				}else{
					return _Fax_no;
				}
			}
			set {_Fax_no = value;}
		}
		
		
		[DataMember(Name = "Bank")]
		private string _Bank;
		public string Bank
		{
			get
			{
				if (string.IsNullOrEmpty (_Bank)) {
					return "";
				}else{
					return _Bank;
				}
			}
			set {_Bank = value;}
		}
		
		
		[DataMember(Name = "bankfees")]
		private string _bankfees;
		public string bankfees
		{
			get
			{
				if (string.IsNullOrEmpty (_bankfees)) {
					return "";
				}else{
					return _bankfees;
				}
			}
			set {_bankfees = value;}
		}
		
		
		[DataMember(Name = "bankfaq")]
		private string _bankfaq;
		public string bankfaq
		{
			get
			{
				if (string.IsNullOrEmpty (_bankfaq)) {
					return "";
				}else{
					return _bankfaq;
				}
			}
			set {_bankfaq = value;}
		}
		
		
		/// <summary>
		/// A missing mobile image falls back to a relative list-icon path.
		/// </summary>
		[DataMember(Name = "Mob_BankImageURL")]
		private string _Mob_BankImageURL;
		public string Mob_BankImageURL
		{
			get
			{
				if (string.IsNullOrEmpty (_Mob_BankImageURL)) {
					return "/images/applisticon.png";
				}else{
					return _Mob_BankImageURL;
				}
			}
			set {_Mob_BankImageURL = value;}
		}
		
		
		[DataMember(Name = "Mob_BankImageList")]
		private string _Mob_BankImageList;
		public string Mob_BankImageList
		{
			get
			{
				if (string.IsNullOrEmpty (_Mob_BankImageList)) {
					return "";
				}else{
					return _Mob_BankImageList;
				}
			}
			set {_Mob_BankImageList = value;}
		}

		/// <summary>
		/// Unlike most strings here, this one has no fallback and may be null.
		/// </summary>
		[DataMember(Name = "bannerImageURL")]		
		public string bannerImageURL { get; set; }
		
		[DataMember(Name = "contentArea")]
		private string _contentArea;
		public string contentArea
		{
			get
			{
				if (string.IsNullOrEmpty (_contentArea)) {
					return "";
				}else{
					return _contentArea;
				}
			}
			set {_contentArea = value;}
		}
		

		/// <summary>
		/// Coordinates default to 0 when absent; displayList passes them to calculateDistance as
		/// given.
		/// </summary>
		[DataMember(Name = "loclat")]
		private double _loclat;
		public  double loclat
		{
			get
			{			
				return _loclat;
			}
			set {_loclat = value;}
		}
		
		[DataMember(Name = "loclong")]
		private double _loclong;
		public  double loclong
		{
			get
			{			
				return _loclong;
			}
			set {_loclong = value;}
		}
		
		[DataMember(Name = "postalcode")]
		private string _postalcode;
		public string postalcode
		{
			get
			{
				if (string.IsNullOrEmpty (_postalcode)) {
					return "";
				}else{
					return _postalcode;
				}
			}
			set {_postalcode = value;}
		}
		
		/// <summary>
		/// Maps null or empty to "" like the other text members.
		/// </summary>
		[DataMember(Name = "bannerlinkURL")]
		private string _bannerlinkURL;
		public string bannerlinkURL
		{
			get
			{
				if (string.IsNullOrEmpty (_bannerlinkURL)) {
					return "";
				}else{
					return _bannerlinkURL;
				}
			}
			set {_bannerlinkURL = value;}
		}
		
		
		#endregion
	}
	
	#endregion

}
