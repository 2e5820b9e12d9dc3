/*
 * Shows pre-owned car makes fetched from the preownedcarapi endpoint and starts preOwnedAutoCFList
 * for the tapped make. OnCreate checks connectivity and calls getList. getList copies up to
 * listCount.incCount JSON rows into preowned_car objects, stores or appends them in the static
 * _azureList, then calls displayList. displayList builds contentList rows, binds the adapter and
 * loads the ad banner. The listCount counters and _azureList outlive the activity, so a later
 * instance with startCount above zero appends to rows kept from earlier ones.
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
    [Activity(Label = " ", ScreenOrientation = ScreenOrientation.Portrait)]
    public class preownedcarList : Activity
    {
        /// <summary>
        /// Set before the activity starts; OnCreate copies it into the window title.
        /// </summary>
        public static string Heading;
        /// <summary>
        /// Read only in displayList, where comparing it with "" decides whether fetched rows reach
        /// the list.
        /// </summary>
        public static string contype;

        ProgressDialog _progDialog;

        /// <summary>
        /// Static, so rows survive across instances; getList replaces it on the first page and
        /// appends on later ones.
        /// </summary>
        public static List<preowned_car> _azureList;
        public List<preowned_car> _GeneralList;

        public static int totalListCount;

        customThirdAdapter listAdapter;
        public List<contentList> _contentName;

        // Called when the activity is first created.
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.listmain);

            base.Title = Heading;

            actionBarHandler head = new actionBarHandler(this);

            // The spinner stays up until displayList ends or the API call fails; without
            // connectivity it is hidden at once.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService restart = new resumeService(this);
            restart.onCreate();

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

            IEnumerable<preowned_car_json> _contentGList;
            try
            {
                // The body is an empty dictionary, so no paging or filter values are sent; on an
                // exception the error is logged, the spinner hidden and the list left unchanged.
                _contentGList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<preowned_car_json>>("preownedcarapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception _exApi)
            {
                System.Console.WriteLine(_exApi.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty response turns auto-loading off through the shared listCount flags; any row
            // turns it back on.
            if (_contentGList.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _GeneralList = new List<preowned_car>();
            // The loop runs incCount times however many rows came back; ElementAt past the end
            // throws, the catch logs it and breaks. With incCount 10 and 4 rows, four are copied
            // and the fifth pass ends the loop.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    preowned_car rowdata = new preowned_car();
                    rowdata.pocompid = _contentGList.ElementAt(i).pocompid;
                    rowdata.make = _contentGList.ElementAt(i).make;
                    rowdata.makeLogoURL = _contentGList.ElementAt(i).makeLogoURL;
                    _GeneralList.Add(rowdata);
                }
                catch (Exception _exAzure)
                {
                    System.Console.WriteLine(_exAzure.ToString());
                    break;
                }
            }

            // startCount above zero marks a later page, so rows are appended; on the first page
            // the new list replaces anything an earlier instance left.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_GeneralList);
            }
            else
            {
                _azureList = _GeneralList;
            }

            _GeneralList = new List<preowned_car>();

            displayList();
        }

        private void displayList()
        {
            // A null contype also differs from "", so rows are shown. With contype exactly "",
            // _GeneralList is still the empty list set at the end of getList and the adapter gets
            // no rows.
            if (contype != "")
            {
                _GeneralList = _azureList;
            }

            _contentName = new List<contentList>();

            foreach (var rowdata in _GeneralList)
            {
                contentList rowGenData = new contentList();

                rowGenData.contentName = rowdata.make;
                // The id travels as text and returns in listView_ItemClick as the poCompID extra.
                rowGenData.contentID = Convert.ToString(rowdata.pocompid);
                rowGenData.cuisineName = "";
                // makeLogoURL never returns null, so this forms either the make's logo address or
                // the fallback image path under the file server root.
                rowGenData.restIcon = splashActivity.fileServerURL + rowdata.makeLogoURL;

                _contentName.Add(rowGenData);
            }

            listAdapter = new customThirdAdapter(this, _contentName);

            ListView _autoListView = FindViewById<ListView>(Resource.Id.listView1);
            _autoListView.Adapter = listAdapter;
            _autoListView.ItemClick += listView_ItemClick;

            string mySiteZone = "PREOWNEDAUTOBAN1";

            Boolean isTabDevice = false;
            WebView webView = FindViewById<WebView>(Resource.Id.mainWebViewSK);

            var resolution_metrics = this.Resources.DisplayMetrics;
            int wPixels = resolution_metrics.WidthPixels;
            int hPixels = resolution_metrics.HeightPixels;
            float densityScale = this.Resources.DisplayMetrics.Density;

            // Converts 90 dp to pixels with rounding: density 2.0 gives 180.5, truncated to 180
            // px; density 1.5 gives 135 px.
            webView.LayoutParameters.Height = (int)(90 * densityScale + 0.5f);

            // Screens below density 1.5 measuring at least 700 by 950 pixels count as tablets and
            // get a fixed 160 px banner. For example, density 1.0 at 800 by 1280 qualifies.
            if (densityScale < 1.5 && wPixels >= 700 && hPixels >= 950)
            {
                isTabDevice = true;
                webView.LayoutParameters.Height = 160;
            }

            adBannerHandler _adBanner = new adBannerHandler();
            // The same zone string is fetched here and passed again to whichever show call is
            // chosen below.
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

            _progDialog.Hide();
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The adapter row carries the make name and the id as text, and both are forwarded as
            // extras.
            contentList item = listAdapter.GetItemAtPosition(e.Position);

            Intent autoListIntent = new Intent();
            autoListIntent.SetClass(this, typeof(preOwnedAutoCFList));
            autoListIntent.AddFlags(ActivityFlags.NewTask);
            autoListIntent.PutExtra("autoType", "ca");
            autoListIntent.PutExtra("searchMake", item.contentName);
            autoListIntent.PutExtra("poCompID", item.contentID);
            StartActivity(autoListIntent);
        }

        public override void OnBackPressed()
        {
            // The base call finishes this activity. commonHome is then started on the Automotives
            // section instead of returning to the previous screen.
            base.OnBackPressed();

            resumeService restart = new resumeService(this);
            restart.onBack();

            Intent autoHome = new Intent();
            autoHome.SetClass(this, typeof(commonHome));
            autoHome.AddFlags(ActivityFlags.NewTask);
            autoHome.PutExtra("sectionType", "Automotives");
            StartActivity(autoHome);
        }

        /// <summary>
        /// Each lifecycle override runs the base call, then hands the event to a new resumeService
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
