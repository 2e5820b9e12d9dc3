/*
 * Shows a paged, scrollable list of entries from the familyfunapi custom API on Azure Mobile
 * Services, filtered by the static area and alpha values and sent the device's current
 * coordinates. An optional promotional row comes from the commonhomeapi sub-section for the
 * section named in the passcontentType extra. OnCreate shows a progress dialog, normalizes the
 * filters, checks connectivity and calls getList. getList fetches one page, merges it into the
 * static _FamFunList, fetches sub-sections and calls displayList, which rebuilds the adapter,
 * wires handlers, loads a banner and hides the dialog. Scrolling to the end of the current window
 * advances the shared listCount range and repeats getList; tapping a row opens commonHome or a
 * FamilyFun detail screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using UrlImageViewHelper;
using Microsoft.WindowsAzure.MobileServices;


namespace mitaVo
{
    [Activity(Label = "See Dubai", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class commonlist : Activity
    {
        /// <summary>
        /// Static, so the values persist across instances of this activity within the process;
        /// OnCreate turns placeholder labels into empty strings before they are sent as filters.
        /// </summary>
        public static string area;
        public static string alpha;
        public static string conType;
        ProgressDialog _progDialog;
        /// <summary>
        /// Accumulates every page loaded so far and is what displayList renders; _FamilyFunList
        /// holds the page just fetched until displayList points it at this list.
        /// </summary>
        public static List<mitaVo.Family_Fun> _FamFunList;
        public List<mitaVo.Family_Fun> _FamilyFunList;
        private List<T_MAS_SUB_SECTION> subsecList;
        public static int totalListCount;
        ElectronicDefault listAdapter;
        public List<ElectcontentList> _contentName;
        string btnAreaText;
        string btnAlphaText;
        /// <summary>
        /// Number of results the latest familyfunapi call returned, reused by displayList as the
        /// insert index for the promotional row.
        /// </summary>
        int count;
        WebView webviewImage;
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();
            new actionBarHandler(this);
            SetContentView(Resource.Layout.familyfun_list);
            // This dialog is hidden by getList on an API failure, by displayList on success, or
            // directly below when there is no connection.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            conType = Intent.GetStringExtra("passcontentType");
            resumeService rs = new resumeService(this);
            rs.onCreate();

            #region setcommonvariablevalues
            // An empty, null or "Area - All" area means no filter: the value sent becomes "" while
            // the button label falls back to "Area"; the alpha block below does the same with "A -
            // Z".
            if ((area == "") || (area == "Area - All") || (area == null))
            {
                btnAreaText = "Area"; area = "";
            }
            else
            {
                btnAreaText = area;
            }

            if ((alpha == "") || (alpha == "A - Z") || (alpha == null))
            {
                btnAlphaText = "A - Z"; alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }
            #endregion
            checkInternet cInternet = new checkInternet();
            if (cInternet.isInetPerfect(this, "connectivity"))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                cInternet.showMsgInternet(this);
            }

            
        }

        /// <summary>
        /// async void, so callers can't await it; it hides the progress dialog itself when either
        /// API call fails and otherwise hands off to displayList.
        /// </summary>
        private async void getList()
        {
            // Single quotes in the filters are doubled before sending; startno and endno come from
            // the shared listCount window, which listView_Scroll advances between calls.
            var item = new Dictionary<string,string>
            {
                {"curlat",main._currentLatitude.ToString()},
                {"curlong",main._currentLongitude.ToString() },
                {"startno",listCount.startCount.ToString() },
                {"endno",listCount.endCount.ToString() },
                {"searchArea",area.Replace("'", "''")},
                {"searchAlpha",alpha.Replace("'", "''") }
            };

            IEnumerable<Family_FunS> result;
            try
            {
                result = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<Family_FunS>>("familyfunapi", HttpMethod.Post, item);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            // An empty page switches off scroll-triggered loading so listView_Scroll stops
            // requesting more; any non-empty page switches it back on.
            if (result.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }
            count = result.Count();
            _FamilyFunList = new List<Family_Fun>();

            // The loop runs incCount times regardless of how many results arrived; ElementAt past
            // the end throws and the catch breaks out. With incCount 10 and 7 results, items 0 to
            // 6 are copied and i = 7 ends the loop.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    var li = new Family_Fun();
                    li.id = result.ElementAt(i).id;
                    li.contentId = result.ElementAt(i).contentId;
                    li.subSecKeyWord = result.ElementAt(i).subSecKeyWord;
                    li.contentName = result.ElementAt(i).contentName;
                    li.contentLocation = result.ElementAt(i).contentLocation;
                    li.contentVenue = result.ElementAt(i).contentVenue;
                    li.contentArea = result.ElementAt(i).contentArea;
                    li.contentWebsite = result.ElementAt(i).contentWebsite;
                    li.contentContact = result.ElementAt(i).contentContact;
                    li.Tel_no = result.ElementAt(i).Tel_no;
                    li.Tel_no2 = result.ElementAt(i).Tel_no2;
                    li.Fax_no = result.ElementAt(i).Fax_no;
                    li.contentEmail = result.ElementAt(i).contentEmail;
                    li.contentHours = result.ElementAt(i).contentHours;
                    li.contentDescription = result.ElementAt(i).contentDescription;
                    li.contentImageUrl = result.ElementAt(i).contentImageUrl;
                    li.ContentGmapIframe = result.ElementAt(i).ContentGmapIframe;
                    li.ContentLogoImageURL = result.ElementAt(i).ContentLogoImageURL;
                    li.IsVerified = result.ElementAt(i).IsVerified;
                    li.IsClient = result.ElementAt(i).IsClient;
                    li.Priority_No = result.ElementAt(i).Priority_No;
                    li.contentAltEmail = result.ElementAt(i).contentAltEmail;
                    li.contentDeals = result.ElementAt(i).contentDeals;
                    li.contentHours = result.ElementAt(i).contentHours;
                    li.appcontentlogoimageurl = result.ElementAt(i).appcontentlogoimageurl;
                    li.locLat = result.ElementAt(i).locLat;
                    li.locLong = result.ElementAt(i).locLong;
                    li.bannerImage = result.ElementAt(i).bannerImage;
                    li.appImageurl = result.ElementAt(i).appImageurl;
                    li.sideImage = result.ElementAt(i).sideImage;
                    li.isMobClient=result.ElementAt(i).isMobClient;
                    li.mob_PriorityNo=result.ElementAt(i).mob_PriorityNo;
                    li.appcontenthours=result.ElementAt(i).appcontenthours;
                    li.bookonline=result.ElementAt(i).bookonline;
                    _FamilyFunList.Add(li);
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex.ToString());
                    break;
                }
            }
            #region appendfamilyfunlist
            // A positive startCount means a later page, so its rows are appended to the static
            // list; otherwise the first page replaces whatever an earlier visit left there.
            if (listCount.startCount > 0)
            {
                _FamFunList.AddRange(_FamilyFunList);
            }
            else
            {
                _FamFunList = _FamilyFunList;
            }
            var item1 = new Dictionary<string, string>
            {
                {"section",conType.Replace("'", "''")}
            };
            // The sub-section lookup runs on every page load; if it fails, the dialog is hidden
            // and displayList is skipped.
            IEnumerable<T_MAS_SUB_SECTIONS> result1;
            try
            {
                result1=await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_SUB_SECTIONS>>("commonhomeapi", HttpMethod.Post, item1);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            subsecList = new List<T_MAS_SUB_SECTION>();
            // Each result is copied into a T_MAS_SUB_SECTION so its getters supply "" and the
            // default image for missing values; a failing copy stops the loop and keeps the
            // entries copied so far.
            for (int i = 0; i < result1.Count(); i++)
            {
                try {
                    var item2 = new T_MAS_SUB_SECTION();
                    item2.bottomBannerID = result1.ElementAt(i).bottombannerid;
                    item2.ID = result1.ElementAt(i).id;
                    item2.isAndClient = result1.ElementAt(i).isandclient;
                    item2.isIOSClient = result1.ElementAt(i).isiosclient;
                    item2.isMobClient = result1.ElementAt(i).ismobclient;
                    item2.isurl = result1.ElementAt(i).isurl;
                    item2.mob_PriorityNo=result1.ElementAt(i).mob_priorityno;
                    item2.mobRestImageURL= result1.ElementAt(i).mobrestimageurl;
                    item2.sectionType=result1.ElementAt(i).sectiontype;
                    item2.subSecKeyword=result1.ElementAt(i).subseckeyword;
                    item2.subSectionType=result1.ElementAt(i).subsectiontype;
                    item2.topBannerID=result1.ElementAt(i).topbannerid;
                    item2.url=result1.ElementAt(i).url;
                    this.subsecList.Add(item2);
                }
                catch
                {
                    break;
                }
            }
            _FamilyFunList = new List<Family_Fun>();
            displayList();
            #endregion
        }

        private void displayList()
        {
            // _FamilyFunList now refers to the static list, so every page loaded so far is
            // rendered, not just the latest.
            _FamilyFunList = _FamFunList;
            _contentName = new List<ElectcontentList>();
            foreach (Family_Fun FamFun in _FamilyFunList)
            {
                ElectcontentList newItem = new ElectcontentList();
                newItem.contentName = FamFun.contentName;
                newItem.contentID = Convert.ToString(FamFun.contentId);
                newItem.cuisineName = FamFun.subSecKeyWord;
                // Logo paths are prefixed with splashActivity.fileServerURL, and the distance is
                // computed from the entry's coordinates for both the text and the numeric field.
                newItem.restIcon = splashActivity.fileServerURL + FamFun.ContentLogoImageURL;
                newItem.restComment = "seelondon";
                calculateDistance cd = new calculateDistance(FamFun.locLat, FamFun.locLong);
                newItem.contentKms = cd.strDistance();
                newItem.contentNoKms = cd.intDistance();
                _contentName.Add(newItem);
            }
            // The promotional row is added only when exactly one sub-section came back; contentID
            // "1" tags it so listView_ItemClick can send it to commonHome when its keyword is
            // "AD".
            if (subsecList.Count() == 1)
            {
                var newItem1 = new ElectcontentList();
                newItem1.contentName = subsecList.ElementAt(0).subSectionType;
                newItem1.contentID = "1";
                newItem1.cuisineName = subsecList.ElementAt(0).subSecKeyword;
                newItem1.restIcon = splashActivity.fileServerURL+subsecList.ElementAt(0).mobRestImageURL;
                newItem1.restComment = "seelondon";
                // It is inserted at count, the size of the latest page; on a first page of 7 rows
                // it lands at index 7, right after them.
                _contentName.Insert(count, newItem1);
            }
            listAdapter = new ElectronicDefault(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.listView);
            listView.Adapter = listAdapter;
            // Removing each handler before adding it keeps one subscription per event, since
            // displayList runs after every page load.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;
            if (listCount.enableAutoScrollLoad)
            {
                // Jumps to the first row of the newly loaded page; with startCount 11 the
                // selection is index 10, the eleventh row.
                listView.SetSelection(listCount.startCount-1);
            }

            #region bannerAds
            string bannerID = "Fina1";
            var isTablet = false;
            WebView webView1 = FindViewById<WebView>(Resource.Id.webviewImage);
            DisplayMetrics displayMetrics = Resources.DisplayMetrics;
            int width = displayMetrics.WidthPixels;
            int height = displayMetrics.HeightPixels;
            var sd = Resources.DisplayMetrics.Density;
            // Converts 90 density-independent pixels to physical pixels, rounding to nearest; at
            // density 2.0 that is 180 px.
            webView1.LayoutParameters.Height = (int)(90 * sd + 0.5f);
            // A density below 1.5 on a screen at least 700 by 950 pixels counts as a tablet and
            // gets a fixed 160-pixel banner with the tablet layout.
            if (sd < 1.5 && width >= 700 && height >= 950)
            {
                isTablet = true;
                webView1.LayoutParameters.Height = 160;
            }

            adBannerHandler adban = new adBannerHandler();
            adban.getAdbannerlink(bannerID);
            String bannerLinkURL = adBannerHandler.bannerLinkURL;
            if (isTablet)
            {
                adban.showTabAdBanner(this, webView1, bannerID);
            }
            else
            {
                adban.showAdBanner(this, webView1, bannerID);
            }
            #endregion
            _progDialog.Hide();
        }

        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // Fires when the last visible row is the endCount-th row, counted from 1, and loading
            // is enabled. With startCount 1, endCount 10 and incCount 10, reaching position 9
            // moves the window to 11 to 20 before fetching.
            if ((e.View.LastVisiblePosition + 1 == listCount.endCount) && listCount.enableAutoScrollLoad)
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            
            }        
        }


        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            var selectedItem = listAdapter.GetItemAtPosition(e.Position);
            // A row with contentID "1" and cuisineName "AD", the form the promotional row takes
            // when its keyword is "AD", opens commonHome for Kids Corner; every other row opens
            // the FamilyFun detail for its contentID.
            if (selectedItem.contentID == "1" && selectedItem.cuisineName == "AD")
            {
                Intent familychild = new Intent();
                familychild.SetClass(this, typeof(commonHome));
                familychild.AddFlags(ActivityFlags.NewTask);
                familychild.PutExtra("sectionType", "Kids Corner");
                StartActivity(familychild);
            }
            else
            {
                Intent detail = new Intent();
                detail.SetClass(this, typeof(FamilyFun));
                detail.AddFlags(ActivityFlags.NewTask);
                detail.PutExtra("contentID", selectedItem.contentID);
                detail.PutExtra("eoType", "Family Fun");
                StartActivity(detail);
            }
            _progDialog.Hide();
        }

        public override void OnBackPressed()
        {
            // After the base call, main is started explicitly in a new task.
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
            Intent back = new Intent();
            back.SetClass(this, typeof(main));
            back.AddFlags(ActivityFlags.NewTask);
            StartActivity(back);
        }
        protected override void OnResume()
        {
            // Each lifecycle override forwards to a fresh resumeService for this activity,
            // matching the calls made in OnCreate and OnBackPressed.
            base.OnResume();
            resumeService rs = new resumeService(this);
            rs.onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            resumeService rs = new resumeService(this);
            rs.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService rs = new resumeService(this);
            rs.onStop();
        }
    }



}
