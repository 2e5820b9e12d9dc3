/*
 * Shows a paged list of airline entries fetched from the mobile service's "bookyourflightapi"
 * endpoint, filtered by the static area and alpha values. OnCreate normalizes those filters and
 * calls getList, which posts the paging window held in listCount and converts each result into an
 * Airlines record. It then merges the page into the static _bofList. displayList rebuilds display
 * rows from all of _bofList and hands them to boyoflightDefault, which renders each row. When the
 * last loaded row scrolls into view, listView_Scroll advances the window and calls getList again;
 * taps open boyoflightView with the row's contentID.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using UrlImageViewHelper;

namespace mitaVo
{    
    /// <summary>
    /// Adapter that renders boyoflightcontentList rows into the FruitMarketCustomLayout row view;
    /// it reads the list it was given and never changes it.
    /// </summary>
    public class boyoflightDefault : BaseAdapter
    {
        Activity context;        
        List<boyoflightcontentList> items;
        public boyoflightDefault(Activity context, List<boyoflightcontentList> items)
        {
            this.context = context;
            this.items = items;
			
        }
        public override int Count
        {
            get { return items.Count; }
        }
        /// <summary>
        /// Returns the position itself, not the row data; code that needs the row object uses
        /// GetItemAtPosition instead.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Reuses convertView when the ListView recycles a row and inflates a fresh layout only
        /// when none is supplied, so every field below must be set on every call to overwrite the
        /// recycled row's old values.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            View view = convertView;
            if (view == null) // otherwise create a new one
			    view = context.LayoutInflater.Inflate(Resource.Layout.FruitMarketCustomLayout, null);
            view.FindViewById<TextView>(Resource.Id.txt_name).SetText(item.contentName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.txt_cuisineName).SetText(item.cuisineName, TextView.BufferType.Normal);
					 
			ImageView restIcon = view.FindViewById<ImageView>(Resource.Id.img_icon);			
			restIcon.SetMaxHeight(60);
			restIcon.SetMaxWidth(60);
			// The icon is loaded asynchronously from the URL that displayList built by prefixing
			// the file server address.
			restIcon.SetUrlDrawable(item.restIcon);
			
					 
            view.FindViewById<TextView>(Resource.Id.txt_status).SetText(item.contentKms, TextView.BufferType.Normal);
					 

            RelativeLayout row = view.FindViewById<RelativeLayout>(Resource.Id.customlayout);
            // Alternates row shading by index: odd positions (1, 3, ...) get the first colour and
            // even positions (0, 2, ...) get the second. Both branches must set a colour because
            // recycled views keep the previous one.
            if (position % 2 != 0)
                row.SetBackgroundColor(Color.ParseColor("#ffffff"));
            else
                row.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            return view;
        }
        public boyoflightcontentList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
    [Activity(Label = "Book Your Flight" ,ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class boyoflightList : Activity
    {
        /// <summary>
        /// Static so the chosen filters persist when this activity is started again; empty means no
        /// filter.
        /// </summary>
        public static string area = "", alpha = "";
        private ProgressDialog _progDialog;		
	    /// <summary>
	    /// Static accumulated list of every page loaded so far; getList replaces it on the first
	    /// page and appends to it on later pages.
	    /// </summary>
	    public static List<Airlines> _bofList = null;
        public List<Airlines> _AirlinesList = null; 
		public static int totalListCount =0;
        boyoflightDefault listAdapter;
        public List<boyoflightcontentList> _contentName = null;
		
        string btnAreaText = "", btnAlphaText = "";		
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);			
            CurrentPlatform.Init();
            actionBarHandler _abh = new actionBarHandler(this);
            SetContentView(Resource.Layout.boyoflightList);	
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            resumeService _resumeService = new resumeService(this);			
			 _resumeService.onCreate();
            // The button labels "Area - All" and "A - Z" mean no filter, so they are turned back
            // into an empty filter. Any other value is both sent to the API and shown as the
            // button text.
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
		
            checkInternet _chkInternet = new checkInternet();
            // Without connectivity, the spinner is hidden and a message is shown instead of
            // loading, leaving the list empty.
            if (_chkInternet.isInetPerfect(this, "connectivity"))
            {
                getList();
		        
            }
            else
            {
                _progDialog.Hide();
                _chkInternet.showMsgInternet(this);
            }
        }
        async void getList()
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("curlat", main._currentLatitude.ToString());
            parameters.Add("curlong", main._currentLongitude.ToString());
            parameters.Add("startno", listCount.startCount.ToString());
            parameters.Add("endno", listCount.endCount.ToString());
            // Single quotes are doubled before sending, e.g. O'Hare becomes O''Hare.
            parameters.Add("searchArea", area.Replace("'", "''"));
            parameters.Add("searchAlpha", alpha.Replace("'", "''"));
	
            IEnumerable<AirLinesS> dr;
            try
            {
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<AirLinesS>>("bookyourflightapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
                _progDialog.Hide();
                return;
            }
            // An empty page turns off scroll-triggered loading, so reaching the end of the list
            // stops requesting more.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }
            _AirlinesList = new List<Airlines>();



            // Always loops incCount times, whatever the size of the result. When the API returns
            // fewer rows, ElementAt throws past the end and the catch stops the loop. For example,
            // with incCount 10 and 4 results, the exception at i = 4 leaves 4 airlines in the
            // list.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try {
                    Airlines _airlines = new Airlines();
					
                    _airlines.ID = dr.ElementAt(i).id;
                    _airlines.AirLineorder = dr.ElementAt(i).AirLineorder;
                    _airlines.AirLineLogo = dr.ElementAt(i).AirLineLogo;
                    _airlines.AirLineTitle = dr.ElementAt(i).AirLineTitle;
                    _airlines.AirLineDesc = dr.ElementAt(i).AirLineDesc;
                    _airlines.AirLineContact = dr.ElementAt(i).AirLineContact;
                    _airlines.AirLineFullDesc = dr.ElementAt(i).AirLineFullDesc;
                    _airlines.AirLineTel = dr.ElementAt(i).AirLineTel;
                    _airlines.AirLineDeals = dr.ElementAt(i).AirLineDeals;
                    _airlines.AitLineLocation = dr.ElementAt(i).AitLineLocation;
                    _airlines.Isverified = dr.ElementAt(i).Isverified;
                    _airlines.Isclient = dr.ElementAt(i).Isclient;
                    _airlines.contentTelno = dr.ElementAt(i).contentTelno;
                    _airlines.contentFaxNo = dr.ElementAt(i).contentFaxNo;
                    _airlines.contentArea = dr.ElementAt(i).contentArea;
                    _airlines.contentGMapIFrame = dr.ElementAt(i).contentGMapIFrame;
                    _airlines.PriorityNo = dr.ElementAt(i).PriorityNo;
                    _airlines.Sideadimage = dr.ElementAt(i).Sideadimage;
                    _airlines.Adimage = dr.ElementAt(i).Adimage;
                    _airlines.AdvtImage_Link = dr.ElementAt(i).AdvtImage_Link;
                    _airlines.contentEmail = dr.ElementAt(i).contentEmail;
                    _airlines.contentweb = dr.ElementAt(i).contentweb;
                    _airlines.contentAltemail = dr.ElementAt(i).contentAltemail;
                    _airlines.contentHours = dr.ElementAt(i).contentHours;
                    _airlines.Mob_priorityNo = dr.ElementAt(i).Mob_priorityNo;
                    _airlines.Mob_Airlinelogo = dr.ElementAt(i).Mob_Airlinelogo;
                    _airlines.IsMobClient = dr.ElementAt(i).IsMobClient;
                    _airlines.locLat = dr.ElementAt(i).locLat;
                    _airlines.locLong = dr.ElementAt(i).loclong;
                    _airlines.AitLineLocation = dr.ElementAt(i).AitLineLocation;
                    _AirlinesList.Add(_airlines);
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.ToString());
                    break;
                };
            }
            // A start offset above zero means a follow-up page, so its rows are appended;
            // otherwise the list is reset to this page.
            if (listCount.startCount > 0)
            {
				_bofList.AddRange(_AirlinesList);
            }
            else
            {
				
                _bofList = _AirlinesList;
            }
            _AirlinesList = new List<Airlines>();
            displayList();
        }
        bool _btnHandlersSet;
        /// <summary>
        /// Rebuilds the whole row list and a new adapter from _bofList on every page, so earlier
        /// pages stay visible after each load.
        /// </summary>
        private void displayList()
        {
		
            _AirlinesList = _bofList;
            _contentName = new List<boyoflightcontentList>();
            foreach (Airlines _al in _AirlinesList)
            {
                boyoflightcontentList _cn = new boyoflightcontentList();
                _cn.contentName = _al.AirLineTitle;
                // AirLineorder becomes the contentID that listView_ItemClick passes to the detail
                // screen.
                _cn.contentID = Convert.ToString(_al.AirLineorder);
                _cn.cuisineName = _al.contentArea;
                _cn.restIcon = splashActivity.fileServerURL + _al.Mob_Airlinelogo;
                _cn.restComment = "seemuscat";
                calculateDistance _cd = new calculateDistance(_al.locLat, _al.locLong);
                _cn.contentKms = _cd.strDistance();
                _cn.contentNoKms = _cd.intDistance();
                _contentName.Add(_cn);
            }    
			listAdapter = new boyoflightDefault(this, _contentName);		
            ListView listView = FindViewById<ListView>(Resource.Id.list);			
            listView.Adapter = listAdapter;
            // Each handler is removed before being added because displayList runs once per page.
            // This keeps exactly one subscription, so a tap or scroll is not handled several
            // times.
            listView.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            listView.Scroll -= new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);
            listView.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);
            if (listCount.enableAutoScrollLoad)
            {
                // Replacing the adapter would put the list back at the top, so the view jumps to
                // the row just before the new page's start offset.
                listView.SetSelection(listCount.startCount - 1);
            }
			
            String bannerType = "BoyoFl";
            bool _isTabLayout = false;
            WebView webView = FindViewById<WebView>(Resource.Id.adView);
            DisplayMetrics displayMetrics = this.Resources.DisplayMetrics;
            int width = displayMetrics.WidthPixels;
            int height = displayMetrics.HeightPixels;
            float dpi = this.Resources.DisplayMetrics.Density;
            // Converts 90 dp to pixels with rounding; at density 2.0 this gives (int)180.5 = 180
            // px.
            webView.LayoutParameters.Height = (int)(90 * dpi + 0.5f);
            // Screens with low density but a large pixel size are treated as tablets and get a
            // fixed 160 px banner and the tablet ad layout.
            if (dpi < 1.5 && width >= 700 && height >= 950)
            {
                _isTabLayout = true;
                webView.LayoutParameters.Height = 160;
            }

            adBannerHandler _adbanner = new adBannerHandler();
            _adbanner.getAdbannerlink(bannerType);
            var _bannerlink = adBannerHandler.bannerLinkURL;

            if (_isTabLayout)
            {
                _adbanner.showTabAdBanner(this, webView, bannerType);
            }
            else
            {
                _adbanner.showAdBanner(this, webView, bannerType);
            }

            Button btnArea = FindViewById<Button>(Resource.Id.btnRestaurantArea);
            btnArea.Text = btnAreaText;            
            // Integer division happens before the multiply, so a 1080 px screen gives 1080 / 100 *
            // 28 = 10 * 28 = 280 px, not 302.
            btnArea.LayoutParameters.Width = width / 100 * 28;
            // Lambdas cannot be detached the way named handlers are, so _btnHandlersSet lets these
            // Click handlers be attached only on the first displayList call.
            if (!_btnHandlersSet) btnArea.Click += (e,o) =>
                 {
                     // Scroll loading is switched off before the search screen opens, so scroll
                     // events fired meanwhile do not request another page.
                     listCount.enableAutoScrollLoad = false;
					 seacrhRentAirlinesTravel.searchType = "Book Your Flight";
                     seacrhRentAirlinesTravel.searchsubType = "Book Your Flight";
                     seacrhRentAirlinesTravel.searchField = "area";
                     StartActivity(typeof(seacrhRentAirlinesTravel));
                 };

            View btnViewAll = FindViewById<Button>(Resource.Id.btnRestaurantViewAll);
            btnViewAll.LayoutParameters.Width = width / 100 * 28;
            if (!_btnHandlersSet) btnViewAll.Click += (e,o) =>
                {
                    // Clears the paging window and both filters, then starts this activity again
                    // so a fresh first page is loaded.
                    listCount.startCount = 0;
                    
				    listCount.endCount = 0;
                    listCount.enableAutoScrollLoad = true;
                    area = "";
                    alpha = "";
                    StartActivity(typeof(boyoflightList));
                };
            Button btnAlpha = FindViewById<Button>(Resource.Id.btnRestaurantAlpha);
            btnAlpha.Text = btnAlphaText;
            btnAlpha.LayoutParameters.Width = width / 100 * 28;
            if (!_btnHandlersSet) btnAlpha.Click += (e,o) =>
                {
                    listCount.enableAutoScrollLoad = false;
					seacrhRentAirlinesTravel.searchType = "Book Your Flight";
                        seacrhRentAirlinesTravel.searchsubType = "Book Your Flight";
					seacrhRentAirlinesTravel.searchField = "alpha";
                    StartActivity(typeof(seacrhRentAirlinesTravel));
                };
            _btnHandlersSet = true;
            _progDialog.Hide();
        }
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // Fires when the last visible row is the final row of the current window. With
            // startCount 1, endCount 10 and incCount 10, showing index 9 moves the window to 11 to
            // 20. The window is updated before the request, so further scroll events at the same
            // position no longer match and do not trigger a duplicate load.
            if (e.View.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad)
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

            boyoflightcontentList _cl = listAdapter.GetItemAtPosition(e.Position); ;			
            Intent intent = new Intent();
            intent.SetClass(this, typeof(boyoflightView));			
            // Starts boyoflightView with the NewTask flag and passes the tapped row's contentID as
            // a string extra.
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("contentID", _cl.contentID);			
            this.StartActivity(intent);
            _progDialog.Hide();
        }
        public override void OnBackPressed()
        {
            // The base call finishes this activity; main is then started explicitly instead of
            // relying on the back stack.
            base.OnBackPressed();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onBack();
            Intent intent = new Intent();
            intent.SetClass(this, typeof(main));
            this.StartActivity(intent);
        }
        protected override void OnResume()
        {
            base.OnResume();
            // Each lifecycle callback creates a new resumeService and forwards the event to it, so
            // this activity keeps no resumeService state between calls.
            resumeService _resumeService = new resumeService(this);
            _resumeService.onResume();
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
    }
}
