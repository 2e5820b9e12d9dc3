/*
 * Shows a mall's home screen: an ad banner and six image buttons for the mall id passed in the
 * contentID extra. When online, OnCreate sets up the banner and calls getMallCategory, which posts
 * the id to the shoptestapi custom API and keeps up to 20 results in the static _azureList.
 * setLinks runs after that call finishes or fails. It sizes the buttons as squares from the screen
 * width and attaches click handlers that forward the id to the next activities. The result count
 * in chkapi decides what the sixth button shows and opens, and the first result's coordinates feed
 * the map view.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
using UrlImageViewHelper;

namespace mitaVo
{
    /// <summary>
    /// Each lifecycle callback below forwards to a new resumeService bound to this activity.
    /// </summary>
    [Activity(Label = "Malls Home")]
    public class mallsHomeView : Activity
    {
        private ProgressDialog _progDialog;
        /// <summary>
        /// Counts the items returned by the last shoptestapi call, 0 after a failure. It is static,
        /// so all instances share it, and it drives the sixth button in setLinks.
        /// </summary>
        public static int chkapi = 0;


        /// <summary>
        /// Holds up to incCount (20) items from the last call and is replaced on each call.
        /// </summary>
        public static List<shopcategory> _azureList;

        public List<shopcategory> _shopMallList;
        /// <summary>
        /// Read only in getMallCategory, where it is copied when not null.
        /// </summary>
        public static List<shopcategory> _azurecategoryList;
        private List<shopcategory> _catlist;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);


            // Initializes Mobile Services platform support before the service client is used in
            // getMallCategory.
            CurrentPlatform.Init();

            actionBarHandler _actionBarHandler = new actionBarHandler(this);
            SetContentView(Resource.Layout.mallTableHome);


            // The mall id goes to getMallCategory and is forwarded by setLinks; it is null when
            // the extra is missing.
            string _contentID = Intent.GetStringExtra("contentID");

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            resumeService _resumeService = new resumeService(this);
            _resumeService.onCreate();

            checkInternet _checkInternetConnection = new checkInternet();
            if (_checkInternetConnection.isInetPerfect(this, "connectivity"))
            {



                //ad vars
                string _stringBanner = "BAN10"; bool _largeScreenAdBannerFlag = false;

                var webViewAdBanner = FindViewById<WebView>(Resource.Id.adBanner);
                DisplayMetrics _displayMetrics = Resources.DisplayMetrics;
                int _displayWidth = _displayMetrics.WidthPixels;
                int _displayHeight = _displayMetrics.HeightPixels;
                float _screenDensity = Resources.DisplayMetrics.Density;
                // Converts 90 dp to pixels with rounding: at density 2.0, 90 × 2.0 + 0.5 = 180.5,
                // which the cast makes 180.
                webViewAdBanner.LayoutParameters.Height = (int)(90 * _screenDensity + 0.5f);
                // Only a large low-density screen qualifies: 800 × 1280 at density 1.0 passes,
                // while 1080 × 1920 at density 3.0 fails on density. A qualifying screen gets a
                // fixed 160 px banner and the tablet banner call.
                if (_screenDensity < 1.5 && _displayWidth >= 700 && _displayHeight >= 950)
                {
                    _largeScreenAdBannerFlag = true;
                    webViewAdBanner.LayoutParameters.Height = 160;
                }
                //ad banner
                adBannerHandler _adBannerHandler = new adBannerHandler();
                _adBannerHandler.getAdbannerlink(_stringBanner);

                string _bannerLinkURL = adBannerHandler.bannerLinkURL;
                if (_largeScreenAdBannerFlag)
                {
                    _adBannerHandler.showTabAdBanner(this, webViewAdBanner, _stringBanner);
                }
                else
                {
                    _adBannerHandler.showAdBanner(this, webViewAdBanner, _stringBanner);
                }

                //end ad banner
                try
                {
                    // getMallCategory is async void, so it returns at its first await. This catch
                    // sees only exceptions thrown before that point, and the Hide call below can
                    // run before the data arrives.
                    getMallCategory (_contentID);
                }
                catch { }
                _progDialog.Hide();
            }
            else
            {
                // Offline, there is no banner or data load and setLinks is never called, so the
                // buttons keep their layout defaults and have no click handlers.
                _progDialog.Hide();
                _checkInternetConnection.showMsgInternet(this);
            }






        }


        protected override void OnPause()
        {
            base.OnPause();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onPause();

        }
        protected override void OnStop()
        {
            base.OnStop();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onStop();

        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onResume();

        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onBack();
        }

        /// <summary>
        /// Posts {"id": id} and copies at most incCount items, keeping id, shoptitle, locLat and
        /// locLong but not cnt. With 35 results, chkapi is 35 and _azureList holds 20. On any
        /// failure, chkapi is 0 and _azureList is empty. setLinks runs in both cases, after the
        /// call completes.
        /// </summary>
        private async void getMallCategory(string id)
        {
            try
            {
                Dictionary<string, string> passParam = new Dictionary<string, string>()
                { {"id",id  }  };

                var _mallCategoryList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shopcategory>>("shoptestapi", System.Net.Http.HttpMethod.Post, passParam);

                chkapi = _mallCategoryList.Count();
                _catlist = _azurecategoryList?.ToList<shopcategory>();
                _shopMallList = new List<shopcategory> ();
                for (int i = 0; i < chkapi && i < listCount.incCount; i++)
                {

                    shopcategory _item = new shopcategory();
                    _item.id = _mallCategoryList.ElementAt(i).id;
                    _item.shoptitle = _mallCategoryList.ElementAt(i).shoptitle;
                    _item.locLat = _mallCategoryList.ElementAt(i).locLat;
                    _item.locLong = _mallCategoryList.ElementAt(i).locLong;
                    _shopMallList.Add(_item);

                }
                _azureList = _shopMallList;
 
            }
            catch (Exception ex)
            {
                chkapi = 0;
                _azureList = new List<shopcategory>();
                Log.Error("mallsHomeView", ex.ToString());
            }




            setLinks(id);
        }
        /// <summary>
        /// Builds the button screen from chkapi and _azureList, so it must run after
        /// getMallCategory has set them. cID is the mall id forwarded to the opened activities.
        /// </summary>
        void setLinks(string cID)
        {

            _shopMallList = _azureList;

            Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.curVTitleBar);
            var captionTitle = FindViewById<TextView>(Resource.Id.titleText);

            // Every button image is loaded by URL from this folder on the file server.
            String _imgUrlStorepath = splashActivity.fileServerURL + @"/images/shopmallhomeicons/";


            var buttonCategoryView = FindViewById<ImageButton>(Resource.Id.CategoryBut);
            buttonCategoryView.SetUrlDrawable(_imgUrlStorepath + "shoppingMallCategory.png");
            var buttonMallsView = FindViewById<ImageButton>(Resource.Id.StoreBut);
            buttonMallsView.SetUrlDrawable(_imgUrlStorepath + "shoppingMallStores.png");
            var buttonDiningView = FindViewById<ImageButton>(Resource.Id.DiningBut);
            buttonDiningView.SetUrlDrawable(_imgUrlStorepath + "shoppingMallDining.png");
            var buttonSalesView = FindViewById<ImageButton>(Resource.Id.SalesBut);
            buttonSalesView.SetUrlDrawable(_imgUrlStorepath + "storeDailyDealsblue.png");
            var buttonLocationView = FindViewById<ImageButton>(Resource.Id.LocationBut);
            buttonLocationView.SetUrlDrawable(_imgUrlStorepath + "shoppingMallLocation.png");

            var buttonAboutView = FindViewById<ImageButton>(Resource.Id.AboutUsBut);
            // With no API results, the sixth button shows the about-us image; otherwise it shows
            // the cinema image. The handlers below follow the same test.
            if (chkapi == 0)
            {
                buttonAboutView.SetUrlDrawable(_imgUrlStorepath + "shoppingMallAboutUs.png");
               
            }
            else
            {
                buttonAboutView.SetUrlDrawable(_imgUrlStorepath + "shoppingMallCinema.png");
            }


            DisplayMetrics _displayMetrics = Resources.DisplayMetrics;
            int _displayWidth = _displayMetrics.WidthPixels;
            int _displayHeight = _displayMetrics.HeightPixels;
            var bannerImage = FindViewById<ImageView>(Resource.Id.bannerImage);



            int viewwidth = buttonCategoryView.Width;
            int viewheight = buttonCategoryView.Height;
            float _screenDensity = Resources.DisplayMetrics.Density;
            // Fits two square buttons per row with 40 dp of total margin. At width 480 and density
            // 1.5, 40 × 1.5 + 0.5 = 60.5 becomes 60, so each side is (480 − 60) / 2 = 210 px. This
            // replaces the measured button size read above.
            viewheight = viewwidth = (_displayWidth - (int)(40 * _screenDensity + 0.5f)) / 2;
          

            // Narrow screens also get a stretched banner image of 150 px.
            if (_displayWidth < 500)
            {
                buttonCategoryView.LayoutParameters.Height = viewheight;
                buttonCategoryView.LayoutParameters.Width = viewwidth;
                buttonCategoryView.SetScaleType(ImageView.ScaleType.FitXy);

                buttonMallsView.LayoutParameters.Height = viewheight;
                buttonMallsView.LayoutParameters.Width = viewwidth;
                buttonMallsView.SetScaleType(ImageView.ScaleType.FitXy);

                buttonDiningView.LayoutParameters.Height = viewheight;
                buttonDiningView.LayoutParameters.Width = viewwidth;
                buttonDiningView.SetScaleType(ImageView.ScaleType.FitXy);

                buttonSalesView.LayoutParameters.Height = viewheight;
                buttonSalesView.LayoutParameters.Width = viewwidth;
                buttonSalesView.SetScaleType(ImageView.ScaleType.FitXy);

                buttonAboutView.LayoutParameters.Height = viewheight;
                buttonAboutView.LayoutParameters.Width = viewwidth;
                buttonAboutView.SetScaleType(ImageView.ScaleType.FitXy);

                buttonLocationView.LayoutParameters.Height = viewheight;
                buttonLocationView.LayoutParameters.Width = viewwidth;
                buttonLocationView.SetScaleType(ImageView.ScaleType.FitXy);

                bannerImage.SetScaleType(ImageView.ScaleType.FitXy);
                bannerImage.LayoutParameters.Height = 150;
                
            }
            else
            {
                // Uses the same large-screen test as the ad banner in OnCreate. It changes only
                // the banner image, to a center-cropped 160 px one, because the button sizing
                // after it repeats for every wide screen.
                if (_screenDensity < 1.5 && _displayWidth >= 700 && _displayHeight >= 950)
                {
                    buttonCategoryView.LayoutParameters.Height = viewheight;
                    buttonCategoryView.LayoutParameters.Width = viewwidth;
                    buttonCategoryView.SetScaleType(ImageView.ScaleType.FitXy);

                    buttonMallsView.LayoutParameters.Height = viewheight;
                    buttonMallsView.LayoutParameters.Width = viewwidth;
                    buttonMallsView.SetScaleType(ImageView.ScaleType.FitXy);

                    buttonDiningView.LayoutParameters.Height = viewheight;
                    buttonDiningView.LayoutParameters.Width = viewwidth;
                    buttonDiningView.SetScaleType(ImageView.ScaleType.FitXy);

                    buttonSalesView.LayoutParameters.Height = viewheight;
                    buttonSalesView.LayoutParameters.Width = viewwidth;
                    buttonSalesView.SetScaleType(ImageView.ScaleType.FitXy);

                    buttonAboutView.LayoutParameters.Height = viewheight;
                    buttonAboutView.LayoutParameters.Width = viewwidth;
                    buttonAboutView.SetScaleType(ImageView.ScaleType.FitXy);

                    buttonLocationView.LayoutParameters.Height = viewheight;
                    buttonLocationView.LayoutParameters.Width = viewwidth;
                    buttonLocationView.SetScaleType(ImageView.ScaleType.FitXy);

                    bannerImage.SetScaleType(ImageView.ScaleType.CenterCrop);
                    bannerImage.LayoutParameters.Height = 160;
                }

                buttonCategoryView.LayoutParameters.Height = viewheight;
                buttonCategoryView.LayoutParameters.Width = viewwidth;
                buttonCategoryView.SetScaleType(ImageView.ScaleType.FitXy);

                buttonMallsView.LayoutParameters.Height = viewheight;
                buttonMallsView.LayoutParameters.Width = viewwidth;
                buttonMallsView.SetScaleType(ImageView.ScaleType.FitXy);

                buttonDiningView.LayoutParameters.Height = viewheight;
                buttonDiningView.LayoutParameters.Width = viewwidth;
                buttonDiningView.SetScaleType(ImageView.ScaleType.FitXy);

                buttonSalesView.LayoutParameters.Height = viewheight;
                buttonSalesView.LayoutParameters.Width = viewwidth;
                buttonSalesView.SetScaleType(ImageView.ScaleType.FitXy);

                buttonAboutView.LayoutParameters.Height = viewheight;
                buttonAboutView.LayoutParameters.Width = viewwidth;
                buttonAboutView.SetScaleType(ImageView.ScaleType.FitXy);

                buttonLocationView.LayoutParameters.Height = viewheight;
                buttonLocationView.LayoutParameters.Width = viewwidth;
                buttonLocationView.SetScaleType(ImageView.ScaleType.FitXy);

            }    

            // The handler is chosen from chkapi when setLinks runs. The about path forwards the id
            // as contentID, and the cinema path forwards it as id with filter CINEMA.
            if (chkapi == 0)
            {
                buttonAboutView.Click += delegate
                {
                    var mallCat = new Intent(this, typeof(shopMallView));
                    mallCat.AddFlags(ActivityFlags.NewTask);
                    mallCat.PutExtra("contentID", cID);
                    StartActivity(mallCat);

                };
            }
            else
            {
                buttonAboutView.Click += delegate
                {
                    var mallCat = new Intent(this, typeof(mallStoreCategoryList));
                    mallCat.AddFlags(ActivityFlags.NewTask);
                    mallCat.PutExtra("filter", "CINEMA");
                    mallCat.PutExtra("cattype", "CINEMA");
                    mallCat.PutExtra("id", cID);
                    StartActivity(mallCat);

                };
            }


            // Each category button opens mallStoreCategoryList in a new task, passing matching
            // filter and cattype values, the mall id, and empty tempID and searchArea.
            buttonCategoryView.Click += (o, e) =>
            {
                var mallCat = new Intent(this, typeof(mallStoreCategoryList));
                mallCat.AddFlags(ActivityFlags.NewTask);
                mallCat.PutExtra("filter", "CAT");
                mallCat.PutExtra("cattype", "CAT");
                mallCat.PutExtra("id", cID);
                mallCat.PutExtra("tempID", "");
                mallCat.PutExtra("searchArea", "");
                StartActivity(mallCat);


            };


            buttonDiningView.Click += (o, e) =>
            {
                var mallCat = new Intent(this, typeof(mallStoreCategoryList));
                mallCat.AddFlags(ActivityFlags.NewTask);
                mallCat.PutExtra("filter", "DINING");
                mallCat.PutExtra("cattype", "DINING");
                mallCat.PutExtra("id", cID);
                mallCat.PutExtra("tempID", "");
                mallCat.PutExtra("searchArea", "");
                StartActivity(mallCat);


            };

            buttonSalesView.Click += (o, e) =>
                {
                    var mallCat = new Intent(this, typeof(mallStoreCategoryList));
                    mallCat.AddFlags(ActivityFlags.NewTask);
                    mallCat.PutExtra("filter", "SALES");
                    mallCat.PutExtra("cattype", "SALES");
                    mallCat.PutExtra("id", cID);
                    mallCat.PutExtra("tempID", "");
                    mallCat.PutExtra("searchArea", "");
                    StartActivity(mallCat);


               };
            buttonMallsView.Click += (o, e) =>
            {
                var mallCat = new Intent(this, typeof(mallStoreCategoryList));
                mallCat.AddFlags(ActivityFlags.NewTask);
                mallCat.PutExtra("filter", "STORES");
                mallCat.PutExtra("cattype", "STORES");
                mallCat.PutExtra("id", cID);
                mallCat.PutExtra("tempID", "");
                mallCat.PutExtra("searchArea", "");
                StartActivity(mallCat);

                     };








            buttonLocationView.Click += (o, e) =>
            {
                // Uses only the first result. With no results, the null-conditional chain yields
                // null and Convert.ToString gives an empty string, which counts as missing, as
                // does a coordinate of exactly 0.
                String _mallLatitude = Convert.ToString(_azureList?.FirstOrDefault()?.locLat);
                String _mallLongitude = Convert.ToString(_azureList?.FirstOrDefault()?.locLong);

                if (String.IsNullOrEmpty(_mallLatitude) || String.IsNullOrEmpty(_mallLongitude) || (_mallLatitude == "0") || (_mallLongitude == "0") )
                {
                    new AlertDialog.Builder (this).SetPositiveButton ("OK", (sender, args) => { return; }).SetMessage ("Sorry! Map currently not available.").Show ();

                }
                else
                {
                    // Coordinates and title reach mapView through its static fields rather than
                    // intent extras, and are set before the activity starts.
                    String _mapTitle = _azureList.ElementAt(0).shoptitle;

                    Intent myLocationIntent = new Intent(this, typeof(mapView));
                    myLocationIntent.AddFlags(ActivityFlags.NewTask);
                    mapView.nlati = _azureList.ElementAt(0).locLat;
                    mapView.nlongi = _azureList.ElementAt(0).locLong;
                    mapView.mapName = _mapTitle;
                    StartActivity(myLocationIntent);
                }

            };


        }

    }

    /// <summary>
    /// Gives the shape of each shoptestapi item. Unset coordinates are 0, which the location button
    /// treats as no map.
    /// </summary>
    public class shopcategory
    {
        double _loclat;
        double _loclong;

        public string id { get; set; }

        /// <summary>
        /// getMallCategory doesn't copy this into _azureList.
        /// </summary>
        public int cnt { get; set; }

        public string shoptitle { get; set; }


        public double locLat
        {
            get { return _loclat; }
            set { _loclat = value; }
        }
        public double locLong
        {
            get { return _loclong; }
            set { _loclong = value; }
        }
    }
}
