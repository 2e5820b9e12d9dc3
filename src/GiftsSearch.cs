/*
 * Shows a list of choices fetched from the mobile service's "generalsearchapi" API and hands the
 * picked choice back to the giftShop or petshops activity. The caller sets the static searchType,
 * searchsubType and searchField before starting GiftsSearch. getList then also reads area, alpha
 * and giftShopType from the giftShop or petshops statics, sends all six values, and passes the
 * reply to displayList. displayList turns the reply into rows behind a fixed header row. A tap
 * writes the row's text back into those same statics and starts the matching activity, so the
 * statics carry the state between the screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System.Net.Http;
using Newtonsoft.Json;
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.Serialization;
using System.Linq.Expressions;


namespace mitaVo
{
    /// <summary>
    /// Row shape with twelve properties; the seven classes that follow declare the same names and
    /// types, so a property added here is not added to them.
    /// </summary>
    public class T_MAS_FLORISTS_SERVICES_MENU
    {
        /// <summary>
        /// ID is used to house the mobile service Id.
        /// 
        /// Ignore for any other use.
        /// </summary>
        public string ID { get; set; }

        public int contentid { get; set; }

        public string contentType { get; set; }

        public string serviceTitle { get; set; }

        public string serviceName { get; set; }

        /// <summary>
        /// Held as text, so nothing in this file parses or sums it as a number.
        /// </summary>
        public string servicePrice { get; set; }

        public int priority { get; set; }

        public string serviceDesc { get; set; }

        public string serviceSecDesc { get; set; }
        
        public string serviceType { get; set; }

        public int serviceTypePriority { get; set; }

        public int serviceitempriority { get; set; }
    }

    public class T_MAS_Phones_SERVICES_MENU
    {
        /// <summary>
        /// ID is used to house the mobile service Id.
        /// 
        /// Ignore for any other use.
        /// </summary>
        public string ID { get; set; }

        public int contentid { get; set; }

        public string contentType { get; set; }

        public string serviceTitle { get; set; }

        public string serviceName { get; set; }

        public string servicePrice { get; set; }

        public int priority { get; set; }

        public string serviceDesc { get; set; }

        public string serviceSecDesc { get; set; }
        
        public string serviceType { get; set; }

        public int serviceTypePriority { get; set; }

        public int serviceitempriority { get; set; }
    }

    public class T_MAS_PERFUMES_SERVICES_MENU
    {
        /// <summary>
        /// ID is used to house the mobile service Id.
        /// 
        /// Ignore for any other use.
        /// </summary>
        public string ID { get; set; }

        public int contentid { get; set; }

        public string contentType { get; set; }

        public string serviceTitle { get; set; }

        public string serviceName { get; set; }

        public string servicePrice { get; set; }

        public int priority { get; set; }

        public string serviceDesc { get; set; }

        public string serviceSecDesc { get; set; }
        
        public string serviceType { get; set; }

        public int serviceTypePriority { get; set; }

        public int serviceitempriority { get; set; }
    }

    public class T_MAS_Confectionary_SERVICES_MENU
    {
        /// <summary>
        /// ID is used to house the mobile service Id.
        /// 
        /// Ignore for any other use.
        /// </summary>
        public string ID { get; set; }

        public int contentid { get; set; }

        public string contentType { get; set; }

        public string serviceTitle { get; set; }

        public string serviceName { get; set; }

        public string servicePrice { get; set; }

        public int priority { get; set; }

        public string serviceDesc { get; set; }

        public string serviceSecDesc { get; set; }
        
        public string serviceType { get; set; }

        public int serviceTypePriority { get; set; }

        public int serviceitempriority { get; set; }
    }

    public class T_MAS_JEWELLERY_PRODUCT_MENU
    {
        /// <summary>
        /// ID is used to house the mobile service Id.
        /// 
        /// Ignore for any other use.
        /// </summary>
        public string ID { get; set; }

        public int contentid { get; set; }

        public string contentType { get; set; }

        public string serviceTitle { get; set; }

        public string serviceName { get; set; }

        public string servicePrice { get; set; }

        public int priority { get; set; }

        public string serviceDesc { get; set; }

        public string serviceSecDesc { get; set; }
        
        public string serviceType { get; set; }

        public int serviceTypePriority { get; set; }

        public int serviceitempriority { get; set; }
    }

    public class T_MAS_Toys_SERVICES_MENU
    {
        /// <summary>
        /// ID is used to house the mobile service Id.
        /// 
        /// Ignore for any other use.
        /// </summary>
        public string ID { get; set; }

        public int contentid { get; set; }

        public string contentType { get; set; }

        public string serviceTitle { get; set; }

        public string serviceName { get; set; }

        public string servicePrice { get; set; }

        public int priority { get; set; }

        public string serviceDesc { get; set; }

        public string serviceSecDesc { get; set; }
        
        public string serviceType { get; set; }

        public int serviceTypePriority { get; set; }

        public int serviceitempriority { get; set; }
    }

    public class T_MAS_Gifts_pet_SERVICES_MENU
    {
        /// <summary>
        /// ID is used to house the mobile service Id.
        /// 
        /// Ignore for any other use.
        /// </summary>
        public string ID { get; set; }

        public int contentid { get; set; }

        public string contentType { get; set; }

        public string serviceTitle { get; set; }

        public string serviceName { get; set; }

        public string servicePrice { get; set; }

        public int priority { get; set; }

        public string serviceDesc { get; set; }

        public string serviceSecDesc { get; set; }
        
        public string serviceType { get; set; }

        public int serviceTypePriority { get; set; }

        public int serviceitempriority { get; set; }
    }

    /// <summary>
    /// Same twelve properties as the classes above; each of these classes differs only in its name.
    /// </summary>
    public class T_MAS_GIFTS_PRODUCTS_MENU
    {
        /// <summary>
        /// ID is used to house the mobile service Id.
        /// 
        /// Ignore for any other use.
        /// </summary>
        public string ID { get; set; }

        public int contentid { get; set; }

        public string contentType { get; set; }

        public string serviceTitle { get; set; }

        public string serviceName { get; set; }

        public string servicePrice { get; set; }

        public int priority { get; set; }

        public string serviceDesc { get; set; }

        public string serviceSecDesc { get; set; }
        
        public string serviceType { get; set; }

        public int serviceTypePriority { get; set; }

        public int serviceitempriority { get; set; }
    }

    [Activity(Label = "Search")]
    public class GiftsSearch : Activity
    {
        /// <summary>
        /// Chooses the branch in getList, displayList and the click handler. Only "Gifts" and
        /// "Pets" are matched, and any other value yields an empty list. Being static, it keeps its
        /// value between launches until a caller overwrites it, and getList turns null into "".
        /// </summary>
        public static string searchType;
        /// <summary>
        /// Sent as the "subsection" parameter, and copied into giftShopType of the target activity
        /// when a row is tapped.
        /// </summary>
        public static string searchsubType;
        /// <summary>
        /// Sent as "searchtype". "area" or "alpha" picks the header row and which static a tap
        /// writes; any other value adds no rows at all.
        /// </summary>
        public static string searchField;

        /// <summary>
        /// Filled by getList from the API reply and read once by displayList.
        /// </summary>
        List<giftssearch> searchList;
        
        /// <summary>
        /// Shown in OnCreate and hidden either when the API call throws or at the end of
        /// displayList.
        /// </summary>
        private ProgressDialog _progDialog;
        private eoSearchCustomLayout listAdapter;
        /// <summary>
        /// Rows given to the adapter; index 0 is the header row, so ListView positions index this
        /// list directly.
        /// </summary>
        private List<eoSearchList> _contentList;

        /// <summary>
        /// The progress dialog is shown before getList starts because getList is async void.
        /// OnCreate returns while the request is still running, and the dialog stays up until
        /// getList or displayList hides it.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            //Set Action Bar
            new actionBarHandler(this);

            SetContentView(Resource.Layout.eosearchlayout);
            //Spinner Start
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            _contentList = new List<eoSearchList>();

            getList();
        }

        /// <summary>
        /// Collects the six search values, posts them to the API and, on success, copies each reply
        /// item into searchList before calling displayList. If the call throws, it hides the dialog
        /// and stops, so no adapter is set and the screen shows an empty list with no message.
        /// </summary>
        private async void getList()
        {
            string searcharea = "";
            string searchalpha = "";
            string shoptype = "";

            // Area, alpha and shop type come from the screen being searched; for any other
            // searchType all three stay empty.
            if (searchType == "Gifts")
            {
                searcharea = giftShop.area;
                searchalpha = giftShop.alpha;
                shoptype = giftShop.giftShopType;
            }
            else if (searchType == "Pets")
            {
                searcharea = petshops.area;
                searchalpha = petshops.alpha;
                shoptype = petshops.giftShopType;
            }

            // Each null value becomes an empty string because the Replace calls below would throw
            // a NullReferenceException on null. The three statics are overwritten in place, so
            // they read "" afterwards.
            if (string.IsNullOrEmpty(searchType))
            {
                searchType = "";
            }
            if (string.IsNullOrEmpty(searchsubType))
            {
                searchsubType = "";
            }
            if (string.IsNullOrEmpty(searchField))
            {
                searchField = "";
            }
            if (string.IsNullOrEmpty(searcharea))
            {
                searcharea = "";
            }
            if (string.IsNullOrEmpty(searchalpha))
            {
                searchalpha = "";
            }
            if (string.IsNullOrEmpty(shoptype))
            {
                shoptype = "";
            }

            // Each value has its single quotes doubled, so "St Mary's" is sent as "St Mary''s";
            // values without quotes are sent unchanged.
            Dictionary<string, string> dict_values = new Dictionary<string, string>() 
            {
                {"section", searchType.Replace("'", "''")},
                {"subsection", searchsubType.Replace("'", "''")},
                {"searchtype", searchField.Replace("'", "''")},
                {"searcharea", searcharea.Replace("'", "''")},
                {"searchalpha", searchalpha.Replace("'", "''")},
                {"giftShopType", shoptype.Replace("'", "''")}
            };

            IEnumerable<giftsearch_json> eosearchdataFromAzure;
            try
            {
                // The reply is deserialized as a sequence of giftsearch_json, keeping only the
                // searchItem member of each element.
                eosearchdataFromAzure = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<giftsearch_json>>("generalsearchapi", HttpMethod.Post, dict_values);
            }
            catch (Exception)
            {
                // Any failure of the call, whatever its cause, ends here.
                _progDialog.Hide();
                return;
            }

            searchList = new List<giftssearch>();
            // Only searchItem is carried over. An empty reply leaves searchList empty, and
            // displayList still shows the header row.
            for (int i = 0; i < eosearchdataFromAzure.Count(); i++)
            {
                giftssearch temp = new giftssearch();
                temp.searchItem = eosearchdataFromAzure.ElementAt(i).searchItem;
                
                searchList.Add(temp);
            }

            displayList();
        }

        /// <summary>
        /// Builds the rows, binds them to the ListView, loads the ad banner and finally hides the
        /// progress dialog. Gifts and Pets produce identical rows; they differ only in which
        /// statics the click handler later writes.
        /// </summary>
        private void displayList()
        {
            //Menu Start
            if (searchType == "Gifts")
            {
                // For area searches, a reply of "North" and "South" gives the rows "Area - All",
                // "North" and "South" at positions 0, 1 and 2.
                if (searchField == "area")
                {
                    eoSearchList tempList = new eoSearchList();
                    tempList.contentName = "Area - All";
                    _contentList.Add(tempList);
                    foreach (giftssearch item in searchList)
                    {
                        tempList = new eoSearchList();
                        tempList.contentName = item.searchItem;

                        _contentList.Add(tempList);
                    }
                }
                else if (searchField == "alpha")
                {
                    // Alpha searches use "A - Z" as the header instead; the reply rows follow in
                    // the order the service sent them.
                    eoSearchList tempList = new eoSearchList();
                    tempList.contentName = "A - Z";
                    _contentList.Add(tempList);
                    foreach (giftssearch item in searchList)
                    {
                        tempList = new eoSearchList();
                        tempList.contentName = item.searchItem;

                        _contentList.Add(tempList);
                    }
                }
            }
            else if (searchType == "Pets")
            {
                if (searchField == "area")
                {
                    eoSearchList tempList = new eoSearchList();
                    tempList.contentName = "Area - All";
                    _contentList.Add(tempList);
                    foreach (giftssearch item in searchList)
                    {
                        tempList = new eoSearchList();
                        tempList.contentName = item.searchItem;

                        _contentList.Add(tempList);
                    }
                }
                else if (searchField == "alpha")
                {
                    eoSearchList tempList = new eoSearchList();
                    tempList.contentName = "A - Z";
                    _contentList.Add(tempList);
                    foreach (giftssearch item in searchList)
                    {
                        tempList = new eoSearchList();
                        tempList.contentName = item.searchItem;

                        _contentList.Add(tempList);
                    }
                }
            }

            // The adapter is built over _contentList, and the click handler reads rows back
            // through its GetItemAtPosition.
            listAdapter = new eoSearchCustomLayout(this, _contentList);

            // Get our list view from the layout resource,
            // and attach an event to it
            ListView _listView = FindViewById<ListView>(Resource.Id.contentListView);

            _listView.Adapter = listAdapter;

            // Subscribed once per displayList call, and displayList runs once per getList, so one
            // tap raises one handler call.
            _listView.ItemClick += _listView_ItemClick;

            //Ad Banner
            string pageName = "eosearch";

            // Set when the screen counts as a tablet; it switches both the banner height and the
            // show method used.
            bool tabletBanner = false;
            WebView adView = FindViewById<WebView>(Resource.Id.adbanner);
            DisplayMetrics metrics = Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float density = Resources.DisplayMetrics.Density;
            // 90 dp is converted to pixels with rounding: density 2.0 gives 180.5, stored as 180,
            // and density 1.5 gives 135.
            adView.LayoutParameters.Height = (int)(90 * density + 0.5f);
            // Low-density screens of at least 700 by 950 pixels count as tablets and get a fixed
            // 160 pixel height that ignores density. For example, 800 by 1280 at density 1.0
            // qualifies, while the same size at density 2.0 does not.
            if (density < 1.5 && width >= 700 && height >= 950)
            {
                tabletBanner = true;
                adView.LayoutParameters.Height = 160;
            }
            adBannerHandler bh = new adBannerHandler();
            // The handler is given the page name "eosearch" before either show method runs.
            bh.getAdbannerlink(pageName);
            string adbannerurl = adBannerHandler.bannerLinkURL;
            if (tabletBanner)
            {
                bh.showTabAdBanner(this, adView, pageName);
            }
            else
            {
                bh.showAdBanner(this, adView, pageName);
            }

            // Hiding the dialog only here keeps it up through list binding and banner setup.
            _progDialog.Hide();
        }

        /// <summary>
        /// Maps the tapped position straight into the adapter's rows, so tapping the header stores
        /// its text, such as "Area - All", like any other choice. The choice and searchsubType go
        /// into the statics that getList reads, then the matching shop activity is started.
        /// </summary>
        void _listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            eoSearchList selectedContent = listAdapter.GetItemAtPosition(e.Position);

            if (searchType == "Gifts")
            {
                if (searchField == "area")
                {
                    giftShop.area = selectedContent.contentName;
                    giftShop.giftShopType = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    giftShop.alpha = selectedContent.contentName;
                    giftShop.giftShopType = searchsubType.ToString();
                }
                StartActivity(typeof(giftShop));
            }
            else if (searchType == "Pets")
            {
                if (searchField == "area")
                {
                    petshops.area = selectedContent.contentName;
                    petshops.giftShopType = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    petshops.alpha = selectedContent.contentName;
                    petshops.giftShopType = searchsubType.ToString();
                }
                StartActivity(typeof(petshops));
            }
        }

        /// <summary>
        /// Each lifecycle override calls the base method first, then forwards the event to a new
        /// resumeService bound to this activity.
        /// </summary>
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

        protected override void OnResume()
        {
            base.OnResume();

            new resumeService(this).onResume();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();

            new resumeService(this).onBack();
        }
    }

    /// <summary>
    /// DataContract and DataMember make Json.NET map only the marked member, reading the reply's
    /// "searchItem" key into the field.
    /// </summary>
    [DataContract(Name = "generalsearchapi")]
    public class giftsearch_json
    { 
       [DataMember(Name = "searchItem")]
        public string searchItem;
    }

    /// <summary>
    /// Plain holder for one reply value; getList copies it out of giftsearch_json and displayList
    /// reads it.
    /// </summary>
    public class giftssearch
    {
        public string searchItem;
    }
}
