/*
 * Shows a pageable, filterable list of entries fetched from the remote "autocareapi" endpoint,
 * with an ad banner and three filter buttons. OnCreate normalises the static area and alpha
 * filters, checks connectivity and calls getList. getList posts the current location, page window
 * and filters, then copies up to listCount.incCount results into t_mas_auto_care objects and
 * appends or replaces the shared static list. displayList turns that list into adapter rows and
 * lays out the banner and buttons. Scrolling to the end of the loaded window moves the window
 * forward and calls getList again, so the counters in listCount and the static fields carry state
 * between pages and activity instances.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Android.Graphics;

using Android.Util;
using Android.Webkit;

using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
using System.Net.Http;    

using System.Runtime.Serialization;




namespace mitaVo
{
    /// <summary>
    /// Activity showing the list for the content type in contype, locked to portrait orientation.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class autocarelist : Activity
    {
        /// <summary>
        /// Not used for loading here; only forwarded to autocareView as the "Heading" extra when a
        /// row is tapped.
        /// </summary>
        public static string Heading;
        /// <summary>
        /// Content type for the list: used as the screen title, sent as the "contype" query
        /// parameter, passed to TransSearch as the search subtype, and forwarded to autocareView.
        /// </summary>
        public static string contype;
        /// <summary>
        /// Area filter, static so it persists across instances of this activity. OnCreate turns
        /// "Area - All" into an empty string before getList sends it.
        /// </summary>
        public static string area;
        /// <summary>
        /// Alphabetical filter, also static. OnCreate turns "A - Z" into an empty string before
        /// getList sends it.
        /// </summary>
        public static string alpha;

        /// <summary>
        /// Spinner shown while loading. OnCreate, the scroll handler and the item click handler
        /// each create a new one, and displayList or an early return hides it.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// All rows loaded so far across pages. getList replaces it when startCount is 0 and
        /// appends to it for later pages, and displayList builds adapter rows from it.
        /// </summary>
        public static List<t_mas_auto_care> _generalazureList;
        /// <summary>
        /// Scratch list for one fetched page. displayList later points it at the same list object
        /// as _generalazureList.
        /// </summary>
        public List<t_mas_auto_care> _generalList;

        public static int totalListCount;
        /// <summary>
        /// Adapter over _contentName. The item click handler reads the tapped row's contentID from
        /// it.
        /// </summary>
        private HairNbeautyDefault listAdapter;
        /// <summary>
        /// Rows handed to the adapter, rebuilt from _generalazureList on every displayList call.
        /// </summary>
        public List<hbcontentList> _contentName;

        /// <summary>
        /// Label for the area button: the active area filter, or "Area" when none is set.
        /// </summary>
        private string btnAreaText;
        /// <summary>
        /// Label for the alpha button: the active alpha filter, or "A - Z" when none is set.
        /// </summary>
        private string btnAlphaText;
        /// <summary>
        /// Set after the first displayList call, so the three button Click lambdas are attached
        /// once and not again on each page load. Lambdas can't be removed with -= the way the named
        /// handlers are.
        /// </summary>
        private bool _handlersAttached;

        protected override void OnCreate(Bundle bundle)
        {            
            base.OnCreate(bundle);

            // Initialises the Azure Mobile Services client platform before the MobileService
            // client is used in getList.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.listpage);

            Title = autocarelist.contype;

            var objActionBar = new actionBarHandler(this);        

            // Indeterminate spinner shown until displayList or the offline branch hides it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            var l = new resumeService(this);
            l.onCreate();

            // "Area - All" and an empty string both mean no area filter. Clearing the static field
            // keeps that label text out of the query that getList sends.
            if ((autocarelist.area == "") || (autocarelist.area == "Area - All"))
            {
                btnAreaText = "Area";
                autocarelist.area = "";
            }
            else
            {
                btnAreaText = autocarelist.area;
            }

            // Same normalisation for the alpha filter: "A - Z" is the button's default label, not
            // a filter value.
            if ((autocarelist.alpha == "") || (autocarelist.alpha == "A - Z"))
            {
                btnAlphaText = "A - Z";   
                autocarelist.alpha = "";
            }
            else
            {
                btnAlphaText = autocarelist.alpha;
            }

            var k = new checkInternet();
            // Loading only starts when the connectivity check passes. Otherwise the spinner is
            // hidden and a message is shown, and the list stays empty.
            if (k.isInetPerfect(this, "connectivity"))
            {
                // Both branches call getList. The area and alpha filters travel as query
                // parameters either way.
                if ((autocarelist.area == "") && (autocarelist.alpha == ""))
                {                   
                    getList();                    
                }
                else
                {
                    getList();
                }
            }
            else
            {
                _progDialog.Hide();
                k.showMsgInternet(this);
                return;
            }
        }

        /// <summary>
        /// Fetches one page for the window startCount..endCount and merges it into the static list,
        /// then calls displayList. Because it is async void, OnCreate and the scroll handler return
        /// before the data arrives.
        /// </summary>
        private async void getList()
        {
            // Every value is sent as a string. The three text filters have each apostrophe
            // doubled, so an area O'Hara goes out as O''Hara.
            var queryParams = new Dictionary<string, string>
            {  
                { "curlat", main._currentLatitude.ToString() },
                { "curlong", main._currentLongitude.ToString() },
                { "startno" , listCount.startCount.ToString() },
                { "endno" , listCount.endCount.ToString() },
                { "contype" , autocarelist.contype.ToString().Replace("'","''") },
                { "searchArea" , autocarelist.area.Replace("'","''") },
                { "searchAlpha" , autocarelist.alpha.Replace("'","''") }
            };

            IEnumerable<t_mas_auto_care_SS> dr;
            try
            {
                // POSTs the parameters to the "autocareapi" API and deserialises the reply as
                // t_mas_auto_care_SS items.
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_auto_care_SS>>("autocareapi", HttpMethod.Post, queryParams);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page turns off scroll loading, so the scroll handler stops asking for more.
            // Any non-empty page turns it back on, even a short one.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _generalList = new List<t_mas_auto_care>();
            // Copies at most listCount.incCount items, reading each by index. When the reply holds
            // fewer items, ElementAt throws at the first missing index and the catch ends the
            // loop. For example, with incCount 10 and 4 results, indices 0 to 3 are copied and
            // index 4 breaks out.
            for (int i=0; i<listCount.incCount; i++)
            {                
                try
                {
                    t_mas_auto_care p2 = new t_mas_auto_care();
                    // Each value is read through the source getter, so null or empty strings
                    // arrive here already replaced by "" or a default image path. postalcode is
                    // not copied, so it reads as "" on these objects.
                    p2.ID = dr.ElementAt(i).ID;
                    p2.contentID = dr.ElementAt(i).contentID;
                    p2.contentType = dr.ElementAt(i).contentType;
                    p2.contentName = dr.ElementAt(i).contentName;
                    p2.contentDescription = dr.ElementAt(i).contentDescription;
                    p2.contentImageURL = dr.ElementAt(i).contentImageURL;
                    p2.contentLogoImageURL = dr.ElementAt(i).contentLogoImageURL;
                    p2.contentHours = dr.ElementAt(i).contentHours;
                    p2.contentDeals = dr.ElementAt(i).contentDeals;
                    p2.contentEmail = dr.ElementAt(i).contentEmail;
                    p2.contentAltEmail = dr.ElementAt(i).contentAltEmail;
                    p2.contentTelNo = dr.ElementAt(i).contentTelNo;
                    p2.contentTelNo2 = dr.ElementAt(i).contentTelNo2;
                    p2.contentFaxNo = dr.ElementAt(i).contentFaxNo;
                    p2.contentVenue = dr.ElementAt(i).contentVenue;
                    p2.contentLocation = dr.ElementAt(i).contentLocation;
                    p2.contentArea = dr.ElementAt(i).contentArea;
                    p2.contentGMapIframe = dr.ElementAt(i).contentGMapIframe;
                    p2.priorityNo = dr.ElementAt(i).priorityNo;
                    p2.IsVerified = dr.ElementAt(i).IsVerified;
                    p2.IsClient = dr.ElementAt(i).IsClient;
                    p2.sideimage = dr.ElementAt(i).sideimage;
                    p2.bannerimage = dr.ElementAt(i).bannerimage;
                    p2.bannerlinkURL = dr.ElementAt(i).bannerlinkURL;
                    p2.contentWeb = dr.ElementAt(i).contentWeb;
                    p2.IsMobClient = dr.ElementAt(i).IsMobClient;
                    p2.Mob_priorityNo = dr.ElementAt(i).Mob_priorityNo;

                    p2.appcontentImageURL = dr.ElementAt(i).appcontentImageURL;
                    p2.appcontentHours = dr.ElementAt(i).appcontentHours;
                    p2.locLat = dr.ElementAt(i).locLat;
                    p2.locLong = dr.ElementAt(i).locLong;

                    _generalList.Add(p2);
                }
                catch(Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    break;
                }
            }

            // A startCount above 0 means a follow-on page, so its items are appended. A startCount
            // of 0 means a fresh list, which replaces the old one.
            if (listCount.startCount > 0)
            {
                autocarelist._generalazureList.AddRange(_generalList);
            }
            else
            {
                autocarelist._generalazureList = _generalList;
            }

            // Drops the local reference to the page list. For a first page, that list object now
            // lives on as _generalazureList.
            _generalList = new List<t_mas_auto_care>();

            displayList();            
        }

        /// <summary>
        /// Builds adapter rows from the accumulated list, rebinds the ListView, and sizes and wires
        /// the banner and filter buttons. It runs after every page load, which is why handler
        /// wiring guards against duplicates.
        /// </summary>
        private void displayList()
        {
            // Rows are rebuilt only when contype is non-empty. Otherwise _contentName keeps
            // whatever it held before.
            if (autocarelist.contype != "")
            {
                _generalList = autocarelist._generalazureList;

                _contentName = new List<hbcontentList>();
                foreach (t_mas_auto_care a in _generalList)
                {
                    var i = new hbcontentList();
                    i.contentName = a.contentName;
                    i.contentID = Convert.ToString(a.contentID);
                    i.cuisineName = a.contentArea;
                    // The appcontentImageURL getter falls back to "/images/applisticon.png", so
                    // the icon URL always has a path after splashActivity.fileServerURL.
                    i.restIcon = splashActivity.fileServerURL + a.appcontentImageURL;

                    // Distance is worked out from the entry's stored coordinates. The string form
                    // is shown and the integer form is kept on the row as well.
                    calculateDistance rd = new calculateDistance(a.locLat, a.locLong);

                    i.contentKms = rd.strDistance();
                    i.contentNoKms = rd.intDistance();
                    _contentName.Add(i);
                }
            }
            
            // A new adapter replaces the old one on every page, so the list redraws from the top.
            listAdapter = new HairNbeautyDefault(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.storesListView);
            listView.Adapter = listAdapter;
            // Removing before adding keeps exactly one subscription of each named handler, however
            // many times displayList runs.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;
            if (listCount.enableAutoScrollLoad)
            {
                // After a new page, this jumps to index startCount - 1. For example, with
                // startCount 11 that is position 10, the first row of the new page.
                listView.SetSelection((listCount.startCount - 1));
            }

            var newmodpagename = "newcar3";
            var extrawidth = false;

            var ad = FindViewById<WebView>(Resource.Id.webView1);

            DisplayMetrics deviceResolution = this.Resources.DisplayMetrics;
            int ddWidth = deviceResolution.WidthPixels;
            int ddHeight = deviceResolution.HeightPixels;

            var density = this.Resources.DisplayMetrics.Density;
            // Sets the banner to 90 density-independent pixels, converted to pixels and rounded.
            // At density 2.0 this is 180.5, stored as 180.
            ad.LayoutParameters.Height = (int)((90 * density) + 0.5f);

            extrawidth = false;

            // Screens below 1.5 density that are at least 700 by 950 pixels get a fixed 160 pixel
            // banner and the tablet banner call. For example, density 1.0 at 800 by 1280 takes
            // this branch.
            if ((density < 1.5) && (ddWidth >= 700) && (ddHeight >= 950))
            {
                extrawidth = true;
                ad.LayoutParameters.Height = 160;
            }

            var adHandler = new adBannerHandler();
            // Fetches the banner link for the "newcar3" page name. The following line reads the
            // result from adBannerHandler's static bannerLinkURL.
            adHandler.getAdbannerlink(newmodpagename + "");

            var ad1Banner = adBannerHandler.bannerLinkURL;

            if (extrawidth)
            {
                adHandler.showTabAdBanner(this, ad, (newmodpagename + ""));
            }
            else
            {
                adHandler.showAdBanner(this, ad, (newmodpagename + ""));
            }

            var btnArea = FindViewById<Button>(Resource.Id.button2);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Each filter button is set to 28 percent of the screen width. Integer division runs
            // first, so 1080 pixels gives 10 * 28 = 280, not 302.
            btnArea.LayoutParameters.Width = (ddWidth / 100) * 28;
            // Attaches the area filter action once. It pauses scroll loading and opens TransSearch
            // with the autocare type, the current contype and the "area" field.
            if (!_handlersAttached)
            btnArea.Click += (object e, EventArgs o) =>
            {
                listCount.enableAutoScrollLoad = false;
                TransSearch.searchType = "autocare";
                TransSearch.searchsubType = autocarelist.contype;   
                TransSearch.searchField = "area";
                StartActivity(typeof(TransSearch));
            };

            var btnView = FindViewById<Button>(Resource.Id.button3);
            btnView.LayoutParameters.Width = (ddWidth / 100) * 28;
            // Attaches the reset action once. It zeroes the page window, turns scroll loading back
            // on, clears both filters and starts this activity again, so a new first page replaces
            // the static list.
            if (!_handlersAttached)
            btnView.Click += (object e, EventArgs o) =>
            {
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                autocarelist.area = "";
                autocarelist.alpha = "";

                StartActivity(typeof(autocarelist));
            };

            var btnAlpha = FindViewById<Button>(Resource.Id.button1);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = (ddWidth / 100) * 28;
            // Attaches the alpha filter action once. It works like the area button but sets the
            // search field to "alpha".
            if (!_handlersAttached)
            btnAlpha.Click += (object e, EventArgs o) =>
            {
                listCount.enableAutoScrollLoad = false;
                TransSearch.searchType = "autocare";
                TransSearch.searchsubType = autocarelist.contype;   
                TransSearch.searchField = "alpha";
                StartActivity(typeof(TransSearch));
            };

            // Set only after all three button handlers are attached, so later calls skip every
            // lambda attachment above.
            _handlersAttached = true;
            _progDialog.Hide();
        }

        /// <summary>
        /// Loads the next page when the row just before endCount becomes the last visible one and
        /// scroll loading is on. The window moves forward by incCount. For example, with endCount
        /// 10 and incCount 10, startCount becomes 11 and endCount becomes 20.
        /// </summary>
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // Uses exact equality, so the load triggers when the last visible position is endCount
            // - 1. A position past that does not trigger it.
            if (e.View.LastVisiblePosition + 1 == listCount.endCount)
            {
                if (listCount.enableAutoScrollLoad.Equals(true))
                {
                    // A new spinner is shown for the page load. getList or displayList hides it.
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

                    listCount.startCount = listCount.endCount + 1;
                    listCount.endCount = listCount.startCount + (listCount.incCount - 1);

                    getList();
                }
            }
        }

        /// <summary>
        /// Opens autocareView for the tapped row. It passes the row's contentID, along with the
        /// static contype and Heading, as intent extras.
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            var listItem = listAdapter.GetItemAtPosition(e.Position);

            var intent = new Intent();
            intent.SetClass(this, typeof(autocareView));
            // Starts the detail screen with the NewTask flag.
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("contentID", listItem.contentID);
            intent.PutExtra("contype", autocarelist.contype);
            intent.PutExtra("Heading", autocarelist.Heading);

            StartActivity(intent);

            // The spinner is hidden right after StartActivity returns, which happens before the
            // new activity has loaded.
            _progDialog.Hide();
        }

        /// <summary>
        /// Finishes this screen through base.OnBackPressed, notifies resumeService, and then starts
        /// commonHome with sectionType "Automotives".
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();

            var l = new resumeService(this);
            l.onBack();

            var intent = new Intent();
            intent.SetClass(this, typeof(commonHome));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("sectionType", "Automotives");
            StartActivity(intent);
        }

        /// <summary>
        /// Each lifecycle override forwards the event to a newly created resumeService for this
        /// activity after the base call.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            var l = new resumeService(this);
            l.onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            var l = new resumeService(this);
            l.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            var l = new resumeService(this);
            l.onStop();
        }
    }


    /// <summary>
    /// Reply type that getList deserialises from the API. Each DataMember name matches its property
    /// name, except bannerimage.
    /// </summary>
    [DataContract(Name = "autocareapi")]
    public class t_mas_auto_care_SS
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }
        [DataMember(Name = "contentID")]
        public int contentID { get; set; }

        string _contentType;
        [DataMember(Name = "contentType")]
        public string contentType
        {
            get
            {
                return (string.IsNullOrEmpty(_contentType)) ? "" : _contentType;
            }
            set
            {
                _contentType = value;
            }
        }

        string _contentName;
        [DataMember(Name = "contentName")]
        public string contentName
        {
            get
            {
                return (string.IsNullOrEmpty(_contentName)) ? "" : _contentName;
            }
            set
            {
                _contentName = value;
            }
        }

        string _contentDescription;
        [DataMember(Name = "contentDescription")]
        public string contentDescription
        {
            get
            {
                return (string.IsNullOrEmpty(_contentDescription)) ? "" : _contentDescription;
            }
            set
            {
                _contentDescription = value;
            }
        }

        string _contentImageURL;
        [DataMember(Name = "contentImageURL")]
        public string contentImageURL
        {
            get
            {
                // An empty detail image becomes "/images/appdetailviewicon.png", so readers always
                // get a usable relative path.
                return (string.IsNullOrEmpty(_contentImageURL)) ? "/images/appdetailviewicon.png" : _contentImageURL;
            }
            set
            {
                _contentImageURL = value;
            }
        }

        string _contentLogoImageURL;
        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL
        {
            get
            {
                return (string.IsNullOrEmpty(_contentLogoImageURL)) ? "" : _contentLogoImageURL;
            }
            set
            {
                _contentLogoImageURL = value;
            }
        }

        string _contentHours;
        [DataMember(Name = "contentHours")]
        public string contentHours
        {
            get
            {
                return (string.IsNullOrEmpty(_contentHours)) ? "" : _contentHours;
            }
            set
            {
                _contentHours = value;
            }
        }

        string _contentDeals;
        [DataMember(Name = "contentDeals")]
        public string contentDeals
        {
            get
            {
                return (string.IsNullOrEmpty(_contentDeals)) ? "" : _contentDeals;
            }
            set
            {
                _contentDeals = value;
            }
        }

        string _contentEmail;
        [DataMember(Name = "contentEmail")]
        public string contentEmail
        {
            get
            {
                return (string.IsNullOrEmpty(_contentEmail)) ? "" : _contentEmail;
            }
            set
            {
                _contentEmail = value;
            }
        }

        string _contentAltEmail;
        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail
        {
            get
            {
                return (string.IsNullOrEmpty(_contentAltEmail)) ? "" : _contentAltEmail;
            }
            set
            {
                _contentAltEmail = value;
            }
        }

        string _contentTelNo;
        [DataMember(Name = "contentTelNo")]
        public string contentTelNo
        {
            get
            {
                return (string.IsNullOrEmpty(_contentTelNo)) ? "" : _contentTelNo;
            }
            set
            {
                _contentTelNo = value;
            }
        }

        string _contentTelNo2;
        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2
        {
            get
            {
                return (string.IsNullOrEmpty(_contentTelNo2)) ? "" : _contentTelNo2;
            }
            set
            {
                _contentTelNo2 = value;
            }
        }

        string _contentFaxNo;
        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo
        {
            get
            {
                return (string.IsNullOrEmpty(_contentFaxNo)) ? "" : _contentFaxNo;
            }
            set
            {
                _contentFaxNo = value;
            }
        }

        string _contentVenue;
        [DataMember(Name = "contentVenue")]
        public string contentVenue
        {
            get
            {
                return (string.IsNullOrEmpty(_contentVenue)) ? "" : _contentVenue;
            }
            set
            {
                _contentVenue = value;
            }
        }

        string _contentArea;
        [DataMember(Name = "contentArea")]
        public string contentArea
        {
            get
            {
                return (string.IsNullOrEmpty(_contentArea)) ? "" : _contentArea;
            }
            set
            {
                _contentArea = value;
            }
        }

        string _contentLocation;
        [DataMember(Name = "contentLocation")]
        public string contentLocation
        {
            get
            {
                return (string.IsNullOrEmpty(_contentLocation)) ? "" : _contentLocation;
            }
            set
            {
                _contentLocation = value;
            }
        }

        string _contentGMapIframe;
        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe
        {
            get
            {
                return (string.IsNullOrEmpty(_contentGMapIframe)) ? "" : _contentGMapIframe;
            }
            set
            {
                _contentGMapIframe = value;
            }
        }

        int _priorityNo;
        [DataMember(Name = "priorityNo")]
        public int priorityNo
        {
            get
            {
                return _priorityNo;
            }
            set
            {
                _priorityNo = value;    
            }
        }

        bool _IsVerified;
        [DataMember(Name = "IsVerified")]
        public bool IsVerified
        {
            get
            {
                return _IsVerified;
            }
            set
            {
                _IsVerified = value;
            }
        }

        bool _isclient;
        [DataMember(Name = "IsClient")]
        public bool IsClient
        {
            get
            {
                return _isclient;                    
            }
            set
            {
                _isclient = value;
            }
        }

        string _bannerimage;
        [DataMember(Name = "")]
        public string bannerimage
        {
            get
            {
                return (string.IsNullOrEmpty(_bannerimage)) ? "" : _bannerimage;
            }
            set
            {
                _bannerimage = value;
            }
        }

        string _sideimage;
        [DataMember(Name = "sideimage")]
        public string sideimage
        {
            get
            {
                return (string.IsNullOrEmpty(_sideimage)) ? "" : _sideimage;
            }
            set
            {
                _sideimage = value;
            }
        }

        string _bannerlinkURL;
        [DataMember(Name = "bannerlinkURL")]
        public string bannerlinkURL
        {
            get
            {
                return (string.IsNullOrEmpty(_bannerlinkURL)) ? "" : _bannerlinkURL;
            }
            set
            {
                _bannerlinkURL = value;
            }
        }

        string _contentWeb;
        [DataMember(Name = "contentWeb")]
        public string contentWeb
        {
            get
            {
                return (string.IsNullOrEmpty(_contentWeb)) ? "" : _contentWeb;
            }
            set
            {
                _contentWeb = value;
            }
        }

        bool _ismobclient;
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient
        {
            get
            {
                return _ismobclient;
            }
            set
            {
                _ismobclient = value;
            }
        }

        int _mobpriorityno;
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo
        {
            get
            {
                return _mobpriorityno;
            }
            set
            {
                _mobpriorityno = value;
            }
        }

        string _appcontentImageURL;
        [DataMember(Name = "appcontentImageURL")]
        public string appcontentImageURL
        {
            get
            {
                // An empty list image becomes "/images/applisticon.png". displayList adds this
                // path to the file server URL for the row icon.
                return (string.IsNullOrEmpty(_appcontentImageURL)) ? "/images/applisticon.png" : _appcontentImageURL;                    
            }
            set
            {
                _appcontentImageURL = value;
            }
        }

        string _appcontentHours;
        [DataMember(Name = "appcontentHours")]
        public string appcontentHours
        {
            get
            {
                return (string.IsNullOrEmpty(_appcontentHours)) ? "" : _appcontentHours;
            }
            set
            {
                _appcontentHours = value;
            }
        }

        /// <summary>
        /// Coordinates default to 0 when not set. displayList passes them to calculateDistance.
        /// </summary>
        double _loclat;
        [DataMember(Name = "locLat")]
        public double locLat
        {
            get
            {
                return _loclat;
            }
            set
            {
                _loclat = value;
            }
        }

        double _loclong;
        [DataMember(Name = "locLong")]
        public double locLong
        {
            get
            {
                return _loclong;
            }
            set
            {
                _loclong = value;
            }
        }

        string _postalcode;
        [DataMember(Name = "postalcode")]
        public string postalcode
        {
            get
            {
                return (string.IsNullOrEmpty(_postalcode)) ? "" : _postalcode;
            }
            set
            {
                _postalcode = value;
            }
        }
    }

    /// <summary>
    /// List-side copy of one entry, filled field by field in getList. It has the same
    /// empty-to-default getters as t_mas_auto_care_SS but no serialisation attributes.
    /// </summary>
    public class t_mas_auto_care
    {
        public string ID { get; set; }
        public int contentID { get; set; }

        string _contentType;
        public string contentType
        {
            get
            {
                return (string.IsNullOrEmpty(_contentType)) ? "" : _contentType;
            }
            set
            {
                _contentType = value;
            }
        }

        string _contentName;
        public string contentName
        {
            get
            {
                return (string.IsNullOrEmpty(_contentName)) ? "" : _contentName;
            }
            set
            {
                _contentName = value;
            }
        }

        string _contentDescription;
        public string contentDescription
        {
            get
            {
                return (string.IsNullOrEmpty(_contentDescription)) ? "" : _contentDescription;
            }
            set
            {
                _contentDescription = value;
            }
        }

        string _contentImageURL;
        public string contentImageURL
        {
            get
            {
                // Returns the same default detail image path as the reply type when the stored
                // value is empty.
                return (string.IsNullOrEmpty(_contentImageURL)) ? "/images/appdetailviewicon.png" : _contentImageURL;
            }
            set
            {
                _contentImageURL = value;
            }
        }

        string _contentLogoImageURL;
        public string contentLogoImageURL
        {
            get
            {
                return (string.IsNullOrEmpty(_contentLogoImageURL)) ? "" : _contentLogoImageURL;
            }
            set
            {
                _contentLogoImageURL = value;
            }
        }

        string _contentHours;
        public string contentHours
        {
            get
            {
                return (string.IsNullOrEmpty(_contentHours)) ? "" : _contentHours;
            }
            set
            {
                _contentHours = value;
            }
        }

        string _contentDeals;
        public string contentDeals
        {
            get
            {
                return (string.IsNullOrEmpty(_contentDeals)) ? "" : _contentDeals;
            }
            set
            {
                _contentDeals = value;
            }
        }

        string _contentEmail;
        public string contentEmail
        {
            get
            {
                return (string.IsNullOrEmpty(_contentEmail)) ? "" : _contentEmail;
            }
            set
            {
                _contentEmail = value;
            }
        }

        string _contentAltEmail;
        public string contentAltEmail
        {
            get
            {
                return (string.IsNullOrEmpty(_contentAltEmail)) ? "" : _contentAltEmail;
            }
            set
            {
                _contentAltEmail = value;
            }
        }

        string _contentTelNo;
        public string contentTelNo
        {
            get
            {
                return (string.IsNullOrEmpty(_contentTelNo)) ? "" : _contentTelNo;
            }
            set
            {
                _contentTelNo = value;
            }
        }

        string _contentTelNo2;
        public string contentTelNo2
        {
            get
            {
                return (string.IsNullOrEmpty(_contentTelNo2)) ? "" : _contentTelNo2;
            }
            set
            {
                _contentTelNo2 = value;
            }
        }

        string _contentFaxNo;
        public string contentFaxNo
        {
            get
            {
                return (string.IsNullOrEmpty(_contentFaxNo)) ? "" : _contentFaxNo;
            }
            set
            {
                _contentFaxNo = value;
            }
        }

        string _contentVenue;
        public string contentVenue
        {
            get
            {
                return (string.IsNullOrEmpty(_contentVenue)) ? "" : _contentVenue;
            }
            set
            {
                _contentVenue = value;
            }
        }

        string _contentArea;
        public string contentArea
        {
            get
            {
                return (string.IsNullOrEmpty(_contentArea)) ? "" : _contentArea;
            }
            set
            {
                _contentArea = value;
            }
        }

        string _contentLocation;
        public string contentLocation
        {
            get
            {
                return (string.IsNullOrEmpty(_contentLocation)) ? "" : _contentLocation;
            }
            set
            {
                _contentLocation = value;
            }
        }

        string _contentGMapIframe;
        public string contentGMapIframe
        {
            get
            {
                return (string.IsNullOrEmpty(_contentGMapIframe)) ? "" : _contentGMapIframe;
            }
            set
            {
                _contentGMapIframe = value;
            }
        }

        int _priorityNo;
        public int priorityNo
        {
            get
            {
                return _priorityNo;
            }
            set
            {
                _priorityNo = value;
            }
        }

        bool _IsVerified;
        public bool IsVerified
        {
            get
            {
                return _IsVerified;
            }
            set
            {
                _IsVerified = value;
            }
        }

        bool _isclient;
        public bool IsClient
        {
            get
            {
                return _isclient;
            }
            set
            {
                _isclient = value;
            }
        }

        string _bannerimage;
        public string bannerimage
        {
            get
            {
                return (string.IsNullOrEmpty(_bannerimage)) ? "" : _bannerimage;
            }
            set
            {
                _bannerimage = value;
            }
        }

        string _sideimage;
        public string sideimage
        {
            get
            {
                return (string.IsNullOrEmpty(_sideimage)) ? "" : _sideimage;
            }
            set
            {
                _sideimage = value;
            }
        }

        string _bannerlinkURL;
        public string bannerlinkURL
        {
            get
            {
                return (string.IsNullOrEmpty(_bannerlinkURL)) ? "" : _bannerlinkURL;
            }
            set
            {
                _bannerlinkURL = value;
            }
        }

        string _contentWeb;
        public string contentWeb
        {
            get
            {
                return (string.IsNullOrEmpty(_contentWeb)) ? "" : _contentWeb;
            }
            set
            {
                _contentWeb = value;
            }
        }

        bool _ismobclient;
        public bool IsMobClient
        {
            get
            {
                return _ismobclient;
            }
            set
            {
                _ismobclient = value;
            }
        }

        int _mobpriorityno;
        public int Mob_priorityNo
        {
            get
            {
                return _mobpriorityno;
            }
            set
            {
                _mobpriorityno = value;
            }
        }

        string _appcontentImageURL;
        public string appcontentImageURL
        {
            get
            {
                // Returns the same default list image path as the reply type. displayList reads
                // this property to build row icons.
                return (string.IsNullOrEmpty(_appcontentImageURL)) ? "/images/applisticon.png" : _appcontentImageURL;
            }
            set
            {
                _appcontentImageURL = value;
            }
        }

        string _appcontentHours;
        public string appcontentHours
        {
            get
            {
                return (string.IsNullOrEmpty(_appcontentHours)) ? "" : _appcontentHours;
            }
            set
            {
                _appcontentHours = value;
            }
        }

        double _loclat;
        public double locLat
        {
            get
            {
                return _loclat;
            }
            set
            {
                _loclat = value;
            }
        }

        double _loclong;
        public double locLong
        {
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
        /// getList never sets this field, so on list items the getter always returns "".
        /// </summary>
        string _postalcode;
        public string postalcode
        {
            get
            {
                return (string.IsNullOrEmpty(_postalcode)) ? "" : _postalcode;
            }
            set
            {
                _postalcode = value;
            }
        }
    }
}
