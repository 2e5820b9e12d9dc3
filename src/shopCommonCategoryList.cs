/*
 * An Android activity that lists shops for one shopping section. The shops are fetched page by
 * page from an Azure Mobile Services custom API, optionally narrowed to one area, and shown in a
 * ListView under an ad banner. OnCreate copies intent extras into static fields and sets the title
 * from filterType. It then calls getList when no area is given, or displayList to filter the shops
 * already held in the static _azureList. getList uses the static listCount counters to cut out the
 * next page, adds it to _azureList, and calls displayList, which rebuilds the adapter rows.
 * Scrolling to the last row moves listCount forward and calls getList again; tapping a row opens
 * shopCommonList.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.OS;
using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    [Activity(Label = "See Dubai")]
    public class shopCommonCategoryList : Activity
    {
        customShoppingAdapter listAdapter;
        private ProgressDialog _progDialog;

        /// <summary>
        /// All shops loaded so far, across every page. Because it is static, it outlives this
        /// activity instance, and displayList reads it even when getList was not called.
        /// </summary>
        public static List<shop_CommonCategory> _azureList;
        /// <summary>
        /// Holds either the page being built in getList or the area-filtered view built in
        /// displayList.
        /// </summary>
        public List<shop_CommonCategory> commonList;

        /// <summary>
        /// Rows handed to customShoppingAdapter, one for each shop in commonList.
        /// </summary>
        public List<allShoppingList> _contentName;
        public allShoppingList rsNames;
        /// <summary>
        /// These statics are filled from intent extras in OnCreate; cID and filterType become the
        /// API parameters in getList.
        /// </summary>
        public static string filterType ;
        public static string stype;
        public static string cID;
        public static string tempID;
        public static string area;
        public static string showLandmark;
        private string btnAreaText;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.Shopping2Col);

            TableLayout tableView = FindViewById<TableLayout>(Resource.Id.tableLayoutSuperParent);
            TableRow row4 = FindViewById<TableRow>(Resource.Id.tableRowBanner);


            tableView.RemoveView(row4);

            filterType = Intent.GetStringExtra("filterType");
            area = Intent.GetStringExtra("searchArea");
            stype = Intent.GetStringExtra("shopType");
            cID = Intent.GetStringExtra("contentID");
            tempID = Intent.GetStringExtra("tempID");
            showLandmark = Intent.GetStringExtra("showLandmark");
            // This dialog is hidden at the end of displayList, on an API failure in getList, or on
            // the no-internet branch.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            // An empty filterType falls back to "Category" with cID "0". "Fashion" and "Moreshop"
            // also force cID to "0". Every other value keeps the contentID extra as cID.
            if (filterType == null || filterType == "")
            {
                this.Title = "Fashion Boulevard";
                filterType = "Category";
                cID = "0";
            }
            else if (filterType == "Fashion")
            {
                this.Title = "Fashion Boulevard";
                cID = "0";
            }
            else if (filterType == "SMARTPHONE")
                this.Title = "Smart Phones";
            else if (filterType == "HOMEAPP")
                this.Title = "Home Appliances";
            else if (filterType == "ELECT")
                this.Title = "Electronics";
            else if (filterType == "Moreshop")
            {
                this.Title = "More Shopping";
                cID = "0";
            }
            else
            {
                this.Title = "Shopping List";
            }

            new actionBarHandler(this);
            checkInternet checkinternet = new checkInternet();
            if (checkinternet.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                // Without an area, shops are fetched from the server. With an area, the cached
                // _azureList is filtered instead.
                if (area == null || area == "")
                {
                    getList();
                }
                else
                {
                    displayList();
                }

            }
            else
            {
                _progDialog.Hide();
                checkinternet.showMsgInternet(this);
            }

        }

        private async void getList()
        {
            // Single quotes in the section are doubled, so "Men's" is sent as "Men''s".
            Dictionary<string, string> parameters = new Dictionary<string, string>() { { "cid", cID }, { "section", filterType.Replace("'", "''") } };
            IEnumerable<shop_CommonCategory> categories;
            try
            {
                // The call is a POST to the custom API. On any exception it logs, hides the dialog
                // and returns, leaving _azureList and the list view as they were.
                categories = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_CommonCategory>>("shopcommoncategoryapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            // An empty response turns off auto-scroll loading, so listView_Scroll stops asking for
            // more pages.
            if (categories.Count() == 0)
                listCount.enableAutoScrollLoad = false;
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            commonList = new List<shop_CommonCategory>();
            // The response is treated as the full list, and the shops already cached are skipped.
            // For example, with 10 cached and 25 returned, the 15 left start at the eleventh item.
            // On the first page (startCount 0), nothing is skipped.
            categories = categories.Skip((listCount.startCount > 0 && _azureList != null) ? _azureList.Count : 0).ToList();
            // Copies at most incCount shops. ElementAt past the end throws, and the catch breaks
            // out of the loop, so a short last page ends early. With incCount 10, if 4 shops
            // remain, 4 are copied.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    shop_CommonCategory cc = new shop_CommonCategory();
                    cc.ID = categories.ElementAt(i).ID;
                    cc.compId = categories.ElementAt(i).compId;
                    cc.ShopTitle = categories.ElementAt(i).ShopTitle;
                    cc.ShopLogo = categories.ElementAt(i).ShopLogo;
                    cc.shopdesc = categories.ElementAt(i).shopdesc;
                    cc.shopcontact = categories.ElementAt(i).shopcontact;
                    cc.shopfulldesc = categories.ElementAt(i).shopfulldesc;
                    cc.hours = categories.ElementAt(i).hours;
                    cc.deals = categories.ElementAt(i).deals;
                    cc.Location = categories.ElementAt(i).Location;
                    cc.shoparea = categories.ElementAt(i).shoparea;
                    cc.contenttelno = categories.ElementAt(i).contenttelno;
                    cc.contentfaxno = categories.ElementAt(i).contentfaxno;
                    cc.shopemail = categories.ElementAt(i).shopemail;
                    cc.shopaltemail = categories.ElementAt(i).shopaltemail;
                    cc.shopGmapframe = categories.ElementAt(i).shopGmapframe;
                    cc.IsClient = categories.ElementAt(i).IsClient;
                    cc.IsVerified = categories.ElementAt(i).IsVerified;
                    cc.priorityno = categories.ElementAt(i).priorityno;
                    cc.sideadImage = categories.ElementAt(i).sideadImage;
                    cc.adimage = categories.ElementAt(i).adimage;
                    cc.IsMobClient = categories.ElementAt(i).IsMobClient;
                    cc.Mob_priorityno = categories.ElementAt(i).Mob_priorityno;
                    cc.appRestImageurl = categories.ElementAt(i).appRestImageurl;
                    cc.locLat = categories.ElementAt(i).locLat;
                    cc.locLong = categories.ElementAt(i).locLong;

                    cc.shopkeyword = categories.ElementAt(i).shopkeyword;
                    cc.shopdescription = categories.ElementAt(i).shopdescription;
                    cc.shopweb = categories.ElementAt(i).shopweb;
                    cc.postalcode = categories.ElementAt(i).postalcode;


                    cc.bannerlinkurl = categories.ElementAt(i).bannerlinkurl;

                    commonList.Add(cc);
                }
                catch (Exception eX)
                {
                    Console.WriteLine(eX.ToString());
                    break;
                }
            }

            // The first page replaces the cache; later pages are appended to it.
            if (listCount.startCount > 0)
                _azureList.AddRange(commonList);
            else
                _azureList = commonList;


            commonList = new List<shop_CommonCategory>();
            displayList();
        }

        private void displayList()
        {
            // An empty area or "Area-All" shows every cached shop. Any other value keeps only
            // shops whose shoparea matches it exactly.
            if (area == null || area == "" || area == "Area-All")
            {
                commonList = _azureList;
            }
            else
            {
                commonList = _azureList.Where(x => x.shoparea == area).ToList();
            }

            #region Add Item Lists
            // Each row shows the shop title and carries compId as a string id. The icon URL is the
            // file server URL joined to the shop's relative image path, and the shop's area goes
            // into the deals text.
            _contentName = new List<allShoppingList>();
            allShoppingList rowContentName = new allShoppingList();
            foreach (shop_CommonCategory drRow in commonList)
            {
                rowContentName = new allShoppingList();
                rowContentName.contentName = drRow.ShopTitle;
                rowContentName.contentID = Convert.ToString(drRow.compId);
                rowContentName.restIcon = splashActivity.fileServerURL + drRow.appRestImageurl;
                rowContentName.dealsText = drRow.shoparea;
                _contentName.Add(rowContentName);
            }

            #endregion

            listAdapter = new customShoppingAdapter(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.listShopping);
            listView.Adapter = listAdapter;
            // displayList runs again for every page. Removing each handler before adding it keeps
            // one subscription per event.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;
            // While more pages can load, the list is moved to row startCount - 1, near the start
            // of the newly added page, instead of jumping back to the top.
            if (listCount.enableAutoScrollLoad)
                listView.SetSelection(listCount.startCount - 1);
            //ADD BANNER        
            string adBannerCode = "BAN9"; bool isTablet = false;
            WebView content_ad = FindViewById<WebView>(Resource.Id.content_ad);
            var metrics = Resources.DisplayMetrics;
            var widthInPx = metrics.WidthPixels;
            var heightInPx = metrics.HeightPixels;
            var density = Resources.DisplayMetrics.Density;
            // The banner is 90 dp, converted to pixels and rounded; at density 2.0 that gives 180
            // px.
            content_ad.LayoutParameters.Height = (int)(90 * density + 0.5f);
            // A low-density screen of at least 700 x 950 px is treated as a tablet. It gets a
            // fixed 160 px banner and the tablet banner call.
            if (density < 1.5)
            {
                if (widthInPx >= 700 && heightInPx >= 950)
                {
                    isTablet = true;
                    content_ad.LayoutParameters.Height = 160;
                }
            }
            adBannerHandler adhandler = new adBannerHandler();
            adhandler.getAdbannerlink(adBannerCode);
            var URLBanner = adBannerHandler.bannerLinkURL;
            if (isTablet)            
                adhandler.showTabAdBanner(this, content_ad, adBannerCode);
            else         
                adhandler.showAdBanner(this, content_ad, adBannerCode);

            // The dialog is hidden only once the list and the banner request are both set up.
            _progDialog.Hide();
        }

        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // Fires when the last visible row reaches endCount and loading is still on. With
            // incCount 10 and endCount 10, startCount becomes 11, endCount becomes 20, and the
            // next page is fetched.
            if (e.View.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad == true)
            {
                // A new dialog is shown for the next page, and the call to getList ends up hiding
                // it.
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }
        }

        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The tapped row's title is passed on as the shop type, and area and alpha are
            // cleared. The same values are written into shopCommonList's static fields as well as
            // the intent extras.
            allShoppingList rowListView = listAdapter.GetItemAtPosition(e.Position);
            Intent intent = new Intent();
            // The loading task is started before the next activity is launched.
            new loadingAsyncClass(this, activitySpinner._loadingText).Execute();
            intent.SetClass(this, typeof(shopCommonList));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("shopType", rowListView.contentName);
            intent.PutExtra("filterType", filterType);
            intent.PutExtra("area", "");
            shopCommonList.stype = rowListView.contentName;
            shopCommonList.filterType = filterType;
            shopCommonList.area = "";
            shopCommonList.alpha = "";
            StartActivity(intent);
        }

        public override void OnBackPressed()
        {
            // After the default back handling, resumeService is told about it and commonHome is
            // opened on the "Shopping" section.
            base.OnBackPressed();
            new resumeService(this).onBack();
            Intent intent = new Intent();
            intent.SetClass(this, typeof(commonHome));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("sectionType", "Shopping");
            StartActivity(intent);
        }

        /// <summary>
        /// Each lifecycle override forwards the event to a new resumeService instance after the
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


    }
}
