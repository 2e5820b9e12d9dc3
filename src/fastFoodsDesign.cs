/*
 * Shows a paged, filterable list of fast-food outlets fetched from a mobile service custom API.
 * OnCreate turns the static area and alpha filters into button captions, checks connectivity and
 * calls getList. getList posts location, page bounds and filters, copies the results into
 * t_mas_fast_foods records, and either replaces or extends the static _azureList. displayList then
 * rebuilds the adapter rows with distances, sizes the ad banner and filter buttons, and hides the
 * spinner. Scrolling to the last loaded row advances the shared listCount window and repeats
 * getList, while tapping a row opens a detail screen or the dialer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.Data;
using Android.Locations;
using Android.Net;
using Android.Graphics.Drawables;
using System.Web;
using Android.Content.PM;
using System.Collections;
using Android.Util;
using Android.Graphics;
using Android.Webkit;
using Newtonsoft.Json;
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.Serialization;
using System.Net.Http;
using mitaVo;

namespace mitaVo
{
    [Activity(Label = "Fast Foods", ScreenOrientation = ScreenOrientation.Portrait)]		
	public class fastFoodsDesign : Activity
	{
        /// <summary>
        /// Area filter that other screens set before starting this activity; "" or "Area - All"
        /// means no filter, and OnCreate turns both into "".
        /// </summary>
        public static string area;
        /// <summary>
        /// Alphabetic filter; "" or "A - Z" means no filter, and OnCreate turns both into "".
        /// </summary>
        public static string alpha;

        private ProgressDialog _progDialog;
        /// <summary>
        /// Captions for the filter buttons, worked out in OnCreate and applied to the buttons in
        /// displayList.
        /// </summary>
        private string btnCuisineText, btnAreaText, btnAlphaText;
        /// <summary>
        /// Holds the page being parsed in getList; displayList then points it at _azureList, the
        /// full accumulated list.
        /// </summary>
        private List<t_mas_fast_foods> _fastFoodsList;
        /// <summary>
        /// Adapter rows, rebuilt from every loaded record on each displayList call.
        /// </summary>
        private List<fastFoodsList> _contentName;
        private customFastFoodsAdapter listAdapter;
        /// <summary>
        /// Set at the end of the first displayList so the button Click delegates are attached once;
        /// every later page calls displayList again and would otherwise stack duplicate handlers.
        /// </summary>
        private bool _buttonsBound;
        /// <summary>
        /// All records loaded so far across pages; the first page replaces it and later pages
        /// append to it, and item clicks look outlets up here by restrID.
        /// </summary>
        public static List<t_mas_fast_foods> _azureList;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
            // Initializes Azure Mobile Services platform support before getList calls
            // InvokeApiAsync.
            CurrentPlatform.Init();

            new actionBarHandler(this);
            // Create your application here
            SetContentView (Resource.Layout.fastFoodsLayout);
            // The spinner stays up until displayList finishes or a failure path hides it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            
            new resumeService(this).onCreate();

            // Example: area "Area - All" gives the caption "Area" and sends an empty searchArea,
            // so the API does not filter by area.
            if (area == "" || area == "Area - All")
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            // Example: alpha "A - Z" leaves the caption "A - Z" and sends an empty searchAlpha.
            if (alpha == "" || alpha == "A - Z")
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            checkInternet ci = new checkInternet();
            // Without a usable connection no request is made; the spinner is hidden and the
            // connectivity message is shown instead.
            if (ci.isInetPerfect(this, Context.ConnectivityService))
            {
                if (area == "" && alpha == "")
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
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// async void, so callers do not wait for it; the list is rebuilt only after the API
        /// responds.
        /// </summary>
        private async void getList()
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            // Current coordinates are sent so the service can work with the user's position.
            param.Add("curlat", main._currentLatitude.ToString());
            param.Add("curlong", main._currentLongitude.ToString());
            // The requested range comes from the shared listCount window, which listView_Scroll
            // advances and the Reset button zeroes.
            param.Add("startno", listCount.startCount.ToString());
            param.Add("endno", listCount.endCount.ToString());
            // Single quotes are doubled before sending, so "St. John's" becomes "St. John''s".
            param.Add("searchArea", area.Replace("'", "''"));
            param.Add("searchAlpha", alpha.Replace("'", "''"));

            IEnumerable<t_mas_fast_foods_json> dr;
            try
            {
                // Posts the parameters to the "fastfoodssearchapi" custom API and deserializes the
                // JSON array into t_mas_fast_foods_json items.
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_fast_foods_json>>("fastfoodssearchapi", HttpMethod.Post, param);
            }
            catch (Exception ex)
            {
                // On failure the spinner is hidden and the method returns, leaving _azureList and
                // the auto-load flag unchanged.
                System.Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page turns off auto-load, so listView_Scroll stops requesting further
            // pages; any results turn it back on.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _fastFoodsList = new List<t_mas_fast_foods>();

            // Copies at most incCount items. When fewer arrive, ElementAt throws on the first
            // missing index and the catch ends the loop. For example, with incCount 10 and 4
            // results, 4 records are kept.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    t_mas_fast_foods _t_mas_fast_foods = new t_mas_fast_foods();
                    _t_mas_fast_foods.id = dr.ElementAt(i).id;
                    _t_mas_fast_foods.restrID = dr.ElementAt(i).restrID;
                    _t_mas_fast_foods.restrName = dr.ElementAt(i).restrName;
                    _t_mas_fast_foods.restCuisine = dr.ElementAt(i).restCuisine;
                    _t_mas_fast_foods.restArea = dr.ElementAt(i).restArea;
                    _t_mas_fast_foods.restVenue = dr.ElementAt(i).restVenue;
                    _t_mas_fast_foods.restLocation = dr.ElementAt(i).restLocation;
                    _t_mas_fast_foods.restDescription = dr.ElementAt(i).restDescription;
                    _t_mas_fast_foods.Fax_No = dr.ElementAt(i).Fax_No;
                    _t_mas_fast_foods.Tel_No = dr.ElementAt(i).Tel_No;
                    _t_mas_fast_foods.restEmail = dr.ElementAt(i).restEmail;
                    _t_mas_fast_foods.restHours = dr.ElementAt(i).restHours;
                    _t_mas_fast_foods.restImageURL = dr.ElementAt(i).restImageURL;
                    _t_mas_fast_foods.restLogoImageURL = dr.ElementAt(i).restLogoImageURL;
                    _t_mas_fast_foods.restDeals = dr.ElementAt(i).restDeals;
                    _t_mas_fast_foods.restContacts = dr.ElementAt(i).restContacts;
                    _t_mas_fast_foods.restWebsite = dr.ElementAt(i).restWebsite;
                    _t_mas_fast_foods.priorityNo = dr.ElementAt(i).priorityNo;
                    _t_mas_fast_foods.restAltEmail = dr.ElementAt(i).restAltEmail;
                    _t_mas_fast_foods.restGMapIframe = dr.ElementAt(i).restGMapIframe;
                    _t_mas_fast_foods.IsVerified = dr.ElementAt(i).IsVerified;
                    _t_mas_fast_foods.IsClient = dr.ElementAt(i).IsClient;
                    _t_mas_fast_foods.bannerImage = dr.ElementAt(i).bannerImage;
                    _t_mas_fast_foods.sideImage = dr.ElementAt(i).sideImage;
                    _t_mas_fast_foods.bannerLinkURL = dr.ElementAt(i).bannerLinkURL;
                    _t_mas_fast_foods.IsMobClient = dr.ElementAt(i).IsMobClient;
                    _t_mas_fast_foods.Mob_PriorityNo = dr.ElementAt(i).Mob_PriorityNo;
                    _t_mas_fast_foods.apprestHours = dr.ElementAt(i).apprestHours;
                    _t_mas_fast_foods.apprestImageURL = dr.ElementAt(i).apprestImageURL;
                    _t_mas_fast_foods.mobRestImageURL = dr.ElementAt(i).mobRestImageURL;
                    _t_mas_fast_foods.loclat = dr.ElementAt(i).loclat;
                    _t_mas_fast_foods.loclong = dr.ElementAt(i).loclong;
                    _t_mas_fast_foods.restKeyword = dr.ElementAt(i).restKeyword;
                    _t_mas_fast_foods.resDesc = dr.ElementAt(i).resDesc;
                    _t_mas_fast_foods.postalcode = dr.ElementAt(i).postalcode;
                    _fastFoodsList.Add(_t_mas_fast_foods);
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.ToString());
                    break;
                }
            }

            // startCount above zero marks a later page, which is appended. Example: window 11–20
            // adds its rows after the first ten, while window 0 replaces the whole list.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_fastFoodsList);
            }
            else
            {
                _azureList = _fastFoodsList;
            }
            
            // The page list is dropped here; displayList points the field at _azureList straight
            // away.
            _fastFoodsList = new List<t_mas_fast_foods>();
            displayList();
        }

        /// <summary>
        /// Rebuilds the whole list view from _azureList, then lays out the banner and buttons. It
        /// runs after every page, so it must stay safe to call repeatedly.
        /// </summary>
        private void displayList()
        {
            _fastFoodsList = _azureList;

            //Create the _contentName that will store all the compiled information
            _contentName = new List<fastFoodsList>();

            fastFoodsList fastFoodsListItem;

            foreach (t_mas_fast_foods _t_mas_fast_foods in _fastFoodsList)
            {
                fastFoodsListItem = new fastFoodsList();
                fastFoodsListItem.contentName = _t_mas_fast_foods.restrName;
                // restrID is a float turned into text; listView_ItemClick parses it back to find
                // the record.
                fastFoodsListItem.contentID = System.Convert.ToString(_t_mas_fast_foods.restrID);
                fastFoodsListItem.cuisineName = _t_mas_fast_foods.restArea;
                // The icon URL is the file server base joined with the outlet's relative image
                // path.
                fastFoodsListItem.restIcon = splashActivity.fileServerURL + _t_mas_fast_foods.apprestImageURL;
                // Distance is computed from the outlet coordinates in two forms: display text and
                // a number.
                calculateDistance cd = new calculateDistance(_t_mas_fast_foods.loclat, _t_mas_fast_foods.loclong);
                fastFoodsListItem.contentKms = cd.strDistance();
                fastFoodsListItem.contentNoKms = cd.intDistance();
                fastFoodsListItem.contentrowID = _t_mas_fast_foods.id;

                _contentName.Add(fastFoodsListItem);
            }
            
            listAdapter = new customFastFoodsAdapter(this, _contentName);
            ListView listView = FindViewById<ListView>(Resource.Id.listView1);
            listView.Adapter = listAdapter;
            // Handlers are removed before being added, so repeated displayList calls keep one
            // handler each; removing a handler that was never attached does nothing.
            listView.ItemClick -= listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            listView.Scroll += listView_Scroll;

            // With auto-load on, the list is positioned at startCount - 1. For example, after
            // loading window 11–20 it shows index 10, the row where the user reached the previous
            // end.
            if (listCount.enableAutoScrollLoad == true)
            {
                listView.SetSelection(listCount.startCount - 1);
            }

            string adBannerWhichPage = "fastfood1";
            bool isTabletView = false;
            WebView webView = FindViewById<WebView>(Resource.Id.webView1);
            DisplayMetrics mm = this.Resources.DisplayMetrics;
            int wpixels = mm.WidthPixels;
            int hpixels = mm.HeightPixels;

            float mdensity = this.Resources.DisplayMetrics.Density;

            // Convert DP to pixel
            int pixel = (int)(90 * mdensity + 0.5f);
            webView.LayoutParameters.Height = pixel;

            // Treated as a tablet when density is below 1.5 and the screen is at least 700 by 950
            // pixels; the banner then gets a fixed 160 px height and the tablet banner call.
            if ((mdensity < 1.5) && (wpixels >= 700) && (hpixels >= 950))
            {
                isTabletView = true;
                webView.LayoutParameters.Height = 160;
            }

            adBannerHandler ab = new adBannerHandler();
            // Fetches the banner link for this page key before one of the show calls below loads
            // the banner into the WebView.
            ab.getAdbannerlink(adBannerWhichPage);

            string linkWebView = adBannerHandler.bannerLinkURL;

            if (isTabletView)
            {
                ab.showTabAdBanner(this, webView, adBannerWhichPage);
            }
            else
            {
                ab.showAdBanner(this, webView, adBannerWhichPage);
            }


            Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // wpixels / 100 is integer division done before the multiply: 1080 px gives 10 * 33.3,
            // or 333, for each of the three buttons.
            btnArea.LayoutParameters.Width = (int)((wpixels / 100) * 33.3);

            if (!_buttonsBound)
            btnArea.Click += delegate
            {
                // Auto-load is turned off before leaving for the search screen, which reads
                // eoSearch's static fields to know which field is being chosen.
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "Fast Foods";
                eoSearch.searchField = "area";
                StartActivity(typeof(eoSearch));
            };

            View btnReset = FindViewById<Button>(Resource.Id.btnReset);
            btnReset.LayoutParameters.Width = (int)((wpixels / 100) * 33.3);

            if (!_buttonsBound)
            btnReset.Click += delegate
            {
                // Reset zeroes the paging window, re-enables auto-load, clears both filters and
                // relaunches this activity, which then starts again from the first page.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";

                StartActivity(typeof(fastFoodsDesign));
            };

            Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = (int)((wpixels / 100) * 33.3);

            if (!_buttonsBound)
            btnAlpha.Click += delegate
            {
                // Same as the area button, but asks the search screen for the alphabetic filter.
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "Fast Foods";
                eoSearch.searchField = "alpha";
                StartActivity(typeof(eoSearch));
            };
            _buttonsBound = true;

            _progDialog.Hide();

        }

        /// <summary>
        /// Loads the next page when the last loaded row becomes visible, provided auto-load is
        /// enabled.
        /// </summary>
        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // LastVisiblePosition is zero-based, so adding 1 gives a count: with endCount 20, the
            // row at index 19 triggers the load.
            int lastVisibleCount = e.View.LastVisiblePosition + 1;

            if (lastVisibleCount == listCount.endCount && listCount.enableAutoScrollLoad == true)
            {

                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

                // Advances the window right after the old end: endCount 20 and incCount 10 give
                // start 21 and end 30.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }
        }

        /// <summary>
        /// Client outlets open the detail screen; others dial their phone number, or show a notice
        /// when there is none.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var eos = listAdapter.GetItemAtPosition(e.Position);
            float itemContentID;

            try
            {
                // Parses the row's text ID back to a float; if the text is unparsable, 0 is used.
                itemContentID = (float)Convert.ToDouble(eos.contentID);
            }
            catch
            {
                itemContentID = 0;
            }

            // Looks up the outlet by restrID in all loaded pages, not just the last one.
            IEnumerable<t_mas_fast_foods> pa = _azureList.Where(x => x.restrID == itemContentID);

            // The bool IsClient becomes "True" or "False", so the "1" check below never matches a
            // value from this conversion.
            string isClient = Convert.ToString(pa.ElementAt(0).IsClient);

            if (isClient == "True" || isClient == "1")
            {
                Intent eoView = new Intent();
                eoView.SetClass(this, typeof(fastFoodsView));
                // NewTask lets the detail screen start as a new task with the row's content and
                // row IDs as extras.
                eoView.AddFlags(ActivityFlags.NewTask);
                eoView.PutExtra("contentID", eos.contentID);
                eoView.PutExtra("Rowid", eos.contentrowID);
                this.StartActivity(eoView);
            }
            else
            {
                if (!string.IsNullOrEmpty(pa.ElementAt(0).Tel_No))
                {
                    // A tel: URI with ActionView opens the dialer with the number filled in and
                    // does not place the call.
                    var uri = Android.Net.Uri.Parse("tel:" + pa.ElementAt(0).Tel_No);
                    var intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                }
                else
                {
                    new AlertDialog.Builder(this).SetMessage("Their details not available with us").Show();
                }

            }

        }

        /// <summary>
        /// After the default back handling and the resumeService hook, commonHome is opened on its
        /// "Eating Out" section.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();

            Intent intend = new Intent();
            intend.SetClass(this, typeof(commonHome));
            intend.AddFlags(ActivityFlags.NewTask);
            intend.PutExtra("sectionType", "Eating Out");
            this.StartActivity(intend);
        }
        protected override void OnResume()
        {
            base.OnResume();

            // Lifecycle events are forwarded to resumeService, as in OnCreate, OnPause and OnStop.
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
    /// Outlet record kept in _azureList; it mirrors t_mas_fast_foods_json, and getList copies each
    /// field across.
    /// </summary>
    public class t_mas_fast_foods
    {
        #region 
        public string id { get; set; }


        public float restrID { get; set; }


        public string restrName { get; set; }


        public string restCuisine { get; set; }


        public string restArea { get; set; }


        public string restVenue { get; set; }


        public string restLocation { get; set; }


        public string restDescription { get; set; }


        public string Fax_No { get; set; }


        public string Tel_No { get; set; }


        public string restEmail { get; set; }


        public string restHours { get; set; }


        public string restImageURL { get; set; }


        public string restLogoImageURL { get; set; }


        public string restDeals { get; set; }


        public string restContacts { get; set; }


        public string restWebsite { get; set; }


        public float priorityNo { get; set; }


        public string restAltEmail { get; set; }


        public string restGMapIframe { get; set; }


        public bool IsVerified { get; set; }


        public bool IsClient { get; set; }


        public string bannerImage { get; set; }


        public string sideImage { get; set; }


        public string bannerLinkURL { get; set; }




        public bool IsMobClient { get; set; }


        public int Mob_PriorityNo { get; set; }


        public string apprestHours { get; set; }


        public string apprestImageURL { get; set; }


        public string mobRestImageURL { get; set; }


        public double loclat { get; set; }


        public double loclong { get; set; }


        public string restKeyword { get; set; }


        public string resDesc { get; set; }


        public string postalcode { get; set; }



        #endregion
    }  


    /// <summary>
    /// Target type for the API's JSON result; each DataMember name gives the JSON key its property
    /// is filled from.
    /// </summary>
    [DataContract(Name = "fastfoodssearchapi")]
    public class t_mas_fast_foods_json
    {
        #region 
        [DataMember(Name = "id")]
        public string id { get; set; }


        [DataMember(Name = "restrID")]
        public float restrID { get; set; }


        [DataMember(Name = "restrName")]
        public string restrName { get; set; }


        [DataMember(Name = "restCuisine")]
        public string restCuisine { get; set; }


        [DataMember(Name = "restArea")]
        public string restArea { get; set; }


        [DataMember(Name = "restVenue")]
        public string restVenue { get; set; }


        [DataMember(Name = "restLocation")]
        public string restLocation { get; set; }


        [DataMember(Name = "restDescription")]
        public string restDescription { get; set; }


        [DataMember(Name = "Fax_No")]
        public string Fax_No { get; set; }


        [DataMember(Name = "Tel_No")]
        public string Tel_No { get; set; }


        [DataMember(Name = "restEmail")]
        public string restEmail { get; set; }


        [DataMember(Name = "restHours")]
        public string restHours { get; set; }


        [DataMember(Name = "restImageURL")]
        public string restImageURL { get; set; }


        [DataMember(Name = "restLogoImageURL")]
        public string restLogoImageURL { get; set; }


        [DataMember(Name = "restDeals")]
        public string restDeals { get; set; }


        [DataMember(Name = "restContacts")]
        public string restContacts { get; set; }


        [DataMember(Name = "restWebsite")]
        public string restWebsite { get; set; }


        [DataMember(Name = "priorityNo")]
        public float priorityNo { get; set; }


        [DataMember(Name = "restAltEmail")]
        public string restAltEmail { get; set; }


        [DataMember(Name = "restGMapIframe")]
        public string restGMapIframe { get; set; }


        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }


        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }


        [DataMember(Name = "bannerImage")]
        public string bannerImage { get; set; }


        [DataMember(Name = "sideImage")]
        public string sideImage { get; set; }


        [DataMember(Name = "bannerLinkURL")]
        public string bannerLinkURL { get; set; }




        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }


        [DataMember(Name = "Mob_PriorityNo")]
        public int Mob_PriorityNo { get; set; }


        [DataMember(Name = "apprestHours")]
        public string apprestHours { get; set; }


        [DataMember(Name = "apprestImageURL")]
        public string apprestImageURL { get; set; }


        [DataMember(Name = "mobRestImageURL")]
        public string mobRestImageURL { get; set; }


        /// <summary>
        /// Latitude and longitude feed calculateDistance in displayList.
        /// </summary>
        [DataMember(Name = "loclat")]
        public double loclat { get; set; }


        [DataMember(Name = "loclong")]
        public double loclong { get; set; }


        [DataMember(Name = "restKeyword")]
        public string restKeyword { get; set; }


        [DataMember(Name = "resDesc")]
        public string resDesc { get; set; }


        [DataMember(Name = "postalcode")]
        public string postalcode { get; set; }



        #endregion
    }  
}
