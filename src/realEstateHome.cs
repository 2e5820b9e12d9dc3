/*
 * Lists real estate companies from the realestateapi endpoint, filtered by area and initial letter
 * and fetched a page at a time as the user scrolls. OnCreate normalises the static filters and
 * calls getList. getList posts location, page bounds and filters, then copies up to
 * listCount.incCount rows into the static _azureList, replacing it on the first page and appending
 * later, and calls displayList. displayList rebuilds every row with its distance, rebinds the
 * adapter, restores the position and wires the banner and filter buttons. listView_Scroll advances
 * the listCount window and calls getList again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Webkit; 
using Android.Widget;
using Android.OS;

using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    [Activity(Label = "Real Estate", ScreenOrientation = ScreenOrientation.Portrait)]
    public class realEstateHome : Activity
    {
        /// <summary>
        /// The filters are static, so they persist between instances and are cleared by btnAll.
        /// They must not be null, because getList calls Replace on them.
        /// </summary>
        public static String area;
        public static String cuisine;
        public static String alpha;

        ProgressDialog _progDialog;

        /// <summary>
        /// Holds every row fetched so far across pages and instances; displayList and
        /// listView_ItemClick both read it.
        /// </summary>
        public static List<RealEstate> _azureList;
        public List<RealEstate> _realestateList;

        public static int totalListCount;

        string btnAreaText;
        string btnAlphaText;

        realestateList listAdapter;
        public List<realEstateContentList> _contentName;

        // Called when the activity is first created.
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.realestatemain);

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService restart = new resumeService(this);
            restart.onCreate();

            base.Title = "Real Estate";

            actionBarHandler head = new actionBarHandler(this);

            // The placeholder labels mean no filter: the button shows the generic label and the
            // filter becomes "", so an empty search value is sent. Any other value serves as both
            // button text and filter.
            if (area == "" || area == "Area - All")
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            if (alpha == "" || alpha == "A - Z")
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            checkInternet _chkconn = new checkInternet();
            if (_chkconn.isInetPerfect(this, "connectivity"))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                _chkconn.showMsgInternet(this);
            }
        }

        private async void getList()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            // The coordinates come from static fields on main and are sent as text formatted by
            // the current culture.
            parameters.Add("curlat", main._currentLatitude.ToString());
            parameters.Add("curlong", main._currentLongitude.ToString());
            // startno and endno come from the shared listCount window that listView_Scroll moves
            // forward.
            parameters.Add("startno", listCount.startCount.ToString());
            parameters.Add("endno", listCount.endCount.ToString());
            // Single quotes are doubled before sending, so St. John's is sent as St. John''s.
            parameters.Add("searchArea", area.Replace("'", "''"));
            parameters.Add("searchAlpha", alpha.Replace("'", "''"));
            IEnumerable<RealEstate_json> _contentGList;
            try
            {
                // On failure the error is logged and the spinner hidden; the list, counters and
                // _azureList stay as they were.
                _contentGList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<RealEstate_json>>("realestateapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception _exApi)
            {
                System.Console.WriteLine(_exApi.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page switches auto-loading off, which stops listView_Scroll from requesting
            // more and displayList from moving the selection.
            if (_contentGList.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _realestateList = new List<RealEstate>();
            // Copies at most incCount rows. When fewer came back, ElementAt past the end throws
            // and the catch ends the loop, so a last page of 3 rows with incCount 10 yields 3
            // rows.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    RealEstate rowdata = new RealEstate();
                    rowdata.id = _contentGList.ElementAt(i).id;
                    rowdata.REOrder = _contentGList.ElementAt(i).REOrder;
                    rowdata.RELogo = _contentGList.ElementAt(i).RELogo;
                    rowdata.RETitle = _contentGList.ElementAt(i).RETitle;
                    rowdata.REDesc = _contentGList.ElementAt(i).REDesc;
                    rowdata.RETelephone = _contentGList.ElementAt(i).RETelephone;
                    rowdata.RELocation = _contentGList.ElementAt(i).RELocation;
                    rowdata.IsVerified = _contentGList.ElementAt(i).IsVerified;
                    rowdata.IsClient = _contentGList.ElementAt(i).IsClient;
                    rowdata.contentEmail = _contentGList.ElementAt(i).contentEmail;
                    rowdata.contentAltEmail = _contentGList.ElementAt(i).contentAltEmail;
                    rowdata.contentTelNo2 = _contentGList.ElementAt(i).contentTelNo2;
                    rowdata.contentFaxNo = _contentGList.ElementAt(i).contentFaxNo;
                    rowdata.contentWeb = _contentGList.ElementAt(i).contentWeb;
                    rowdata.contentarea = _contentGList.ElementAt(i).contentarea;
                    rowdata.contentGMapIframe = _contentGList.ElementAt(i).contentGMapIframe;
                    rowdata.sideadImage = _contentGList.ElementAt(i).sideadImage;
                    rowdata.adImage = _contentGList.ElementAt(i).adImage;
                    rowdata.Advtimage_link = _contentGList.ElementAt(i).Advtimage_link;
                    rowdata.priorityNo = _contentGList.ElementAt(i).priorityNo;
                    rowdata.contentproSearch = _contentGList.ElementAt(i).contentproSearch;
                    rowdata.contentHours = _contentGList.ElementAt(i).contentHours;
                    rowdata.IsMobClient = _contentGList.ElementAt(i).IsMobClient;
                    rowdata.Mob_PriorityNo = _contentGList.ElementAt(i).Mob_PriorityNo;
                    rowdata.appImgUrl = _contentGList.ElementAt(i).appImgUrl;
                    rowdata.loclat = _contentGList.ElementAt(i).loclat;
                    rowdata.loclong = _contentGList.ElementAt(i).loclong;
                    rowdata.postalcode = _contentGList.ElementAt(i).postalcode;
                    _realestateList.Add(rowdata);
                }
                catch (Exception _exAzure)
                {
                    System.Console.WriteLine(_exAzure.ToString());
                    break;
                }
            }

            // Later pages append. The first page (startCount 0) replaces any list kept from an
            // earlier instance, which is how btnAll starts the results afresh.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_realestateList);
            }
            else
            {
                _azureList = _realestateList;
            }

            _realestateList = new List<RealEstate>();

            displayList();
        }

        /// <summary>
        /// Guards the button Click lambdas. Anonymous handlers cannot be removed with -=, so they
        /// are attached only on the first displayList call of this instance.
        /// </summary>
        bool _btnHandlersSet;
        private void displayList()
        {
            // The adapter is rebuilt from the full accumulated list, not only the new page.
            _realestateList = _azureList;

            _contentName = new List<realEstateContentList>();

            foreach (var rowdata in _realestateList)
            {
                realEstateContentList rowGenData = new realEstateContentList();

                rowGenData.reCompName = rowdata.RETitle;
                // REOrder as text is the key listView_ItemClick uses to find the row again in
                // _azureList.
                rowGenData.reCompID = Convert.ToString(rowdata.REOrder);
                rowGenData.reIcon = splashActivity.fileServerURL + rowdata.appImgUrl;
                rowGenData.reAreas = rowdata.contentarea;

                // Distance is computed from the row's loclat and loclong and kept both as display
                // text and as a number.
                calculateDistance _calcDist = new calculateDistance(rowdata.loclat, rowdata.loclong);
                rowGenData.contentKms = _calcDist.strDistance();
                rowGenData.contentNoKms = _calcDist.intDistance();

                _contentName.Add(rowGenData);
            }

            listAdapter = new realestateList(this, _contentName);

            ListView _reListView = FindViewById<ListView>(Resource.Id.listView1);
            _reListView.Adapter = listAdapter;
            // Removing before adding keeps a single subscription of each handler, since
            // displayList runs again after every page on the same list view.
            _reListView.ItemClick -= listView_ItemClick;
            _reListView.ItemClick += listView_ItemClick;
            _reListView.Scroll -= listView_Scroll;
            _reListView.Scroll += listView_Scroll;
            if (listCount.enableAutoScrollLoad)
            {
                // Moves the list to index startCount - 1 after rebinding, so the user stays where
                // the new page begins; for example, startCount 11 selects index 10, the eleventh
                // row.
                _reListView.SetSelection(listCount.startCount - 1);
            }

            string mySiteZone = "RealEst1";

            Boolean isTabDevice = false;
            WebView webView = FindViewById<WebView>(Resource.Id.mainWebViewSK);

            var resolution_metrics = this.Resources.DisplayMetrics;
            int wPixels = resolution_metrics.WidthPixels;
            int hPixels = resolution_metrics.HeightPixels;
            float densityScale = this.Resources.DisplayMetrics.Density;

            // 90 dp rounded to pixels, so density 3.0 gives 270 px; qualifying low-density large
            // screens switch below to a fixed 160 px.
            webView.LayoutParameters.Height = (int)(90 * densityScale + 0.5f);
            if (densityScale < 1.5 && wPixels >= 700 && hPixels >= 950)
            {
                isTabDevice = true;
                webView.LayoutParameters.Height = 160;
            }

            adBannerHandler _adBanner = new adBannerHandler();
            _adBanner.getAdbannerlink(mySiteZone);

            string _adURL = adBannerHandler.bannerLinkURL;

            if (isTabDevice)
            {
                _adBanner.showTabAdBanner(this, webView, mySiteZone);
            }
            else
            {
                _adBanner.showAdBanner(this, webView, mySiteZone);
            }

            Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
            btnArea.Text = btnAreaText;
            // Integer division runs first, so the width is cut to whole hundreds before taking 33
            // of them: 1080 px gives 10 * 33 = 330 px, and 720 px gives 231 px.
            btnArea.LayoutParameters.Width = (wPixels / 100) * 33;
            if (!_btnHandlersSet) btnArea.Click += (s, o) =>
            {
                // Auto-loading is switched off and eoSearch's static fields are set before it
                // starts; only searchField differs from the alpha button's handler.
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "RE";
                eoSearch.searchsubType = "";
                eoSearch.searchField = "area";
                this.StartActivity(typeof(eoSearch));
            };

            Button btnAll = FindViewById<Button>(Resource.Id.btnAll);
            btnAll.LayoutParameters.Width = (wPixels / 100) * 33;
            if (!_btnHandlersSet) btnAll.Click += (s, o) =>
            {
                // Resets the page window and both filters, then starts a new instance, whose
                // getList replaces _azureList because startCount is 0.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";
                this.StartActivity(typeof(realEstateHome));
            };

            Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.Text = btnAlphaText;
            btnAlpha.LayoutParameters.Width = (wPixels / 100) * 33;
            if (!_btnHandlersSet) btnAlpha.Click += (s, o) =>
            {
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "RE";
                eoSearch.searchsubType = "";
                eoSearch.searchField = "alpha";
                this.StartActivity(typeof(eoSearch));
            };
            // Set only after all three lambdas are attached, so later displayList calls leave the
            // existing handlers alone.
            _btnHandlersSet = true;

            _progDialog.Hide();
        }

        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // Matches when the last visible row is the final row of the requested window. Because
            // endCount changes at once, further scroll events at the same position no longer
            // match, so each arrival at the end requests a single page.
            if ((e.View.LastVisiblePosition + 1) == listCount.endCount
                && listCount.enableAutoScrollLoad)
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

                // The window moves forward by incCount: endCount 10 with incCount 10 gives
                // startCount 11 and endCount 20.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);

                getList();
            }
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            realEstateContentList item = listAdapter.GetItemAtPosition(e.Position);

            // Compares REOrder as text, the same form displayList stored in reCompID; the first
            // match supplies the phone number and client flag.
            List<RealEstate> _azureItem = _azureList.ToList()
                .Where(x => x.REOrder.ToString() == item.reCompID).ToList();

            string _azureNo = _azureItem[0].RETelephone;
            bool _azureIsClient = _azureItem[0].IsClient;

            checkInternet _chkconn = new checkInternet();

            // Clients open realEstateView. Other rows with a phone number open the dialer through
            // a tel: URI with ACTION_VIEW. Rows with neither get a message.
            if (_azureIsClient)
            {
                Intent extraInfo = new Intent();
                extraInfo.SetClass(this, typeof(realEstateView));
                extraInfo.AddFlags(ActivityFlags.NewTask);
                extraInfo.PutExtra("compid", item.reCompID);
                extraInfo.PutExtra("compname", item.reCompName);
                StartActivity(extraInfo);
            }
            else if (!string.IsNullOrEmpty(_azureNo))
            {
                Intent callIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("tel:" + _azureNo));
                StartActivity(callIntent);
            }
            else
            {
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetMessage("Their details not available with us");
                alert.Show();
            }

            // The spinner is hidden right after the next activity is started or the dialog shown,
            // not when that screen finishes loading.
            _progDialog.Hide();
        }

        public override void OnBackPressed()
        {
            // The base call finishes this activity; main is then started with ClearTop, which
            // closes activities above an existing main in its task.
            base.OnBackPressed();

            resumeService restart = new resumeService(this);
            restart.onBack();

            Intent main = new Intent(this, typeof(main));
            main.AddFlags(ActivityFlags.ClearTop);
            main.AddFlags(ActivityFlags.NewTask);
            StartActivity(main);
        }

        /// <summary>
        /// Each lifecycle override runs the base call, then passes the event to a new resumeService
        /// bound to this activity.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            resumeService restart = new resumeService(this);
            restart.onResume();
        }
        protected override void OnPause()
        {
            base.OnPause();

            resumeService restart = new resumeService(this);
            restart.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();

            resumeService restart = new resumeService(this);
            restart.onStop();
        }
    }
}
