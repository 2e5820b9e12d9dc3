/*
 * Activity that lists Eating Out venues of one sub-section, loaded page by page from the Mobile
 * Services custom API "eocommonapi". Other screens set the static filters area, cuisine, alpha,
 * resType and resTitle before starting it. OnCreate normalises the filters and checks the
 * connection, then getList posts the filters, the current location and the listCount paging
 * window, copies the reply into t_mas_eo_common rows and stores them in the static _azureList.
 * displayList turns every stored row into an adapter row with a distance and wires the list, the
 * ad banner and the buttons. Scrolling to the last row of the window moves the window and calls
 * getList again; tapping a row opens eoCommonView.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.OS;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Content.PM;
using Android.Webkit;

using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;

namespace mitaVo
{
    /// <summary>
    /// Fixed to portrait; the label is replaced by resTitle in OnCreate when that is set.
    /// </summary>
    [Activity(Label = "Eating Out", ScreenOrientation = ScreenOrientation.Portrait)]
    public class eoCommonList : Activity
    {
        /// <summary>
        /// These filters must be non-null before the activity starts, because getList calls Replace
        /// on each of them, and they persist across instances of the activity.
        /// </summary>
        public static string area;    // Area selction type
        public static string cuisine;  // Cusine type
        public static string alpha;  // Alphabet type
        public static string resType;  // Eating Out sub-section type (RESTYPE)
        public static string resTitle;  // Eating Out sub-section title

        private ProgressDialog _progDialog;
        /// <summary>
        /// Holds every row loaded so far: the first page replaces it and each later page is
        /// appended.
        /// </summary>
        public static List<t_mas_eo_common> _azureList;
        List<t_mas_eo_common> _eoCommonList;
        private customCasualDiningAdapter listAdapter;
        List<casualDiningList> _contentName;

        /// <summary>
        /// Captions for the filter buttons, worked out in OnCreate and applied in displayList.
        /// </summary>
        string btnCuisineText, btnAreaText, btnAlphaText;

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            // Prepares the Mobile Services library for this platform before any API call is made.
            CurrentPlatform.Init();

            if (!string.IsNullOrEmpty(eoCommonList.resTitle))
            { this.Title = eoCommonList.resTitle; }

            new actionBarHandler(this);

            SetContentView(Resource.Layout.casualDining);
            // The dialog stays up until displayList finishes or a load fails.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();

            // "Cuisine - All" is treated like no filter: the caption falls back to "Cuisine" and
            // the filter becomes empty, so the server receives an empty searchCuisine.
            if ((eoCommonList.cuisine == "") || (eoCommonList.cuisine == "Cuisine - All"))
            { btnCuisineText = "Cuisine"; eoCommonList.cuisine = ""; }
            else
            { btnCuisineText = eoCommonList.cuisine; }

            if ((eoCommonList.area == "") || (eoCommonList.area == "Area - All"))
            { btnAreaText = "Area"; eoCommonList.area = ""; }
            else
            { btnAreaText = eoCommonList.area; }

            // "A - Z" serves as both the default caption and the no-letter value.
            if (eoCommonList.alpha == "" || eoCommonList.alpha == "A - Z")
            { btnAlphaText = "A - Z"; eoCommonList.alpha = ""; }
            else
            { btnAlphaText = eoCommonList.alpha; }

            checkInternet ci = new checkInternet();
            // Without a connection the dialog is hidden, a message is shown and nothing is
            // fetched.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }//----------------------------------------END ON CREATE------------------------------------------

        /// <summary>
        /// Async void lets OnCreate and the scroll handler carry on without waiting; the code after
        /// the await continues on the UI thread, which displayList needs for its views.
        /// </summary>
        private async void getList()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("curlat", main._currentLatitude.ToString());
            parameters.Add("curlong", main._currentLongitude.ToString());
            // startno and endno give the server the paging window taken from listCount.
            parameters.Add("startno", listCount.startCount.ToString());
            parameters.Add("endno", listCount.endCount.ToString());

            // Single quotes are doubled before sending, for example "Joe's" becomes "Joe''s".
            parameters.Add("searchArea", eoCommonList.area.Replace("'", "''"));
            parameters.Add("searchCuisine", eoCommonList.cuisine.Replace("'", "''"));
            parameters.Add("searchAlpha", eoCommonList.alpha.Replace("'", "''"));
            parameters.Add("resType", eoCommonList.resType.Replace("'", "''"));

            IEnumerable<t_mas_eo_common_json> dR;
            try
            {
                // On failure the error is logged, the dialog is hidden and the method returns,
                // leaving _azureList and the current list untouched.
                dR = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_eo_common_json>>("eocommonapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }


            // An empty page stops further loading on scroll, and any non-empty page turns it back
            // on.
            if (dR.Count() == 0)
            { listCount.enableAutoScrollLoad = false; }
            else
            { listCount.enableAutoScrollLoad = true; }



            _eoCommonList = new List<t_mas_eo_common>();
            // The loop always runs incCount times; when the reply is shorter, ElementAt throws and
            // the catch stops the copy, so 7 rows with incCount 10 give 7 items, and rows beyond
            // incCount are ignored.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    t_mas_eo_common obj = new t_mas_eo_common();
                    obj.id = dR.ElementAt(i).id;
                    obj.restrID = dR.ElementAt(i).restrID;
                    obj.restrName = dR.ElementAt(i).restrName;
                    obj.restCuisine = dR.ElementAt(i).restCuisine;
                    obj.restArea = dR.ElementAt(i).restArea;
                    obj.restVenue = dR.ElementAt(i).restVenue;
                    obj.restLocation = dR.ElementAt(i).restLocation;
                    obj.restDescription = dR.ElementAt(i).restDescription;

                    obj.Fax_no = dR.ElementAt(i).Fax_no;
                    obj.Tel_no = dR.ElementAt(i).Tel_no;
                    obj.restEmail = dR.ElementAt(i).restEmail;
                    obj.restHours = dR.ElementAt(i).restHours;
                    obj.restImageURL = dR.ElementAt(i).restImageURL;
                    obj.restLogoImageURL = dR.ElementAt(i).restLogoImageURL;
                    obj.restDeals = dR.ElementAt(i).restDeals;
                    obj.restContacts = dR.ElementAt(i).restContacts;
                    obj.priorityNo = dR.ElementAt(i).priorityNo;
                    obj.restAltEmail = dR.ElementAt(i).restAltEmail;
                    obj.restwebsite = dR.ElementAt(i).restwebsite;

                    obj.restGMapIframe = dR.ElementAt(i).restGMapIframe;
                    obj.IsVerified = dR.ElementAt(i).IsVerified;
                    obj.IsClient = dR.ElementAt(i).IsClient;
                    obj.bannerImage = dR.ElementAt(i).bannerImage;
                    obj.sideImage = dR.ElementAt(i).sideImage;
                    obj.bannerLinkURL = dR.ElementAt(i).bannerLinkURL;
                    obj.IsMobClient = dR.ElementAt(i).IsMobClient;
                    obj.Mob_priorityNo = dR.ElementAt(i).Mob_priorityNo;
                    obj.apprestHours = dR.ElementAt(i).apprestHours;
                    obj.apprestImageURL = dR.ElementAt(i).apprestImageURL;
                    obj.mobRestImageURL = dR.ElementAt(i).mobRestImageURL;
                    obj.locLat = dR.ElementAt(i).locLat;
                    obj.locLong = dR.ElementAt(i).locLong;
                    obj.restKeyword = dR.ElementAt(i).restKeyword;
                    obj.resDesc = dR.ElementAt(i).resDesc;
                    obj.RESTYPE = dR.ElementAt(i).RESTYPE;

                    obj.breakfast = dR.ElementAt(i).breakfast;
                    obj.outsidedinning = dR.ElementAt(i).outsidedinning;
                    obj.Veg = dR.ElementAt(i).Veg;
                    obj.Wine = dR.ElementAt(i).Wine;
                    obj.bookessential = dR.ElementAt(i).bookessential;
                    obj.Latehrs = dR.ElementAt(i).Latehrs;
                    obj.SundayOpen = dR.ElementAt(i).SundayOpen;
                    obj.TheatreAva = dR.ElementAt(i).TheatreAva;
                    obj.PriDinAVa = dR.ElementAt(i).PriDinAVa;
                    obj.ACAva = dR.ElementAt(i).ACAva;
                    obj.UnderAVa = dR.ElementAt(i).UnderAVa;
                    obj.interestview = dR.ElementAt(i).interestview;
                    obj.postalcode = dR.ElementAt(i).postalcode;
                    obj.OrderOnline = dR.ElementAt(i).OrderOnline;
                    obj.bar = dR.ElementAt(i).bar;
                    obj.restReservedName = dR.ElementAt(i).restReservedName;
                    obj.isrestreserved = dR.ElementAt(i).isrestreserved;

                    _eoCommonList.Add(obj);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    break;
                }
            }

            // A startCount above zero marks a later page, which is appended; the first page
            // replaces the stored rows.
            if (listCount.startCount > 0)
            { _azureList.AddRange(_eoCommonList); }
            else
            { _azureList = _eoCommonList; }

            _eoCommonList = new List<t_mas_eo_common>();
            displayList();
        }//-------------------------------------------END GET LIST---------------------------------------------

        /// <summary>
        /// displayList runs once per loaded page, so the button Click handlers are attached only on
        /// the first run, and one tap then starts one eoSearch.
        /// </summary>
        bool _btnHandlersSet;
        private void displayList()
        {
            // Every call rebuilds the adapter rows from all stored rows, not only from the newest
            // page.
            _eoCommonList = _azureList;


            _contentName = new List<casualDiningList>();
            foreach (t_mas_eo_common row in _eoCommonList)
            {

                casualDiningList rowItem = new casualDiningList();
                rowItem.contentName = row.restrName;
                rowItem.contentID = Convert.ToString(row.restrID);
                // Secondary text is cuisine, two spaces and area, padded with five trailing
                // spaces.
                rowItem.cuisineName = row.restCuisine + ",  " + row.restArea + "     ";
                // The stored image path is relative and is prefixed with the file server URL.
                rowItem.restIcon = splashActivity.fileServerURL + row.apprestImageURL;
                rowItem.restComment = "lanmenix";


                // to get distance
                calculateDistance cd = new calculateDistance(row.locLat, row.locLong);
                rowItem.contentKms = cd.strDistance();
                rowItem.contentNoKms = cd.intDistance();
                // The record id travels with the row so a tap can pass it to the detail screen.
                rowItem.contentrowID = row.id;

                _contentName.Add(rowItem);
            }

            listAdapter = new customCasualDiningAdapter(this, _contentName);
            ListView listView = FindViewById<ListView>(Resource.Id.listview);
            listView.Adapter = this.listAdapter;
            // Removing the handlers before adding them keeps one of each on the reused ListView,
            // even though this runs for every page.
            listView.ItemClick -= listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(listView_ItemClick);
            listView.Scroll += new EventHandler<Android.Widget.AbsListView.ScrollEventArgs>(listView_Scroll);
            // After a scroll load, selection moves to position startCount - 1, for example
            // position 10 when startCount is 11.
            if (listCount.enableAutoScrollLoad)
            { listView.SetSelection((listCount.startCount - 1)); }


            // AD Banner event
            adBannerHandler _adBannerImage; string mPageName = "casual1";
            bool iflargedevice = false;
            WebView adBanner = FindViewById<WebView>(Resource.Id.webView1);
            var metrics = Resources.DisplayMetrics;
            var widthInPx = metrics.WidthPixels;
            var heightInPx = metrics.HeightPixels;
            var density = Resources.DisplayMetrics.Density;
            // The banner is 90 density-independent pixels converted to pixels with rounding, for
            // example density 2.0 gives 180.
            adBanner.LayoutParameters.Height = (int)(90 * density + 0.5f);
            // Screens with low density but at least 700 by 950 pixels get a fixed 160 pixel height
            // and the tablet banner.
            if (density < 1.5 && widthInPx >= 700 && heightInPx >= 950)
            { iflargedevice = true; adBanner.LayoutParameters.Height = 160; }


            _adBannerImage = new adBannerHandler();
            _adBannerImage.getAdbannerlink(mPageName);
            if (iflargedevice)
                _adBannerImage.showTabAdBanner(this, adBanner, mPageName);
            else
                _adBannerImage.showAdBanner(this, adBanner, mPageName);


            // Event for each Button..............
            Button btnCuisine = FindViewById<Button>(Resource.Id.btnCuisine);
            // Each button is 28% of the screen width computed with integer division, for example
            // 1080 px gives 1080/100 = 10, then 280 px.
            btnCuisine.SetText(btnCuisineText, TextView.BufferType.Normal); btnCuisine.LayoutParameters.Width = ((widthInPx / 100) * 28);
            if (!_btnHandlersSet) btnCuisine.Click += delegate
            {
                // Each search button turns off loading on scroll, tells eoSearch which field to
                // offer for the Common Eating Out list and opens it.
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "Common";
                eoSearch.searchField = "cuisine";
                StartActivity(typeof(eoSearch));
            };


            Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal); btnArea.LayoutParameters.Width = ((widthInPx / 100) * 28);
            if (!_btnHandlersSet) btnArea.Click += delegate
            {
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "Common";
                eoSearch.searchField = "area";
                StartActivity(typeof(eoSearch));
            };


            // The filter control is used only as a View here, for its width and click.
            View btnFilter = FindViewById<Button>(Resource.Id.btnFilter);
            btnFilter.LayoutParameters.Width = ((widthInPx / 100) * 28);
            if (!_btnHandlersSet) btnFilter.Click += delegate
            {
                // The reset clears paging and all three filters and opens a new instance of this
                // list, which starts again from the first page.
                listCount.startCount = 0; listCount.endCount = 0; listCount.enableAutoScrollLoad = true;
                eoCommonList.area = ""; eoCommonList.alpha = ""; eoCommonList.cuisine = "";
                StartActivity(typeof(eoCommonList));
            };

            Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal); btnAlpha.LayoutParameters.Width = ((widthInPx / 100) * 28);
            if (!_btnHandlersSet) btnAlpha.Click += delegate
            {
                listCount.enableAutoScrollLoad = false;
                eoSearch.searchType = "EO";
                eoSearch.searchsubType = "Common";
                eoSearch.searchField = "alpha";
                StartActivity(typeof(eoSearch));
            };
            _btnHandlersSet = true;

            // The dialog is hidden only once the rows, banner and buttons are set up.
            _progDialog.Hide();
        }

        /// <summary>
        /// When the row at position endCount - 1 becomes the last visible one, the next window is
        /// loaded, for example endCount 10 and incCount 10 give startCount 11 and endCount 20.
        /// </summary>
        private void listView_Scroll(object sender, Android.Widget.AbsListView.ScrollEventArgs e)
        {
            // Handle Scroll
            if ((e.View.LastVisiblePosition + 1) == listCount.endCount && listCount.enableAutoScrollLoad)
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                // The window is moved before getList starts, so later scroll events no longer
                // match the old endCount and do not load the same page again.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }

        }


        private void listView_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {

            // The dialog is hidden again right after StartActivity returns, so it covers only the
            // time taken to build the Intent.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // The row comes from the adapter built in displayList, so the position matches the
            // visible list.
            casualDiningList rowSelected = listAdapter.GetItemAtPosition(e.Position);

            Intent intent = new Intent();
            intent.SetClass(this, typeof(eoCommonView));
            intent.AddFlags(ActivityFlags.NewTask);
            // The detail screen receives the record id under "Rowid" and the restaurant ID under
            // "contentID".
            intent.PutExtra("Rowid", rowSelected.contentrowID);
            intent.PutExtra("contentID", rowSelected.contentID);

            this.StartActivity(intent);
            _progDialog.Hide();
        }


        #region events.....


        /// <summary>
        /// After the base handling, the resume service is told about the back press and the Eating
        /// Out section of commonHome is started explicitly.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
            Intent intent = new Intent();
            intent.SetClass(this, typeof(commonHome));
            intent.PutExtra("sectionType", "Eating Out");
            this.StartActivity(intent);
        }

        /// <summary>
        /// Each lifecycle hook passes this activity to a new resumeService and calls its matching
        /// method.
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

        #endregion

    }
}
