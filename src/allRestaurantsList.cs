/*
 * Shows a paged, filterable list of restaurants fetched from the Azure Mobile Services custom API
 * "allrestaurantsapi", with an ad banner and four filter buttons above it. OnCreate normalises the
 * static area, cuisine and alpha filters and, when online, calls getList. getList posts the
 * filters and the listCount paging window, maps each returned allRestaurantsListItem to a
 * t_mas_casual_dining record, and replaces or extends the static _azureList. displayList then
 * rebuilds the adapter from that list. Reaching the last row of the current page advances the
 * listCount window and calls getList again, so pages accumulate in _azureList.
 * allRestaurantsListItem is the JSON shape that getList reads.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Webkit;
using System.Linq;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;
using System.Net.Http;
using System.Runtime;
using Android.Graphics;

namespace mitaVo
{
    [Activity(Label = "All Restaurants", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class allRestaurantsList : Activity
    {
        /// <summary>
        /// Static filter values that outlive this activity instance; OnCreate turns the "All"
        /// labels into "" and getList sends them to the API.
        /// </summary>
        public static string area;
        public static string cuisine;
        public static string alpha;
        /// <summary>
        /// Loading spinner, replaced by a new dialog on each page load or item click; hidden by the
        /// failure path of getList or at the end of displayList.
        /// </summary>
        ProgressDialog _progDialog;
      /// <summary>
      /// Static store of every page loaded so far; page one replaces it and later pages are
      /// appended to it.
      /// </summary>
      public static List<t_mas_casual_dining> _azureList;
        public List<t_mas_casual_dining> _casualDiningList;
        public static int totalListCount;
        /// <summary>
        /// Built anew in each displayList call; listView_ItemClick reads the tapped row from it.
        /// </summary>
        customCasualDiningAdapter listAdapter;
        public List<casualDiningList> _contentName;
        string btnCuisineText;
        string btnAreaText;
        string btnAlphaText;
        /// <summary>
        /// Becomes true after the first displayList call so that later page loads do not add the
        /// button Click lambdas a second time.
        /// </summary>
        bool _menuWired;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initialises the Azure Mobile Services platform support before any InvokeApiAsync
            // call on splashActivity.MobileService.
            CurrentPlatform.Init();
           
            new actionBarHandler(this);
            SetContentView(Resource.Layout.allRestaurantsList);

            //Start the spinner before we begin loading the data
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            // A filter equal to "" or its "All" label becomes "" and the button shows its default
            // caption; any other value becomes the caption. getList calls Replace on all three
            // filters, so none may be null by that point.
            if (cuisine == "" || cuisine == "Cuisine - All")  //reset dropdown values
            {   btnCuisineText = "Cuisine";
            cuisine = "";
            }
            else
            {
                btnCuisineText = cuisine;
            }
            

            if (area == "" || area == "Area - All")  //reset dropdown values
                
            { btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }
            if (alpha == "" || alpha == "A - Z")  //reset dropdown values
            {  btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            checkInternet checkInternetObj = new checkInternet();
            // Offline, no request is made: the spinner is hidden and the shared no-connection
            // message is shown instead of a list.
            if (checkInternetObj.isInetPerfect(this, "connectivity"))
            {
                if (area == "" && cuisine == "" && alpha == "")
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
                checkInternetObj.showMsgInternet(this);  //the shared method to display no connection alert message box
            }
        }

        /// <summary>
        /// Runs as async void, so OnCreate and listView_Scroll continue at once. The spinner their
        /// callers showed is hidden here if the API call fails, or at the end of displayList.
        /// </summary>
        private async void getList()
            {    
           // Request parameters: current position, the listCount window (startno/endno) and the
           // three filters. Single quotes are doubled, the SQL string-literal escape, so a value
           // such as O'Neill is sent as O''Neill.
           Dictionary<string, string> inputdetails = new Dictionary<string, string>()
                {
                    { "curlat", main._currentLatitude.ToString() },
                    { "curlong", main._currentLongitude.ToString() },
                    { "startno", listCount.startCount.ToString() },
                    { "endno", listCount.endCount.ToString() },
                    { "searchArea", area.Replace("'","''") },
                    { "searchCuisine", cuisine.Replace("'","''") },
                     { "searchAlpha", alpha.Replace("'","''") }
                };
            IEnumerable<allRestaurantsListItem> _azureQuery;
            try
            {
                // Awaits the custom API as a POST and deserialises the JSON response into
                // allRestaurantsListItem objects.
                _azureQuery = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<allRestaurantsListItem>>("allrestaurantsapi",HttpMethod.Post,inputdetails) ;
            }
            catch (Exception _apiException)
            {
                // On failure the error is logged, the spinner is hidden and the method returns, so
                // the list on screen stays as it was.
                Console.WriteLine(_apiException.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page turns off scroll loading, so reaching the bottom does not keep
            // requesting pages that return nothing.
            if( _azureQuery.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }
            

            _casualDiningList = new List<t_mas_casual_dining>();

            // Reads at most incCount rows. A shorter response makes ElementAt throw on the first
            // missing index, and the catch ends the loop, keeping the rows already added. With
            // incCount 10 and 6 rows returned, rows 0 to 5 are kept.
            for (int i = 0; i < listCount.incCount; i++)
            { try {
                    t_mas_casual_dining _cd = new t_mas_casual_dining();
                    // restrid arrives as a string and is parsed into a double here.
                    _cd.restrID = Convert.ToDouble(_azureQuery.ElementAt(i).restrid);
                    _cd.restrName = _azureQuery.ElementAt(i).restrname;
                    _cd.restCuisine = _azureQuery.ElementAt(i).restcuisine;
                    _cd.restArea = _azureQuery.ElementAt(i).restarea;
                    _cd.restLocation = _azureQuery.ElementAt(i).restlocation;
                    _cd.restDescription = _azureQuery.ElementAt(i).restdescription;
                    _cd.Tel_no = _azureQuery.ElementAt(i).tel_no;
                    _cd.restEmail = _azureQuery.ElementAt(i).restemail;
                    _cd.restHours = _azureQuery.ElementAt(i).resthours;
                    _cd.apprestImageURL = _azureQuery.ElementAt(i).apprestImageURL;
                    _cd.bannerImage = _azureQuery.ElementAt(i).bannerimage;
                    _cd.bannerLinkURL = _azureQuery.ElementAt(i).bannerlinkurl;
                    _cd.OrderOnline = _azureQuery.ElementAt(i).orderonline;
                    _cd.appviewimage = _azureQuery.ElementAt(i).appviewimage;
                    _cd.locLat = _azureQuery.ElementAt(i).loclat;
                    _cd.locLong = _azureQuery.ElementAt(i).loclong;
                    _cd.bar = _azureQuery.ElementAt(i).bar;
                    _cd.restReservedName = _azureQuery.ElementAt(i).restreservedname ;
                    _cd.isrestreserved = _azureQuery.ElementAt(i).isrestreserved;
                    _cd.breakfast = _azureQuery.ElementAt(i).breakfast;
                    _cd.outsidedinning = _azureQuery.ElementAt(i).outsidedinning;
                    _cd.Veg = _azureQuery.ElementAt(i).veg;
                    _cd.Wine = _azureQuery.ElementAt(i).wine;
                    _cd.bookessential = _azureQuery.ElementAt(i).bookessential;
                    _cd.Latehrs = _azureQuery.ElementAt(i).latehrs;
                    _cd.SundayOpen = _azureQuery.ElementAt(i).sundayopen;
                    _cd.TheatreAva = _azureQuery.ElementAt(i).theatreava;
                    _cd.PriDinAVa = _azureQuery.ElementAt(i).pridinava;
                    _cd.ACAva = _azureQuery.ElementAt(i).acava;
                    _cd.UnderAVa = _azureQuery.ElementAt(i).underava;
                    _cd.interestview = _azureQuery.ElementAt(i).interestview;
                    _cd.eoMainType = _azureQuery.ElementAt(i).eoMainType;
                    _cd.price = _azureQuery.ElementAt(i).price;
                    _cd.Mob_priorityNo = _azureQuery.ElementAt(i).mob_priorityNo;
                    
                    _casualDiningList.Add(_cd);
                }
                catch (Exception _caughtException)
                {
                    Console.WriteLine(_caughtException.ToString());
                    break; //exit loop
                }
            }


            // A non-zero startCount means a later page, which is appended to the earlier ones.
            // Page one (startCount 0) replaces whatever an earlier visit left in the static list.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_casualDiningList);
            }
            else
            {_azureList = _casualDiningList;
            }

            _casualDiningList = new List<t_mas_casual_dining>();
            displayList();   //shared method
        }


        /// <summary>
        /// Called after every page load, so it has to rebuild the whole adapter and also tolerate
        /// being run more than once on the same views.
        /// </summary>
        void displayList()
        {
            // After this, _casualDiningList and _azureList refer to the same list.
            _casualDiningList = _azureList;
               
            this._contentName = new List<casualDiningList>();
            foreach (t_mas_casual_dining record in _casualDiningList)
            {
                casualDiningList item = new casualDiningList();
                item.contentName = record.restrName;
                item.contentID = Convert.ToString(record.restrID);
                // Secondary line shows cuisine and area joined by a comma and two spaces, for
                // example "Italian,  Soho".
                item.cuisineName = record.restCuisine + ",  " + record.restArea;
                // The image path from the record is relative, so it is prefixed with the file
                // server base URL.
                item.restIcon = splashActivity.fileServerURL + record.apprestImageURL;
                item.restComment = "zenvinex";
                // Built from the record's coordinates; it supplies both the display text and the
                // numeric distance for each row.
                calculateDistance calDist = new calculateDistance(record.locLat, record.locLong);
                item.contentKms = calDist.strDistance(); 
                item.contentNoKms = calDist.intDistance();
                item.contentrowID = record.id;
                item.eoMainType = record.eoMainType;
                item.price = record.price;

                this._contentName.Add(item);
            }
            // a new list adapter using custom cells
            listAdapter = new customCasualDiningAdapter(this, _contentName);

            // get our list view
            ListView listView = FindViewById<ListView>(Resource.Id.mylist_allrestaurants);


            // set list view adapter
            listView.Adapter = listAdapter;


            // The named handlers are removed before they are added, so repeated displayList calls
            // leave exactly one ItemClick and one Scroll handler on the list view.
            listView.ItemClick -= listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            listView.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);

            // After a later page is appended, this scrolls to the last row of the previous page.
            // With startCount 10, position 9 is selected.
            if (listCount.enableAutoScrollLoad) { listView.SetSelection(listCount.startCount - 1); }

            //Set the Ad Banner
            string bannerType = "allRestListBanner";
            Boolean isTablet = false;
            WebView _adBanner = FindViewById<WebView>(Resource.Id.adBanner);

            DisplayMetrics dm;
            int width, height;
            float desity;
            dm = Resources.DisplayMetrics;

            width = dm.WidthPixels;
            height = dm.HeightPixels;
            desity = Resources.DisplayMetrics.Density;


            // Converts 90 dp into pixels and rounds to the nearest pixel: at density 2.0, 90 * 2.0
            // + 0.5 = 180.5, which truncates to 180.
            _adBanner.LayoutParameters.Height = (int)(90 * desity + 0.5f);

            // Low density with a large pixel size counts as a tablet. For example, density 1.0 at
            // 800 x 1280 gets a fixed 160-pixel banner and the tablet banner call.
            if ((desity < 1.5) && (width >= 700) && (height >= 950))
            {
                isTablet = true;
                _adBanner.LayoutParameters.Height = 160;
            }

            adBannerHandler manageBanner = new adBannerHandler();
            manageBanner.getAdbannerlink(bannerType);

            string bannerLinkURL = adBannerHandler.bannerLinkURL;

            if (isTablet == true)
            { manageBanner.showTabAdBanner(this, _adBanner, bannerType); } //tablet type banner
            else
            { manageBanner.showAdBanner(this, _adBanner, bannerType); } //mobile 

           
            //Overlay menu items

            Button btnCuisine  = FindViewById<Button>(Resource.Id.btn_Cuisine);
            btnCuisine.Text = btnCuisineText;
            // Integer division runs first, so the width is 28 percent rounded down to a whole
            // hundredth of the screen: 1080 / 100 = 10, and 10 * 28 = 280 pixels.
            btnCuisine.LayoutParameters.Width = width/100*28;
            // Each filter button turns off scroll loading, sets the static eoSearch fields to say
            // which filter to choose, and opens eoSearch.
            if (!_menuWired) btnCuisine.Click += (Object, e) =>
            {
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "ALL";
                eoSearch.searchField = "cuisine";
                StartActivity(typeof(eoSearch));
            }; //start new activity


            Button btnArea = FindViewById<Button>(Resource.Id.btn_Area);
            btnArea.Text = btnAreaText ;
            btnArea.LayoutParameters.Width = width / 100 * 28;
            if (!_menuWired) btnArea.Click += (Object, e) =>
             {
                listCount.enableAutoScrollLoad  = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "ALL";
                eoSearch.searchField = "area";
                StartActivity(typeof(eoSearch));
             }; //start new activity

            Button btnAll =   FindViewById<Button>(Resource.Id.btn_All);
            btnAll.LayoutParameters.Width = width / 100 * 28;
            // Resets the paging window and all three filters, then starts this activity again so
            // the list reloads from page one with no filter.
            if (!_menuWired) btnAll.Click += (Object, e) =>
            {
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";
                cuisine = "";
                StartActivity(typeof(allRestaurantsList));                
            }; //start new activity

            Button btnAlpha  = FindViewById<Button>(Resource.Id.btn_Alpha); 
            btnAlpha.Text = btnAlphaText;
            btnAlpha.LayoutParameters.Width = width / 100 * 28;
            if (!_menuWired) btnAlpha.Click += (Object, e) =>
            {
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "ALL";
                eoSearch.searchField = "alpha";
                StartActivity(typeof(eoSearch));
            }; //start new activity

            // Set only after all four buttons are wired, so the guards above let the Click lambdas
            // be attached once per activity instance.
            _menuWired = true;
            _progDialog.Hide();   //close the _progDialog
        }

        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // LastVisiblePosition is zero-based, so endCount - 1 is the last row of the loaded
            // window. With incCount 10 and endCount 10, reaching row 9 moves the window to start
            // 10 and end 20 and loads that page.
            if (e.View.LastVisiblePosition == listCount.endCount - 1 && listCount.enableAutoScrollLoad == true)
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                    listCount.startCount = listCount.endCount;
                    listCount.endCount = listCount.startCount + listCount.incCount;
                    getList();

            }
        }

        // when the items are clicked this method runs
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The spinner is shown and hidden around StartActivity, which returns without waiting
            // for the detail screen to open.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            casualDiningList i = listAdapter.GetItemAtPosition(e.Position);   // get the ellement that was clicked
            Intent intent = new Intent();
            intent.SetClass(this, typeof(allRestaurantsView));
            intent.AddFlags(ActivityFlags.NewTask);
            // The detail activity receives the row id, the restaurant id string and eoMainType of
            // the tapped row.
            intent.PutExtra("Rowid", i.contentrowID);
            intent.PutExtra("contentID", i.contentID);
            intent.PutExtra("eoMainType", i.eoMainType);
            this.StartActivity(intent);
            _progDialog.Hide();   //close the _progDialog
        }

        /// <summary>
        /// After the default back handling, commonHome is opened with sectionType "Eating Out"
        /// instead of just returning to the previous screen.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();

            Intent intent = new Intent();
            intent.SetClass(this, typeof(commonHome));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("sectionType", "Eating Out");
            this.StartActivity(intent);
        }

        /// <summary>
        /// OnCreate, OnBackPressed, OnResume, OnPause and OnStop each pass the lifecycle event to a
        /// new resumeService bound to this activity.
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
    /// JSON shape of one row from "allrestaurantsapi". Each DataMember name gives the JSON key its
    /// property is read from, and getList copies every property into a t_mas_casual_dining record.
    /// </summary>
    [DataContract(Name = "allrestaurantsapi")]
    public class allRestaurantsListItem
    {
        [DataMember(Name = "restrname")]
        public string restrname { get; set; }

        [DataMember(Name = "restcuisine")]
        public string restcuisine { get; set; }

        [DataMember(Name = "restarea")]
        public string restarea { get; set; }

        [DataMember(Name = "restlocation")]
        public string restlocation { get; set; }

        [DataMember(Name = "resthours")]
        public string resthours { get; set; }

        [DataMember(Name = "restdescription")]
        public string restdescription { get; set; }

        [DataMember(Name = "appviewimage")]
        public string appviewimage { get; set; }

        [DataMember(Name = "tel_no")]
        public string tel_no { get; set; }

        [DataMember(Name = "bannerimage")]
        public string bannerimage { get; set; }

        [DataMember(Name = "bannerlinkurl")]
        public string bannerlinkurl { get; set; }

        [DataMember(Name = "breakfast")]
        public string breakfast { get; set; }

        [DataMember(Name = "outsidedinning")]
        public string outsidedinning { get; set; }

        [DataMember(Name = "veg")]
        public string veg { get; set; }

        [DataMember(Name = "wine")]
        public string wine { get; set; }

        [DataMember(Name = "bookessential")]
        public string bookessential { get; set; }

        [DataMember(Name = "latehrs")]
        public string latehrs { get; set; }

        [DataMember(Name = "sundayopen")]
        public string sundayopen { get; set; }

        [DataMember(Name = "acava")]
        public string acava { get; set; }

        [DataMember(Name = "theatreava")]
        public string theatreava { get; set; }

        [DataMember(Name = "pridinava")]
        public string pridinava { get; set; }

        [DataMember(Name = "underava")]
        public string underava { get; set; }

        [DataMember(Name = "interestview")]
        public bool interestview { get; set; }

        [DataMember(Name = "restemail")]
        public string restemail { get; set; }

        [DataMember(Name = "restrid")]
        public string restrid { get; set; }

        [DataMember(Name = "bar")]
        public bool bar { get; set; }

        /// <summary>
        /// Latitude and longitude are passed through to calculateDistance for the distance shown on
        /// each row.
        /// </summary>
        [DataMember(Name = "loclat")]
        public double loclat { get; set; }

        [DataMember(Name = "loclong")]
        public double loclong { get; set; }

        [DataMember(Name = "orderonline")]
        public bool orderonline { get; set; }

        [DataMember(Name = "isrestreserved")]
        public bool isrestreserved { get; set; }

        [DataMember(Name = "restreservedname")]
        public string restreservedname { get; set; }

        [DataMember(Name = "eoMainType")]
        public string eoMainType { get; set; }

        [DataMember(Name = "apprestImageURL")]
        public string apprestImageURL { get; set; }

        [DataMember(Name = "price")]
        public string price { get; set; }

        [DataMember(Name = "mob_priorityNo")]
        public int mob_priorityNo { get; set; }
    }
}
