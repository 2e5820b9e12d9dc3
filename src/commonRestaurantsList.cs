/*
 * Shows a paged list of restaurants for one dining category, filtered by area, cuisine and first
 * letter. OnCreate sets the title, normalises the static filter strings and calls getList when the
 * connection check passes. getList posts the filters and the current page window from listCount to
 * the "commonrestaurantsapi" API, copies the rows into t_mas_casual_dining objects and adds them
 * to the static _azureList. displayList then rebuilds the whole adapter from that list. Scrolling
 * to the end of the loaded rows moves the listCount window forward and calls getList again, so
 * each page returns through displayList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Runtime;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Webkit;
using Android.Text;

using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using System.Net.Http;

using Android.Content.Res;
using System.Runtime.Serialization;



namespace mitaVo
{
    /// <summary>
    /// Portrait-only activity. The filter and category fields are static, so the caller sets them
    /// before starting it, and they keep their values when the Clear button starts a new instance
    /// of this activity.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class commonRestaurantsList : Activity
    {
        //public static variables
        public static string area;
        /// <summary>
        /// Filter values that are posted to the API. An empty string means no filter. OnCreate
        /// turns the "All" labels that come back from the picker into empty strings.
        /// </summary>
        public static string cuisine;
        public static string alpha;
        public static string searchEOType;

        //listview
        ProgressDialog _progDialog;
        /// <summary>
        /// Static list of every row loaded so far. getList replaces it when startCount is 0 and
        /// appends to it for later pages, so displayList always shows all pages from the first one.
        /// </summary>
        public static List<t_mas_casual_dining> _azureList;
        public List<t_mas_casual_dining> _casualDiningList;
        public static int totalListCount;
        customCasualDiningAdapter listAdapter;

        /// <summary>
        /// View models built from _azureList that back the ListView adapter. displayList rebuilds
        /// this list from scratch on each load.
        /// </summary>
        public List<casualDiningList> _contentName;

        /// <summary>
        /// Captions for the three filter buttons. They hold the chosen filter value, or a default
        /// caption when no filter is set.
        /// </summary>
        string btnCuisineText;
        string btnAreaText;
        string btnAlphaText;
        /// <summary>
        /// Set after the first displayList call. Without it, each page load would attach another
        /// anonymous Click handler to each button, and one tap would start the activity several
        /// times.
        /// </summary>
        bool _buttonsHooked;

        /// <summary>
        /// Runs once per instance. On every path with a connection it ends in getList, which later
        /// calls displayList and hides the progress dialog shown here.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Maps the category code to the screen title. The codes mix upper-case and camelCase,
            // so each comparison must match exactly. An unknown code leaves the empty Label from
            // the Activity attribute.
            if (searchEOType == "BUSINESS DINING")
            {
                this.Title = "Business Dining";
            }
            else if (searchEOType == "LATE DINING")
            {
                this.Title = "Late Dining";
            }
            else if (searchEOType == "Trendy")
            {
                this.Title = "Trendy Dining";
            }
            else if (searchEOType == "WITH A VIEW")
            {
                this.Title = "With A View Dining";
            }
            else if (searchEOType == "CHILD FRIENDLY")
            {
                this.Title = "Child Friendly Dining";
            }
            else if (searchEOType == "FRIDAY BRUNCH")
            {
                this.Title = "Friday Brunch";
            }
            else if (searchEOType == "DUBAI BREAKFAST")
            {
                this.Title = "Dubai Breakfast";
            }
            else if (searchEOType == "setPrice")
            {
                this.Title = "Set Price Dining";
            }
            else if (searchEOType == "celebrityChef")
            {
                this.Title = "Celebrity Chef Dining";
            }
            else if (searchEOType == "romantic")
            {
                this.Title = "Romantic Dining";
            }
            else if (searchEOType == "entertainment")
            {
                this.Title = "Entertainment Dining";
            }
            else if (searchEOType == "burger")
            {
                this.Title = "Burger";
            }
            else if (searchEOType == "pizza")
            {
                this.Title = "Pizza";
            }
            else if (searchEOType == "alFresco")
            {
                this.Title = "Al Fresco Dining";
            }
            else if (searchEOType == "private")
            {
                this.Title = "Private Dining";
            }
            else if(searchEOType == "allDayBrunch")
            {
                this.Title = "Brunch";
            }
            

            new actionBarHandler(this);
            CurrentPlatform.Init();

            SetContentView(Resource.Layout.commonDiningList);

            // progress handler
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();



            // Normalises each filter. For example, cuisine "Cuisine - All" becomes "" for the
            // query and the button shows "Cuisine". A real value such as "Italian" is used both as
            // the query value and as the button caption.
            if (cuisine == "" || cuisine == "Cuisine - All")
            {
                btnCuisineText = "Cuisine";
                cuisine = "";
            }
            else
            {
                btnCuisineText = cuisine;
            }
            if (area == "" || area == "Area - All")
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }
            if (alpha == "" || alpha == "A - Z")
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            checkInternet checkInt = new checkInternet();
            // Both branches call getList. The filters are already folded into the request
            // parameters, so an empty filter set needs no separate path.
            if (checkInt.isInetPerfect(this, "connectivity"))
            {
                if (area == "" && cuisine == "" && alpha == "")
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
                // Without a connection no list is loaded, so the dialog must be hidden here.
                // Otherwise it would stay on screen, because only displayList or the getList error
                // path hides it.
                _progDialog.Hide();
                checkInt.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Binds all loaded rows to the ListView and sets up the banner and the filter buttons. It
        /// runs after every successful page load, so everything here must tolerate running more
        /// than once.
        /// </summary>
        void displayList()
        {
            _casualDiningList = _azureList;

            _contentName = new List<casualDiningList>();

            foreach (var item in _casualDiningList)
            {
                casualDiningList eoItem = new casualDiningList();
                eoItem.contentName = item.restrName;
                eoItem.contentID = Convert.ToString(item.restrID);
                // Second list line, for example "Indian,  Downtown", built from cuisine and area
                // with a comma and two spaces.
                eoItem.cuisineName = item.restCuisine + ",  " + item.restArea;
                eoItem.restIcon = splashActivity.fileServerURL + item.apprestImageURL;
                eoItem.restComment = "seemuscat";

                // Distance is worked out on the device from the row's coordinates. strDistance
                // gives the label text and intDistance gives a numeric form of the same distance.
                var calDistance = new calculateDistance(item.locLat, item.locLong);
                eoItem.contentKms = calDistance.strDistance();
                eoItem.contentNoKms = calDistance.intDistance();
                eoItem.contentrowID = item.id; //to open in detail view
                eoItem.price = item.price;
                eoItem.eoMainType = item.eoMainType;
                _contentName.Add(eoItem);

            }

            // A new adapter is created each time from the full _contentName list. Older pages are
            // shown again rather than appended in place, which is why the scroll position is
            // restored below.
            listAdapter = new customCasualDiningAdapter(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.lstCommonDining);
            listView.Adapter = listAdapter;

            // Removing the handlers before adding them keeps exactly one handler of each kind on
            // the ListView. displayList runs once per page, and duplicate Scroll handlers would
            // fetch the same page more than once.
            listView.ItemClick -= listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            listView.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);

            if (listCount.enableAutoScrollLoad)
            {
                // After a new page replaces the adapter, this jumps to the first new row. For
                // example, with startCount 11 it selects position 10, so the user stays where the
                // new rows begin.
                listView.SetSelection(listCount.startCount - 1);
            }


            //placing banner
            string eObookName = "finedine2";
            bool isTab = false;

            WebView browser = FindViewById<WebView>(Resource.Id.commonRestListWebView);
            //resize the webview if iPad
            Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
            int pixelWidth = metrics.WidthPixels;
            int pixelHeight = metrics.HeightPixels;
            float factor = Resources.DisplayMetrics.Density;
            // Converts a 90 dp banner height to pixels, with rounding. At density 2.0 this gives
            // (int)(180 + 0.5) = 180 px.
            browser.LayoutParameters.Height = (int)(90 * factor + 0.5f);//change the height
            // Tablet test: low density with a large pixel size. For example, density 1.0 at
            // 800x1280 passes and gets a fixed 160 px height. A phone at density 3.0 fails the
            // first check.
            if ((factor < 1.5) && (pixelWidth >= 700) && (pixelHeight >= 950))
            {
                isTab = true;
                browser.LayoutParameters.Height = 160;
            }

            var banHandle = new adBannerHandler();
            banHandle.getAdbannerlink(eObookName);
            string bannerLink = adBannerHandler.bannerLinkURL;
            if (isTab)
            {
                banHandle.showTabAdBanner(this, browser, eObookName);
            }
            else
            {
                banHandle.showAdBanner(this, browser, eObookName);
            }


            //button
            Button buttonCuisine = FindViewById<Button>(Resource.Id.btnCommonCuisine);
            buttonCuisine.Text = btnCuisineText;
            // Integer division comes first, so the width is rounded down to a whole number of
            // hundreds before scaling. A width of 1080 gives (1080 / 100) * 28 = 280 px, not 302.
            buttonCuisine.LayoutParameters.Width = (pixelWidth / 100) * 28;//change the width
            // Turns auto-scroll loading off and opens eoSearch to pick a cuisine. The area and
            // alpha buttons below do the same with their own searchField.
            if (!_buttonsHooked) buttonCuisine.Click += (object e, EventArgs o) =>
            {
                listCount.enableAutoScrollLoad = false;

                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "EOCOMMON";
                eoSearch.searchField = "cuisine";
                StartActivity(typeof(eoSearch));
            };


            Button buttonArea = FindViewById<Button>(Resource.Id.btnCommonArea);
            buttonArea.Text = btnAreaText;
            buttonArea.LayoutParameters.Width = (pixelWidth / 100) * 28;//change the width
            if (!_buttonsHooked) buttonArea.Click += (object e, EventArgs o) =>
            {
                listCount.enableAutoScrollLoad = false;

                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "EOCOMMON";
                eoSearch.searchField = "area";
                StartActivity(typeof(eoSearch));
            };

            Button buttonClear = FindViewById<Button>(Resource.Id.btnCommonClear);
            buttonClear.LayoutParameters.Width = (pixelWidth / 100) * 28;//change the width
            // Resets the page window to 0..0, turns auto-scroll loading back on, clears all three
            // filters and starts a new instance of this activity, which loads from the first page
            // again.
            if (!_buttonsHooked) buttonClear.Click += (object e, EventArgs o) =>
            {
                listCount.startCount = 0;
                listCount.endCount = 0;

                listCount.enableAutoScrollLoad = true;

                area = "";
                alpha = "";
                cuisine = "";
                StartActivity(typeof(commonRestaurantsList));
            };

            Button buttonAlpha = FindViewById<Button>(Resource.Id.btnCommonAlpha);
            buttonAlpha.Text = btnAlphaText;
            buttonAlpha.LayoutParameters.Width = (pixelWidth / 100) * 28;//change the width
            if (!_buttonsHooked) buttonAlpha.Click += (object e, EventArgs o) =>
            {
                listCount.enableAutoScrollLoad = false;

                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "EOCOMMON";
                eoSearch.searchField = "alpha";
                StartActivity(typeof(eoSearch));
            };
            // The flag is set only after all four buttons are wired up. Later calls then update
            // captions and widths but add no handlers.
            _buttonsHooked = true;
            _progDialog.Hide();
        }

        //listview scrolling
        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // Loads the next page when the last visible row is the last row of the current window.
            // With endCount 10, that is row index 9. The enableAutoScrollLoad check stops requests
            // after an empty page, or after a filter button has been tapped.
            if ((e.View.LastVisiblePosition + 1) == listCount.endCount && listCount.enableAutoScrollLoad)
            {
                // progress handler
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

                // Moves the window to the next block of incCount rows. With endCount 10 and
                // incCount 10, startCount becomes 11 and endCount becomes 20. The scroll test
                // stops matching once endCount moves on, which prevents repeat requests while
                // getList is still running.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);

                getList();
            }
        }

        //listitem click
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Opens the detail screen for the tapped row. GetItemAtPosition returns the
            // casualDiningList model built in displayList. StartActivity does not wait, so the
            // dialog shown here is hidden almost at once.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            var items = listAdapter.GetItemAtPosition(e.Position);

            var clickonItem = new Intent();
            clickonItem.SetClass(this, typeof(commonRestaurantsView));
            clickonItem.AddFlags(ActivityFlags.NewTask);

            // The detail activity receives the row id, the restaurant id as a string and the main
            // type under these exact extra keys.
            clickonItem.PutExtra("Rowid", items.contentrowID);
            clickonItem.PutExtra("contentID", items.contentID);
            clickonItem.PutExtra("eoMainType", items.eoMainType);

            StartActivity(clickonItem);

            _progDialog.Hide();

        }

        /// <summary>
        /// After the normal back handling, goes to commonHome with sectionType "Eating Out". Back
        /// therefore always lands on that section, whichever screen started this list.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();

            Intent actHome = new Intent();
            actHome.SetClass(this, typeof(commonHome));
            actHome.AddFlags(ActivityFlags.NewTask);
            actHome.PutExtra("sectionType", "Eating Out");
            StartActivity(actHome);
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


        // Async way of obtaining the restaurant list
        private async void getList()
        {
            // Fetches one page from the server and stores it in _azureList, then shows it. Any
            // failure, including a null filter string, is caught by the outer handler, which only
            // logs it and hides the dialog.
            try
            {
                // Every value is sent as a string. Single quotes in the filters are doubled, so
                // "Chef's" is sent as "Chef''s". startno and endno give the row window from
                // listCount.
                Dictionary<string, string> parameters2 = new Dictionary<string, string>()
                {
                    {"curlat",main._currentLatitude.ToString()},
                    {"curlong",main._currentLongitude.ToString()},
                    {"startno",listCount.startCount.ToString()},
                    {"endno",listCount.endCount.ToString()},
                    {"searchArea",area.Replace("'","''").ToString()},
                    {"searchCuisine",cuisine.Replace("'","''").ToString()},
                    {"searchAlpha",alpha.Replace("'","''").ToString()},
                    {"searchEOType",searchEOType.Replace("'","''").ToString()}
                };

                // Posts the dictionary to the "commonrestaurantsapi" custom API. The JSON reply is
                // read into commonRestaurantsListItem objects by their DataMember names.
                var restaurantItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<commonRestaurantsListItem>>("commonrestaurantsapi", HttpMethod.Post, parameters2);

                // An empty page turns auto-scroll loading off, so later scrolling sends no more
                // requests until a later non-empty response turns it back on.
                if (restaurantItems.Count() == 0)
                {
                    listCount.enableAutoScrollLoad = false;
                }
                else
                {
                    listCount.enableAutoScrollLoad = true;
                }


                _casualDiningList = new List<t_mas_casual_dining>();

                // Reads up to incCount rows. When the server returns fewer, ElementAt throws past
                // the last row, and the inner catch ends the loop. Three rows with incCount 10
                // therefore give three items.
                for (int j = 0; j < listCount.incCount; j++)
                {
                    try
                    {
                        t_mas_casual_dining restItem = new t_mas_casual_dining();
                        // restrid arrives as a string and is parsed here. A value that is not
                        // numeric throws, and the inner catch then drops this row and every row
                        // after it on the page.
                        restItem.restrID = Convert.ToDouble(restaurantItems.ElementAt(j).restrid);
                        restItem.restrName = (restaurantItems.ElementAt(j).restrName);
                        restItem.restCuisine = (restaurantItems.ElementAt(j).restcuisine);
                        restItem.restArea = (restaurantItems.ElementAt(j).restarea);
                        restItem.restLocation = (restaurantItems.ElementAt(j).restlocation);
                        restItem.restDescription = (restaurantItems.ElementAt(j).restdescription);
                        restItem.Tel_no = (restaurantItems.ElementAt(j).tel_no);
                        restItem.restEmail = (restaurantItems.ElementAt(j).restemail);

                        restItem.restHours = (restaurantItems.ElementAt(j).resthours);
                        restItem.apprestImageURL = (restaurantItems.ElementAt(j).apprestimageurl);
                        restItem.bannerImage = (restaurantItems.ElementAt(j).bannerimage);
                        restItem.bannerLinkURL = (restaurantItems.ElementAt(j).bannerlinkurl);

                        restItem.OrderOnline = (restaurantItems.ElementAt(j).orderonline);
                        restItem.appviewimage = (restaurantItems.ElementAt(j).appviewimage);
                        restItem.locLat = (restaurantItems.ElementAt(j).loclat);
                        restItem.locLong = (restaurantItems.ElementAt(j).loclong);
                        restItem.bar = (restaurantItems.ElementAt(j).bar);
                        restItem.restReservedName = (restaurantItems.ElementAt(j).restreservedname);

                        restItem.isrestreserved = (restaurantItems.ElementAt(j).isrestreserved);

                        restItem.breakfast = (restaurantItems.ElementAt(j).breakfast);
                        restItem.outsidedinning = (restaurantItems.ElementAt(j).outsidedinning);
                        restItem.Veg = (restaurantItems.ElementAt(j).veg);
                        restItem.Wine = (restaurantItems.ElementAt(j).wine);
                        restItem.bookessential = (restaurantItems.ElementAt(j).bookessential);
                        restItem.Latehrs = (restaurantItems.ElementAt(j).latehrs);
                        restItem.SundayOpen = (restaurantItems.ElementAt(j).sundayopen);
                        restItem.TheatreAva = (restaurantItems.ElementAt(j).theatreava);
                        restItem.PriDinAVa = (restaurantItems.ElementAt(j).pridinava);
                        restItem.ACAva = (restaurantItems.ElementAt(j).acava);
                        restItem.UnderAVa = (restaurantItems.ElementAt(j).underava);
                        restItem.interestview = (restaurantItems.ElementAt(j).interestview);
                        restItem.eoMainType = (restaurantItems.ElementAt(j).eoMainType);
                        restItem.eoType = (restaurantItems.ElementAt(j).eoType);
                        restItem.price = (restaurantItems.ElementAt(j).price);

                        _casualDiningList.Add(restItem);
                    }
                    catch (Exception e7)
                    {
                        // Logs the error and ends the copy loop. The rows copied so far are still
                        // added to the list and shown.
                        Console.WriteLine(e7.ToString());
                        break;
                    }

                }

                // startCount 0 means a first page, for example after Clear, so the list is
                // replaced. Any later page is appended to the rows already loaded.
                if (listCount.startCount > 0)
                {
                    _azureList.AddRange(_casualDiningList);
                }
                else
                {
                    _azureList = _casualDiningList;
                }

                // The temporary list is replaced because displayList copies _azureList into
                // _casualDiningList. When startCount is 0 the two fields refer to the same list,
                // and the new instance keeps them apart.
                _casualDiningList = new List<t_mas_casual_dining>();

                displayList();

            }
            catch (Exception e)
            {
                // Hides the dialog on failure. Otherwise displayList, which hides it on success,
                // never runs and the dialog stays up.
                Console.WriteLine("/////////////Error:" + e.Message.ToString());
                _progDialog.Hide();
            }

        }

    }

    /// <summary>
    /// One row of the commonrestaurantsapi response. Each DataMember name must match the JSON key
    /// exactly, including case, as with eoMainType and Mob_priorityNo.
    /// </summary>
    [DataContract(Name = "commonrestaurantsapi")]
    public class commonRestaurantsListItem
    {
        [DataMember(Name = "restrName")]
        public string restrName { get; set; }
        [DataMember(Name = "restcuisine")]
        public string restcuisine { get; set; }
        [DataMember(Name = "restarea")]
        public string restarea { get; set; }
        [DataMember(Name = "restlocation")]
        public string restlocation { get; set; }
        [DataMember(Name = "resthours")]
        public string resthours { get; set; }
        [DataMember(Name = "restdescription")]
        public string restdescription { get; set; }
        [DataMember(Name = "appviewimage")]
        public string appviewimage { get; set; }
        [DataMember(Name = "tel_no")]
        public string tel_no { get; set; }
        [DataMember(Name = "bannerimage")]
        public string bannerimage { get; set; }
        [DataMember(Name = "bannerlinkurl")]
        public string bannerlinkurl { get; set; }
        [DataMember(Name = "breakfast")]
        public string breakfast { get; set; }
        [DataMember(Name = "outsidedinning")]
        public string outsidedinning { get; set; }
        [DataMember(Name = "veg")]
        public string veg { get; set; }
        [DataMember(Name = "wine")]
        public string wine { get; set; }
        [DataMember(Name = "bookessential")]
        public string bookessential { get; set; }
        [DataMember(Name = "latehrs")]
        public string latehrs { get; set; }
        [DataMember(Name = "sundayopen")]
        public string sundayopen { get; set; }
        [DataMember(Name = "acava")]
        public string acava { get; set; }
        [DataMember(Name = "theatreava")]
        public string theatreava { get; set; }
        [DataMember(Name = "pridinava")]
        public string pridinava { get; set; }
        [DataMember(Name = "underava")]
        public string underava { get; set; }
        /// <summary>
        /// Several flags are typed bool and the coordinates double, so the reply must carry these
        /// fields as JSON booleans and numbers rather than strings.
        /// </summary>
        [DataMember(Name = "interestview")]
        public bool interestview { get; set; }
        [DataMember(Name = "restemail")]
        public string restemail { get; set; }
        /// <summary>
        /// The restaurant id is a string here. getList converts it to a double, and displayList
        /// turns it back into a string for the detail screen.
        /// </summary>
        [DataMember(Name = "restrid")]
        public string restrid { get; set; }
        [DataMember(Name = "bar")]
        public bool bar { get; set; }
        /// <summary>
        /// Coordinates passed to calculateDistance for the distance shown in the list.
        /// </summary>
        [DataMember(Name = "loclat")]
        public double loclat { get; set; }
        [DataMember(Name = "loclong")]
        public double loclong { get; set; }
        [DataMember(Name = "orderonline")]
        public bool orderonline { get; set; }
        [DataMember(Name = "isrestreserved")]
        public bool isrestreserved { get; set; }
        [DataMember(Name = "restreservedname")]
        public string restreservedname { get; set; }
        [DataMember(Name = "eoMainType")]
        public string eoMainType { get; set; }
        [DataMember(Name = "apprestimageurl")]
        public string apprestimageurl { get; set; }
        [DataMember(Name = "eoType")]
        public string eoType { get; set; }
        [DataMember(Name = "restwebsite")]
        public string restwebsite { get; set; }
        [DataMember(Name = "Mob_priorityNo")]
        public string Mob_priorityNo { get; set; }
        [DataMember(Name = "price")]
        public string price { get; set; }
    }
}
