/*
 * Shows a paged list of insurance-service entries. OnCreate normalizes the static area and alpha
 * filters, checks connectivity and calls getList. getList posts the filters and the listCount
 * paging window to the "insuranceapi" custom API, copies up to listCount.incCount results from
 * Insurance_ServicesS into Insurance_Services, and either appends them to the static _insList or
 * replaces it on the first page. displayList then rebuilds the adapter rows from the whole
 * _insList, sizes the ad WebView and filter buttons and hooks clicks; scrolling to the end of the
 * current window advances listCount and calls getList again. Both data classes replace null or
 * empty strings with "" or a default image path on read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Webkit;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;

namespace mitaVo
{
    [Activity(Label = "Insurance Services", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class insurancesAll : Activity
    {
        /// <summary>
        /// area and alpha are the search filters; OnCreate turns null or the placeholder labels
        /// into "" so getList can call Replace on them. conType and Heading are only read by this
        /// class and passed on to the API, the search screen and the detail screen.
        /// </summary>
        public static string area,alpha,conType;
        public static string Heading;
        ProgressDialog _progDialog;
        /// <summary>
        /// Static so the pages fetched so far survive when a new instance of this activity is
        /// started; getList appends to it or replaces it depending on listCount.startCount.
        /// </summary>
        public static List<Insurance_Services> _insList;
        /// <summary>
        /// Holds one freshly mapped page inside getList, then in displayList is pointed at the same
        /// list object as _insList.
        /// </summary>
        public List<Insurance_Services> _InsuranceList;
        public static int totalListCount = 0;
        /// <summary>
        /// Rebuilt on each displayList call; listView_ItemClick reads the tapped row back from it.
        /// </summary>
        insuranceServicesList listAdapter;
        /// <summary>
        /// One adapter row per entry in _insList, rebuilt from scratch each time displayList runs.
        /// </summary>
        public List<insuranceContentList> _contentName = new List<insuranceContentList>();

        /// <summary>
        /// Labels for the filter buttons: "Area" or "A - Z" when no filter is set, otherwise the
        /// filter value itself.
        /// </summary>
        string btnAreaText = "";
        string btnAlphaText = "";
        /// <summary>
        /// displayList runs once per loaded page, so this flag lets the button lambdas attach only
        /// on the first run. A lambda cannot be removed with -= the way the method-group handlers
        /// are, and without the flag each page would add another handler, so one tap would start
        /// several activities.
        /// </summary>
        bool clicksBound = false;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initializes the Azure Mobile Services platform layer before
            // splashActivity.MobileService is used in getList.
            CurrentPlatform.Init();
            // The layout has to be set before displayList looks up the list, banner WebView and
            // buttons by id.
            SetContentView(Resource.Layout.insurances);
            this.Title = Heading;

            //Set Action Bar Tabs
            new actionBarHandler(this);

            // This dialog stays up until displayList finishes, or until getList fails or the
            // connectivity check fails; each of those paths calls Hide.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            //Resume Service
            new resumeService(this).onCreate();

            //Search btn change text
            if (area == "" || area == "Area - All" || area == null)
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }
            //Search Alpha btn change text
            if (alpha == "" || alpha == "A - Z" || alpha == null)
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            checkInternet ci = new checkInternet();
            // Without a connection no request is made: the dialog is hidden, a message is shown
            // and the list stays empty.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// async void so it can be started from OnCreate and from the scroll handler; the await
        /// resumes on the UI thread, which lets displayList touch the views directly.
        /// </summary>
        private async void getList()
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("curlat", main._currentLatitude.ToString());
            parameters.Add("curlong", main._currentLongitude.ToString());
            // startno and endno send the current listCount window; listView_Scroll moves that
            // window forward before calling here again.
            parameters.Add("startno", listCount.startCount.ToString());
            parameters.Add("endno", listCount.endCount.ToString());
            // Each single quote in the filter text is doubled before sending, so "St John's" is
            // sent as "St John''s".
            parameters.Add("searchArea", area.Replace("'","''"));
            parameters.Add("searchAlpha", alpha.Replace("'", "''"));
            parameters.Add("conType", conType.Replace("'", "''"));

            //Call API Service
            IEnumerable<Insurance_ServicesS> dr;
            try
            {
                // Posts the parameters to the "insuranceapi" custom API and deserializes the JSON
                // reply into Insurance_ServicesS items.
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<Insurance_ServicesS>>("insuranceapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                // On a failed call the dialog is hidden and nothing else changes: the rows on
                // screen and the static list stay as they were.
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty reply turns off scroll loading so reaching the end stops requesting more;
            // any non-empty reply turns it back on.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }
            _InsuranceList = new List<Insurance_Services>(); 

            
            // Copies at most listCount.incCount items. When the reply is shorter, ElementAt throws
            // past the end, the catch logs it and break ends the loop, so a reply of 7 items with
            // incCount 10 yields 7 entries.
            for (int i = 0; i < listCount.incCount; i++)
            {

                try
                {
                    Insurance_Services list = new Insurance_Services();
                    // Every value is read through the getters of Insurance_ServicesS, so null or
                    // empty strings arrive here as "" or that class's default path.
                    list.id = dr.ElementAt(i).id;
                    list.content = dr.ElementAt(i).content;
                    list.contentType = dr.ElementAt(i).contentType;
                    list.contentId = dr.ElementAt(i).contentId;
                    list.contentName = dr.ElementAt(i).contentName;
                    // contentImageLogoURL arrives as "" when missing, and the Insurance_Services
                    // getter then reads it back as "/images/appdetailviewicon.png".
                    list.contentImageLogoURL = dr.ElementAt(i).contentImageLogoURL;
                    list.contentDescription = dr.ElementAt(i).contentDescription;
                    list.contentHours = dr.ElementAt(i).contentHours;
                    list.contentDeals = dr.ElementAt(i).contentDeals;
                    list.contentFacts = dr.ElementAt(i).contentFacts;
                    list.contentEmail = dr.ElementAt(i).contentEmail;
                    list.contentAltEmail = dr.ElementAt(i).contentAltEmail;
                    list.contentFaxNo = dr.ElementAt(i).contentFaxNo;
                    list.contentTelNo = dr.ElementAt(i).contentTelNo;
                    list.contentTelNo2 = dr.ElementAt(i).contentTelNo2;
                    list.contentFaxNo = dr.ElementAt(i).contentFaxNo;
                    list.contentLocation = dr.ElementAt(i).contentLocation;
                    list.contentArea = dr.ElementAt(i).contentArea;
                    list.contentGMapIframe = dr.ElementAt(i).contentGMapIframe;
                    list.priorityNo = dr.ElementAt(i).priorityNo;
                    // A missing contentImageURL arrives as "/images/appdetailviewicon.png" from
                    // the source getter and is stored as that path.
                    list.contentImageURL = dr.ElementAt(i).contentImageURL;
                    list.contentHours = dr.ElementAt(i).contentHours;
                    list.IsVerified = dr.ElementAt(i).IsVerified;
                    list.IsClient = dr.ElementAt(i).IsClient;
                    list.IsMobClient = dr.ElementAt(i).IsMobClient;
                    list.appContentLogoImageURL = dr.ElementAt(i).appContentLogoImageURL;
                    list.contentWebsite = dr.ElementAt(i).contentWebsite;
                    list.Mob_PriorityNo = dr.ElementAt(i).Mob_PriorityNo;
                    list.loclat = dr.ElementAt(i).loclat;
                    list.loclong = dr.ElementAt(i).loclong;

                    list.bannerImage = dr.ElementAt(i).bannerImage;
                    list.bannerLinkURL = dr.ElementAt(i).bannerLinkURL;

                    this._InsuranceList.Add(list);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    break;
                }
            }
            // A startCount above 0 means a follow-up page, which is added to the end of the static
            // list; startCount 0 means a fresh list, which replaces whatever an earlier instance
            // left there.
            if (listCount.startCount > 0)
            {
                _insList.AddRange(_InsuranceList);
            }
            else
            {
                _insList = _InsuranceList;
            }
            // Detaches this field from the page just stored; displayList points it back at
            // _insList right away.
            _InsuranceList = new List<Insurance_Services>();
            displayList();
        }

        /// <summary>
        /// Rebuilds the whole screen from _insList on every page load, not just the new rows, then
        /// restores the scroll position and sets up the banner and buttons.
        /// </summary>
        void displayList()
        {
            _InsuranceList = _insList;
            _contentName = new List<insuranceContentList>();
            foreach (var insList in _InsuranceList)
            {
                insuranceContentList list = new insuranceContentList();
                list.insCntName = insList.contentName;
                list.insCntID = Convert.ToString(insList.contentId);
                list.insAreas = insList.contentArea;
                // The logo path is appended to splashActivity.fileServerURL; a missing logo
                // becomes fileServerURL followed by "/images/applisticon.png" through the getter
                // default.
                list.insIcon = splashActivity.fileServerURL + insList.appContentLogoImageURL;
                // The distance is computed from the entry's loclat and loclong, and both results
                // from calculateDistance are kept on the row.
                calculateDistance cd = new calculateDistance(insList.loclat, insList.loclong);
                list.contentKms = cd.strDistance();
                list.contentNoKms = cd.intDistance();
                _contentName.Add(list);
            }
            listAdapter = new insuranceServicesList(this, this._contentName);
            var listView = FindViewById<ListView>(Resource.Id.insurancesListView);
            listView.Adapter = listAdapter;
            // Removing before adding keeps exactly one ItemClick and one Scroll handler, even
            // though this method runs again for every page.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;
            // A new adapter puts the list back at the top, so selecting startCount - 1 returns the
            // view to where the new page begins; for example startCount 11 selects position 10.
            if (listCount.enableAutoScrollLoad)
            {
                listView.SetSelection(listCount.startCount - 1);
            }

            // Key passed to adBannerHandler to choose the banner for this screen.
            string bannerAppHeading = "SASINS2";
            bool isTablet = false;
            WebView wv1 = FindViewById<WebView>(Resource.Id.insurancesAdView);
            DisplayMetrics dm = this.Resources.DisplayMetrics;
            int NowidthPixels = dm.WidthPixels;
            int NoheightPixels = dm.HeightPixels;
            float density = Resources.DisplayMetrics.Density;
            // 90 dp is converted to pixels and rounded: density 2.0 gives 180.5, which the cast
            // turns into 180.
            wv1.LayoutParameters.Height = (int)((90 * density) + 0.5f);
            
            // A low density with at least 700 by 950 pixels is treated as a tablet; the banner
            // then gets a fixed 160 pixels and the tablet banner call.
            if (density < 1.5 && NowidthPixels >= 700 && NoheightPixels >= 950)
            {
                isTablet = true;
                wv1.LayoutParameters.Height = 160;
            }
            

            adBannerHandler ab = new adBannerHandler();
            // getAdbannerlink leaves its result in the static adBannerHandler.bannerLinkURL, which
            // is read on the next line.
            ab.getAdbannerlink(bannerAppHeading);
            String blinkURL = adBannerHandler.bannerLinkURL;

            if (isTablet)
            {
                ab.showTabAdBanner(this, wv1, bannerAppHeading);
            }
            else
            {
                ab.showAdBanner(this, wv1, bannerAppHeading);
            }

            Button btnArea = FindViewById<Button>(Resource.Id.insurancesBtnArea);
            btnArea.Text = btnAreaText;
            // Each button gets 28 percent of the screen width in whole hundreds. Integer division
            // drops the remainder first, so 1080 pixels gives 1080 / 100 = 10, times 28 = 280.
            btnArea.LayoutParameters.Width = (NowidthPixels / 100) * 28;
            // The flag is read before it is set, so only the first displayList call on this
            // instance attaches the three lambdas.
            bool bindClicks = !clicksBound;
            clicksBound = true;
            if (bindClicks)
            btnArea.Click += (e, o) =>
            {
                // Scroll loading is switched off before leaving for the search screen, which
                // receives its type, subtype, field and heading through its static fields.
                listCount.enableAutoScrollLoad = false;
                seacrhRentAirlinesTravel.searchType = "Insurance Services";
                seacrhRentAirlinesTravel.searchsubType = conType;
                seacrhRentAirlinesTravel.searchField = "area";
                seacrhRentAirlinesTravel.TravelHeading = Heading;
                StartActivity(typeof(seacrhRentAirlinesTravel));
            };
            View btnViewAll = FindViewById<Button>(Resource.Id.insurancesBtnViewAll);
            btnViewAll.LayoutParameters.Width = (NowidthPixels / 100) * 28;

            if (bindClicks)
            btnViewAll.Click += (e, o) =>
            {
                // View all clears the paging window and both filters, then starts this activity
                // again. Its OnCreate sees empty filters, and with startCount 0, getList replaces
                // the static list.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";
                StartActivity(typeof(insurancesAll));
            };

            Button btnAlpha = FindViewById<Button>(Resource.Id.insurancesBtnAlpha);
            btnAlpha.Text = btnAlphaText;
            btnAlpha.LayoutParameters.Width = (NowidthPixels / 100) * 28;

            if (bindClicks)
            btnAlpha.Click += (e, o) =>
            {
                // Same as the area button but with the search field set to "alpha".
                listCount.enableAutoScrollLoad = false;
                seacrhRentAirlinesTravel.searchType = "Insurance Services";
                seacrhRentAirlinesTravel.searchsubType = conType;
                seacrhRentAirlinesTravel.searchField = "alpha";
                seacrhRentAirlinesTravel.TravelHeading = Heading;
                StartActivity(typeof(seacrhRentAirlinesTravel));
            };
            // Closes the dialog opened by OnCreate or by listView_Scroll.
            _progDialog.Hide();      
        }

        /// <summary>
        /// LastVisiblePosition is zero-based, so adding 1 gives the number of rows through the last
        /// visible one; with endCount 20 a load fires once row 19 comes into view. The
        /// enableAutoScrollLoad check stops loads after getList has seen an empty reply.
        /// </summary>
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            if ((e.View.LastVisiblePosition + 1) == listCount.endCount && (listCount.enableAutoScrollLoad))
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                // The window moves forward before the request: with endCount 20 and incCount 10,
                // startCount becomes 21 and endCount 30. Because endCount has already changed,
                // further scroll events during the load no longer match the condition.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }
        }
        /// <summary>
        /// Opens insurancesView for the tapped row, passing its content id as a string plus conType
        /// and Heading as extras.
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // The row is looked up in the adapter by position; _contentName was built in the same
            // order as _insList.
            var listItem = listAdapter.GetItemAtPosition(e.Position);
            var passingContentView = new Intent();
            passingContentView.SetClass(this, typeof(insurancesView));
            passingContentView.AddFlags(ActivityFlags.NewTask);
            passingContentView.PutExtra("contentID", listItem.insCntID);
            passingContentView.PutExtra("passcontentType", conType);
            passingContentView.PutExtra("Heading", Heading);
            this.StartActivity(passingContentView);
            // StartActivity returns at once, so the dialog is hidden right after the intent is
            // sent rather than when the detail screen appears.
            _progDialog.Hide();
        }

        /// <summary>
        /// After the default back handling, resumeService is notified and commonHome is started
        /// with sectionType "Insurance Services" so the user lands on that section.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
            var passingContentView = new Intent();
            passingContentView.SetClass(this, typeof(commonHome));
            passingContentView.AddFlags(ActivityFlags.NewTask);
            passingContentView.PutExtra("sectionType", "Insurance Services");
            this.StartActivity(passingContentView);
        }

        /// <summary>
        /// Each lifecycle override calls the base first and then the matching resumeService method
        /// on a new instance bound to this activity.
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

        protected override void OnStop()
        {
            base.OnStop();
            new resumeService(this).onStop();
        }
    }

    /// <summary>
    /// Wire shape of one result from the custom API; the DataMember names give the JSON keys. The
    /// getters return "" for null or empty strings so callers need no null checks, and two image
    /// fields return a default path instead.
    /// </summary>
    [DataContract(Name = "insuranceapi")]
    public class Insurance_ServicesS
    {
        [DataMember(Name = "id")]
        public string id { get; set; }
        private string _content;
        [DataMember(Name = "content")]
        public string content
        {
            get
            {
                if (string.IsNullOrEmpty(_content))
                    return "";
                return _content;
            }
            set { _content = value; }
        }
        private string _contentType;
        [DataMember(Name = "contentType")]
        public string contentType
        {
            get
            {
                if (string.IsNullOrEmpty(_contentType))
                    return "";
                return _contentType;
            }
            set { _contentType = value; }
        }

        /// <summary>
        /// contentId is a plain int; displayList turns it into the string id passed to the detail
        /// screen.
        /// </summary>
        [DataMember(Name = "contentId")]
        public int contentId { get; set; }
        private string _contentName;
        [DataMember(Name = "contentName")]
        public string contentName
        {
            get
            {
                if (string.IsNullOrEmpty(_contentName))
                    return "";
                return _contentName;
            }
            set { _contentName = value; }
        }
        private string _contentDescription;
        [DataMember(Name = "contentDescription")]
        public string contentDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDescription))
                    return "";
                return _contentDescription;
            }
            set { _contentDescription = value; }
        }
        private string _contentHours;
        [DataMember(Name = "contentHours")]
        public string contentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_contentHours))
                    return "";
                return _contentHours;
            }
            set { _contentHours = value; }
        }
        private string _contentDeals;
        [DataMember(Name = "contentDeals")]
        public string contentDeals
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDeals))
                    return "";
                return _contentDeals;
            }
            set { _contentDeals = value; }
        }
        private string _contentFacts;
        [DataMember(Name = "contentFacts")]
        public string contentFacts
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFacts))
                    return "";
                return _contentFacts;
            }
            set { _contentFacts = value; }
        }
        private string _contentEmail;
        [DataMember(Name = "contentEmail")]
        public string contentEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentEmail))
                    return "";
                return _contentEmail;
            }
            set { _contentEmail = value; }
        }
        private string _contentAltEmail;
        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentAltEmail))
                    return "";
                return _contentAltEmail;
            }
            set { _contentAltEmail = value; }
        }
        private string _contentTelNo;
        [DataMember(Name = "contentTelNo")]
        public string contentTelNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo))
                    return "";
                return _contentTelNo;
            }
            set { _contentTelNo = value; }
        }
        private string _contentTelNo2;
        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo2))
                    return "";
                return _contentTelNo2;
            }
            set { _contentTelNo2 = value; }
        }
        private string _contentFaxNo;
        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFaxNo))
                    return "";
                return _contentFaxNo;
            }
            set { _contentFaxNo = value; }
        }
        private string _contentArea;
        [DataMember(Name = "contentArea")]
        public string contentArea
        {
            get
            {
                if (string.IsNullOrEmpty(_contentArea))
                    return "";
                return _contentArea;
            }
            set { _contentArea = value; }
        }
        private string _contentImageLogoURL;
        [DataMember(Name = "contentImageLogoURL")]
        public string contentImageLogoURL
        {
            get
            {
                if (string.IsNullOrEmpty(_contentImageLogoURL))
                    return "";
                return _contentImageLogoURL;
            }
            set { _contentImageLogoURL = value; }
        }
        private string _contentImageURL;
        [DataMember(Name = "contentImageURL")]
        public string contentImageURL
        {
            get
            {
                // A missing detail image becomes this relative path, which getList copies as-is
                // into Insurance_Services.contentImageURL.
                if (string.IsNullOrEmpty(_contentImageURL))
                    return "/images/appdetailviewicon.png";
                return _contentImageURL;
            }
            set { _contentImageURL = value; }
        }
        private string _contentLocation;
        [DataMember(Name = "contentLocation")]
        public string contentLocation
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLocation))
                    return "";
                return _contentLocation;
            }
            set { _contentLocation = value; }
        }
        private string _contentGMapIframe;
        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe
        {
            get
            {
                if (string.IsNullOrEmpty(_contentGMapIframe))
                    return "";
                return _contentGMapIframe;
            }
            set { _contentGMapIframe = value; }
        }
        /// <summary>
        /// Value-type members keep their default of 0 or false when the reply leaves them out.
        /// </summary>
        private int _priorityNo;
        [DataMember(Name = "priorityNo")]
        public int priorityNo
        {
            get
            {
                if (_priorityNo == null)
                    return 0;
                return _priorityNo;
            }
            set { _priorityNo = value; }
        }
        private bool _IsVerified;
        [DataMember(Name = "IsVerified")]
        public bool IsVerified
        {
            get
            {
                if (_IsVerified == null)
                    return false;
                return _IsVerified;
            }
            set { _IsVerified = value; }
        }
        private bool _IsClient;
        [DataMember(Name = "IsClient")]
        public bool IsClient
        {
            get
            {
                if (_IsClient == null)
                    return false;
                return _IsClient;
            }
            set { _IsClient = value; }
        }
        private string _appContentLogoImageURL;
        [DataMember(Name = "appContentLogoImageURL")]
        public string appContentLogoImageURL
        {
            get
            {
                // Default list icon path; displayList prefixes it with the file server URL like
                // any other logo path.
                if (string.IsNullOrEmpty(_appContentLogoImageURL))
                    return "/images/applisticon.png";
                return _appContentLogoImageURL;
            }
            set { _appContentLogoImageURL = value; }
        }
        private bool _IsMobClient;
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient
        {
            get
            {
                if (_IsMobClient == null)
                    return false;
                return _IsMobClient;
            }
            set { _IsMobClient = value; }
        }
        private int _Mob_PriorityNo;
        [DataMember(Name = "Mob_PriorityNo")]
        public int Mob_PriorityNo
        {
            get
            {
                if (_Mob_PriorityNo == null)
                    return 0;
                return _Mob_PriorityNo;
            }
            set { _Mob_PriorityNo = value; }
        }
        private string _contentWebsite;
        [DataMember(Name = "contentWebsite")]
        public string contentWebsite
        {
            get
            {
                if (string.IsNullOrEmpty(_contentWebsite))
                    return "";
                return _contentWebsite;
            }
            set { _contentWebsite = value; }
        }
        /// <summary>
        /// loclat and loclong feed calculateDistance in displayList; a missing coordinate stays 0.
        /// </summary>
        private double _loclat;
        [DataMember(Name = "loclat")]
        public double loclat
        {
            get
            {
                if (_loclat == null)
                    return 0;
                return _loclat;
            }
            set { _loclat = value; }
        }
        private double _loclong;
        [DataMember(Name = "loclong")]
        public double loclong
        {
            get
            {
                if (_loclong == null)
                    return 0;
                return _loclong;
            }
            set { _loclong = value; }
        }

        /// <summary>
        /// Under DataContract only members marked DataMember take part. Here the private fields
        /// carry the names, so the JSON fills them directly and the public properties below only
        /// wrap them.
        /// </summary>
        [DataMember(Name = "bannerImage")]
        private string _bannerImage;
        [DataMember(Name = "bannerLinkURL")]
        private string _bannerLinkURL;

        public string bannerImage
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerImage))
                    return "";
                return _bannerImage;
            }
            set { _bannerImage = value; }
        }
        public string bannerLinkURL
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerLinkURL))
                    return "";
                return _bannerLinkURL;
            }
            set { _bannerLinkURL = value; }
        }
    }
    /// <summary>
    /// App-side copy of one entry, filled value by value in getList and kept in the static
    /// _insList; it has no serialization attributes. Its getters apply the same empty-string
    /// defaults, but the image defaults sit on different members than in Insurance_ServicesS.
    /// </summary>
    public class Insurance_Services
    {
        public string id { get; set; }
        private string _content;
        public string content
        {
            get
            {
                if (string.IsNullOrEmpty(_content))
                    return "";
                return _content;
            }
            set { _content = value; }
        }
        private string _contentType;
        public string contentType
        {
            get
            {
                if (string.IsNullOrEmpty(_contentType))
                    return "";
                return _contentType;
            }
            set { _contentType = value; }
        }
        public int contentId { get; set; }
        private string _contentName;
        public string contentName
        {
            get
            {
                if (string.IsNullOrEmpty(_contentName))
                    return "";
                return _contentName;
            }
            set { _contentName = value; }
        }
        private string _contentDescription;
        public string contentDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDescription))
                    return "";
                return _contentDescription;
            }
            set { _contentDescription = value; }
        }
        private string _contentHours;
        public string contentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_contentHours))
                    return "";
                return _contentHours;
            }
            set { _contentHours = value; }
        }
        private string _contentDeals;
        public string contentDeals
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDeals))
                    return "";
                return _contentDeals;
            }
            set { _contentDeals = value; }
        }
        private string _contentFacts;
        public string contentFacts
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFacts))
                    return "";
                return _contentFacts;
            }
            set { _contentFacts = value; }
        }
        private string _contentEmail;
        public string contentEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentEmail))
                    return "";
                return _contentEmail;
            }
            set { _contentEmail = value; }
        }
        private string _contentAltEmail;
        public string contentAltEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentAltEmail))
                    return "";
                return _contentAltEmail;
            }
            set { _contentAltEmail = value; }
        }
        private string _contentTelNo;
        public string contentTelNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo))
                    return "";
                return _contentTelNo;
            }
            set { _contentTelNo = value; }
        }
        private string _contentTelNo2;
        public string contentTelNo2
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo2))
                    return "";
                return _contentTelNo2;
            }
            set { _contentTelNo2 = value; }
        }
        private string _contentFaxNo;
        public string contentFaxNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFaxNo))
                    return "";
                return _contentFaxNo;
            }
            set { _contentFaxNo = value; }
        }
        private string _contentArea;
        public string contentArea
        {
            get
            {
                if (string.IsNullOrEmpty(_contentArea))
                    return "";
                return _contentArea;
            }
            set { _contentArea = value; }
        }
        private string _contentImageLogoURL;
        public string contentImageLogoURL
        {
            get
            {
                // Here contentImageLogoURL reads as the detail icon path when empty, whereas
                // Insurance_ServicesS returns "" for it; because getList copies that "" across,
                // this default is what callers see.
                if (string.IsNullOrEmpty(_contentImageLogoURL))
                    return "/images/appdetailviewicon.png";
                return _contentImageLogoURL;
            }
            set { _contentImageLogoURL = value; }
        }
        private string _contentLocation;
        public string contentLocation
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLocation))
                    return "";
                return _contentLocation;
            }
            set { _contentLocation = value; }
        }
        private string _contentGMapIframe;
        public string contentGMapIframe
        {
            get
            {
                if (string.IsNullOrEmpty(_contentGMapIframe))
                    return "";
                return _contentGMapIframe;
            }
            set { _contentGMapIframe = value; }
        }
        private int _priorityNo;
        public int priorityNo
        {
            get
            {
                if (_priorityNo == null)
                    return 0;
                return _priorityNo;
            }
            set { _priorityNo = value; }
        }
        private string _contentImageURL;
        public string contentImageURL
        {
            get
            {
                // Unlike Insurance_ServicesS, an empty value reads as "" here; values copied in
                // getList already carry that class's default path.
                if (string.IsNullOrEmpty(_contentImageURL))
                    return "";
                return _contentImageURL;
            }
            set { _contentImageURL = value; }
        }
        private bool _IsVerified;
        public bool IsVerified
        {
            get
            {
                if (_IsVerified == null)
                    return false;
                return _IsVerified;
            }
            set { _IsVerified = value; }
        }
        private bool _IsClient;
        public bool IsClient
        {
            get
            {
                if (_IsClient == null)
                    return false;
                return _IsClient;
            }
            set { _IsClient = value; }
        }
        private string _appContentLogoImageURL;
        public string appContentLogoImageURL
        {
            get
            {
                // Same list icon default as in Insurance_ServicesS, so the logo path that
                // displayList appends to the file server URL is never empty.
                if (string.IsNullOrEmpty(_appContentLogoImageURL))
                    return "/images/applisticon.png";
                return _appContentLogoImageURL;
            }
            set { _appContentLogoImageURL = value; }
        }
        private bool _IsMobClient;
        public bool IsMobClient
        {
            get
            {
                if (_IsMobClient == null)
                    return false;
                return _IsMobClient;
            }
            set { _IsMobClient = value; }
        }
        private int _Mob_PriorityNo;
        public int Mob_PriorityNo
        {
            get
            {
                if (_Mob_PriorityNo == null)
                    return 0;
                return _Mob_PriorityNo;
            }
            set { _Mob_PriorityNo = value; }
        }
        private string _contentWebsite;
        public string contentWebsite
        {
            get
            {
                if (string.IsNullOrEmpty(_contentWebsite))
                    return "";
                return _contentWebsite;
            }
            set { _contentWebsite = value; }
        }
        /// <summary>
        /// Read by displayList, together with loclong, to compute the distance shown on each row.
        /// </summary>
        private double _loclat;
        public double loclat
        {
            get
            {
                if (_loclat == null)
                    return 0;
                return _loclat;
            }
            set { _loclat = value; }
        }
        private double _loclong;
        public double loclong
        {
            get
            {
                if (_loclong == null)
                    return 0;
                return _loclong;
            }
            set { _loclong = value; }
        }

        /// <summary>
        /// Plain fields with no attributes here; the banner values arrive through the property
        /// setters in getList.
        /// </summary>
        private string _bannerImage;
        private string _bannerLinkURL;

        public string bannerImage
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerImage))
                    return "";
                return _bannerImage;
            }
            set { _bannerImage = value; }
        }
        public string bannerLinkURL
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerLinkURL))
                    return "";
                return _bannerLinkURL;
            }
            set { _bannerLinkURL = value; }
        }
    }
}
