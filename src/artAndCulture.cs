/*
 * Shows a pageable list of attractions of one content type, optionally narrowed by area and
 * initial letter, fetched from the "attractionsapi" mobile-service API. OnCreate reads the filters
 * from the launching intent, turns the "all" labels into empty strings and, if the device is
 * online, calls getList. getList posts the filters and the shared listCount window, copies the
 * page, then either replaces or extends the static _azureList before calling displayList.
 * displayList rebuilds the adapter, distance labels, ad banner and filter buttons. Scrolling to
 * the end of the window moves listCount forward and repeats getList, so all pages share those
 * static counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using System.Diagnostics;
using Android.Webkit;
using Android.Graphics;
using UrlImageViewHelper;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using Android.Locations;
using Newtonsoft.Json;


namespace mitaVo
{
    [Activity(Label = "Attractions", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class artAndCulture : Activity
    {
        private ProgressDialog _progDialog;

        /// <summary>
        /// Every page fetched so far, kept across pages: getList replaces it when startCount is 0
        /// and appends to it otherwise, and displayList builds all rows from it.
        /// </summary>
        public static List<T_MAS_ATTRACTIONS> _azureList;
        /// <summary>
        /// Holds one page while getList copies it; displayList then points it at the same object as
        /// _azureList rather than copying it.
        /// </summary>
        public List<T_MAS_ATTRACTIONS> _attractionsList;

        public static int totalListCount;
        /// <summary>
        /// Filter values set in OnCreate and read in getList through the class name; an empty
        /// string means no filter.
        /// </summary>
        public static string area;
        public static string conType;
        public static string Heading;

        public static string alpha;
        /// <summary>
        /// Captions for the area and letter buttons, which differ from the filter values when no
        /// filter is chosen.
        /// </summary>
        private string btnAreaText;
        private string btnAlphaText;
        /// <summary>
        /// Set after the first displayList run. The filter buttons use anonymous delegates, which
        /// -= cannot remove, so this flag alone stops a second click handler being added on each
        /// later page.
        /// </summary>
        private bool _filterClicksSet;

        private artCultureList listAdapter;
        public List<artCultureContentList> _contentName;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initializes the Mobile Services platform layer before the client is used in getList.
            CurrentPlatform.Init();

            new actionBarHandler(this);

            SetContentView(Resource.Layout.artCultureList);

            // Callers must pass searchArea and searchAlpha as strings, because getList calls
            // Replace on them.
            area = Intent.GetStringExtra("searchArea");
            alpha = Intent.GetStringExtra("searchAlpha");

            conType = Intent.GetStringExtra("passcontentType");
            Heading = Intent.GetStringExtra("Heading");
            this.Title = Heading;

            // "Area - All" from the area picker means no filter: the button shows the plain label
            // and an empty area is sent to the API.
            if (area == "" || area == "Area - All"){
                btnAreaText = "Area";
                area = "";
            }
            else {
                btnAreaText = area;
            }

            // The same rule for the letter filter, with "A - Z" as both the no-filter value and
            // its caption.
            if (alpha == "" ||alpha == "A - Z") {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else {
                btnAlphaText = alpha;
            }

            // The dialog stays up until displayList, a failed fetch or the offline branch hides
            // it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            checkInternet chkInternet = new checkInternet();
            // When offline, nothing is fetched and the list view keeps no adapter. Only the dialog
            // is hidden and the connectivity message shown.
            if (chkInternet.isInetPerfect(this, "connectivity"))
            {    
                // Starts from an empty list, so an AddRange in getList has a target even when
                // startCount is already above 0.
                _azureList = new List<T_MAS_ATTRACTIONS>();

                getList();

            }
            else
            {
                _progDialog.Hide();
                chkInternet.showMsgInternet(this);
            }

        }

        /// <summary>
        /// After the await, execution returns to the UI thread's context, so displayList can touch
        /// views. Errors before the copy loop are only logged.
        /// </summary>
        private async void getList()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("curlat", main._currentLatitude.ToString());
            parameters.Add("curlong", main._currentLongitude.ToString());
            // The requested row window comes from the shared listCount counters, which
            // listView_Scroll advances and the Show All button resets to 0.
            parameters.Add("startno", listCount.startCount.ToString());
            parameters.Add("endno", listCount.endCount.ToString());
            // Single quotes are doubled, so Kid's becomes Kid''s, following SQL string-literal
            // quoting on the server side.
            parameters.Add("contentType", artAndCulture.conType.Replace("'", "''"));
            parameters.Add("searchArea", artAndCulture.area.Replace("'", "''"));
            parameters.Add("searchAlpha", artAndCulture.alpha.Replace("'", "''"));

            IEnumerable<T_MAS_ATTRACTIONS> result;
            try
            {
                result = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_ATTRACTIONS>>("attractionsapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                // On a failed call, the list and enableAutoScrollLoad stay as they were and only
                // the dialog is hidden.
                _progDialog.Hide();
                return;
            }

            // An empty page turns off loading on scroll, and any non-empty page turns it back on.
            // This flag also decides whether displayList moves the selection.
            if (result.Count() == 0) {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _attractionsList = new List<T_MAS_ATTRACTIONS>();

            // Always runs incCount times, and extra results beyond incCount are ignored. With
            // incCount 10 and 4 results, ElementAt(4) throws, the catch logs it and breaks, and 4
            // records are kept.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    // Copies each property through its getter, so empty values are stored already
                    // replaced. An empty appImageurl, for example, is stored as
                    // "/images/applisticon.png".
                    T_MAS_ATTRACTIONS doc = new T_MAS_ATTRACTIONS();
                    doc.id = result.ElementAt(i).id;
                    doc.contentId = result.ElementAt(i).contentId;
                    doc.contentName = result.ElementAt(i).contentName;
                    doc.contentLocation = result.ElementAt(i).contentLocation;
                    doc.contentVenue = result.ElementAt(i).contentVenue;
                    doc.contentArea = result.ElementAt(i).contentArea;
                    doc.contentWebsite = result.ElementAt(i).contentWebsite;
                    doc.contentContact = result.ElementAt(i).contentContact;
                    doc.Tel_no = result.ElementAt(i).Tel_no;
                    doc.Tel_no2 = result.ElementAt(i).Tel_no2;
                    doc.Fax_no = result.ElementAt(i).Fax_no;
                    doc.contentEmail = result.ElementAt(i).contentEmail;
                    doc.contentHours = result.ElementAt(i).contentHours;
                    doc.contentDescription = result.ElementAt(i).contentDescription;
                    doc.contentImageUrl = result.ElementAt(i).contentImageUrl;
                    doc.ContentGmapIframe = result.ElementAt(i).ContentGmapIframe;
                    doc.ContentLogoImageURL = result.ElementAt(i).ContentLogoImageURL;
                    doc.IsVerified = result.ElementAt(i).IsVerified;
                    doc.IsClient = result.ElementAt(i).IsClient;
                    doc.Priority_No = result.ElementAt(i).Priority_No;
                    doc.contentAltEmail = result.ElementAt(i).contentAltEmail;
                    doc.contentDeals = result.ElementAt(i).contentDeals;
                    doc.appcontentlogoimageurl = result.ElementAt(i).appcontentlogoimageurl;
                    doc.locLat = result.ElementAt(i).locLat;
                    doc.locLong = result.ElementAt(i).locLong;
                    doc.bannerImage = result.ElementAt(i).bannerImage;
                    doc.bannerLinkURL = result.ElementAt(i).bannerLinkURL;
                    doc.appImageurl = result.ElementAt(i).appImageurl;
                    doc.sideImage = result.ElementAt(i).sideImage;
                    doc.isMobClient = result.ElementAt(i).isMobClient;
                    doc.mob_PriorityNo = result.ElementAt(i).mob_PriorityNo;
                    doc.appcontenthours = result.ElementAt(i).appcontenthours;
                    doc.videoURL = result.ElementAt(i).videoURL;
                    doc.contenttype = result.ElementAt(i).contenttype;
                    doc.bookingURL = result.ElementAt(i).bookingURL;
                    _attractionsList.Add(doc);
                }
                catch(Exception ex)
                {
                    System.Console.WriteLine(ex.ToString() );
                    break;
                }

            }

            // A startCount above 0 means this is a later page and is added after the earlier ones.
            // At 0, the page replaces the list, as on a fresh launch or after Show All.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_attractionsList);
            }
            else
            {
                _azureList = _attractionsList;
            }

            // Drops the page buffer; displayList assigns it to _azureList straight away.
            _attractionsList = new List<T_MAS_ATTRACTIONS>();

            displayList();

        }

        /// <summary>
        /// Rebuilds every row from _azureList on each page, recomputing distances and creating a
        /// new adapter instead of adding to the old one.
        /// </summary>
        private void displayList()
        {
            _attractionsList = _azureList;

            _contentName = new List<artCultureContentList>();

            foreach (var item in _attractionsList)
            {
                artCultureContentList acListing = new artCultureContentList();
                acListing.acCntName = item.contentName;
                acListing.acCntID = item.contentId.ToString();
                // Joins the file server base with the relative image path, which may be the
                // default list icon path.
                acListing.acIcon = splashActivity.fileServerURL + item.appImageurl;
                acListing.acAreas = item.contentArea;
                // Distance from the item's stored coordinates, kept both as display text and as a
                // number on the row.
                calculateDistance distanceVal = new calculateDistance(item.locLat, item.locLong);
                acListing.contentKms = distanceVal.strDistance();
                acListing.contentNoKms = distanceVal.intDistance();

                _contentName.Add(acListing);
            }

            listAdapter = new artCultureList(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.artCuListView);
            listView.Adapter = listAdapter;
            // Removing before adding keeps one copy of each named handler, even though this method
            // runs once per page.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;

            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;
            if (listCount.enableAutoScrollLoad)
            {
                // A new adapter starts at the top, so this jumps back near the newly loaded rows.
                // For example, a startCount of 11 selects row 10.
                listView.SetSelection(listCount.startCount - 1);
            }
  
            var sectionString = "SASAC1";
            Boolean tabAdStatus = false;
            //load adbanner
            var displayWebView = FindViewById<WebView>(Resource.Id.webViewBanner);
            Android.Util.DisplayMetrics displayMetrics = this.Resources.DisplayMetrics;
            int width = displayMetrics.WidthPixels;
            int height = displayMetrics.HeightPixels;
            float density = this.Resources.DisplayMetrics.Density;
            // Converts 90 density-independent pixels to pixels, rounding to nearest: a density of
            // 2.0 gives (int)180.5, which is 180.
            displayWebView.LayoutParameters.Height = (int)((90 * density) + 0.5f);
            // A low-density screen of at least 700×950 pixels is treated as a tablet, with a fixed
            // 160-pixel banner and the tablet ad. A density of 1.0 at 800×1280 qualifies.
            if (density < 1.5 && width >= 700 && height >= 950) {
                tabAdStatus = true;
                displayWebView.LayoutParameters.Height = 160;
            }

            //load adbanner
            adBannerHandler adHandler = new adBannerHandler();
            adHandler.getAdbannerlink(sectionString);

            String bannerUrl = adBannerHandler.bannerLinkURL;

            if (tabAdStatus) {
                adHandler.showTabAdBanner(this, displayWebView, sectionString);
            }
            else
            {
                adHandler.showAdBanner(this, displayWebView, sectionString);
            }
            //load adbanner

            //load area and alpha
            var btnArea = FindViewById<Button>(Resource.Id.btnArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Integer division comes first, so a width of 1080 gives 10 × 28 = 280 pixels, not
            // 302. The same rounding applies to all three buttons.
            btnArea.LayoutParameters.Width = (width / 100) * 28;

            // Only the first displayList run adds these handlers. Later pages would otherwise
            // stack more anonymous delegates.
            if (!_filterClicksSet)
            btnArea.Click += delegate
            {
                // Stops loading on scroll and tells the search screen, through its static fields,
                // which list and which field to offer choices for.
                listCount.enableAutoScrollLoad= false;
                homeNGardenSearch.searchType = "Attractions";
                homeNGardenSearch.searchField = "area";
                StartActivity(typeof(homeNGardenSearch));
            };

            var btnShowAll = FindViewById<Button>(Resource.Id.btnShowAll);
            btnShowAll.LayoutParameters.Width = (width / 100) * 28;

            if (!_filterClicksSet)
            btnShowAll.Click += delegate
            {
                // Resets the shared window so the new instance starts at row 0, where getList
                // replaces instead of appending.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;

                Intent intent = new Intent();
                intent.SetClass(this, typeof(artAndCulture));
                intent.AddFlags(ActivityFlags.NewTask);
                // Empty extras reach OnCreate as "no filter", and the content type and heading are
                // kept.
                intent.PutExtra("searchArea", "");
                intent.PutExtra("searchAlpha", "");
                intent.PutExtra("passcontentType", artAndCulture.conType);
                intent.PutExtra("Heading", this.Title);
                StartActivity(intent);
            };

            var btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = (width / 100) * 28;

            if (!_filterClicksSet)
            btnAlpha.Click += delegate
            {
                listCount.enableAutoScrollLoad = false;
                homeNGardenSearch.searchType = "Attractions";
                homeNGardenSearch.searchField = "alpha";
                StartActivity(typeof(homeNGardenSearch));
            };
            // Set after all three buttons are wired, so the guards above skip them on later pages.
            _filterClicksSet = true;

            //load area and alpha

            _progDialog.Hide();
        }

        /// <summary>
        /// Fires when the row numbered endCount is the last visible one. With incCount 10 and
        /// endCount 10, seeing position 9 moves the window to 11–20. endCount changes at once, so
        /// further scroll events do not match until the next end is reached.
        /// </summary>
        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            if (e.View.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad == true)
            {
                // Opens a new dialog and replaces the field, so the hide in displayList closes
                // this one.
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);

                getList();

            }

        }

        /// <summary>
        /// Opens the detail screen for the tapped row, passing its content ID and the current
        /// content type and heading.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // Uses the adapter's own lookup, since its GetItem returns only the position.
            artCultureContentList acView = listAdapter.GetItemAtPosition(e.Position);

            Intent intent = new Intent();
            intent.SetClass(this, typeof(artAndCultureView));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("contentID", acView.acCntID);
            intent.PutExtra("passcontentType", artAndCulture.conType);
            intent.PutExtra("Heading", this.Title);
            StartActivity(intent);

            _progDialog.Hide();
        }

        /// <summary>
        /// After the normal back handling and the resumeService notice, brings the main screen
        /// forward with ClearTop, removing activities stacked above it.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();

            new resumeService(this).onBack();

            Intent intent = new Intent();
            intent.SetClass(this, typeof(main));     
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(intent);
        }

        /// <summary>
        /// Each resume and pause is passed on to resumeService after the base handling.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            new resumeService(this).onPause();
        }

    }

    /// <summary>
    /// Data shape of one attraction as returned by the API; each DataMember names its JSON field.
    /// Most string getters return "" when the value is null or empty, so readers never see null,
    /// and two image getters return default relative paths instead.
    /// </summary>
    [DataContract(Name = "attractionsapi")]
    public class T_MAS_ATTRACTIONS
    {
        private string _contentName;
        private string _contentLocation;
        private string _contentVenue;
        private string _contentarea;
        private string _contentWebsite;
        private string _contentContact;
        private string _Tel_no;
        private string _Tel_no2;
        private string _Fax_no;
        private string _contentEmail;
        private string _contentHours;
        private string _contentDescription;
        private string _contentImageUrl;
        private string _ContentGmapIframe;
        private string _ContentLogoImageURL;
        private Boolean _isverified;
        private Boolean _isclient;
        private int _Priority_No;
        private string _contentAltEmail;
        private string _contentDeals;
        private string _appcontentlogoimageurl;
        private double _loclat;
        private double _loclong;
        private string _bannerImage;
        private string _bannerLinkURL;
        private string _appImageurl;
        private string _sideImage;
        private Boolean _isMobClient;
        private int _mob_PriorityNo;
        private string _appcontenthours;
        private string _videoURL;
        private string _contenttype;
        private string _bookingURL;

        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "contentId")]
        public int contentId { get; set; }

        [DataMember(Name = "contentName")]
        public string contentName { get { if (String.IsNullOrEmpty(_contentName)) return ""; return _contentName; } set { _contentName = value; } }
        [DataMember(Name = "contentLocation")]
        public string contentLocation { get { if (_contentLocation == null) return ""; return _contentLocation; } set { _contentLocation = value; } }
        [DataMember(Name = "contentVenue")]
        public string contentVenue { get { if (_contentVenue == null) return ""; return _contentVenue; } set { _contentVenue = value; } }
        [DataMember(Name = "contentArea")]
        public string contentArea { get { if (String.IsNullOrEmpty(_contentarea)) return ""; return _contentarea; } set { _contentarea = value; } }
        [DataMember(Name = "contentWebsite")]
        public string contentWebsite { get { if (String.IsNullOrEmpty(_contentWebsite)) return ""; return _contentWebsite; } set { _contentWebsite = value; } }
        [DataMember(Name = "contentContact")]
        public string contentContact { get { if (String.IsNullOrEmpty(_contentContact)) return ""; return _contentContact; } set { _contentContact = value; } }
        [DataMember(Name = "Tel_no")]
        public string Tel_no { get { if (String.IsNullOrEmpty(_Tel_no)) return ""; return _Tel_no; } set { _Tel_no = value; } }
        [DataMember(Name = "Tel_no2")]
        public string Tel_no2 { get { if (String.IsNullOrEmpty(_Tel_no2)) return ""; return _Tel_no2; } set { _Tel_no2 = value; } }
        [DataMember(Name = "Fax_no")]
        public string Fax_no { get { if (String.IsNullOrEmpty(_Fax_no)) return ""; return _Fax_no; } set { _Fax_no = value; } }
        [DataMember(Name = "contentEmail")]
        public string contentEmail { get { if (String.IsNullOrEmpty(_contentEmail)) return ""; return _contentEmail; } set { _contentEmail = value; } }
        [DataMember(Name = "contentHours")]
        public string contentHours { get { if (String.IsNullOrEmpty(_contentHours)) return ""; return _contentHours; } set { _contentHours = value; } }
        [DataMember(Name = "contentDescription")]
        public string contentDescription { get { if (String.IsNullOrEmpty(_contentDescription)) return ""; return _contentDescription; } set { _contentDescription = value; } }
        /// <summary>
        /// An empty detail image falls back to a default relative path, which callers join with a
        /// server base.
        /// </summary>
        [DataMember(Name = "contentImageUrl")]
        public string contentImageUrl { get { if (String.IsNullOrEmpty(_contentImageUrl)) return "/images/appdetailviewicon.png"; return _contentImageUrl; } set { _contentImageUrl = value; } }
        [DataMember(Name = "ContentGmapIframe")]
        public string ContentGmapIframe { get { if (String.IsNullOrEmpty(_ContentGmapIframe)) return ""; return _ContentGmapIframe; } set { _ContentGmapIframe = value; } }
        [DataMember(Name = "ContentLogoImageURL")]
        public string ContentLogoImageURL { get { if (String.IsNullOrEmpty(_ContentLogoImageURL)) return ""; return _ContentLogoImageURL; } set { _ContentLogoImageURL = value; } }
        [DataMember(Name = "IsVerified")]
        public Boolean IsVerified { get { return _isverified; } set { _isverified = value; } }
        [DataMember(Name = "IsClient")]
        public Boolean IsClient { get { return _isclient; } set { _isclient = value; } }
        [DataMember(Name = "Priority_No")]
        public int Priority_No { get { return _Priority_No; } set { _Priority_No = value; } }
        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail { get { if (String.IsNullOrEmpty(_contentAltEmail)) return ""; return _contentAltEmail; } set { _contentAltEmail = value; } }
        [DataMember(Name = "contentDeals")]
        public string contentDeals { get { if (String.IsNullOrEmpty(_contentDeals)) return ""; return _contentDeals; } set { _contentDeals = value; } }
        [DataMember(Name = "appcontentlogoimageurl")]
        public string appcontentlogoimageurl { get { if (String.IsNullOrEmpty(_appcontentlogoimageurl)) return ""; return _appcontentlogoimageurl; } set { _appcontentlogoimageurl = value; } }
        [DataMember(Name = "locLat")]
        public double locLat { get { return _loclat; } set { _loclat = value; } }
        [DataMember(Name = "locLong")]
        public double locLong { get { return _loclong; } set { _loclong = value; } }
        [DataMember(Name = "bannerImage")]
        public string bannerImage { get { if (String.IsNullOrEmpty(_bannerImage)) return ""; return _bannerImage; } set { _bannerImage = value; } }
        [DataMember(Name = "bannerLinkURL")]
        public string bannerLinkURL { get { if (String.IsNullOrEmpty(_bannerLinkURL)) return ""; return _bannerLinkURL; } set { _bannerLinkURL = value; } }
        /// <summary>
        /// An empty list image falls back to the default list icon path used in displayList.
        /// </summary>
        [DataMember(Name = "appImageurl")]
        public string appImageurl { get { if (String.IsNullOrEmpty(_appImageurl)) return "/images/applisticon.png"; return _appImageurl; } set { _appImageurl = value; } }
        [DataMember(Name = "sideImage")]
        public string sideImage { get { if (String.IsNullOrEmpty(_sideImage)) return ""; return _sideImage; } set { _sideImage = value; } }
        [DataMember(Name = "isMobClient")]
        public Boolean isMobClient { get { return _isMobClient; } set { _isMobClient = value; } }
        [DataMember(Name = "mob_PriorityNo")]
        public int mob_PriorityNo { get { return _mob_PriorityNo; } set { _mob_PriorityNo = value; } }
        [DataMember(Name = "appcontenthours")]
        public string appcontenthours { get { if (String.IsNullOrEmpty(_appcontenthours)) return ""; return _appcontenthours; } set { _appcontenthours = value; } }
        [DataMember(Name = "videoURL")]
        public string videoURL { get { if (String.IsNullOrEmpty(_videoURL)) return ""; return _videoURL; } set { _videoURL = value; } }
        [DataMember(Name = "contenttype")]
        public string contenttype { get { if (String.IsNullOrEmpty(_contenttype)) return ""; return _contenttype; } set { _contenttype = value; } }
        [DataMember(Name = "bookingURL")]
        public string bookingURL { get { if (String.IsNullOrEmpty(_bookingURL)) return ""; return _bookingURL; } set { _bookingURL = value; } }

    }

    /// <summary>
    /// List adapter over the prepared row objects. Rows are looked up by index, and GetItem returns
    /// only the position, so callers use GetItemAtPosition for the data.
    /// </summary>
    class artCultureList : BaseAdapter
    {
        Activity acContext;
        List<artCultureContentList> acItems;

        public artCultureList(Activity acContext, List<artCultureContentList> acItems)
        {
            this.acContext = acContext;
            this.acItems = acItems;
        }

        public override int Count
        {
            get { return acItems.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the position itself, wrapped as a Java object, not the row data.
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            artCultureContentList acItem = acItems[position];

            // A recycled view still shows an earlier row's data, so every field below is set on
            // each call.
            View v = convertView;
            if (v == null)
            {
                // Inflated without a parent, so the list view attaches it itself.
                v = acContext.LayoutInflater.Inflate(Resource.Layout.artCultureListView, null);
            }

            v.FindViewById<TextView>(Resource.Id.acName).SetText(acItem.acCntName, TextView.BufferType.Normal);

            //----icon--
            v.FindViewById<TextView>(Resource.Id.acArea).SetText(acItem.acAreas, TextView.BufferType.Normal);

            var acIcon = v.FindViewById<ImageView>(Resource.Id.acIcon);
            acIcon.SetScaleType(ImageView.ScaleType.FitXy);
            // Points the image view at this row's URL through the UrlImageViewHelper extension,
            // replacing whatever a recycled view held.
            acIcon.SetUrlDrawable(acItem.acIcon);

            v.FindViewById<TextView>(Resource.Id.contentKm).SetText(acItem.contentKms, TextView.BufferType.Normal);

            //----BG COLOR---
            var acListView = v.FindViewById<RelativeLayout>(Resource.Id.acListView);
            // Alternating row shading: even positions such as 0 are grey and odd positions such as
            // 1 are white. Both branches set a colour because rows are recycled.
            if (position % 2 != 0)
            {
                acListView.SetBackgroundColor(Color.ParseColor("#ffffff"));
            }
            else
            {
                acListView.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            }

            return v;
        }

        /// <summary>
        /// Index lookup into the list the adapter was built with, used by the item click handler.
        /// </summary>
        public artCultureContentList GetItemAtPosition(int position)
        {
            return acItems[position];
        }

    }

}
