/*
 * Shows a paged, filterable list of rent-a-car companies in a landscape screen, with an ad banner
 * and three filter buttons. OnCreate normalizes the static area and alpha filters and checks
 * connectivity. It then calls getList, which posts the paging window from listCount, the filters
 * and the current location to the "rentacarapi" custom API. getList copies up to incCount rows
 * into the static _rentList, either appending to it or replacing it, and displayList rebuilds the
 * adapter, banner and buttons from that list. Scrolling to the end of the current window advances
 * listCount and calls getList again, and tapping a row opens rentacarView for that company.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;

using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using UrlImageViewHelper;


namespace mitaVo {
    [Activity(Label = "Rent a Car", ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape)]
    public  class rentacarHome : Activity {

        /// <summary>
        /// These are static, so a filter set while another screen is showing is still there when a
        /// new instance of this activity starts; an empty string means no filter.
        /// </summary>
        public static string area, alpha;
        ProgressDialog _progDialog;
        /// <summary>
        /// Holds every page loaded so far; displayList always binds to this list, not to the
        /// per-page list.
        /// </summary>
        public static List<Rent_a_Car> _rentList;
        public List<Rent_a_Car> _rentacarList;
        public static int totalListCount;
        rentACarList listAdapter;
        public List<rentACarContentList> _rentcontentName;
        string btnAreaText, btnAlphaText;

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);
            new actionBarHandler(this);
            CurrentPlatform.Init();

            SetContentView(Resource.Layout.rentacarHome);
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();

            // Null, empty and the "Area - All" label all become an empty string, so getList can
            // call Replace on it, and the button shows the generic label.
            if (area == "" || area == "Area - All" || area == null) {
                btnAreaText = "Area";
                area = "";
            }
            else {
                btnAreaText = area;
            }

            // Same rule as for area: null, empty or "A - Z" means no letter filter.
            if (alpha == "" || alpha == "A - Z" || alpha == null) {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else {
                btnAlphaText = alpha;
            }

            checkInternet cI = new checkInternet();
            // When there is no connection, only the spinner is hidden and a message shown; nothing
            // is fetched or displayed.
            if (cI.isInetPerfect(this, "connectivity")) {
                getList();
            }
            else {
                _progDialog.Hide();
                cI.showMsgInternet(this);
            }
        }

        async void getList() {
            Dictionary<string, string> args = new Dictionary<string, string>();
            args.Add("curlat", main._currentLatitude.ToString());
            args.Add("curlong", main._currentLongitude.ToString());
            args.Add("startno", listCount.startCount.ToString());
            args.Add("endno", listCount.endCount.ToString());
            // Each single quote is doubled before sending, so "d'Or" is sent as "d''Or".
            args.Add("searchArea", area.Replace("'", "''"));
            args.Add("searchAlpha", alpha.Replace("'", "''"));
            IEnumerable<Rent_a_CarS> dr;
            // If the call throws, the error is written to the console and the spinner hidden; the
            // list, paging and auto-load flag stay unchanged.
            try {
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<Rent_a_CarS>>("rentacarapi", HttpMethod.Post, args);
            }
            catch (Exception ex) {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page turns off scroll-triggered loading so listView_Scroll stops asking for
            // more; any non-empty page turns it back on.
            if (dr.Count() == 0) {
                listCount.enableAutoScrollLoad = false;
            }
            else {
                listCount.enableAutoScrollLoad = true;
            }

            _rentacarList = new List<Rent_a_Car>();
            // At most incCount rows are copied. When the server returns fewer, ElementAt throws
            // past the end and the break stops the loop, so 7 rows with incCount 10 yield 7 items.
            for (int i = 0; i < listCount.incCount; i++) {
                try {
                    Rent_a_Car retemp1 = new Rent_a_Car();
                    retemp1.id = dr.ElementAt(i).id;
                    retemp1.contentID = dr.ElementAt(i).contentID;
                    retemp1.company_name = dr.ElementAt(i).company_name;
                    retemp1.image_path = dr.ElementAt(i).image_path;
                    retemp1.comments = dr.ElementAt(i).comments;
                    retemp1.tel_no = dr.ElementAt(i).tel_no;
                    retemp1.fax_no = dr.ElementAt(i).fax_no;
                    retemp1.Deals = dr.ElementAt(i).Deals;
                    retemp1.Hours = dr.ElementAt(i).Hours;
                    retemp1.Email = dr.ElementAt(i).Email;
                    retemp1.AltEmail = dr.ElementAt(i).AltEmail;
                    retemp1.web = dr.ElementAt(i).web;
                    retemp1.cars = dr.ElementAt(i).cars;
                    retemp1.Location = dr.ElementAt(i).Location;
                    retemp1.contentArea = dr.ElementAt(i).contentArea;
                    retemp1.IsVerified = dr.ElementAt(i).IsVerified;
                    retemp1.IsClient = dr.ElementAt(i).IsClient;
                    retemp1.tel_no2 = dr.ElementAt(i).tel_no2;
                    retemp1.contentGMapIframe = dr.ElementAt(i).contentGMapIframe;
                    retemp1.Reservation = dr.ElementAt(i).Reservation;
                    retemp1.bannerImage = dr.ElementAt(i).bannerImage;
                    retemp1.sideImage = dr.ElementAt(i).sideImage;
                    retemp1.bannerLinkURL = dr.ElementAt(i).bannerLinkURL;
                    retemp1.IsMobClient = dr.ElementAt(i).IsMobClient;
                    retemp1.Mob_PriorityNo = dr.ElementAt(i).Mob_PriorityNo;
                    retemp1.appImgUrl = dr.ElementAt(i).appImgUrl;
                    retemp1.priority1 = dr.ElementAt(i).priority1;
                    retemp1.locLat = dr.ElementAt(i).locLat;
                    retemp1.locLong = dr.ElementAt(i).locLong;
                    _rentacarList.Add(retemp1);
                }
                catch (Exception e) {
                    System.Console.WriteLine(e.ToString());
                    break;
                }
            }

            // A startCount above zero means a later page, which is appended; zero means the first
            // page or a reset, which replaces the accumulated list.
            if (listCount.startCount > 0) {
                _rentList.AddRange(_rentacarList);
            }
            else {
                _rentList = _rentacarList;
            }
            _rentacarList = new List<Rent_a_Car>();

            displayList();
        }

        /// <summary>
        /// displayList runs again after every page load, so this flag makes the button Click
        /// handlers subscribe only once; without it one tap would fire once per load.
        /// </summary>
        bool _btnHandlersSet;
        void displayList() {
            _rentacarList = _rentList;
            _rentcontentName = new List<rentACarContentList>();
            foreach (var rentan in _rentacarList) {
                rentACarContentList contentitem = new rentACarContentList();
                contentitem.reCompName = rentan.company_name;
                contentitem.reCompID = Convert.ToString(rentan.contentID);
                contentitem.reAreas = rentan.contentArea;
                contentitem.reIcon = splashActivity.fileServerURL + rentan.appImgUrl;
                // Both the distance text and its numeric form come from the row's locLat and
                // locLong.
                calculateDistance cD = new calculateDistance(rentan.locLat, rentan.locLong);
                contentitem.contentKms = cD.strDistance();
                contentitem.contentNoKms = cD.intDistance();
                _rentcontentName.Add(contentitem);
            }

            // A new adapter holding the whole accumulated list is built on each load, so the
            // ListView starts again from the top until SetSelection moves it.
            listAdapter = new rentACarList(this, _rentcontentName);
            ListView _listView = FindViewById<ListView>(Resource.Id.listViewRentConstnts);
            _listView.Adapter = listAdapter;
            // Each handler is removed before it is added, so repeated displayList calls do not
            // stack extra subscriptions.
            _listView.ItemClick -= new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(listView_ItemClick);
            _listView.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(listView_ItemClick);
            _listView.Scroll -= new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);
            _listView.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);
            // After a later page arrives, this jumps to its first new row: with startCount 11 it
            // selects index 10, the eleventh row.
            if (listCount.enableAutoScrollLoad) { _listView.SetSelection(listCount.startCount - 1); }
            string adTypeName = "rentacar1";
            bool is10 = false;
            WebView _adWebView = FindViewById<WebView>(Resource.Id.adWebView);
            DisplayMetrics dMetrics = Resources.DisplayMetrics;
            int widthInPixels = dMetrics.WidthPixels;
            int heightInPixels = dMetrics.HeightPixels;
            float density = Resources.DisplayMetrics.Density;

            // The 90 dp banner height becomes pixels rounded to nearest: at density 2.0, 90 × 2 +
            // 0.5 = 180.5, which becomes 180 px.
            int adSize = 90;
            _adWebView.LayoutParameters.Height = (int)(adSize * density + 0.5f);
            // A low-density screen of at least 700 by 950 pixels is treated as a tablet. It gets a
            // fixed 160 px height and the tablet banner call.
            if ((density < 1.5) && (widthInPixels >= 700) && (heightInPixels >= 950)) {
                is10 = true;
                _adWebView.LayoutParameters.Height = 160;
            }
            adBannerHandler adHandler = new adBannerHandler();
            adHandler.getAdbannerlink(adTypeName);
            string adLink = adBannerHandler.bannerLinkURL;
            if (is10) {
                adHandler.showTabAdBanner(this, _adWebView, adTypeName);
            }
            else {
                adHandler.showAdBanner(this, _adWebView, adTypeName);
            }

            Button btnArea = FindViewById<Button>(Resource.Id.btnRentArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Integer division happens before the multiply, so a 1280 px width gives 12 × 28 = 336
            // px, not 358.
            btnArea.LayoutParameters.Width = widthInPixels / 100 * 28;
            if (!_btnHandlersSet) btnArea.Click += delegate {
                // Turns auto-loading off and opens the shared search screen; searchField tells
                // that screen to offer area choices.
                listCount.enableAutoScrollLoad = false;
                seacrhRentAirlinesTravel.searchType = "Rent a car";
                seacrhRentAirlinesTravel.searchsubType = "Rent a car";
                seacrhRentAirlinesTravel.searchField = "area";
                this.StartActivity(typeof(seacrhRentAirlinesTravel));
            };

            Button btnBoth = FindViewById<Button>(Resource.Id.btnRentBoth);
            btnBoth.LayoutParameters.Width = widthInPixels / 100 * 28;
            // Clears paging and both filters, then starts a fresh instance of this activity, which
            // loads the first unfiltered page.
            if (!_btnHandlersSet) btnBoth.Click += delegate {
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";
                this.StartActivity(typeof(rentacarHome));
            };

            Button btnAlphaSearch = FindViewById<Button>(Resource.Id.btnRentSearch);
            btnAlphaSearch.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlphaSearch.LayoutParameters.Width = widthInPixels / 100 * 28;
            if (!_btnHandlersSet) btnAlphaSearch.Click += delegate {
                listCount.enableAutoScrollLoad = false;
                seacrhRentAirlinesTravel.searchType = "Rent a car";
                seacrhRentAirlinesTravel.searchsubType = "Rent a car";
                // Same as the area button, but searchField asks for the alphabetical choice.
                seacrhRentAirlinesTravel.searchField = "alpha";
                this.StartActivity(typeof(seacrhRentAirlinesTravel));
            };
            _btnHandlersSet = true;
            _progDialog.Hide();
        }

        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e) {
            // Loads the next window when the last visible row, counted from one, equals endCount.
            // With endCount 10 and incCount 10, that is visible index 9, and the window becomes 11
            // to 20. Since endCount moves at once, repeated scroll events do not ask for the same
            // window twice.
            if ((e.View.LastVisiblePosition + 1 == listCount.endCount) && (listCount.enableAutoScrollLoad)) {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }
        }

        void listView_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e) {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // The adapter's own lookup is used because its GetItem returns only the position.
            rentACarContentList items = listAdapter.GetItemAtPosition(e.Position);
            Intent intent = new Intent();
            intent.SetClass(this, typeof(rentacarView) );
            intent.AddFlags(ActivityFlags.NewTask);
            // rentacarView receives the company id and name under the keys "compid" and
            // "compname".
            intent.PutExtra("compid", items.reCompID);
            intent.PutExtra("compname", items.reCompName);
            StartActivity(intent);
            _progDialog.Hide();
        }

        /// <summary>
        /// After the default back handling, resumeService is told of the back press and main is
        /// started explicitly.
        /// </summary>
        public override void OnBackPressed() {
            base.OnBackPressed();
            new resumeService(this).onBack();

            Intent nextPage = new Intent();
            nextPage.SetClass(this, typeof(main));
            nextPage.AddFlags(ActivityFlags.NewTask);
            StartActivity(nextPage);
        }

        /// <summary>
        /// Each lifecycle callback is passed on to a new resumeService built for this activity.
        /// </summary>
        protected override void OnResume() {
            base.OnResume();
            new resumeService(this).onResume();
        }
        protected override void OnPause() {
            base.OnPause();
            new resumeService(this).onPause();
        }
        protected override void OnStop() {
            base.OnStop();
            new resumeService(this).onStop();
        }
    }

    /// <summary>
    /// Adapter that binds rentACarContentList items to rowRentCars rows. It keeps the list it was
    /// given and reads it by position.
    /// </summary>
    class rentACarList : BaseAdapter {
        Activity reContext;
        List<rentACarContentList> reItems;

        public rentACarList(Activity reContext, List<rentACarContentList> reItems)
            : base() {
            this.reContext = reContext;
            this.reItems = reItems;
        }
        public override int Count {
            get { return reItems.Count; }
        }

        /// <summary>
        /// Returns the position rather than the item; callers that need the data use
        /// GetItemAtPosition.
        /// </summary>
        public override Java.Lang.Object GetItem(int position) {
            return position;
        }

        public override long GetItemId(int position) {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent) {
            rentACarContentList reitem = reItems[position];
            View view = convertView;

            // A recycled view is reused and only a missing one is inflated. Every field below is
            // set on each call, so a reused row never shows the previous company.
            if (view == null) { view = reContext.LayoutInflater.Inflate(Resource.Layout.rowRentCars, null); }
            view.FindViewById<TextView>(Resource.Id.reCompanyTitle).SetText(reitem.reCompName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.reAreaList).SetText(reitem.reAreas, TextView.BufferType.Normal);
            ImageView imageView = view.FindViewById<ImageView>(Resource.Id.rePicWarp);
            imageView.SetScaleType(ImageView.ScaleType.FitXy);
            imageView.SetUrlDrawable(reitem.reIcon);
            view.FindViewById<TextView>(Resource.Id.rePoundList).SetText(reitem.contentKms, TextView.BufferType.Normal);
            RelativeLayout backLayout = view.FindViewById<RelativeLayout>(Resource.Id.rowRent);
            // Rows alternate background colours: odd positions white, even positions grey.
            if (position % 2 != 0) {
                backLayout.SetBackgroundColor(Color.ParseColor("#ffffff"));
            }
            else {
                backLayout.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            }
            return view;
        }
        public rentACarContentList GetItemAtPosition(int position) {
            return reItems[position];
        }

    }
}
