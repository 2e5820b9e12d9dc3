/*
 * An Android screen that fetches theme-night venue records from a mobile-service API a page at a
 * time, and shows them as a list with distances, an ad banner and three filter buttons. OnCreate
 * normalizes the static area and alpha filters and checks connectivity, then calls getList.
 * getList posts location, paging window and filters, copies up to incCount JSON records into
 * T_MAS_THEME_NIGHTS objects, and replaces or extends the static _azureList. displayList then
 * rebuilds every row model from _azureList and rebinds the adapter. Scrolling to the end of the
 * current window advances the static listCount window and repeats getList, while the filter
 * buttons leave for eoSearch and refresh restarts this activity.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using System.Linq;
using System.Runtime.Serialization;
using System.Net.Http;
using Android.Graphics;
using Android.Preferences;
using Android.Webkit;
using Android.Util;
using Android.Views;
using Android.Telephony;

namespace mitaVo
{
    /// <summary>
    /// Portrait-locked activity, and the only screen shown here that reads the area, alpha and
    /// dayname filters.
    /// </summary>
    [Activity(Label = "Theme Nights", ScreenOrientation = ScreenOrientation.Portrait)]
    public class themeNightsDesign : Activity
    {
        /// <summary>
        /// Static so the values survive when this activity is started again by refresh or after a
        /// search. An empty string means no filter, and dayname must be non-null before getList,
        /// which calls Replace on it outside any try block.
        /// </summary>
        public static string area, alpha,dayname;
        /// <summary>
        /// Shown in OnCreate and again for each scroll-triggered page. It is hidden by displayList,
        /// by an API failure or by the offline branch.
        /// </summary>
        ProgressDialog _progDialog;	//for showing progress dialog	

        /// <summary>
        /// Button captions, worked out in OnCreate before the placeholder filter values are
        /// blanked, so the buttons can show "Area" or "A - Z" while the query gets an empty string.
        /// </summary>
        string btnAreaText,btnAlphaText;

        //theme nights list
        List<T_MAS_THEME_NIGHTS> _themeNightsList;
        /// <summary>
        /// Accumulated results across pages: getList replaces it when startCount is 0 and appends
        /// to it otherwise. Being static, it outlives a single instance of the activity.
        /// </summary>
        public static List<T_MAS_THEME_NIGHTS> _azureList;
        /// <summary>
        /// Row models rebuilt from the whole of _azureList on every displayList call, not only from
        /// the newest page.
        /// </summary>
        public List<themeNightsList> _contentName;
        customThemeNightsAdapter listAdapter; //for listview

        /// <summary>
        /// Order matters here: the layout must be set before displayList looks up views, and the
        /// filters must be normalized before getList builds its parameters.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Create your application here
            CurrentPlatform.Init();

            //build action bar
            actionBarHandler action = new actionBarHandler(this);
            SetContentView(Resource.Layout.themeNightsDesign);

            //for progress dialog
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            //call resues service for passing parameters between different application states
            resumeService rs = new resumeService(this);
            // Hands this activity to resumeService at creation; the lifecycle overrides below do
            // the same at each later stage.
            rs.onCreate();

            //for assigning area,alpha text at top buttons
            if (string.IsNullOrEmpty(area) || area == "Area - All")
            {
                // An empty value or the placeholder "Area - All" means no area filter, so the
                // caption falls back to "Area" and the query sends an empty string.
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                // A real area choice serves both as the button caption and as the search value.
                btnAreaText = area;
            }
            if (string.IsNullOrEmpty(alpha) || alpha == "A - Z")
            {
                // Same rule for the alphabetical filter, with "A - Z" as both placeholder and
                // default caption.
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            //check internet is available or not
            checkInternet checkNet = new checkInternet();
            // Data is loaded only when the connectivity check passes. Offline, no list is built,
            // so the buttons never get their handlers.
            if (checkNet.isInetPerfect(this, "connectivity"))
            {
                // Both branches make the same call; the filters reach the server through getList's
                // parameters, not through a different method.
                if (area == "" && alpha == "")
                {
                    getList();
                }
                else
                {
                    getList();//search list based on parameters
                }
            }
            else
            {
                // Offline path: the spinner is dismissed before the message so it does not stay
                // over the screen.
                _progDialog.Hide();
                checkNet.showMsgInternet(this);
            }
        }

        //method to get theme nights list
        async void getList()
        {
            //for incremental loading
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // Current coordinates and the paging window (startno to endno) are sent so the server
            // can pick and order this page of venues.
            parameters.Add("curlat", main._currentLatitude.ToString());
            parameters.Add("curlong", main._currentLongitude.ToString());
            parameters.Add("startno", listCount.startCount.ToString());
            parameters.Add("endno", listCount.endCount.ToString());
            // Single quotes are doubled before sending, e.g. "Bar's" becomes "Bar''s".
            parameters.Add("searchArea", area.Replace("'","''"));
            parameters.Add("searchAlpha", alpha.Replace("'", "''"));
            parameters.Add("themeday", dayname.Replace("'", "''"));

            IEnumerable<T_MAS_THEME_NIGHTS_json> dr;
            try
            {
                // POST to "themenightdesignapi". Any exception is logged, the spinner is hidden
                // and the method returns, leaving _azureList and the shown list unchanged.
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_THEME_NIGHTS_json>>("themenightdesignapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

            //to enable or disable incremntal loading
            if (dr.Count() == 0)
            {
                // An empty page turns off auto-scroll loading, so listView_Scroll stops asking for
                // more. Any non-empty page turns it back on.
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            //to take count
            _themeNightsList = new List<T_MAS_THEME_NIGHTS>();

            // At most incCount records are copied. If the server returns fewer, ElementAt throws
            // past the end, the catch logs it and the loop breaks, e.g. incCount 10 with 4 results
            // gives 4 items.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    // Field-by-field copy from the JSON contract type into the plain model that
                    // the rest of the screen uses.
                    T_MAS_THEME_NIGHTS tmt = new T_MAS_THEME_NIGHTS();
                    tmt.id = dr.ElementAt(i).id;
                    tmt.restrID = dr.ElementAt(i).restrID;
                    tmt.restrName = dr.ElementAt(i).restrName;
                    tmt.restCuisine = dr.ElementAt(i).restCuisine;
                    tmt.restArea = dr.ElementAt(i).restArea;
                    tmt.restVenue = dr.ElementAt(i).restVenue;
                    tmt.restLocation = dr.ElementAt(i).restLocation;
                    tmt.restDescription = dr.ElementAt(i).restDescription;
                    tmt.Fax_no = dr.ElementAt(i).Fax_no;
                    tmt.Tel_no = dr.ElementAt(i).Tel_no;
                    tmt.restEmail = dr.ElementAt(i).restEmail;
                    tmt.restHours = dr.ElementAt(i).restHours;
                    tmt.restImageURL = dr.ElementAt(i).restImageURL;
                    tmt.restLogoImageURL = dr.ElementAt(i).restLogoImageURL;
                    tmt.restDeals = dr.ElementAt(i).restDeals;
                    tmt.restContacts = dr.ElementAt(i).restContacts;
                    tmt.priorityNo = dr.ElementAt(i).priorityNo;
                    tmt.restAltEmail = dr.ElementAt(i).restAltEmail;
                    tmt.restwebsite = dr.ElementAt(i).restwebsite;
                    tmt.restGMapIframe = dr.ElementAt(i).restGMapIframe;
                    tmt.IsVerified = dr.ElementAt(i).IsVerified;
                    tmt.IsClient = dr.ElementAt(i).IsClient;
                    tmt.bannerImage = dr.ElementAt(i).bannerImage;
                    tmt.sideImage = dr.ElementAt(i).sideImage;
                    tmt.bannerLinkURL = dr.ElementAt(i).bannerLinkURL;
                    tmt.IsMobClient = dr.ElementAt(i).IsMobClient;
                    tmt.Mob_priorityNo = dr.ElementAt(i).Mob_priorityNo;
                    tmt.apprestHours = dr.ElementAt(i).apprestHours;
                    tmt.apprestImageURL = dr.ElementAt(i).apprestImageURL;
                    tmt.mobRestImageURL = dr.ElementAt(i).mobRestImageURL;
                    tmt.locLat = dr.ElementAt(i).locLat;
                    tmt.locLong = dr.ElementAt(i).locLong;
                    tmt.restKeyword = dr.ElementAt(i).restKeyword;
                    tmt.resDesc = dr.ElementAt(i).resDesc;
                    tmt.nightprice = dr.ElementAt(i).nightprice;
                    _themeNightsList.Add(tmt);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    break;
                }
            }
            //append the new page or start a new list
            if (listCount.startCount > 0)
            {
                // Later pages (startCount above 0) are appended. The first page replaces the list,
                // which also drops results from an earlier search.
                _azureList.AddRange(_themeNightsList);
            }
            else
            {
                _azureList = _themeNightsList;
            }
            // Reassigned rather than cleared, because on the first page _azureList refers to this
            // same list object and Clear would empty it.
            _themeNightsList = new List<T_MAS_THEME_NIGHTS>(); //clear list
            displayList(); //method to display list
        }

        //method to handle list of items
        bool _btnHandlersSet;
        /// <summary>
        /// Builds the row models, binds the adapter, wires the list events, sizes and loads the ad
        /// banner, and sets up the three buttons. It runs after every page load, so each event
        /// hookup guards against duplicates.
        /// </summary>
        void displayList()
        {
            // _themeNightsList is pointed at the accumulated list, so every page loaded so far is
            // rendered again.
            _themeNightsList = _azureList;
            _contentName = new List<themeNightsList>();

            foreach (T_MAS_THEME_NIGHTS item in _themeNightsList)
            {
                themeNightsList themeNightsListView = new themeNightsList();
                themeNightsListView.contentName = item.restrName;
                // restrID is a float and is turned into a string here. That string is the
                // contentID later passed to the detail screen.
                themeNightsListView.contentID = Convert.ToString(item.restrID);
                themeNightsListView.cuisineName = item.restArea;
                // Image paths from the API are relative and are joined to
                // splashActivity.fileServerURL.
                themeNightsListView.restIcon = splashActivity.fileServerURL + item.apprestImageURL;
                // Distance from the venue's coordinates, kept both as display text and as an
                // integer.
                calculateDistance cd = new calculateDistance(item.locLat, item.locLong);
                themeNightsListView.contentKms = cd.strDistance();
                themeNightsListView.contentNoKms = cd.intDistance();
                _contentName.Add(themeNightsListView);
            }

            //for incremental loading
            listAdapter = new customThemeNightsAdapter(this, _contentName);

            var listView = FindViewById<ListView>(Resource.Id.listID);
            listView.Adapter = listAdapter;
            // Removing before adding keeps exactly one subscription of each named handler, however
            // many pages have been displayed.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick; //click event for items in list

            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll; //method for handling scrol list event
            if (listCount.enableAutoScrollLoad)
            {
                // With auto-scroll on, the new adapter is positioned at 0-based row startCount - 1
                // instead of the top, e.g. startCount 11 selects position 10.
                listView.SetSelection(listCount.startCount - 1);
            }

            //ads logic 
            string type = "theme2";
            // Starts as a phone layout; the density and size check below can switch it to a tablet
            // layout.
            bool checkTab = false;
            WebView adBanner = FindViewById<WebView>(Resource.Id.webView1);

            DisplayMetrics metrics = Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float density = Resources.DisplayMetrics.Density;
            // Converts 90 dp to pixels with rounding, e.g. density 2.0 gives 180.5, stored as 180.
            adBanner.LayoutParameters.Height = (int)(90 * density + 0.5f);
            // A low density (under 1.5) together with at least 700 by 950 pixels counts as a
            // tablet, and the banner is then fixed at 160 pixels.
            if (density < 1.5 && width >= 700 && height >= 950)
            {
                checkTab = true;
                adBanner.LayoutParameters.Height = 160;
            }

            //call method to get respective advertisement link from internet
            adBannerHandler _baH = new adBannerHandler();
            // Requests the banner link for the "theme2" ad type before either show method is
            // called.
            _baH.getAdbannerlink(type);
            var link = adBannerHandler.bannerLinkURL;

            //for binding ads webview
            if (checkTab)
            {
                // Tablet and phone banners use separate methods on the same handler, with the same
                // type.
                _baH.showTabAdBanner(this, adBanner, type);
            }
            else
            {
                _baH.showAdBanner(this, adBanner, type);
            }

            //button for area search
            Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // width / 100 is integer division before the multiply, e.g. 1080 px gives 10 * 33.3 =
            // 333 px for each of the three buttons.
            btnArea.LayoutParameters.Width = (int)((width / 100) * 33.3);
            btnArea.Click -= btnArea_Click;
            btnArea.Click += btnArea_Click;

            //button for refreshing method
            Button btnRefresh = FindViewById<Button>(Resource.Id.btnRefresh);
            btnRefresh.LayoutParameters.Width = (int)((width / 100) * 33.3);
            // Lambdas cannot be removed with -=, so _btnHandlersSet lets each lambda attach only
            // once per activity instance, even though displayList runs for every page.
            if (!_btnHandlersSet) btnRefresh.Click += (object sender, EventArgs e) =>
            {
                // Resets paging and filters, then starts a fresh instance whose OnCreate loads the
                // first page and replaces _azureList.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";
                StartActivity(typeof(themeNightsDesign));
            };

            //button for alphabetical search
            Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = (int)((width / 100) * 33.3);
            if (!_btnHandlersSet) btnAlpha.Click += (object sender, EventArgs e) =>
            {
                // Auto-scroll is turned off and the static eoSearch fields are set before it
                // starts, so the search screen knows it is filtering theme nights by letter.
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "Theme Nights";
                eoSearch.searchField = "alpha";
                StartActivity(typeof(eoSearch));
            };
            // Set only after both lambda handlers are attached.
            _btnHandlersSet = true;
            // Final step of each load: the spinner goes away once the list and buttons are ready.
            _progDialog.Hide(); //hide progress dialog	
        }

        //click event for area search button
        private void btnArea_Click(object sender, EventArgs e)
        {
            // Same as the alpha button but with searchField "area". This one is a named method, so
            // displayList can remove it before adding it.
            listCount.enableAutoScrollLoad = false;
            eoSearch.searchType = "EO";
            eoSearch.searchsubType = "Theme Nights";
            eoSearch.searchField = "area";
            StartActivity(typeof(eoSearch));
        }

        //method for handling scroll down list load
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // Fires when the row at endCount - 1 is visible and auto-load is on. With endCount 10
            // and incCount 10, seeing position 9 moves the window to 11 to 20, and no new load
            // starts until position 19 shows.
            if (e.View.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad)
            {
                //for progress dialog
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                // The new window starts one past the old end and spans incCount entries.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList(); //get theme nights list
            }
        }

        //method to show theme night detail
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The row comes from the adapter at the clicked position. Its contentID is the only
            // value handed to themeNightsView.
            themeNightsList item = listAdapter.GetItemAtPosition(e.Position);
            Intent i = new Intent();
            i.SetClass(this, typeof(themeNightsView));
            // The detail screen is started with the NewTask flag, as the back navigation below
            // also does.
            i.AddFlags(ActivityFlags.NewTask);
            i.PutExtra("contentID", item.contentID);
            this.StartActivity(i);
        }

        //on phone back button
        public override void OnBackPressed()
        {
            // After the base handling, resumeService is told about the back press and the
            // day-selection screen thNighDayDesign is started explicitly.
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
            Intent i = new Intent();
            i.SetClass(this, typeof(thNighDayDesign));
            i.AddFlags(ActivityFlags.NewTask);
            this.StartActivity(i);
        }

        //call resume activity
        protected override void OnResume()
        {
            // Each lifecycle override calls the base method first, then the matching resumeService
            // method on a new instance.
            base.OnResume();
            //call resues service for passing parameters between different application states
            resumeService rs = new resumeService(this);
            rs.onResume();
        }

        //call when pressed out of app
        protected override void OnPause()
        {
            // Pause stage, passed to resumeService after base.OnPause.
            base.OnPause();
            //call resues service for passing parameters between different application states
            resumeService rs = new resumeService(this);
            rs.onPause();
        }

        //app closed
        protected override void OnStop()
        {
            // Stop stage, passed to resumeService after base.OnStop.
            base.OnStop();
            //call resues service for passing parameters between different application states
            resumeService rs = new resumeService(this);
            rs.onStop();
        }
    }

    //class for theme nights table
    public class T_MAS_THEME_NIGHTS
    {
        /// <summary>
        /// Plain model for one venue record, with the same member names and types as
        /// T_MAS_THEME_NIGHTS_json. getList fills it field by field, and _azureList holds these
        /// objects.
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// A float, unlike id; displayList converts it to the string key used for the detail
        /// screen.
        /// </summary>
        public float restrID { get; set; }
        public string restrName { get; set; }
        public string restCuisine { get; set; }
        public string restArea { get; set; }
        public string restVenue { get; set; }
        public string restLocation { get; set; }
        public string restDescription { get; set; }
        public string Fax_no { get; set; }
        public string Tel_no { get; set; }
        public string restEmail { get; set; }
        public string restHours { get; set; }
        public string restImageURL { get; set; }
        public string restLogoImageURL { get; set; }
        public string restDeals { get; set; }
        public string restContacts { get; set; }
        public float priorityNo { get; set; }
        public string restAltEmail { get; set; }
        public string restwebsite { get; set; }
        public string restGMapIframe { get; set; }
        public bool IsVerified { get; set; }
        public bool IsClient { get; set; }
        public string bannerImage { get; set; }
        public string sideImage { get; set; }
        public string bannerLinkURL { get; set; }
        public bool IsMobClient { get; set; }
        public int Mob_priorityNo { get; set; }
        public string apprestHours { get; set; }
        public string apprestImageURL { get; set; }
        public string mobRestImageURL { get; set; }
        /// <summary>
        /// locLat and locLong feed calculateDistance in displayList for each row's distance.
        /// </summary>
        public double locLat { get; set; }
        public double locLong { get; set; }
        public string restKeyword { get; set; }
        public string resDesc { get; set; }
        public string nightprice { get; set; }
    }

    /// <summary>
    /// Deserialization contract for the API response. Each DataMember name matches its property
    /// name, so the JSON keys are the property names as written.
    /// </summary>
    [DataContract(Name = "themenightdesignapi")]
    public class T_MAS_THEME_NIGHTS_json
    {
        [DataMember(Name = "id")]
        public string id { get; set; }
        [DataMember(Name = "restrID")]
        public float restrID { get; set; }
        [DataMember(Name = "restrName")]
        public string restrName { get; set; }
        [DataMember(Name = "restCuisine")]
        public string restCuisine { get; set; }
        [DataMember(Name = "restArea")]
        public string restArea { get; set; }
        [DataMember(Name = "restVenue")]
        public string restVenue { get; set; }
        [DataMember(Name = "restLocation")]
        public string restLocation { get; set; }
        [DataMember(Name = "restDescription")]
        public string restDescription { get; set; }
        [DataMember(Name = "Fax_no")]
        public string Fax_no { get; set; }
        [DataMember(Name = "Tel_no")]
        public string Tel_no { get; set; }
        [DataMember(Name = "restEmail")]
        public string restEmail { get; set; }
        [DataMember(Name = "restHours")]
        public string restHours { get; set; }
        [DataMember(Name = "restImageURL")]
        public string restImageURL { get; set; }
        [DataMember(Name = "restLogoImageURL")]
        public string restLogoImageURL { get; set; }
        [DataMember(Name = "restDeals")]
        public string restDeals { get; set; }
        [DataMember(Name = "restContacts")]
        public string restContacts { get; set; }
        [DataMember(Name = "priorityNo")]
        public float priorityNo { get; set; }
        [DataMember(Name = "restAltEmail")]
        public string restAltEmail { get; set; }
        [DataMember(Name = "restwebsite")]
        public string restwebsite { get; set; }
        [DataMember(Name = "restGMapIframe")]
        public string restGMapIframe { get; set; }
        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }
        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }
        [DataMember(Name = "bannerImage")]
        public string bannerImage { get; set; }
        [DataMember(Name = "sideImage")]
        public string sideImage { get; set; }
        [DataMember(Name = "bannerLinkURL")]
        public string bannerLinkURL { get; set; }
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo { get; set; }
        [DataMember(Name = "apprestHours")]
        public string apprestHours { get; set; }
        [DataMember(Name = "apprestImageURL")]
        public string apprestImageURL { get; set; }
        [DataMember(Name = "mobRestImageURL")]
        public string mobRestImageURL { get; set; }
        /// <summary>
        /// Coordinates come back as doubles and are copied unchanged into the model.
        /// </summary>
        [DataMember(Name = "locLat")]
        public double locLat { get; set; }
        [DataMember(Name = "locLong")]
        public double locLong { get; set; }
        [DataMember(Name = "restKeyword")]
        public string restKeyword { get; set; }
        [DataMember(Name = "resDesc")]
        public string resDesc { get; set; }
        [DataMember(Name = "nightprice")]
        public string nightprice { get; set; }
    }
}
