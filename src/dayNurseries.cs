/*
 * Shows a paged, filterable list of day nurseries. OnCreate normalises the static area and alpha
 * filters, checks connectivity and calls getList. getList posts the filters, the current
 * coordinates and the page bounds from listCount to the daynurseryapi mobile service API. Each
 * page goes into the static _daynurList, appended when startCount is above zero, and displayList
 * rebuilds the adapter, distance texts, ad banner and filter buttons from it. Scrolling to the end
 * of the loaded rows advances the listCount bounds and calls getList again; clicking a row opens
 * dayNurseriesView, and back navigation returns to the screen named by the caller extra.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Content.PM;
using Android.Webkit;
using Newtonsoft.Json;
using Android.Preferences;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
namespace mitaVo
{
    [Activity(Label = "Day Nurseries",ScreenOrientation = ScreenOrientation.Portrait)]
    public class dayNurseries: Activity
    {
        //local variables
        public static string area;
        /// <summary>
        /// area (above) and alpha are static, so the chosen filters outlive this activity instance.
        /// OnCreate maps empty, null or the "all" labels to an empty filter, and btnAll clears
        /// both.
        /// </summary>
        public static string alpha;
        /// <summary>
        /// Value of the "caller" intent extra, which OnBackPressed uses to choose the screen to
        /// return to.
        /// </summary>
        public static string Caller;
        private ProgressDialog _progDialog;
        /// <summary>
        /// Static list of every row loaded so far across pages; getList replaces it on the first
        /// page and appends to it on later ones.
        /// </summary>
        public static List<T_MAS_DAY_NURSERIES> _daynurList;
        /// <summary>
        /// Working list: holds one fetched page in getList, then displayList points it at
        /// _daynurList.
        /// </summary>
        public List<T_MAS_DAY_NURSERIES> _daynurseryList;
        public static int totalListCount;
        dayNurseryList listAdapter;
        public List<dayNurseryContentList> _contentName;
        private string btnAreaText;
        private string btnAlphaText;
        /// <summary>
        /// Set after displayList first attaches the filter button click delegates. Later pages then
        /// do not attach them again, so a click does not open the search screen twice.
        /// </summary>
        private bool buttonHandlersAdded;

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);
            // Initialises the Azure Mobile Services client platform before any InvokeApiAsync
            // call.
            CurrentPlatform.Init();
            new actionBarHandler(this);
            SetContentView(Resource.Layout.daynurserieslist);

            //checking condition while back button pressed from different page
            Caller = Intent.GetStringExtra("caller");

            // The spinner stays up until displayList or getList's failure path hides it. It is
            // hidden at once when there is no connection.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService myResumeService = new resumeService(this);
            myResumeService.onCreate();

            //check condition for  area and alpha button click
            if(area == "" || area == "Area - All" || area == null) {
                // For null, empty or "Area - All" the button shows "Area" and the filter becomes
                // an empty string, so the Replace calls in getList never see null.
                btnAreaText = "Area";
                area = "";
            } else {
                btnAreaText = area;
            }

            //check condition for alpha button condition
            if(alpha == "" || alpha == "A - Z" || alpha == null) {
                // Same normalisation for the alpha filter: null, empty or "A - Z" become an empty
                // filter with the default button label.
                btnAlphaText = "A - Z";
                alpha = "";
            } else {
                btnAlphaText = alpha;
            }

            //checking internet connectivity
            checkInternet ci = new checkInternet();
            // Without a connection no request is made; the spinner is hidden and a message is
            // shown.
            if(ci.isInetPerfect(this, "connectivity")) {
                getList();
            } else {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }
        /// <summary>
        /// async void, so callers do not wait for it. It fetches one page and ends by calling
        /// displayList, or hides the spinner and returns early if the API call throws.
        /// </summary>
        private async void getList() {
            // Single quotes in the filters are doubled, e.g. St John's is sent as St John''s.
            // startno and endno carry the current page bounds.
            Dictionary<string, string> parameters = new Dictionary<string, string>() {
                {"curlat", Convert.ToString (main._currentLatitude) },
                {"curlong", Convert.ToString (main._currentLongitude) },
                {"startno", Convert.ToString (listCount.startCount) },
                {"endno", Convert.ToString (listCount.endCount) },
                {"searchArea", area.Replace ("'","''") },
                {"searchAlpha", alpha.Replace ("'","''") }
            };
            IEnumerable<T_MAS_DAY_NURSERIESS> dr;
            try {
                // Posts the parameters to the daynurseryapi custom API and deserialises the reply
                // into T_MAS_DAY_NURSERIESS records.
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_DAY_NURSERIESS>>("daynurseryapi", System.Net.Http.HttpMethod.Post, parameters);
            } catch(Exception ex) {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            // An empty page turns off loading on scroll; any rows turn it back on.
            if(dr.Count() == 0)
                listCount.enableAutoScrollLoad = false;
            else
                listCount.enableAutoScrollLoad = true;
            _daynurseryList = new List<T_MAS_DAY_NURSERIES>();
            // Copies at most incCount records. When the page has fewer, ElementAt throws at the
            // first missing index and the break ends the copy, so a 4-row reply with incCount 10
            // yields 4 entries.
            for(int i = 0; i < listCount.incCount; i++) {
                try {
                    T_MAS_DAY_NURSERIES _tempcont = new T_MAS_DAY_NURSERIES();
                    _tempcont.id = dr.ElementAt(i).id;
                    _tempcont.contentID = dr.ElementAt(i).contentID;
                    _tempcont.contentType = dr.ElementAt(i).contentType;
                    _tempcont.contentName = dr.ElementAt(i).contentName;
                    _tempcont.isMale = dr.ElementAt(i).isMale;
                    _tempcont.isFemale = dr.ElementAt(i).isFemale;
                    _tempcont.contentDescription = dr.ElementAt(i).contentDescription;
                    _tempcont.contentImageURL = dr.ElementAt(i).contentImageURL;
                    _tempcont.contentLogoImageURL = dr.ElementAt(i).contentLogoImageURL;
                    _tempcont.contentHours = dr.ElementAt(i).contentHours;
                    _tempcont.contentDeals = dr.ElementAt(i).contentDeals;
                    _tempcont.contentEmail = dr.ElementAt(i).contentEmail;
                    _tempcont.contentAltEmail = dr.ElementAt(i).contentAltEmail;
                    _tempcont.contentTelno = dr.ElementAt(i).contentTelno;
                    _tempcont.contentTelno2 = dr.ElementAt(i).contentTelno2;
                    _tempcont.contentFaxno = dr.ElementAt(i).contentFaxno;
                    _tempcont.contentLocation = dr.ElementAt(i).contentLocation;
                    _tempcont.contentarea = dr.ElementAt(i).contentarea;
                    _tempcont.contentGMapIframe = dr.ElementAt(i).contentGMapIframe;
                    _tempcont.contentWebsite = dr.ElementAt(i).contentWebsite;
                    _tempcont.priorityNo = dr.ElementAt(i).priorityNo;
                    _tempcont.IsVerified = dr.ElementAt(i).IsVerified;
                    _tempcont.IsClient = dr.ElementAt(i).IsClient;
                    _tempcont.bannerimage = dr.ElementAt(i).bannerimage;
                    _tempcont.sideimage = dr.ElementAt(i).sideimage;
                    _tempcont.bannerlinkURL = dr.ElementAt(i).bannerlinkURL;
                    _tempcont.isMobClient = dr.ElementAt(i).isMobClient;
                    _tempcont.Mob_PriorityNo = dr.ElementAt(i).Mob_PriorityNo;
                    _tempcont.AppContentImageURL = dr.ElementAt(i).AppContentImageURL;
                    _tempcont.loclat = dr.ElementAt(i).loclat;
                    _tempcont.loclong = dr.ElementAt(i).loclong;
                    _tempcont.postalcode = dr.ElementAt(i).postalcode;
                    _daynurseryList.Add(_tempcont);
                } catch(Exception ex) {
                    Console.WriteLine(ex.ToString());
                    break;
                }
            }
            //concat with existing list
            if(listCount.startCount > 0) {
                // Later pages (startCount above zero) are appended to the static list. The first
                // page replaces it, dropping rows from an earlier search.
                _daynurList.AddRange(_daynurseryList);
            } else {
                _daynurList = _daynurseryList;
            }
            // Reset after the copy; displayList points this field back at the full list.
            _daynurseryList = new List<T_MAS_DAY_NURSERIES>();
            //call function to populate list
            displayList();
        }

        /// <summary>
        /// Rebuilds the whole row list from _daynurList, so every call, including the one after
        /// each new page, recreates the adapter from all loaded rows.
        /// </summary>
        private void displayList()
        {
            _daynurseryList = _daynurList;

            _contentName = new List<dayNurseryContentList>();
            foreach(var row in _daynurseryList) {
                var listItem = new dayNurseryContentList();
                listItem.dnCntName = row.contentName;
                listItem.dnCntID = Convert.ToString(row.contentID);
                listItem.dnAreas = row.contentarea;
                // The icon URL is the file server base URL followed by the record's relative image
                // path.
                listItem.dnIcon = splashActivity.fileServerURL + row.AppContentImageURL;

                //for cals the distance
                calculateDistance myCals = new calculateDistance(row.loclat, row.loclong);
                // Distance from the record's coordinates, kept both as display text and as a
                // number.
                listItem.contentKms = myCals.strDistance();
                listItem.contentNoKms = myCals.intDistance();
                _contentName.Add(listItem);
            }

            // Instantiate our adapter and set it as the ListView's adapter.
            listAdapter = new dayNurseryList(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.listViewdnName);
            listView.Adapter = listAdapter;

            //On Item Click Listener
            listView.ItemClick -= listView_ItemClick;
            // Removing before adding keeps exactly one handler per event when displayList runs
            // again for each new page.
            listView.ItemClick += listView_ItemClick;
            //on scroll load more button 
            listView.Scroll -= listView_Scroll;
            // The new adapter starts at the top, so when paging is on the list is then moved to
            // row startCount - 1, e.g. row 10 when the new page starts at 11.
            listView.Scroll += listView_Scroll;

            //refiring event to scroll to last position
            if(listCount.enableAutoScrollLoad)
                listView.SetSelection(listCount.startCount - 1);

            //advertsiment
            string pageName = "SASDN";
            bool tabFlag = false;
            WebView _adBanner = this.FindViewById<WebView>(Resource.Id.dayNurBanner);
            var metrics = Resources.DisplayMetrics;
            int widthInPx = metrics.WidthPixels;
            int heightInPx = metrics.HeightPixels;
            float ratio = this.Resources.DisplayMetrics.Density;
            // 90 dp converted to pixels and rounded: density 2.0 gives 180.5, stored as 180.
            _adBanner.LayoutParameters.Height = (int)(90.0f * ratio + 0.5f);
            // Density below 1.5 on a screen of at least 700 by 950 pixels counts as a tablet,
            // which gets a fixed 160-pixel banner and the tablet banner display.
            if(ratio < 1.5 && widthInPx >= 700 && heightInPx >= 950) {
                tabFlag = true;
                _adBanner.LayoutParameters.Height = 160;
            }
            adBannerHandler myAdBanner = new adBannerHandler();
            myAdBanner.getAdbannerlink(pageName);
            var adbanLink = adBannerHandler.bannerLinkURL;
            if(tabFlag) {
                myAdBanner.showTabAdBanner(this, _adBanner, pageName);
            } else {
                myAdBanner.showAdBanner(this, _adBanner, pageName);
            }

            Button btnArea = this.FindViewById<Button>(Resource.Id.btnArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Integer division comes first, so the width is 28 times the whole hundredths of the
            // screen width: 1080 pixels gives 10 * 28 = 280.
            btnArea.LayoutParameters.Width = (widthInPx / 100) * 28;
            // Without braces the guard covers only the += statement, so button text and width are
            // still reset on every call.
            if(!buttonHandlersAdded)
            btnArea.Click += delegate {
                // Paging is switched off before opening the search screen, which is set to search
                // day nurseries by area.
                listCount.enableAutoScrollLoad = false;
                seacrhRentAirlinesTravel.searchType = "Day Nursery";
                seacrhRentAirlinesTravel.searchsubType = "Day Nursery";
                seacrhRentAirlinesTravel.searchField = "area";
                this.StartActivity(typeof(seacrhRentAirlinesTravel));
            };
            View btnAll = FindViewById<Button>(Resource.Id.btnAll);
            btnAll.LayoutParameters.Width = (widthInPx / 100) * 28;
            if(!buttonHandlersAdded)
            btnAll.Click += delegate {
                // Resets the page bounds and both filters, then restarts this activity to load the
                // first page unfiltered.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                dayNurseries.area = "";
                dayNurseries.alpha = "";
                this.StartActivity(typeof(dayNurseries));
            };
            Button btnAlpha = this.FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = (widthInPx / 100) * 28;
            if(!buttonHandlersAdded)
            btnAlpha.Click += delegate {
                listCount.enableAutoScrollLoad = false;
                seacrhRentAirlinesTravel.searchType = "Day Nursery";
                seacrhRentAirlinesTravel.searchsubType = "Day Nursery";
                seacrhRentAirlinesTravel.searchField = "alpha";
                this.StartActivity(typeof(seacrhRentAirlinesTravel));
            };
            buttonHandlersAdded = true;
            _progDialog.Hide();
        }
        /// <summary>
        /// Fires repeatedly while scrolling. A new page is requested only when the last visible row
        /// index plus one equals endCount and paging is on.
        /// </summary>
        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e) {
            //all items have been seen (attention, the last item is VISIBLE only if scroll down until the last item is fully shown)
            if((e.View.LastVisiblePosition + 1 == listCount.endCount) && listCount.enableAutoScrollLoad) {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                // Advances the window by incCount: with endCount 10 and incCount 10, the next
                // request asks for rows 11 to 20.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                //call get list
                getList();
            }
        }

        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e) {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // Reads the typed row from the adapter and passes its content ID to dayNurseriesView.
            var listItem = listAdapter.GetItemAtPosition(e.Position);
            Intent detailPage = new Intent();
            detailPage.SetClass(this, typeof(dayNurseriesView));
            detailPage.AddFlags(ActivityFlags.NewTask);
            detailPage.PutExtra("contentID", listItem.dnCntID);
            this.StartActivity(detailPage);
            _progDialog.Hide();
        }

        /// <summary>
        /// Runs the default back handling and the resume service's onBack first. Callers "Kids
        /// Corner" and "Education" then reopen commonHome with that section, "Main" reopens main,
        /// and any other caller adds nothing.
        /// </summary>
        public override void OnBackPressed() {
            base.OnBackPressed();
            resumeService myResumeService = new resumeService(this);
            myResumeService.onBack();

            if(Caller == "Kids Corner") {
                Intent commonhomeactivity = new Intent();
                commonhomeactivity.SetClass(this, typeof(commonHome));
                commonhomeactivity.AddFlags(ActivityFlags.NewTask);
                commonhomeactivity.PutExtra("sectionType", "Kids Corner");
                this.StartActivity(commonhomeactivity);
            } else if(Caller == "Education") {
                Intent commonhomeactivity = new Intent();
                commonhomeactivity.SetClass(this, typeof(commonHome));
                commonhomeactivity.AddFlags(ActivityFlags.NewTask);
                commonhomeactivity.PutExtra("sectionType", "Education");
                this.StartActivity(commonhomeactivity);
            } else if(Caller == "Main") {
                Intent mainActivityPage = new Intent();
                mainActivityPage.SetClass(this, typeof(main));
                mainActivityPage.AddFlags(ActivityFlags.NewTask);
                this.StartActivity(mainActivityPage);
            }
        }
        /// <summary>
        /// Each lifecycle override forwards to a new resumeService created for this activity.
        /// </summary>
        protected override void OnResume() {
            base.OnResume();
            resumeService myResumeService = new resumeService(this);
            myResumeService.onResume();
        }
        protected override void OnPause() {
            base.OnPause();
            resumeService myResumeService = new resumeService(this);
            myResumeService.onPause();
        }
        protected override void OnStop() {
            base.OnStop();
            resumeService myResumeService = new resumeService(this);
            myResumeService.onStop();
        }

    }

}
