/*
 * Shows a paged, filterable list of supermarkets. OnCreate normalises the static area and alpha
 * filters, checks connectivity and calls getList, which posts the filters and the shared listCount
 * page window to the shopsupermktapi custom API. getList copies up to incCount results into
 * shop_brand objects and stores them in the static _azureList, either appending them or replacing
 * the list on the first page. It then calls displayList, which rebuilds every adapter row and
 * rewires the list, the banner and the filter buttons. Scrolling to the last loaded row advances
 * the listCount window and calls getList again, while the filter buttons hand off to comnsearch
 * through its static fields.
 */
namespace mitaVo
{
    using Android.App;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using System.Linq;
    using Android.Content;
    using Android.Graphics;
    using System.Collections.Generic;
    using System;
    using Android.Util;
    using Android.Webkit;

    [Activity(Label = "Super Markets")]
    public class shopSuperMktList : Activity
    {
        /// <summary>
        /// Rebuilt by each displayList call; item clicks read typed rows back through it.
        /// </summary>
        customShoppingAdapter listAdapter;
        /// <summary>
        /// Single dialog reference: OnCreate and every scroll-triggered load show a new dialog, and
        /// it is hidden by displayList, by the failure branch of getList or by the offline branch
        /// of OnCreate.
        /// </summary>
        ProgressDialog _progDialog = null;
        /// <summary>
        /// Static accumulated result set: the first page replaces it and later pages append to it,
        /// so it outlives any one instance of this activity.
        /// </summary>
        public static List<shop_brand> _azureList;
        /// <summary>
        /// Holds the page just fetched; displayList later points it at _azureList.
        /// </summary>
        public List<shop_brand> _superMarketList;
        public List<allShoppingList> _contentName;
        public allShoppingList rsNames = null;
        /// <summary>
        /// Static filter values shared across instances and assignable from other classes; an empty
        /// string means no filter.
        /// </summary>
        public static string area , alpha ;
        /// <summary>
        /// Button captions, derived in OnCreate from area and alpha.
        /// </summary>
        private string btnAreaText, btnAlphaText;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            // Initialises the Azure Mobile Services client platform before any call through
            // splashActivity.MobileService.
            Microsoft.WindowsAzure.MobileServices.CurrentPlatform.Init();
            
            new actionBarHandler(this);

            SetContentView(Resource.Layout.shopSuperMkts);
            // The dialog stays up until displayList finishes or a failure path hides it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();
            // Null and the "Area - All" choice both collapse to an empty filter with the default
            // caption, so getList never calls Replace on null; any other value becomes both the
            // filter and the button caption.
            if (area == "" || area == "Area - All" || area == null)
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }
            // Same normalisation for the letter filter, where "A - Z" means no letter filter.
            if (alpha == "" || alpha == "A - Z" || alpha == null)
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            checkInternet ch = new checkInternet();
            // When the connectivity test fails, no request is made; the dialog is hidden and a
            // message shown instead.
            if (ch.isInetPerfect(this, "connectivity"))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                ch.showMsgInternet(this);
            }
        }
        /// <summary>
        /// Being async void, callers cannot await it: the call returns at the first await and the
        /// list is updated later, when the response arrives.
        /// </summary>
        private async void getList()
        {
            // Request body: the current position, the listCount page window, and both filters with
            // each single quote doubled, e.g. "O'Neil" is sent as "O''Neil".
            var apiLifeParams = new Dictionary<string, string>
            {
                {"curlat", main._currentLatitude.ToString()},
                {"curlong", main._currentLongitude.ToString()},
                {"startno", listCount.startCount.ToString()},
                {"endno", listCount.endCount.ToString()},
                {"searchArea", area.Replace("'", "''")},
                {"searchAlpha", alpha.Replace("'", "''")},
            };
            IEnumerable<shop_brandS> IquerytableResults;
            // On any API failure the error is logged, the dialog hidden and the displayed list
            // left unchanged.
            try
            {
                IquerytableResults = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_brandS>>("shopsupermktapi", System.Net.Http.HttpMethod.Post, apiLifeParams);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page turns scroll loading off, so reaching the end stops issuing requests;
            // any results turn it back on.
            if (IquerytableResults.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _superMarketList = new List<shop_brand>();

            // Copies at most incCount records. When the page holds fewer, ElementAt past the end
            // throws and the catch ends the loop, so a page of 4 records with an incCount of 10
            // adds 4 items.
            for (int recordCount = 0; recordCount < listCount.incCount; recordCount++)
            {
               
                try
                {
                    shop_brand shopItem = new shop_brand();
                    
                    shopItem.id = IquerytableResults.ElementAt(recordCount).id;
                    shopItem.compid = IquerytableResults.ElementAt(recordCount).compid;
                    shopItem.shopBrandShoptitle = IquerytableResults.ElementAt(recordCount).shopBrandShoptitle;
                    shopItem.shopBrandShoplogo = IquerytableResults.ElementAt(recordCount).shopBrandShoplogo;
                    shopItem.appshopBrandShoplogo = IquerytableResults.ElementAt(recordCount).appshopBrandShoplogo;
                    shopItem.shopBrandShopdesc = IquerytableResults.ElementAt(recordCount).shopBrandShopdesc;
                    shopItem.shopBrandShopcontact = IquerytableResults.ElementAt(recordCount).shopBrandShopcontact;
                    shopItem.shopBrandShopfulldesc = IquerytableResults.ElementAt(recordCount).shopBrandShopfulldesc;
                    shopItem.hours = IquerytableResults.ElementAt(recordCount).hours;
                    shopItem.deals = IquerytableResults.ElementAt(recordCount).deals;
                    shopItem.location = IquerytableResults.ElementAt(recordCount).location;
                    shopItem.shoparea = IquerytableResults.ElementAt(recordCount).shoparea;
                    shopItem.contenttelno = IquerytableResults.ElementAt(recordCount).contenttelno;
                    shopItem.contentfaxno = IquerytableResults.ElementAt(recordCount).contentfaxno;
                    shopItem.shopemail = IquerytableResults.ElementAt(recordCount).shopemail;
                    shopItem.shopaltemail = IquerytableResults.ElementAt(recordCount).shopaltemail;
                    shopItem.shopgmapframe = IquerytableResults.ElementAt(recordCount).shopgmapframe;
                    shopItem.isclient = IquerytableResults.ElementAt(recordCount).isclient;
                    shopItem.isverified = IquerytableResults.ElementAt(recordCount).isverified;
                    shopItem.priorityno = IquerytableResults.ElementAt(recordCount).priorityno;
                    shopItem.sideadimage = IquerytableResults.ElementAt(recordCount).sideadimage;
                    shopItem.adimage = IquerytableResults.ElementAt(recordCount).adimage;
                    shopItem.ismobclient = IquerytableResults.ElementAt(recordCount).ismobclient;
                    shopItem.mob_priorityno = IquerytableResults.ElementAt(recordCount).mob_priorityno;
                    shopItem.loclat = IquerytableResults.ElementAt(recordCount).loclat;
                    shopItem.loclong = IquerytableResults.ElementAt(recordCount).loclong;
                    shopItem.shopkeyword = IquerytableResults.ElementAt(recordCount).shopkeyword;
                    shopItem.shopdescription = IquerytableResults.ElementAt(recordCount).shopdescription;
                    shopItem.shopweb = IquerytableResults.ElementAt(recordCount).shopweb;
                    shopItem.postalcode = IquerytableResults.ElementAt(recordCount).postalcode;
                    shopItem.bannerlinkurl = IquerytableResults.ElementAt(recordCount).bannerlinkurl;
                    _superMarketList.Add(shopItem);

                }
                catch (Exception err)
                {
                    Console.WriteLine(err.ToString());
                    break;
                }

            }
            // A startCount of 0 marks a fresh first page, which replaces the accumulated list;
            // later pages go after the rows already shown.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_superMarketList);
            }
            else
            {
                _azureList = _superMarketList;
            }
            // Only the holder is reset; displayList reassigns it to _azureList at once.
            _superMarketList = new List<shop_brand>();
            displayList();
        }
        /// <summary>
        /// Rebuilds every row from _azureList on each call and binds a new adapter, then positions
        /// the list, sets up the banner and buttons, and hides the dialog last.
        /// </summary>
        private void displayList()
        {
            // Shares the reference with _azureList rather than copying it.
            _superMarketList = _azureList;

            _contentName = new List<allShoppingList>();

            allShoppingList contentRow = new allShoppingList();

            // The loop variable shadows the rsNames field.
            foreach (var rsNames in _superMarketList)
            {
                contentRow = new allShoppingList();
                contentRow.contentName = rsNames.shopBrandShoptitle;
                contentRow.contentID = Convert.ToString(rsNames.compid);
                // The icon URL is fileServerURL followed by the app logo path, and the shop area
                // is shown through dealsText.
                contentRow.restIcon = splashActivity.fileServerURL + rsNames.appshopBrandShoplogo;
                contentRow.dealsText = rsNames.shoparea;
                // Distance to the shop's coordinates is kept both as display text and as a number.
                calculateDistance calcDist = new calculateDistance(rsNames.loclat, rsNames.loclong);
                contentRow.contentKms = calcDist.strDistance();
                contentRow.contentNoKms = calcDist.intDistance();
                _contentName.Add(contentRow);
            }

            listAdapter = new customShoppingAdapter(this, _contentName);
            ListView listView = FindViewById<ListView>(Resource.Id.shpAllList);
            listView.Adapter = listAdapter;
            // Removing before adding keeps exactly one handler per event, even though displayList
            // runs after every page load.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += new System.EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(listView_ItemClick);
            listView.Scroll -= listView_Scroll;
            listView.Scroll += new System.EventHandler<Android.Widget.AbsListView.ScrollEventArgs>(listView_Scroll);
            // After a load with results, the list jumps to index startCount - 1, e.g. index 10
            // when the new page starts at 11, instead of staying at the top of the new adapter.
            if (listCount.enableAutoScrollLoad)
            {
                listView.SetSelection(listCount.startCount - 1);
            }
            // The banner identifier is fixed for this screen.
            string bannerID = "BAN7";
            bool isTablet = false;
            WebView webviewImage = FindViewById<WebView>(Resource.Id.webViewAd);
            var displayMetrics = Resources.DisplayMetrics;
            int width = displayMetrics.WidthPixels;
            int height = displayMetrics.HeightPixels;
            float logicalDisplayDensity = Resources.DisplayMetrics.Density;
            // Converts 90 density-independent pixels to physical pixels, rounded to the nearest: a
            // density of 2.0 gives (int)180.5 = 180.
            webviewImage.LayoutParameters.Height = (int)(90 * logicalDisplayDensity + 0.5f);
            // A screen with density below 1.5 and at least 700 by 950 pixels is treated as a
            // tablet, gets a fixed 160-pixel banner and uses the tablet banner call.
            if (logicalDisplayDensity < 1.5  && width >= 700 && height >= 950)
            {
                isTablet = true;
                webviewImage.LayoutParameters.Height = 160;
            }
            adBannerHandler adb = new adBannerHandler();
            // The banner link is looked up before either display call uses the same identifier.
            adb.getAdbannerlink(bannerID);
            if (isTablet)
            {
                adb.showTabAdBanner(this, webviewImage, bannerID);
            }
            else
            {
                adb.showAdBanner(this, webviewImage, bannerID);
            }

            Button areaSearch = FindViewById<Button>(Resource.Id.searchAreaBtn);
            areaSearch.SetText(btnAreaText, TextView.BufferType.Normal);
            // Integer division runs first, so widths round down in steps of 100 pixels: a width of
            // 1080 gives 10 * 33 = 330 here and 10 * 28 = 280 for the letter button.
            areaSearch.LayoutParameters.Width = ((width / 100) * 33);
            areaSearch.Click -= areaSearch_Click;
            areaSearch.Click += areaSearch_Click;
            
            Button viewAll = FindViewById<Button>(Resource.Id.viewAllBtn);
            viewAll.LayoutParameters.Width = ((width / 100) * 33);
            viewAll.Click -= viewAll_Click;
            viewAll.Click += viewAll_Click;
            
            Button alphaSearch = FindViewById<Button>(Resource.Id.alphaSearchBtn);
            alphaSearch.SetText(btnAlphaText, TextView.BufferType.Normal);
            alphaSearch.LayoutParameters.Width = ((width / 100) * 28);
            alphaSearch.Click -= alphaSearch_Click;
            alphaSearch.Click += alphaSearch_Click;
            // The dialog is hidden only after the list, banner and buttons are all bound.
            _progDialog.Hide();
        }
        /// <summary>
        /// Turns off scroll loading, then tells comnsearch, through its static fields, which
        /// category and field to search, and opens it.
        /// </summary>
        private void areaSearch_Click(object sender, EventArgs e)
        {
            listCount.enableAutoScrollLoad = false;
            comnsearch.searchType = "SHOP";
            comnsearch.searchsubType = "Super Markets";
            comnsearch.searchField = "area";
            StartActivity(typeof(comnsearch));
        }
        /// <summary>
        /// Resets the page window and both filters, then starts a fresh instance whose OnCreate
        /// shows the default captions and loads from the first page; OnCreate reads the static
        /// fields, not these extras.
        /// </summary>
        private void viewAll_Click(object sender, EventArgs e)
        {
            listCount.startCount = 0;
            listCount.endCount = 0;
            listCount.enableAutoScrollLoad = true;
            Intent intent = new Intent();
            intent.SetClass(this, typeof(shopSuperMktList));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("searchArea", "");
            intent.PutExtra("searchAlpha", "");
            area = "";
            alpha = "";
            this.StartActivity(intent);
        }
        /// <summary>
        /// Same hand-off as areaSearch_Click, searching by letter instead of area.
        /// </summary>
        private void alphaSearch_Click(object sender, EventArgs e)
        {
            listCount.enableAutoScrollLoad = false;
            comnsearch.searchType = "SHOP";
            comnsearch.searchsubType = "Super Markets";
            comnsearch.searchField = "alpha";
            StartActivity(typeof(comnsearch));
        }
        /// <summary>
        /// Runs on every scroll event but loads only when the last visible row ends the current
        /// window and loading is enabled. With an incCount of 10 and an endCount of 20, reaching
        /// position 19 sets startCount to 21 and endCount to 30 before getList is called.
        /// </summary>
        private void listView_Scroll(object sender, Android.Widget.AbsListView.ScrollEventArgs e)
        {
            Android.Widget.AbsListView view = e.View;
            if ((view.LastVisiblePosition + 1 == listCount.endCount) && (listCount.enableAutoScrollLoad))
            {
                // A new dialog replaces the reference; displayList hides it once the page arrives.
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();

            }
        }
        
        /// <summary>
        /// Takes the typed row from the adapter and opens shopSuperMktView with its contentID,
        /// which holds the shop's compid as text; loadingAsyncClass is started with the loading
        /// text first.
        /// </summary>
        private void listView_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            var listing = listAdapter.GetItemAtPosition(e.Position);

            Intent intent = new Intent();
            new loadingAsyncClass(this, activitySpinner._loadingText).Execute();
            intent.SetClass(this, typeof(shopSuperMktView));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("contentID", listing.contentID);
            this.StartActivity(intent);
        }
        /// <summary>
        /// Finishes normally, notifies resumeService, then explicitly opens the Shopping section of
        /// commonHome.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
            Intent myIntent = new Intent();
            myIntent.SetClass(this, typeof(commonHome));
            myIntent.AddFlags(ActivityFlags.NewTask);
            myIntent.PutExtra("sectionType", "Shopping");
            this.StartActivity(myIntent);
        }
        /// <summary>
        /// Each lifecycle override calls the base first and then forwards the event to a new
        /// resumeService.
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
