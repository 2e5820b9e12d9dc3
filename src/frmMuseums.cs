/*
 * Shows a paged list of places for one category, chosen by the static conType and filtered by the
 * static area and alpha values. OnCreate normalizes the filters and, if the connectivity check
 * passes, calls getList. getList posts the filters and the current listCount window to the
 * generaltableapi endpoint, copies the results into General_Table objects and merges them into the
 * static _gentabList. displayList then builds adapter rows with distances, wires the list and
 * button handlers, sizes the bottom ad banner and hides the progress dialog. Scrolling to the last
 * loaded row moves the listCount window forward and calls getList again, while tapping a row opens
 * MuseumView for most categories.
 */
using Android.App;
using Android.Content;
using Android.OS;
using System.Net.Http;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.PM;

namespace mitaVo
{
    [Activity(Label = "Entertainment, Art & Culture", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class Museums : Activity
    {
        /// <summary>
        /// Static, so the value carries over between instances of this screen; OnCreate turns null,
        /// "" and "Area - All" into an empty string, which is sent as no area filter.
        /// </summary>
        public static string area;
        /// <summary>
        /// Static like area; OnCreate turns null, "" and "A - Z" into an empty string before it is
        /// sent as searchAlpha.
        /// </summary>
        public static string alpha;
        /// <summary>
        /// Picks the main category and subcategory in getList, and decides in listView_ItemClick
        /// whether a tapped row opens a detail screen.
        /// </summary>
        public static string conType;
        /// <summary>
        /// Read only by OnBackPressed: "Local" returns to the Important Numbers section, and any
        /// other value, null included, returns to Kids Corner.
        /// </summary>
        public static string isfrom;

        /// <summary>
        /// Set from conType at the start of each getList call and sent to the API with quotes
        /// doubled.
        /// </summary>
        private String maincat;
        private String subcat;

        /// <summary>
        /// Replaced each time a load or item click starts; displayList, a failed API call or the
        /// offline branch hides it.
        /// </summary>
        private ProgressDialog _progDialog;

        /// <summary>
        /// Static store of every page loaded so far; getList appends later pages to it and replaces
        /// it when startCount is 0, and displayList builds its rows from it.
        /// </summary>
        public static List<General_Table> _gentabList;
        /// <summary>
        /// Holds one page while getList fills it; after the merge it is reset, and then displayList
        /// points it at _gentabList.
        /// </summary>
        public List<General_Table> _generaltableList;
        public static int totalListCount;
        MuseumsDefault listAdapter;
        /// <summary>
        /// Rebuilt from scratch on every displayList call and handed to a new MuseumsDefault
        /// adapter.
        /// </summary>
        public List<museumcontentList> _contentName;
        string btnAreaText;
        string btnAlphaText;
        /// <summary>
        /// displayList runs after every page load, so this flag lets the three button Click lambdas
        /// attach only once; without it one tap would start the target screen several times.
        /// </summary>
        private bool _btnHandlersSet;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Sets up Azure Mobile Services platform support before getList calls the API.
            CurrentPlatform.Init();
            new actionBarHandler(this);
            SetContentView(Resource.Layout.frmMuseums);
            // Shown before loading starts and hidden only when displayList finishes, the API call
            // fails or the device is offline.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();

            if (area == "" || area == "Area - All" || area == null)
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            if (alpha == "" || alpha == "A - Z" || alpha == null)
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }
            // A list is only requested when the connectivity check passes; otherwise the dialog is
            // hidden and a message is shown, and the list stays empty.
            checkInternet ci = new checkInternet();
            if (ci.isInetPerfect(this, "connectivity"))
            {
                this.getList();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }
        async void getList()
        {
            // Maps conType to the category pair sent to the server; if no branch matches, maincat
            // and subcat keep whatever values they held before.
            if (conType == "Amusment Center")
            {
                this.maincat = "Entertainment";
                this.subcat = "Amusment Center";
            }
            else if (conType == "Museums")
            {
                this.maincat = "Places to Visit";
                this.subcat = "Museums";
            }
            else if (conType == "Forts")
            {
                this.maincat = "Places to Visit";
                this.subcat = "Forts";
            }
            else if (conType == "Places")
            {
                this.maincat = "Places to Visit";
                this.subcat = "Places of Interest";
            }
            else if (conType == "Clubs and Orgn")
            {
                this.maincat = "More";
                this.subcat = "Clubs and Orgn";
            }
            else if (conType == "Places of Worship")
            {
                this.maincat = "More";
                this.subcat = "Places of Worship";
            }

            // Each text value has its single quotes doubled, so an area of "St. Mary's" is sent as
            // "St. Mary''s"; startno and endno carry the current listCount window.
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "curlat", main._currentLatitude.ToString() },
                { "curlong", main._currentLongitude.ToString() },
                { "startno", listCount.startCount.ToString() },
                { "endno", listCount.endCount.ToString() },
                { "searchArea", area.Replace("'","''")},
                { "searchAlpha", alpha.Replace("'","''")},
                { "maincat", maincat.Replace("'","''")},
                { "subcat", subcat.Replace("'","''")}
            };
            IEnumerable<General_TableS> dr;
            try
            {
                // On any exception the error is logged, the dialog hidden and the method returns,
                // which leaves _gentabList and the auto-load flag unchanged.
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<General_TableS>>("generaltableapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            // An empty page turns off auto-loading, so listView_Scroll stops asking for more
            // pages.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }
            _generaltableList = new List<General_Table>();
            // Copies at most incCount items; once i passes the end of dr, ElementAt throws, the
            // catch logs it and the loop breaks, so a page of 4 with incCount 10 gives 4 objects.
            for (int i = 0; i < listCount.incCount; i++)
            {

                try
                {
                    General_Table o = new General_Table();
                    o.Id = dr.ElementAt(i).Id;
                    o.My_Main_Category = dr.ElementAt(i).My_Main_Category;
                    o.subcategory = dr.ElementAt(i).subcategory;
                    o.subSubCategory = dr.ElementAt(i).subSubCategory;
                    o.company_Name = dr.ElementAt(i).company_Name;
                    o.contentimage = dr.ElementAt(i).contentimage;
                    o.flag = dr.ElementAt(i).flag;
                    o.contentTelNo = dr.ElementAt(i).contentTelNo;
                    o.contentTelNo2 = dr.ElementAt(i).contentTelNo2;
                    o.contentFaxNo = dr.ElementAt(i).contentFaxNo;
                    o.contentArea = dr.ElementAt(i).contentArea;
                    o.contentLocation = dr.ElementAt(i).contentLocation;
                    o.contentEmail = dr.ElementAt(i).contentEmail;
                    o.contentWeb = dr.ElementAt(i).contentWeb;
                    o.contentDescription = dr.ElementAt(i).contentDescription;
                    o.contentHours = dr.ElementAt(i).contentHours;
                    o.contentDeals = dr.ElementAt(i).contentDeals;
                    o.contentGMapIframe = dr.ElementAt(i).contentGMapIframe;
                    o.priority1 = dr.ElementAt(i).priority1;
                    o.more_pdf = dr.ElementAt(i).more_pdf;
                    o.more_img = dr.ElementAt(i).more_img;
                    o.IsVerified = dr.ElementAt(i).IsVerified;
                    o.IsClient = dr.ElementAt(i).IsClient;
                    o.IsMobClient = dr.ElementAt(i).IsMobClient;
                    o.Mob_PriorityNo = dr.ElementAt(i).Mob_PriorityNo;
                    o.adimage = dr.ElementAt(i).adimage;
                    o.AdvtImage_Link = dr.ElementAt(i).AdvtImage_Link;
                    o.contentWebsite = dr.ElementAt(i).contentWebsite;
                    o.apprestimageurl = dr.ElementAt(i).apprestimageurl;
                    o.loclat = dr.ElementAt(i).loclat;
                    o.loclong = dr.ElementAt(i).loclong;


                    _generaltableList.Add(o);
                }
                catch (Exception at)
                {
                    Console.WriteLine(at.ToString());
                    break;
                }
            }
            // A startCount above 0 means a later page, which is appended; the first page replaces
            // the static list and drops any results from an earlier visit.
            if (listCount.startCount > 0)
            {
                _gentabList.AddRange(_generaltableList);
            }
            else
            {
                _gentabList = _generaltableList;
            }
            this._generaltableList = new List<General_Table>();
            displayList();
        }
        private void displayList()
        {
            // Rows come from every page accumulated in _gentabList, not only the page just
            // fetched.
            this._generaltableList = _gentabList;
            _contentName = new List<museumcontentList>();

            foreach (General_Table f in _generaltableList)
            {
                var tl = new museumcontentList();
                tl.contentName = f.company_Name;
                tl.contentID = System.Convert.ToString(f.Id);
                tl.restAreas = f.contentArea;
                // The icon URL is the file server base followed by the item's relative image path.
                tl.restIcon = splashActivity.fileServerURL + f.apprestimageurl; ;
                tl.restComment = "lanmenix";

                // Distance is worked out from the item's loclat and loclong, and kept both as
                // display text and as an integer.
                calculateDistance cd = new calculateDistance(f.loclat, f.loclong);
                tl.contentKms = cd.strDistance();
                tl.contentNoKms = cd.intDistance();
                _contentName.Add(tl);
            }

            listAdapter = new MuseumsDefault(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.lvCommon);
            listView.Adapter = listAdapter;
            // Removing each handler before adding it keeps exactly one subscription, because
            // displayList runs again after every page.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;
            if (listCount.enableAutoScrollLoad)
            {
                // After a later page loads, the list jumps to position startCount - 1; with
                // startCount 11 that is row 10, the first new row.
                listView.SetSelection(listCount.startCount - 1);
            }

            // The same banner id is used both to look up the banner link and to show the banner.
            string bid = "LakBAN23";
            bool setdefaultsize = false;

            var bottomAdView = FindViewById<WebView>(Resource.Id.bottomAdView);
            DisplayMetrics metrics = this.Resources.DisplayMetrics;
            int widthInPixels = metrics.WidthPixels;
            int heightInPixels = metrics.HeightPixels;
            float density = Resources.DisplayMetrics.Density;
            // 90 density-independent pixels converted to pixels and rounded, so a density of 2.0
            // gives 180 px.
            bottomAdView.LayoutParameters.Height = (int)(90 * density + 0.5f);
            // Low-density large screens, such as density 1.0 at 800 by 1280, get a fixed 160 px
            // height and the tablet banner.
            if (density < 1.5 && widthInPixels >= 700 && heightInPixels >= 950)
            {
                setdefaultsize = true;
                bottomAdView.LayoutParameters.Height = 160;
            }

            //LINK AD BANNER START
            adBannerHandler adb = new adBannerHandler();
            adb.getAdbannerlink(bid);
            string urlads = adBannerHandler.bannerLinkURL;
            //LINK AD BANNER END
            if (setdefaultsize)
            {
                adb.showTabAdBanner(this, bottomAdView, bid);
            }
            else
            {
                adb.showAdBanner(this, bottomAdView, bid);
            }

            var btnArea = FindViewById<Button>(Resource.Id.btnArea);
            btnArea.Text = btnAreaText;
            // Integer division happens first: a width of 1080 gives 10 * 28 = 280 px, which is
            // about 28 percent of the screen.
            btnArea.LayoutParameters.Width = (widthInPixels / 100) * 28;
            if (!_btnHandlersSet) btnArea.Click += (object e, EventArgs o) =>
            {
                // Auto-loading is turned off, and the search screen's static fields are set to
                // search by area before that screen starts.
                listCount.enableAutoScrollLoad = false;
                seacrhRentAirlinesTravel.searchType = "Ammusment";
                seacrhRentAirlinesTravel.searchsubType = "Ammusment";
                seacrhRentAirlinesTravel.searchField = "area";
                StartActivity(typeof(seacrhRentAirlinesTravel));
            };
            var btnSAll = FindViewById<Button>(Resource.Id.btnSAll);
            btnSAll.LayoutParameters.Width = (widthInPixels / 100) * 28;
            if (!_btnHandlersSet) btnSAll.Click += (object e, EventArgs o) =>
            {
                // Resets the paging window and both filters, then starts a fresh Museums screen;
                // conType stays as it is because it is static.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";
                StartActivity(typeof(Museums));
            };
            var btnzTrips = FindViewById<Button>(Resource.Id.btnzTrips);
            btnzTrips.Text = btnAlphaText;
            btnzTrips.LayoutParameters.Width = (widthInPixels / 100) * 28;
            if (!_btnHandlersSet) btnzTrips.Click += (object e, EventArgs o) =>
            {
                // Same as the area button, but the search screen is set to search by alpha.
                listCount.enableAutoScrollLoad = false;
                seacrhRentAirlinesTravel.searchType = "Ammusment";
                seacrhRentAirlinesTravel.searchsubType = "Ammusment";
                seacrhRentAirlinesTravel.searchField = "alpha";
                StartActivity(typeof(seacrhRentAirlinesTravel));
            };
            _btnHandlersSet = true;
            _progDialog.Hide();
        }
        void listView_Scroll(Object sender, ListView.ScrollEventArgs e)
        {
            // True when the row after the last visible one equals endCount; with endCount 10, that
            // is when position 9 becomes visible.
            var lastItemVisible = (e.View.LastVisiblePosition + 1 == listCount.endCount);
            if (lastItemVisible && listCount.enableAutoScrollLoad)
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                // Moves the window forward by incCount; with endCount 10 and incCount 10 the next
                // request asks for 11 to 20.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }
        }
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            var item = listAdapter.GetItemAtPosition(e.Position);
            Intent cnt = new Intent();
            // Rows in the Forts and Places categories open nothing; the dialog shown above is
            // hidden straight away.
            if (conType == "Forts" || conType == "Places")
            { _progDialog.Hide(); return; }
            else
            {
                cnt.SetClass(this, typeof(MuseumView));
            }
            // MuseumView receives the tapped row's contentID and the current conType.
            cnt.AddFlags(ActivityFlags.NewTask);
            cnt.PutExtra("contentID", item.contentID);
            cnt.PutExtra("passcontentType", conType);
            this.StartActivity(cnt);
            _progDialog.Hide();
        }
        public override void OnBackPressed()
        {
            // The base call runs first, then resumeService is told about the back press, and then
            // commonHome is started with a section chosen by isfrom.
            base.OnBackPressed();
            new resumeService(this).onBack();
            if (isfrom == "Local")
            {
                Intent goHome = new Intent();
                goHome.SetClass(this, typeof(commonHome));
                goHome.AddFlags(ActivityFlags.NewTask);
                goHome.PutExtra("sectionType", "Important Numbers");
                StartActivity(goHome);
            }
            else
            {
                Intent goHome = new Intent();
                goHome.SetClass(this, typeof(commonHome));
                goHome.AddFlags(ActivityFlags.NewTask);
                goHome.PutExtra("sectionType", "Kids Corner");
                StartActivity(goHome);
            }
        }
        protected override void OnResume()
        {
            base.OnResume();
            // Each lifecycle step is passed on to a new resumeService for this activity, as
            // OnCreate does with onCreate.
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
