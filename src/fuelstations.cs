/*
 * Shows a paged, filterable list of fuel and ATM entries fetched from the mobile service's fuelapi
 * custom API, with a distance worked out for each entry. OnCreate normalises the static area and
 * alpha filters, checks connectivity and calls getList. getList posts the paging window and
 * filters, copies one page of t_mas_common_Fuel_SS results into t_mas_common_Fuel objects and
 * merges them into the shared static list, then displayList rebuilds the adapter. Scrolling to the
 * last loaded row advances the static listCount window and calls getList again, and an empty page
 * switches that loading off. Filter buttons hand off to TransSearch, Show All restarts this
 * activity with cleared filters, and tapping a row opens fuelview.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;

using System.Net.Http;
using Newtonsoft.Json;
using Android.Graphics;
using Android.Webkit;
using Android.Views.InputMethods;
using System.Runtime.Serialization;

using Android.Preferences;

using Android.Telephony;
using Android.Provider;

using System.Collections;
using System.Linq;

using Android.Locations;
using Android.Views.Animations;
using Android.Content.Res;
using Java.Lang;

using System.Collections.Generic;



namespace mitaVo
{
    /// <summary>
    /// Registered as a portrait-only activity. It reads its filters from static fields rather than
    /// Intent extras, so callers assign contype, area and alpha before starting it.
    /// </summary>
    [Activity(Label = "Fuel & ATM", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]

    public class fuelstations : Activity
    {

        /// <summary>
        /// Passed unchanged to fuelview as the Heading extra when a row is tapped.
        /// </summary>
        public static string Heading;
        /// <summary>
        /// Content type sent to the API and used as the window title. displayList only builds rows
        /// when it is non-empty.
        /// </summary>
        public static string contype;
        /// <summary>
        /// Area filter. An empty string or the "Area - All" label both mean no filter, and OnCreate
        /// stores both as empty. It must hold a string rather than null, because getList calls
        /// Replace on it.
        /// </summary>
        public static string area;
        /// <summary>
        /// Letter filter. An empty string or the "A - Z" label both mean no filter and are stored
        /// as empty. Like area, it must be a string when getList runs.
        /// </summary>
        public static string alpha;


        /// <summary>
        /// Replaced by a new dialog each time loading starts: in OnCreate, in the scroll handler
        /// and on item click. Whichever path finishes the work hides the current one.
        /// </summary>
        ProgressDialog _progDialog;

        /// <summary>
        /// Every row loaded so far. It is static, so it spans pages and activity instances. getList
        /// replaces it when startCount is 0 and appends to it on any later window.
        /// </summary>
        public static List<t_mas_common_Fuel>_generalazureList;
        /// <summary>
        /// Scratch list for a single fetched page. getList gives it a fresh list after merging, and
        /// displayList then points it at the shared list.
        /// </summary>
        public List<t_mas_common_Fuel> _generalList;
        public static int totalListCount;

        /// <summary>
        /// Rebuilt on every displayList call. The click handler uses it to map a tapped position
        /// back to its row.
        /// </summary>
        HairNbeautyDefault listAdapter;
        /// <summary>
        /// Display rows derived from the shared list. They are rebuilt from scratch each time
        /// displayList runs with a non-empty contype.
        /// </summary>
        public List<hbcontentList> _contentName;

        /// <summary>
        /// Button captions worked out in OnCreate from the filters, so each button shows the chosen
        /// value or a plain label.
        /// </summary>
        private string btnAreaText;
        private string btnAlphaText;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Create your application here
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.fuelstations);
            // The title comes from the static content type, so that field must be set before the
            // activity starts.
            this.Title = contype;


            actionBarHandler _obj = new actionBarHandler(this);
            
            // This spinner stays up until displayList finishes, the fetch fails or the
            // connectivity check fails.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // Lifecycle events are forwarded to resumeService here and in the overrides at the
            // end, each time through a new instance bound to this activity.
            resumeService lservice = new resumeService(this);
            lservice.onCreate();

            // Both the empty string and the all-areas label clear the filter, so the API receives
            // an empty searchArea and the button reads Area. Any other value is sent as the filter
            // and also shown on the button.
            if (area == "" || area == "Area - All" )
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;

            }
            // Same normalisation for the letter filter: the full A - Z range means no filter, and
            // the button keeps the A - Z caption.
            if (alpha == "" || alpha == "A - Z")
            {
                btnAlphaText = "A - Z";
                alpha = "";

            }
            else
            {
                btnAlphaText = alpha;
              
            }
            // Connectivity is checked before any request is made. Without a connection the spinner
            // is hidden, a message is shown and no adapter is set.
            checkInternet chk = new checkInternet();
            bool chkStatus = chk.isInetPerfect(this, "connectivity");
            if (chkStatus == true)
            {
                // getList reads area and alpha straight from the static fields, so filtered and
                // unfiltered loads go through the same call.
                if (area == "" && alpha == "")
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
                chk.showMsgInternet(this);
            }
            
        }
        /// <summary>
        /// Fetches one page from fuelapi and merges it into the shared list. It is async void, so
        /// OnCreate and the scroll handler do not wait for it: control returns to them at the
        /// await, and the rest runs when the reply arrives. The window comes from
        /// listCount.startCount and endCount, and at most listCount.incCount rows of the reply are
        /// kept.
        /// </summary>
        private async void getList()
        {
            // Every parameter travels as a string. The coordinates are the position last stored in
            // main, and the window bounds come from the shared listCount counters.
            Dictionary<string, string> dc = new Dictionary<string,string>();
            dc.Add("curlat", main._currentLatitude.ToString());
            dc.Add("curlong", main._currentLongitude.ToString());
            dc.Add("startno", listCount.startCount.ToString());
            dc.Add("endno", listCount.endCount.ToString());
            // Single quotes are doubled before sending, so a value a'b is sent as a''b. The same
            // rule applies to area and alpha on the next two lines.
            dc.Add("contype", contype.ToString().Replace("'","''"));
            dc.Add("searchArea", area.Replace("'", "''"));
            dc.Add("searchAlpha", alpha.Replace("'", "''"));

            IEnumerable<t_mas_common_Fuel_SS> items;
            try
            {
                // Posts the dictionary as the API's parameters. The JSON reply is deserialised
                // into t_mas_common_Fuel_SS objects, matching keys to their DataMember names.
                items = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_common_Fuel_SS>>("fuelapi", HttpMethod.Post,dc);
            }
            catch (System.Exception ex)
            {
                // On any failure the error is only logged and the spinner hidden. The shared list,
                // the paging counters and the current adapter stay as they were.
                System.Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            // An empty page turns scroll loading off, so the scroll handler stops asking for more
            // rows. Any non-empty page turns it back on.
            if (items.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }
            _generalList = new List<t_mas_common_Fuel>();
            // Copies at most incCount rows. When the reply is shorter, ElementAt throws past the
            // end and the catch ends the loop. With incCount 10 and 4 rows, rows 0 to 3 are copied
            // and i = 4 breaks out. Rows beyond incCount are dropped.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    // Field-by-field copy into the list model. postalcode is not copied, so on the
                    // copy it reads as an empty string.
                    t_mas_common_Fuel fuelItem = new t_mas_common_Fuel();
                    fuelItem.ID = items.ElementAt(i).ID;
                    fuelItem.contentID = items.ElementAt(i).contentID;
                    fuelItem.contentType = items.ElementAt(i).contentType;
                    fuelItem.contentName = items.ElementAt(i).contentName;
                    fuelItem.contentDescription = items.ElementAt(i).contentDescription;
                    fuelItem.contentImageURL = items.ElementAt(i).contentImageURL;
                    fuelItem.contentLogoImageURL = items.ElementAt(i).contentLogoImageURL;
                    fuelItem.contentHours = items.ElementAt(i).contentHours;
                    fuelItem.contentDeals = items.ElementAt(i).contentDeals;
                    fuelItem.contentEmail = items.ElementAt(i).contentEmail;
                    fuelItem.contentAltEmail = items.ElementAt(i).contentAltEmail;
                    fuelItem.contentTelNo = items.ElementAt(i).contentTelNo;
                    fuelItem.contentTelNo2 = items.ElementAt(i).contentTelNo2;
                    fuelItem.contentFaxNo = items.ElementAt(i).contentFaxNo;
                    fuelItem.contentVenue = items.ElementAt(i).contentVenue;
                    fuelItem.contentLocation = items.ElementAt(i).contentLocation;
                    fuelItem.contentArea = items.ElementAt(i).contentArea;
                    fuelItem.contentGMapIframe = items.ElementAt(i).contentGMapIframe;
                    fuelItem.priorityNo = items.ElementAt(i).priorityNo;
                    fuelItem.IsVerified = items.ElementAt(i).IsVerified;
                    fuelItem.IsClient = items.ElementAt(i).IsClient;
                    fuelItem.sideimage = items.ElementAt(i).sideimage;
                    fuelItem.bannerimage = items.ElementAt(i).bannerimage;
                    fuelItem.bannerlinkURL = items.ElementAt(i).bannerlinkURL;
                    fuelItem.contentWeb = items.ElementAt(i).contentWeb;
                    fuelItem.IsMobClient = items.ElementAt(i).IsMobClient;
                    fuelItem.Mob_priorityNo = items.ElementAt(i).Mob_priorityNo;
                    fuelItem.appcontentImageURL = items.ElementAt(i).appcontentImageURL;
                    fuelItem.appcontentHours = items.ElementAt(i).appcontentHours;
                    fuelItem.locLat = items.ElementAt(i).locLat;
                    fuelItem.locLong = items.ElementAt(i).locLong;

                    _generalList.Add(fuelItem);
                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine(ex.ToString());
                    break;
                }


            }

            
                // A startCount of 0 marks a first page, which replaces the shared list. Any later
                // window appends, so rows accumulate in page order.
                if (listCount.startCount > 0)
                {
                    _generalazureList.AddRange(_generalList);

                }
                else
                {
                   // Assigns the reference, so the shared list and this page's list are one object
                   // until the next line gives _generalList a fresh list.
                   _generalazureList = _generalList;
                }

               _generalList = new List<t_mas_common_Fuel>();
                // Display runs only after a successful fetch, because the failure path above
                // returns before reaching it.
                displayList();

        }

        /// <summary>
        /// Set at the end of the first displayList call. The button click handlers are lambdas that
        /// cannot be removed by name, so they are attached only once per activity instance.
        /// </summary>
        bool _btnHandlersSet;
        /// <summary>
        /// Rebuilds the list view from the whole shared list, sets up the banner and the filter
        /// buttons, then hides the spinner. It runs after every page load on the same views, so
        /// everything it wires up must tolerate repeated calls.
        /// </summary>
        private void displayList()
        {
            // With an empty contype no rows are rebuilt, and the adapter below gets whatever
            // _contentName already held.
            if (contype != "")
            {
                _generalList = _generalazureList;
                hbcontentList _cFill;
                _contentName = new List<hbcontentList>();
                foreach (t_mas_common_Fuel fuelItem in _generalList)
                {
                    _cFill = new hbcontentList();{
                    _cFill.contentName = fuelItem.contentName;
                    // The adapter row holds the ID as a string. The click handler later sends it
                    // out as the contentID extra.
                    _cFill.contentID = Convert.ToString(fuelItem.contentID);
                    // The entry's area is carried in the cuisineName slot of the shared row type.
                    _cFill.cuisineName = fuelItem.contentArea;                
                    // appcontentImageURL falls back to a default relative icon path when empty, so
                    // the joined URL never stops at the bare server prefix.
                    _cFill.restIcon = splashActivity.fileServerURL + fuelItem.appcontentImageURL;
                    // calculateDistance is built from the row's stored coordinates. It gives a
                    // text form for display and a numeric form kept on the row.
                    calculateDistance csd = new calculateDistance(fuelItem.locLat, fuelItem.locLong);

          
                    _cFill.contentKms = csd.strDistance();
                    _cFill.contentNoKms = csd.intDistance();
                    
                    _contentName.Add(_cFill);
                    }
                }

            }


            // A new adapter over the full accumulated list replaces the old one on every page, so
            // the view redraws from the top. SetSelection below moves it back to the new rows.
            listAdapter = new HairNbeautyDefault(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.listView);
            listView.Adapter = listAdapter;

           
             // Removing each handler before adding it keeps exactly one subscription, even though
             // displayList runs after every page.
             listView.ItemClick -= listView_ItemClick;
             listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;
            // After a page is appended, the view scrolls to its first row. startCount counts from
            // one and positions from zero, so startCount 11 selects position 10, the eleventh row.
            if (listCount.enableAutoScrollLoad)
            {
                listView.SetSelection(listCount.startCount - 1);
            }            


            string bannername = "AHFUEL1";
            bool tabs = false;
            WebView adView = FindViewById<WebView>(Resource.Id.adView);
            DisplayMetrics dm = Resources.DisplayMetrics;
            int screenWidth = dm.WidthPixels;
            int screenHeight = dm.HeightPixels;
            var screenDensity = this.Resources.DisplayMetrics.Density;
            // Converts 90 dp to pixels and rounds. At density 2.0 this is 90 * 2.0 + 0.5 = 180.5,
            // cast to 180.
            adView.LayoutParameters.Height = (int)(90 * screenDensity + 0.5f);
            // A low-density but large screen is treated as a tablet and gets a fixed 160-pixel
            // banner and the tablet banner call. For example, density 1.0 at 800 x 1280 qualifies.
            if (screenDensity < 1.5 && screenWidth >= 700 && screenHeight >= 950)
            {
                tabs = true;
                adView.LayoutParameters.Height = 160;
            }

            adBannerHandler adHandler = new adBannerHandler();
            adHandler.getAdbannerlink(bannername);
            var bannerLink = adBannerHandler.bannerLinkURL;

            // The tablet branch and the phone branch load the same banner name into the same
            // WebView; only the handler method differs.
            if (tabs)
            { 
                adHandler.showTabAdBanner(this, adView, bannername);
            }
            else
            {
                adHandler.showAdBanner(this, adView, bannername);
            }

     

            // The caption set here reflects the filter normalised in OnCreate.
            Button btnsearchArea = base.FindViewById<Button>(Resource.Id.btnsearchArea);
            btnsearchArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Each button gets 28 percent of the screen width, but the integer division runs
            // first. A 1080-pixel screen gives 10 * 28 = 280 rather than 302.
            btnsearchArea.LayoutParameters.Width = (screenWidth / 100) * 28;

            // Turns scroll loading off before leaving, so the scroll handler cannot fetch while
            // the search screen is shown. It then tells TransSearch, through its static fields, to
            // pick an area for this content type.
            if (!_btnHandlersSet) btnsearchArea.Click += (e, o) =>
            {
                listCount.enableAutoScrollLoad = false;
                TransSearch.searchType = "quicklinks";
                TransSearch.searchsubType = contype;
                TransSearch.searchField = "area";
                StartActivity(typeof(TransSearch));
            };

            // This button is only sized and given a handler; its caption comes from the layout.
            View btnshowAll = base.FindViewById<Button>(Resource.Id.btnshowAll);
            btnshowAll.LayoutParameters.Width = (screenWidth / 100) * 28;
            // Show All clears the paging window and both filters, re-enables loading and starts a
            // new instance of this activity. Its OnCreate then loads from startCount 0, which
            // replaces the shared list rather than appending to it.
            if (!_btnHandlersSet) btnshowAll.Click += (e, o) =>
            {
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";
                StartActivity(typeof(fuelstations));
            };


            Button btnsearchAlpha = base.FindViewById<Button>(Resource.Id.btnsearchAlpha);
            btnsearchAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnsearchAlpha.LayoutParameters.Width = (screenWidth / 100) * 28;
            // Same hand-off as the area button, but asking TransSearch for the letter filter.
            if (!_btnHandlersSet) btnsearchAlpha.Click += (e, o) =>
            {
                listCount.enableAutoScrollLoad = false;
                TransSearch.searchType = "quicklinks";
                TransSearch.searchsubType = contype;
                TransSearch.searchField = "alpha";
                StartActivity(typeof(TransSearch));
            };
            _btnHandlersSet = true;

            // Hides the spinner shown for this load, whether OnCreate or the scroll handler
            // created it.
            _progDialog.Hide();
        }

        /// <summary>
        /// Loads the next page once the last loaded row scrolls into view. LastVisiblePosition is
        /// zero-based, so adding one gives the number of rows shown through the bottom of the
        /// screen. When that equals endCount the window moves on: endCount 10 with incCount 10
        /// gives startCount 11 and endCount 20. endCount advances before getList awaits, so later
        /// scroll events at the same spot no longer match and each page is requested once.
        /// </summary>
        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            var vScrollCurPos = e.View.LastVisiblePosition + 1;
            if (vScrollCurPos == listCount.endCount && listCount.enableAutoScrollLoad == true)
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                
                getList();
            }



        }

        /// <summary>
        /// Opens fuelview for the tapped row, passing its content ID together with the static
        /// content type and heading as extras. StartActivity only queues the launch, so the spinner
        /// shown here is hidden straight away.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            //where e is event arg
            //where you can grab the item id from the arguments
            hbcontentList _selectedContentItem = listAdapter.GetItemAtPosition(e.Position);

            Intent intent = new Intent();
            intent.SetClass(this, typeof(fuelview));
            intent.AddFlags(ActivityFlags.NewTask);
            // The ID comes from the adapter row, where displayList stored it as a string.
            intent.PutExtra("contentID", _selectedContentItem.contentID);
            intent.PutExtra("contype", contype);
            intent.PutExtra("Heading", Heading);
            this.StartActivity(intent);


            _progDialog.Hide();
        }

        /// <summary>
        /// Lets the base class finish this activity and tells resumeService about the back event.
        /// It then opens commonHome with sectionType set to quicklinks, so back lands on that
        /// section.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService lservice = new resumeService(this);
            lservice.onBack();

            Intent intent = new Intent();
            intent.SetClass(this, typeof(commonHome));
            intent.AddFlags(ActivityFlags.NewTask);

            intent.PutExtra("sectionType", "quicklinks");




            this.StartActivity(intent);

        }

        /// <summary>
        /// Each lifecycle callback runs the base call first, then forwards the matching event to a
        /// new resumeService for this activity.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            resumeService lservice = new resumeService(this);
            lservice.onResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
            resumeService lservice = new resumeService(this);
            lservice.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            resumeService lservice = new resumeService(this);
            lservice.onStop();
        }


    }

    /// <summary>
    /// Wire format of one row returned by fuelapi, with DataMember names as the JSON keys the
    /// deserialiser matches. Each string property wraps a private property. For null or empty
    /// values it returns an empty string, or a default relative path for the two image URLs, so
    /// readers never get null from it.
    /// </summary>
    [DataContract(Name = "fuelapi")]
    public class t_mas_common_Fuel_SS
    {
        /// <summary>
        /// The string ID is copied unchanged. The row shown in the list uses contentID instead.
        /// </summary>
        [DataMember(Name = "ID")]
        public string ID { get; set; }
        [DataMember(Name = "contentID")]
        public int contentID { get; set; }
        /// <summary>
        /// Private backing property. The public getter below substitutes an empty string when this
        /// is null or empty.
        /// </summary>
        private string _contentType { get; set; }
        [DataMember(Name = "contentType")]
        public string contentType
        {
            get
            {
                if (string.IsNullOrEmpty(_contentType))
                    return "";
                else
                    return _contentType;
            }
            set
            {
                _contentType = value;
            }


        }
        private string _contentName { get; set; }
        [DataMember(Name = "contentName")]
        public string contentName
        {
            get
            {
                if (string.IsNullOrEmpty(_contentName))
                    return "";
                else
                    return _contentName;
            }
            set
            {
                _contentName = value;
            }


        }
        private string _contentDescription { get; set; }
        [DataMember(Name = "contentDescription")]
        public string contentDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDescription))
                    return "";
                else
                    return _contentDescription;
            }
            set
            {
                _contentDescription = value;
            }


        }
        /// <summary>
        /// An empty or missing detail image URL reads as a default relative image path rather than
        /// as empty.
        /// </summary>
        private string _contentImageURL { get; set; }
        [DataMember(Name = "contentImageURL")]
        public string contentImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_contentImageURL))
                    return "/images/appdetailviewicon.png";
                else
                    return _contentImageURL;
            }
            set
            {
                _contentImageURL = value;
            }


        }
        private string _contentLogoImageURL { get; set; }
        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLogoImageURL))
                    return "";
                else
                    return _contentLogoImageURL;
            }
            set
            {
                _contentLogoImageURL = value;
            }


        }
        private string _contentHours { get; set; }
        [DataMember(Name = "contentHours")]
        public string contentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_contentHours))
                    return "";
                else
                    return _contentHours;
            }
            set
            {
                _contentHours = value;
            }


        }
        private string _contentDeals { get; set; }
        [DataMember(Name = "contentDeals")]
        public string contentDeals
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDeals))
                    return "";
                else
                    return _contentDeals;
            }
            set
            {
                _contentDeals = value;
            }


        }
        private string _contentEmail { get; set; }
        [DataMember(Name = "contentEmail")]
        public string contentEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentEmail))
                    return "";
                else
                    return _contentEmail;
            }
            set
            {
                _contentEmail = value;
            }


        }
        private string _contentAltEmail { get; set; }
        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentAltEmail))
                    return "";
                else
                    return _contentAltEmail;
            }
            set
            {
                _contentAltEmail = value;
            }


        }
        private string _contentTelNo { get; set; }
        [DataMember(Name = "contentTelNo")]
        public string contentTelNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo))
                    return "";
                else
                    return _contentTelNo;
            }
            set
            {
                _contentTelNo = value;
            }


        }
        private string _contentTelNo2 { get; set; }
        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo2))
                    return "";
                else
                    return _contentTelNo2;
            }
            set
            {
                _contentTelNo2 = value;
            }


        }
        private string _contentFaxNo { get; set; }
        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFaxNo))
                    return "";
                else
                    return _contentFaxNo;
            }
            set
            {
                _contentFaxNo = value;
            }


        }
        private string _contentVenue { get; set; }
        [DataMember(Name = "contentVenue")]
        public string contentVenue
        {
            get
            {
                if (string.IsNullOrEmpty(_contentVenue))
                    return "";
                else
                    return _contentVenue;
            }
            set
            {
                _contentVenue = value;
            }


        }
        private string _contentArea { get; set; }
        [DataMember(Name = "contentArea")]
        public string contentArea
        {
            get
            {
                if (string.IsNullOrEmpty(_contentArea))
                    return "";
                else
                    return _contentArea;
            }
            set
            {
                _contentArea = value;
            }


        }
        private string _contentLocation { get; set; }
        [DataMember(Name = "contentLocation")]
        public string contentLocation
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLocation))
                    return "";
                else
                    return _contentLocation;
            }
            set
            {
                _contentLocation = value;
            }


        }
        private string _contentGMapIframe { get; set; }
        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe
        {
            get
            {
                if (string.IsNullOrEmpty(_contentGMapIframe))
                    return "";
                else
                    return _contentGMapIframe;
            }
            set
            {
                _contentGMapIframe = value;
            }


        }
        /// <summary>
        /// A priorityNo absent from the JSON stays at the int default of 0.
        /// </summary>
        private int _priorityNo { get; set; }
        [DataMember(Name = "priorityNo")]
        public int priorityNo
        {
            get
            {
                if (_priorityNo == null)
                    return 0;
                else
                    return _priorityNo;
            }
            set
            {
                _priorityNo = value;
            }


        }
        /// <summary>
        /// Flags absent from the reply stay at the bool default of false.
        /// </summary>
        private bool _IsVerified { get; set; }
        [DataMember(Name = "IsVerified")]
        public bool IsVerified
        {
            get
            {
                if (_IsVerified == null)
                    return false;
                else
                    return _IsVerified;
            }
            set
            {
                _IsVerified = value;
            }


        }
        private bool _isclient { get; set; }
        [DataMember(Name = "IsClient")]
        public bool IsClient
        {
            get
            {
                if (_isclient == null)
                    return false;
                else
                    return _isclient;
            }
            set
            {
                _isclient = value;
            }

        }
        private string _bannerimage { get; set; }
        [DataMember(Name = "")]
        public string bannerimage
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerimage))
                    return "";
                else
                    return _bannerimage;
            }
            set
            {
                _bannerimage = value;
            }


        }
        private string _sideimage { get; set; }
        [DataMember(Name = "sideimage")]
        public string sideimage
        {
            get
            {
                if (string.IsNullOrEmpty(_sideimage))
                    return "";
                else
                    return _sideimage;
            }
            set
            {
                _sideimage = value;
            }


        }
        private string _bannerlinkURL { get; set; }
        [DataMember(Name = "bannerlinkURL")]
        public string bannerlinkURL
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerlinkURL))
                    return "";
                else
                    return _bannerlinkURL;
            }
            set
            {
                _bannerlinkURL = value;
            }


        }
        private string _contentWeb { get; set; }
        [DataMember(Name = "contentWeb")]
        public string contentWeb
        {
            get
            {
                if (string.IsNullOrEmpty(_contentWeb))
                    return "";
                else
                    return _contentWeb;
            }
            set
            {
                _contentWeb = value;
            }


        }
        private bool _ismobclient { get; set; }
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient
        {
            get
            {
                if (_ismobclient == null)
                    return false;
                else
                    return _ismobclient;
            }
            set
            {
                _ismobclient = value;
            }

        }
        private int _mobpriorityno { get; set; }
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo
        {
            get
            {
                if (_mobpriorityno == null)
                    return 0;
                else
                    return _mobpriorityno;
            }
            set
            {
                _mobpriorityno = value;
            }


        }
        /// <summary>
        /// An empty list icon path is replaced by a default relative path. displayList joins this
        /// value with the file server URL to build each row's icon.
        /// </summary>
        private string _appcontentImageURL { get; set; }
        [DataMember(Name = "appcontentImageURL")]
        public string appcontentImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_appcontentImageURL))
                    return "/images/applisticon.png";
                else
                    return _appcontentImageURL;
            }
            set
            {
                _appcontentImageURL = value;
            }

        }
        private string _appcontentHours { get; set; }
        [DataMember(Name = "appcontentHours")]
        public string appcontentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_appcontentHours))
                    return "";
                else
                    return _appcontentHours;
            }
            set
            {
                _appcontentHours = value;
            }


        }
        /// <summary>
        /// Latitude handed, through the copy, to calculateDistance. An absent value stays 0.
        /// </summary>
        private double _loclat { get; set; }
        [DataMember(Name = "locLat")]
        public double locLat
        {
            get
            {
                if (_loclat == null)
                    return 0;
                else
                    return _loclat;
            }
            set
            {
                _loclat = value;
            }


        }
        private double _loclong { get; set; }
        [DataMember(Name = "locLong")]
        public double locLong
        {
            get
            {
                if (_loclong == null)
                    return 0;
                else
                    return _loclong;
            }
            set
            {
                _loclong = value;
            }


        }
        /// <summary>
        /// Deserialised here, but getList does not copy it into t_mas_common_Fuel.
        /// </summary>
        private string _postalcode { get; set; }
        [DataMember(Name = "postalcode")]
        public string postalcode
        {
            get
            {
                if (string.IsNullOrEmpty(_postalcode))
                    return "";
                else
                    return _postalcode;
            }
            set
            {
                _postalcode = value;
            }


        }


    }
    /// <summary>
    /// In-memory row kept in the shared list. It mirrors the wire class without serialisation
    /// attributes and applies the same empty-string and default-image fallbacks when read. getList
    /// fills it one property at a time from a t_mas_common_Fuel_SS.
    /// </summary>
    public class t_mas_common_Fuel
    {
           public string ID { get; set; }
        public int contentID { get; set; }
        private string _contentType { get; set; }
        public string contentType
        {
            get
            {
                if (string.IsNullOrEmpty(_contentType))
                    return "";
                else
                    return _contentType;
            }
            set
            {
                _contentType = value;
            }


        }
        private string _contentName { get; set; }
        public string contentName
        {
            get
            {
                if (string.IsNullOrEmpty(_contentName))
                    return "";
                else
                    return _contentName;
            }
            set
            {
                _contentName = value;
            }


        }
        private string _contentDescription { get; set; }
        public string contentDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDescription))
                    return "";
                else
                    return _contentDescription;
            }
            set
            {
                _contentDescription = value;
            }


        }
        /// <summary>
        /// Uses the same default detail image path as the wire class, so a copied empty value still
        /// reads as that path.
        /// </summary>
        private string _contentImageURL { get; set; }
        public string contentImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_contentImageURL))
                    return "/images/appdetailviewicon.png";
                else
                    return _contentImageURL;
            }
            set
            {
                _contentImageURL = value;
            }


        }
        private string _contentLogoImageURL { get; set; }
        public string contentLogoImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLogoImageURL))
                    return "";
                else
                    return _contentLogoImageURL;
            }
            set
            {
                _contentLogoImageURL = value;
            }


        }
        private string _contentHours { get; set; }
        public string contentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_contentHours))
                    return "";
                else
                    return _contentHours;
            }
            set
            {
                _contentHours = value;
            }


        }
        private string _contentDeals { get; set; }
        public string contentDeals
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDeals))
                    return "";
                else
                    return _contentDeals;
            }
            set
            {
                _contentDeals = value;
            }


        }
        private string _contentEmail { get; set; }
        public string contentEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentEmail))
                    return "";
                else
                    return _contentEmail;
            }
            set
            {
                _contentEmail = value;
            }


        }
        private string _contentAltEmail { get; set; }
        public string contentAltEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentAltEmail))
                    return "";
                else
                    return _contentAltEmail;
            }
            set
            {
                _contentAltEmail = value;
            }


        }
        private string _contentTelNo { get; set; }
        public string contentTelNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo))
                    return "";
                else
                    return _contentTelNo;
            }
            set
            {
                _contentTelNo = value;
            }


        }
        private string _contentTelNo2 { get; set; }
        public string contentTelNo2
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo2))
                    return "";
                else
                    return _contentTelNo2;
            }
            set
            {
                _contentTelNo2 = value;
            }


        }
        private string _contentFaxNo { get; set; }
        public string contentFaxNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFaxNo))
                    return "";
                else
                    return _contentFaxNo;
            }
            set
            {
                _contentFaxNo = value;
            }


        }
        private string _contentVenue { get; set; }
        public string contentVenue
        {
            get
            {
                if (string.IsNullOrEmpty(_contentVenue))
                    return "";
                else
                    return _contentVenue;
            }
            set
            {
                _contentVenue = value;
            }


        }
        private string _contentArea { get; set; }
        public string contentArea
        {
            get
            {
                if (string.IsNullOrEmpty(_contentArea))
                    return "";
                else
                    return _contentArea;
            }
            set
            {
                _contentArea = value;
            }


        }
        private string _contentLocation { get; set; }
        public string contentLocation
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLocation))
                    return "";
                else
                    return _contentLocation;
            }
            set
            {
                _contentLocation = value;
            }


        }
        private string _contentGMapIframe { get; set; }
        public string contentGMapIframe
        {
            get
            {
                if (string.IsNullOrEmpty(_contentGMapIframe))
                    return "";
                else
                    return _contentGMapIframe;
            }
            set
            {
                _contentGMapIframe = value;
            }


        }
        private int _priorityNo { get; set; }
        public int priorityNo
        {
            get
            {
                if (_priorityNo == null)
                    return 0;
                else
                    return _priorityNo;
            }
            set
            {
                _priorityNo = value;
            }


        }
        private bool _IsVerified { get; set; }
        public bool IsVerified
        {
            get
            {
                if (_IsVerified == null)
                    return false;
                else
                    return _IsVerified;
            }
            set
            {
                _IsVerified = value;
            }


        }
        private bool _isclient { get; set; }
        public bool IsClient
        {
            get
            {
                if (_isclient == null)
                    return false;
                else
                    return _isclient;
            }
            set
            {
                _isclient = value;
            }

        }
        private string _bannerimage { get; set; }
        public string bannerimage
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerimage))
                    return "";
                else
                    return _bannerimage;
            }
            set
            {
                _bannerimage = value;
            }


        }
        private string _sideimage { get; set; }
        public string sideimage
        {
            get
            {
                if (string.IsNullOrEmpty(_sideimage))
                    return "";
                else
                    return _sideimage;
            }
            set
            {
                _sideimage = value;
            }


        }
        private string _bannerlinkURL { get; set; }
        public string bannerlinkURL
        {
            get
            {
                if (string.IsNullOrEmpty(_bannerlinkURL))
                    return "";
                else
                    return _bannerlinkURL;
            }
            set
            {
                _bannerlinkURL = value;
            }


        }
        private string _contentWeb { get; set; }
        public string contentWeb
        {
            get
            {
                if (string.IsNullOrEmpty(_contentWeb))
                    return "";
                else
                    return _contentWeb;
            }
            set
            {
                _contentWeb = value;
            }


        }
        private bool _ismobclient { get; set; }
        public bool IsMobClient
        {
            get
            {
                if (_ismobclient == null)
                    return false;
                else
                    return _ismobclient;
            }
            set
            {
                _ismobclient = value;
            }

        }
        private int _mobpriorityno { get; set; }
        public int Mob_priorityNo
        {
            get
            {
                if (_mobpriorityno == null)
                    return 0;
                else
                    return _mobpriorityno;
            }
            set
            {
                _mobpriorityno = value;
            }


        }
        /// <summary>
        /// displayList reads this for the row icon. Empty values read as the default list icon
        /// path.
        /// </summary>
        private string _appcontentImageURL { get; set; }
        public string appcontentImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_appcontentImageURL))
                    return "/images/applisticon.png";
                else
                    return _appcontentImageURL;
            }
            set
            {
                _appcontentImageURL = value;
            }

        }
        private string _appcontentHours { get; set; }
        public string appcontentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_appcontentHours))
                    return "";
                else
                    return _appcontentHours;
            }
            set
            {
                _appcontentHours = value;
            }


        }
        /// <summary>
        /// Coordinates copied from the reply and passed to calculateDistance for each displayed
        /// row.
        /// </summary>
        private double _loclat { get; set; }
        public double locLat
        {
            get
            {
                if (_loclat == null)
                    return 0;
                else
                    return _loclat;
            }
            set
            {
                _loclat = value;
            }


        }
        private double _loclong { get; set; }
        public double locLong
        {
            get
            {
                if (_loclong == null)
                    return 0;
                else
                    return _loclong;
            }
            set
            {
                _loclong = value;
            }


        }
        /// <summary>
        /// getList does not assign it, so on rows from the list it reads as an empty string.
        /// </summary>
        private string _postalcode { get; set; }
        public string postalcode
        {
            get
            {
                if (string.IsNullOrEmpty(_postalcode))
                    return "";
                else
                    return _postalcode;
            }
            set
            {
                _postalcode = value;
            }


        }

    }
}
