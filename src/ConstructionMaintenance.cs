/*
 * Shows the Construction & Maintenance section as two linked Android screens backed by Azure
 * Mobile Services custom APIs. The first activity posts the section name to one API, turns the
 * returned sub-sections into list rows and opens a listing screen for the tapped row, passing its
 * keyword and name as Intent extras. The listing activity reads those extras and the search
 * filters. It posts them with the device location and a paging window from the shared listCount
 * counters to a second API, and keeps each page in a static list that feeds an adapter drawing
 * rows in alternating colours. Scrolling to the end of the loaded window advances the counters and
 * fetches the next page, and both screens size and show an ad banner once their data arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Microsoft.WindowsAzure.MobileServices;
using Java.Lang;
using Java.Util;
using UrlImageViewHelper;

namespace mitaVo
{
	/// <summary>
	/// Portrait-locked menu of sub-sections; the list, banner and progress dialog are filled in
	/// asynchronously by getList after OnCreate returns.
	/// </summary>
	[Activity(Label = "Construction & Maintenance", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class ConstructionMaintenance : Activity
	{
		/// <summary>
		/// Built in getList and read back by listView_ItemClick to map a tapped position to its
		/// row.
		/// </summary>
		private ElectronicDefault listAdapter;
		public List<ElectcontentList> _contentName;
		public List<T_MAS_SUB_SECTION> _azureList;

		private ProgressDialog _progDialog;
		private WebView webviewImage;
		/// <summary>
		/// Taken from the first sub-section returned, so it stays null when the API returns none.
		/// </summary>
		private string bannerID;
		protected override void OnCreate(Bundle bundle)
		{
            base.OnCreate(bundle);
            // Initialises Azure Mobile Services platform support before any MobileService call in
            // getList.
            CurrentPlatform.Init();
			new actionBarHandler(this);
			SetContentView(Resource.Layout.listLayout);
			// The dialog stays up until getList finishes or fails; each exit path of getList, and
			// the offline branch below, hides it.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			new resumeService(this).onCreate();
			checkInternet ch = new checkInternet();
			// Fetches only when the connectivity check passes; otherwise the list is left empty
			// and a message is shown.
			if (ch.isInetPerfect(this, Context.ConnectivityService))
			{
				// getList is async void, so OnCreate returns at its first await and the screen is
				// filled in when the response arrives.
				getList();
			}
			else
			{
				_progDialog.Hide();
				ch.showMsgInternet(this);
			}
		}


        private async void getList()
        {            
            Dictionary<string, string> dt_values = new Dictionary<string, string>();
			// The section name is the only parameter passed to the commonhomeapi call.
			dt_values.Add("section", "Construction");
			IEnumerable<T_MAS_SUB_SECTIONS> _azureList;
			try
			{
				_azureList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_SUB_SECTIONS>>("commonhomeapi", System.Net.Http.HttpMethod.Post, dt_values);
			}
			catch (System.Exception e)
			{
				Console.WriteLine(e.ToString());
				_progDialog.Hide();
				return;
			}
			_contentName = new List<ElectcontentList>();
            // A failing row ends the loop with break, keeping the rows built before it.
            for (int cnt = 0; cnt < _azureList.Count(); cnt++)
            {
                try
                {
                    ElectcontentList _cntList = new ElectcontentList();
					_cntList.contentName = _azureList.ElementAt(cnt).subsectiontype;
					// The priority number becomes the row ID string, e.g. 3 becomes "3".
					_cntList.contentID = _azureList.ElementAt(cnt).mob_priorityno.ToString();
					_cntList.subsecType = _azureList.ElementAt(cnt).subseckeyword;
                    // The icon URL is the file server base joined directly to the relative path,
                    // with no separator added.
                    _cntList.restIcon = splashActivity.fileServerURL + _azureList.ElementAt(cnt).mobrestimageurl;
                    _cntList.restComment = "lanmenix";
                    _cntList.isurl = _azureList.ElementAt(cnt).isurl;
                    _cntList.url = _azureList.ElementAt(cnt).url;
                    _contentName.Add(_cntList);
                }
                catch
                {
                    break;
                }
            }

			// The adapter and click handler are set before the empty check, so an empty result
			// still leaves a bound, empty list.
			listAdapter = new ElectronicDefault(this, _contentName);
			var listView = this.FindViewById<ListView>(Resource.Id.listView);
			listView.Adapter = listAdapter;
			listView.ItemClick += listView_ItemClick;
			if (!_azureList.Any())
			{
				_progDialog.Hide();
				return;
			}
			bannerID = _azureList.ElementAt(0).topbannerid;
			bool isTab = false;
			webviewImage = FindViewById<WebView>(Resource.Id.webview);
            DisplayMetrics metrics = Resources.DisplayMetrics;
            var width = metrics.WidthPixels;
            var height = metrics.HeightPixels;
			var screenDensity = Resources.DisplayMetrics.Density;
			// Banner height is 90 density-independent pixels converted to pixels and rounded, e.g.
			// density 2.0 gives (int)180.5 = 180.
			webviewImage.LayoutParameters.Height = (int)(90 * screenDensity + 0.5f);
			// Low-density screens at least 700 by 950 pixels are treated as tablets and get a
			// fixed 160-pixel banner and the tablet banner call.
			if (screenDensity < 1.5 && width >=700 && height >= 950) // for galaxy tabs
			{
				isTab = true;
				webviewImage.LayoutParameters.Height = 160;
			}
			adBannerHandler _abh = new adBannerHandler();
			_abh.getAdbannerlink(bannerID);
			string bannerlink = adBannerHandler.bannerLinkURL;
			if (isTab)
			{
				_abh.showTabAdBanner(this, webviewImage, bannerID);
			}
			else
			{
			    _abh.showAdBanner(this, webviewImage, bannerID);
			}
			// Hidden only after the banner calls return; the empty-list branch above hides it
			// earlier.
			_progDialog.Hide();
		}

		void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			// The event position maps straight into the adapter's backing list, so rows must stay
			// in adapter order.
			ElectcontentList _list = listAdapter.GetItemAtPosition(e.Position);
			Intent _con = new Intent();
			// Resetting the shared paging counters makes the next listing start from its first
			// page rather than continuing a previous one.
			listCount.startCount = 0;
			listCount.endCount = 0;
			// The Aluminium keyword opens homeNgardenList; every other sub-section opens
			// ConstructionMaintenanceList with the same extras.
			if (_list.subsecType == "Aluminium")
			{
				_con.SetClass(this, typeof(homeNgardenList));	
			}
			else
			
			{
				_con.SetClass(this, typeof(ConstructionMaintenanceList));
			}
			_con.AddFlags(ActivityFlags.NewTask);
			_con.PutExtra("passcontentType", _list.subsecType);
			_con.PutExtra("Heading", _list.contentName);
			// isfrom lets the listing's back handler choose its return screen; CONSTRUCTION takes
			// its default path.
			_con.PutExtra("isfrom", "CONSTRUCTION");
			// Empty filters mean the listing starts with no area or alpha filtering.
			_con.PutExtra("searchArea", "");
			_con.PutExtra("searchAlpha", "");
			this.StartActivity(_con);

		}

		public override void OnBackPressed()
		{
			// base.OnBackPressed finishes this activity, and then commonHome is started explicitly
			// with the Home and Garden section.
			base.OnBackPressed();
			new resumeService(this).onBack();
			Intent _act = new Intent();
			_act.SetClass(this, typeof(commonHome));
			_act.AddFlags(ActivityFlags.NewTask);
			_act.PutExtra("sectionType", "Home and Garden");
			StartActivity(_act);
		}
		/// <summary>
		/// Each lifecycle hook forwards to a fresh resumeService for this activity after the base
		/// call.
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


    /// <summary>
    /// Adapter over CMcontentList rows for the listing screen, inflating the vertical item layout
    /// and reusing recycled views.
    /// </summary>
    class ConstructionMaintenanceDefault : BaseAdapter
    {
	    private Activity context;
	    private List<CMcontentList> items;

	    public ConstructionMaintenanceDefault(Activity context, List<CMcontentList> items)
	    {
		    this.context = context;
		    this.items = items;
	    }

	    public override int Count
	    {
		    get { return items.Count; }
	    }

	    /// <summary>
	    /// Returns the position itself, converted to a Java object; callers that need the row use
	    /// GetItemAtPosition.
	    /// </summary>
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
		    var item = items[position];

		    View view = convertView;
		    // ListView passes recycled views back in convertView; inflating only when it is null
		    // avoids creating a view per row while scrolling.
		    if (view == null)
			    view = context.LayoutInflater.Inflate(Resource.Layout.verticalListtemLayout, null);

		    view.FindViewById<TextView>(Resource.Id.rest_Name).SetText(item.contentName, TextView.BufferType.Normal);
		    view.FindViewById<TextView>(Resource.Id.rest_Cuisine).SetText(item.cuisineName, TextView.BufferType.Normal);

		    ImageView ic_rest = view.FindViewById<ImageView>(Resource.Id.selRestIcon);

		    // Caps the icon at 60 by 60 pixels before the remote image is loaded into it.
		    ic_rest.SetMaxHeight(60);
		    ic_rest.SetMaxWidth(60);
		    ic_rest.SetUrlDrawable(item.restIcon);

		    view.FindViewById<TextView>(Resource.Id.kmsText).SetText(item.contentKms, TextView.BufferType.Normal);
		    RelativeLayout rl_rest = view.FindViewById<RelativeLayout>(Resource.Id.aM_sectionlayout);

		    // Zero-based parity: rows 0, 2, 4 get grey and rows 1, 3, 5 white, set on every call
		    // since a recycled view keeps its old colour.
		    if (position % 2 != 0)
		    {
			    rl_rest.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffff"));
		    }
		    else
		    {
			    rl_rest.SetBackgroundColor(Android.Graphics.Color.ParseColor("#D6D6D6"));
		    }
		    return view;
	    }

	    public CMcontentList GetItemAtPosition(int position)
	    {
		    return items[position];
	    }
    }


    /// <summary>
    /// Listing screen whose filters and accumulated results live in static fields, shared by every
    /// instance and by the pages fetched while scrolling.
    /// </summary>
    [Activity(Label = "")]
    public class ConstructionMaintenanceList : Activity
    {
        private ProgressDialog _progDialog;
        /// <summary>
        /// Holds every page fetched so far: getList replaces it when startCount is 0 and appends to
        /// it otherwise, and displayList rebuilds the rows from it.
        /// </summary>
        public static List<construction_maintenance> _azureList;
        public List<construction_maintenance> _constructionList;
        public static int totalListCount;
        public static string area;
        public static string conType;
        public static string Heading;
        public static string alpha;
        public static string isfrom;
        private string btnAreaText, btnAlphaText;
        private ConstructionMaintenanceDefault listAdapter;
        public List<CMcontentList> _contentName;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.listLayoutwithSearch);
            area = Intent.GetStringExtra("searchArea");
            alpha = Intent.GetStringExtra("searchAlpha");
            conType = Intent.GetStringExtra("passcontentType");
            Heading = Intent.GetStringExtra("Heading");
            isfrom = Intent.GetStringExtra("isfrom");
            Title = Heading;
            new actionBarHandler(this);
            // Empty or Area - All both mean no area filter: the button shows Area and an empty
            // filter is sent.
            if (area == "" || area == "Area - All")
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            // Same mapping for the alpha filter, where A - Z means unfiltered.
            if (alpha == "" || alpha == "A - Z")
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();
            checkInternet ch = new checkInternet();
            if (ch.isInetPerfect(this, Context.ConnectivityService))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                ch.showMsgInternet(this);
            }
        }

        private async void getList()
        {
            Dictionary<string, string> dt_values = new Dictionary<string, string>();
            // The device coordinates from main and the current paging window from listCount are
            // sent along with the filters.
            dt_values.Add("curlat", main._currentLatitude.ToString());
            dt_values.Add("curlong", main._currentLongitude.ToString());
            dt_values.Add("startno", listCount.startCount.ToString());
            dt_values.Add("endno", listCount.endCount.ToString());
            // Each single quote is doubled before sending, e.g. Mike's becomes Mike''s.
            dt_values.Add("contentType", conType.Replace("'", "''"));
            dt_values.Add("searchArea", area.Replace("'", "''"));
            dt_values.Add("searchAlpha", alpha.Replace("'", "''"));
            IEnumerable<construction_maintenance> _azureList;
            try
            {
                _azureList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<construction_maintenance>>("constructionapi", System.Net.Http.HttpMethod.Post, dt_values);
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page turns off scroll loading so the scroll handler stops asking for more
            // pages; any rows turn it back on.
            if (_azureList.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _constructionList = new List<construction_maintenance>();
            // Copies at most incCount rows; when fewer arrive, ElementAt throws past the end and
            // the catch breaks out, keeping the rows copied so far.
            for (int cnt = 0; cnt < listCount.incCount; cnt++)
            {
                try
                {
                    construction_maintenance _cntList = new construction_maintenance();
                    _cntList.id = _azureList.ElementAt(cnt).id;
                    _cntList.content = _azureList.ElementAt(cnt).content;
                    _cntList.contentType = _azureList.ElementAt(cnt).contentType;
                    _cntList.contentId = _azureList.ElementAt(cnt).contentId;
                    _cntList.contentName = _azureList.ElementAt(cnt).contentName;
                    _cntList.contentLogoImageURL = _azureList.ElementAt(cnt).contentLogoImageURL;
                    _cntList.contentDescription = _azureList.ElementAt(cnt).contentDescription;
                    _cntList.contentHours = _azureList.ElementAt(cnt).contentHours;
                    _cntList.contentDeals = _azureList.ElementAt(cnt).contentDeals;
                    _cntList.contentFacts = _azureList.ElementAt(cnt).contentFacts;
                    _cntList.contentEmail = _azureList.ElementAt(cnt).contentEmail;
                    _cntList.contentAltEmail = _azureList.ElementAt(cnt).contentAltEmail;
                    _cntList.contentTelNo = _azureList.ElementAt(cnt).contentTelNo;
                    _cntList.contentTelNo2 = _azureList.ElementAt(cnt).contentTelNo2;
                    _cntList.contentFaxNo = _azureList.ElementAt(cnt).contentFaxNo;
                    _cntList.contentLocation = _azureList.ElementAt(cnt).contentLocation;
                    _cntList.contentArea = _azureList.ElementAt(cnt).contentArea;
                    _cntList.contentGMapIFrame = _azureList.ElementAt(cnt).contentGMapIFrame;
                    _cntList.priorityNo = _azureList.ElementAt(cnt).priorityNo;
                    _cntList.contentImageURL = _azureList.ElementAt(cnt).contentImageURL;
                    _cntList.IsVerified = _azureList.ElementAt(cnt).IsVerified;
                    _cntList.IsClient = _azureList.ElementAt(cnt).IsClient;
                    _cntList.IsMobClient = _azureList.ElementAt(cnt).IsMobClient;
                    _cntList.Mob_priorityNo = _azureList.ElementAt(cnt).Mob_priorityNo;
                    _cntList.appContentLogoImageURL = _azureList.ElementAt(cnt).appContentLogoImageURL;
                    _cntList.adimage = _azureList.ElementAt(cnt).adimage;
                    _cntList.Advetimage_link = _azureList.ElementAt(cnt).Advetimage_link;
                    _cntList.loclat = _azureList.ElementAt(cnt).loclat;
                    _cntList.loclong = _azureList.ElementAt(cnt).loclong;
                    _cntList.contentwebsite = _azureList.ElementAt(cnt).contentwebsite;
                    _constructionList.Add(_cntList);
                }
                catch (System.Exception e)
                {
                    Console.WriteLine(e.ToString());
                    break;
                }
            }

            // A startCount above zero means a scroll-triggered page, so rows are appended;
            // otherwise this is a first load and replaces the static list.
            if (listCount.startCount > 0)
            {
                ConstructionMaintenanceList._azureList.AddRange(_constructionList);
            }
            else
            {
                ConstructionMaintenanceList._azureList = _constructionList;
            }
            _constructionList = new List<construction_maintenance>();
            displayList();
        }

        /// <summary>
        /// displayList runs after every page load, so this flag keeps the three button Click
        /// lambdas from being attached more than once.
        /// </summary>
        bool _btnHandlersSet;
        private void displayList()
        {
            // Rows are rebuilt from the whole accumulated list each time, not just the newest
            // page.
            _constructionList = _azureList;
            _contentName = new List<CMcontentList>();
            foreach (var item in _constructionList)
            {
                CMcontentList _cntList = new CMcontentList();
                _cntList.contentName = item.contentName;
                _cntList.contentID = Convert.ToString(item.contentId);
                _cntList.cuisineName = item.contentArea;
                _cntList.restIcon = splashActivity.fileServerURL + item.appContentLogoImageURL;
                _cntList.restComment = "lanmenix";
                // Distance text and number both come from the row's coordinates via
                // calculateDistance.
                calculateDistance _cal = new calculateDistance(item.loclat, item.loclong);
                _cntList.contentKms = _cal.strDistance();
                _cntList.contentNoKms = _cal.intDistance();
                _contentName.Add(_cntList);
            }

            listAdapter = new ConstructionMaintenanceDefault(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.listView);
            listView.Adapter = listAdapter;
            // Removing before adding keeps exactly one subscription of each named handler across
            // repeated displayList calls.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;

            // Moves the selection to position startCount - 1, e.g. 20 when the page starting at 21
            // was just appended.
            if (listCount.enableAutoScrollLoad)
            {
                listView.SetSelection(listCount.startCount - 1);
            }

            // Fixed banner ID for this screen, unlike the first screen, which takes it from the
            // API response.
            string bannerID = "LakBAN8";
            bool isTab = false;
            WebView webviewImage = FindViewById<WebView>(Resource.Id.webview);
            DisplayMetrics metrics = Resources.DisplayMetrics;
            var width = metrics.WidthPixels;
            var height = metrics.HeightPixels;
            var screenDensity = Resources.DisplayMetrics.Density;
            webviewImage.LayoutParameters.Height = (int)(90 * screenDensity + 0.5f);
            if (screenDensity < 1.5 && width >= 700 && height >= 950) // for galaxy tabs
            {
                isTab = true;
                webviewImage.LayoutParameters.Height = 160;
            }
            adBannerHandler _abh = new adBannerHandler();
            _abh.getAdbannerlink(bannerID);
            string bannerlink = adBannerHandler.bannerLinkURL;

            if (isTab)
            {
                _abh.showTabAdBanner(this, webviewImage, bannerID);
            }
            else
            {
                _abh.showAdBanner(this, webviewImage, bannerID);
            }

            Button btnArea = FindViewById<Button>(Resource.Id.btnSearchArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Integer division comes first: a 1080-pixel screen gives 1080 / 100 = 10, times 28 =
            // 280 pixels per button.
            btnArea.LayoutParameters.Width = (width / 100) * 28;
            // Turns off scroll loading, then opens the search screen after setting its static
            // fields to search area values in the Construction subtype.
            if (!_btnHandlersSet) btnArea.Click += (e, o) =>
            {
                listCount.enableAutoScrollLoad = false;
                homeNGardenSearch.searchType = "homeNgarden";
                homeNGardenSearch.searchsubType = "Construction";
                homeNGardenSearch.searchField = "area";
                StartActivity(typeof(homeNGardenSearch));

            };

            View btnClear = FindViewById<Button>(Resource.Id.btnClearArea);
            btnClear.LayoutParameters.Width = (width / 100) * 28;
            // Restarts this listing with both filters cleared and counters reset; isfrom is not
            // passed, so the new instance's back press returns to ConstructionMaintenance.
            if (!_btnHandlersSet) btnClear.Click += (e, o) =>
            {
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                Intent _con = new Intent();
                _con.SetClass(this, typeof(ConstructionMaintenanceList));
                _con.AddFlags(ActivityFlags.NewTask);
                _con.PutExtra("searchArea", "");
                _con.PutExtra("searchAlpha", "");
                _con.PutExtra("passcontentType", conType);
                _con.PutExtra("Heading", this.Title);
                StartActivity(_con);
            };

            Button btnAlpha = FindViewById<Button>(Resource.Id.btnSearchAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = (width / 100) * 28;
            // Same as the area button but asks the search screen for the alpha field.
            if (!_btnHandlersSet) btnAlpha.Click += (e, o) =>
            {
                listCount.enableAutoScrollLoad = false;
                homeNGardenSearch.searchType = "homeNgarden";
                homeNGardenSearch.searchsubType = "Construction";
                homeNGardenSearch.searchField = "alpha";
                StartActivity(typeof(homeNGardenSearch));
            };
            _btnHandlersSet = true;
            _progDialog.Hide();
        }

        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // Fires when the last visible position plus one equals endCount, e.g. last visible
            // position 19 with endCount 20.
            if (((e.View.LastVisiblePosition + 1) == listCount.endCount) && listCount.enableAutoScrollLoad)
            {
                // A new dialog replaces the field; getList hides it once the page is shown or the
                // call fails.
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                listCount.startCount = listCount.endCount + 1;
                // Advances the window by incCount: with incCount 10, endCount 20 becomes
                // startCount 21 and endCount 30.
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }
        }

        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The dialog is shown and hidden in the same call, since StartActivity only queues the
            // new screen.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            CMcontentList _list = listAdapter.GetItemAtPosition(e.Position);
            Intent _con = new Intent();
            _con.SetClass(this, typeof(ConstructionMaintenanceView));
            _con.AddFlags(ActivityFlags.NewTask);
            // contentID is the string built from contentId in displayList.
            _con.PutExtra("contentID", _list.contentID);
            _con.PutExtra("passcontentType", conType);
            _con.PutExtra("Heading", this.Title);
            StartActivity(_con);
            _progDialog.Hide();
        }

        //Method for Hardware Back button
        public override void OnBackPressed()
        {
            // base.OnBackPressed finishes this listing before the return screen is started.
            base.OnBackPressed();
            new resumeService(this).onBack();            
            Intent _back = new Intent();
            // Central Heating callers go back to their subdivision screen; any other isfrom value,
            // including null, returns to ConstructionMaintenance.
            if (isfrom == "Central Heating")
            {
                _back.SetClass(this, typeof(centralHeadingsubdivision));
                _back.PutExtra("sectionType", "Central Heating");
            }
            else
            {
                _back.SetClass(this, typeof(ConstructionMaintenance));
            }
            _back.AddFlags(ActivityFlags.NewTask);
            StartActivity(_back);
        }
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
