/*
 * Shows the sub-sections of the section named in the launching intent, fetched from the backend's
 * commonhomeapi, as a list, and loads a top ad banner whose ID comes from the first returned row.
 * OnCreate checks connectivity before starting the asynchronous getList, which fills _contentName,
 * binds the adapter, sizes and loads the banner and hides the progress dialog when it returns.
 * Tapping a row in the "Pets" section resets the shared paging counters and the static filters on
 * petshops before starting it. Back starts commonHome for the "Shopping" section.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace mitaVo
{
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class petservices : Activity
    {
        #region variable defintion

        /// <summary>
        /// Read from the "sectionType" intent extra; sent to the API and compared with "Pets" when
        /// a row is tapped.
        /// </summary>
        private string sectionType;

        private ElectronicDefault listAdapter;

        public List<ElectcontentList> _contentName;

        public List<T_MAS_SUB_SECTION> _azureList;

        private ProgressDialog _progDialog;
        #endregion

        WebView webviewImage;
        string bannerID;

        protected override void OnResume()
        {
            base.OnResume();
            resumeService ro = new resumeService(this);
            ro.onResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
            resumeService ro = new resumeService(this);
            ro.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            resumeService ro = new resumeService(this);
            ro.onStop();
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();

            SetContentView(Resource.Layout.petservices);

            // The spinner stays up until getList finishes or the connectivity check fails.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService ro = new resumeService(this);
            ro.onCreate();

            sectionType = Intent.GetStringExtra("sectionType");
            this.Title = "Pet Services";
            actionBarHandler cq = new actionBarHandler(this);

            //show list
            checkInternet ci = new checkInternet();
            // getList is async void, so OnCreate returns before the list arrives.
            if (ci.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                getList(sectionType);
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }

        }

        private async void getList(string sectionType)
        {
            Dictionary<string, string> s1 = new Dictionary<string, string>();
            // Single quotes are doubled before sending, so O'Neil is sent as O''Neil.
            s1.Add("section", sectionType.Replace("'", "''"));
            IEnumerable<T_MAS_SUB_SECTIONS> subSections;
            try
            {
                // If the call throws, the spinner is hidden and no adapter is bound, so the screen
                // stays empty.
                subSections = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_SUB_SECTIONS>>("commonhomeapi", System.Net.Http.HttpMethod.Post, s1);
            }
            catch (Exception)
            {
                _progDialog.Hide();
                return;
            }

            _contentName = new List<ElectcontentList>();

            // Count and ElementAt walk the sequence again on each pass; a row that throws while
            // being copied ends the loop and keeps the rows copied before it.
            for (int i = 0; i < subSections.Count(); i++)
            {
                try
                {
                    ElectcontentList _items = new ElectcontentList();
                    _items.contentName = subSections.ElementAt(i).subsectiontype;
                    _items.contentID = subSections.ElementAt(i).mob_priorityno.ToString();
                    _items.subsecType = subSections.ElementAt(i).subseckeyword;
                    // Icon URL is the file server base joined to the row's relative image path.
                    _items.restIcon = splashActivity.fileServerURL + subSections.ElementAt(i).mobrestimageurl;
                    _items.restComment = "lanmenix";
                    _items.isurl = subSections.ElementAt(i).isurl;
                    _items.url = subSections.ElementAt(i).url;

                    _contentName.Add(_items);

                }
                catch
                {
                    break;
                }

            }

            // The adapter is bound before the empty check, so an empty result still shows an empty
            // list.
            listAdapter = new ElectronicDefault(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.electListView);
            listView.Adapter = listAdapter;
            listView.ItemClick += listView_ItemClick;

            if (!subSections.Any())
            {
                _progDialog.Hide();
                return;
            }

            // Only the first row's banner ID is used for the whole screen.
            bannerID = subSections.ElementAt(0).topbannerid;

            bool isTab = false;


            webviewImage = FindViewById<WebView>(Resource.Id.resWebView);
            DisplayMetrics dis = this.Resources.DisplayMetrics;
            int width = dis.WidthPixels;
            int height = dis.HeightPixels;
            float den = this.Resources.DisplayMetrics.Density;

            // 90 dp converted to pixels with rounding: at density 2.0 this is (int)180.5 = 180
            // pixels.
            int adjDef = (int)(90 * den + 0.5f);
            webviewImage.LayoutParameters.Height = adjDef;
            
            // Low-density screens of at least 700 by 950 pixels count as tablets and get a fixed
            // 160-pixel banner instead.
            if (den < 1.5 && width >= 700 && height >= 950)
            {
                //in tablets
                isTab = true;
                //set banner height
                webviewImage.LayoutParameters.Height = 160;
            }

            adBannerHandler admain = new adBannerHandler();
            // The handler exposes the looked-up link through its static bannerLinkURL.
            admain.getAdbannerlink(bannerID);
            string bannerLinkURL = adBannerHandler.bannerLinkURL;

            if (isTab)
            {
                admain.showTabAdBanner(this, webviewImage, bannerID);
            }
            else
            {
                admain.showAdBanner(this, webviewImage, bannerID);
            }
            _progDialog.Hide();
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var ittemSelected = listAdapter.GetItemAtPosition(e.Position);
            var activityPetShopList = new Intent();
            // Only the "Pets" section navigates; taps in other sections do nothing.
            if (sectionType == "Pets")
            {
                // petshops reads these statics in OnCreate and getList, so zeroing the counters
                // and clearing area and alpha makes it load its first page without filters, titled
                // by the tapped row.
                listCount.startCount = 0;
                listCount.endCount = 0;
                petshops.area = "";
                petshops.alpha = "";
                petshops.Heading = ittemSelected.contentName;
                petshops.giftShopType = ittemSelected.subsecType;
                StartActivity(typeof(petshops));
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService ro = new resumeService(this);
            ro.onBack();

            // commonHome needs the "Shopping" extra to load its section; ClearTop makes an
            // existing commonHome in the task close the activities above it.
            var activityPetShop = new Intent();
            activityPetShop.PutExtra("sectionType", "Shopping");
            activityPetShop.SetClass(this, typeof(commonHome));
            activityPetShop.AddFlags(ActivityFlags.ClearTop);
            activityPetShop.AddFlags(ActivityFlags.NewTask);
            this.StartActivity(activityPetShop);
        }
    }
}
