/*
 * Shows a paged list of casual dining restaurants, filtered by area, cuisine and initial letter,
 * with a distance to each one and an ad banner. OnCreate turns the static filter values into
 * button captions and, when the device is online, calls getList. getList posts the filters, the
 * current location and the page bounds from listCount to a custom API, copies each returned row
 * into a local model, and merges the page into the static _azureList. displayList then rebuilds
 * the adapter from that list and wires up the buttons and events. Scrolling to the last row moves
 * the listCount bounds forward and calls getList again, so each page adds to the list already
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.IO.Compression;

using Android.OS;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Content.PM;
using Android.Webkit;

using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Net.Http;

namespace mitaVo
{
    /// <summary>
    /// Portrait-only activity for the casual dining list. Paging state lives in listCount, and the
    /// filter choices live in the static fields below, so they carry over when this activity is
    /// started again.
    /// </summary>
    [Activity(Label = "Casual Dining", ScreenOrientation = ScreenOrientation.Portrait)]
    public class casualDiningDesign : Activity
    {


        /// <summary>
        /// The filter fields are static so the search screen and the reset button can set them
        /// before starting this activity. An empty string means no filter on that field.
        /// </summary>
        public static string area;    // Area selction type
        public static string cuisine;  // Cusine type
        public static string alpha;  // Alphabet type

        /// <summary>
        /// Progress dialog shown while a page loads. Scroll and item-click handlers replace it with
        /// a new one.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Static list holding every page loaded so far. getList replaces it on the first page and
        /// appends to it on later ones.
        /// </summary>
        public static List<t_mas_casual_dining> _azureList;
        /// <summary>
        /// Page buffer that getList fills row by row. displayList later points it at _azureList.
        /// </summary>
        public List<t_mas_casual_dining> _casualDiningList;
        public static int totalListCount;
        private customCasualDiningAdapter listAdapter;
        /// <summary>
        /// Display rows built from _azureList in displayList and handed to the adapter.
        /// </summary>
        public List<casualDiningList> _contentName;



        /// <summary>
        /// Button captions worked out in OnCreate from the static filters and applied in
        /// displayList.
        /// </summary>
        string btnCuisineText, btnAreaText, btnAlphaText;
        /// <summary>
        /// Set after the first displayList run. The button click handlers are anonymous delegates
        /// that cannot be removed, so they must be attached only once.
        /// </summary>
        private bool _buttonHandlersSet;


        // to find distance from branch using latitude & longitude
        double comlatitude = 0.0, comlongitue = 0.0;
        string comID = "";

        /// <summary>
        /// Sets up the layout, shows the loading dialog, normalises the filters, then either loads
        /// the first page or reports that there is no connection.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            // Initialises the mobile services client platform support before
            // splashActivity.MobileService is used in getList.
            CurrentPlatform.Init();

            new actionBarHandler(this);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.casualDining);
            // Shown here and hidden at the end of displayList, or in getList if the API call
            // fails.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();

            // The "All" label and an empty value both mean no cuisine filter. The static field is
            // cleared so getList sends an empty search value, while the button shows the plain
            // "Cuisine" caption.
            if ((casualDiningDesign.cuisine == "") || (casualDiningDesign.cuisine == "Cuisine - All"))
            { btnCuisineText = "Cuisine"; casualDiningDesign.cuisine = ""; }
            else
            { btnCuisineText = casualDiningDesign.cuisine; }

            // Same rule for the area filter: "Area - All" or empty becomes no filter and the
            // caption "Area".
            if ((casualDiningDesign.area == "") || (casualDiningDesign.area == "Area - All"))
            { btnAreaText = "Area"; casualDiningDesign.area = ""; }
            else
            { btnAreaText = casualDiningDesign.area; }

            // Same rule for the letter filter. "A - Z" stands for no letter filter and is also
            // kept as the caption.
            if (casualDiningDesign.alpha == "" || casualDiningDesign.alpha == "A - Z")
            { btnAlphaText = "A - Z"; casualDiningDesign.alpha = ""; }
            else
            { btnAlphaText = casualDiningDesign.alpha; }

            checkInternet ci = new checkInternet();
            if (ci.isInetPerfect(this, "connectivity"))
            {
                // Both branches make the same fetch. The filters reach the server through the
                // request parameters, not through the choice of call.
                if (casualDiningDesign.area == "" && casualDiningDesign.cuisine == "" && casualDiningDesign.alpha == "")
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
                // With no connection, nothing is fetched, so the dialog is hidden here before the
                // connection message is shown.
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }//----------------------------------------END ON CREATE------------------------------------------

        /// <summary>
        /// Fetches one page (startno to endno) from the server, maps it to local rows, merges it
        /// into _azureList and redraws. It is async void, so callers cannot await it, and UI work
        /// continues after the await.
        /// </summary>
        private async void getList()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // Sends the device location taken from main along with the page bounds from listCount.
            parameters.Add("curlat", main._currentLatitude.ToString());
            parameters.Add("curlong", main._currentLongitude.ToString());
            parameters.Add("startno", listCount.startCount.ToString());
            parameters.Add("endno", listCount.endCount.ToString());

            // Single quotes are doubled before sending, so an area like "Chef's" goes out as
            // "Chef''s".
            parameters.Add("searchArea", casualDiningDesign.area.Replace("'", "''"));
            parameters.Add("searchCuisine", casualDiningDesign.cuisine.Replace("'", "''"));
            parameters.Add("searchAlpha", casualDiningDesign.alpha.Replace("'", "''"));

            IEnumerable<t_mas_casual_dining_json> dR;
            try
            {
                // Posts the parameters to the "casualdiningapi" custom API. The JSON reply is
                // deserialised into t_mas_casual_dining_json rows.
                dR = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_casual_dining_json>>("casualdiningapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                // On any failure the error is logged, the dialog is hidden and the method returns,
                // leaving _azureList and the list on screen unchanged.
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }


            // An empty page turns off auto-scroll loading, so listView_Scroll stops asking for
            // more pages. Any rows returned turn it back on.
            if (dR.Count() == 0)
            { listCount.enableAutoScrollLoad = false; }
            else
            { listCount.enableAutoScrollLoad = true; }



            _casualDiningList = new List<t_mas_casual_dining>();
            // Copies at most incCount rows. If the server returns fewer, ElementAt throws at the
            // first missing index and the catch ends the loop, so the page holds only what
            // arrived.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    t_mas_casual_dining obj = new t_mas_casual_dining();
                    // Each property is copied field by field from the JSON row. The JSON class has
                    // no eoMainType or eoType, so those stay unset here.
                    obj.id = dR.ElementAt(i).id;
                    obj.restrID = dR.ElementAt(i).restrID;
                    obj.restrName = dR.ElementAt(i).restrName;
                    obj.restCuisine = dR.ElementAt(i).restCuisine;
                    obj.restArea = dR.ElementAt(i).restArea;
                    obj.restVenue = dR.ElementAt(i).restVenue;
                    obj.restLocation = dR.ElementAt(i).restLocation;
                    obj.restDescription = dR.ElementAt(i).restDescription;

                    obj.Fax_no = dR.ElementAt(i).Fax_no;
                    obj.Tel_no = dR.ElementAt(i).Tel_no;
                    obj.restEmail = dR.ElementAt(i).restEmail;
                    obj.restHours = dR.ElementAt(i).restHours;
                    obj.restImageURL = dR.ElementAt(i).restImageURL;
                    obj.restLogoImageURL = dR.ElementAt(i).restLogoImageURL;
                    obj.restWebsite = dR.ElementAt(i).restWebsite;
                    obj.restDeals = dR.ElementAt(i).restDeals;
                    obj.restContacts = dR.ElementAt(i).restContacts;
                    obj.priorityNo = dR.ElementAt(i).priorityNo;
                    obj.restAltEmail = dR.ElementAt(i).restAltEmail;

                    obj.restGMapIframe = dR.ElementAt(i).restGMapIframe;
                    obj.IsVerified = dR.ElementAt(i).IsVerified;
                    obj.IsClient = dR.ElementAt(i).IsClient;
                    obj.bannerImage = dR.ElementAt(i).bannerImage;
                    obj.sideImage = dR.ElementAt(i).sideImage;
                    obj.bannerLinkURL = dR.ElementAt(i).bannerLinkURL;
                    obj.apprestImageURL = dR.ElementAt(i).apprestImageURL;
                    obj.IsMobClient = dR.ElementAt(i).IsMobClient;
                    obj.Mob_priorityNo = dR.ElementAt(i).Mob_priorityNo;
                    obj.apprestHours = dR.ElementAt(i).apprestHours;
                    obj.mobRestImageURL = dR.ElementAt(i).mobRestImageURL;
                    obj.OrderOnline = dR.ElementAt(i).OrderOnline;
                    obj.appviewimage = dR.ElementAt(i).appviewimage;
                    obj.locLat = dR.ElementAt(i).locLat;
                    obj.locLong = dR.ElementAt(i).locLong;


                    obj.bar = dR.ElementAt(i).bar;
                    obj.restReservedName = dR.ElementAt(i).restReservedName;
                    obj.isrestreserved = dR.ElementAt(i).isrestreserved;
                    obj.breakfast = dR.ElementAt(i).breakfast;
                    obj.outsidedinning = dR.ElementAt(i).outsidedinning;
                    obj.Veg = dR.ElementAt(i).Veg;
                    obj.Wine = dR.ElementAt(i).Wine;
                    obj.bookessential = dR.ElementAt(i).bookessential;
                    obj.Latehrs = dR.ElementAt(i).Latehrs;
                    obj.SundayOpen = dR.ElementAt(i).SundayOpen;
                    obj.TheatreAva = dR.ElementAt(i).TheatreAva;
                    obj.PriDinAVa = dR.ElementAt(i).PriDinAVa;
                    obj.ACAva = dR.ElementAt(i).ACAva;
                    obj.UnderAVa = dR.ElementAt(i).UnderAVa;
                    obj.interestview = dR.ElementAt(i).interestview;
                    obj.price = dR.ElementAt(i).price;
                    
                    _casualDiningList.Add(obj);
                }
                catch (Exception ex)
                {
                    // Logs and stops copying. Rows already added to the page buffer are kept.
                    Console.WriteLine(ex.ToString());
                    break;
                }
            }

            // A startCount above zero means a later page, which is appended. Otherwise the new
            // page replaces the list, for example after the filter reset sets startCount to 0.
            if (listCount.startCount > 0)
            { _azureList.AddRange(_casualDiningList); }
            else
            { _azureList = _casualDiningList; }

            // The buffer is replaced with a fresh list because displayList points
            // _casualDiningList at _azureList itself.
            _casualDiningList = new List<t_mas_casual_dining>();
            displayList();
        }//-------------------------------------------END GET LIST---------------------------------------------

        /// <summary>
        /// Rebuilds the whole adapter from _azureList, restores the scroll position, sizes and
        /// loads the ad banner, sets up the filter buttons, and hides the loading dialog.
        /// </summary>
        private void displayList()
        {
            // From here on, _casualDiningList and the static _azureList are the same list object.
            _casualDiningList = _azureList;


            _contentName = new List<casualDiningList>();
            foreach (t_mas_casual_dining row in _casualDiningList)
            {

                casualDiningList rowItem = new casualDiningList();
                rowItem.contentName = row.restrName;
                rowItem.contentID = Convert.ToString(row.restrID);
                // Builds the subtitle as cuisine, comma, two spaces, area, then five trailing
                // spaces, e.g. "Thai,  Central     ".
                rowItem.cuisineName = row.restCuisine + ",  " + row.restArea + "     ";
                rowItem.price = row.price;
                // Image paths from the server are relative and are prefixed with the file server
                // base URL from splashActivity.
                rowItem.restIcon = splashActivity.fileServerURL + row.apprestImageURL;
                rowItem.restComment = "lanmenix";


                // to get distance
                calculateDistance cd = new calculateDistance(row.locLat, row.locLong);
                // Each row gets both a text and a numeric distance from calculateDistance, built
                // from the restaurant's stored coordinates.
                rowItem.contentKms = cd.strDistance();
                rowItem.contentNoKms = cd.intDistance();
                // The server record id travels with the row so an item click can pass it on.
                rowItem.contentrowID = row.id;

                _contentName.Add(rowItem);
            }

            listAdapter = new customCasualDiningAdapter(this, _contentName);
            ListView listView = FindViewById<ListView>(Resource.Id.listview);
            listView.Adapter = this.listAdapter;
            // displayList runs after every page, so the handlers are detached before being
            // attached. Otherwise each page load would add another subscription and fire the
            // handler again.
            listView.ItemClick -= listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(listView_ItemClick);
            listView.Scroll += new EventHandler<Android.Widget.AbsListView.ScrollEventArgs>(listView_Scroll);
            // Keeps the user near where they were after a new adapter is set. With startCount 11,
            // the list jumps to position 10, the eleventh row.
            if (listCount.enableAutoScrollLoad)
            { listView.SetSelection((listCount.startCount - 1)); }


            // AD Banner event
			adBannerHandler _adBannerImage; string mPageName = "casual1";
			bool iflargedevice = false;
            WebView adBanner = FindViewById<WebView>(Resource.Id.webView1);
            var metrics = Resources.DisplayMetrics;
            var widthInPx = metrics.WidthPixels;
            var heightInPx = metrics.HeightPixels;
            var density = Resources.DisplayMetrics.Density;
            // Converts a 90 dp height to pixels, rounded to the nearest pixel. At density 2.0, 90
            // * 2 + 0.5 = 180.5, which becomes 180 px.
            adBanner.LayoutParameters.Height = (int)(90 * density + 0.5f);
            // A low-density screen at least 700 px wide and 950 px high counts as a large device.
            // It gets a fixed 160 px banner and the tablet banner layout.
            if (density < 1.5 && widthInPx >= 700 && heightInPx >= 950)
            { iflargedevice = true; adBanner.LayoutParameters.Height = 160; }


            _adBannerImage = new adBannerHandler();
            // Looks up the banner link for the "casual1" page before the banner is shown.
            _adBannerImage.getAdbannerlink(mPageName);
            String _adBannerLink = adBannerHandler.bannerLinkURL;
            if (iflargedevice)
                _adBannerImage.showTabAdBanner(this, adBanner, mPageName);
            else
                _adBannerImage.showAdBanner(this, adBanner, mPageName);


            // Event for each Button..............
            Button btnCuisine = FindViewById<Button>(Resource.Id.btnCuisine);
            // Each button is sized to 28 percent of the screen width with integer division first.
            // A 1080 px width gives 10 * 28 = 280 px.
            btnCuisine.SetText(btnCuisineText, TextView.BufferType.Normal); btnCuisine.LayoutParameters.Width = ((widthInPx / 100) * 28);
            // Opens the shared search screen set to pick a cuisine. It turns off auto-scroll
            // loading first so this list does not fetch in the background.
            if (!_buttonHandlersSet) btnCuisine.Click += delegate
            {
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "Casual Dining";
                eoSearch.searchField = "cuisine";
                StartActivity(typeof(eoSearch));
            };


            Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal); btnArea.LayoutParameters.Width = ((widthInPx / 100) * 28);
            // Same as the cuisine button, but the search screen picks an area.
            if (!_buttonHandlersSet) btnArea.Click += delegate
            {
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "Casual Dining";
                eoSearch.searchField = "area";
                StartActivity(typeof(eoSearch));
            };


            View btnFilter = FindViewById<Button>(Resource.Id.btnFilter);
            btnFilter.LayoutParameters.Width = ((widthInPx / 100) * 28);
            // Clears all three filters and the paging bounds, re-enables auto-scroll loading, and
            // starts this activity again so the first page reloads without filters.
            if (!_buttonHandlersSet) btnFilter.Click += delegate
            {
                listCount.startCount = 0; listCount.endCount = 0; listCount.enableAutoScrollLoad = true;
                casualDiningDesign.area = ""; casualDiningDesign.alpha = ""; casualDiningDesign.cuisine = "";
                StartActivity(typeof(casualDiningDesign));
            };

            Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal); btnAlpha.LayoutParameters.Width = ((widthInPx / 100) * 28);
            // Same as the other search buttons, but the search screen picks a starting letter.
            if (!_buttonHandlersSet) btnAlpha.Click += delegate
            {
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "Casual Dining";
                eoSearch.searchField = "alpha";
                StartActivity(typeof(eoSearch));
            };
            _buttonHandlersSet = true;

            // Last step of a load, matching the dialog shown in OnCreate or in listView_Scroll.
            _progDialog.Hide();
        }

        /// <summary>
        /// Loads the next page when the last loaded row becomes visible. For example, with incCount
        /// 10 and endCount 10, seeing position 9 sets startCount 11 and endCount 20, then calls
        /// getList.
        /// </summary>
        private void listView_Scroll(object sender, Android.Widget.AbsListView.ScrollEventArgs e)
        {
            // Handle Scroll
            if ((e.View.LastVisiblePosition + 1) == listCount.endCount && listCount.enableAutoScrollLoad)
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }

        }


        /// <summary>
        /// Opens the detail screen for the tapped row, passing the server record id and the
        /// restaurant id.
        /// </summary>
        private void listView_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // Looks up the tapped row through the adapter, using the position from the click
            // event.
            casualDiningList rowSelected = listAdapter.GetItemAtPosition(e.Position);

            Intent intent = new Intent();
            intent.SetClass(this, typeof(casualDiningView));
            intent.AddFlags(ActivityFlags.NewTask);
            // "Rowid" carries the record id, and "contentID" carries restrID as text, e.g. 12.0
            // becomes "12".
            intent.PutExtra("Rowid", rowSelected.contentrowID);
            intent.PutExtra("contentID", rowSelected.contentID);

            this.StartActivity(intent);
            _progDialog.Hide();
        }


        #region events.....


        /// <summary>
        /// After the default back handling and the resumeService back hook, it starts commonHome
        /// opened on its "Eating Out" section.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
            Intent intent = new Intent();
            intent.SetClass(this, typeof(commonHome));
            intent.PutExtra("sectionType", "Eating Out");
            this.StartActivity(intent);
        }

        /// <summary>
        /// Each lifecycle step forwards to a fresh resumeService wrapping this activity, after the
        /// base call.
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

        #endregion

    }


    #region Model class

    // Use the following class to create your own native data type, add code and add a public property for each field 
    // that should be synced.  Be sure that your class is named to match the table that is created in your mobile 
    // service.  Optionally, you can adjust the class to customize your table structure.

    public class t_mas_casual_dining
    {
        /// <summary>
        /// Local copy of one restaurant row. getList fills it property by property from
        /// t_mas_casual_dining_json.
        /// </summary>
        public string id { get; set; }
        public double restrID { get; set; }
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
        public string restWebsite { get; set; }
        public string restDeals { get; set; }
        public string restContacts { get; set; }
        public double priorityNo { get; set; }
        public string restAltEmail { get; set; }
        public string restGMapIframe { get; set; }
        public bool IsVerified { get; set; }
        public bool IsClient { get; set; }
        public string bannerImage { get; set; }
        public string sideImage { get; set; }
        public string bannerLinkURL { get; set; }
        public string apprestImageURL { get; set; }
        public bool IsMobClient { get; set; }
        public int Mob_priorityNo { get; set; }
        public string apprestHours { get; set; }
        public string mobRestImageURL { get; set; }
        public bool OrderOnline { get; set; }
        public string appviewimage { get; set; }
        public double locLat { get; set; }
        public double locLong { get; set; }
        public bool bar { get; set; }
        public string restReservedName { get; set; }
        public bool isrestreserved { get; set; }
        public string breakfast { get; set; }
        public string outsidedinning { get; set; }
        public string Veg { get; set; }
        public string Wine { get; set; }
        public string bookessential { get; set; }
        public string Latehrs { get; set; }
        public string SundayOpen { get; set; }
        public string TheatreAva { get; set; }
        public string PriDinAVa { get; set; }
        public string ACAva { get; set; }
        public string UnderAVa { get; set; }
        public bool interestview { get; set; }
        public string eoMainType { get; set; }
        public string eoType { get; set; }

        // attributes for Price 

        private string _price;
        /// <summary>
        /// Reading never gives null: a null or empty stored price comes back as "".
        /// </summary>
        public string price
        {
            get { return string.IsNullOrEmpty(_price) ? "" : _price; }
            set { _price = value; }
        }

    }
    /// <summary>
    /// The DataMember names give the JSON key for each property in the API reply.
    /// </summary>
    [DataContract(Name = "casualdiningapi")]
    public class t_mas_casual_dining_json
    {
        [DataMember(Name = "id")]
        public string id { get; set; }
        [DataMember(Name = "restrID")]
        public double restrID { get; set; }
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
        [DataMember(Name = "restWebsite")]
        public string restWebsite { get; set; }
        [DataMember(Name = "restDeals")]
        public string restDeals { get; set; }
        [DataMember(Name = "restContacts")]
        public string restContacts { get; set; }
        [DataMember(Name = "priorityNo")]
        public double priorityNo { get; set; }
        [DataMember(Name = "restAltEmail")]
        public string restAltEmail { get; set; }
        /// <summary>
        /// The JSON key here is "restGmapIframe", which differs in case from the property name
        /// restGMapIframe.
        /// </summary>
        [DataMember(Name = "restGmapIframe")]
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

        [DataMember(Name = "apprestImageURL")]
        public string apprestImageURL { get; set; }
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo { get; set; }
        [DataMember(Name = "apprestHours")]
        public string apprestHours { get; set; }
        [DataMember(Name = "mobRestImageURL")]
        public string mobRestImageURL { get; set; }
        [DataMember(Name = "OrderOnline")]
        public bool OrderOnline { get; set; }
        [DataMember(Name = "appviewimage")]
        public string appviewimage { get; set; }
        [DataMember(Name = "locLat")]
        public double locLat { get; set; }
        [DataMember(Name = "locLong")]
        public double locLong { get; set; }
        [DataMember(Name = "bar")]
        public bool bar { get; set; }
        [DataMember(Name = "restReservedName")]
        public string restReservedName { get; set; }
        [DataMember(Name = "isrestreserved")]
        public bool isrestreserved { get; set; }
        [DataMember(Name = "breakfast")]
        public string breakfast { get; set; }
        [DataMember(Name = "outsidedinning")]
        public string outsidedinning { get; set; }
        [DataMember(Name = "Veg")]
        public string Veg { get; set; }
        [DataMember(Name = "Wine")]
        public string Wine { get; set; }
        [DataMember(Name = "bookessential")]
        public string bookessential { get; set; }
        [DataMember(Name = "Latehrs")]
        public string Latehrs { get; set; }
        [DataMember(Name = "SundayOpen")]
        public string SundayOpen { get; set; }
        [DataMember(Name = "TheatreAva")]
        public string TheatreAva { get; set; }
        [DataMember(Name = "PriDinAVa")]
        public string PriDinAVa { get; set; }
        [DataMember(Name = "ACAva")]
        public string ACAva { get; set; }
        [DataMember(Name = "UnderAVa")]
        public string UnderAVa { get; set; }
        [DataMember(Name = "interestview")]
        public bool interestview { get; set; }

        private string _price;
        /// <summary>
        /// As in the local model, a missing or empty price reads as "" rather than null.
        /// </summary>
        [DataMember(Name = "price")]
        public string price
        {
            get { return string.IsNullOrEmpty(_price) ? "" : _price; }
            set { _price = value; }
        }

    }
    #endregion
}
