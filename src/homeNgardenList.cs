/*
 * Loads home-and-garden service listings from an Azure Mobile Services custom API, filtered by
 * content type, area and alphabet, and shows them in a ListView with distances, an ad banner and
 * filter buttons. OnCreate reads the intent extras, turns the placeholder filter values into empty
 * strings, shows a progress dialog and calls getList once connectivity is confirmed. getList posts
 * the filters and the paging window held in the shared static listCount fields, keeps at most
 * listCount.incCount records, then either replaces or extends the static _azureList before calling
 * displayList to rebuild every row. Scrolling to the last row of the window moves the window
 * forward and calls getList again. Home_Improvement_Service is the data contract whose getters
 * substitute empty strings or default image paths for missing text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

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


namespace mitaVo
{
	/// <summary>
	/// Locked to portrait with an empty label; the visible title is set from the "Heading" extra in
	/// OnCreate.
	/// </summary>
	[Activity (Label = "" , ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]			
	public class homeNgardenList : Activity
	{

        /// <summary>
        /// Accumulated listings across pages. It is static, so each page loaded by the scroll
        /// handler is appended to the same list until a request with startCount 0 replaces it.
        /// </summary>
        public static List<Home_Improvement_Service> _azureList;
        /// <summary>
        /// Reassigned each time a dialog is shown (load, item click, paging); displayList and the
        /// failure paths hide whichever dialog this field currently holds.
        /// </summary>
        private ProgressDialog _progDialog;

        /// <summary>
        /// Holds the page copied in getList; after displayList runs it refers to the same list
        /// object as _azureList.
        /// </summary>
        public List<Home_Improvement_Service> _homeNGardenList;

        public static int totalListCount;
        /// <summary>
        /// Static filter and context values. getList sends area, alpha and conType to the API, and
        /// the click handlers forward conType and Heading to the next activity.
        /// </summary>
        public static String area;
        public static String conType;
        public static String Heading;
        /// <summary>
        /// isfrom picks the activity started in OnBackPressed; alpha holds the alphabetical filter.
        /// </summary>
        public static String alpha, isfrom;
        /// <summary>
        /// Button captions derived in OnCreate: the filter value itself, or "Area" / "A - Z" when
        /// no filter is set.
        /// </summary>
        String btnAreaText, btnAlphaText;

        /// <summary>
        /// Kept as a field so listView_ItemClick can map a clicked position back to its row.
        /// </summary>
        private Furniture_default listAdapter;
        /// <summary>
        /// Becomes true after the first displayList call, so the three button Click handlers are
        /// attached only once even though displayList runs again for every page.
        /// </summary>
        private bool _buttonsBound;
        /// <summary>
        /// Display rows rebuilt from the whole of _azureList on every displayList call.
        /// </summary>
        public List<furcontentList> _contentName;
  
        /// <summary>
        /// Reads the intent extras, normalises the filters, shows the loading dialog and starts the
        /// first load. The load only begins when the connectivity check passes.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initialises Azure Mobile Services platform support before
            // splashActivity.MobileService is used in getList.
            CurrentPlatform.Init();
          
            SetContentView(Resource.Layout.furnitureList);

            // Callers pass empty strings for these extras to mean "no filter", as the refresh
            // button does.
            area = Intent.GetStringExtra("searchArea");
            alpha = Intent.GetStringExtra("searchAlpha");
            conType = Intent.GetStringExtra("passcontentType");
            Heading = Intent.GetStringExtra("Heading");
            this.Title = Heading;
            actionBarHandler _abh = new actionBarHandler(this);


            // Both "" and the placeholder "Area - All" mean no area filter. area is cleared to ""
            // so getList sends an empty searchArea, and the button shows the caption "Area".
            if (area == "" || area == "Area - All")
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            // Same rule for the alphabet filter: "" or "A - Z" becomes an empty searchAlpha, and
            // the button keeps the caption "A - Z".
            if (alpha == "" || alpha == "A - Z")
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }
            
            // Shown before any network work. It is hidden at the end of displayList, when the API
            // call fails, or when there is no connectivity.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);



            resumeService _resume = new resumeService(this);
            _resume.onCreate();

            if (area == "" || area == "Area - All")
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            checkInternet _checkTele = new checkInternet();

            // Without connectivity no request is made. The dialog is hidden and a message is
            // shown, so the list stays empty.
            if (_checkTele.isInetPerfect(this, "connectivity"))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                _checkTele.showMsgInternet(this);
            }


        }

        /// <summary>
        /// async void, so callers cannot await it; the list appears only when displayList runs
        /// after the call completes. An API exception ends the method after the dialog is hidden,
        /// leaving the current rows in place.
        /// </summary>
        async void getList()
        {


            // Spaces in the content type become hyphens before quoting, so "Garden Centres" is
            // sent as "Garden-Centres".
            String type = conType.Replace(" ", "-");
            var queryParameters = new Dictionary<string, string>();
            // Single quotes are doubled in the style of SQL string literals, so "O'Brien" is sent
            // as "O''Brien"; area and alpha get the same treatment.
            queryParameters.Add("contentType", type.Replace("'", "''"));
            // Concatenating with "" turns the shared current coordinates into strings using
            // default double formatting.
            queryParameters.Add("curlat", main._currentLatitude+"");
            queryParameters.Add("curlong", main._currentLongitude+"");
            // startno and endno are the paging window from listCount, which listView_Scroll
            // advances and the refresh button resets to 0.
            queryParameters.Add("startno", listCount.startCount.ToString());
            queryParameters.Add("endno", listCount.endCount.ToString());

            queryParameters.Add("searchArea", area.Replace("'", "''"));
            queryParameters.Add("searchAlpha", alpha.Replace("'", "''"));

            IEnumerable<Home_Improvement_Service> result;
            try
            {
                // POSTs to the "homengardenapi" custom API, passing the dictionary as the call's
                // parameters, and deserialises the response into Home_Improvement_Service items.
                result = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<Home_Improvement_Service>>
                                                                                                    ("homengardenapi",
                                                                                                     System.Net.Http.HttpMethod.Post,
                                                                                                     queryParameters);
            }
            catch (Exception ex)
            {
                // On failure the exception is only logged. The dialog is hidden and the method
                // returns before _azureList or the enableAutoScrollLoad flag change.
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page switches off scroll loading, so listView_Scroll stops requesting
            // pages. Any non-empty page switches it back on.
            if (result.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _homeNGardenList = new List<Home_Improvement_Service>();

            int itemCount = result.Count();

            // Caps the page at listCount.incCount records. If the server returns 25 and incCount
            // is 20, only the first 20 are kept.
            if (itemCount > listCount.incCount)
            {
                itemCount = listCount.incCount;
            }
            else
            {
                itemCount = result.Count();
            }

            // Copies each record through its getters, so the copies store "" or the default image
            // paths in place of missing values. For example, an empty appContentLogoImageURL
            // becomes "/images/applisticon.png".
            for (int i = 0; i < itemCount; i++)
            {


                try
                {
                    Home_Improvement_Service hi = new Home_Improvement_Service();
                    hi.id = result.ElementAt(i).id;
                    hi.content = result.ElementAt(i).content;
                    hi.contentType = result.ElementAt(i).contentType;
                    hi.contentId = result.ElementAt(i).contentId;
                    hi.contentName = result.ElementAt(i).contentName;
                    hi.contentLogoImageURL = result.ElementAt(i).contentLogoImageURL;
                    hi.contentDescription = result.ElementAt(i).contentDescription;
                    hi.contentHours = result.ElementAt(i).contentHours;
                    hi.contentDeals = result.ElementAt(i).contentDeals;
                    hi.contentFacts = result.ElementAt(i).contentFacts;
                    hi.contentEmail = result.ElementAt(i).contentEmail;
                    hi.contentAltEmail = result.ElementAt(i).contentAltEmail;
                    hi.contentTelNo = result.ElementAt(i).contentTelNo;
                    hi.contentTelNo2 = result.ElementAt(i).contentTelNo2;
                    hi.contentFaxNo = result.ElementAt(i).contentFaxNo;
                    hi.contentLocation = result.ElementAt(i).contentLocation;
                    hi.contentArea = result.ElementAt(i).contentArea;
                    hi.contentGMapIframe = result.ElementAt(i).contentGMapIframe;
                    hi.priorityNo = result.ElementAt(i).priorityNo;

                    hi.contentImageURL = result.ElementAt(i).contentImageURL;
                    hi.IsVerified = result.ElementAt(i).IsVerified;
                    hi.IsClient = result.ElementAt(i).IsClient;
                    hi.sideadImage = result.ElementAt(i).sideadImage;
                    hi.adImage = result.ElementAt(i).adImage;
                    hi.AdvtImage_Link = result.ElementAt(i).AdvtImage_Link;
                    hi.contentWebsite = result.ElementAt(i).contentWebsite;

                    hi.groupId = result.ElementAt(i).groupId;

                    hi.IsMobClient = result.ElementAt(i).IsMobClient;
                    hi.Mob_PriorityNo = result.ElementAt(i).Mob_PriorityNo;
                    hi.locLat = result.ElementAt(i).locLat;
                    hi.locLong = result.ElementAt(i).locLong;
                    hi.appContentLogoImageURL = result.ElementAt(i).appContentLogoImageURL;



                    _homeNGardenList.Add(hi);
                }
                catch (Exception ex)
                {
                    // A failure while copying a record stops the loop; the records copied before
                    // it are still kept and shown.
                    Console.WriteLine(ex.ToString());
                    break;
                }

            }

            // startCount above 0 means a later page, which is appended. A startCount of 0 (first
            // load or refresh) replaces the list with this page.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_homeNGardenList);
            }
            else
            {
                _azureList = _homeNGardenList;
            }


            // Detaches the field from the page just stored, before displayList points it at
            // _azureList again.
            _homeNGardenList = new List<Home_Improvement_Service>();

            displayList();

        }


        /// <summary>
        /// Rebuilds every row from _azureList, installs a new adapter, re-subscribes the list
        /// events, sizes and loads the banner, and sets up the three buttons. It runs after each
        /// successful getList and hides the loading dialog at the end.
        /// </summary>
        void displayList()
        {
            _homeNGardenList = _azureList;

            _contentName = new List<furcontentList>();


            foreach (Home_Improvement_Service service in _homeNGardenList)
            {

                furcontentList _furContent = new furcontentList();
                _furContent.contentName = service.contentName;
                _furContent.contentID = service.contentId;
                _furContent.contentrowID = service.id;

                // The area is carried in the row's cuisineName field, which the Furniture_default
                // adapter displays.
                _furContent.cuisineName = service.contentArea;
                // The icon URL is the file server prefix plus the record's relative path. A record
                // without one gets "/images/applisticon.png" from the getter.
                _furContent.restIcon = splashActivity.fileServerURL + service.appContentLogoImageURL;
                _furContent.restComment = "lanmenix";

          

                // Distance from the record's coordinates, kept as a display string and an integer.
                // Coordinates missing from the response read as 0.
                calculateDistance _kms = new calculateDistance(service.locLat, service.locLong);
                _furContent.contentKms = _kms.strDistance();
                _furContent.contentNoKms  = _kms.intDistance();


                _contentName.Add(_furContent);
            }


            // A new adapter is created for each page, so the list view is repopulated from the
            // start and the selection below restores the position.
            listAdapter = new Furniture_default(this, _contentName);

            ListView listView = FindViewById<ListView>(Resource.Id.furnitureList);

            listView.Adapter = listAdapter;
            // Each handler is removed before it is added, so repeated displayList calls leave
            // exactly one subscription per event. Removing a handler that is not attached has no
            // effect.
            listView.ItemClick -= listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll += listView_Scroll;


            // Only while more pages are expected. For example, after the scroll handler sets
            // startCount to 21, the selection moves to position 20, close to where the user was.
            if (listCount.enableAutoScrollLoad)
            {
                listView.SetSelection(listCount.startCount - 1);
            }


            //banner area

            String _bannerName = "LakBAN15";

            // Counts as a tablet when the density is below 1.5 and the screen is at least 700 by
            // 950 pixels. Tablets get a 160-pixel banner and the tablet banner call.
            bool isTablet = false;
            WebView _bannerView = FindViewById<WebView>(Resource.Id.bannerViewID);
            DisplayMetrics metrics = Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            var dp = this.Resources.DisplayMetrics.Density;
            // 90 dp converted to pixels and rounded: at density 2.0, 90 × 2 + 0.5 = 180.5,
            // truncated to 180.
            _bannerView.LayoutParameters.Height = (int)(90 * dp + 0.5f);

            if ((dp < 1.5) && (width >= 700) && (height >= 950))
            {
                isTablet = true;
                _bannerView.LayoutParameters.Height = 160;
            }

            adBannerHandler _adban = new adBannerHandler();
            // Looks up the banner link by name; the handler publishes it in the static
            // adBannerHandler.bannerLinkURL.
            _adban.getAdbannerlink(_bannerName);
            String _adLink = adBannerHandler.bannerLinkURL;


            if (isTablet)
            {
                _adban.showTabAdBanner(this, _bannerView, _bannerName);
            }
            else
            {

                _adban.showAdBanner(this, _bannerView, _bannerName);
            }



            //button area
            Button buttonSearch = FindViewById<Button>(Resource.Id.searchButtonFurniture);
            // The width is 28% of the screen, using integer division first. For a 1080-pixel
            // width, 1080 / 100 = 10, and 10 × 28 = 280 rather than 302.
            buttonSearch.Text = btnAreaText;
            buttonSearch.LayoutParameters.Width = (width / 100) * 28;
          
            // Switches off scroll loading and sets the shared fields of homeNGardenSearch to an
            // area search before opening it. The chosen area comes back through a new
            // homeNgardenList intent, not through this instance.
            if (!_buttonsBound) buttonSearch.Click += (object e, EventArgs o) =>
            {


                listCount.enableAutoScrollLoad = false;

                homeNGardenSearch.searchType = "homeNgarden";
                homeNGardenSearch.searchsubType = "OthersHomeNGarden";
                homeNGardenSearch.searchField = "area";

                StartActivity(typeof(homeNGardenSearch));


            };




            // Same width rule as the search buttons. The view is typed as View because only its
            // layout and Click event are used.
            View btnRefresh = FindViewById<Button>(Resource.Id.refreshButtonFurniture);
            btnRefresh.LayoutParameters.Width = (width / 100) * 28;

            if (!_buttonsBound) btnRefresh.Click += (object e, EventArgs o) =>
            {



                // Resets the paging window to 0 so the next load replaces _azureList. Scroll
                // loading is switched back on, and the activity restarts with both filters cleared
                // but the same content type and title.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;

                Intent toDetailView = new Intent();
                toDetailView.SetClass(this, typeof(homeNgardenList));
                toDetailView.AddFlags(ActivityFlags.NewTask);
                toDetailView.PutExtra("searchArea", "");
                toDetailView.PutExtra("searchAlpha", "");
                toDetailView.PutExtra("passcontentType", conType);
                toDetailView.PutExtra("Heading", this.Title);

                this.StartActivity(toDetailView);


            };

            // The alphabet filter button follows the same pattern as the area button. Only
            // searchField differs, so homeNGardenSearch can tell the two apart.
            Button buttonAlphaSearch = FindViewById<Button>(Resource.Id.searchAlphaButtonFurniture);
            buttonAlphaSearch.Text = btnAlphaText;
            buttonAlphaSearch.LayoutParameters.Width = (width / 100) * 28;
           
            if (!_buttonsBound) buttonAlphaSearch.Click += (object e, EventArgs o) =>
            {


                listCount.enableAutoScrollLoad = false;

                homeNGardenSearch.searchType = "homeNgarden";
                homeNGardenSearch.searchsubType = "OthersHomeNGarden";
                homeNGardenSearch.searchField = "alpha";

                StartActivity(typeof(homeNGardenSearch));


            };

            // Set after the first pass, so later displayList calls, one per loaded page, find the
            // button handlers already attached.
            _buttonsBound = true;
            _progDialog.Hide();

        }

        /// <summary>
        /// Opens the detail activity for the clicked row. The extra key "servieID" carries the
        /// content id and "contentID" carries the row id, so homeNgardenView must read these exact
        /// keys. The content type and heading go with them.
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            furcontentList selectedItem = listAdapter.GetItemAtPosition(e.Position);


            Intent toDetailView = new Intent();
            toDetailView.SetClass(this, typeof(homeNgardenView));
            toDetailView.AddFlags(ActivityFlags.NewTask);
            toDetailView.PutExtra("servieID", selectedItem.contentID);
            toDetailView.PutExtra("contentID", selectedItem.contentrowID);
            toDetailView.PutExtra("passcontentType",conType);
            toDetailView.PutExtra("Heading", Heading);

            this.StartActivity(toDetailView);

        }


        /// <summary>
        /// Fires repeatedly while scrolling. A new page is requested only when the last visible row
        /// is the last row of the current window (LastVisiblePosition + 1 equals endCount).
        /// </summary>
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {


            //Handle your items scroll here

            if ((e.View.LastVisiblePosition + 1) == listCount.endCount)
            {
                // Skipped after an empty page or after a search button was used, because both
                // switch the flag off.
                if (listCount.enableAutoScrollLoad)
                {
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

                    // Moves the window forward by incCount. With endCount 20 and incCount 20,
                    // startCount becomes 21 and endCount becomes 21 + 19 = 40, so the condition
                    // above next matches when row index 39 is the last visible row.
                    listCount.startCount = listCount.endCount + 1;


                    listCount.endCount = listCount.startCount + (listCount.incCount - 1);


                    getList();
                }
            }


        }

        /// <summary>
        /// Runs the base back handling and the resumeService back hook. It then explicitly starts
        /// ConstructionMaintenance when isfrom is "CONSTRUCTION", and commonHome otherwise, passing
        /// the "Home and Garden" section type.
        /// </summary>
        public override void OnBackPressed()
        {

            base.OnBackPressed();
            resumeService _resume = new resumeService(this);
            _resume.onBack();

            Intent toDetailView = new Intent();
            if (isfrom == "CONSTRUCTION")
            {
                toDetailView.SetClass(this, typeof(ConstructionMaintenance));
            }
            else
            {
                toDetailView.SetClass(this, typeof(commonHome));
            }
            toDetailView.AddFlags(ActivityFlags.NewTask);
            toDetailView.PutExtra("sectionType", "Home and Garden");

            this.StartActivity(toDetailView);
        }

        /// <summary>
        /// Each lifecycle hook builds a fresh resumeService and forwards the event; this class
        /// keeps no reference to it between calls.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            resumeService _resume = new resumeService(this);
            _resume.onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            resumeService _resume = new resumeService(this);
            _resume.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService _resume = new resumeService(this);
            _resume.onStop();
        }







    }


    /// <summary>
    /// Deserialisation target for the "homengardenapi" response. Most string getters return "" for
    /// null or empty values. The two logo getters return default relative image paths, and the
    /// numeric and bool getters return their stored values, with defaults of 0 or false when not
    /// set.
    /// </summary>
    [DataContract(Name = "homengardenapi")]
    public class Home_Improvement_Service
    {
        /// <summary>
        /// Row identifier; listView_ItemClick passes it to the detail view under the "contentID"
        /// extra key.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "content")]
        public string content
        {
            get
            {
                if (string.IsNullOrEmpty(_content))
                {
                    return "";
                }
                else
                {
                    return _content;
                }
            }
            set
            {
                _content = value;
            }
        }
        private string _content;

        [DataMember(Name = "contentType")]
        public string contentType
        {
            get
            {
                if (string.IsNullOrEmpty(_contentType))
                {
                    return "";
                }
                else
                {
                    return _contentType;
                }
            }
            set
            {
                _contentType = value;
            }
        }
        private string _contentType;

        [DataMember(Name = "contentId")]
        public string contentId
        {
            get
            {
                if (string.IsNullOrEmpty(_contentId))
                {
                    return "";
                }
                else
                {
                    return _contentId;
                }
            }
            set
            {
                _contentId = value;
            }
        }
        private string _contentId;

        [DataMember(Name = "contentName")]
        public string contentName
        {
            get
            {
                if (string.IsNullOrEmpty(_contentName))
                {
                    return "";
                }
                else
                {
                    return _contentName;
                }
            }
            set
            {
                _contentName = value;
            }
        }
        private string _contentName;

        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL
        {
            get
            {
                // An empty logo becomes the relative path "/images/appdetailviewicon.png", the
                // same kind of fallback that appContentLogoImageURL uses.
                if (string.IsNullOrEmpty(_contentLogoImageURL))
                {
                    return "/images/appdetailviewicon.png";
                }
                else
                {
                    return _contentLogoImageURL;
                }
            }
            set
            {
                _contentLogoImageURL = value;
            }
        }
        private string _contentLogoImageURL;

        [DataMember(Name = "contentDescription")]
        public string contentDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDescription))
                {
                    return "";
                }
                else
                {
                    return _contentDescription;
                }
            }
            set
            {
                _contentDescription = value;
            }
        }
        private string _contentDescription;

        [DataMember(Name = "contentHours")]
        public string contentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_contentHours))
                {
                    return "";
                }
                else
                {
                    return _contentHours;
                }
            }
            set
            {
                _contentHours = value;
            }
        }
        private string _contentHours;

        [DataMember(Name = "contentDeals")]
        public string contentDeals
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDeals))
                {
                    return "";
                }
                else
                {
                    return _contentDeals;
                }
            }
            set
            {
                _contentDeals = value;
            }
        }
        private string _contentDeals;

        [DataMember(Name = "contentFacts")]
        public string contentFacts
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFacts))
                {
                    return "";
                }
                else
                {
                    return _contentFacts;
                }
            }
            set
            {
                _contentFacts = value;
            }
        }
        private string _contentFacts;

        [DataMember(Name = "contentEmail")]
        public string contentEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentEmail))
                {
                    return "";
                }
                else
                {
                    return _contentEmail;
                }
            }
            set
            {
                _contentEmail = value;
            }
        }
        private string _contentEmail;

        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentAltEmail))
                {
                    return "";
                }
                else
                {
                    return _contentAltEmail;
                }
            }
            set
            {
                _contentAltEmail = value;
            }
        }
        private string _contentAltEmail;

        [DataMember(Name = "contentTelNo")]
        public string contentTelNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelno))
                {
                    return "";
                }
                else
                {
                    return _contentTelno;
                }
            }
            set
            {
                _contentTelno = value;
            }
        }
        private string _contentTelno;

        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelno2))
                {
                    return "";
                }
                else
                {
                    return _contentTelno2;
                }
            }
            set
            {
                _contentTelno2 = value;
            }
        }
        private string _contentTelno2;

        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFaxno))
                {
                    return "";
                }
                else
                {
                    return _contentFaxno;
                }
            }
            set
            {
                _contentFaxno = value;
            }
        }
        private string _contentFaxno;

        [DataMember(Name = "contentLocation")]
        public string contentLocation
        {
            get
            {
                // Checks only for null. An empty value is returned as is, which gives the same ""
                // the other getters produce.
                if (_contentLocation == null)
                {
                    return "";
                }
                else
                {
                    return _contentLocation;
                }
            }
            set
            {
                _contentLocation = value;
            }
        }
        private string _contentLocation;

        [DataMember(Name = "contentArea")]
        public string contentArea
        {
            get
            {
                if (string.IsNullOrEmpty(_contentarea))
                {
                    return "";
                }
                else
                {
                    return _contentarea;
                }
            }
            set
            {
                _contentarea = value;
            }
        }
        private string _contentarea;

        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe
        {
            get
            {
                if (string.IsNullOrEmpty(_contentGMapIframe))
                {
                    return "";
                }
                else
                {
                    return _contentGMapIframe;
                }
            }
            set
            {
                _contentGMapIframe = value;
            }
        }
        private string _contentGMapIframe;


        [DataMember(Name = "priorityNo")]
        public int priorityNo
        {
            // Backed by a plain int, so a priority never set reads as its default of 0.
            get
            {
                if (_priorityNo == null)
                {
                    return 0;
                }
                else
                {
                    return _priorityNo;
                }
            }
            set
            {
                _priorityNo = value;
            }
        }
        private int _priorityNo;

        [DataMember(Name = "contentImageURL")]
        public string contentImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_contentImageURL))
                {
                    return "";
                }
                else
                {
                    return _contentImageURL;
                }
            }
            set
            {
                _contentImageURL = value;
            }
        }
        private string _contentImageURL;

        [DataMember(Name = "IsVerified")]
        public bool IsVerified
        {
            // Backed by a plain bool, so a record whose flag was never set reads as false.
            get
            {
                if (_isverified == null)
                {
                    return false;
                }
                else
                {
                    return _isverified;
                }
            }

            set
            {
                _isverified = value;
            }

        }

        private bool _isverified;

        [DataMember(Name = "IsClient")]
        public bool IsClient
        {

            get
            {
                if (_isclient == null)
                {
                    return false;
                }
                else
                {
                    return _isclient;
                }
            }

            set
            {
                _isclient = value;
            }
        }

        private Boolean _isclient;

        [DataMember(Name = "sideadImage")]
        public string sideadImage
        {
            get
            {
                if (string.IsNullOrEmpty(_sideadImage))
                {
                    return "";
                }
                else
                {
                    return _sideadImage;
                }
            }
            set
            {
                _sideadImage = value;
            }
        }
        private string _sideadImage;

        [DataMember(Name = "adImage")]
        public string adImage
        {
            get
            {
                if (string.IsNullOrEmpty(_adImage))
                {
                    return "";
                }
                else
                {
                    return _adImage;
                }
            }
            set
            {
                _adImage = value;
            }
        }
        private string _adImage;

        [DataMember(Name = "AdvtImage_Link")]
        public string AdvtImage_Link
        {
            get
            {
                if (string.IsNullOrEmpty(_AdvtImage_Link))
                {
                    return "";
                }
                else
                {
                    return _AdvtImage_Link;
                }
            }
            set
            {
                _AdvtImage_Link = value;
            }
        }
        private string _AdvtImage_Link;

        [DataMember(Name = "contentWebsite")]
        public string contentWebsite
        {
            get
            {
                if (string.IsNullOrEmpty(_contentWebsite))
                {
                    return "";
                }
                else
                {
                    return _contentWebsite;
                }
            }
            set
            {
                _contentWebsite = value;
            }
        }
        private string _contentWebsite;

        [DataMember(Name = "groupId")]
        public string groupId
        {
            get
            {
                if (string.IsNullOrEmpty(_groupId))
                {
                    return "";
                }
                else
                {
                    return _groupId;
                }
            }
            set
            {
                _groupId = value;
            }
        }
        private string _groupId;

        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient
        {

            get
            {
                if (_ismobclient == null)
                {
                    return false;
                }
                else
                {
                    return _ismobclient;
                }
            }

            set
            {
                _ismobclient = value;
            }
        }

        private Boolean _ismobclient;

        [DataMember(Name = "Mob_PriorityNo")]
        public int Mob_PriorityNo
        {
            get
            {
                if (_Mob_PriorityNo == null)
                {
                    return 0;
                }
                else
                {
                    return _Mob_PriorityNo;
                }
            }
            set
            {
                _Mob_PriorityNo = value;
            }
        }
        private int _Mob_PriorityNo;

        [DataMember(Name = "locLat")]
        public double locLat
        {
            // Backed by a plain double, so missing coordinates read as 0, and displayList passes
            // that 0 to calculateDistance.
            get
            {
                if (_loclat == null)
                {
                    return 0;
                }
                else
                {
                    return _loclat;
                }
            }
            set
            {
                _loclat = value;
            }
        }
        private double _loclat;

        [DataMember(Name = "locLong")]
        public double locLong
        {
            get
            {
                if (_loclong == null)
                {
                    return 0;
                }
                else
                {
                    return _loclong;
                }
            }
            set
            {
                _loclong = value;
            }
        }
        private double _loclong;


        [DataMember(Name = "appContentLogoImageURL")]
        public string appContentLogoImageURL
        {
            get
            {
                // An empty list logo becomes "/images/applisticon.png", which displayList appends
                // to splashActivity.fileServerURL to form the icon URL.
                if (string.IsNullOrEmpty(_appContentLogoImageURL))
                {
                    return "/images/applisticon.png";
                }
                else
                {
                    return _appContentLogoImageURL;
                }
            }
            set
            {
                _appContentLogoImageURL = value;
            }
        }
        private string _appContentLogoImageURL;

    }
}
