/*
 * Shows a paged, filterable list of hair and beauty listings, with an advert banner and three
 * filter buttons. OnCreate normalises the static area and alpha filters. If the device is
 * connected, getList posts the filters, the current location and the paging window from listCount
 * to the hairnbeautyapi endpoint. getList copies the returned rows and either replaces or extends
 * the static _HBList. displayList then turns _HBList into adapter rows with distances, binds the
 * ListView and sizes the banner and buttons. Scrolling to the end of the loaded window advances
 * listCount and calls getList again, so pages accumulate in _HBList.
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
    public class HairNbeauty_List : Activity
    {

        /// <summary>
        /// The filters and the heading are static, so they outlive this activity and each new
        /// instance reads them; OnCreate rewrites empty or placeholder filters to the empty string.
        /// </summary>
        public static string area;
        public static string conType;
        public static string alpha;
        public static string Heading;
        ProgressDialog _progDialog;
        /// <summary>
        /// _HBList holds every page loaded so far and is static, so it persists across instances;
        /// _HairNButyList only stages the latest page before it is merged.
        /// </summary>
        public static List<T_MAS_HAIR_BEAUTY> _HBList;
        public List<T_MAS_HAIR_BEAUTY> _HairNButyList;
        public static int totalListCount;
        HairNbeautyDefault listAdapter;

        /// <summary>
        /// Display rows that displayList builds from _HBList; this list is what the adapter shows.
        /// </summary>
        public List<hbcontentList> _contentName;
        /// <summary>
        /// Captions for the two filter buttons, set in OnCreate and applied in displayList.
        /// </summary>
        string btnAreaText, btnAlphaText;

        public string conType1, custom_title;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Microsoft.WindowsAzure.MobileServices.CurrentPlatform.Init();
            SetContentView(Resource.Layout.HairNbeautyListing);

            // Heading is static, so the title shows whatever value it held when this activity was
            // created.
            Title = Heading;
            new actionBarHandler(this);

            // The dialog stays up until getList fails or displayList finishes; without internet it
            // is hidden right away below.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();

            // An empty, null or "Area - All" area means no filter: the button shows the plain
            // caption and the value sent is cleared to the empty string, so getList never calls
            // Replace on a null area.
            if (area == "" || area == "Area - All" || area == null)
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            // Same normalisation for the alphabet filter, with "A - Z" as the no-filter value.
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
            // Only a positive connectivity check starts the load; otherwise the no-internet
            // message is shown and the list stays unbound.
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
        /// async void, so callers do not wait: OnCreate and the scroll handler return before the
        /// rows arrive, and the list is bound from the continuation.
        /// </summary>
        private async void getList()
        {
            // Request body holds the current position, the paging window from listCount and the
            // three filters, each with every single quote doubled, e.g. O'Neil is sent as O''Neil.
            var data = new Dictionary<string, string>{
                { "curlat",main._currentLatitude.ToString() },
                { "curlong",main._currentLongitude.ToString() },
                { "startno",listCount.startCount.ToString() },
                { "endno",listCount.endCount.ToString() },
                { "searchArea",area.Replace("'","''") },
                { "searchAlpha",alpha.Replace("'","''") },
                { "conType", conType.Replace("'","''") }
            };

            IEnumerable<T_MAS_HAIR_BEAUTYS> dr;
            // On any call failure the error is logged, the dialog hidden and the already loaded
            // list left as it was.
            try
            {
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_HAIR_BEAUTYS>>("hairnbeautyapi", System.Net.Http.HttpMethod.Post, data);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page turns off scroll-triggered loading, so reaching the end no longer
            // requests; any non-empty page turns it back on.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;

            }

            _HairNButyList = new List<T_MAS_HAIR_BEAUTY>();

            // Copies at most incCount rows. When the response holds fewer, ElementAt throws past
            // the end, the error is logged and the loop stops, keeping the rows copied so far.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {

                    // Field-by-field copy from the response type into the list item type.
                    T_MAS_HAIR_BEAUTY hairBeautyItem = new T_MAS_HAIR_BEAUTY();
                    hairBeautyItem.id = dr.ElementAt(i).id;
                    hairBeautyItem.contentID = dr.ElementAt(i).contentID;
                    hairBeautyItem.contentType = dr.ElementAt(i).contentType;
                    hairBeautyItem.contentName = dr.ElementAt(i).contentName;
                    hairBeautyItem.isMale = dr.ElementAt(i).isMale;
                    hairBeautyItem.isFemale = dr.ElementAt(i).isFemale;
                    hairBeautyItem.contentDescription = dr.ElementAt(i).contentDescription;
                    hairBeautyItem.isKids = dr.ElementAt(i).isKids;
                    hairBeautyItem.contentImageURL = dr.ElementAt(i).contentImageURL;
                    hairBeautyItem.contentLogoImageURL = dr.ElementAt(i).contentLogoImageURL;
                    hairBeautyItem.contentHours = dr.ElementAt(i).contentHours;
                    hairBeautyItem.contentDeals = dr.ElementAt(i).contentDeals;
                    hairBeautyItem.contentEmail = dr.ElementAt(i).contentEmail;
                    hairBeautyItem.contentAltEmail = dr.ElementAt(i).contentAltEmail;
                    hairBeautyItem.contentTelno = dr.ElementAt(i).contentTelno;
                    hairBeautyItem.contentTelno2 = dr.ElementAt(i).contentTelno2;
                    hairBeautyItem.contentFaxno = dr.ElementAt(i).contentFaxno;
                    hairBeautyItem.contentLocation = dr.ElementAt(i).contentLocation;
                    hairBeautyItem.contentarea = dr.ElementAt(i).contentarea;
                    hairBeautyItem.contentGMapIframe = dr.ElementAt(i).contentGMapIframe;
                    hairBeautyItem.contentWebsite = dr.ElementAt(i).contentWebsite;
                    hairBeautyItem.priority_no = dr.ElementAt(i).priority_no;
                    hairBeautyItem.IsVerified = dr.ElementAt(i).IsVerified;
                    hairBeautyItem.IsClient = dr.ElementAt(i).IsClient;
                    hairBeautyItem.bannerImage = dr.ElementAt(i).bannerImage;
                    hairBeautyItem.sideImage = dr.ElementAt(i).sideImage;
                    hairBeautyItem.bannerLinkURL = dr.ElementAt(i).bannerLinkURL;
                    hairBeautyItem.isMobClient = dr.ElementAt(i).isMobClient;
                    hairBeautyItem.Mob_PriorityNo = dr.ElementAt(i).Mob_PriorityNo;
                    hairBeautyItem.AppContentImageURL = dr.ElementAt(i).AppContentImageURL;
                    hairBeautyItem.loclat = dr.ElementAt(i).loclat;
                    hairBeautyItem.loclong = dr.ElementAt(i).loclong;
                    hairBeautyItem.appcontentHours = dr.ElementAt(i).appcontentHours;
                    hairBeautyItem.appcontentlogoimageurl = dr.ElementAt(i).appcontentlogoimageurl;
                    hairBeautyItem.Type = dr.ElementAt(i).Type;

                    _HairNButyList.Add(hairBeautyItem);

                }
                catch (Exception exa)
                {
                    Console.WriteLine(exa.ToString());
                    break;
                }

            }
            // A startCount above zero means a later page, which is appended; the first page
            // replaces _HBList, so a fresh search starts from a new list.
            if (listCount.startCount > 0)
            {
                _HBList.AddRange(_HairNButyList);
            }
            else
            {
                _HBList = _HairNButyList;
            }
            // After merging, the staging list is replaced and displayList rebuilds all rows from
            // _HBList, not just the new page.
            _HairNButyList = new List<T_MAS_HAIR_BEAUTY>();
            displayList();

        }


        /// <summary>
        /// Rebuilds every display row from the whole of _HBList on each call, so after a scroll
        /// load the adapter is recreated with old and new rows together.
        /// </summary>
        private void displayList()
        {
            _HairNButyList = _HBList;

            _contentName = new List<hbcontentList>();

            foreach (T_MAS_HAIR_BEAUTY _HairNbeauty in _HairNButyList)
            {
                hbcontentList hairnbeauty = new hbcontentList();
                hairnbeauty.contentName = _HairNbeauty.contentName;
                hairnbeauty.contentID = Convert.ToString(_HairNbeauty.contentID);
                hairnbeauty.cuisineName = _HairNbeauty.contentarea;
                // The icon URL is the file server base URL with the item's relative image path
                // appended.
                hairnbeauty.restIcon = splashActivity.fileServerURL + _HairNbeauty.AppContentImageURL;

                // Distance from the item's stored coordinates is kept both as display text and as
                // a number.
                calculateDistance dis = new calculateDistance(_HairNbeauty.loclat, _HairNbeauty.loclong);
                hairnbeauty.contentKms = dis.strDistance();
                hairnbeauty.contentNoKms = dis.intDistance();

                _contentName.Add(hairnbeauty);
            }

            listAdapter = new HairNbeautyDefault(this, _contentName);
            ListView listView = FindViewById<ListView>(Resource.Id.hairnbeautyList1);
            listView.Adapter = listAdapter;
            // Removing before adding keeps exactly one subscription of each handler, since
            // displayList runs again after every page.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;

            // After a page load the list is moved to the row before the new page, e.g. startCount
            // 11 selects position 10, the last row of the previous page.
            if (listCount.enableAutoScrollLoad == true)
            {
                listView.SetSelection(listCount.startCount - 1);
            }

            //ADVRIATISMENT BANNER
            string bannerId = "LakBAN2";
            bool isDevice = false;

            WebView webviewImage;
            webviewImage = FindViewById<WebView>(Resource.Id.adbanner);

            DisplayMetrics metrics = Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float factor = Resources.DisplayMetrics.Density;
            // Banner height is 90 density-independent pixels converted to device pixels and
            // rounded by adding 0.5 before truncating, e.g. density 1.33 gives 119.7 + 0.5,
            // truncated to 120.
            webviewImage.LayoutParameters.Height = (int)(90 * factor + 0.5f);
            // Low-density screens of at least 700 by 950 pixels get a fixed 160-pixel height and
            // the tablet banner variant instead.
            if (factor < 1.5)
            {
                if (width >= 700 && height >= 950)
                {
                    isDevice = true;
                    webviewImage.LayoutParameters.Height = 160;
                }
            }

            // The link lookup for the fixed banner id runs before either show method; isDevice
            // picks the tablet or phone variant.
            adBannerHandler ad = new adBannerHandler();
            ad.getAdbannerlink(bannerId);
            string link = adBannerHandler.bannerLinkURL;

            if (isDevice == true)
            {
                ad.showTabAdBanner(this, webviewImage, bannerId);
            }
            else
            {
                ad.showAdBanner(this, webviewImage, bannerId);
            }

            Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Widths are percentages of screen width with integer division first, e.g. 1080 pixels
            // gives 1080 / 100 = 10, times 33 = 330; the Area and total buttons get 33 and the
            // alpha button 28.
            btnArea.LayoutParameters.Width = width / 100 * 33;
            btnArea.Click -= btnArea_Click;
            btnArea.Click += btnArea_Click;

            Button btnShow = FindViewById<Button>(Resource.Id.btnTotal);
            btnShow.LayoutParameters.Width = width / 100 * 33;
            btnShow.Click -= btnShow_Click;
            btnShow.Click += btnShow_Click;

            Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = width / 100 * 28;
            btnAlpha.Click -= btnAlpha_Click;
            btnAlpha.Click += btnAlpha_Click;

            // Closes the dialog opened in OnCreate or in the scroll handler.
            _progDialog.Hide();

        }

        /// <summary>
        /// Turns off scroll loading and passes the section, subtype, field and heading to the
        /// search screen through its static fields before opening it; only searchField differs from
        /// btnAlpha_Click.
        /// </summary>
        void btnArea_Click(object sender, EventArgs e)
        {
            listCount.enableAutoScrollLoad = false;
            seacrhRentAirlinesTravel.searchType = "HairNBeauty";
            seacrhRentAirlinesTravel.searchsubType = conType;
            seacrhRentAirlinesTravel.searchField = "area";
            seacrhRentAirlinesTravel.TravelHeading = Heading;
            StartActivity(typeof(seacrhRentAirlinesTravel));
        }

        /// <summary>
        /// Clears the paging window and both filters, then opens a new instance of this list; the
        /// zero startCount makes getList replace _HBList with an unfiltered first page.
        /// </summary>
        void btnShow_Click(object sender, EventArgs e)
        {
            listCount.startCount = 0;
            listCount.endCount = 0;
            listCount.enableAutoScrollLoad = true;

            area = "";
            alpha = "";
            StartActivity(typeof(HairNbeauty_List));
        }

        void btnAlpha_Click(object sender, EventArgs e)
        {
            listCount.enableAutoScrollLoad = false;
            seacrhRentAirlinesTravel.searchType = "HairNBeauty";
            seacrhRentAirlinesTravel.searchsubType = conType;
            seacrhRentAirlinesTravel.searchField = "alpha";
            seacrhRentAirlinesTravel.TravelHeading = Heading;
            StartActivity(typeof(seacrhRentAirlinesTravel));
        }

        /// <summary>
        /// Fires on every scroll event; a load starts only when the last visible row is the last
        /// row of the current window and auto-load is on.
        /// </summary>
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            if (e.View.LastVisiblePosition + 1 == listCount.endCount)
            {
                if (listCount.enableAutoScrollLoad == true)
                {
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                    // Advances the window by incCount, e.g. endCount 10 and incCount 10 give
                    // startCount 11 and endCount 20.
                    listCount.startCount = listCount.endCount + 1;
                    listCount.endCount = listCount.startCount + (listCount.incCount - 1);

                    getList();

                }
            }
        }
        /// <summary>
        /// Opens the detail screen for the tapped row, passing its content id, the list's content
        /// type under two keys and the heading; the dialog is hidden as soon as the activity is
        /// started.
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            hbcontentList content = listAdapter.GetItemAtPosition(e.Position);

            Intent explicitInt = new Intent();
            explicitInt.SetClass(this, typeof(HairNbeautyView));
            explicitInt.AddFlags(ActivityFlags.NewTask);
            explicitInt.PutExtra("contentID", content.contentID);
            explicitInt.PutExtra("passcontentType", conType);
            explicitInt.PutExtra("contentType", conType);
            explicitInt.PutExtra("Heading", Heading);
            this.StartActivity(explicitInt);

            _progDialog.Hide();
        }

        /// <summary>
        /// Default back handling runs first, then the common home screen is started explicitly on
        /// its hair and beauty section.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();

         
            new resumeService(this).onBack();


            Intent explicitInt = new Intent();
            explicitInt.SetClass(this, typeof(commonHome));
            explicitInt.AddFlags(ActivityFlags.NewTask);
            explicitInt.PutExtra("sectionType", "Hair and Beauty");
            this.StartActivity(explicitInt);
        }

        /// <summary>
        /// Each lifecycle step is forwarded to a new resumeService bound to this activity.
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
