/*
 * Shows a paged list of shopping malls fetched from Azure Mobile Services custom APIs, with
 * distance, a bottom ad banner and area, alphabet and reset filter buttons. OnCreate normalizes
 * the filters and checks connectivity, then calls getList, which posts the paging window and
 * filters to one of two APIs, copies the page and appends it to or replaces the static _azureList.
 * getList then calls getMallCatCount, which fetches per-mall category counts and finally calls
 * displayList to rebind the ListView and hide the progress dialog. Scrolling to the end of the
 * current window advances listCount and runs the same chain again. The static filters and the
 * accumulated list outlive any one instance of the activity. The classes at the end are the row
 * shapes the APIs return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.OS;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;



namespace mitaVo
{
    /// <summary>
    /// Label sets the title Android shows for this activity.
    /// </summary>
    [Activity(Label = "Shopping Centres")]    
    public class shopMallList : Activity
    {
        /// <summary>
        /// Replaced on every displayList call; listView_ItemClick reads the tapped row back from
        /// whichever adapter is current.
        /// </summary>
        private shoppingMallsMallList listAdapter;
        /// <summary>
        /// Shown in OnCreate and again on every scroll-triggered page load; displayList hides it on
        /// success and the catch blocks hide it on failure.
        /// </summary>
        private ProgressDialog _progDialog;
       
        /// <summary>
        /// Holds every page loaded so far and is static, so it outlives this instance; the first
        /// page (startCount 0) replaces it and later pages are appended.
        /// </summary>
        public static List<shop_Malls> _azureList;
        /// <summary>
        /// Scratch list for one page while it is copied, then pointed back at _azureList when the
        /// list is drawn.
        /// </summary>
        public List<shop_Malls> _MallsList;
        /// <summary>
        /// Display rows for the adapter, rebuilt from the whole accumulated list each time.
        /// </summary>
        public List<shpMallContentList> _contentName;
       
        public static List<shopcount> _azurecountList;
        List<shopcount> _countlist;
        
        public static List<t_mas_shopping_category> _azureCategoryList;
        public List<t_mas_shopping_category> _MallCategoryList;       
        /// <summary>
        /// Shared static result: getMallCategory and listView_ItemClick both overwrite it, and a
        /// value of 0 sends a tap to shopMallView.
        /// </summary>
        public static int count = 0;
        /// <summary>
        /// Per-mall category counts, replaced on every page load and searched by mallID when a row
        /// is tapped.
        /// </summary>
        public static List<mallsCategoriesCount> mallsCatCountList;
        
        public static List<t_trn_shopping_mall_stores> _azureStoreList;
        public List<t_trn_shopping_mall_stores> _MallStoreList;

       
        /// <summary>
        /// Static filter text, where "" means no area filter; OnCreate also treats null and "Area -
        /// All" as no filter.
        /// </summary>
        public static String area = "";
        /// <summary>
        /// Static alphabet filter, where "" means none; "A - Z" is normalized to "" in OnCreate.
        /// </summary>
        public static String alpha = "";
        public static String filtertype = "";
        public static string cattype = "";
        public static string catid = "";
        public static string mallid = "";
        
        /// <summary>
        /// Button captions derived in OnCreate and applied in displayList.
        /// </summary>
        String btnAreaText = "";
        String btnAlphaText = "";
        /// <summary>
        /// displayList runs once per loaded page, so this flag keeps the filter button Click
        /// lambdas from being added again; without it one tap would start the target activity once
        /// per page loaded.
        /// </summary>
        private bool _filterClicksAttached = false;
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            // Initializes the Azure Mobile Services Android platform support before any service
            // call below.
            CurrentPlatform.Init();
            actionBarHandler abh = new actionBarHandler(this);
            SetContentView(Resource.Layout.shopMallList);
            
            // Either extra may be missing, giving null; both are normalized to "" further down.
            cattype = Intent.GetStringExtra("cattype");
            filtertype = Intent.GetStringExtra("filterType");
            // Shown before any network work, so every exit path from loading must hide it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
           
            resumeService ros = new resumeService(this);

            ros.onCreate();          
            // Example: area "Area - All" becomes "" with caption "Area", while area "North" stays
            // a filter and becomes the caption.
            if (area == "" || area == null || area == "Area - All")
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }
            // Null filters become "" so the string comparison and Replace calls in getList cannot
            // throw on them.
            if (filtertype == null)
            { filtertype = ""; }
            if (cattype == null)
            { cattype = ""; }
            // Same rule as area: "A - Z", "" or null mean no letter filter, and the caption falls
            // back to "A - Z".
            if (alpha == "" || alpha == null || alpha == "A - Z")
            {
                btnAlphaText = "A - Z";
                alpha = "";

            }
            else
            {
                btnAlphaText = alpha;
            }


            // Without connectivity nothing is loaded; the dialog is hidden and a message shown, so
            // the list stays empty.
            checkInternet ci_main = new checkInternet();
            if (ci_main.isInetPerfect(this, "connectivity"))
            {
                getList();
 
            }
            else
            {
                _progDialog.Hide();
                ci_main.showMsgInternet(this);
            }
        }

        /// <summary>
        /// async void, so callers cannot await it or see its errors; the outer try catches any
        /// failure, logs it and hides the dialog so the spinner does not stay up.
        /// </summary>
        private async void getList()
        {
            try
            {
            // "Category" selects shopmallstoreapi, which also receives cattype; every other
            // filtertype uses shopmallapi without it.
            if (filtertype == "Category")
            {
                Dictionary<string, string> param = new Dictionary<string, string>();
                param.Add("curlat", main._currentLatitude.ToString());
                param.Add("curlong", main._currentLongitude.ToString());
                // The requested row window comes from listCount, which listView_Scroll advances
                // and the reset button zeroes.
                param.Add("startno", listCount.startCount.ToString());
                param.Add("endno", listCount.endCount.ToString());
                // Each single quote is doubled before sending, so "Men's" is sent as "Men''s".
                param.Add("cattype", cattype.Replace("'", "''"));
                param.Add("searchArea", area.Replace("'", "''"));
                param.Add("searchAlpha", alpha.Replace("'", "''"));


                var shopMallsList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_Malls>>("shopmallstoreapi", HttpMethod.Post, param);
                // An empty page turns off auto-loading so listView_Scroll stops requesting more;
                // any rows turn it back on.
                if (shopMallsList.Count() == 0)
                {
                    listCount.enableAutoScrollLoad = false;
                }
                else
                {
                    listCount.enableAutoScrollLoad = true;
                }
                shop_Malls shopMalls;
                _MallsList = new List<shop_Malls>();
                // Runs incCount times whatever the server returned; once i passes the end,
                // ElementAt throws, the catch logs it and break ends the copy. Example: incCount
                // 10 with 4 rows copies 4, and the fifth call ends the loop.
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        shopMalls = new shop_Malls();
                        shopMalls.id = shopMallsList.ElementAt(i).id;
                        shopMalls.compid = shopMallsList.ElementAt(i).compid;
                        shopMalls.shoptitle = shopMallsList.ElementAt(i).shoptitle;
                        shopMalls.shopLogo = shopMallsList.ElementAt(i).shopLogo;
                        
                        shopMalls.shopfulldesc = shopMallsList.ElementAt(i).shopfulldesc;
                        shopMalls.shopcontact = shopMallsList.ElementAt(i).shopcontact;
                        shopMalls.shopfulldesc = shopMallsList.ElementAt(i).shopfulldesc;
                        shopMalls.hours = shopMallsList.ElementAt(i).hours;
                        shopMalls.deals = shopMallsList.ElementAt(i).deals;
                        shopMalls.Location = shopMallsList.ElementAt(i).Location;
                        shopMalls.shoparea = shopMallsList.ElementAt(i).shoparea;
                        shopMalls.contenttelno = shopMallsList.ElementAt(i).contenttelno;
                        shopMalls.contentfaxno = shopMallsList.ElementAt(i).contentfaxno;
                        shopMalls.shopemail = shopMallsList.ElementAt(i).shopemail;
                        shopMalls.shopaltemail = shopMallsList.ElementAt(i).shopaltemail;
                        shopMalls.shopGmapframe = shopMallsList.ElementAt(i).shopGmapframe;
                        shopMalls.IsClient = shopMallsList.ElementAt(i).IsClient;
                        shopMalls.IsVerified = shopMallsList.ElementAt(i).IsVerified;
                        shopMalls.priorityno = shopMallsList.ElementAt(i).priorityno;
                        shopMalls.sideImage = shopMallsList.ElementAt(i).sideImage;
                        shopMalls.adimage = shopMallsList.ElementAt(i).adimage;
                        shopMalls.IsMobClient = shopMallsList.ElementAt(i).IsMobClient;
                        shopMalls.Mob_priorityno = shopMallsList.ElementAt(i).Mob_priorityno;
                        shopMalls.locLat = shopMallsList.ElementAt(i).locLat;
                        shopMalls.locLong = shopMallsList.ElementAt(i).locLong;
                        shopMalls.shopkeyword = shopMallsList.ElementAt(i).shopkeyword;
                        shopMalls.shopdescription = shopMallsList.ElementAt(i).shopdescription;
                        shopMalls.bannerlinkurl = shopMallsList.ElementAt(i).bannerlinkurl;
                        shopMalls.Location = shopMallsList.ElementAt(i).Location;
                        shopMalls.shoparea = shopMallsList.ElementAt(i).shoparea;
                        shopMalls.appshopLogo = shopMallsList.ElementAt(i).appshopLogo;
                        shopMalls.hours = shopMallsList.ElementAt(i).hours;
                        shopMalls.shopweb = shopMallsList.ElementAt(i).shopweb;
                        _MallsList.Add(shopMalls);


                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                        break;
                    }
                }


                // A later page (startCount above 0) is appended; the first page replaces the list,
                // so AddRange relies on a first page having set _azureList earlier.
                if (listCount.startCount > 0)
                {
                    _azureList.AddRange(_MallsList);

                }
                else
                {
                    _azureList = _MallsList;
                }

                // After a first page _azureList is this same list object, so a fresh list is
                // assigned to stop the two sharing it.
                _MallsList = new List<shop_Malls>();


                //Get Count
                getMallCatCount();
               

            }
           else
            {
                // Same flow as the category branch, but posts to shopmallapi without cattype.
                Dictionary<string, string> param = new Dictionary<string, string>();
                param.Add("curlat", main._currentLatitude.ToString());
                param.Add("curlong", main._currentLongitude.ToString());
                param.Add("startno", listCount.startCount.ToString());
                param.Add("endno", listCount.endCount.ToString());
                param.Add("searchArea", area.Replace("'", "''"));
                param.Add("searchAlpha", alpha.Replace("'", "''"));


                var shopMallsList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_Malls>>("shopmallapi", HttpMethod.Post, param);
                if (shopMallsList.Count() == 0)
                {
                    listCount.enableAutoScrollLoad = false;
                }
                else
                {
                    listCount.enableAutoScrollLoad = true;
                }
                shop_Malls shopMalls;
                _MallsList = new List<shop_Malls>();
                // Same truncation rule: copying stops at incCount rows or at the first missing
                // element.
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        shopMalls = new shop_Malls();
                        shopMalls.id = shopMallsList.ElementAt(i).id;
                        shopMalls.compid = shopMallsList.ElementAt(i).compid;
                        shopMalls.shoptitle = shopMallsList.ElementAt(i).shoptitle;
                        shopMalls.shopLogo = shopMallsList.ElementAt(i).shopLogo;
                        shopMalls.appshopLogo = shopMallsList.ElementAt(i).appshopLogo;
                        shopMalls.shopfulldesc = shopMallsList.ElementAt(i).shopfulldesc;
                        shopMalls.shopcontact = shopMallsList.ElementAt(i).shopcontact;
                        shopMalls.shopfulldesc = shopMallsList.ElementAt(i).shopfulldesc;
                        shopMalls.hours = shopMallsList.ElementAt(i).hours;
                        shopMalls.deals = shopMallsList.ElementAt(i).deals;
                        shopMalls.Location = shopMallsList.ElementAt(i).Location;
                        shopMalls.shoparea = shopMallsList.ElementAt(i).shoparea;
                        shopMalls.contenttelno = shopMallsList.ElementAt(i).contenttelno;
                        shopMalls.contentfaxno = shopMallsList.ElementAt(i).contentfaxno;
                        shopMalls.shopemail = shopMallsList.ElementAt(i).shopemail;
                        shopMalls.shopaltemail = shopMallsList.ElementAt(i).shopaltemail;
                        shopMalls.shopGmapframe = shopMallsList.ElementAt(i).shopGmapframe;
                        shopMalls.IsClient = shopMallsList.ElementAt(i).IsClient;
                        shopMalls.IsVerified = shopMallsList.ElementAt(i).IsVerified;
                        shopMalls.priorityno = shopMallsList.ElementAt(i).priorityno;
                        shopMalls.sideImage = shopMallsList.ElementAt(i).sideImage;
                        shopMalls.adimage = shopMallsList.ElementAt(i).adimage;
                        shopMalls.IsMobClient = shopMallsList.ElementAt(i).IsMobClient;
                        shopMalls.Mob_priorityno = shopMallsList.ElementAt(i).Mob_priorityno;
                        shopMalls.locLat = shopMallsList.ElementAt(i).locLat;
                        shopMalls.locLong = shopMallsList.ElementAt(i).locLong;
                        shopMalls.shopkeyword = shopMallsList.ElementAt(i).shopkeyword;
                        shopMalls.shopdescription = shopMallsList.ElementAt(i).shopdescription;
                        shopMalls.bannerlinkurl = shopMallsList.ElementAt(i).bannerlinkurl;
                        _MallsList.Add(shopMalls);


                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                        break;
                    }
                }


                // Same rule as above: the first page replaces the accumulated list and later pages
                // are appended.
                if (listCount.startCount > 0)
                {
                    _azureList.AddRange(_MallsList);

                }
                else
                {
                    _azureList = _MallsList;
                }

                _MallsList = new List<shop_Malls>();


                //Get Count
                getMallCatCount();
            }
            }
            catch (Exception e)
            {
                // A failure in either branch leaves the list as last drawn; only the dialog is
                // hidden.
                Console.WriteLine(e.ToString());
                _progDialog.Hide();
            }


        }

        /// <summary>
        /// Runs after every page fetch, and displayList is reached only through it, so the list is
        /// not redrawn until the counts arrive; if this call fails, the new page is never shown.
        /// </summary>
        private async void getMallCatCount()
        {
            try
            {
            // Replaced each time, so counts from an earlier load are dropped rather than merged.
            mallsCatCountList = new List<mallsCategoriesCount>();

            var countItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<mallsCategoriesCount>>("shopmallscatcountapi");

            // Copies only mallCatCount and mallID, the two fields listView_ItemClick looks up.
            foreach (var dt in countItems)
            {
                mallsCategoriesCount catCount = new mallsCategoriesCount();
                catCount.mallCatCount = dt.mallCatCount;
                catCount.mallID = dt.mallID;
                mallsCatCountList.Add(catCount);
            }

            //Load Page
            displayList();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                _progDialog.Hide();
            }
        }


        /// <summary>
        /// Redraws from all accumulated malls, not only the new page, then rebinds the list, banner
        /// and filter buttons and finally hides the dialog.
        /// </summary>
        private void displayList()
        {
            _MallsList = _azureList;

            _contentName = new List<shpMallContentList>();
            //declare list for content grid

            shpMallContentList cntList = new shpMallContentList();


            //iterate through list to store data into variables binded to the list
            foreach (shop_Malls row in _MallsList)
            {
                cntList = new shpMallContentList();
                cntList.shpCntName = row.shoptitle;
                cntList.shpCntID = Convert.ToString(row.compid);
                // appshopLogo falls back to "/images/applisticon.png" when empty, so a path is
                // always appended to fileServerURL.
                cntList.shpIcon = splashActivity.fileServerURL + row.appshopLogo;
                cntList.shpAreas = row.shoparea;

                //Get DISTANCE CALCULATION HERE
                calculateDistance cald = new calculateDistance(row.locLat, row.locLong);
                // calculateDistance measures from the row's locLat and locLong; the text form is
                // for display and the integer form is also kept on the row.
                cntList.contentKms = cald.strDistance();
                cntList.contentNoKms = cald.intDistance();
                _contentName.Add(cntList);
            }
            // A new adapter each call means the ListView shows the full accumulated list again.
            listAdapter = new shoppingMallsMallList(this, _contentName);


            ListView _listView = FindViewById<ListView>(Resource.Id.list);
            _listView.Adapter = listAdapter;

            // The same ListView persists across page loads, so handlers are removed before being
            // added; removing a handler that is not attached does nothing, and this keeps exactly
            // one of each.
            _listView.ItemClick -= listView_ItemClick;
            _listView.Scroll -= listView_Scroll;
            _listView.ItemClick += listView_ItemClick;
            _listView.Scroll += listView_Scroll;
            if (listCount.enableAutoScrollLoad)
            {
                // After the adapter is replaced, this moves the list back near the start of the
                // newly appended page instead of the top.
                _listView.SetSelection(listCount.startCount - 1);
            }
            String bannerID = "BAN7";
            Boolean isTabDevice = false;
            //Show Bottom Banner Area
            Android.Webkit.WebView adWebView = FindViewById<Android.Webkit.WebView>(Resource.Id.wvBottomAreaAdv);


            //check Device Type
            DisplayMetrics displayMetrics = this.Resources.DisplayMetrics;
            int no_of_width_pixels = displayMetrics.WidthPixels;
            int no_of_height_pixels = displayMetrics.HeightPixels;

            float scalefactor = this.Resources.DisplayMetrics.Density;

            // Converts 90 dp to pixels with rounding: at density 2.0 this is 180.5, stored as 180.
            adWebView.LayoutParameters.Height = (int)(90 * scalefactor + 0.5f);
            // Tablet heuristic: density below 1.5 with at least 700 by 950 pixels. Example:
            // density 1.0 at 800 by 1280 counts as a tablet and gets a fixed 160-pixel banner.
            if (scalefactor < 1.5 && no_of_width_pixels >= 700 && no_of_height_pixels >= 950)
            {
                //Tab Device
                isTabDevice = true;
                adWebView.LayoutParameters.Height = 160;
            }
            adBannerHandler abh = new adBannerHandler();
            // Fetches the link for this banner ID into adBannerHandler's static bannerLinkURL.
            abh.getAdbannerlink(bannerID);
            var bannerlinkurl = adBannerHandler.bannerLinkURL;

            // The tablet and phone banner display methods are chosen by the heuristic above.
            if (isTabDevice)
            {
                abh.showTabAdBanner(this, adWebView, bannerID);

            }
            else
            {
                abh.showAdBanner(this, adWebView, bannerID);
            }


            Button btnSearchAlpha = FindViewById<Button>(Resource.Id.btnSearchFilterAlpha);
            btnSearchAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            // Integer division happens first: 1080 pixels gives 1080 / 100 = 10, then 10 * 28 =
            // 280, not 302.
            btnSearchAlpha.LayoutParameters.Width = no_of_width_pixels / 100 * 28;
            // Attached only on the first draw; the caption and width are still refreshed every
            // time.
            if (!_filterClicksAttached)
            btnSearchAlpha.Click += (object e, EventArgs o) =>
            {
                // Auto-loading is turned off before leaving, then the comnsearch static fields are
                // set to say which filter to edit before that activity starts.
                listCount.enableAutoScrollLoad = false;
                comnsearch.searchType = "SHOP";
                comnsearch.searchsubType = "Malls";
                comnsearch.searchField = "alpha";
               
                StartActivity(typeof(comnsearch));
            };
           
            Button btnSearchArea = FindViewById<Button>(Resource.Id.btnSearchFilterArea);
            btnSearchArea.SetText(btnAreaText, TextView.BufferType.Normal);
            btnSearchArea.LayoutParameters.Width = no_of_width_pixels / 100 * 28;
            if (!_filterClicksAttached)
            btnSearchArea.Click += (object e, EventArgs o) =>
            {
                // Same as the alphabet button, but with searchField set to "area".
                listCount.enableAutoScrollLoad = false;
                comnsearch.searchType = "SHOP";
                comnsearch.searchsubType = "Malls";
                comnsearch.searchField = "area";

                StartActivity(typeof(comnsearch));
            };
            //Reset Filter
            Button btnSearchReset = FindViewById<Button>(Resource.Id.btnSearchFilterReset);
            btnSearchReset.LayoutParameters.Width = no_of_width_pixels / 100 * 28;
            if (!_filterClicksAttached)
            btnSearchReset.Click += (object e, EventArgs o) =>
            {
                // Reset clears paging and both static filters, then starts a new instance of this
                // activity. The intent carries no cattype or filterType extras, so the new
                // instance takes the shopmallapi branch.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;

                Intent i = new Intent();
                area = "";
                alpha = "";


                i.SetClass(this, typeof(shopMallList));

                i.AddFlags(ActivityFlags.NewTask);
                i.PutExtra("searchArea", "");
                i.PutExtra("searchAlpha", "");
                StartActivity(i);
            };
            // Set after the first attach so later page loads skip the three Click subscriptions.
            _filterClicksAttached = true;

            // Reached only after a successful load, redraw and banner setup.
            _progDialog.Hide();
        }

        /// <summary>
        /// Loads the next page when the last visible row reaches endCount. Example: with startCount
        /// 1, endCount 10 and incCount 10, the window becomes 11 to 20; endCount moves ahead at
        /// once, so repeated scroll events do not fire again until row 20 is reached.
        /// </summary>
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            var el = e.View;

            if ((el.LastVisiblePosition + 1) == listCount.endCount && listCount.enableAutoScrollLoad == true)
            {
                // A new dialog for each page load; displayList or a catch block hides it.
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                listCount.startCount = (listCount.endCount + 1);
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);

                getList();

            }
        }

        /// <summary>
        /// Returns the static count as getMallCategory left it.
        /// </summary>
        public async Task<int> getcount(string id)
        {
            await getMallCategory(id);
            return count;
        }

        public async Task getMallCategory(string id)
        {
            try
            {
                Dictionary<string, string> param = new Dictionary<string, string>();
                param.Add("id", id);


                // Count for one ID from shoptestapi: the last returned row's cnt wins, no rows
                // leaves count unchanged, and any exception sets it to 0.
                var countItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shopcount>>("shoptestapi", HttpMethod.Post, param);
                foreach (var dt in countItems)
                {
                    count = dt.cnt;
                }
            }
            catch
            {
                count = 0;
            }


        }

        /// <summary>
        /// Opens the tapped mall: malls with no category count, or a count of 0, go to shopMallView
        /// and the rest go to mallsHomeView, both with the mall's compid as contentID.
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            shpMallContentList item = listAdapter.GetItemAtPosition(e.Position);
            Intent i = new Intent();

            // Shows a loading indicator while the next activity starts.
            new loadingAsyncClass(this, activitySpinner._loadingText).Execute();

            try
            {
                // shpCntID is compid converted to a string and is matched as text against mallID;
                // when nothing matches, indexing the empty list throws and the catch sets 0.
                count = mallsCatCountList.Where(x => x.mallID == item.shpCntID).ToList()[0].mallCatCount;
                
            }
            catch
            {
                count = 0;

            }
            if (count == 0)
            {
                i.SetClass(this, typeof(shopMallView));
            }
            else
            {
                i.SetClass(this, typeof(mallsHomeView));
            }
           
            // NewTask is added to both targets; contentID carries the compid text.
            i.AddFlags(ActivityFlags.NewTask);
            i.PutExtra("contentID", item.shpCntID);
            StartActivity(i);

        }

        /// <summary>
        /// Each lifecycle override first calls the base method, then forwards the event to a new
        /// resumeService bound to this activity.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService ros = new resumeService(this);

            ros.onBack();

        }
        protected override void OnResume()
        {
            base.OnResume();
            resumeService ros = new resumeService(this);

            ros.onResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
            resumeService ros = new resumeService(this);

            ros.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            resumeService ros = new resumeService(this);

            ros.onStop();
        }

    }


    // Data Table Creation ------------------>
    public class shop_Malls
    {
        private string _shopLogo;
        private string _appshopLogo;
        private string _shopTitle;
        private string _shopdesc;
        private string _shopcontact;
        private string _shopfulldesc;
        private string _hours;
        private string _deals;
        private string _Location;
        private string _shoparea;
        private string _contentfaxno;
        private string _telNo;
        private string _shopemail;
        private string _shopaltemail;
        private string _shopGmapframe;
        private bool _isverified;
        private bool _isclient;
        private int _priorityNo;
        private string _sideimage;
        private bool _ismobclient;
        private int _mobpriorityno;
        private double _loclat;
        private double _loclong;
        private string _shopkeyword;
        private string _shopdescription;
        private string _shopweb;
        public string id { get; set; }
        public int compid { get; set; }
        /// <summary>
        /// Empty or null logo values read back as fixed image paths, so callers always get a path
        /// to append to a server URL.
        /// </summary>
        public string shopLogo { get { if (string.IsNullOrEmpty(_shopLogo)) return "/images/appdetailviewicon.png"; else return _shopLogo; } set { _shopLogo = value; } }
        public string appshopLogo { get { if (string.IsNullOrEmpty(_appshopLogo)) return "/images/applisticon.png"; else return _appshopLogo; } set { _appshopLogo = value; } }
        /// <summary>
        /// String properties read back "" for null or empty, so consumers never see null; the
        /// setters store the raw value.
        /// </summary>
        public string shoptitle { get { if (string.IsNullOrEmpty(_shopTitle)) return ""; else return _shopTitle; } set { _shopTitle = value; } }
        public string shop { get { if (string.IsNullOrEmpty(_shopdesc)) return ""; else return _shopdesc; } set { _shopdesc = value; } }
        public string shopcontact { get { if (string.IsNullOrEmpty(_shopcontact)) return ""; else return _shopcontact; } set { _shopcontact = value; } }
        public string shopfulldesc { get { if (string.IsNullOrEmpty(_shopfulldesc)) return ""; else return _shopfulldesc; } set { _shopfulldesc = value; } }
        public string hours { get { if (string.IsNullOrEmpty(_hours)) return ""; else return _hours; } set { _hours = value; } }
        public string deals { get { if (string.IsNullOrEmpty(_deals)) return "";else return _deals; } set { _deals = value; } }
        public string Location { get { if (string.IsNullOrEmpty(_Location)) return "";else return _Location; } set { _Location = value; } }
        public string shoparea { get { if (string.IsNullOrEmpty(_shoparea)) return "";else return _shoparea; } set { _shoparea = value; } }
        public string contentfaxno { get { if (string.IsNullOrEmpty(_contentfaxno)) return "";else return _contentfaxno; } set { _contentfaxno = value; } }
        public string contenttelno { get { if (string.IsNullOrEmpty(_telNo)) return "";else return _telNo; } set { _telNo = value; } }
        public string shopemail { get { if (string.IsNullOrEmpty(_shopemail)) return ""; else return _shopemail; } set { _shopemail = value; } }
        public string shopaltemail { get { if (string.IsNullOrEmpty(_shopaltemail)) return ""; else return _shopaltemail; } set { _shopaltemail = value; } }
        public string shopGmapframe { get { if (string.IsNullOrEmpty(_shopGmapframe)) return ""; else return _shopGmapframe; } set { _shopGmapframe = value; } }
        /// <summary>
        /// Flags, priorities and coordinates are value types and are returned without any fallback.
        /// </summary>
        public bool IsVerified { get { return _isverified; } set { _isverified = value; } }
        public bool IsClient { get { return _isclient; } set { _isclient = value; } }
        public int priorityno { get { return _priorityNo; } set { _priorityNo = value; } }
        public string sideImage{ get { if (string.IsNullOrEmpty(_sideimage)) return ""; else return _sideimage;} set { _sideimage = value; } }
        public bool IsMobClient { get { return _ismobclient; } set { _ismobclient = value; } }
        public int Mob_priorityno { get { return _mobpriorityno; } set { _mobpriorityno = value; } }
        /// <summary>
        /// locLat and locLong feed calculateDistance when displayList builds each row.
        /// </summary>
        public double locLat { get { return _loclat; } set { _loclat = value; } }
        public double locLong { get { return _loclong; } set { _loclong = value; } }
        public string shopkeyword { get { if (string.IsNullOrEmpty(_shopkeyword)) return ""; else return _shopkeyword; } set { _shopkeyword = value; } }
        public string shopdescription { get { if (string.IsNullOrEmpty(_shopdescription)) return ""; else return _shopdescription; } set { _shopdescription = value; } }
        public string shopweb { get { if (string.IsNullOrEmpty(_shopweb)) return "";else return _shopweb;} set { _shopweb = value; } }
        private string _adimage;
        public string adimage { get { if (string.IsNullOrEmpty(_adimage)) return ""; else return _adimage; } set { _adimage = value; } }
        
        //Additional
        private string _bannerlinkurl;
        public string bannerlinkurl { get { if (string.IsNullOrEmpty(_bannerlinkurl)) return ""; else return _bannerlinkurl; } set { _bannerlinkurl = value; } }
    }

    /// <summary>
    /// Row shape for shoptestapi; getMallCategory reads only cnt.
    /// </summary>
    public class shopcount
    {
        public string id { get; set; }
        public int cnt { get; set; }
        public string mallid { get; set; }
    }

    /// <summary>
    /// Category row with the same "" fallback for its string properties as shop_Malls.
    /// </summary>
    public class t_mas_shopping_category
    {
        public string id { get; set; }
        public int sno { get; set; }
        private string _CatId;
        private string _catDesc;
        private string _mallID;
        private bool _isDine;
        private bool _isEntertain;

        public string CatId { get { if (string.IsNullOrEmpty(_CatId)) return ""; else return _CatId; } set { _CatId = value; } }
        public string catDesc { get { if (string.IsNullOrEmpty(_catDesc)) return ""; else return _catDesc; } set { _catDesc = value; } }
        public string mallID { get { if (string.IsNullOrEmpty(_mallID)) return ""; else return _mallID; } set { _mallID = value; } }
        public bool isDine { get { return _isDine; } set { _isDine = value; } }
        public bool isEntertain { get { return _isEntertain; } set { _isEntertain = value; } }
    }
}
