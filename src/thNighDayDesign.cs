/*
 * An Android activity that fetches theme night days from a mobile service API, turns them into
 * list rows and shows them in a ListView with an ad banner. Tapping a row opens themeNightsDesign
 * for the chosen day. OnCreate checks connectivity, then getList awaits the "themenightday" API
 * and copies up to listCount.incCount results into the static _azureList, and displayList builds
 * the rows and the banner from it. The menu, reservation and day classes carry the data, and the
 * day models swap null or empty values for defaults in their getters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.Serialization;
using System.Net.Http;
namespace mitaVo 
{
   /// <summary>
   /// Plain menu row with integer ordering fields alongside string text and price.
   /// </summary>
   public class t_mas_theme_nights_menu
    {
        public string ID { get; set; }
        public int restrID { get; set; }
        public string menuTitle { get; set; }
        public string menuName { get; set; }
        public string menuPrice { get; set; }
        public int priority { get; set; }
        public string menuDesc { get; set; }
        public string menuSecDesc { get; set; }
        public string menuType { get; set; }
        public int menuTypePriority { get; set; }
        public int menuItemPriority { get; set; }

    }

   /// <summary>
   /// Serializable mirror of the menu row, with each DataMember name matching its property name.
   /// </summary>
   [DataContract(Name = "eosamplemenuapi")]
    public class t_mas_theme_nights_menu_JSON
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }

        [DataMember(Name = "restrID")]
        public int restrID { get; set; }

        [DataMember(Name = "menuTitle")]
        public string menuTitle { get; set; }

        [DataMember(Name = "menuName")]
        public string menuName { get; set; }

        [DataMember(Name = "menuPrice")]
        public string menuPrice { get; set; }

        [DataMember(Name = "priority")]
        public int priority { get; set; }

        [DataMember(Name = "menuDesc")]
        public string menuDesc { get; set; }

        [DataMember(Name = "menuSecDesc")]
        public string menuSecDesc { get; set; }

        [DataMember(Name = "menuType")]
        public string menuType { get; set; }

        [DataMember(Name = "menuTypePriority")]
        public int menuTypePriority { get; set; }

        [DataMember(Name = "menuItemPriority")]
        public int menuItemPriority { get; set; }

    }
    /// <summary>
    /// Reservation record held in public fields, all of them strings, including date, time and
    /// resNOP.
    /// </summary>
    public class T_MAS_THEME_NIGHTS_RESERVATIONS
    {
       public  string ID;
       public  string restID;
       public  string restName;
       public  string restEmail;
       public  string restAltEmail;
       public  string cusFirstName;
       public  string cusLastName;
       public  string cusEmail;
       public  string cusPhone;
       public  string resDate;
       public  string resNOP;
       public  string resTime;
    }
    #region thenightday activity class

    [Activity(Label = "Theme Night Day", ScreenOrientation = ScreenOrientation.Portrait)]
    public class thNighDayDesign : Activity
    {
        public static string area, cuisine, alpha;
        ProgressDialog _progDialog;
        Android.Content.Context _context;
        /// <summary>
        /// Static, so rows already loaded outlive this activity instance; getList appends new pages
        /// here.
        /// </summary>
        public static List<T_MAS_THEME_NIGHTS_day> _azureList;
        public List<T_MAS_THEME_NIGHTS_day> _themeNighDayList;
        public static int totalListCount;
        customThNighDayAdapter listAdapter;
        public List<ThemeNightDayList> _contentName;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Azure Mobile Services platform setup, done before any InvokeApiAsync call.
            CurrentPlatform.Init();
            new actionBarHandler(this);
            SetContentView(Resource.Layout.themeNightDeisgn);
            // The dialog is hidden on the offline branch, when the API call fails, or at the end
            // of displayList.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService serv = new resumeService(this);
            serv.onCreate();

            checkInternet chkInet = new checkInternet();
            
            bool isnetwork = chkInet.isInetPerfect(this, Context.ConnectivityService);
            // getList runs only after the connectivity check passes; otherwise the dialog closes
            // and an internet message is shown.
            if (isnetwork == true)
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                chkInet.showMsgInternet(this);
            }
        }

        //get the list from mobile service
        private async void getList()
        {
            // async void, so OnCreate returns before results arrive and the list fills in later;
            // the file server URL is sent as the parameter named filserver.
            var parameters = new Dictionary<string, string>
            {
                {"filserver",splashActivity.fileServerURL}
            };

            IEnumerable<T_MAS_THEME_NIGHTS_daySS> themeNighDayItems;
            try
            {
                // A failed call is logged, the dialog is hidden and the method returns, leaving
                // _azureList and the screen as they were.
                themeNighDayItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_THEME_NIGHTS_daySS>>("themenightday", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            // An empty response turns auto-scroll loading off, and any result turns it back on.
            if (themeNighDayItems.Count() == 0) { listCount.enableAutoScrollLoad = false; }
            else { listCount.enableAutoScrollLoad = true; }
            _themeNighDayList = new List<T_MAS_THEME_NIGHTS_day>();
            // Copies at most incCount items. ElementAt past the end throws, the catch breaks the
            // loop, and a short reply is taken as is: with incCount 20 and 7 results, i=7 throws
            // and 7 rows remain.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    T_MAS_THEME_NIGHTS_day mainds = new T_MAS_THEME_NIGHTS_day();
                    // Copying goes through the source getters, so their fallback values ("" or the
                    // default icon path) are what get stored.
                    mainds.themenight_day = themeNighDayItems.ElementAt(i).themenight_day;
                    mainds.restCuisine = themeNighDayItems.ElementAt(i).restCuisine;
                    mainds.URL = themeNighDayItems.ElementAt(i).URL;
                    _themeNighDayList.Add(mainds);
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.ToString());
                    break;
                }
            }


            // startCount above zero means a later page, so rows are appended; otherwise the first
            // page replaces whatever was loaded before.
            if (listCount.startCount > 0) { _azureList.AddRange(_themeNighDayList); }
            else { _azureList = _themeNighDayList; }
            // Detaches the working list, so _azureList is no longer the same object when the else
            // branch assigned it.
            _themeNighDayList = new List<T_MAS_THEME_NIGHTS_day>();
            displayList();
        }

        //displaying the information in list
        private void displayList()
        {
            // Rows are built from the whole accumulated _azureList, so the view shows every page
            // loaded so far.
            _themeNighDayList = _azureList;
            _contentName = new List<ThemeNightDayList>();
            ThemeNightDayList contentName;
            adBannerHandler contAds = new adBannerHandler();
            foreach (T_MAS_THEME_NIGHTS_day rst in _themeNighDayList)
            {
                contentName = new ThemeNightDayList();
                // The cuisine text goes through contAds.stripTags before it is shown.
                contentName.contentName = contAds.stripTags(rst.restCuisine);
                contentName.restIcon = rst.URL;
                contentName.themeDay = rst.themenight_day;
                _contentName.Add(contentName);
            }

            // A new adapter and click handler are attached on every call.
            listAdapter = new customThNighDayAdapter(this, _contentName);
            ListView listMain;
            listMain = FindViewById<ListView>(Resource.Id.themeNightListView);
            listMain.Adapter = listAdapter;
            listMain.ItemClick += listView_ItemClick;

            string pageid = "theme1";
            bool tabMode = false;
            WebView bannerAds = FindViewById<WebView>(Resource.Id.horizaontalBanner);

            var metrics = Resources.DisplayMetrics;
            int screenWidthPx = metrics.WidthPixels;
            int screenHeightPx = metrics.HeightPixels;

            float dpi = this.Resources.DisplayMetrics.Density;
            // Converts 90 dp to pixels, rounded to nearest: density 2.0 gives 180.5, stored as
            // 180.
            bannerAds.LayoutParameters.Height = (int)(90 * dpi + 0.5f);

            // Tablet mode needs density below 1.5 and a screen of at least 700x950 px. For
            // example, density 1.0 at 800x1280 gets a fixed 160 px banner.
            if ((dpi < 1.5) && (screenWidthPx >= 700 && screenHeightPx >= 950))
            {
                tabMode = true;
                bannerAds.LayoutParameters.Height = 160;
            }

            contAds.getAdbannerlink(pageid);
            string adlink = adBannerHandler.bannerLinkURL;


            // Both banner variants use the same page id, "theme1".
            if (tabMode) { contAds.showTabAdBanner(this, bannerAds, pageid); }
            else { contAds.showAdBanner(this, bannerAds, pageid); }

            // On the success path this is the only place the loading dialog closes.
            _progDialog.Hide();
        }

        //listview click event
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // StartActivity does not block, so the dialog is shown and hidden almost at once.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // The adapter returns the ThemeNightDayList row, whose themeDay selects the next
            // screen's data.
            var selectedFood = listAdapter.GetItemAtPosition(e.Position);
            Intent intent = new Intent();
            intent.AddFlags(ActivityFlags.NewTask);
            // Resets the paging counters and the next screen's static filters, so it starts from
            // its first page filtered only by the chosen day.
            listCount.startCount = 0; listCount.endCount = 0;
            themeNightsDesign.area = "";
            themeNightsDesign.alpha = "";
            themeNightsDesign.dayname = selectedFood.themeDay;
            StartActivity(typeof(themeNightsDesign));
            _progDialog.Hide();
        }

        //back button is pressed
        public override void OnBackPressed()
        {
            // After the default back handling and resumeService.onBack, commonHome is opened with
            // sectionType "Eating Out".
            base.OnBackPressed();
            resumeService serv = new resumeService(this);
            serv.onBack();

            Intent seniorHome = new Intent();
            seniorHome.SetClass(this, typeof(commonHome));
            seniorHome.AddFlags(ActivityFlags.NewTask);
            seniorHome.PutExtra("sectionType", "Eating Out");
            StartActivity(seniorHome);
        }

        //resume pause and stop methods
        protected override void OnResume()
        {
            // Each lifecycle callback builds a fresh resumeService and forwards to it; this class
            // keeps no service between calls.
            base.OnResume();
            resumeService serv = new resumeService(this);
            serv.onResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
            resumeService serv = new resumeService(this);
            serv.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            resumeService serv = new resumeService(this);
            serv.onStop();
        }

    }
    #endregion

    #region t_mas_theme_nights_day model class JSON
    //return table for query
    [DataContract(Name = "themenightday")]
    public class T_MAS_THEME_NIGHTS_daySS
    {
        string _themenight_day;
        string _restCuisine;
        string _restArea;
        string _url;

        /// <summary>
        /// Wire format for the API reply; each DataMember name must match the JSON key the service
        /// returns.
        /// </summary>
        [DataMember(Name = "themenight_day")]
        public string themenight_day
        {
            get
            {
                // Null or empty becomes "", so callers such as stripTags and the list rows never
                // get null.
                if (string.IsNullOrEmpty(_themenight_day))
                {
                    return "";
                }
                else
                {
                    return _themenight_day;
                }
            }
            set
            {
                _themenight_day = value;
            }
        }

        [DataMember(Name = "restCuisine")]
        public string restCuisine
        {
            get
            {
                if (string.IsNullOrEmpty(_restCuisine))
                {
                    return "";
                }
                else
                {
                    return _restCuisine;
                }
            }
            set
            {
                _restCuisine = value;
            }
        }

        [DataMember(Name = "URL")]
        public string URL
        {
            get
            {
                // A missing image falls back to this relative default icon path.
                if (string.IsNullOrEmpty(_url))
                {
                    return "/images/appdetailviewicon.png";
                }
                else
                {
                    return _url;
                }
            }
            set
            {
                _url = value;
            }
        }
    }
    #endregion

    #region t_mas_theme_nights_day model class
    //return table for azure
    public class T_MAS_THEME_NIGHTS_day
    {
        /// <summary>
        /// In-memory copy of a day row, with the same empty-string and default-icon fallbacks as
        /// the wire model.
        /// </summary>
        string _themenight_day;
        string _restCuisine;
        string _url;
        public string themenight_day
        {
            get
            {
                // Same rule as the wire model: null or empty reads back as "".
                if (string.IsNullOrEmpty(_themenight_day))
                {
                    return "";
                }
                else
                {
                    return _themenight_day;
                }
            }
            set
            {
                _themenight_day = value;
            }
        }

        public string restCuisine
        {
            get
            {
                if (string.IsNullOrEmpty(_restCuisine))
                {
                    return "";
                }
                else
                {
                    return _restCuisine;
                }
            }
            set
            {
                _restCuisine = value;
            }
        }

        public string URL
        {
            get
            {
                if (string.IsNullOrEmpty(_url))
                {
                    // The default icon path again, so every displayed row has a non-empty image
                    // path.
                    return "/images/appdetailviewicon.png";
                }
                else
                {
                    return _url;
                }
            }
            set
            {
                _url = value;
            }
        }
    }
    #endregion
}
