/*
 * Lists education institutes one page at a time from the "educationapi" custom API on the Azure
 * Mobile Services client. Search area, initial letter and content type come from intent extras and
 * are held in static fields. Paging state lives in the static listCount. getList fetches a page
 * and either replaces or extends the static _azureList, then displayList rebuilds the sorted
 * adapter, banner and filter buttons. Scrolling to the last loaded row calls getList again for the
 * next page. Item clicks open educationView, and back opens commonHome.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using Java.Lang;

using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Label = "")]
    public class educationInstitute : Activity
    {
        private ProgressDialog _progDialog;

        /// <summary>
        /// Rows accumulated across pages. It is replaced when startCount is 0 and appended to
        /// otherwise.
        /// </summary>
        public static List<Education> _azureList;
        public List<Education> _eduList;

        public static int totalListCount;
        /// <summary>
        /// Search filters shared statically. OnCreate overwrites them from the intent each time the
        /// activity is created.
        /// </summary>
        public static string area;
        public static string conType;
        public static string Heading;
        public static string alpha;

        /// <summary>
        /// Labels for the area and letter buttons, derived from the filters in OnCreate.
        /// </summary>
        private string btnAreaText;
        private string btnAlphaText;

        private educationInstituteList listAdapter;

        public List<educationContentList> _contentName;

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            // Initialises the mobile services platform before the API client is used by getList.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.commonHome);
            area = Intent.GetStringExtra("searchArea");
            alpha = Intent.GetStringExtra("searchAlpha");
            conType = Intent.GetStringExtra("passcontentType");
            Heading = Intent.GetStringExtra("Heading");
            Title = Heading;

            new actionBarHandler(this);

            // An empty area or "Area - All" means no filter: the button shows "Area" and an empty
            // string is sent to the API.
            if (area == "" || area == "Area - All") { btnAreaText = "Area"; area = ""; }
            else { btnAreaText = area; }

            // An empty value or "A - Z" likewise clears the letter filter and keeps the default
            // label.
            if (alpha == "" || alpha == "A - Z") { btnAlphaText = "A - Z"; alpha = ""; }
            else { btnAlphaText = alpha; }

            //progress dialog
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            checkInternet ci = new checkInternet();
            if (ci.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Fetches one page and then redraws the list. It is async void, so callers do not wait for
        /// it and failures are handled inside.
        /// </summary>
        private async void getList()
        {
            Dictionary<string, string> myparam = new Dictionary<string, string>();
            myparam.Add("curlat", main._currentLatitude.ToString());
            myparam.Add("curlong", main._currentLongitude.ToString());
            myparam.Add("startno", listCount.startCount.ToString());
            myparam.Add("endno", listCount.endCount.ToString());
            // Single quotes are doubled before sending. For example, "St. John's" becomes "St.
            // John''s".
            myparam.Add("contentType", conType.Replace("'", "''"));
            myparam.Add("searchArea", area.Replace("'", "''"));
            myparam.Add("searchAlpha", alpha.Replace("'", "''"));

            IEnumerable<Education> items;
            try
            {
                // Posts the parameter dictionary to the custom API. On any exception, it logs,
                // hides the spinner and returns, leaving the list as it was.
                items = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<Education>>("educationapi", HttpMethod.Post, myparam);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page turns off scroll loading so the list stops requesting more rows.
            if (items.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _eduList = new List<Education>();
            int cntCntr;
            // At most incCount rows are copied. For example, with incCount 10, a 12-row response
            // yields 10 rows.
            if (items.Count() > listCount.incCount)
            { cntCntr = listCount.incCount; }
            else
            { cntCntr = items.Count(); }

            for (int counter = 0; counter < cntCntr; counter++)
            {
                // Each row is copied field by field into a new Education object. An exception
                // stops the loop but keeps the rows already copied.
                try
                {
                    Education eduCntnt = new Education();
                    eduCntnt.id = items.ElementAt(counter).id;
                    eduCntnt.cid = items.ElementAt(counter).cid;
                    eduCntnt.contentId = items.ElementAt(counter).contentId;
                    eduCntnt.content = items.ElementAt(counter).content;
                    eduCntnt.contentType = items.ElementAt(counter).contentType;
                    eduCntnt.contentName = items.ElementAt(counter).contentName;
                    eduCntnt.contentLogoImageURL = items.ElementAt(counter).contentLogoImageURL;
                    eduCntnt.contentDescription = items.ElementAt(counter).contentDescription;
                    eduCntnt.contentHours = items.ElementAt(counter).contentHours;
                    eduCntnt.contentDeals = items.ElementAt(counter).contentDeals;
                    eduCntnt.contentFacts = items.ElementAt(counter).contentFacts;
                    eduCntnt.contentEmail = items.ElementAt(counter).contentEmail;
                    eduCntnt.contentAltEmail = items.ElementAt(counter).contentAltEmail;
                    eduCntnt.contentTelNo = items.ElementAt(counter).contentTelNo;
                    eduCntnt.contentTelNo2 = items.ElementAt(counter).contentTelNo2;
                    eduCntnt.contentFaxNo = items.ElementAt(counter).contentFaxNo;
                    eduCntnt.contentLocation = items.ElementAt(counter).contentLocation;
                    eduCntnt.contentArea = items.ElementAt(counter).contentArea;
                    eduCntnt.contentGMapIframe = items.ElementAt(counter).contentGMapIframe;
                    eduCntnt.contentwebsite = items.ElementAt(counter).contentwebsite;
                    eduCntnt.priorityNo = items.ElementAt(counter).priorityNo;
                    eduCntnt.contentImageURL = items.ElementAt(counter).contentImageURL;
                    eduCntnt.IsVerified = items.ElementAt(counter).IsVerified;
                    eduCntnt.IsClient = items.ElementAt(counter).IsClient;
                    eduCntnt.IsMobClient = items.ElementAt(counter).IsMobClient;
                    eduCntnt.Mob_priorityNo = items.ElementAt(counter).Mob_priorityNo;
                    eduCntnt.appContentLogoImageURL = items.ElementAt(counter).appContentLogoImageURL;
                    eduCntnt.locLat = items.ElementAt(counter).locLat;
                    eduCntnt.loclong = items.ElementAt(counter).loclong;
                    eduCntnt.postalcode = items.ElementAt(counter).postalcode;
                    eduCntnt.bannerImage = items.ElementAt(counter).bannerImage;
                    eduCntnt.bannerLinkURL = items.ElementAt(counter).bannerLinkURL;
                    _eduList.Add(eduCntnt);
                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine(ex.ToString());
                    break;
                }
            }
            // A non-zero startCount means a later page, so rows are appended. Otherwise the first
            // page replaces the list.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_eduList);
            }
            else
            {

                _azureList = _eduList;
            }
            _eduList = new List<Education>();

            // Rebuilds the whole adapter from the combined list, not only the new page.
            displayList();
        }

        /// <summary>
        /// Set after the first displayList call so the button click handlers are attached only
        /// once, even though displayList runs for every page.
        /// </summary>
        bool _btnHandlersSet;
        private void displayList()
        {
            // Works on the same list instance as _azureList.
            _eduList = _azureList;

            _contentName = new List<educationContentList>();

            foreach (Education row in _eduList)
            {
                // The icon URL is the file server address joined directly to the app logo path.
                var eduContent = new educationContentList
                {
                    eduCntName = row.contentName,
                    eduCntID = System.Convert.ToString(row.cid),
                    eduAreas = row.contentArea,
                    eduIcon = splashActivity.fileServerURL + row.appContentLogoImageURL
                };
                // Distance from the row's coordinates: strDistance for display and intDistance as
                // a number on the list item.
                calculateDistance objdistance = new calculateDistance(row.locLat, row.loclong);

                eduContent.contentKms = objdistance.strDistance();
                eduContent.contentNoKms = objdistance.intDistance();
                _contentName.Add(eduContent);
            }

            // Uses educationContentList's own comparison, so the display order can differ from the
            // server order.
            _contentName.Sort();

            listAdapter = new educationInstituteList(this, _contentName);

            var listView = FindViewById<ListView>(Resource.Id.commonHomeListView);

            listView.Adapter = listAdapter;

            // Removing before adding keeps one subscription for each event, although this method
            // runs once per page.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;

            listView.Scroll -= listView_Scroll;
            listView.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);

            // Jumps to the row before the first row of the new page. For example, startCount 11
            // selects position 10.
            if (listCount.enableAutoScrollLoad)
            {
                listView.SetSelection(listCount.startCount - 1);
            }

            //ad banner
            string adzoneName = "SASEdu2";
            bool isTab = false;

            WebView webView = FindViewById<WebView>(Resource.Id.homeWebLink);
            Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float density = Resources.DisplayMetrics.Density;
            // The banner is 90 density-independent pixels, rounded to device pixels. For example,
            // density 2.0 gives (int)(180 + 0.5) = 180. Tablets then override it with a fixed 160
            // pixels.
            webView.LayoutParameters.Height = (int)(90 * density + 0.5f);

            // Same tablet test as elsewhere: density below 1.5 with a screen of at least 700 by
            // 950 pixels.
            if (density < 1.5 && width >= 700 && height >= 950)
            {
                isTab = true;
                webView.LayoutParameters.Height = 160;
            }

            adBannerHandler objadbannerhandler = new adBannerHandler();
            // The banner link is fetched for this ad zone before the web view is filled.
            objadbannerhandler.getAdbannerlink(adzoneName);
            string bannerLkURL = adBannerHandler.bannerLinkURL;

            if (isTab)
            { objadbannerhandler.showTabAdBanner(this, webView, adzoneName); }
            else
            {
                objadbannerhandler.showAdBanner(this, webView, adzoneName);
            }

            Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
            btnArea.Text = btnAreaText;
            // Each of the three buttons is 28% of the width, computed in integers after dividing
            // by 100. For example, 720 gives 7 * 28 = 196, and 1080 gives 10 * 28 = 280.
            btnArea.LayoutParameters.Width = (width / 100) * 28;
            // The area and letter searches turn off scroll loading and pass their settings through
            // static fields on homeNGardenSearch.
            if (!_btnHandlersSet) btnArea.Click += (sender, e) =>
            {
                listCount.enableAutoScrollLoad = false;
                homeNGardenSearch.searchType = "Education";
                homeNGardenSearch.searchsubType = "Private-Schools";
                homeNGardenSearch.searchField = "area";
                StartActivity(typeof(homeNGardenSearch));
            };

            Button btnAll = FindViewById<Button>(Resource.Id.btnAll);
            btnAll.LayoutParameters.Width = (width / 100) * 28;
            // "All" resets paging to zero and restarts this activity with empty filters, keeping
            // the content type and heading.
            if (!_btnHandlersSet) btnAll.Click += (sender, e) =>
            {
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                Intent nextn = new Intent();
                nextn.SetClass(this, typeof(educationInstitute));
                nextn.AddFlags(ActivityFlags.NewTask);
                nextn.PutExtra("searchArea", "");
                nextn.PutExtra("searchAlpha", "");
                nextn.PutExtra("passcontentType", conType);
                nextn.PutExtra("Heading", Title);
                StartActivity(nextn);
            };

            Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.Text = btnAlphaText;
            btnAlpha.LayoutParameters.Width = (width / 100) * 28;
            if (!_btnHandlersSet) btnAlpha.Click += (sender, e) =>
            {
                listCount.enableAutoScrollLoad = false;
                homeNGardenSearch.searchType = "Education";
                homeNGardenSearch.searchsubType = "Private-Schools";
                homeNGardenSearch.searchField = "alpha";
                StartActivity(typeof(homeNGardenSearch));
            };
            // Set only after all three handlers are attached, so later page loads skip attaching
            // them again.
            _btnHandlersSet = true;

            _progDialog.Hide();
        }

        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // Fires when the last visible row is the final loaded row. For example, with endCount
            // 10 and incCount 10, the next request asks for rows 11 to 20. endCount changes at
            // once, so further scroll events at the same position do not trigger again.
            if (e.View.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad)
            {
                // A new spinner replaces the field, and the getList that follows hides it.
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }
        }

        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // The adapter's item at the clicked position supplies the id; eduCntID holds the row's
            // cid as a string.
            educationContentList listItem = listAdapter.GetItemAtPosition(e.Position);
            Intent nextn = new Intent();
            nextn.SetClass(this, typeof(educationView));
            nextn.AddFlags(ActivityFlags.NewTask);
            nextn.PutExtra("contentID", listItem.eduCntID);
            nextn.PutExtra("passcontentType", conType);
            nextn.PutExtra("Heading", Title);
            StartActivity(nextn);
            // The spinner is hidden right after StartActivity returns.
            _progDialog.Hide();
        }

        //Handle the back button
        public override void OnBackPressed()
        {
            // After the base handling and resumeService, commonHome is opened for the Education
            // section.
            base.OnBackPressed();
            new resumeService(this).onBack();
            Intent nextn = new Intent();
            nextn.SetClass(this, typeof(commonHome));
            nextn.AddFlags(ActivityFlags.NewTask);
            nextn.PutExtra("sectionType", "Education");
            StartActivity(nextn);
        }

        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }

        /// <summary>
        /// Each lifecycle override calls the base method first and then the matching method on a
        /// new resumeService.
        /// </summary>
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
