/*
 * Lists pet shops of one subtype, fetched page by page from the backend's petsapi with the device
 * location and optional area and alphabetical filters. Callers set the static Heading,
 * giftShopType, area and alpha before starting it, and paging state lives in the shared listCount
 * counters. OnCreate normalises the filters and calls getList, which copies up to incCount rows,
 * replaces or extends the static _petsazureList depending on startCount, and hands off to
 * displayList. displayList rebuilds the adapter from the whole accumulated list, restores the
 * scroll position, loads a banner and wires the filter buttons; scrolling to the last loaded row
 * advances the counters and fetches the next page.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Webkit;
using Android.Content;
using Android.Content.PM;

using Android.Widget;

using Android.Util;

using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    [Activity(Label = "Pet Services", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
    public class petshops : Activity
    {
        #region variable defintion
        /// <summary>
        /// Set by the launching activity and forwarded to petshopsview when a row is tapped.
        /// </summary>
        public static String Heading;

        private ProgressDialog _progDialog;
        /// <summary>
        /// Holds every page fetched so far; being static, it outlives the activity instance and is
        /// only replaced when startCount is zero.
        /// </summary>
        public static List<T_MAS_Gifts_pet> _petsazureList;
        /// <summary>
        /// Scratch list for the page just fetched; displayList later points it at the accumulated
        /// list.
        /// </summary>
        public List<T_MAS_Gifts_pet> _petsList;

        //temp variables
        public static int totalListCount;

        #endregion

        /// <summary>
        /// Set by the caller before launch; used as the title, the contype request value and the
        /// search subtype.
        /// </summary>
        public static string giftShopType;

        private giftShopsList listAdapter;

        public List<giftContentList> _contentName;

        #region Default Activities
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();

            SetContentView(Resource.Layout.giftshops);
            this.Title = giftShopType;
            actionBarHandler cq = new actionBarHandler(this);

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService ro = new resumeService(this);
            ro.onCreate();

            // An empty value or the placeholder labels "Area - All" and "A - Z" mean no filter:
            // the stored filter becomes empty and the button shows its default label, while any
            // other value is both the filter and the button text.
            if (area == "" || area == "Area - All") 
            { 
                btnAreaText = "Area"; area = "";
            }
            else 
            {
                btnAreaText = area;
            }

            if (alpha == "" || alpha == "A - Z") 
            { 
                btnAlphaText = "A - Z"; alpha = "";
            }
            else 
            { 
                btnAlphaText = alpha;
            }

            //show list
            checkInternet ci = new checkInternet();
            if (ci.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                // Both branches run the same fetch, since the filters travel in the static fields
                // rather than as arguments.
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

        #endregion

        #region get records from host

        /// <summary>
        /// Filters are set by callers or the reset button; getList calls Replace on both, so they
        /// must be non-null by then.
        /// </summary>
        public static string area;
        public static string alpha;

        public static string fromshopping;

        private async void getList()
        {
            Dictionary<string, string> s1 = new Dictionary<string, string>();
            // Coordinates, page bounds, subtype and filters are all sent as strings, with quotes
            // in the text values doubled, e.g. Pet's becomes Pet''s.
            s1.Add("curlat", main._currentLatitude.ToString());
            s1.Add("curlong", main._currentLongitude.ToString());
            s1.Add("startno", listCount.startCount.ToString());
            s1.Add("endno", listCount.endCount.ToString());
            s1.Add("contype", giftShopType.ToString().Replace("'", "''"));
            s1.Add("searchArea", area.Replace("'", "''"));
            s1.Add("searchAlpha", alpha.Replace("'", "''"));
            IEnumerable<T_MAS_Gifts_pet_SS> dt;
            try
            {
                dt = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_Gifts_pet_SS>>("petsapi", System.Net.Http.HttpMethod.Post, s1);
            }
            catch (Exception ex)
            {
                // A failed call logs the exception, hides the spinner and leaves the current list
                // and scroll-loading flag unchanged.
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            
            // An empty page turns scroll loading off so the scroll handler stops asking for more;
            // any rows turn it back on.
            if (dt.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }
            _petsList = new List<T_MAS_Gifts_pet>();

            // Copies at most incCount rows; with fewer rows ElementAt throws past the end and the
            // catch ends the loop, e.g. incCount 10 with 4 rows returned gives 4 items.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    var item = new T_MAS_Gifts_pet()
                    {
                        ID = dt.ElementAt(i).ID,
                        contentID = dt.ElementAt(i).contentID,
                        contentType = dt.ElementAt(i).contentType,
                        contentName = dt.ElementAt(i).contentName,
                        contentDescription = dt.ElementAt(i).contentDescription,
                        contentImageURL = dt.ElementAt(i).contentImageURL,
                        contentLogoImageURL = dt.ElementAt(i).contentLogoImageURL,
                        contentHours = dt.ElementAt(i).contentHours,
                        contentDeals = dt.ElementAt(i).contentDeals,

                        contentEmail = dt.ElementAt(i).contentEmail,
                        contentAltEmail = dt.ElementAt(i).contentAltEmail,
                        contentTelNo = dt.ElementAt(i).contentTelNo,
                        contentTelNo2 = dt.ElementAt(i).contentTelNo2,
                        contentFaxNo = dt.ElementAt(i).contentFaxNo,

                        contentVenue = dt.ElementAt(i).contentVenue,
                        contentLocation = dt.ElementAt(i).contentLocation,
                        contentArea = dt.ElementAt(i).contentArea,

                        contentGMapIframe = dt.ElementAt(i).contentGMapIframe,
                        priorityNo = dt.ElementAt(i).priorityNo,

                        IsVerified = dt.ElementAt(i).IsVerified,
                        IsClient = dt.ElementAt(i).IsClient,

                        sideimage = dt.ElementAt(i).sideimage,
                        bannerimage = dt.ElementAt(i).bannerimage,
                        bannerlinkURL = dt.ElementAt(i).bannerlinkURL,
                        contentWeb = dt.ElementAt(i).contentWeb,

                        IsMobClient = dt.ElementAt(i).IsMobClient,
                        Mob_priorityNo = dt.ElementAt(i).Mob_priorityNo,
                        appcontentImageURL = dt.ElementAt(i).appcontentImageURL,

                        appcontentHours = dt.ElementAt(i).appcontentHours,
                        locLat = dt.ElementAt(i).locLat,
                        locLong = dt.ElementAt(i).locLong
                    };
                    _petsList.Add(item);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    break;
                }
            }
            // A startCount above zero means a later page, appended to the accumulated list; zero
            // starts a fresh list, as after a reset or a new launch.
            if (listCount.startCount > 0)
            {
                _petsazureList.AddRange(_petsList);
            }
            else
            {
                _petsazureList = _petsList;
            }
            _petsList = new List<T_MAS_Gifts_pet>();
            displayList();
        }

        #endregion

        #region Item Click

        /// <summary>
        /// The spinner is shown and hidden in the same call, since StartActivity returns without
        /// waiting for petshopsview.
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            var ittemSelected = listAdapter.GetItemAtPosition(e.Position);
            var activityAttractions = new Intent();
            activityAttractions.SetClass(this, typeof(petshopsview));
            activityAttractions.AddFlags(ActivityFlags.NewTask);
            // petshopsview receives the row's content ID plus the subtype and heading as extras
            // rather than through statics.
            activityAttractions.PutExtra("contentID", ittemSelected.gsCntID);
            activityAttractions.PutExtra("giftShopType", giftShopType);
            activityAttractions.PutExtra("Heading", Heading);

            this.StartActivity(activityAttractions);
            _progDialog.Hide();
        }

        #endregion

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService ro = new resumeService(this);
            ro.onBack();
            // petservices needs the "Pets" extra to fetch its sub-sections again.
            var activityBacktoGift = new Intent();
            activityBacktoGift.PutExtra("sectionType", "Pets");
            activityBacktoGift.SetClass(this, typeof(petservices));
            activityBacktoGift.AddFlags(ActivityFlags.NewTask);
            this.StartActivity(activityBacktoGift);
        }

        private string btnAreaText;

        private string btnAlphaText;

        /// <summary>
        /// Keeps the button click handlers from being added again each time displayList runs for
        /// another page.
        /// </summary>
        private bool _buttonsHooked;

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

        #region list Scroll
        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            var view = e.View;
            // Fires when the last visible row is the last requested one: with incCount 10 and
            // endCount 10, position 9 becoming visible sets startCount to 11 and endCount to 20
            // before the next fetch.
            if (view.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad)
            {
                //continue next list add show "loading"
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

                //get list	
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();

            }
        }
        #endregion

        #region display list

        private void displayList()
        {
            // With an empty giftShopType the rows are not rebuilt and _contentName keeps whatever
            // it held before.
            if (giftShopType != "")
            {
                // Rows are rebuilt from the whole accumulated list, not just the new page, so
                // every load recreates every row.
                _petsList = _petsazureList;
                _contentName = new List<giftContentList>();

                foreach (T_MAS_Gifts_pet item in _petsList)
                {
                    giftContentList _items = new giftContentList();
                    
                    _items.gsCntName = item.contentName;
                    _items.gsCntID = Convert.ToString(item.contentID);
                    _items.gsAreas = item.contentArea;
                    _items.gsIcon = splashActivity.fileServerURL + item.appcontentImageURL;
                    // calculateDistance takes the shop's stored coordinates and supplies the
                    // distance both as display text and as a number.
                    calculateDistance calcDistance = new calculateDistance(item.locLat, item.locLong);
                    _items.contentKms = calcDistance.strDistance();
                    _items.contentNoKms = calcDistance.intDistance();
                    _contentName.Add(_items);
                }
                

            }


            listAdapter = new giftShopsList(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.giftsListView);
            listView.Adapter = listAdapter;
            // Removing before adding leaves exactly one handler of each kind even though
            // displayList runs once per page.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;

            if (listCount.enableAutoScrollLoad)
            {
                // Jumps to the first row of the new page at position startCount - 1, e.g.
                // startCount 11 selects position 10, the 11th row, after the adapter is replaced.
                listView.SetSelection(listCount.startCount - 1);
            }


            WebView webviewImage;
            // The banner ID here is fixed rather than taken from the fetched rows.
            string bannerID = "SASGF2";
            bool isTab = false;
            
            webviewImage = FindViewById<WebView>(Resource.Id.gswebView);
            DisplayMetrics dis = this.Resources.DisplayMetrics;
            int width = dis.WidthPixels;
            int height = dis.HeightPixels;
            float den = this.Resources.DisplayMetrics.Density;

            // Same sizing as the section list: 90 dp in pixels, or a fixed 160 pixels on
            // low-density screens of at least 700 by 950.
            int adjDef = (int)(90 * den + 0.5f);
            webviewImage.LayoutParameters.Height = adjDef;
            
            if (den < 1.5 && width >= 700 && height >= 950)
            {
                //in tablets
                isTab = true;
                //set banner height
                webviewImage.LayoutParameters.Height = 160;
            }

            adBannerHandler admain = new adBannerHandler();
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
            
            Button btnArea = FindViewById<Button>(Resource.Id.buttonArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Integer division comes first: on a 1080-pixel-wide screen width / 100 is 10, giving
            // 280 pixels, a little under 28 percent.
            btnArea.LayoutParameters.Width = width / 100 * 28;

            Button btnReset = FindViewById<Button>(Resource.Id.buttonReset);
            btnReset.LayoutParameters.Width = width / 100 * 28;

            Button btnAlpha = FindViewById<Button>(Resource.Id.buttonSearch);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = width / 100 * 28;

            if (!_buttonsHooked)
            {
            _buttonsHooked = true;
            btnArea.Click += delegate
            {
                // The area button turns scroll loading off and opens GiftsSearch, configured
                // through its static fields to pick an area for this subtype.
                listCount.enableAutoScrollLoad = false;

                GiftsSearch.searchType = "Pets";
                GiftsSearch.searchsubType = giftShopType;
                GiftsSearch.searchField = "area";
                this.StartActivity(typeof(GiftsSearch));
            };


            btnReset.Click += delegate
            {
                // Reset zeroes the paging counters, clears both filters and starts petshops again,
                // which then fetches the first unfiltered page.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";
                this.StartActivity(typeof(petshops));
            };

            btnAlpha.Click += delegate
            {
                // Works like the area button but asks GiftsSearch for the alphabetical filter.
                listCount.enableAutoScrollLoad = false;

                GiftsSearch.searchType = "Pets";
                GiftsSearch.searchsubType = giftShopType;
                GiftsSearch.searchField = "alpha";
                this.StartActivity(typeof(GiftsSearch));
            };
            }
            // Hides the spinner shown by OnCreate or by the scroll handler once the page is on
            // screen.
            _progDialog.Hide();

        }



        #endregion
    }
}
