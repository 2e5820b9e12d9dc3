/*
 * Shows a paged, filterable list of night-life venues of one type, reading its search settings
 * from static fields set before the activity starts. OnCreate sets the title from Heading and
 * normalizes the area and alpha filters. If connected, it calls getList, which posts the filters
 * and the page range from the shared listCount counters to the nightlifeapi endpoint. A first page
 * replaces the static _azureList and later pages are appended; displayList then rebuilds the whole
 * adapter from it and sets up the ad banner and filter buttons. Scrolling to the end of the loaded
 * range requests the next page, so getList and displayList repeat as the user scrolls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Net;
using Android.Text;
using Android.Webkit;
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.WindowsAzure.MobileServices;
using UrlImageViewHelper;

namespace mitaVo
{
    [Activity(Label = "Night Life")]
    public class nightLifeList : Activity
    {
        public static String nightLifeType;
        public static String nightLifeHeadType;

        public static string area;
        public static string alpha;
        public static string Heading;
        public static string isfrom;

        Android.App.ProgressDialog _progDialog;
        public static int totalListCount;

        /// <summary>
        /// Static and cumulative: it holds every page loaded so far, and displayList always binds
        /// the whole list.
        /// </summary>
        public static List<T_MAS_NIGHTLIFE> _azureList;

        public List<T_MAS_NIGHTLIFE> _nightLifeList;
        nightLifeBarsList listAdapter;
        public List<nightLifeContentList> _contentName;

        String btnAreaText, btnAlphaText;
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            CurrentPlatform.Init();

            SetContentView(Resource.Layout.nightLifeList);
            // Maps the Heading value to a display title; any other value keeps the activity label
            // "Night Life".
            if (Heading == "PUB / BARS") 
            {
                this.Title = "Pubs / Bars";
            }
            else if (Heading == "NIGHTCLUB")
            {
                this.Title = "Night Clubs";
            }
            else if (Heading == "OUTDOOR BARS")
            {
                this.Title = "Outdoor Bars";
            }
            else if (Heading == "DAILY DEALS")
            {
                this.Title = "Daily Deals";
            }
            else if (Heading == "LADIESNIGHT")
            {
                this.Title = "Ladies Night";
            }
            else if (Heading == "CONCERT")
            {
                this.Title = "Concert";
            }
            else if (Heading == "CINEMA")
            {
                this.Title = "Cinema";
            }
            else if (Heading == "SPORTS BAR")
            {
                this.Title = "Sports Bar";
            }
            
            new actionBarHandler(this);

		    _progDialog = Android.App.ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();

            // Null, empty and the "Area - All" choice all mean no area filter. The field becomes
            // "", which getList can safely call Replace on, and the button shows the placeholder
            // "Area".
            if (area == "" || area == "Area - All" || area == null)
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            // Same rule for the letter filter, with "A - Z" as both the no-filter choice and the
            // placeholder.
            if (alpha == "" || alpha == "A - Z" || alpha == null)
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            checkInternet ci = new checkInternet();
            if (ci.isInetPerfect(this, "connectivity"))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }

        }

        #region "MS Azure Code"
                
        /// <summary>
        /// Posts the type, the user's coordinates, the startno/endno page range and both filters,
        /// with single quotes doubled. On failure the dialog is hidden and the list is left
        /// unchanged.
        /// </summary>
        private async void getList()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("searchType", nightLifeType.Replace("'", "''"));
            dict.Add("curlat", main._currentLatitude.ToString());
            dict.Add("curlong", main._currentLongitude.ToString());
            dict.Add("startno", listCount.startCount.ToString());
            dict.Add("endno", listCount.endCount.ToString());
            dict.Add("searchArea", area.Replace("'", "''"));
            dict.Add("searchAlpha", alpha.Replace("'", "''"));

            IEnumerable<T_MAS_NIGHTLIFE> getListQueryStr;
            try
            {
                getListQueryStr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_NIGHTLIFE>>("nightlifeapi", HttpMethod.Post, dict);
            }
            catch (Exception)
            {
                _progDialog.Hide();
                return;
            }

            //Populate Menu Type
            if (getListQueryStr.Count() == 0)
            {
                // An empty page stops further scroll loading; the else branch turns it back on
                // whenever a page has rows.
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }
            _nightLifeList = new List<T_MAS_NIGHTLIFE>();
            foreach (var item in getListQueryStr)
            {
                _nightLifeList.Add(item);
            }

            // startCount 0 marks a first page, which replaces the accumulated list; later pages,
            // e.g. startCount 11, are appended to it.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_nightLifeList);
            }
            else
            {
                _azureList = _nightLifeList;
            }

            _nightLifeList = new List<T_MAS_NIGHTLIFE>();

            displayList();
        }
        
        #endregion

        /// <summary>
        /// Set after the first displayList. The buttons are the same views on every page, and their
        /// lambda handlers cannot be removed like the named list handlers, so this keeps each one
        /// attached once.
        /// </summary>
        bool _btnHandlersSet;
        /// <summary>
        /// Rebuilds the display rows from every item in _azureList, prefixing each logo path with
        /// the file server URL and computing each distance, then binds a new adapter.
        /// </summary>
        private void displayList() {

            _nightLifeList = _azureList;
            _contentName = new List<nightLifeContentList>();
            nightLifeContentList _vari = new nightLifeContentList();
            foreach (T_MAS_NIGHTLIFE dr in _nightLifeList)
            {
                _vari = new nightLifeContentList();
                _vari.nlCntName = dr.nlname;
                _vari.nlCntID = dr.id;
                _vari.nlIcon = splashActivity.fileServerURL + dr.nlapplogourl;
                _vari.nlAreas = dr.nlarea;
                calculateDistance cd = new calculateDistance(dr.loclat, dr.loclong);
                _vari.contentKms = cd.strDistance();
                _vari.contentNoKms = cd.intDistance();
                _contentName.Add(_vari);
            }

            listAdapter = new nightLifeBarsList(this, _contentName);
            ListView listView = FindViewById<ListView>(Resource.Id.menuCatOutlet);
            listView.Adapter = listAdapter;

            // displayList runs after every page, so the named handlers are removed before being
            // added; delegates to the same method on the same instance compare equal, so each ends
            // up attached once.
            listView.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            listView.Scroll -= new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);
            listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            listView.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);

            // After a page loads, selecting startCount - 1 keeps the list near where the user was,
            // e.g. startCount 11 selects position 10, the eleventh row, instead of jumping to the
            // top.
            if (listCount.enableAutoScrollLoad)
            {
                listView.SetSelection(listCount.startCount - 1);
            }

            #region "Ad Banner"
            string currSectionName = "Night1";
            bool isTablet = false;

            var adImgLeft1 = FindViewById<WebView>(Resource.Id.adBanner);

            Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
            var wp = metrics.WidthPixels;
            var hp = metrics.HeightPixels;
            var r = Resources.DisplayMetrics.Density;
            adImgLeft1.LayoutParameters.Height = (int)(90 * r + 0.5f);

            // Low density with at least 700×950 pixels is treated as a tablet: a fixed 160 px
            // height and the tablet banner. Otherwise the height is 90 dp, e.g. 180 px at density
            // 2.0.
            if (r < 1.5 && wp >= 700 && hp >= 950)
            {
                isTablet = true;
                adImgLeft1.LayoutParameters.Height = 160;
            }

            adBannerHandler adBanner = new adBannerHandler();
            adBanner.getAdbannerlink(currSectionName);
            String bannerName = adBannerHandler.bannerLinkURL;

            if (isTablet)
            {
                adBanner.showTabAdBanner(this, adImgLeft1, currSectionName);
            }
            else
            {
                adBanner.showAdBanner(this, adImgLeft1, currSectionName);
            }
            #endregion

            Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // 28 percent of the screen width, with integer division first, e.g. 1080 px gives
            // (1080/100)*28 = 280.
            btnArea.LayoutParameters.Width = (wp / 100) * 28;
            // Opens the shared search screen on the area field; auto-loading is switched off
            // first.
            if (!_btnHandlersSet) btnArea.Click += (o, e) =>
            {
                listCount.enableAutoScrollLoad = false;
                comnsearch.searchType = "NIGHTLIFE";
                comnsearch.searchsubType = nightLifeType;
                comnsearch.searchField = "area";
                StartActivity(typeof(comnsearch));
            };

            Button btnClear = FindViewById<Button>(Resource.Id.btnClear);

            btnClear.LayoutParameters.Width = (wp / 100) * 28;
            // Clears both filters, resets paging to the start and starts this activity again,
            // whose OnCreate reads the now-empty static fields.
            if (!_btnHandlersSet) btnClear.Click += (o, e) =>
            {
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";
                Intent nextActivity = new Intent();
                nextActivity.SetClass(this, typeof(nightLifeList));
                nextActivity.AddFlags(ActivityFlags.NewTask);
                nextActivity.PutExtra("searchArea", "");
                nextActivity.PutExtra("searchAlpha", "");
                StartActivity(nextActivity);
            };

            Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = (wp / 100) * 28;
            if (!_btnHandlersSet) btnAlpha.Click += (o, e) =>
            {
                listCount.enableAutoScrollLoad = false;
                comnsearch.searchType = "NIGHTLIFE";
                comnsearch.searchsubType = nightLifeType;
                comnsearch.searchField = "alpha";
                StartActivity(typeof(comnsearch));
            };
            _btnHandlersSet = true;

            _progDialog.Hide();
        }

        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // Runs on every scroll event, but loads only when the last visible row is the last of
            // the range, e.g. endCount 10 with position 9 visible. The next range follows on, e.g.
            // startCount 11 and endCount 11 + incCount - 1, which is 20 for an incCount of 10.
            if ((e.View.LastVisiblePosition + 1) == listCount.endCount)
            {
                if (listCount.enableAutoScrollLoad)
                {
                    _progDialog = Android.App.ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                    listCount.startCount = listCount.endCount + 1;
                    listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                    getList();
                }
            }
        }

        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Passes the venue ID and this screen's title to nightLifeView, starting
            // loadingAsyncClass on this activity first.
            nightLifeContentList item = listAdapter.GetItemAtPosition(e.Position);
            Intent nextActivity = new Intent();
            loadingAsyncClass la = new loadingAsyncClass(this, activitySpinner._loadingText);
            la.Execute();
            nextActivity.SetClass(this, typeof(nightLifeView));
            nextActivity.AddFlags(ActivityFlags.NewTask);
            nextActivity.PutExtra("contentID", item.nlCntID);
            nextActivity.PutExtra("Heading", this.Title);
            StartActivity(nextActivity);
        }

        /// <summary>
        /// After the default back handling, returns to commonHome with sectionType "Night Life".
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
            Intent nextActivity = new Intent();
            nextActivity.SetClass(this, typeof(commonHome));
            nextActivity.PutExtra("sectionType", "Night Life");
            StartActivity(nextActivity);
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
