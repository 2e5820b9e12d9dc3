/*
 * Shows a paged list of fine-dining restaurants loaded from the mobile service API
 * "finediningsearchapi". The list is filtered by area, cuisine and an alphabetical choice kept in
 * static fields. OnCreate normalises those filters and checks connectivity. getList then posts the
 * filters with the paging bounds held in listCount, copies up to incCount results into
 * T_MAS_RESTAURANTS, and either replaces or extends the static _azureList. displayList turns that
 * list into contentList rows with distances, binds the adapter and sizes the ad banner and filter
 * buttons. Scrolling to the last loaded row advances the bounds and calls getList again, and
 * tapping a row opens fineDiningView.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using Android.Locations;
using Android.Util;
using Android.Webkit;
using Android.Graphics;
using Android.Graphics.Drawables;

using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using System.Runtime.Serialization;
using Android.Net;

namespace mitaVo
{
    /// <summary>
    /// Reservation record with public fields for the restaurant and customer details. Every field,
    /// including resDate, resNOP and resTime, is a string, so any formatting or parsing happens
    /// wherever the record is filled or read.
    /// </summary>
    public class T_MAS_EO_COMMON_RESERVATIONS
    {

        public string ID;
        public string restID;
        public string restName;
        public string restEmail;
        public string restAltEmail;
        public string cusFirstName;
        public string cusLastName;
        public string cusEmail;
        public string cusPhone;
        public string resDate;
        public string resNOP;
        public string resTime;
    }

    /// <summary>
    /// Menu item record in which the three ordering values are ints, while menuPrice is held as a
    /// string.
    /// </summary>
    public class t_mas_eo_common_menu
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
    /// The contract name and each DataMember name are set explicitly, so the serialized keys stay
    /// equal to the current property names even if a property is renamed.
    /// </summary>
    [DataContract(Name = "eosamplemenuapi")]
    public class t_mas_eo_common_menu_json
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
    /// The attribute locks the activity to portrait orientation.
    /// </summary>
    [Activity(Label = "Fine Dining", ScreenOrientation = ScreenOrientation.Portrait)]
    public class eoFineDining : Activity
    {
        /// <summary>
        /// These filters are static so values set before StartActivity carry into the new instance.
        /// An empty string means no filter is applied.
        /// </summary>
        public static string area;
        public static string cuisine;
        public static string alpha;
        ProgressDialog _progDialog;
        /// <summary>
        /// Holds every page loaded so far. It is static, so it outlives a single activity instance,
        /// and it is replaced whenever a load starts at startCount 0.
        /// </summary>
        public static List<T_MAS_RESTAURANTS> _azureList;
        /// <summary>
        /// Scratch list for the page just fetched. displayList points it back at _azureList.
        /// </summary>
        public List<T_MAS_RESTAURANTS> _fineDiningList;
        public static int totalListCount;
        /// <summary>
        /// Kept as a field so listView_ItemClick can map a tapped position back to its contentList
        /// row.
        /// </summary>
        private customThirdAdapter listAdapter;
        public List<contentList> _contentName;
        /// <summary>
        /// Button labels computed in OnCreate and applied in displayList.
        /// </summary>
        string btnCuisineText;
        string btnAreaText;
        string btnAlphaText;
        /// <summary>
        /// displayList runs after every page load. Without this flag each load would add another
        /// Click handler to the filter buttons, and one tap would start eoSearch several times.
        /// </summary>
        bool filterClicksSet;
        /// <summary>
        /// SetContentView must run before getList finishes, because displayList looks up views by
        /// id. The progress dialog shown here is hidden by displayList, or by the failure paths.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initialises the mobile service platform before any InvokeApiAsync call.
            CurrentPlatform.Init();

            actionBarHandler action = new actionBarHandler(this);

            SetContentView(Resource.Layout.eoFineDining);
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService resume = new resumeService(this);
            resume.onCreate();

            // For example, "Cuisine - All" gives the label "Cuisine" and clears cuisine, so no
            // cuisine filter is sent. A value such as "Thai" becomes both the label and the
            // filter.
            if ((cuisine == "") || (cuisine == "Cuisine - All"))
            {
                btnCuisineText = "Cuisine";
                cuisine = "";
            }
            else
            {
                btnCuisineText = cuisine;
            }
            if ((area == "") || (area == "Area - All"))
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }
            // "A - Z" is the default ordering label and is treated as no alpha filter.
            if ((alpha == "") || (alpha == "A - Z"))
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            checkInternet ni = new checkInternet();
            if (ni.isInetPerfect(this, "connectivity"))
            {
                // Both branches call getList the same way. The filter state only changes the
                // request parameters.
                if ((area == "") && (cuisine == "") && (alpha == ""))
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
                // Without a connection the dialog is hidden and a message shown, and no list is
                // built.
                _progDialog.Hide();
                ni.showMsgInternet(this);
            }

        }

        /// <summary>
        /// The continuation after await runs on the captured UI context, so displayList can touch
        /// views. Failures of the API call are caught here rather than escaping the async void
        /// method.
        /// </summary>
        private async void getList()
        {
            // Each single quote in a filter is doubled, so "Chef's Table" is sent as "Chef''s
            // Table", the escape SQL uses inside quoted literals. The paging bounds come from the
            // shared listCount counters.
            Dictionary<string, string> param = new Dictionary<string, string>()
			{
				{ "curlat", main._currentLatitude.ToString()},
                { "curlong", main._currentLongitude.ToString()},
                { "startno", listCount.startCount.ToString()},
                { "endno", listCount.endCount.ToString()},
                { "searchArea", area.Replace("'","''")},
                { "searchCuisine", cuisine.Replace("'","''")},
                { "searchAlpha", alpha.Replace("'","''")}
			};

            IEnumerable<T_MAS_RESTAURANTSS> dr;
            try
            {
                // On failure the error is logged and the dialog hidden. The current list and
                // enableAutoScrollLoad stay as they were.
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_RESTAURANTSS>>("finediningsearchapi", HttpMethod.Post, param);
            }
            catch (Exception ae)
            {
                Console.WriteLine(ae.ToString());
                _progDialog.Hide();
                return;
            }
            // An empty page turns scroll loading off, so reaching the end of the list stops
            // issuing requests. Any non-empty page turns it back on.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _fineDiningList = new List<T_MAS_RESTAURANTS>();
            // The loop always runs incCount times. ElementAt past the end of the results throws,
            // and the catch breaks out, so a final page of 3 rows with incCount 10 adds exactly 3
            // entries.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    // Copies each field from the API type T_MAS_RESTAURANTSS into the
                    // T_MAS_RESTAURANTS type used by the list.
                    T_MAS_RESTAURANTS temob = new T_MAS_RESTAURANTS();

                    temob.ID = dr.ElementAt(i).ID;
                    temob.restrID = dr.ElementAt(i).restrID;
                    temob.restrName = dr.ElementAt(i).restrName;
                    temob.restCuisine = dr.ElementAt(i).restCuisine;
                    temob.restArea = dr.ElementAt(i).restArea;
                    temob.restVenue = dr.ElementAt(i).restVenue;
                    temob.restLocation = dr.ElementAt(i).restLocation;
                    temob.restDescription = dr.ElementAt(i).restDescription;
                    temob.Fax_no = dr.ElementAt(i).Fax_no;
                    temob.Tel_no = dr.ElementAt(i).Tel_no;
                    temob.restwebsite = dr.ElementAt(i).restwebsite;
                    temob.restEmail = dr.ElementAt(i).restEmail;
                    temob.restHours = dr.ElementAt(i).restHours;
                    temob.restImageURL = dr.ElementAt(i).restImageURL;
                    temob.restLogoImageURL = dr.ElementAt(i).restLogoImageURL;
                    temob.restDeals = dr.ElementAt(i).restDeals;
                    temob.restContacts = dr.ElementAt(i).restContacts;
                    temob.priorityNo = dr.ElementAt(i).priorityNo;
                    temob.restAltEmail = dr.ElementAt(i).restAltEmail;
                    temob.restGMapIframe = dr.ElementAt(i).restGMapIframe;
                    temob.IsVerified = dr.ElementAt(i).IsVerified;
                    temob.IsClient = dr.ElementAt(i).IsClient;
                    temob.bannerImage = dr.ElementAt(i).bannerImage;
                    temob.sideImage = dr.ElementAt(i).sideImage;
                    temob.bannerLinkURL = dr.ElementAt(i).bannerLinkURL;
                    temob.apprestImageURL = dr.ElementAt(i).apprestImageURL;
                    temob.IsMobClient = dr.ElementAt(i).IsMobClient;
                    temob.Mob_priorityNo = dr.ElementAt(i).Mob_priorityNo;
                    temob.apprestHours = dr.ElementAt(i).apprestHours;
                    temob.mobRestImageURL = dr.ElementAt(i).mobRestImageURL;
                    temob.locLat = dr.ElementAt(i).locLat;
                    temob.locLong = dr.ElementAt(i).locLong;

                    temob.bar = dr.ElementAt(i).bar;
                    temob.breakfast = dr.ElementAt(i).breakfast;
                    temob.outsidedinning = dr.ElementAt(i).outsidedinning;
                    temob.Veg = dr.ElementAt(i).Veg;
                    temob.Wine = dr.ElementAt(i).Wine;
                    temob.bookessential = dr.ElementAt(i).bookessential;
                    temob.Latehrs = dr.ElementAt(i).Latehrs;
                    temob.SundayOpen = dr.ElementAt(i).SundayOpen;
                    temob.TheatreAva = dr.ElementAt(i).TheatreAva;
                    temob.PriDinAVa = dr.ElementAt(i).PriDinAVa;
                    temob.ACAva = dr.ElementAt(i).ACAva;
                    temob.UnderAVa = dr.ElementAt(i).UnderAVa;
                    temob.interestview = dr.ElementAt(i).interestview;
                    temob.price = dr.ElementAt(i).price;
                    _fineDiningList.Add(temob);

                }
                catch (Exception ae)
                {
                    Console.WriteLine(ae.ToString());
                    break;
                }
            }

            // A startCount above 0 means a follow-on page, which is appended. A startCount of 0 is
            // a fresh search and replaces the earlier results, including those from a previous
            // filter.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_fineDiningList);
            }
            else
            {
                _azureList = _fineDiningList;
            }

            // A new list here keeps the next page from sharing this instance with _azureList.
            _fineDiningList = new List<T_MAS_RESTAURANTS>();
            displayList();
        }

        /// <summary>
        /// Rebuilds every row from the whole of _azureList on each load, rather than only the new
        /// page.
        /// </summary>
        private void displayList()
        {
            _fineDiningList = _azureList;

            _contentName = new List<contentList>();
            foreach (T_MAS_RESTAURANTS e in _fineDiningList)
            {
                contentList cList = new contentList();
                cList.contentName = e.restrName;
                cList.contentID = Convert.ToString(e.restrID);
                // Joins cuisine and area with padding, for example "Thai,  Soho     ".
                cList.cuisineName = (e.restCuisine + ",  " + e.restArea + "     ");
                cList.price = e.price;
                // The stored image path is relative and is prefixed with the file server URL.
                cList.restIcon = splashActivity.fileServerURL + e.apprestImageURL;
                // calculateDistance works from the restaurant's locLat and locLong and supplies
                // both a display string and an integer distance.
                cList.restComment = "lanmenix"; calculateDistance dist = new calculateDistance(e.locLat, e.locLong); cList.contentKms = dist.strDistance(); cList.contentNoKms = dist.intDistance();
                _contentName.Add(cList);
            }

            // A new adapter resets the list position, which is why SetSelection is called below.
            listAdapter = new customThirdAdapter(this, _contentName);

            var listView = FindViewById<ListView>(Resource.Id.listView);
            listView.Adapter = listAdapter;
            // Removing each handler before adding it leaves exactly one ItemClick and one Scroll
            // handler on this ListView, however many pages have loaded.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;

            // Moves to zero-based position startCount - 1. With startCount 11 that is position 10,
            // the first appended row when the earlier page held 10 rows.
            if (listCount.enableAutoScrollLoad)
            {
                listView.SetSelection((listCount.startCount - 1));
            }

            string appBanner = "finedine2";
            bool appTabBanner = false;
            WebView adBannerWebView = FindViewById<WebView>(Resource.Id.adBannerWebView);

            Android.Util.DisplayMetrics displayMetrics = this.Resources.DisplayMetrics;
            int screenWidth = displayMetrics.WidthPixels;
            int screenHeight = displayMetrics.HeightPixels;
            float density = this.Resources.DisplayMetrics.Density;
            // Converts 90 dp to pixels with rounding, so a density of 2.0 gives 180 px.
            adBannerWebView.LayoutParameters.Height = (int)(90f * density + 0.5f);
            // Low-density large screens get the tablet banner. For example, density 1.0 on an
            // 800x1280 screen matches, and the height is set to a fixed 160 px.
            if ((density < 1.5) && (screenWidth >= 700 && screenHeight >= 950))
            {
                appTabBanner = true;
                adBannerWebView.LayoutParameters.Height = 160;
            }

            adBannerHandler getTabBanner = new adBannerHandler();
            // getAdbannerlink fills the static adBannerHandler.bannerLinkURL that is read on the
            // next line.
            getTabBanner.getAdbannerlink(appBanner);
            string appTabBannerURL = adBannerHandler.bannerLinkURL;

            if (appTabBanner)
            {
                getTabBanner.showTabAdBanner(this, adBannerWebView, appBanner);
            }
            else
            {
                getTabBanner.showAdBanner(this, adBannerWebView, appBanner);
            }


            Button btnCuisine = FindViewById<Button>(Resource.Id.btnCuisine);
            btnCuisine.SetText(btnCuisineText, TextView.BufferType.Normal);
            // The integer division happens first, so a 720 px screen gives 7 * 28 = 196 px rather
            // than 201.6.
            btnCuisine.LayoutParameters.Width = (screenWidth / 100) * 28;
            if (!filterClicksSet) btnCuisine.Click += (e, o) =>
            {
                // Scroll paging is switched off before handing over to eoSearch. eoSearch is
                // configured through its static fields because no intent extras are passed.
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "Fine Dining";
                eoSearch.searchField = "cuisine";
                StartActivity(typeof(eoSearch));
            };

            Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            btnArea.LayoutParameters.Width = (screenWidth / 100) * 28;
            if (!filterClicksSet) btnArea.Click += (e, o) =>
            {
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "Fine Dining";
                eoSearch.searchField = "area";
                StartActivity(typeof(eoSearch));
            };

            View btnNearMe = FindViewById<Button>(Resource.Id.btnNearMe);
            btnNearMe.LayoutParameters.Width = (screenWidth / 100) * 28;
            // "Near me" resets the paging bounds and all three filters, then starts a new instance
            // of this activity. Its OnCreate loads from startCount 0 and so replaces _azureList.
            if (!filterClicksSet) btnNearMe.Click += (e, o) =>
            {
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";
                cuisine = "";
                StartActivity(typeof(eoFineDining));
            };

            Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = (screenWidth / 100) * 28;
            if (!filterClicksSet) btnAlpha.Click += (e, o) =>
            {
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "Fine Dining";
                eoSearch.searchField = "alpha";
                StartActivity(typeof(eoSearch));
            };

            filterClicksSet = true;

            _progDialog.Hide();
        }

        /// <summary>
        /// Fires when the last visible row reaches endCount. For example, with endCount 10 and
        /// incCount 10, seeing position 9 sets the bounds to 11 and 20. Because endCount moves
        /// before the request returns, further scroll events do not repeat the load.
        /// </summary>
        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            if ((e.View.LastVisiblePosition + 1) == listCount.endCount)
            {
                if (listCount.enableAutoScrollLoad)
                {
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                    listCount.startCount = listCount.endCount + 1;
                    listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                    getList();
                }
            }
        }



        /// <summary>
        /// Opens fineDiningView with the row's contentID (the restrID as a string) as an extra. The
        /// dialog is hidden straight after StartActivity returns.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            contentList selctedContent = listAdapter.GetItemAtPosition(e.Position);
            Intent fineDine = new Intent();
            fineDine.SetClass(this, typeof(fineDiningView));
            fineDine.AddFlags(ActivityFlags.NewTask);
            fineDine.PutExtra("contentID", selctedContent.contentID);
            StartActivity(fineDine);
            _progDialog.Hide();
        }


        /// <summary>
        /// After the normal back handling and resumeService.onBack, the home screen is started
        /// explicitly with the "Eating Out" section.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService resume = new resumeService(this);
            resume.onBack();
            Intent backHome = new Intent();
            backHome.SetClass(this, typeof(commonHome));
            backHome.AddFlags(ActivityFlags.NewTask);
            backHome.PutExtra("sectionType", "Eating Out");
            StartActivity(backHome);
        }
        /// <summary>
        /// Each lifecycle override forwards to a new resumeService built for this activity.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            resumeService resume = new resumeService(this);
            resume.onResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
            resumeService resume = new resumeService(this);
            resume.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            resumeService resume = new resumeService(this);
            resume.onStop();
        }
    }
}
