/*
 * Shows a paged, filterable list of spa and fitness places of one type, loaded from the mobile
 * service's hairnbeautyapi. OnCreate normalizes the static area and alpha filters, then getList
 * posts the location, the paging window and the filters. It copies up to listCount.incCount rows
 * and either replaces or extends the static _azureList, depending on listCount.startCount.
 * displayList turns _azureList into adapter rows with distances, wires the list, banner and filter
 * buttons, and hides the progress dialog. Scrolling to the end of the window advances listCount
 * and calls getList again; tapping a row opens spaFitView, which reads _azureList.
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
using Android.Net;
using Android.Graphics;
using Android.Webkit;
using Android.Content.PM;

namespace mitaVo
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "")]
    public class spaFitList : Activity
    {

        /// <summary>
        /// Filters are static, so values set before this activity starts carry into OnCreate, which
        /// treats null, empty and the placeholder captions as no filter.
        /// </summary>
        public static string area;
        public static string hoteltype;
        public static string alpha;
        /// <summary>
        /// Title text is read from this static field, not from the Heading extra.
        /// </summary>
        public static string Heading;
        ProgressDialog _progDialog;
        /// <summary>
        /// Every row loaded so far across pages. It is static so spaFitView can look up the tapped
        /// row by contentID. It is replaced when a load starts at startCount 0 and appended to
        /// otherwise.
        /// </summary>
        public static List<T_MAS_HAIR_BEAUTY> _azureList;
        /// <summary>
        /// Scratch list for the page being copied; displayList later points it at _azureList.
        /// </summary>
        List<T_MAS_HAIR_BEAUTY> _spaFitList;
        HairNbeautyDefault listAdapter;

        /// <summary>
        /// Adapter rows rebuilt from _azureList on each displayList call.
        /// </summary>
        List<hbcontentList> _contentName;
        string btnAreaText, btnAlphaText;

        /// <summary>
        /// Content type from the Type extra, sent as conType and passed on to spaFitView and to
        /// restarts of this screen.
        /// </summary>
        string spaType;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Microsoft.WindowsAzure.MobileServices.CurrentPlatform.Init();
            SetContentView(Resource.Layout.HairNbeautyListing);

            Title = Heading;
            // The Type extra must be present, because getList calls Replace on this value.
            spaType = Intent.GetStringExtra("Type");
            new actionBarHandler(this);

            // The dialog stays up until getList fails or displayList finishes.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();

            // Null, empty and the "Area - All" caption all mean no area filter. The field is reset
            // to "" so the request sends an empty searchArea, and the button shows the generic
            // caption.
            if (area == "" || area == "Area - All" || area == null)
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            // Same rule for the letter filter: null, empty or "A - Z" becomes "" with the default
            // caption.
            if (alpha == "" || alpha == "A - Z" || alpha == null)
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            checkInternet inet = new checkInternet();
            // Without connectivity no request is made, and the message replaces the list.
            if (inet.isInetPerfect(this, "connectivity") == true)
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                inet.showMsgInternet(this);
            }

        }

        /// <summary>
        /// async void, so OnCreate and the scroll handler do not wait for it. Its results reach the
        /// screen only through displayList at the end.
        /// </summary>
        private async void getList()
        {
            // Each filter value has its single quotes doubled, so O'Neil is sent as O''Neil.
            // startno and endno give the requested window of rows.
            var data = new Dictionary<string, string>{
                { "curlat",main._currentLatitude.ToString() },
                { "curlong",main._currentLongitude.ToString() },
                { "startno",listCount.startCount.ToString() },
                { "endno",listCount.endCount.ToString() },
                { "searchArea",area.Replace("'","''") },
                { "searchAlpha",alpha.Replace("'","''") },
                { "conType", spaType.Replace("'","''") }
            };

            IEnumerable<T_MAS_HAIR_BEAUTYS> dr;
            try
            {
                // Any failure here is logged and the dialog hidden, leaving _azureList and the
                // list view as they were.
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_HAIR_BEAUTYS>>("hairnbeautyapi", System.Net.Http.HttpMethod.Post, data);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page turns scroll paging off, so reaching the bottom no longer sends
            // requests. Any rows turn it back on.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;

            }

            _spaFitList = new List<T_MAS_HAIR_BEAUTY>();

            // Copies at most incCount rows, field by field. If the page is shorter, ElementAt
            // throws at the first missing index and the catch ends the loop. For example, incCount
            // 10 with 4 returned rows yields 4 items.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {

                    T_MAS_HAIR_BEAUTY spaItem = new T_MAS_HAIR_BEAUTY();
                    spaItem.id = dr.ElementAt(i).id;
                    spaItem.contentID = dr.ElementAt(i).contentID;
                    spaItem.contentType = dr.ElementAt(i).contentType;
                    spaItem.contentName = dr.ElementAt(i).contentName;
                    spaItem.isMale = dr.ElementAt(i).isMale;
                    spaItem.isFemale = dr.ElementAt(i).isFemale;
                    spaItem.contentDescription = dr.ElementAt(i).contentDescription;
                    spaItem.isKids = dr.ElementAt(i).isKids;
                    spaItem.contentImageURL = dr.ElementAt(i).contentImageURL;
                    spaItem.contentLogoImageURL = dr.ElementAt(i).contentLogoImageURL;
                    spaItem.contentHours = dr.ElementAt(i).contentHours;
                    spaItem.contentDeals = dr.ElementAt(i).contentDeals;
                    spaItem.contentEmail = dr.ElementAt(i).contentEmail;
                    spaItem.contentAltEmail = dr.ElementAt(i).contentAltEmail;
                    spaItem.contentTelno = dr.ElementAt(i).contentTelno;
                    spaItem.contentTelno2 = dr.ElementAt(i).contentTelno2;
                    spaItem.contentFaxno = dr.ElementAt(i).contentFaxno;
                    spaItem.contentLocation = dr.ElementAt(i).contentLocation;
                    spaItem.contentarea = dr.ElementAt(i).contentarea;
                    spaItem.contentGMapIframe = dr.ElementAt(i).contentGMapIframe;
                    spaItem.contentWebsite = dr.ElementAt(i).contentWebsite;
                    spaItem.priority_no = dr.ElementAt(i).priority_no;
                    spaItem.IsVerified = dr.ElementAt(i).IsVerified;
                    spaItem.IsClient = dr.ElementAt(i).IsClient;
                    spaItem.bannerImage = dr.ElementAt(i).bannerImage;
                    spaItem.sideImage = dr.ElementAt(i).sideImage;
                    spaItem.bannerLinkURL = dr.ElementAt(i).bannerLinkURL;
                    spaItem.isMobClient = dr.ElementAt(i).isMobClient;
                    spaItem.Mob_PriorityNo = dr.ElementAt(i).Mob_PriorityNo;
                    spaItem.AppContentImageURL = dr.ElementAt(i).AppContentImageURL;
                    spaItem.loclat = dr.ElementAt(i).loclat;
                    spaItem.loclong = dr.ElementAt(i).loclong;
                    spaItem.appcontentHours = dr.ElementAt(i).appcontentHours;
                    spaItem.appcontentlogoimageurl = dr.ElementAt(i).appcontentlogoimageurl;
                    spaItem.Type = dr.ElementAt(i).Type;

                    _spaFitList.Add(spaItem);

                }
                catch (Exception exa)
                {
                    Console.WriteLine(exa.ToString());
                    break;
                }

            }
            // startCount 0 means a fresh first page, which replaces earlier results. A later
            // window (startCount > 0) is appended after them.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_spaFitList);
            }
            else
            {
                _azureList = _spaFitList;
            }
            _spaFitList = new List<T_MAS_HAIR_BEAUTY>();
            displayList();

        }


        /// <summary>
        /// displayList runs after every page load. This flag lets the three filter buttons get
        /// their click lambdas only once, since lambdas cannot be removed the way the method-group
        /// list handlers are.
        /// </summary>
        bool _btnHandlersSet;
        private void displayList()
        {
            // Adapter rows are rebuilt from the full _azureList each time, not just from the new
            // page.
            _spaFitList = _azureList;

            _contentName = new List<hbcontentList>();

            foreach (T_MAS_HAIR_BEAUTY spaRow in _spaFitList)
            {
                hbcontentList spaContent = new hbcontentList();
                spaContent.contentName = spaRow.contentName;
                spaContent.contentID = Convert.ToString(spaRow.contentID);
                spaContent.cuisineName = spaRow.contentarea;
                // The icon URL is the file server base followed by the row's relative app image
                // path.
                spaContent.restIcon = splashActivity.fileServerURL + spaRow.AppContentImageURL;

                // Distance comes from the row's coordinates: the string is shown, and the number
                // is kept as contentNoKms.
                calculateDistance dis = new calculateDistance(spaRow.loclat, spaRow.loclong);
                spaContent.contentKms = dis.strDistance();
                spaContent.contentNoKms = dis.intDistance();

                _contentName.Add(spaContent);
            }

            listAdapter = new HairNbeautyDefault(this, _contentName);
            ListView listView = FindViewById<ListView>(Resource.Id.hairnbeautyList1);
            listView.Adapter = listAdapter;
            // Removing before adding keeps exactly one subscription of each handler across
            // repeated displayList calls.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;

            // A new adapter would show the list from the top. Selecting startCount - 1 moves to
            // the zero-based position of the first new row: startCount 11 selects index 10, the
            // 11th row.
            if (listCount.enableAutoScrollLoad == true)
            {
                listView.SetSelection(listCount.startCount - 1);
            }

            //ADVRIATISMENT BANNER
            string bannerId = "spa1";
            bool isTablet = false;

            WebView webviewImage;
            webviewImage = FindViewById<WebView>(Resource.Id.adbanner);

            DisplayMetrics metrics = Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float factor = Resources.DisplayMetrics.Density;
            // Banner height is 90 dp converted to pixels and rounded. Density 2.0 gives (int)180.5
            // = 180.
            webviewImage.LayoutParameters.Height = (int)(90 * factor + 0.5f);
            // Low-density screens of at least 700 by 950 pixels count as tablets. They get a fixed
            // 160-pixel banner and the tablet banner method.
            if (factor < 1.5)
            {
                if (width >= 700 && height >= 950)
                {
                    isTablet = true;
                    webviewImage.LayoutParameters.Height = 160;
                }
            }

            adBannerHandler ad = new adBannerHandler();
            ad.getAdbannerlink(bannerId);

            if (isTablet == true)
            {
                ad.showTabAdBanner(this, webviewImage, bannerId);
            }
            else
            {
                ad.showAdBanner(this, webviewImage, bannerId);
            }

            Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Integer division comes first, so 1080 pixels gives 1080 / 100 * 33 = 10 * 33 = 330,
            // a bit under a third.
            btnArea.LayoutParameters.Width = width / 100 * 33;
            if (!_btnHandlersSet) btnArea.Click += (object sender, EventArgs e) =>
            {
                // Scroll paging is turned off before leaving. The comnsearch static fields tell
                // that screen which section, type and field to search.
                listCount.enableAutoScrollLoad = false;
                comnsearch.searchType = "SPA";
                comnsearch.searchsubType = spaType;
                comnsearch.searchField = "area";
                StartActivity(typeof(comnsearch));

            };

            Button btnShow = FindViewById<Button>(Resource.Id.btnTotal);
            btnShow.LayoutParameters.Width = width / 100 * 33;
            if (!_btnHandlersSet) btnShow.Click += (object sender, EventArgs e) =>
            {
                // Resets paging to 0 and clears the static filters, then starts a new instance.
                // OnCreate reads only the Type extra, so it is the cleared statics, not the
                // searchArea and searchAlpha extras, that drop the filters.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;

                area = "";
                alpha = "";
                Intent listIntent = new Intent();
                listIntent.SetClass(this, typeof(spaFitList));
                listIntent.AddFlags(ActivityFlags.NewTask);
                listIntent.PutExtra("searchArea", "");
                listIntent.PutExtra("searchAlpha", "");
                listIntent.PutExtra("Type", spaType);
                listIntent.PutExtra("Heading", Heading);
                StartActivity(listIntent);

            };

            Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            // The letter button gets 28 percent by the same integer arithmetic: 1080 pixels gives
            // 280.
            btnAlpha.LayoutParameters.Width = width / 100 * 28;
            if (!_btnHandlersSet) btnAlpha.Click += (object sender, EventArgs e) =>
            {
                listCount.enableAutoScrollLoad = false;
                comnsearch.searchType = "SPA";
                comnsearch.searchsubType = spaType;
                comnsearch.searchField = "alpha";
                StartActivity(typeof(comnsearch));

            };
            // Set after the first pass, so later page loads only refresh button captions and
            // widths.
            _btnHandlersSet = true;

            _progDialog.Hide();

        }

        /// <summary>
        /// Runs on every scroll callback. A load starts only when the last visible row is exactly
        /// the last row of the current window and paging is enabled. With incCount 10 and endCount
        /// 10, the next window is startCount 11, endCount 20.
        /// </summary>
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            if (e.View.LastVisiblePosition + 1 == listCount.endCount)
            {
                if (listCount.enableAutoScrollLoad == true)
                {
                    // A fresh dialog covers the load; getList's failure path or displayList hides
                    // it.
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                    listCount.startCount = listCount.endCount + 1;
                    listCount.endCount = listCount.startCount + (listCount.incCount - 1);

                    getList();

                }
            }
        }
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // The adapter position maps to the hbcontentList row, whose contentID spaFitView uses
            // to find the full record in _azureList.
            hbcontentList content = listAdapter.GetItemAtPosition(e.Position);

            Intent explicitInt = new Intent();
            explicitInt.SetClass(this, typeof(spaFitView));
            explicitInt.AddFlags(ActivityFlags.NewTask);
            explicitInt.PutExtra("contentID", content.contentID);
            explicitInt.PutExtra("Type", spaType);
            explicitInt.PutExtra("Heading", Heading);
            this.StartActivity(explicitInt);

            // Hidden right after StartActivity returns, since that call only queues the new
            // screen.
            _progDialog.Hide();
        }

        public override void OnBackPressed()
        {
            // base finishes this activity; a new commonHome for the Spa and Fitness section is
            // then started in its place.
            base.OnBackPressed();

         
            new resumeService(this).onBack();


            Intent explicitInt = new Intent();
            explicitInt.SetClass(this, typeof(commonHome));
            explicitInt.AddFlags(ActivityFlags.NewTask);
            explicitInt.PutExtra("sectionType", "Spa and Fitness");
            this.StartActivity(explicitInt);
        }

        /// <summary>
        /// Each lifecycle callback calls the base first, then forwards to a new resumeService for
        /// this activity.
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

}
