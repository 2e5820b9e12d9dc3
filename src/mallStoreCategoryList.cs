/*
 * Shows either the categories of one shopping mall or its stores as a list, fetched page by page
 * from the Azure Mobile Services custom API shopmallstoreapi, and ends with a small data contract
 * type. OnCreate copies the filter, area, category and mall IDs from the Intent into static
 * fields, shows a progress dialog and calls getList. getList posts those values with the paging
 * bounds from listCount, then appends the reply to a static list or replaces it.
 * displayCategoryList or displayStoresList then rebuilds the adapter and banner, and hides the
 * dialog. Scrolling to the last loaded row advances listCount and calls getList again. Tapping a
 * category reopens this activity for that category's stores, and tapping a store opens
 * mallStoreView.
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
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
using Java.IO;
using System.Net.Http;
using Android.Webkit;
using Android.Graphics.Drawables;
using Android.Graphics;
using System.Runtime.Serialization;

namespace mitaVo
{
    /// <summary>
    /// Fetched rows are kept in static lists and the filters in static strings, so every instance
    /// of this activity reads and overwrites the same values, including the one it starts for a
    /// category's stores.
    /// </summary>
    [Activity(Label = "Shopping Malls Category")]
    public class mallStoreCategoryList : Activity
    {
        /// <summary>
        /// Rebuilt on every page load from _contentName; listView_ItemClick reads the tapped row
        /// back through it.
        /// </summary>
        private shoppingMallsMallList listAdapter;
        /// <summary>
        /// Shown in OnCreate and again before each extra page in listView_Scroll; it is hidden by
        /// the display methods, by getList's outer catch, or when there is no connection.
        /// </summary>
        private ProgressDialog _progDialog;

        public static List<shop_Malls> _azureList;
        public List<shop_Malls> _MallsList;
        public List<shpMallContentList> _contentName;

        public static List<shopcount> _azurecountList;
        private List<shopcount> _countlist;

        /// <summary>
        /// Holds every category page loaded so far: it is replaced when listCount.startCount is 0
        /// and appended to otherwise.
        /// </summary>
        public static List<t_mas_shopping_category> _azureCategoryList;
        public List<t_mas_shopping_category> _MallCategoryList;

        public static int count;

        /// <summary>
        /// Store counterpart of _azureCategoryList, filled by the DINING, DININGSTORES, SALES,
        /// STORES, CINEMA and CATSTORES paths with the same replace-or-append rule.
        /// </summary>
        public static List<t_trn_shopping_mall_stores> _azureStoreList;
        public List<t_trn_shopping_mall_stores> _MallStoreList;

        /// <summary>
        /// Search filters sent with each request; OnCreate normalises area and alpha so neither is
        /// null by the time getList escapes them.
        /// </summary>
        public static string area;
        public static string alpha;
        public static string filtertype;
        public static string cattype;
        public static string catid;
        public static string mallid;

        /// <summary>
        /// Captions for the alpha and area buttons, set in OnCreate and applied in
        /// displayStoresList.
        /// </summary>
        string btnAreaText;
        string btnAlphaText;
        /// <summary>
        /// Becomes true once displayStoresList has attached the filter button handlers, so later
        /// pages don't stack more anonymous delegates that -= could not remove.
        /// </summary>
        bool filterClicksSet;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initialises the Azure Mobile Services platform support before getList uses
            // splashActivity.MobileService.
            CurrentPlatform.Init();

            new actionBarHandler(this);
			SetContentView (Resource.Layout.shopMallStoreList);

            // The filter extra decides which request and display path getList takes; tempID
            // becomes catid, which only the CATSTORES request sends.
            filtertype = Intent.GetStringExtra("filter");
            area = Intent.GetStringExtra("searchArea");
            // alpha is reset here rather than read from the Intent, so the check below always
            // takes its first branch and the caption becomes A - Z.
            alpha = "";
            cattype = Intent.GetStringExtra("cattype");
            mallid = Intent.GetStringExtra("id");
            catid = Intent.GetStringExtra("tempID");

            // The dialog stays up until a display method or an error path hides it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            if (filtertype == null || filtertype == "")
            {
                filtertype = "";
            }

            // Area - All counts as no filter: the button shows Area and an empty searchArea is
            // sent.
            if (area == "" || area == null || area == "Area - All")
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                // Any other area is both shown on the button and sent as the filter.
                btnAreaText = area;
            }

            if (alpha == "" || alpha == null || alpha == "A - Z")
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            checkInternet _axTest = new checkInternet();

            // Without a connection nothing is fetched; the dialog is closed and checkInternet
            // shows its message instead.
            if (_axTest.isInetPerfect(this, "connectivity"))
            {
                // Both branches call getList, which reads the filters from the static fields
                // itself.
                if ((area == null || area == "") && (alpha == null || alpha == ""))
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
                _axTest.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Posts the current filters and page bounds to shopmallstoreapi and decodes the reply as
        /// categories or stores, depending on filtertype. It then merges the page into the matching
        /// static list and redraws. Being async void, it can't pass failures to its caller, so the
        /// outer catch logs them and hides the dialog. A filtertype outside the listed values sends
        /// nothing, and the dialog stays up.
        /// </summary>
        async void getList()
        {
            try
            {
            if (filtertype == "CAT")
            {
                Dictionary<string, string> _axparam = new Dictionary<string, string>();
                // Location and paging bounds go as strings; startCount and endCount give the range
                // of rows requested, and listView_Scroll advances them.
                _axparam.Add("curlat", main._currentLatitude.ToString());
                _axparam.Add("curlong", main._currentLongitude.ToString());
                _axparam.Add("startno", listCount.startCount.ToString());
                _axparam.Add("endno", listCount.endCount.ToString());
                // Each single quote is doubled before sending, so Men's goes as Men''s. A null
                // cattype throws here, and the outer catch handles it.
                _axparam.Add("cattype", cattype.Replace("'", "''"));
                _axparam.Add("searchArea", area.Replace("'", "''"));
                _axparam.Add("searchAlpha", alpha.Replace("'", "''"));
                _axparam.Add("mallid", mallid);

                // The await runs the request while the query is built; the select into anonymous
                // objects is evaluated lazily inside the foreach below.
                var _axResult = (from _axdata in
                                     await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_shopping_category>>("shopmallstoreapi", HttpMethod.Post, _axparam)
                                 select new
                                 {
                                     _axdata.id,
                                     _axdata.sno,
                                     _axdata.CatId,
                                     _axdata.catDesc,
                                     _axdata.mallID,
                                     _axdata.isDine,
                                     _axdata.isEntertain,
                                     
                                 }); ;

                _MallCategoryList = new List<t_mas_shopping_category>();

                foreach (var item in _axResult)
                {
                    // A failure while copying one row stops the copy but keeps the rows already
                    // added, so a partial page is still merged and shown.
                    try
                    {
                        t_mas_shopping_category _axTemp = new t_mas_shopping_category();
                        _axTemp.id = item.id;
                        _axTemp.sno = item.sno;
                        _axTemp.CatId = item.CatId;
                        _axTemp.catDesc = item.catDesc;
                        _axTemp.mallID = item.mallID;
                        _axTemp.isDine = item.isDine;
                        _axTemp.isEntertain = item.isEntertain;

                        _MallCategoryList.Add(_axTemp);
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex.ToString());
                        break;
                    }
                }


                // A startCount above 0 marks a follow-on page, which is appended; otherwise the
                // list is replaced, for example after the All button sets startCount to 0.
                if (listCount.startCount > 0)
                {
                    _azureCategoryList.AddRange(_MallCategoryList);
                }
                else
                {
                    _azureCategoryList = _MallCategoryList;
                }

                // Detaches the instance field from the list the static field now holds;
                // displayCategoryList points it back at the static list.
                _MallCategoryList = new List<t_mas_shopping_category>();

                displayCategoryList();
            }
            else
            {
                // These five filters send the same parameters as the CAT path, but the reply is
                // decoded as stores.
                if (filtertype == "DINING" || filtertype == "DININGSTORES" || filtertype == "SALES" || filtertype == "STORES" || filtertype == "CINEMA")
                {
                    Dictionary<string, string> _axparam = new Dictionary<string, string>();
                    _axparam.Add("curlat", main._currentLatitude.ToString());
                    _axparam.Add("curlong", main._currentLongitude.ToString());
                    _axparam.Add("startno", listCount.startCount.ToString());
                    _axparam.Add("endno", listCount.endCount.ToString());
                    _axparam.Add("cattype", cattype.Replace("'", "''"));
                    _axparam.Add("searchArea", area.Replace("'", "''"));
                    _axparam.Add("searchAlpha", alpha.Replace("'", "''"));
                    _axparam.Add("mallid", mallid);

                    var _axResult = (from _axdata in
                                         await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_trn_shopping_mall_stores>>("shopmallstoreapi", HttpMethod.Post, _axparam)
                                     select new
                                     {
                                         _axdata.id,
                                         _axdata.sno,
                                         _axdata.mallID,
                                         _axdata.storeName,
                                         _axdata.storeLogo,
                                         _axdata.storeDesc,
                                         _axdata.storeTelNo,
                                         _axdata.storeTelNo2,
                                         _axdata.storeFaxNo,
                                         _axdata.storeEmail,
                                         _axdata.storeAltEmail,
                                         _axdata.storeGmapframe,
                                         _axdata.IsClient,
                                         _axdata.IsVerified,
                                         _axdata.sideBanner,
                                         _axdata.downBanner,
                                         _axdata.ismobclient,
                                         _axdata.bannerLink,
                                         _axdata.locLat,
                                         _axdata.locLong,
                                         _axdata.location,
                                         _axdata.shoparea,
                                         _axdata.appshopLogo,
                                         _axdata.hours,
                                         _axdata.shopweb
                                     });

                    _MallStoreList = new List<t_trn_shopping_mall_stores>();

                    foreach (var item in _axResult)
                    {
                        try
                        {
                            t_trn_shopping_mall_stores _axTemp = new t_trn_shopping_mall_stores();
                            _axTemp.id = item.id;
                            _axTemp.sno = item.sno;
                            _axTemp.mallID = item.mallID;
                            _axTemp.storeName = item.storeName;
                            _axTemp.storeLogo = item.storeLogo;
                            _axTemp.storeDesc = item.storeDesc;
                            _axTemp.storeTelNo = item.storeTelNo;
                            _axTemp.storeTelNo2 = item.storeTelNo2;
                            _axTemp.storeFaxNo = item.storeFaxNo;
                            _axTemp.storeEmail = item.storeEmail;
                            _axTemp.storeAltEmail = item.storeAltEmail;
                            _axTemp.storeGmapframe = item.storeGmapframe;
                            _axTemp.IsClient = item.IsClient;
                            _axTemp.IsVerified = item.IsVerified;
                            _axTemp.sideBanner = item.sideBanner;
                            _axTemp.downBanner = item.downBanner;
                            _axTemp.ismobclient = item.ismobclient;
                            _axTemp.bannerLink = item.bannerLink;
                            _axTemp.locLat = item.locLat;
                            _axTemp.locLong = item.locLong;
                            _axTemp.location = item.location;
                            _axTemp.shoparea = item.shoparea;
                            _axTemp.appshopLogo = item.appshopLogo;
                            _axTemp.hours = item.hours;
                            _axTemp.shopweb = item.shopweb;

                            _MallStoreList.Add(_axTemp);
                        }
                        catch (Exception ex)
                        {
                            System.Console.WriteLine(ex.ToString());
                            break;
                        }
                    }

                    if (listCount.startCount > 0)
                    {
                        _azureStoreList.AddRange(_MallStoreList);
                    }
                    else
                    {
                        _azureStoreList = _MallStoreList;
                    }

                    _MallStoreList = new List<t_trn_shopping_mall_stores>();

                    displayStoresList();

                }
                else if (filtertype == "CATSTORES")
                {
                    Dictionary<string, string> _axparam = new Dictionary<string, string>();
                    _axparam.Add("curlat", main._currentLatitude.ToString());
                    _axparam.Add("curlong", main._currentLongitude.ToString());
                    _axparam.Add("startno", listCount.startCount.ToString());
                    _axparam.Add("endno", listCount.endCount.ToString());
                    _axparam.Add("cattype", cattype.Replace("'", "''"));
                    _axparam.Add("searchArea", area.Replace("'", "''"));
                    _axparam.Add("searchAlpha", alpha.Replace("'", "''"));
                    _axparam.Add("mallid", mallid);
                    // Only this path adds catid: the category picked in the CAT list, passed in as
                    // tempID.
                    _axparam.Add("catid", catid);


                    var _axResult = (from _axdata in
                                         await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_trn_shopping_mall_stores>>("shopmallstoreapi", HttpMethod.Post, _axparam)
                                     select new
                                     {
                                         _axdata.id,
                                         _axdata.sno,
                                         _axdata.mallID,
                                         _axdata.storeName,
                                         _axdata.storeLogo,
                                         _axdata.storeDesc,
                                         _axdata.storeTelNo,
                                         _axdata.storeTelNo2,
                                         _axdata.storeFaxNo,
                                         _axdata.storeEmail,
                                         _axdata.storeAltEmail,
                                         _axdata.storeGmapframe,
                                         _axdata.IsClient,
                                         _axdata.IsVerified,
                                         _axdata.sideBanner,
                                         _axdata.downBanner,
                                         _axdata.ismobclient,
                                         _axdata.bannerLink,
                                         _axdata.locLat,
                                         _axdata.locLong,
                                         _axdata.location,
                                         _axdata.shoparea,
                                         _axdata.appshopLogo,
                                         _axdata.hours,
                                         _axdata.shopweb
                                     });

                    _MallStoreList = new List<t_trn_shopping_mall_stores>();

                    foreach (var item in _axResult)
                    {
                        try
                        {
                            t_trn_shopping_mall_stores _axTemp = new t_trn_shopping_mall_stores();
                            _axTemp.id = item.id;
                            _axTemp.sno = item.sno;
                            _axTemp.mallID = item.mallID;
                            _axTemp.storeName = item.storeName;
                            _axTemp.storeLogo = item.storeLogo;
                            _axTemp.storeDesc = item.storeDesc;
                            _axTemp.storeTelNo = item.storeTelNo;
                            _axTemp.storeTelNo2 = item.storeTelNo2;
                            _axTemp.storeFaxNo = item.storeFaxNo;
                            _axTemp.storeEmail = item.storeEmail;
                            _axTemp.storeAltEmail = item.storeAltEmail;
                            _axTemp.storeGmapframe = item.storeGmapframe;
                            _axTemp.IsClient = item.IsClient;
                            _axTemp.IsVerified = item.IsVerified;
                            _axTemp.sideBanner = item.sideBanner;
                            _axTemp.downBanner = item.downBanner;
                            _axTemp.ismobclient = item.ismobclient;
                            _axTemp.bannerLink = item.bannerLink;
                            _axTemp.locLat = item.locLat;
                            _axTemp.locLong = item.locLong;
                            _axTemp.location = item.location;
                            _axTemp.shoparea = item.shoparea;
                            _axTemp.appshopLogo = item.appshopLogo;
                            _axTemp.hours = item.hours;
                            _axTemp.shopweb = item.shopweb;

                            _MallStoreList.Add(_axTemp);
                        }
                        catch (Exception ex)
                        {
                            System.Console.WriteLine(ex.ToString());
                            break;
                        }
                    }

                    if (listCount.startCount > 0)
                    {
                        _azureStoreList.AddRange(_MallStoreList);
                    }
                    else
                    {
                        _azureStoreList = _MallStoreList;
                    }

                    _MallStoreList = new List<t_trn_shopping_mall_stores>();

                    displayStoresList();
                }
            }
            }
            catch (Exception ex)
            {
                // Catches failures from the request and from any step before a display method
                // hides the dialog, including a null filter string.
                System.Console.WriteLine(ex.ToString());
                _progDialog.Hide();
            }
        }

        /// <summary>
        /// Turns every category loaded so far into rows for shoppingMallsMallList, wires the list
        /// events, sizes and loads the top banner, removes the filter row and hides the dialog.
        /// </summary>
        private void displayCategoryList()
        {
            // Uses the whole accumulated static list, not just the last page, because the adapter
            // is rebuilt from scratch each time.
            _MallCategoryList = _azureCategoryList;

            _contentName = new List<shpMallContentList>();
            shpMallContentList _axTemp = new shpMallContentList();

            foreach (var item in _MallCategoryList)
            {
                _axTemp = new shpMallContentList();
                _axTemp.shpCntName = item.catDesc;
                // shpOrder carries CatId; listView_ItemClick sends it as tempID when it opens the
                // category's stores.
                _axTemp.shpCntID = Convert.ToString(item.mallID);
                _axTemp.shpOrder = Convert.ToString(item.CatId);
                // Every category row gets the same icon from the file server.
                _axTemp.shpIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                _contentName.Add(_axTemp);
            }

            listAdapter = new shoppingMallsMallList(this, _contentName);

            var _axListView = FindViewById<ListView>(Resource.Id.venueFood_List_new);
            _axListView.Adapter = listAdapter;
            // This method runs after every page on the same ListView, so the handlers are removed
            // first to keep one subscription each; otherwise a single tap would start several
            // activities.
            _axListView.ItemClick -= listView_ItemClick;
            _axListView.Scroll -= listView_Scroll;
            _axListView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            _axListView.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);

            // The new adapter would start at the top, so the view jumps to position startCount - 1
            // after a page is appended, for example to 20 when startCount is 21.
            if (listCount.enableAutoScrollLoad)
            {
                _axListView.SetSelection(listCount.startCount - 1);
            }

            string _axBannerID = "BAN7";
            bool _axTabUI = false;

            var _axBanner1 = FindViewById<WebView>(Resource.Id.shpUpBanner);

            Android.Util.DisplayMetrics _axScreenres = this.Resources.DisplayMetrics;
            int _axwidthPixels = _axScreenres.WidthPixels;
            int _axheightPixels = _axScreenres.HeightPixels;
            float _axScreenDensity = this.Resources.DisplayMetrics.Density;
            // Converts 90 dp to pixels and rounds: density 2.0 gives 180.5, which is stored as
            // 180.
            _axBanner1.LayoutParameters.Height = (int)((90 * _axScreenDensity) + 0.5f);

            // Low density with a large pixel size is treated as a tablet: density 1.0 at 800 by
            // 1280 gets a fixed 160-pixel banner and the tablet banner call.
            if (_axScreenDensity < 1.5 && _axwidthPixels >= 700 && _axheightPixels >= 950)
            {
                _axTabUI = true;
                _axBanner1.LayoutParameters.Height = 160;
            }

            adBannerHandler _axbannerHandler = new adBannerHandler();
            // Looks up the link for this banner ID before one of the show calls loads the banner
            // into the WebView.
            _axbannerHandler.getAdbannerlink(_axBannerID);
            string _axbannerlink = adBannerHandler.bannerLinkURL;

            if (_axTabUI)
            {
                _axbannerHandler.showTabAdBanner(this, _axBanner1, _axBannerID);
            }
            else
            {
                _axbannerHandler.showAdBanner(this, _axBanner1, _axBannerID);
            }



            // The category view has no area or alpha filters, so their row is removed from the
            // table.
            var _axTableLayout = FindViewById<TableLayout>(Resource.Id.venueFoodtable);
            TableRow _axRowIdView = FindViewById<TableRow>(Resource.Id.shopStoreFilter);
            _axTableLayout.RemoveView(_axRowIdView);




            _progDialog.Hide();
        }

        /// <summary>
        /// Follows the same flow as displayCategoryList but for stores. Each row also carries the
        /// store's area and distance, and the alpha, area and All filter buttons are captioned,
        /// sized and wired.
        /// </summary>
        private void displayStoresList()
        {
            _MallStoreList = _azureStoreList;

            _contentName = new List<shpMallContentList>();
            shpMallContentList _axTemp = new shpMallContentList();

            foreach (var item in _MallStoreList)
            {
                _axTemp = new shpMallContentList();
                _axTemp.shpCntName = item.storeName;
                // shpCntID holds the store id, which listView_ItemClick passes to mallStoreView.
                _axTemp.shpCntID = Convert.ToString(item.id);
                _axTemp.shpIcon = splashActivity.fileServerURL + item.appshopLogo;
                _axTemp.shpIcon = splashActivity.fileServerURL + item.storeLogo;
                _axTemp.shpAreas = item.shoparea;

                // calculateDistance works from the store's coordinates; the row keeps both its
                // text result and its integer result.
                calculateDistance _axkm = new calculateDistance(item.locLat,item.locLong);

                _axTemp.contentKms = _axkm.strDistance();
                _axTemp.contentNoKms = _axkm.intDistance();

                _contentName.Add(_axTemp);
            }

            listAdapter = new shoppingMallsMallList(this, _contentName);

            var _axListView = FindViewById<ListView>(Resource.Id.venueFood_List_new);
            _axListView.Adapter = listAdapter;
            _axListView.ItemClick -= listView_ItemClick;
            _axListView.Scroll -= listView_Scroll;
            _axListView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            _axListView.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);

            if (listCount.enableAutoScrollLoad)
            {
                _axListView.SetSelection(listCount.startCount - 1);
            }

            string _axBannerID = "BAN7";
            bool _axTabUI = false;

            var _axBanner1 = FindViewById<WebView>(Resource.Id.shpUpBanner);

            Android.Util.DisplayMetrics _axScreenres = this.Resources.DisplayMetrics;
            int _axwidthPixels = _axScreenres.WidthPixels;
            int _axheightPixels = _axScreenres.HeightPixels;
            float _axScreenDensity = this.Resources.DisplayMetrics.Density;
            _axBanner1.LayoutParameters.Height = (int)((90 * _axScreenDensity) + 0.5f);

            if (_axScreenDensity < 1.5 && _axwidthPixels >= 700 && _axheightPixels >= 950)
            {
                _axTabUI = true;
                _axBanner1.LayoutParameters.Height = 160;
            }

            adBannerHandler _axbannerHandler = new adBannerHandler();
            _axbannerHandler.getAdbannerlink(_axBannerID);
            string _axbannerlink = adBannerHandler.bannerLinkURL;

            if (_axTabUI)
            {
                _axbannerHandler.showTabAdBanner(this, _axBanner1, _axBannerID);
            }
            else
            {
                _axbannerHandler.showAdBanner(this, _axBanner1, _axBannerID);
            }

            Button _axalpha = FindViewById<Button>(Resource.Id.btnShopByAlphaList);
            // The caption comes from OnCreate and is A - Z whenever alpha is empty.
            _axalpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            ViewGroup.LayoutParams _axparamsalpha = _axalpha.LayoutParameters;
            // Integer division truncates before scaling, so a 1080-pixel screen gives 10 * 28 =
            // 280 pixels rather than 302.
            _axparamsalpha.Width = (_axwidthPixels / 100) * 28;

            // Anonymous delegates can't be removed later, so filterClicksSet limits this wiring to
            // the first call.
            if (!filterClicksSet) _axalpha.Click += delegate
            {
                // Auto-loading is switched off before the search screen opens; comnsearch takes
                // its mode from these static fields.
                listCount.enableAutoScrollLoad = false;
                comnsearch.searchType = "SHOP";
                comnsearch.searchsubType = "Malls";
                comnsearch.searchField = "alpha";
                StartActivity(typeof(comnsearch));
            };

            Button _axArea = FindViewById<Button>(Resource.Id.btnShopByAreaList);
            _axArea.SetText(btnAreaText, TextView.BufferType.Normal);
            ViewGroup.LayoutParams _axparamsArea = _axArea.LayoutParameters;
            _axparamsArea.Width = (_axwidthPixels / 100) * 28;

            if (!filterClicksSet) _axArea.Click += delegate
            {
                listCount.enableAutoScrollLoad = false;
                comnsearch.searchType = "SHOP";
                comnsearch.searchsubType = "Malls";
                comnsearch.searchField = "area";
                StartActivity(typeof(comnsearch));
            };

            // Fetched as a Button, but only its size and click are used, so a View reference is
            // enough.
            View _axlist = FindViewById<Button>(Resource.Id.btnShopAllList);
            ViewGroup.LayoutParams _axparamsAll = _axlist.LayoutParameters;
            _axparamsAll.Width = (_axwidthPixels / 100) * 28;

            // All resets paging to 0 and 0 and turns auto-loading back on. It then clears
            // shopMallList's filters and opens shopMallList with both search extras empty.
            if (!filterClicksSet) _axlist.Click += delegate
            {
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;

                var _axnext = new Intent();
                shopMallList.area = "";
                shopMallList.alpha = "";

                _axnext.SetClass(this, typeof(shopMallList));
                _axnext.AddFlags(ActivityFlags.NewTask);

                _axnext.PutExtra("searchArea", "");
                _axnext.PutExtra("searchAlpha", "");
                StartActivity(_axnext);
            };

            filterClicksSet = true;
            int _axColWidth = _axwidthPixels / 3;

            _progDialog.Hide();
        }

        private void displayList_old()
        {
        }

        /// <summary>
        /// Loads the next page when the last loaded row comes into view. endCount moves forward at
        /// once, so later scroll events at the same spot don't send a second request. With endCount
        /// 10 and incCount 10, last visible position 9 triggers a fetch of rows 11 to 20.
        /// </summary>
        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            if ((e.View.LastVisiblePosition) + 1 == listCount.endCount && listCount.enableAutoScrollLoad)
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                // startCount follows the last loaded row, and endCount spans incCount rows from
                // there.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }
        }

        /// <summary>
        /// In CAT mode a tap reopens this activity for that category's stores; every other mode
        /// opens mallStoreView for the tapped store.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var _axlistItem = listAdapter.GetItemAtPosition(e.Position);
            var _axnext = new Intent();


            // Starts a loading indicator while the next activity opens.
            new loadingAsyncClass(this, activitySpinner._loadingText).Execute();

            if (filtertype == "CAT")
            {
                // The mall id is reused, and the category's CatId from shpOrder goes as tempID,
                // which the new instance's OnCreate reads into catid.
                _axnext.SetClass(this, typeof(mallStoreCategoryList));
                _axnext.AddFlags(ActivityFlags.NewTask);

                _axnext.PutExtra("id", mallid);
                _axnext.PutExtra("tempID", _axlistItem.shpOrder);
                _axnext.PutExtra("searchArea", "");
                _axnext.PutExtra("filter", "CATSTORES");
                _axnext.PutExtra("cattype", "CATSTORES");
                _axnext.PutExtra("searchAlpha", "");
            }
            else
            {
                _axnext.SetClass(this, typeof(mallStoreView));
                _axnext.AddFlags(ActivityFlags.NewTask);

                _axnext.PutExtra("id", _axlistItem.shpCntID);
                _axnext.PutExtra("searchArea", "");
                // The current filtertype is sent under both filterType and cattype.
                _axnext.PutExtra("filterType", filtertype);
                _axnext.PutExtra("cattype", filtertype);
                _axnext.PutExtra("searchAlpha", "");
            }


            StartActivity(_axnext);
        }

        /// <summary>
        /// filtertype is static, so a CATSTORES instance has overwritten the value the category
        /// list that opened it relies on. Setting it back to CAT after leaving lets that list's
        /// taps open stores again.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();

            new resumeService(this).onBack();
            filtertype = "CAT";
        }

        /// <summary>
        /// Each lifecycle step is passed on to a new resumeService for this activity.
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
    /// Data contract whose two members are serialised under the names mallID and mallCatCount.
    /// </summary>
    [DataContract(Name = "shopmallscatcountapi")]
    public class mallsCategoriesCount
    {
        [DataMember(Name = "mallID")]
        public string mallID { get; set; }

        [DataMember(Name = "mallCatCount")]
        public int mallCatCount { get; set; }
    }
}
