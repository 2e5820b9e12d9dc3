using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System.Linq;
using System.Runtime.Serialization;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using System.Net.Http;

namespace mitaVo
{
    #region Activity MedicalServicesList
    /// <summary>
    /// Class: Medical Services List
    /// Description: to hold the medical services name list
    /// </summary>
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MedicalServicesList : Activity
    {
        #region public  variables
        /// <summary>
        /// One dialog field is shared: the first load, each scroll fetch and each item click put a
        /// new dialog here, and only the one held at that moment gets hidden.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Gets or sets the azure list of medical services.
        /// </summary>
        /// <value>The azure list of medical services.</value>
        public static List<Medical_Services> _azureList;
        /// <summary>
        /// Holds the page just fetched in getList; displayList then points it at the static
        /// _azureList, so afterwards it is the same list, not a copy. _azureList is static, so it
        /// outlives this activity and is shared by every instance.
        /// </summary>
        public List<Medical_Services> _medicalList;
        /// <summary>
        /// Gets or sets the total list count.
        /// </summary>
        /// <value>The total list count.</value>
        public static int totalListCount;
        /// <summary>
        /// The area.
        /// </summary>
        public static string area;
        /// <summary>
        /// The content Type.
        /// </summary>
        public static string conType;
        /// <summary>
        /// The heading.
        /// </summary>
        public static string Heading;
        /// <summary>
        /// The alpha.
        /// </summary>
        public static string alpha;
        /// <summary>
        /// The isfrom.
        /// </summary>
        public static string isfrom;
        /// <summary>
        /// Text on the area button; "Area" when no area filter is set.
        /// </summary>
        private string btnAreaText;
        /// <summary>
        /// Text on the alpha button; "A - Z" when no alpha filter is set.
        /// </summary>
        private string btnAlphaText;
        private MedicalServicesDefault listAdapter;
        /// <summary>
        /// displayList runs once for every fetched page. This flag keeps the button click handlers
        /// from being attached again each time, so one tap starts only one activity.
        /// </summary>
        private bool buttonHandlersAdded;
        #endregion

        /// <summary>
        /// The Content name list.
        /// </summary>
        public List<MScontentList> _contentName;

        #region OnCreate
        /// <summary>
        /// Ons the create.
        /// </summary>
        /// <param name="bundle">Bundle.</param>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initialises the Azure Mobile Services platform layer before getList calls the
            // service.
            CurrentPlatform.Init();

            // Create your application here
            SetContentView(Resource.Layout.medicalservicesdefault);

            // Callers are expected to pass all four extras. getList calls Replace on area, alpha
            // and conType, so none of them may be null.
            area = Intent.GetStringExtra("searchArea");
            alpha = Intent.GetStringExtra("searchAlpha");
            conType = Intent.GetStringExtra("passcontentType");
            Heading = Intent.GetStringExtra("Heading");
            Title = Heading;

            new actionBarHandler(this);

            // Empty and "Area - All" both mean no area filter. The button shows the plain "Area"
            // label and an empty string is sent to the service.
            if (area == "" || area == "Area - All")
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            // Empty and "A - Z" both mean no alpha filter, sent to the service as an empty string.
            if (alpha == "" || alpha == "A - Z")
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            // Shown before the connectivity check. It is hidden on every exit: offline, service
            // error, or the end of displayList.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            checkInternet ctInt = new checkInternet();
            // Only fetch when connected. Otherwise hide the dialog and show the offline message
            // rather than an empty list.
            if (ctInt.isInetPerfect(this, Context.ConnectivityService))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                ctInt.showMsgInternet(this);
            }
        }
        #endregion

        #region getList
        /// <summary>
        /// Gets the medical services list.
        /// </summary>
        private async void getList()
        {
            // The paging window and filters go to the "medicalapi" custom API as POST parameters.
            // Single quotes in the three text filters are doubled, the way SQL string literals
            // escape a quote.
            var parameters = new Dictionary<string, string> {

                { "curlat" , main._currentLatitude.ToString()},
                { "curlong" , main._currentLongitude.ToString()},
                { "startno" , listCount.startCount.ToString() },
                { "endno" , listCount.endCount.ToString() },

                { "contentType" , conType.Replace("'","''") },
                { "searchArea" , area.Replace("'","''") },
                { "searchAlpha" , alpha.Replace("'","''") }
            };

            IEnumerable<Medical_Services> medicalCont;
            // On any service error the dialog is hidden and the shown list stays as it was. Only
            // the console gets the exception; the user sees no message.
            try
            {
                medicalCont = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<Medical_Services>>("medicalapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page turns auto-scroll loading off, so reaching the end of the list stops
            // requesting more. Any rows turn it back on.
            if (medicalCont.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }
            _medicalList = new List<Medical_Services>();
            int cnt = 0;
            // At most incCount rows are kept from one response, even if the service returns more.
            // Example: incCount 10 and 14 rows returned keeps the first 10.
            if (medicalCont.Count() > listCount.incCount)
            {
                cnt = listCount.incCount;
            }
            else
            {
                cnt = medicalCont.Count();
            }
            // Each row is copied field by field through the source getters, so empty strings
            // arrive in the copy as "" or as the default image paths.
            for (int i = 0; i < cnt; i++)
            {
                try
                {
                    Medical_Services medical = new Medical_Services();
                    medical.id = medicalCont.ElementAt(i).id;
                    medical.contentId = medicalCont.ElementAt(i).contentId;
                    medical.contentName = medicalCont.ElementAt(i).contentName;
                    medical.contentType = medicalCont.ElementAt(i).contentType;
                    medical.contentDescription = medicalCont.ElementAt(i).contentDescription;
                    medical.contentImageURL = medicalCont.ElementAt(i).contentImageURL;
                    medical.contentHours = medicalCont.ElementAt(i).contentHours;

                    medical.contentLogoImageURL = medicalCont.ElementAt(i).contentLogoImageURL;
                    medical.contentDeals = medicalCont.ElementAt(i).contentDeals;
                    medical.contentAltEmail = medicalCont.ElementAt(i).contentAltEmail;
                    medical.contentEmail = medicalCont.ElementAt(i).contentEmail;
                    medical.contentTelNo = medicalCont.ElementAt(i).contentTelNo;
                    medical.contentFaxNo = medicalCont.ElementAt(i).contentFaxNo;
                    medical.contentTelNo2 = medicalCont.ElementAt(i).contentTelNo2;
                    medical.contentArea = medicalCont.ElementAt(i).contentArea;
                    medical.contentLocation = medicalCont.ElementAt(i).contentLocation;
                    medical.contentGMapIframe = medicalCont.ElementAt(i).contentGMapIframe;
                    medical.priorityNo = medicalCont.ElementAt(i).priorityNo;
                    medical.appcontentImageURL = medicalCont.ElementAt(i).appcontentImageURL;

                    medical.adimage = medicalCont.ElementAt(i).adimage;
                    medical.Advtimage_Link = medicalCont.ElementAt(i).Advtimage_Link;
                    medical.IsVerified = medicalCont.ElementAt(i).IsVerified;
                    medical.IsClient = medicalCont.ElementAt(i).IsClient;

                    medical.IsMobClient = medicalCont.ElementAt(i).IsMobClient;
                    medical.Mob_PriorityNo = medicalCont.ElementAt(i).Mob_PriorityNo;
                    medical.loclat = medicalCont.ElementAt(i).loclat;
                    medical.loclong = medicalCont.ElementAt(i).loclong;
                    medical.postalcode = medicalCont.ElementAt(i).postalcode;
                    medical.contentWeb = medicalCont.ElementAt(i).contentWeb;
                    _medicalList.Add(medical);

                }
                catch (Exception ex)
                {
                    // A row that throws stops the loop. Rows copied before it are kept and still
                    // displayed.
                    Console.WriteLine(ex.ToString());
                    break;
                }
            }

            // startCount 0 means a fresh first page, which replaces the shared list. Later pages
            // are appended to it, so _azureList must already hold the earlier pages.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_medicalList);
            }
            else
            {
                _azureList = _medicalList;
            }
            _medicalList = new List<Medical_Services>();

            displayList();
        }
        #endregion

        #region display list
        /// <summary>
        /// Displaies the list.
        /// </summary>
        private void displayList()
        {
            // Rebuilds the view rows from every page fetched so far, not only the latest, so the
            // adapter always holds the full list.
            _medicalList = _azureList;
            _contentName = new List<MScontentList>();
            // Fill the list view with medicals data
            foreach (Medical_Services medical in _medicalList)
            {
                MScontentList _content = new MScontentList();
                _content.contentName = medical.contentName;
                _content.contentID = Convert.ToString(medical.contentId);
                _content.cuisineName = medical.contentArea;
                // The relative image path is prefixed with fileServerURL. A row with no app image
                // uses the getter's default path.
                _content.restIcon = splashActivity.fileServerURL + medical.appcontentImageURL;

                _content.restComment = "seemuscat";
                // Distance from the row's coordinates. contentKms is the display text and
                // contentNoKms is the integer the sort uses.
                calculateDistance cal = new calculateDistance(medical.loclat, medical.loclong);
                _content.contentKms = cal.strDistance();
                _content.contentNoKms = cal.intDistance();
                _contentName.Add(_content);
            }
            // The whole merged list is sorted, so rows from a newly loaded page can land among
            // earlier ones, not only at the end.
            _contentName.Sort();
            listAdapter = new MedicalServicesDefault(this, _contentName);

            ListView listView = FindViewById<ListView>(Resource.Id.medServicesView);
            listView.Adapter = listAdapter;
            // Remove then add, so each handler stays attached once even though displayList runs
            // for every page.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;
            if (listCount.enableAutoScrollLoad)
            {
                // Scrolls to where the new page starts instead of jumping back to the top.
                // Example: after the second fetch startCount is 11, so position 10 is selected.
                listView.SetSelection(listCount.startCount - 1);
            }
            string strAddID = "LakBAN4";
            bool isTablet = false;
            WebView _ad1View = FindViewById<WebView>
    (Resource.Id.adview1);
            var minfo = Resources.DisplayMetrics;
            int dpWidth = minfo.WidthPixels;
            int dpHeight = minfo.HeightPixels;
            float density = Resources.DisplayMetrics.Density;
            // Banner height of 90 dp converted to pixels and rounded. Example: density 2.0 gives
            // (int)180.5 = 180 px.
            _ad1View.LayoutParameters.Height = (int)(90 * density + 0.5f);

            // Treated as a tablet only when density is below 1.5 and the raw screen is at least
            // 700 by 950 pixels. The banner height then becomes a fixed 160 px.
            if ((density < 1.5) && (dpWidth >= 700) && (dpHeight >= 950))
            {
                isTablet = true;
                _ad1View.LayoutParameters.Height = 160;
            }
            else
            {
                isTablet = false;
            }
            adBannerHandler ad1 = new adBannerHandler();
            ad1.getAdbannerlink(strAddID);

            string urlLink = adBannerHandler.bannerLinkURL;
            if (isTablet == true)
            {
                ad1.showTabAdBanner(this, _ad1View, strAddID);
            }
            else
            {
                ad1.showAdBanner(this, _ad1View, strAddID);
            }

            Button btnArea = FindViewById<Button>(Resource.Id.btn_Area);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Each bottom button gets 28 percent of the pixel width, and the division by 100
            // truncates first. Example: 1080 px wide gives 10 * 28 = 280 px.
            btnArea.LayoutParameters.Width = (dpWidth / 100) * 28;
            if (!buttonHandlersAdded)
            btnArea.Click += (object sender, EventArgs e) =>
            {
                // Both search buttons turn auto-scroll loading off and set the static
                // homeNGardenSearch fields before starting it. Only searchField differs between
                // them: "area" here, "alpha" below.
                listCount.enableAutoScrollLoad = false;
                homeNGardenSearch.searchType = "MedicalServices";
                homeNGardenSearch.searchsubType = conType;
                homeNGardenSearch.searchField = "area";
                StartActivity(typeof(homeNGardenSearch));
            };
            View btnHome = FindViewById<Button>(Resource.Id.btn_Home);
            btnHome.LayoutParameters.Width = (dpWidth / 100) * 28; ;
            if (!buttonHandlersAdded)
            btnHome.Click += (object sender, EventArgs e) =>
            {
                // Home resets paging to the start and reopens this activity with no area or alpha
                // filter. It keeps the content type and heading.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                Intent intent = new Intent();
                intent.SetClass(this, typeof(MedicalServicesList));
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("searchArea", "");
                intent.PutExtra("searchAlpha", "");
                intent.PutExtra("passcontentType", conType);
                intent.PutExtra("Heading", Title);
                StartActivity(intent);
            };
            Button btnSearch = FindViewById<Button>(Resource.Id.btn_Search);
            btnSearch.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnSearch.LayoutParameters.Width = (dpWidth / 100) * 28; ;
            if (!buttonHandlersAdded)
            btnSearch.Click += (object sender, EventArgs e) =>
            {
                listCount.enableAutoScrollLoad = false;
                homeNGardenSearch.searchType = "MedicalServices";
                homeNGardenSearch.searchsubType = conType;
                homeNGardenSearch.searchField = "alpha";
                StartActivity(typeof(homeNGardenSearch));
            };
            buttonHandlersAdded = true;
            // Hides the dialog from OnCreate or from the scroll fetch that led here.
            _progDialog.Hide();
        }


        /// <summary>
        /// To identify when the listview load to the last position for fetch the next records.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // Runs on every scroll callback. A fetch starts only when auto-scroll is on and the
            // last visible position is endCount - 1. Example: endCount 20 triggers when position
            // 19 is the last row shown.
            if ((e.View.LastVisiblePosition + 1) == listCount.endCount && listCount.enableAutoScrollLoad)
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                // Moves the window forward by incCount. Example: endCount 20 and incCount 10 give
                // startCount 21 and endCount 30.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = (listCount.startCount + (listCount.incCount - 1));
                getList();
            }
        }

        /// <summary>
        /// Listviews the item click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // The position indexes the adapter's sorted rows, so the ID comes from the row the
            // user tapped in distance order.
            MScontentList clickedMedical = listAdapter.GetItemAtPosition(e.Position);
            Intent intent = new Intent();
            intent.SetClass(this, typeof(MedicalServicesView));
            intent.AddFlags(ActivityFlags.NewTask);
            // The detail screen receives the ID as the string form of the integer contentId.
            intent.PutExtra("contentID", clickedMedical.contentID);
            intent.PutExtra("passcontentType", conType);
            intent.PutExtra("Heading", Title);
            StartActivity(intent);
            _progDialog.Hide();
        }
        #endregion
        #region Button Events
        /// <summary>
        /// Ons the back pressed.
        /// </summary>
        public override void OnBackPressed()
        {
            // The base call runs first, then commonHome is started as a new task.
            base.OnBackPressed();

            new resumeService(this).onBack();

            Intent intent = new Intent();
            // Only the exact value "Fuel" returns to the quicklinks section. Anything else,
            // including null, returns to "Medical Services".
            if (isfrom == "Fuel")
            {
                intent.PutExtra("sectionType", "quicklinks");
                intent.SetClass(this, typeof(commonHome));
            }
            else
            {
                intent.PutExtra("sectionType", "Medical Services");
                intent.SetClass(this, typeof(commonHome));
            }
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(intent);
        }
        #endregion
        #region SeeMuscat API settings
        /// <summary>
        /// Raises the resume event.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // Each lifecycle hook calls the base method first, then forwards to a new
            // resumeService for this activity.
            new resumeService(this).onResume();
        }

        /// <summary>
        /// Raises the pause event.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            new resumeService(this).onPause();
        }
        /// <summary>
        /// Raises the stop event.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();

            new resumeService(this).onStop();
        }
        #endregion
    }
    #endregion

    #region Azure commonAPI
    /// <summary>
    /// Medical service.
    /// </summary>
    [DataContract(Name = "medicalapi")]
    public class Medical_Services
    {
        /// <summary>
        /// The content of the type.
        /// </summary>
        private string _contentType;
        /// <summary>
        /// The name of the content.
        /// </summary>
        private string _contentName;
        /// <summary>
        /// The is male.
        /// </summary>
        private bool _isMale;
        /// <summary>
        /// The is female.
        /// </summary>
        private bool _isFemale;
        /// <summary>
        /// The content of the description.
        /// </summary>
        private string _contentDescription;
        /// <summary>
        /// The content image URL.
        /// </summary>
        private string _contentImageURL;
        /// <summary>
        /// The content logo image URL.
        /// </summary>
        private string _contentLogoImageURL;
        /// <summary>
        /// The content hours.
        /// </summary>
        private string _contentHours;
        /// <summary>
        /// The content deals.
        /// </summary>
        private string _contentDeals;
        /// <summary>
        /// The content email.
        /// </summary>
        private string _contentEmail;
        /// <summary>
        /// The content alt email.
        /// </summary>
        private string _contentAltEmail;
        /// <summary>
        /// The content telno.
        /// </summary>
        private string _contentTelno;
        /// <summary>
        /// The content telno2.
        /// </summary>
        private string _contentTelno2;
        /// <summary>
        /// The content faxno.
        /// </summary>
        private string _contentFaxno;
        /// <summary>
        /// The content location.
        /// </summary>
        private string _contentLocation;
        /// <summary>
        /// The content area.
        /// </summary>
        private string _contentarea;
        /// <summary>
        /// The content map iframe.
        /// </summary>
        private string _contentGMapIframe;
        /// <summary>
        /// The priority number.
        /// </summary>
        private int _priorityNo;
        /// <summary>
        /// The verified.
        /// </summary>
        private bool _isverified;
        /// <summary>
        /// The client.
        /// </summary>
        private bool _isclient;
        /// <summary>
        /// The sideadimage.
        /// </summary>
        private string _sideadimage;
        /// <summary>
        /// The name of the adimage.
        /// </summary>
        private string _adimage;
        /// <summary>
        /// The name of the adv timage link.
        /// </summary>
        private string _Advtimage_link;
        /// <summary>
        /// The contentwebsite.
        /// </summary>
        private string _contentwebsite;
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        [DataMember(Name = "id")]
        public string id { get; set; }
        /// <summary>
        /// Gets or sets the content identifier.
        /// </summary>
        /// <value>The content identifier.</value>
        [DataMember(Name = "contentId")]
        public int contentId { get; set; }
        /// <summary>
        /// Gets or sets the type of the content.
        /// </summary>
        /// <value>The type of the content.</value>
        [DataMember(Name = "contentType")]
        public string contentType
        {
            // The string getters in this class never return null: an empty or missing value reads
            // as "", apart from the two image URLs, which have default paths.
            get { if (string.IsNullOrEmpty(_contentType)) { return ""; } else { return _contentType; } }
            set { _contentType = value; }
        }
        /// <summary>
        /// Gets or sets the name of the content.
        /// </summary>
        /// <value>The name of the content.</value>
        [DataMember(Name = "contentName")]
        public string contentName
        {
            get { if (string.IsNullOrEmpty(_contentName)) { return ""; } else { return _contentName; } }
            set { _contentName = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is male.
        /// </summary>
        /// <value><c>true</c> if this instance is male; otherwise, <c>false</c>.</value>
        [DataMember(Name = "isMale")]
        public bool isMale
        {
            get { if (_isMale == null) { return false; } else { return _isMale; } }
            set { _isMale = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is female.
        /// </summary>
        /// <value><c>true</c> if this instance is female; otherwise, <c>false</c>.</value>
        [DataMember(Name = "isFemale")]
        public bool isFemale
        {
            get { if (_isFemale == null) { return false; } else { return _isFemale; } }
            set { _isFemale = value; }
        }
        /// <summary>
        /// Gets or sets the content description.
        /// </summary>
        /// <value>The content description.</value>
        [DataMember(Name = "contentDescription")]
        public string contentDescription
        {
            get { if (string.IsNullOrEmpty(_contentDescription)) { return ""; } else { return _contentDescription; } }
            set { _contentDescription = value; }
        }
        /// <summary>
        /// Gets or sets the content image URL.
        /// </summary>
        /// <value>The content image URL.</value>
        [DataMember(Name = "contentImageURL")]
        public string contentImageURL
        {
            // A missing detail image falls back to a relative default image path, not an empty
            // string.
            get { if (string.IsNullOrEmpty(_contentImageURL)) { return "/images/appdetailviewicon.png"; } else { return _contentImageURL; } }
            set { _contentImageURL = value; }
        }
        /// <summary>
        /// Gets or sets the content logo image URL.
        /// </summary>
        /// <value>The content logo image URL.</value>
        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL
        {
            get { if (string.IsNullOrEmpty(_contentLogoImageURL)) { return ""; } else { return _contentLogoImageURL; } }
            set { _contentLogoImageURL = value; }
        }
        /// <summary>
        /// Gets or sets the content hours.
        /// </summary>
        /// <value>The content hours.</value>
        [DataMember(Name = "contentHours")]
        public string contentHours
        {
            get { if (string.IsNullOrEmpty(_contentHours)) { return ""; } else { return _contentHours; } }
            set { _contentHours = value; }
        }
        /// <summary>
        /// Gets or sets the content deals.
        /// </summary>
        /// <value>The content deals.</value>
        [DataMember(Name = "contentDeals")]
        public string contentDeals
        {
            get { if (string.IsNullOrEmpty(_contentDeals)) { return ""; } else { return _contentDeals; } }
            set { _contentDeals = value; }
        }
        /// <summary>
        /// Gets or sets the content email.
        /// </summary>
        /// <value>The content email.</value>
        [DataMember(Name = "contentEmail")]
        public string contentEmail
        {
            get { if (string.IsNullOrEmpty(_contentEmail)) { return ""; } else { return _contentEmail; } }
            set { _contentEmail = value; }
        }
        /// <summary>
        /// Gets or sets the content alt email.
        /// </summary>
        /// <value>The content alt email.</value>
        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail
        {
            get { if (string.IsNullOrEmpty(_contentAltEmail)) { return ""; } else { return _contentAltEmail; } }
            set { _contentAltEmail = value; }
        }
        /// <summary>
        /// Gets or sets the content tel no1.
        /// </summary>
        /// <value>The content tel no1.</value>
        [DataMember(Name = "contentTelNo")]
        public string contentTelNo
        {
            get { if (string.IsNullOrEmpty(_contentTelno)) { return ""; } else { return _contentTelno; } }
            set { _contentTelno = value; }
        }
        /// <summary>
        /// Gets or sets the content tel no2.
        /// </summary>
        /// <value>The content tel no2.</value>
        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2
        {
            get { if (string.IsNullOrEmpty(_contentTelno2)) { return ""; } else { return _contentTelno2; } }
            set { _contentTelno2 = value; }
        }
        /// <summary>
        /// Gets or sets the content fax no.
        /// </summary>
        /// <value>The content fax no.</value>
        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo
        {
            get { if (string.IsNullOrEmpty(_contentFaxno)) { return ""; } else { return _contentFaxno; } }
            set { _contentFaxno = value; }
        }
        /// <summary>
        /// Gets or sets the content location.
        /// </summary>
        /// <value>The content location.</value>
        [DataMember(Name = "contentLocation")]
        public string contentLocation
        {
            get { if (string.IsNullOrEmpty(_contentLocation)) { return ""; } else { return _contentLocation; } }
            set { _contentLocation = value; }
        }
        /// <summary>
        /// Gets or sets the content area.
        /// </summary>
        /// <value>The content area.</value>
        [DataMember(Name = "contentArea")]
        public string contentArea
        {
            get { if (string.IsNullOrEmpty(_contentarea)) { return ""; } else { return _contentarea; } }
            set { _contentarea = value; }
        }
        /// <summary>
        /// Gets or sets the content map iframe.
        /// </summary>
        /// <value>The content map iframe.</value>
        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe
        {
            get { if (string.IsNullOrEmpty(_contentGMapIframe)) { return ""; } else { return _contentGMapIframe; } }
            set { _contentGMapIframe = value; }
        }
        /// <summary>
        /// Gets or sets the priority no.
        /// </summary>
        /// <value>The priority no.</value>
        [DataMember(Name = "priorityNo")]
        public int priorityNo
        {
            get { if (string.IsNullOrEmpty(Convert.ToString(_priorityNo))) { return 0; } else { return _priorityNo; } }
            set { _priorityNo = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="mitaVo.Medical_Services"/> verified.
        /// </summary>
        /// <value><c>true</c> if verified; otherwise, <c>false</c>.</value>
        [DataMember(Name = "IsVerified")]
        public bool IsVerified
        {
            get { if (_isverified == null) { return false; } else { return _isverified; } }
            set { _isverified = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="mitaVo.Medical_Services"/> client.
        /// </summary>
        /// <value><c>true</c> if client; otherwise, <c>false</c>.</value>
        [DataMember(Name = "IsClient")]
        public bool IsClient
        {
            get { if (_isclient == null) { return false; } else { return _isclient; } }
            set { _isclient = value; }
        }
        /// <summary>
        /// Gets or sets the sideadimage.
        /// </summary>
        /// <value>The sideadimage.</value>
        [DataMember(Name = "sideadimage")]
        public string sideadimage
        {
            get { if (string.IsNullOrEmpty(_sideadimage)) { return ""; } else { return _sideadimage; } }
            set { _sideadimage = value; }
        }
        /// <summary>
        /// Gets the name of the adimage.
        /// </summary>
        /// <value>The name of the adimage.</value>
        [DataMember(Name = "adimage")]
        public string adimage
        {
            get { if (string.IsNullOrEmpty(_adimage)) { return ""; } else { return _adimage; } }
            set { _adimage = value; }
        }
        /// <summary>
        /// Gets the name of the adv timage link.
        /// </summary>
        /// <value>The name of the adv timage link.</value>
        [DataMember(Name = "Advtimage_Link")]
        public string Advtimage_Link
        {
            get { if (string.IsNullOrEmpty(_Advtimage_link)) { return ""; } else { return _Advtimage_link; } }
            set { _Advtimage_link = value; }
        }
        /// <summary>
        /// Gets or sets the contentwebsite.
        /// </summary>
        /// <value>The contentwebsite.</value>
        [DataMember(Name = "contentWeb")]
        public string contentWeb
        {
            get { if (string.IsNullOrEmpty(_contentwebsite)) { return ""; } else { return _contentwebsite; } }
            set { _contentwebsite = value; }
        }

        /// <summary>
        /// The ismobclient.
        /// </summary>
        private bool _ismobclient;
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="mitaVo.Medical_Services"/> is mob client.
        /// </summary>
        /// <value><c>true</c> if is mob client; otherwise, <c>false</c>.</value>
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient
        {
            get { if (_ismobclient == null) { return false; } else { return _ismobclient; } }
            set { _ismobclient = value; }
        }

        /// <summary>
        /// The mobpriorityno.
        /// </summary>
        private int _mobpriorityno;
        /// <summary>
        /// Gets or sets the mob priority no.
        /// </summary>
        /// <value>The mob priority no.</value>
        [DataMember(Name = "Mob_PriorityNo")]
        public int Mob_PriorityNo
        {
            get { if (string.IsNullOrEmpty(Convert.ToString(_mobpriorityno))) { return 0; } else { return _mobpriorityno; } }
            set { _mobpriorityno = value; }
        }

        /// <summary>
        /// The appcontentimageurl.
        /// </summary>
        private string _appcontentImageURL;
        /// <summary>
        /// Gets or sets the appcontent image URL.
        /// </summary>
        /// <value>The appcontent image URL.</value>
        [DataMember(Name = "appcontentImageURL")]
        public string appcontentImageURL
        {
            // A missing list icon falls back to a relative default path. displayList prefixes
            // fileServerURL to whichever path comes back.
            get { if (string.IsNullOrEmpty(_appcontentImageURL)) { return "/images/applisticon.png"; } else { return _appcontentImageURL; } }
            set { _appcontentImageURL = value; }
        }
        /// <summary>
        /// The appcontenthours.
        /// </summary>
        private string _appcontentHours;
        /// <summary>
        /// Gets or sets the appcontent hours.
        /// </summary>
        /// <value>The appcontent hours.</value>
        [DataMember(Name = "appcontentHours")]
        public string appcontentHours
        {
            get { if (string.IsNullOrEmpty(_appcontentHours)) { return ""; } else { return _appcontentHours; } }
            set { _appcontentHours = value; }
        }
        /// <summary>
        /// The _loclat.
        /// </summary>
        private double _loclat;
        /// <summary>
        /// Gets or sets the loclat.
        /// </summary>
        /// <value>The loclat.</value>
        [DataMember(Name = "loclat")]
        public double loclat
        {
            get { if (string.IsNullOrEmpty(Convert.ToString(_loclat))) { return 0; } else { return _loclat; } }
            set { _loclat = value; }
        }
        /// <summary>
        /// The _loclong.
        /// </summary>
        private double _loclong;
        /// <summary>
        /// Gets or sets the loclong.
        /// </summary>
        /// <value>The loclong.</value>
        [DataMember(Name = "loclong")]
        public double loclong
        {
            get { if (string.IsNullOrEmpty(Convert.ToString(_loclong))) { return 0; } else { return _loclong; } }
            set { _loclong = value; }
        }
        /// <summary>
        /// The _postalcode.
        /// </summary>
        private string _postalcode;
        /// <summary>
        /// Gets or sets the postalcode.
        /// </summary>
        /// <value>The postalcode.</value>
        [DataMember(Name = "postalcode")]
        public string postalcode
        {
            get { if (string.IsNullOrEmpty(_postalcode)) { return ""; } else { return _postalcode; } }
            set { _postalcode = value; }
        }
    }
    #endregion
}
