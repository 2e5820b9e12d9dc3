/*
 * Shows a paged list of coffee shops fetched from a mobile service API, filtered by the static
 * area and alpha values that other screens can set before starting this activity. OnCreate turns
 * the filters into button captions, checks connectivity and calls getList. getList posts the
 * current location, a row window from listCount and the filters, copies up to listCount.incCount
 * results into t_mas_cofee_shops records, and either replaces or extends the static _azureList.
 * displayList then rebuilds the adapter from all of _azureList, wires the click and scroll
 * handlers, sizes the ad banner and filter buttons, and hides the progress dialog. Scrolling to
 * the last loaded row moves the listCount window forward and calls getList again, so paging state
 * lives in static fields shared across activity instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System.Runtime.Serialization;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using System.Net.Http;
using Android.Content.PM;
using UrlImageViewHelper;

namespace mitaVo
{
	[Activity(Label = "Coffee Shops", ScreenOrientation = ScreenOrientation.Portrait)]
	public class coffeeShopsDesign : Activity
	{
		/// <summary>
		/// Static so another screen can set them and a new instance of this activity reads them in
		/// OnCreate; an empty string means no filter and is sent to the API as such.
		/// </summary>
		public static string area, alpha;
		private ProgressDialog _progDialog;
		private string btnCuisineText, btnAreaText, btnAlphaText;
		List<t_mas_cofee_shops> _coffeeShopsList;
		/// <summary>
		/// Holds every page loaded so far and outlives any one activity instance; getList appends
		/// to it for later pages and replaces it for the first page.
		/// </summary>
		public static List<t_mas_cofee_shops> _azureList;
		public List<coffeeShopsList> _contentName;
		/// <summary>
		/// Kept in a field so listView_ItemClick can look up the tapped row.
		/// </summary>
		customCoffeeShopsAdapter listAdapter;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

            CurrentPlatform.Init();

			var _actionBarHandler = new actionBarHandler(this);
			SetContentView(Resource.Layout.coffeeShopsDesign);
			// This dialog is hidden by displayList after a load, by getList when the API call
			// throws, or just below when there is no connection.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			var _resumeService=new resumeService(this);
			_resumeService.onCreate();

			// "Area - All" is handled like an empty filter: area is reset to "" so getList sends
			// no area, and the button shows the plain caption "Area".
			if (area == "" || area == "Area - All")
			{
				btnAreaText = "Area";
				area = "";
			}
			else
			{
				btnAreaText = area;
			}

			// Same handling for the alphabetical filter: "A - Z" or empty both mean no filter and
			// leave the caption "A - Z".
			if (alpha == "" || alpha == "A - Z")
			{
				btnAlphaText = "A - Z";
				alpha = "";
			}
			else
			{
				btnAlphaText = alpha;
			}

			var _checkInternet = new checkInternet();
			// When offline nothing is loaded; the dialog is hidden and the connectivity message is
			// shown instead.
			if (_checkInternet.isInetPerfect(this, "connectivity"))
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
				_checkInternet.showMsgInternet(this);
			}
		}

		/// <summary>
		/// Runs as async void, so OnCreate and listView_Scroll do not wait for it; when the API
		/// call throws, the dialog is hidden and the list is left as it was.
		/// </summary>
		async void getList()
		{
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("curlat", main._currentLatitude.ToString());
            parameters.Add("curlong", main._currentLongitude.ToString());
            // startno and endno come from listCount and give the row window for this page.
            parameters.Add("startno", listCount.startCount.ToString());
            parameters.Add("endno", listCount.endCount.ToString());
            // Single quotes are doubled before sending, so "O'Neil" is sent as "O''Neil".
            parameters.Add("searchArea", area.Replace("'", "''"));
            parameters.Add("searchAlpha", alpha.Replace("'","''"));

            IEnumerable<t_mas_cofee_shops_json> dr;
            try
            {
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_cofee_shops_json>>("coffeeshopssearchapi", HttpMethod.Post, parameters);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                _progDialog.Hide();
                return;
            }

            // An empty page turns auto-loading off, so listView_Scroll stops asking for more rows;
            // any non-empty page turns it back on.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _coffeeShopsList = new List<t_mas_cofee_shops>();
            // The loop runs incCount times whatever the page size; when fewer rows come back,
            // ElementAt throws at the first missing index and the break ends the copy. With
            // incCount 10 and 4 rows, i = 4 throws and 4 records are kept.
            for (int i = 0; i < (listCount.incCount); i++)
            {
                try
                {
                    // Each JSON record is copied field by field into the in-app record type.
                    var _json = new t_mas_cofee_shops();
                    _json.id = dr.ElementAt(i).id;
                    _json.restrID = dr.ElementAt(i).restrID;
                    _json.restrName = dr.ElementAt(i).restrName;
                    _json.restCuisine = dr.ElementAt(i).restCuisine;
                    _json.restArea = dr.ElementAt(i).restArea;
                    _json.restVenue = dr.ElementAt(i).restVenue;
                    _json.restLocation = dr.ElementAt(i).restLocation;
                    _json.restDescription = dr.ElementAt(i).restDescription;
                    _json.Fax_no = dr.ElementAt(i).Fax_no;
                    _json.Tel_no = dr.ElementAt(i).Tel_no;
                    _json.restEmail = dr.ElementAt(i).restEmail;
                    _json.restHours = dr.ElementAt(i).restHours;
                    _json.restImageURL = dr.ElementAt(i).restImageURL;
                    _json.restLogoImageURL = dr.ElementAt(i).restLogoImageURL;
                    _json.restDeals = dr.ElementAt(i).restDeals;
                    _json.restContacts = dr.ElementAt(i).restContacts;
                    _json.priorityNo = dr.ElementAt(i).priorityNo;
                    _json.restAltEmail = dr.ElementAt(i).restAltEmail;
                    _json.restwebsite = dr.ElementAt(i).restwebsite;
                    _json.restGMapIframe = dr.ElementAt(i).restGMapIframe;
                    _json.IsVerified = dr.ElementAt(i).IsVerified;
                    _json.IsClient = dr.ElementAt(i).IsClient;
                    _json.bannerImage = dr.ElementAt(i).bannerImage;
                    _json.sideImage = dr.ElementAt(i).sideImage;
                    _json.bannerLinkURL = dr.ElementAt(i).bannerLinkURL;
                    _json.IsMobClient = dr.ElementAt(i).IsMobClient;
                    _json.Mob_priorityNo = dr.ElementAt(i).Mob_priorityNo;
                    _json.apprestHours = dr.ElementAt(i).apprestHours;
                    _json.apprestImageURL = dr.ElementAt(i).apprestImageURL;
                    _json.mobRestImageURL = dr.ElementAt(i).mobRestImageURL;
                    _json.locLat = dr.ElementAt(i).locLat;
                    _json.locLong = dr.ElementAt(i).locLong;
                    _json.restKeyword = dr.ElementAt(i).restKeyword;
                    _json.resDesc = dr.ElementAt(i).resDesc;
                    _coffeeShopsList.Add(_json);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    break;
                }
            }

            // startCount above 0 marks a later page, which is appended; startCount 0 (first open
            // or after Clear) replaces the whole list.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_coffeeShopsList);
            }
            else
            {
                _azureList = _coffeeShopsList;
            }
            // The field gets a fresh list here, and displayList then points it at _azureList.
            _coffeeShopsList = new List<t_mas_cofee_shops>();
            displayList();
        }

		/// <summary>
		/// Rebuilds every row from the full _azureList each time a page arrives, not only the new
		/// rows.
		/// </summary>
		void displayList()
		{
			_coffeeShopsList = _azureList;
       
			_contentName = new List<coffeeShopsList>();

			foreach (var p in _coffeeShopsList)
			{
				var _listRow = new coffeeShopsList();
				_listRow.contentName = p.restrName;
				_listRow.contentID = Convert.ToString(p.restrID);
				_listRow.cuisineName = p.restArea;
				// The icon URL is the file server base from splashActivity with the record's
				// relative apprestImageURL appended.
				_listRow.restIcon = splashActivity.fileServerURL + p.apprestImageURL;

				// calculateDistance is built from the shop's coordinates and gives both a display
				// string and a numeric distance for the row.
				var c = new calculateDistance(p.locLat, p.locLong);
				_listRow.contentKms = c.strDistance();
				_listRow.contentNoKms = c.intDistance();
				_listRow.contentrowID = p.id;
				_contentName.Add(_listRow);
			}

			listAdapter = new customCoffeeShopsAdapter(this, _contentName);
			var listView = FindViewById<ListView>(Resource.Id.coffeeShopsListView);
			listView.Adapter = listAdapter;
			// Removing each handler before adding it keeps one subscription across repeated
			// displayList calls; otherwise one scroll event would start several loads.
			listView.ItemClick -= listView_ItemClick;
			listView.ItemClick += listView_ItemClick;
			listView.Scroll -= listView_Scroll;
			listView.Scroll += listView_Scroll;
			if (listCount.enableAutoScrollLoad)
			{
				// A new adapter puts the list back at the top, so the view is moved to index
				// startCount - 1; startCount 11 selects index 10.
				listView.SetSelection(listCount.startCount-1);
			}

			var adTypeCode = "coffee1";
			bool isTab = false;
			var adview = FindViewById<WebView>(Resource.Id.coffeeShopsAdView);

			DisplayMetrics metrics = this.Resources.DisplayMetrics;
			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;
			float Density = this.Resources.DisplayMetrics.Density;

			// 90 dp is turned into pixels and rounded: density 2.0 gives 180.5, which becomes 180.
			adview.LayoutParameters.Height = (int)(90 * Density + 0.5f);
				
			// A density below 1.5 with at least 700 by 950 pixels counts as a tablet, which gets a
			// fixed 160 pixel banner and the tablet banner call. For example, density 1.0 at 800
			// by 1280 qualifies.
			if (Density < 1.5 && width >= 700 && height >= 950) {
				isTab = true;
				adview.LayoutParameters.Height = 160;
			}

			var Objad = new adBannerHandler();
			// The banner link for this type code is read back from adBannerHandler's static
			// bannerLinkURL after this call.
			Objad.getAdbannerlink(adTypeCode);
			var _bannerLink = adBannerHandler.bannerLinkURL;
			if (isTab) {
				Objad.showTabAdBanner (this, adview, adTypeCode);
			} else {
				Objad.showAdBanner (this, adview, adTypeCode);
			}

			var btnArea = FindViewById<Button>(Resource.Id.btnArea);
			btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
			// Each of the three buttons is sized to about a third of the screen width; width / 100
			// is integer division, so 1080 gives 10 * 33.3 = 333 pixels.
			btnArea.LayoutParameters.Width = (int)(width / 100 * 33.3);
			btnArea.Click -= btnArea_Click;
			btnArea.Click += btnArea_Click;

			var btnClear = FindViewById<Button>(Resource.Id.btnClear);
			btnClear.LayoutParameters.Width = (int)(width / 100 * 33.3);
			btnClear.Click -= btnClear_Click;
			btnClear.Click += btnClear_Click;

			var btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
			btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
			btnAlpha.LayoutParameters.Width = (int)(width / 100 * 33.3);
			btnAlpha.Click -= btnAlpha_Click;
			btnAlpha.Click += btnAlpha_Click;
			// Ends the loading state started in OnCreate or listView_Scroll.
			_progDialog.Hide();
		}

		private void btnArea_Click(object sender, EventArgs e)
		{
			// Auto-loading is turned off, and the search context is passed through eoSearch's
			// static fields before that activity starts.
			listCount.enableAutoScrollLoad = false;
			eoSearch.searchType = "EO";
			eoSearch.searchsubType = "Coffee Shops";
			eoSearch.searchField = "area";
			this.StartActivity(typeof(eoSearch));
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			// Resets the paging window and both filters, then starts a new instance; because
			// startCount is 0, its getList replaces _azureList.
			listCount.startCount = 0;
			listCount.endCount = 0;
			listCount.enableAutoScrollLoad = true;
			area = "";
			alpha = "";
			this.StartActivity(typeof(coffeeShopsDesign));
		}

		private void btnAlpha_Click(object sender, EventArgs e)
		{
			// Same as the area button, except searchField is "alpha".
			listCount.enableAutoScrollLoad = false;
			eoSearch.searchType = "EO";
			eoSearch.searchsubType = "Coffee Shops";
			eoSearch.searchField = "alpha";
			this.StartActivity(typeof(eoSearch));
		}

		void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
		{
			// LastVisiblePosition is zero-based, so adding 1 gives a row count to compare with
			// endCount. With endCount 10, a last visible index of 9 starts the next load.
			var lastVisibleItem = e.View.LastVisiblePosition + 1;
			if ((lastVisibleItem == listCount.endCount)&&(listCount.enableAutoScrollLoad))
			{
				_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				// The window moves to the next block: with endCount 10 and incCount 10, startCount
				// becomes 11 and endCount becomes 20.
				listCount.startCount = listCount.endCount+1;
				listCount.endCount = listCount.startCount + (listCount.incCount - 1);
				getList();
			}
		}

		void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{

			// The adapter row gives the content id and row id that the detail activity receives as
			// intent extras.
			var list = listAdapter.GetItemAtPosition(e.Position);
			var intent = new Intent();

			intent.SetClass(this, typeof(coffeeShopsView));
			intent.AddFlags(ActivityFlags.NewTask);
			intent.PutExtra("contentID", list.contentID);
			intent.PutExtra("Rowid", list.contentrowID);
			this.StartActivity(intent);
		}

		/// <summary>
		/// After the default back handling and resumeService.onBack, the common home screen is
		/// started for the "Eating Out" section.
		/// </summary>
		public override void OnBackPressed()
		{
			base.OnBackPressed();
			var _resumeService = new resumeService(this);
			_resumeService.onBack();

			var intent = new Intent();
			intent.SetClass(this, typeof(commonHome));
			intent.AddFlags(ActivityFlags.NewTask);
			intent.PutExtra("sectionType", "Eating Out");
			this.StartActivity(intent);
		}

		/// <summary>
		/// Each lifecycle callback calls the base method first, then forwards to the matching
		/// method on a new resumeService.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume();
			var _resumeService = new resumeService(this);
			_resumeService.onResume();
		}

		protected override void OnPause()
		{
			base.OnPause();
			var _resumeService = new resumeService(this);
			_resumeService.onPause();
		}

		protected override void OnStop()
		{
			base.OnStop();
			var _resumeService = new resumeService(this);
			_resumeService.onStop();
		}
	}

    /// <summary>
    /// In-app copy of a coffee shop with the same properties as t_mas_cofee_shops_json; getList
    /// fills it, and displayList reads the name, ids, area, image path and coordinates.
    /// </summary>
    public class t_mas_cofee_shops
    {
        public string id { get; set; }

		public float restrID { get; set; }

		public string  restrName { get; set; }

		public string restCuisine { get; set; }

        public string restArea { get; set; }

        public string restVenue { get; set; }

        public string restLocation { get; set; }

        public string restDescription { get; set; }

        public string Fax_no { get; set; }

        public string Tel_no { get; set; }

        public string restEmail { get; set; }

        public string restHours { get; set; }

        public string restImageURL { get; set; }

        public string restLogoImageURL { get; set; }

        public string restDeals { get; set; }

        public string restContacts { get; set; }

        public float priorityNo { get; set; }

        public string restAltEmail { get; set; }

        public string restwebsite { get; set; }

        public string restGMapIframe { get; set; }

        public bool IsVerified { get; set; }

        public bool IsClient { get; set; }

        public string bannerImage { get; set; }

        public string sideImage { get; set; }

        public string bannerLinkURL { get; set; }

        public bool IsMobClient { get; set; }

        public int Mob_priorityNo { get; set; }

        public string apprestHours { get; set; }

        public string apprestImageURL { get; set; }

        public string mobRestImageURL { get; set; }

        public double locLat { get; set; }

        public double locLong { get; set; }

        public string restKeyword { get; set; }

        public string resDesc { get; set; }
    }

	/// <summary>
	/// Data contract for the records returned by the API; each DataMember name matches its property
	/// name, which is the key read from the JSON.
	/// </summary>
	[DataContract(Name = "coffeeshopssearchapi")]
    public class t_mas_cofee_shops_json
    {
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

		[DataMember(Name = "Fax_no")]
		public string Fax_no { get; set; }

		[DataMember(Name = "Tel_no")]
		public string Tel_no { get; set; }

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

		[DataMember(Name = "priorityNo")]
		public float priorityNo { get; set; }

		[DataMember(Name = "restAltEmail")]
		public string restAltEmail { get; set; }

		[DataMember(Name = "restwebsite")]
		public string restwebsite { get; set; }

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

		[DataMember(Name = "Mob_priorityNo")]
		public int Mob_priorityNo { get; set; }

		[DataMember(Name = "apprestHours")]
		public string apprestHours { get; set; }

		[DataMember(Name = "apprestImageURL")]
		public string apprestImageURL { get; set; }

		[DataMember(Name = "mobRestImageURL")]
		public string mobRestImageURL { get; set; }

		[DataMember(Name = "locLat")]
		public double locLat { get; set; }

		[DataMember(Name = "locLong")]
		public double locLong { get; set; }

		[DataMember(Name = "restKeyword")]
		public string restKeyword { get; set; }

		[DataMember(Name = "resDesc")]
		public string resDesc { get; set; }
    }
}
