/*
 * Shows a paged, filterable list of department stores fetched from a mobile backend API, with an
 * ad banner and filter buttons. OnCreate normalizes the static area and alphabet filters, shows a
 * progress dialog and, if the connectivity check passes, calls getList. getList posts the
 * location, page bounds and filters, then merges the returned records into the static _azureList.
 * displayList rebuilds every row from that cumulative list. Reaching the last row of a page
 * advances the shared listCount bounds and calls getList again, so pages accumulate. Both record
 * classes turn empty strings into defaults when read; one maps API field names through a data
 * contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using Android.Locations;
using Android.Graphics.Drawables;
using Android.Util;
using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    /// <summary>
    /// area and alpha are public statics, so they keep their values when this activity is
    /// recreated, for example after the clear button restarts it, and any other code can set them
    /// before it starts.
    /// </summary>
    [Activity(Label = "Departmental Stores")]
    public class shopDeptStore : Activity
    {
        /// <summary>
        /// displayList builds its rows with a local variable of the same name, which hides this
        /// field inside that method.
        /// </summary>
        public allShoppingList rsNames;
        /// <summary>
        /// Area filter sent as searchArea; OnCreate turns null, empty or "Area - All" into "" and
        /// otherwise shows the value as the area button's caption.
        /// </summary>
        public static string area;
        /// <summary>
        /// Alphabet filter sent as searchAlpha; OnCreate turns null, empty or "A - Z" into "" and
        /// otherwise shows the value as the alpha button's caption.
        /// </summary>
        public static string alpha;
        /// <summary>
        /// Progress dialog for the current load; listView_Scroll stores a new dialog here for each
        /// later page, and the latest one is hidden when that load ends or fails.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Cumulative list of every store loaded so far across pages; being static it outlives one
        /// activity instance, and the first page (startCount 0) replaces it while later pages are
        /// appended.
        /// </summary>
        public static List<shop_DepartmentStores> _azureList;
        /// <summary>
        /// Per-page copy built in getList; displayList later points it at _azureList.
        /// </summary>
        public List<shop_DepartmentStores> deptStoreViewList;
        /// <summary>
        /// Rows handed to the adapter, rebuilt from scratch on every displayList call.
        /// </summary>
        public List<allShoppingList> _contentName;
        private customShoppingAdapter listAdapter;
        /// <summary>
        /// Button captions computed in OnCreate from the filters and applied in displayList.
        /// </summary>
        string btnAreaText;
        string btnAlphaText;
        /// <summary>
        /// Set once displayList has attached the three button click handlers, so the calls after
        /// each later page load do not attach them again and a single tap does not run its action
        /// twice.
        /// </summary>
        private bool _buttonClicksSet;

        /// <summary>
        /// The order matters: the layout is set before displayList looks up views, and the dialog
        /// is shown before getList so each exit path (no connection, API failure, successful
        /// display) has a dialog to hide.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Prepares the Azure Mobile Services client for this platform before getList makes any
            // API call.
            CurrentPlatform.Init();
            var actionBar = new actionBarHandler(this);
            SetContentView(Resource.Layout.appstore);

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			var resumelistener = new resumeService(this);
			resumelistener.onCreate();

            // Example: area "Area - All" becomes "" with the caption "Area", while any other
            // non-empty value stays as both filter and caption.
            if (area == "" || area == "Area - All" || area == null)
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            // Same rule as for area: null, "" or "A - Z" clears the filter and shows "A - Z" as
            // the caption.
            if (alpha == "" || alpha == "A - Z" || alpha == null)
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

			checkInternet _checkInternet = new checkInternet();
			// getList only runs when the connectivity check passes; otherwise the dialog is
			// hidden, a message is shown and the list stays empty.
			if (_checkInternet.isInetPerfect (this, "connectivity")) {
				getList ();
			} else {
				_progDialog.Hide();
				_checkInternet.showMsgInternet(this);
			}
        }

        /// <summary>
        /// async void, so callers cannot await it; OnCreate and listView_Scroll just start it, and
        /// after the await the rest runs back on the UI thread, where it updates _azureList and
        /// calls displayList.
        /// </summary>
        private async void getList()
        {
            // Request body: the current location from main's static fields, the page bounds from
            // listCount and both filters with every single quote doubled, e.g. Men's is sent as
            // Men''s.
            var parameters = new Dictionary<string, string> {
				{"curlat", main._currentLatitude.ToString()},
				{"curlong", main._currentLongitude.ToString()},
				{"startno", listCount.startCount.ToString()},
				{"endno", listCount.endCount.ToString()},
				{"searchArea", area.Replace("'","''")},
				{"searchAlpha", alpha.Replace("'","''")}
			};

			IEnumerable<shop_DepartmentStores> dr;
			try
			{
				// Posts to the shopdepartmentapi custom API and deserializes the returned JSON
				// array into shop_DepartmentStores records.
				dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_DepartmentStores>>("shopdepartmentapi", HttpMethod.Post, parameters);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
				_progDialog.Hide();
				return;
			}

			// An empty page turns auto-scroll loading off so listView_Scroll stops requesting
			// pages, and any non-empty page turns it back on; Count() enumerates the result to
			// decide.
			if (dr.Count() == 0)
			{
				listCount.enableAutoScrollLoad = false;
			}
			else
			{
				listCount.enableAutoScrollLoad = true;
			}

			// A fresh list for each page, so the AddRange below appends only this page's records.
			deptStoreViewList = new List<shop_DepartmentStores>();
            // Copies at most incCount records. ElementAt throws once i passes the end of a shorter
            // result and the catch breaks out, so a page of 4 records with incCount 10 yields 4
            // copies.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    var rec = dr.ElementAt(i);
                    // Each value is read through the source getters, so the copy holds normalized
                    // values: null or empty strings become "", and a missing logo or image URL
                    // becomes its default path.
                    shop_DepartmentStores deptStore_view = new shop_DepartmentStores();

                    deptStore_view.ID = rec.ID;
                    deptStore_view.compID = rec.compID;
                    deptStore_view.shopDepartmentStoreTitle = rec.shopDepartmentStoreTitle;
                    deptStore_view.shopDepartmentStoreLogo = rec.shopDepartmentStoreLogo;
                    deptStore_view.shopDepartmentStorecontact = rec.shopDepartmentStorecontact;
                    deptStore_view.shopDepartmentStore = rec.shopDepartmentStore;
                    deptStore_view.shopDepartmentStorefulldesc = rec.shopDepartmentStorefulldesc;
                    deptStore_view.hours = rec.hours;
                    deptStore_view.deals = rec.deals;
                    deptStore_view.Location = rec.Location;
                    deptStore_view.shoparea = rec.shoparea;
                    deptStore_view.contenttelno = rec.contenttelno;
                    deptStore_view.contentfaxno = rec.contentfaxno;
                    deptStore_view.shopemail = rec.shopemail;
                    deptStore_view.shopaltemail = rec.shopaltemail;
                    deptStore_view.shopGmapframe = rec.shopGmapframe;
                    deptStore_view.IsClient = rec.IsClient;
                    deptStore_view.IsVerified = rec.IsVerified;
                    deptStore_view.priorityno = rec.priorityno;
                    deptStore_view.sideImage = rec.sideImage;
                    deptStore_view.adimage = rec.adimage;
                    deptStore_view.IsMobClient = rec.IsMobClient;
                    deptStore_view.Mob_priorityno = rec.Mob_priorityno;
                    deptStore_view.appRestImageurl = rec.appRestImageurl;
                    deptStore_view.locLat = rec.locLat;
                    deptStore_view.locLong = rec.locLong;
                    deptStore_view.shopkeyword = rec.shopkeyword;
                    deptStore_view.shopdescription = rec.shopdescription;
                    deptStore_view.shopweb = rec.shopweb;
                    deptStore_view.postalcode = rec.postalcode;
                    deptStore_view.bannerlinkurl = rec.bannerlinkurl;
                    deptStoreViewList.Add(deptStore_view);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    break;
                }
            }
          
            // startCount is 0 for the first page and after a clear, so the list is replaced; any
            // later page, such as one with startCount 11, is added after the rows already loaded.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(deptStoreViewList);
            }
			else
			{
				// The same list object is shared between _azureList and deptStoreViewList until
				// the next line gives deptStoreViewList a new one.
				_azureList = deptStoreViewList;
			}

            //Its intentional to clear the list each time
            deptStoreViewList = new List<shop_DepartmentStores>();
            // displayList rebuilds the whole ListView from _azureList, not just the new page.
            displayList();
        }

        /// <summary>
        /// Rebuilds adapter rows from every loaded store, wires the list events, restores the
        /// scroll position, loads the banner, sets up the filter buttons and then hides the
        /// progress dialog. It runs after each page, so everything here has to tolerate being
        /// repeated.
        /// </summary>
        private void displayList()
        {
            // Points at the static cumulative list, so every store loaded so far becomes a row.
            deptStoreViewList = _azureList;
            // _contentName is replaced rather than cleared, so the previous adapter keeps the list
            // it was given.
            _contentName = new List<allShoppingList>();
            allShoppingList rsNames = new allShoppingList();

            foreach (var rec in deptStoreViewList)
            {
                rsNames = new allShoppingList();
                rsNames.contentName = rec.shopDepartmentStoreTitle;
                rsNames.contentID = Convert.ToString(rec.compID);
                // Icon URL is the file server base plus the store's image path, which falls back
                // to the list icon path when the record has none.
                rsNames.restIcon = splashActivity.fileServerURL + rec.appRestImageurl;
                rsNames.dealsText = rec.shoparea;

                // Distance is derived from the store's coordinates; the text form is shown on the
                // row and the numeric form is stored with it.
                calculateDistance dObj = new calculateDistance(rec.locLat, rec.locLong);
                rsNames.contentKms = dObj.strDistance();
                rsNames.contentNoKms = dObj.intDistance();
                _contentName.Add(rsNames);
            }

            // A new adapter replaces the old one on each call, so the SetSelection below is what
            // keeps the view near the newly loaded rows.
            listAdapter = new customShoppingAdapter(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.departmentStoreList);
            listView.Adapter = listAdapter;
            // Removing each handler before adding it keeps exactly one of each kind, because this
            // runs once per page load on the same ListView.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;

            if (listCount.enableAutoScrollLoad)
            {
                // Selects the row just before the new page, e.g. startCount 11 selects row 10, so
                // appending does not leave the list at the top; this is skipped after an empty
                // page has turned auto-loading off.
                listView.SetSelection((listCount.startCount) - 1);
            }

            #region Advertisement space
            //**Advertisement load
            var aLink = "BAN6";
            // Tablet sizing applies only to screens with density below 1.5 that are at least 700
            // pixels wide and 950 pixels high.
            bool bannerSizeTablet = false;
            WebView bannerImage = FindViewById<WebView>(Resource.Id.bannerImage);
            var metrics = Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            var dens = Resources.DisplayMetrics.Density;
            // Default banner height is 90 density-independent pixels converted to whole pixels,
            // e.g. density 2.0 gives 180.5, cast to 180.
            bannerImage.LayoutParameters.Height = (int)(90 * dens + 0.5f);
            // Example: density 1.0 on an 800 by 1280 pixel screen qualifies; density 2.0 never
            // does, whatever the size.
            if (dens < 1.5 && width >= 700 && height >= 950)
            {
                bannerSizeTablet =true;
                // Tablet banners use a fixed 160 pixels, not scaled by density.
                bannerImage.LayoutParameters.Height = 160;
            }
            adBannerHandler _adbanner = new adBannerHandler();
            // Looks up the banner link for this slot; the next line reads the result from
            // adBannerHandler's static bannerLinkURL.
            _adbanner.getAdbannerlink(aLink);
            var bannerLinkURL = adBannerHandler.bannerLinkURL;

            // Tablet-sized banners go through a separate display call.
            if (bannerSizeTablet)
            {
                _adbanner.showTabAdBanner(this, bannerImage, aLink);
            }
			else
			{
				_adbanner.showAdBanner(this, bannerImage, aLink);
			}
            #endregion
          
            var btn1 = FindViewById<Button>(Resource.Id.area);
            btn1.SetText(btnAreaText, TextView.BufferType.Normal);
            // Each button gets 28 percent of the screen width with the division done first in
            // integers, e.g. 1080 pixels gives 1080/100 = 10, times 28 = 280 rather than 302.
            btn1.LayoutParameters.Width = width / 100 * 28;
            // This if guards only the following += statement, so caption and width are refreshed
            // on every call but the handler is attached once.
            if (!_buttonClicksSet)
            btn1.Click += (e, o) =>
            {
                // Auto-loading is turned off before opening the search screen, so scroll events do
                // not fetch pages meanwhile; the comnsearch static fields select the shop type,
                // sub-type and the area field.
                listCount.enableAutoScrollLoad = false;
                comnsearch.searchType = "SHOP";
                comnsearch.searchsubType = "Department Stores";
                comnsearch.searchField = "area";
                StartActivity(typeof(comnsearch));
            };

            View btn5 = FindViewById<Button>(Resource.Id.clear);
            btn5.LayoutParameters.Width = width / 100 * 28;
            if (!_buttonClicksSet)
            btn5.Click += delegate
            {
                // Resets paging to 0 so the next getList replaces _azureList instead of appending,
                // and re-enables auto-loading.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;

                // Restarts this activity with both filters empty; area and alpha are cleared here
                // because OnCreate reads the static fields, not the searchArea and searchAlpha
                // extras.
                var activityStatus = new Intent();
                activityStatus.SetClass(this, typeof(shopDeptStore));
                activityStatus.AddFlags(ActivityFlags.NewTask);
                activityStatus.PutExtra("searchArea", "");
                activityStatus.PutExtra("searchAlpha", "");
                area = "";
                alpha = "";
                StartActivity(activityStatus);
            };

            var btn2 = FindViewById<Button>(Resource.Id.alpha);
            btn2.SetText(btnAlphaText, TextView.BufferType.Normal);
            btn2.LayoutParameters.Width = width / 100 * 28;
            if (!_buttonClicksSet)
            btn2.Click += (e, o) =>
            {
                // Same as the area button, except that the search field is set to alpha.
                listCount.enableAutoScrollLoad = false;
                comnsearch.searchType = "SHOP";
                comnsearch.searchsubType = "Department Stores";
                comnsearch.searchField = "alpha";
                StartActivity(typeof(comnsearch));
            };
            // Marks the handlers as attached for every later displayList call on this instance; a
            // new instance starts with false.
            _buttonClicksSet = true;
            // Hides the dialog shown by OnCreate or by listView_Scroll for this load.
            _progDialog.Hide();
        }

		/// <summary>
		/// Runs on every scroll event, but loads more only when the last visible row is the final
		/// row of the current page window and auto-loading is on.
		/// </summary>
		void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
		{
			// Example: with endCount 10 the check passes when LastVisiblePosition is 9, the tenth
			// row counting from zero.
			if (e.View.LastVisiblePosition + 1 == listCount.endCount)
			{
				if (listCount.enableAutoScrollLoad)
				{
					// A new dialog is shown for each page and stored in _progDialog, so getList or
					// displayList hides this one.
					_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

					// Moves the window forward by incCount: with endCount 10 and incCount 10,
					// startCount becomes 11 and endCount becomes 20.
					listCount.startCount = listCount.endCount + 1;
					listCount.endCount = listCount.startCount + (listCount.incCount - 1);
					// getList is not awaited; because the window has already moved, further scroll
					// events at the same row no longer match endCount.
					getList();
				}
			}
		}


        /// <summary>
        /// Opens the detail screen for the tapped row, passing its contentID, which displayList
        /// filled from the store's compID.
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var selectedFromList = listAdapter.GetItemAtPosition(e.Position);
            var activity2 = new Intent();

         
            // A loading indicator task is started before the detail activity is launched.
            loadingAsyncClass _asyncloading = new loadingAsyncClass(this, activitySpinner._loadingText);
            _asyncloading.Execute();

            activity2.SetClass(this, typeof(shoppingDeptStoresView));
            activity2.AddFlags(ActivityFlags.NewTask);
            activity2.PutExtra("contentID", selectedFromList.contentID);
            StartActivity(activity2);
        }

        /// <summary>
        /// Calls base first, which finishes this activity, then forwards the back event and opens
        /// commonHome as a new task with sectionType "Shopping".
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            var resumelistener = new resumeService(this);
            resumelistener.onBack();

            var activityStatus = new Intent();
            activityStatus.SetClass(this, typeof(commonHome));
            activityStatus.AddFlags(ActivityFlags.NewTask);
            activityStatus.PutExtra("sectionType", "Shopping");
            StartActivity(activityStatus);
        }

        /// <summary>
        /// Each lifecycle override calls base first, then creates a fresh resumeService for this
        /// activity and forwards the matching event; OnCreate and OnBackPressed do the same for
        /// create and back.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            var resumelistener = new resumeService(this);
            resumelistener.onResume();
        }

        /// <summary>
        /// Forwards the pause event after the base call.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            var resumelistener = new resumeService(this);
            resumelistener.onPause();
        }

        /// <summary>
        /// Forwards the stop event after the base call.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            var resumelistener = new resumeService(this);
            resumelistener.onStop();
        }
    }

    /// <summary>
    /// Data-contract form of the store record: each DataMember name is the JSON key bound to a
    /// private field, and the public properties read those fields with defaults. Several keys
    /// differ from their fields, such as sideadimage for _sideimage and contenttelno for _telNo.
    /// </summary>
    [DataContract(Name = "shopdepartmentapi")]
    public class shop_DepartmentStoresnew
	{
		[DataMember(Name = "shopDepartmentStoreLogo")]
		string _shopDepartmentStoreLogo;

		/// <summary>
		/// Keys mix cases: this one is all lowercase, while the logo key above keeps its capitals.
		/// </summary>
		[DataMember(Name = "shopdepartmentstoretitle")]
		string _shopDepartmentStoreTitle;

		/// <summary>
		/// The description key fills _shopDepartmentStoredesc, which the shopDepartmentStore
		/// property exposes.
		/// </summary>
		[DataMember(Name = "shopdepartmentstoredesc")]
		string _shopDepartmentStoredesc;

		[DataMember(Name = "shopdepartmentstorecontact")]
		string _shopDepartmentStorecontact;

		[DataMember(Name = "shopdepartmentstorefulldesc")]
		string _shopDepartmentStorefulldesc;

		[DataMember(Name = "hours")]
		string _hours;

		[DataMember(Name = "deals")]
		string _deals;

		[DataMember(Name = "location")]
		string _Location;

		[DataMember(Name = "shoparea")]
		string _shoparea;

		[DataMember(Name = "contentfaxno")]
		string _contentfaxno;

		/// <summary>
		/// Stored in _telNo but exposed as contenttelno.
		/// </summary>
		[DataMember(Name = "contenttelno")]
		string _telNo;

		[DataMember(Name = "shopemail")]
		string _shopemail;

		[DataMember(Name = "shopaltemail")]
		string _shopaltemail;

		[DataMember(Name = "shopgmapframe")]
		string _shopGmapframe;

		/// <summary>
		/// ID is the only auto-property bound by a DataMember.
		/// </summary>
		[DataMember(Name = "id")]
		public string ID { get; set; }

		/// <summary>
		/// compID has no DataMember attribute, so it is not part of this type's data contract.
		/// </summary>
		public int compID { get; set; }

		[DataMember(Name = "isverified")]
		private bool _isverified;

		[DataMember(Name = "isclient")]
		private bool _isclient;

		[DataMember(Name = "priorityno")]
		private int _priorityNo;

		/// <summary>
		/// The sideadimage key feeds the sideImage property.
		/// </summary>
		[DataMember(Name = "sideadimage")]
		string _sideimage;

		/// <summary>
		/// This key keeps capital letters, unlike most keys here.
		/// </summary>
		[DataMember(Name = "IsMobClient")]
		private bool _ismobclient;

		[DataMember(Name = "mob_priorityno")]
		private int _mobpriorityno;

		/// <summary>
		/// The apprestimageurl key fills _mobrestimageurl, which is read through appRestImageurl.
		/// </summary>
		[DataMember(Name = "apprestimageurl")]
		string _mobrestimageurl;

		[DataMember(Name = "locLat")]
		private double _loclat;

		[DataMember(Name = "locLong")]
		private double _loclong;

		[DataMember(Name = "shopkeyword")]
		string _shopkeyword;

		[DataMember(Name = "shopdescription")]
		string _shopdescription;

		[DataMember(Name = "shopweb")]
		string _shopweb;

		[DataMember(Name = "postalcode")]
		string _postalcode;

		[DataMember(Name = "adimage")]
		private string _adimage;

		[DataMember(Name = "bannerlinkurl")]
		private string _bannerlinkurl;

		/// <summary>
		/// An empty or missing logo reads as the detail-view icon path, so this getter never
		/// returns null or "".
		/// </summary>
		public string shopDepartmentStoreLogo
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopDepartmentStoreLogo))
				{
					return "/images/appdetailviewicon.png";
				}
				else
				{
					return this._shopDepartmentStoreLogo;
				}
			}
			set
			{
				this._shopDepartmentStoreLogo = value;
			}
		}

		/// <summary>
		/// Each string property that follows uses the same rule: null or empty reads as "",
		/// anything else is returned unchanged, and the setter stores the raw value.
		/// </summary>
		public string shopDepartmentStoreTitle
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopDepartmentStoreTitle))
				{
					return "";
				}
				else
				{
					return this._shopDepartmentStoreTitle;
				}
			}
			set
			{
				this._shopDepartmentStoreTitle = value;
			}
		}

		public string shopDepartmentStore
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopDepartmentStoredesc))
				{
					return "";
				}
				else
				{
					return this._shopDepartmentStoredesc;
				}
			}
			set
			{
				this._shopDepartmentStoredesc = value;
			}
		}

		public string shopDepartmentStorecontact
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopDepartmentStorecontact))
				{
					return "";
				}
				else
				{
					return this._shopDepartmentStorecontact;
				}
			}
			set
			{
				this._shopDepartmentStorecontact = value;
			}
		}

		public string shopDepartmentStorefulldesc
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopDepartmentStorefulldesc))
				{
					return "";
				}
				else
				{
					return this._shopDepartmentStorefulldesc;
				}
			}
			set
			{
				this._shopDepartmentStorefulldesc = value;
			}
		}

		public string hours
		{
			get
			{
				if (string.IsNullOrEmpty(this._hours))
				{
					return "";
				}
				else
				{
					return this._hours;
				}
			}
			set
			{
				this._hours = value;
			}
		}

		public string deals
		{
			get
			{
				if (string.IsNullOrEmpty(this._deals))
				{
					return "";
				}
				else
				{
					return this._deals;
				}
			}
			set
			{
				this._deals = value;
			}
		}

		public string Location
		{
			get
			{
				if (string.IsNullOrEmpty(this._Location))
				{
					return "";
				}
				else
				{
					return this._Location;
				}
			}
			set
			{
				this._Location = value;
			}
		}

		public string shoparea
		{
			get
			{
				if (string.IsNullOrEmpty(this._shoparea))
				{
					return "";
				}
				else
				{
					return this._shoparea;
				}
			}
			set
			{
				this._shoparea = value;
			}
		}

		public string contentfaxno
		{
			get
			{
				if (string.IsNullOrEmpty(this._contentfaxno))
				{
					return "";
				}
				else
				{
					return this._contentfaxno;
				}
			}
			set
			{
				this._contentfaxno = value;
			}
		}

		public string contenttelno
		{
			get
			{
				if (string.IsNullOrEmpty(this._telNo))
				{
					return "";
				}
				else
				{
					return this._telNo;
				}
			}
			set
			{
				this._telNo = value;
			}
		}

		public string shopemail
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopemail))
				{
					return "";
				}
				else
				{
					return this._shopemail;
				}
			}
			set
			{
				this._shopemail = value;
			}
		}

		public string shopaltemail
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopaltemail))
				{
					return "";
				}
				else
				{
					return this._shopaltemail;
				}
			}
			set
			{
				this._shopaltemail = value;
			}
		}

		public string shopGmapframe
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopGmapframe))
				{
					return "";
				}
				else
				{
					return this._shopGmapframe;
				}
			}
			set
			{
				this._shopGmapframe = value;
			}
		}

        public bool IsVerified
        {
            get
            {
                if (this._isverified == null)
                {
                    return false;
                }
                else
                {
                    return this._isverified;
                }
            }
            set
            {
                this._isverified = value;
            }
        }

        public bool IsClient
        {
            get
            {
                if (this._isclient == null)
                {
                    return false;
                }
                else
                {
                    return this._isclient;
                }
            }
            set
            {
                this._isclient = value;
            }
        }

        public int priorityno
        {
            get
            {
                if (this._priorityNo == null)
                {
                    return 0;
                }
                else
                {
                    return this._priorityNo;
                }
            }
            set
            {
                this._priorityNo = value;
            }
        }

        public string sideImage
        {
            get
            {
                if (string.IsNullOrEmpty(this._sideimage))
                {
                    return "";
                }
                else
                {
                    return this._sideimage;
                }
            }
            set
            {
                this._sideimage = value;
            }
        }

        public bool IsMobClient
        {
            get
            {
                if (this._ismobclient == null)
                {
                    return false;
                }
                else
                {
                    return this._ismobclient;
                }
            }
            set
            {
                this._ismobclient = value;
            }
        }

        public int Mob_priorityno
        {
            get
            {
                if (this._mobpriorityno == null)
                {
                    return 0;
                }
                else
                {
                    return this._mobpriorityno;
                }
            }
            set
            {
                this._mobpriorityno = value;
            }
        }

		/// <summary>
		/// Falls back to the detail-view icon path, whereas the plain record class below uses the
		/// list icon path.
		/// </summary>
		public string appRestImageurl
		{
			get
			{
				if (string.IsNullOrEmpty(this._mobrestimageurl))
				{
					return "/images/appdetailviewicon.png";
				}
				else
				{
					return this._mobrestimageurl;
				}
			}
			set
			{
				this._mobrestimageurl = value;
			}
		}

        public double locLat
        {
            get
            {
                if (this._loclat == null)
                {
                    return 0;
                }
                else
                {
                    return this._loclat;
                }
            }
            set
            {
                this._loclat = value;
            }
        }

        public double locLong
        {
            get
            {
                if (this._loclong == null)
                {
                    return 0;
                }
                else
                {
                    return this._loclong;
                }
            }
            set
            {
                this._loclong = value;
            }
        }

        public string shopkeyword
        {
            get
            {
                if (string.IsNullOrEmpty(this._shopkeyword))
                {
                    return "";
                }
                else
                {
                    return this._shopkeyword;
                }
            }
            set
            {
                this._shopkeyword = value;
            }
        }

        public string shopdescription
        {
            get
            {
                if (string.IsNullOrEmpty(this._shopdescription))
                {
                    return "";
                }
                else
                {
                    return this._shopdescription;
                }
            }
            set
            {
                this._shopdescription = value;
            }
        }

        public string shopweb
        {
            get
            {
                if (string.IsNullOrEmpty(this._shopweb))
                {
                    return "";
                }
                else
                {
                    return this._shopweb;
                }
            }
            set
            {
                this._shopweb = value;
            }
        }

        public string postalcode
        {
            get
            {
                if (string.IsNullOrEmpty(this._postalcode))
                {
                    return "";
                }
                else
                {
                    return this._postalcode;
                }
            }
            set
            {
                this._postalcode = value;
            }
        }

        public string adimage
        {
            get
            {
                if (string.IsNullOrEmpty(this._adimage))
                {
                    return "";
                }
                else
                {
                    return this._adimage;
                }
            }
            set
            {
                this._adimage = value;
            }
        }

        public string bannerlinkurl
        {
            get
            {
                if (string.IsNullOrEmpty(this._bannerlinkurl))
                {
                    return "";
                }
                else
                {
                    return this._bannerlinkurl;
                }
            }
            set
            {
                this._bannerlinkurl = value;
            }
        }
	}

    /// <summary>
    /// Plain record that the API result is deserialized into and that getList copies field by
    /// field; it has no data contract attributes, so binding goes by its public property names.
    /// </summary>
    public class shop_DepartmentStores
    {
		/// <summary>
		/// Backing fields start as null, which the string getters turn into defaults.
		/// </summary>
		private string _shopDepartmentStoreLogo;
		private string _shopDepartmentStoreTitle;
		private string _shopDepartmentStoredesc;
		private string _shopDepartmentStorecontact;
		private string _shopDepartmentStorefulldesc;
		private string _hours;
		private string _deals;
		private string _Location;	
		private string _shoparea;
		private string _contentfaxno;
		private string _telNo;
		private string _shopemail;
		private string _shopaltemail;
		private string _shopGmapframe;	
		private bool _isverified;
		private bool _isclient;
		private int _priorityNo;
		private string _sideimage;
		private bool _ismobclient;
		private int _mobpriorityno;
		private string _mobrestimageurl;
		private double _loclat;
		private double _loclong;
		private string _shopkeyword;
		private string _shopdescription;
		private string _shopweb;
		private string _postalcode;
		private string _adimage;
		private string _bannerlinkurl;
		/// <summary>
		/// ID and compID have no default logic; compID becomes the contentID passed to the detail
		/// screen.
		/// </summary>
		public string ID { get; set; }
		public int compID { get; set; }

		/// <summary>
		/// Returns the detail-view icon path when no logo is set.
		/// </summary>
		public string shopDepartmentStoreLogo
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopDepartmentStoreLogo))
				{
					return "/images/appdetailviewicon.png";
				}
				else
				{
					return this._shopDepartmentStoreLogo;
				}
			}
			set
			{
				this._shopDepartmentStoreLogo = value;
			}
		}

		/// <summary>
		/// Null or empty reads as "", so displayList can set a row title without its own null
		/// check.
		/// </summary>
		public string shopDepartmentStoreTitle
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopDepartmentStoreTitle))
				{
					return "";
				}
				else
				{
					return this._shopDepartmentStoreTitle;
				}
			}
			set
			{
				this._shopDepartmentStoreTitle = value;
			}
		}

		public string shopDepartmentStore
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopDepartmentStoredesc))
				{
					return "";
				}
				else
				{
					return this._shopDepartmentStoredesc;
				}
			}
			set
			{
				this._shopDepartmentStoredesc = value;
			}
		}

		public string shopDepartmentStorecontact
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopDepartmentStorecontact))
				{
					return "";
				}
				else
				{
					return this._shopDepartmentStorecontact;
				}
			}
			set
			{
				this._shopDepartmentStorecontact = value;
			}
		}

		public string shopDepartmentStorefulldesc
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopDepartmentStorefulldesc))
				{
					return "";
				}
				else
				{
					return this._shopDepartmentStorefulldesc;
				}
			}
			set
			{
				this._shopDepartmentStorefulldesc = value;
			}
		}

		public string hours
		{
			get
			{
				if (string.IsNullOrEmpty(this._hours))
				{
					return "";
				}
				else
				{
					return this._hours;
				}
			}
			set
			{
				this._hours = value;
			}
		}

		public string deals
		{
			get
			{
				if (string.IsNullOrEmpty(this._deals))
				{
					return "";
				}
				else
				{
					return this._deals;
				}
			}
			set
			{
				this._deals = value;
			}
		}

		public string Location
		{
			get
			{
				if (string.IsNullOrEmpty(this._Location))
				{
					return "";
				}
				else
				{
					return this._Location;
				}
			}
			set
			{
				this._Location = value;
			}
		}

		/// <summary>
		/// displayList shows shoparea as each row's deals text.
		/// </summary>
		public string shoparea
		{
			get
			{
				if (string.IsNullOrEmpty(this._shoparea))
				{
					return "";
				}
				else
				{
					return this._shoparea;
				}
			}
			set
			{
				this._shoparea = value;
			}
		}

		public string contentfaxno
		{
			get
			{
				if (string.IsNullOrEmpty(this._contentfaxno))
				{
					return "";
				}
				else
				{
					return this._contentfaxno;
				}
			}
			set
			{
				this._contentfaxno = value;
			}
		}

		public string contenttelno
		{
			get
			{
				if (string.IsNullOrEmpty(this._telNo))
				{
					return "";
				}
				else
				{
					return this._telNo;
				}
			}
			set
			{
				this._telNo = value;
			}
		}

		public string shopemail
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopemail))
				{
					return "";
				}
				else
				{
					return this._shopemail;
				}
			}
			set
			{
				this._shopemail = value;
			}
		}

		public string shopaltemail
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopaltemail))
				{
					return "";
				}
				else
				{
					return this._shopaltemail;
				}
			}
			set
			{
				this._shopaltemail = value;
			}
		}

		public string shopGmapframe
		{
			get
			{
				if (string.IsNullOrEmpty(this._shopGmapframe))
				{
					return "";
				}
				else
				{
					return this._shopGmapframe;
				}
			}
			set
			{
				this._shopGmapframe = value;
			}
		}

        public bool IsVerified
        {
            get
            {
                if (this._isverified == null)
                {
                    return false;
                }
                else
                {
                    return this._isverified;
                }
            }
            set
            {
                this._isverified = value;
            }
        }

        public bool IsClient
        {
            get
            {
                if (this._isclient == null)
                {
                    return false;
                }
                else
                {
                    return this._isclient;
                }
            }
            set
            {
                this._isclient = value;
            }
        }

        public int priorityno
        {
            get
            {
                if (this._priorityNo == null)
                {
                    return 0;
                }
                else
                {
                    return this._priorityNo;
                }
            }
            set
            {
                this._priorityNo = value;
            }
        }

        public string sideImage
        {
            get
            {
                if (string.IsNullOrEmpty(this._sideimage))
                {
                    return "";
                }
                else
                {
                    return this._sideimage;
                }
            }
            set
            {
                this._sideimage = value;
            }
        }

        public bool IsMobClient
        {
            get
            {
                if (this._ismobclient == null)
                {
                    return false;
                }
                else
                {
                    return this._ismobclient;
                }
            }
            set
            {
                this._ismobclient = value;
            }
        }

        public int Mob_priorityno
        {
            get
            {
                if (this._mobpriorityno == null)
                {
                    return 0;
                }
                else
                {
                    return this._mobpriorityno;
                }
            }
            set
            {
                this._mobpriorityno = value;
            }
        }

		/// <summary>
		/// Falls back to the list icon path, which displayList prefixes with the file server URL,
		/// e.g. fileServerURL + "/images/applisticon.png" for a store with no image.
		/// </summary>
		public string appRestImageurl
		{
			get
			{
				if (string.IsNullOrEmpty(this._mobrestimageurl))
				{
					return "/images/applisticon.png";
				}
				else
				{
					return this._mobrestimageurl;
				}
			}
			set
			{
				this._mobrestimageurl = value;
			}
		}

        /// <summary>
        /// locLat and locLong feed calculateDistance for each row and hold 0 unless set.
        /// </summary>
        public double locLat
        {
            get
            {
                if (this._loclat == null)
                {
                    return 0;
                }
                else
                {
                    return this._loclat;
                }
            }
            set
            {
                this._loclat = value;
            }
        }

        public double locLong
        {
            get
            {
                if (this._loclong == null)
                {
                    return 0;
                }
                else
                {
                    return this._loclong;
                }
            }
            set
            {
                this._loclong = value;
            }
        }

        public string shopkeyword
        {
            get
            {
                if (string.IsNullOrEmpty(this._shopkeyword))
                {
                    return "";
                }
                else
                {
                    return this._shopkeyword;
                }
            }
            set
            {
                this._shopkeyword = value;
            }
        }

        public string shopdescription
        {
            get
            {
                if (string.IsNullOrEmpty(this._shopdescription))
                {
                    return "";
                }
                else
                {
                    return this._shopdescription;
                }
            }
            set
            {
                this._shopdescription = value;
            }
        }

        public string shopweb
        {
            get
            {
                if (string.IsNullOrEmpty(this._shopweb))
                {
                    return "";
                }
                else
                {
                    return this._shopweb;
                }
            }
            set
            {
                this._shopweb = value;
            }
        }

        public string postalcode
        {
            get
            {
                if (string.IsNullOrEmpty(this._postalcode))
                {
                    return "";
                }
                else
                {
                    return this._postalcode;
                }
            }
            set
            {
                this._postalcode = value;
            }
        }

        public string adimage
        {
            get
            {
                if (string.IsNullOrEmpty(this._adimage))
                {
                    return "";
                }
                else
                {
                    return this._adimage;
                }
            }
            set
            {
                this._adimage = value;
            }
        }

        public string bannerlinkurl
        {
            get
            {
                if (string.IsNullOrEmpty(this._bannerlinkurl))
                {
                    return "";
                }
                else
                {
                    return this._bannerlinkurl;
                }
            }
            set
            {
                this._bannerlinkurl = value;
            }
        }
    }
}
