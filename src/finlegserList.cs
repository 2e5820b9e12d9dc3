/*
 * Shows a paged list of financial and legal service entries fetched from a mobile-service API,
 * with each entry's distance and an ad banner below. OnCreate normalizes the static filters and,
 * when the network check passes, calls getList. getList posts the filters and page range, copies
 * up to incCount records, and appends them to the static _flList or replaces it. displayList
 * rebuilds every row from _flList and wires the handlers. Scrolling to the last loaded row
 * advances the shared listCount range and calls getList again; tapping a row opens finlegserView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Net.Http.Headers;
using System.Net.Http;


using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using UrlImageViewHelper;
using Android.Util;
using Android.Telephony;
using Android.Webkit;
using Android.Content.PM;
using Android.Net;
using Android.Text.Method;

using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    /// <summary>
    /// Adapter over a list of fincontentList rows. GetItem and GetItemId both return the position
    /// itself, so callers use GetItemAtPosition to get the row object.
    /// </summary>
    public class finlegserdefault : BaseAdapter
    {
        Activity context;
        List<fincontentList> items;

        public finlegserdefault(Activity context, List<fincontentList> items)
            : base()
        {
            this.context = context;
            this.items = items;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
                // convertView is reused when Android passes a recycled row, so every text, the
                // image and the background are set on each call, not only after inflating;
                // otherwise a recycled row would keep the previous item's values.
                fincontentList item = items[position];
                View view = convertView;
                if (view == null)
                    view = context.LayoutInflater.Inflate(Resource.Layout.eachRow, null);
                view.FindViewById<TextView>(Resource.Id.restaurantName).SetText(item.contentName, TextView.BufferType.Normal);
                view.FindViewById<TextView>(Resource.Id.currency).SetText(item.cuisineName, TextView.BufferType.Normal);

                ImageView _imageView = view.FindViewById<ImageView>(Resource.Id.each_icon);
                _imageView.SetMaxHeight(60); //resize height of image view
                _imageView.SetMaxWidth(60); //resize width of image view
                _imageView.SetUrlDrawable(item.restIcon);

                view.FindViewById<TextView>(Resource.Id.amount).SetText(item.contentKms, TextView.BufferType.Normal);

                RelativeLayout rl = view.FindViewById<RelativeLayout>(Resource.Id.rowLay);
                // Rows alternate in colour: even positions (0, 2, 4) get grey #D6D6D6 and odd
                // positions (1, 3) get white.
                if (position % 2 != 0)
                {
                    rl.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffff"));
                }
                else
                {
                    rl.SetBackgroundColor(Android.Graphics.Color.ParseColor("#D6D6D6"));
                }

            return view;
        }

        public fincontentList GetItemAtPosition(int position)
        {
            return items[position];
        }

    }

    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class finlegserList : Activity
    {
        /// <summary>
        /// Filter and title state is shared through static fields that are set before this activity
        /// starts and read in OnCreate and getList. conType must not be null, since getList calls
        /// Replace on it; OnCreate makes area and alpha non-null.
        /// </summary>
        public static string area;
        public static string conType;
        public static string alpha;
        public static string Heading;

        ProgressDialog _progDialog;

        /// <summary>
        /// Static list that holds every record loaded so far across pages; getList appends to it or
        /// replaces it, and displayList rebuilds all rows from it.
        /// </summary>
        public static List<Financial_Legal_Services> _flList;

        public List<Financial_Legal_Services> _finlegList;

        public static int totalListCount = 0;

        finlegserdefault listAdapter;
        public List<fincontentList> _contentName;

        string btnAreaText;
        string btnAlphaText;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.allResList);

            // The dialog stays up until displayList finishes or getList fails; the network-failure
            // branch below hides it too.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            this.Title = Heading;

            actionBarHandler actBar = new actionBarHandler(this);

            //appCommonService resumeService
            resumeService appresume = new resumeService(this);
            appresume.onCreate();

            // Null, "" and "Area - All" all mean no area filter: area becomes "" so getList can
            // call Replace on it, and the button shows the plain "Area" caption.
            if (area == "" || area == "Area - All" || area == null)
            { btnAreaText = "Area"; area = ""; }
            else
            { btnAreaText = area; }

            // The letter filter follows the same rule: null, "" or "A - Z" clears it, and the
            // button shows "A - Z".
            if (alpha == "" || alpha == "A - Z" || alpha == null)
            { btnAlphaText = "A - Z"; alpha = ""; }
            else
            { btnAlphaText = alpha; }

            //check Internet
            checkInternet cInet = new checkInternet();
            bool boolInet = cInet.isInetPerfect(this, "connectivity");
            if (boolInet == true)
            { getList(); }
            else
            {
                _progDialog.Hide();
                cInet.showMsgInternet(this);
            }

        }

        /// <summary>
        /// Because this is async void, OnCreate and the scroll handler do not wait for it. Only a
        /// failed call returns without reaching displayList.
        /// </summary>
        private async void getList()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("curlat", main._currentLatitude.ToString());
            parameters.Add("curlong", main._currentLongitude.ToString());
            parameters.Add("startno", listCount.startCount.ToString());
            parameters.Add("endno", listCount.endCount.ToString());
            // Single quotes are doubled before sending, so it's goes out as it''s.
            parameters.Add("searchArea", area.Replace("'","''"));
            parameters.Add("searchAlpha", alpha.Replace("'", "''"));
            parameters.Add("conType", conType.Replace("'", "''"));
            IEnumerable<Financial_Legal_ServicesS> dr;
            try
            {
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<Financial_Legal_ServicesS>>("financiallegalservicesapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                // On any failure the error is only logged and the dialog hidden; the shown list is
                // left unchanged.
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

                    //Method for End of Listing calculations
                    Array arrcheck = dr.ToArray();
                    // An empty page turns off scroll-triggered loading, so reaching the end stops
                    // requesting further pages; any non-empty page turns it back on.
                    if (arrcheck.Length == 0)
                    { listCount.enableAutoScrollLoad = false; }
                    else
                    { listCount.enableAutoScrollLoad = true; }

                    _finlegList = new List<Financial_Legal_Services>();

                    // Copies at most incCount records. With a shorter reply, ElementAt throws at
                    // the first missing index and the catch ends the loop; e.g. incCount 10 with 4
                    // records copies indices 0-3 and breaks at 4.
                    for (int i = 0; i < listCount.incCount; i++)
                    {
                        try
                        {
                            // Reading through the JSON getters means empty strings arrive as ""
                            // and empty logo paths as their default images.
                            Financial_Legal_Services list = new Financial_Legal_Services();

                            list.id = dr.ElementAt(i).id;
                            list.cid = dr.ElementAt(i).cid;
                            list.content = dr.ElementAt(i).content;
                            list.contentType = dr.ElementAt(i).contentType;
                            list.contentId = dr.ElementAt(i).contentId;
                            list.contentName = dr.ElementAt(i).contentName;
                            list.contentImageLogoURL = dr.ElementAt(i).contentImageLogoURL;
                            list.contentDescription = dr.ElementAt(i).contentDescription;
                            list.contentHours = dr.ElementAt(i).contentHours;
                            list.contentDeals = dr.ElementAt(i).contentDeals;
                            list.contentFacts = dr.ElementAt(i).contentFacts;
                            list.contentEmail = dr.ElementAt(i).contentEmail;
                            list.contentAltEmail = dr.ElementAt(i).contentAltEmail;
                            list.contentFaxNo = dr.ElementAt(i).contentFaxNo;
                            list.contentLogoImageURL = dr.ElementAt(i).contentLogoImageURL;
                            list.contentTelNo = dr.ElementAt(i).contentTelNo;
                            list.contentTelNo2 = dr.ElementAt(i).contentTelNo2;
                            list.contentFaxNo = dr.ElementAt(i).contentFaxNo;
                            list.contentLocation = dr.ElementAt(i).contentLocation;
                            list.contentArea = dr.ElementAt(i).contentArea;
                            list.contentGMapIframe = dr.ElementAt(i).contentGMapIframe;
                            list.priorityNo = dr.ElementAt(i).priorityNo;
                            list.contentImageURL = dr.ElementAt(i).contentImageURL;
                            list.contentHours = dr.ElementAt(i).contentHours;
                            list.IsVerified = dr.ElementAt(i).IsVerified;
                            list.IsClient = dr.ElementAt(i).IsClient;
                            list.IsMobClient = dr.ElementAt(i).IsMobClient;
                            list.adimage = dr.ElementAt(i).adimage;
                            list.appContentLogoImageURL = dr.ElementAt(i).appContentLogoImageURL;
                            list.Advtimage_link = dr.ElementAt(i).Advtimage_link;
                            list.contentWebsite = dr.ElementAt(i).contentWebsite;
                            list.Mob_PriorityNo = dr.ElementAt(i).Mob_PriorityNo;

                            list.loclat = dr.ElementAt(i).loclat;
                            list.loclong = dr.ElementAt(i).loclong;
                            list.postalcode = dr.ElementAt(i).postalcode;

                            _finlegList.Add(list);
                        }

                        catch (Exception e)
                        {
                            // to catch when fewer items are present- so that no error is thrown
                            Console.WriteLine(e.ToString());
                            break; //to break from for loop
                        }
                    }

                //populating to common class list _flList
                    if (listCount.startCount>0)
                    { _flList.AddRange(_finlegList); }
                    else
                    { _flList = _finlegList; }

                    // Above, a later page (startCount above 0) was appended to _flList and a first
                    // page replaced it, so a reset starts fresh; the scratch list is then cleared.
                    _finlegList = new List<Financial_Legal_Services>();

                displayList();
        }

        bool _btnHandlersSet;
        /// <summary>
        /// Rebuilds every row from _flList, reattaches the handlers and refreshes the banner and
        /// filter buttons; it runs once per successful getList.
        /// </summary>
        private void displayList()
        {
            _finlegList = _flList;

            _contentName = new List<fincontentList>();

            foreach (Financial_Legal_Services ctList in _finlegList)
            {
                fincontentList addList = new fincontentList();

                addList.contentName = ctList.contentName;
                addList.contentID = Convert.ToString(ctList.contentId);
                addList.cuisineName = ctList.contentArea;
                // The icon URL is the file server base plus the list-logo path, which is
                // "/images/applisticon.png" when the record has none.
                addList.restIcon = splashActivity.fileServerURL + ctList.appContentLogoImageURL;
                addList.restComment = "seemuscat";

                // calculate distance
                double resLat = ctList.loclat, resLong = ctList.loclong;
                // calculateDistance yields both the row's distance text and a numeric value kept
                // in contentNoKms.
                calculateDistance calculateDist = new calculateDistance(resLat, resLong);
                addList.contentKms = calculateDist.strDistance();
                addList.contentNoKms = calculateDist.intDistance();

                _contentName.Add(addList);
            }

            // A new adapter is made each time, so the rows of earlier pages are rebuilt together
            // with the new ones.
            listAdapter = new finlegserdefault(this, _contentName);

            ListView listView = FindViewById<ListView>(Resource.Id.noContent);
            listView.Adapter = listAdapter;
            // Removing before adding keeps one handler attached, even though displayList runs once
            // per loaded page.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);

            //source: http://developer.xamarin.com/recipes/android/controls/listview/add_infinite_scroll_to_a_listview/
            listView.Scroll -= listView_Scroll;
            listView.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);
            // Because the adapter was replaced, this moves the list to index startCount - 1, e.g.
            // index 10 when startCount is 11, so scrolling continues near where the new rows
            // begin.
            if (listCount.enableAutoScrollLoad == true)
            { listView.SetSelection(listCount.startCount - 1); }


            //Code to refresh advertisement bottom panel
            String pgName = "Fina2";
            WebView tabAdView;
            Boolean tabBoolLayout = false;
            // --- start of Loading Banner ---
            tabAdView = FindViewById<WebView>(Resource.Id.webViewFoot);

            DisplayMetrics metrics = this.Resources.DisplayMetrics;
            int screenWidth = metrics.WidthPixels;
            int screenHeight = metrics.HeightPixels;
            float pixelDensity = this.Resources.DisplayMetrics.Density;

            // The banner height is 90 dp converted to pixels and rounded by adding 0.5 before
            // truncating; e.g. density 2.0 gives 180.5, so 180 px.
            tabAdView.LayoutParameters.Height = (int)((90 * pixelDensity) + 0.5f);
            // Low-density large screens (density under 1.5 with at least 700 by 950 pixels) get a
            // fixed 160 px banner and the tablet banner call.
            if (pixelDensity < 1.5 && screenWidth >= 700 && screenHeight >= 950)
            { tabBoolLayout = true; tabAdView.LayoutParameters.Height = 160; }


            adBannerHandler adBanner = new adBannerHandler();
            adBanner.getAdbannerlink(pgName);
            var val = adBannerHandler.bannerLinkURL;
            if (tabBoolLayout == true)
            { adBanner.showTabAdBanner(this, tabAdView, pgName); }
            else
            { adBanner.showAdBanner(this, tabAdView, pgName); }
            // --- end of Loading Banner ---


            // Attach click listeners to filter buttons
            Button btnArea = FindViewById<Button>(Resource.Id.filterAreaButton);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Integer division happens first, so the width is 28 hundredths of the screen with the
            // hundredth rounded down: 1080 px gives 10 * 28 = 280, and 720 px gives 196.
            btnArea.LayoutParameters.Width = screenWidth / 100 * 28;
            // Anonymous delegates cannot be removed with -=, so the flag set after the three
            // buttons gives each button only one handler across repeated displayList calls.
            if (!_btnHandlersSet) btnArea.Click += delegate
            {
                                    //Stop Auto Scroll loading on selecting Filters
                                    listCount.enableAutoScrollLoad = false;
                                    // Autoscroll was turned off just above, so pages stop loading
                                    // while filtering. The search screen learns the section, type,
                                    // field and heading through its static fields.
                                    seacrhRentAirlinesTravel.searchType = "Financial Legal Services";
                                    seacrhRentAirlinesTravel.searchsubType = conType;
                                    seacrhRentAirlinesTravel.searchField = "area";
                                    seacrhRentAirlinesTravel.TravelHeading = Heading;
                                    StartActivity(typeof(seacrhRentAirlinesTravel));
               	};

            View btnClear = FindViewById<Button>(Resource.Id.filterClearButton);
            btnClear.LayoutParameters.Width = screenWidth / 100 * 28;

            if (!_btnHandlersSet) btnClear.Click += delegate
            {
                // Clearing resets the page range and both filters, then starts this activity
                // again, which loads a first page that replaces _flList.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";
                StartActivity(typeof(finlegserList));
            };

            Button btnAlpha = FindViewById<Button>(Resource.Id.filterAlphaButton);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = screenWidth / 100 * 28;
            if (!_btnHandlersSet) btnAlpha.Click += delegate
            {
                            //Stop Auto Scroll loading on selecting Filters
                            listCount.enableAutoScrollLoad = false;
                            seacrhRentAirlinesTravel.searchType = "Financial Legal Services";
                            seacrhRentAirlinesTravel.searchsubType = conType;
                            seacrhRentAirlinesTravel.searchField = "alpha";
                            seacrhRentAirlinesTravel.TravelHeading = Heading;
                            StartActivity(typeof(seacrhRentAirlinesTravel));
            };
            _btnHandlersSet = true;

            //closing of List Progress Dialog
            _progDialog.Hide();

        }

        //source: http://developer.xamarin.com/recipes/android/controls/listview/add_infinite_scroll_to_a_listview/
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {  
            // Stopping Auto Scroll on Filters
            if (e.View.LastVisiblePosition+1 == listCount.endCount && listCount.enableAutoScrollLoad)
            {
                // Runs when the last visible row is the last row of the loaded range and loading
                // is enabled; an empty page or a filter button turns loading off.
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

                // Advances to the next range of incCount rows; e.g. endCount 10 and incCount 10
                // give startCount 11 and endCount 20, so the condition above stops matching until
                // new rows arrive.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }

        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // The row is taken from the adapter's list by position, and its contentID is passed on
            // with the current type and heading.
            var item = listAdapter.GetItemAtPosition(e.Position);
            Intent appArguments = new Intent();
            appArguments.SetClass(this, typeof(finlegserView));
            appArguments.AddFlags(ActivityFlags.NewTask);
            appArguments.PutExtra("contentID", item.contentID);
            appArguments.PutExtra("passcontentType", conType);
            appArguments.PutExtra("Heading", Heading);
            this.StartActivity(appArguments);
            _progDialog.Hide();
        }

        public override void OnBackPressed()
        {
            // After the normal back handling and the service's onBack call, the common home screen
            // is started for the "Financial Services" section.
            base.OnBackPressed();

            /* Start of Service */
            resumeService appresume = new resumeService(this);
            appresume.onBack();
            /* End of Service */
            Intent appArguments = new Intent();
            appArguments.SetClass(this, typeof(commonHome));
            appArguments.AddFlags(ActivityFlags.NewTask);
            appArguments.PutExtra("sectionType", "Financial Services");
            this.StartActivity(appArguments);
        }

        //appCommonService resumeService

        protected override void OnResume()
        {
            base.OnResume();

            /* Start of Service */
            resumeService appresume = new resumeService(this);
            // Each lifecycle override creates a new resumeService for this activity and forwards
            // the matching event to it after the base call.
            appresume.onResume();
            /* End of Service */
        }

        protected override void OnPause()
        {
            base.OnPause();

            /* Start of Service */
            resumeService appresume = new resumeService(this);
            appresume.onPause();
            /* End of Service */
        }

        protected override void OnStop()
        {
            base.OnStop();

            /* Start of Service */
            resumeService appresume = new resumeService(this);
            appresume.onStop();
            /* End of Service */
        }

    }
}
