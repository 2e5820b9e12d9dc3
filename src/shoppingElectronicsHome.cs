/*
 * Lists the electronics sub-sections. OnCreate checks connectivity and calls getList, which posts
 * a fixed section name to the commonhomeapi custom API and turns each returned sub-section into an
 * ElectcontentList row for the ElectronicDefault adapter. getList then sets up the ad banner named
 * by the first result. Tapping a row resets the shared listCount window and opens
 * BusinessServicesList for the Computer keyword or homeappliList for any other keyword. The static
 * isFrom decides which commonHome section the back button opens, and lifecycle events go to
 * resumeService.
 */
namespace mitaVo
{
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using System.Collections.Generic;
    using System.Linq;
    using Android.Webkit;
    using Android.Util;
    using Android.Widget;
    using Android.OS;
    using Android.Views;


    [Activity(Label = "Electronics", ScreenOrientation = ScreenOrientation.Portrait)]
    public class shoppingElectronicsHome : Activity
    {
        private ElectronicDefault listAdapter;
        public List<ElectcontentList> _contentName;
        public List<T_MAS_SUB_SECTION> _azureList;
        ProgressDialog _progDialog = null; 
        private WebView webviewImage;
        private string bannerID;
        /// <summary>
        /// Assigned by other classes; only "Shopping" leads back to the Shopping section, and any
        /// other value, null included, leads to "Home and Garden".
        /// </summary>
        public static string isFrom;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            Microsoft.WindowsAzure.MobileServices.CurrentPlatform.Init();
            
            new actionBarHandler(this);
            
            SetContentView(Resource.Layout.shoppingElectronicsHome);
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();
            checkInternet ch = new checkInternet();
            if(ch.isInetPerfect(this, "connectivity"))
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
        /// Called once per OnCreate, so the item click handler below is attached only once per
        /// instance.
        /// </summary>
        private async void getList()
        {
            var apiHomeParams = new Dictionary<string, string>
            {
                {"section", "Shopping Electronics"}
            };

            IEnumerable<T_MAS_SUB_SECTIONS> IquerytableResultsHome;
            // On failure the dialog is hidden and no adapter is bound.
            try
            {
                IquerytableResultsHome = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_SUB_SECTIONS>>("commonhomeapi", System.Net.Http.HttpMethod.Post, apiHomeParams);
            }
            catch (System.Exception)
            {
                _progDialog.Hide();
                return;
            }


            _contentName = new List<ElectcontentList>();

            // Rows keep the server's order; an exception while reading a record stops the loop and
            // keeps the rows built so far.
            for (int recordCount = 0; recordCount < IquerytableResultsHome.Count(); recordCount++)
            {
                try
                {
                    // adding codes to array list
                    ElectcontentList contentRow = new ElectcontentList();
                    contentRow.contentName = IquerytableResultsHome.ElementAt(recordCount).subsectiontype;
                    // contentID carries mob_priorityno, and subsecType carries the keyword that
                    // the click handler routes on.
                    contentRow.contentID = IquerytableResultsHome.ElementAt(recordCount).mob_priorityno.ToString();
                    contentRow.subsecType = IquerytableResultsHome.ElementAt(recordCount).subseckeyword;
                    // The icon URL is fileServerURL followed by the record's image path.
                    contentRow.restIcon = splashActivity.fileServerURL + IquerytableResultsHome.ElementAt(recordCount).mobrestimageurl;
                    contentRow.restComment = "lanmenix";
                    contentRow.isurl = IquerytableResultsHome.ElementAt(recordCount).isurl;
                    contentRow.url = IquerytableResultsHome.ElementAt(recordCount).url;
                    _contentName.Add(contentRow);
                }
                catch
                {
                    break;
                }

            }

            listAdapter = new ElectronicDefault(this, _contentName);
            ListView listView = this.FindViewById<ListView>(Resource.Id.shoppingElectronicsHome);
            listView.Adapter = listAdapter;
            listView.ItemClick += new System.EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(listView_ItemClick);
            // An empty result still binds the empty list, but the banner is skipped because its ID
            // comes from the first record.
            if (!IquerytableResultsHome.Any())
            {
                _progDialog.Hide();
                return;
            }
            bannerID = IquerytableResultsHome.ElementAt(0).topbannerid;
            bool isTablet = false;
            webviewImage = FindViewById<WebView>(Resource.Id.webViewAd);
            var displayMetrics = Resources.DisplayMetrics;
            int width = displayMetrics.WidthPixels;
            int height = displayMetrics.HeightPixels;
            float logicalDisplayDensity = Resources.DisplayMetrics.Density;
            // 90 density-independent pixels rounded to physical pixels; the same tablet rule as
            // the supermarket list then overrides it with 160 pixels.
            webviewImage.LayoutParameters.Height = (int)(90 * logicalDisplayDensity + 0.5f);
            if (logicalDisplayDensity < 1.5 && width >= 700 && height >= 950)
            {
                isTablet = true;
                webviewImage.LayoutParameters.Height = 160;
            }
            adBannerHandler adb = new adBannerHandler();
            adb.getAdbannerlink(bannerID);
            if (isTablet)
            {
                adb.showTabAdBanner(this, webviewImage, bannerID);
            }
            else
            {
                adb.showAdBanner(this, webviewImage, bannerID);
            }
            _progDialog.Hide();
        }
        /// <summary>
        /// Resets the shared page window so the next list screen starts from its first page.
        /// </summary>
        private void listView_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            var listing = listAdapter.GetItemAtPosition(e.Position);
            Intent intent = new Intent();
            listCount.startCount = 0;
            listCount.endCount = 0;
            // The "Computer" keyword goes to BusinessServicesList with a fixed content type and
            // marks its origin through the static isfrom field.
            if (listing.subsecType == "Computer")
            {
                intent.SetClass(this, typeof(BusinessServicesList));
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("passcontentType", "Computer-Supply");
                intent.PutExtra("Heading", listing.contentName);
                BusinessServicesList.isfrom = "HomeAppli";
                intent.PutExtra("searchAlpha", "");
                intent.PutExtra("searchArea", "");
                this.StartActivity(intent);
            }
            else
            {
                intent.SetClass(this, typeof(homeappliList));
                intent.AddFlags(ActivityFlags.NewTask);

                // Any other keyword is passed through as the content type, with both filters
                // empty.
                intent.PutExtra("passcontentType", listing.subsecType);
                intent.PutExtra("Heading", listing.contentName);
                intent.PutExtra("searchArea", "");
                intent.PutExtra("searchAlpha", "");
                this.StartActivity(intent);
            }

        }
        /// <summary>
        /// Finishes, notifies resumeService, then opens the commonHome section chosen by isFrom.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
            if (isFrom == "Shopping")
            {
                Intent myIntent = new Intent();
                myIntent.SetClass(this, typeof(commonHome));
                myIntent.AddFlags(ActivityFlags.NewTask);
                myIntent.PutExtra("sectionType", "Shopping");
                this.StartActivity(myIntent);
            }
            else
            {
                Intent myIntent = new Intent();
                myIntent.SetClass(this, typeof(commonHome));
                myIntent.AddFlags(ActivityFlags.NewTask);
                myIntent.PutExtra("sectionType", "Home and Garden");
                this.StartActivity(myIntent);
            }
        }
        /// <summary>
        /// Lifecycle events are forwarded to a new resumeService after the base call.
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
