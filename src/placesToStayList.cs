/*
 * Loads a paged list of places to stay from the mobile backend's "placestostayapi" endpoint and
 * shows each one in a ListView with its area, icon and distance, plus an ad banner and three
 * navigation buttons. The filters (area, type, alpha), the paging window in listCount and the
 * accumulated results live in static fields, so other screens set them before starting this
 * activity and later instances see them. OnCreate normalizes the filters and checks connectivity,
 * then getList posts the current window, copies the rows into places_to_stay objects and merges
 * them into _azureList, and displayList rebuilds every row from that list. Scrolling to the last
 * loaded row moves the window forward and calls getList again. Tapping a row opens a detail screen
 * for client entries or dials the listed number for the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Net.Http;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Util;
using Android.Graphics;
using Android.Net;

using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    [Activity(Label = "")]
    public class placesToStayList : Activity
    {
        /// <summary>
        /// Area filter sent as searchArea; an empty string means no filter, and OnCreate turns
        /// "Area - All" into an empty string. It must be non-null by the time getList runs, because
        /// getList calls Replace on it.
        /// </summary>
        public static string area;
        /// <summary>
        /// Place type sent as ptstype. listView_ItemClick also uses it, together with compID, to
        /// find the tapped entry in _azureList.
        /// </summary>
        public static string ptstype;
        /// <summary>
        /// Alphabetical filter sent as searchAlpha; OnCreate turns "A - Z" into an empty string,
        /// meaning no filter.
        /// </summary>
        public static string alpha;

        public static string activityTitle;

        ProgressDialog _progDialog;

        /// <summary>
        /// Results accumulated across pages. getList replaces it when listCount.startCount is 0 and
        /// appends to it otherwise, so it must already hold the first page before a later page
        /// arrives.
        /// </summary>
        public static List<places_to_stay> _azureList;
        /// <summary>
        /// Scratch list for the page being copied in getList; displayList then points it at
        /// _azureList.
        /// </summary>
        public List<places_to_stay> _placesToStayList;
        public static int totalListCount;
        /// <summary>
        /// Chooses the sectionType extra that OnBackPressed passes to commonHome.
        /// </summary>
        public static string isfrom;

        /// <summary>
        /// Replaced on each displayList call; listView_ItemClick reads the tapped row back through
        /// it.
        /// </summary>
        customThirdAdapter listAdapter;

        public List<contentList> _contentName;

        /// <summary>
        /// Button captions computed in OnCreate from the filters before the filters are normalized,
        /// then applied once when the buttons are wired.
        /// </summary>
        string btnAreaText;
        string btnAlphaText;

        /// <summary>
        /// displayList runs once per loaded page, and the button Click handlers are added with +=.
        /// This flag wires them only once, so a single tap does not start the next screen several
        /// times.
        /// </summary>
        bool navButtonsWired;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initializes the Azure Mobile Services platform support before the shared
            // MobileService client is called in getList.
            CurrentPlatform.Init();

            SetContentView(Resource.Layout.contentListView);

            // The dialog is hidden on every exit path: when there is no connection, when the API
            // call fails, and at the end of displayList.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            Title = placesToStayList.activityTitle;

            new actionBarHandler(this);

            // Example: an incoming area of "Area - All" gives the button the caption "Area" and
            // clears the filter, so the server receives an empty searchArea.
            if (placesToStayList.area == "" || placesToStayList.area == "Area - All")
            {
                btnAreaText = "Area";
                placesToStayList.area = "";
            }
            else
            {
                btnAreaText = placesToStayList.area;
            }
            if (placesToStayList.alpha == "" || placesToStayList.alpha == "A - Z")
            {
                btnAlphaText = "A - Z";
                placesToStayList.alpha = "";
            }
            else
            {
                btnAlphaText = placesToStayList.alpha;
            }

            checkInternet ck = new checkInternet();
            if (ck.isInetPerfect(this, "connectivity"))
            {
                // getList is async void, so OnCreate returns before any data arrives.
                getList();
            }
            else
            {
                _progDialog.Hide();
                ck.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Posts the filters and the paging window, copies at most listCount.incCount returned
        /// rows, merges them into _azureList and hands off to displayList. If the call throws, the
        /// error is logged, the dialog is hidden and the list on screen stays unchanged.
        /// </summary>
        async void getList()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("curlat", main._currentLatitude.ToString());
            parameters.Add("curlong", main._currentLongitude.ToString());
            parameters.Add("startno", listCount.startCount.ToString());
            parameters.Add("endno", listCount.endCount.ToString());
            // Single quotes are doubled before sending, e.g. O'Neil becomes O''Neil.
            parameters.Add("searchArea", placesToStayList.area.Replace("'", "''"));
            parameters.Add("ptstype", placesToStayList.ptstype.Replace("'", "''"));
            parameters.Add("searchAlpha", placesToStayList.alpha.Replace("'", "''"));

            IEnumerable<places_to_stay_json> dr;
            try
            {
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<places_to_stay_json>>(
                    "placestostayapi",
                    HttpMethod.Post,
                    parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page turns off scroll loading, so listView_Scroll stops asking for more.
            // Any non-empty page turns it back on.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _placesToStayList = new List<places_to_stay>();

            // ElementAt past the end of the response throws, and the catch then breaks out of the
            // loop, so a short page ends the copy early. Example: with incCount 10 and 4 rows
            // returned, 4 items are added. Rows beyond incCount are ignored.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    places_to_stay p = new places_to_stay();

                    p.id = dr.ElementAt(i).id;
                    p.compID = dr.ElementAt(i).compID;

                    p.PTSLogo = dr.ElementAt(i).PTSLogo;
                    p.PTSTitle = dr.ElementAt(i).PTSTitle;
                    p.PTSDesc = dr.ElementAt(i).PTSDesc;
                    p.PTSContact = dr.ElementAt(i).PTSContact;
                    p.PTSLocation = dr.ElementAt(i).PTSLocation;
                    p.PTSType = dr.ElementAt(i).PTSType;

                    p.postedDate = dr.ElementAt(i).postedDate;

                    p.PTSwebsite = dr.ElementAt(i).PTSwebsite;
                    p.PTSDeal = dr.ElementAt(i).PTSDeal;
                    p.PTSFacts = dr.ElementAt(i).PTSFacts;
                    p.PTSRoomRates = dr.ElementAt(i).PTSRoomRates;
                    p.PTSPhotos = dr.ElementAt(i).PTSPhotos;

                    p.contentArea = dr.ElementAt(i).contentArea;
                    p.contentMap = dr.ElementAt(i).contentMap;
                    p.contentGMapIframe = dr.ElementAt(i).contentGMapIframe;

                    p.IsVerified = dr.ElementAt(i).IsVerified;
                    p.IsClient = dr.ElementAt(i).IsClient;

                    p.Tel_no = dr.ElementAt(i).Tel_no;
                    p.Fax_no = dr.ElementAt(i).Fax_no;

                    p.contact_email = dr.ElementAt(i).contact_email;
                    p.contact_alt_email = dr.ElementAt(i).contact_alt_email;

                    p.bannerImage = dr.ElementAt(i).bannerImage;
                    p.sideImage = dr.ElementAt(i).sideImage;
                    p.bannerLinkURL = dr.ElementAt(i).bannerLinkURL;

                    p.IsMobClient = dr.ElementAt(i).IsMobClient;
                    p.priorityNo = dr.ElementAt(i).priorityNo;
                    p.Mob_priorityNo = dr.ElementAt(i).Mob_priorityNo;

                    p.locLat = dr.ElementAt(i).locLat;
                    p.locLong = dr.ElementAt(i).locLong;

                    p.appPTSLogo = dr.ElementAt(i).appPTSLogo;

                    p.postalcode = dr.ElementAt(i).postalcode;
                    p.bookingURL = dr.ElementAt(i).bookingURL;

                    _placesToStayList.Add(p);
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); break; }
            }

            // A non-zero start means a follow-up page, so it is appended. A zero start is a fresh
            // query, for example after the Next button resets paging, and replaces the old
            // results.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_placesToStayList);
            }
            else
            {
                _azureList = _placesToStayList;
            }

            // Detaches the scratch field from the list now held in _azureList; displayList
            // reassigns it straight away.
            _placesToStayList = new List<places_to_stay>();

            displayList();
        }

        /// <summary>
        /// Rebuilds the adapter from the whole of _azureList each time rather than only the new
        /// page. It also refreshes the ad banner and, on the first call only, wires the navigation
        /// buttons.
        /// </summary>
        private void displayList()
        {
            _placesToStayList = _azureList;

            _contentName = new List<contentList>();

            foreach (places_to_stay p in _placesToStayList)
            {
                contentList g = new contentList();
                g.contentName = p.PTSTitle;
                g.contentID = p.compID;

                g.cuisineName = p.contentArea;
                // The icon URL is the file server URL, a fixed images path and the item's
                // appPTSLogo file name.
                g.restIcon = splashActivity.fileServerURL + "/images/AppPlacesToStayImages/" + p.appPTSLogo;
                g.restComment = "lanmenix";

                // The distance is taken from the item's own coordinates; both a display string and
                // a numeric value are stored on the row.
                calculateDistance cd = new calculateDistance(p.locLat, p.locLong);

                g.contentKms = cd.strDistance();
                g.contentNoKms = cd.intDistance();

                _contentName.Add(g);
            }

            listAdapter = new customThirdAdapter(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.lvContentList);
            listView.Adapter = listAdapter;
            // Removing each handler before adding it keeps exactly one subscription, even though
            // displayList runs again for every page on the same ListView.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;

            if (listCount.enableAutoScrollLoad)
            {
                // After a page loads, this selects the row at index startCount - 1. Example:
                // startCount 11 selects index 10, which keeps the view near the point where the
                // new rows begin.
                listView.SetSelection(listCount.startCount - 1);
            }

            string tagId = "places1";
            var webAdView = FindViewById<WebView>(Resource.Id.webAdView);
            bool tablet = false;

            // Converts 90 dp to pixels with rounding. Example: at density 2.0 this is 180.5,
            // stored as 180.
            webAdView.LayoutParameters.Height = (int)(90 * this.Resources.DisplayMetrics.Density + 0.5f); //mobile

            // check for if tablet //
            DisplayMetrics metrics = this.Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float density = this.Resources.DisplayMetrics.Density;

            // The device counts as a tablet when its density is below 1.5 and it is at least 700
            // by 950 pixels, e.g. 800x1280 at density 1.0. The banner height is then a fixed 160
            // pixels, not scaled by density.
            if (density < 1.5f && width >= 700 && height >= 950)
            {
                tablet = true;
                webAdView.LayoutParameters.Height = 160;
            }

            // check for if tablet //

            adBannerHandler adbanner = new adBannerHandler();
            // The banner link is requested for the same tag that the show calls use below.
            adbanner.getAdbannerlink(tagId);

            string ad = adBannerHandler.bannerLinkURL;

            if (tablet)
            {
                adbanner.showTabAdBanner(this, webAdView, tagId);
            }
            else
            {
                adbanner.showAdBanner(this, webAdView, tagId);
            }

            // custom navigation
            if (!navButtonsWired)
            {
            navButtonsWired = true;
            var btnArea = FindViewById<Button>(Resource.Id.btnArea);
            btnArea.Text = btnAreaText;
            // Integer division truncates before multiplying. Example: a width of 1080 gives 10 *
            // 33 = 330 pixels, not 356.
            btnArea.LayoutParameters.Width = ((width / 100) * 33);
            btnArea.Click += (o, e) =>
            {
                // Scroll loading is turned off before leaving this screen. The static eoSearch
                // fields tell the search screen to list area choices for this section.
                listCount.enableAutoScrollLoad = false;

                eoSearch.searchType = "PTS";
                eoSearch.searchsubType = "";
                eoSearch.searchField = "area";

                StartActivity(typeof(eoSearch));
            };
            var btnNext = FindViewById<Button>(Resource.Id.btnNext);
            btnNext.LayoutParameters.Width = ((width / 100) * 33);
            btnNext.Click += (o, e) =>
            {
                // Resets paging and clears both filters, then starts a fresh instance. Because
                // startCount is 0, that instance's getList replaces _azureList instead of
                // appending to it.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;

                placesToStayList.area = "";
                placesToStayList.alpha = "";

                StartActivity(typeof(placesToStayList));
            };
            var btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.Text = btnAlphaText;
            btnAlpha.LayoutParameters.Width = ((width / 100) * 33);
            btnAlpha.Click += (o, e) =>
            {
                // Same as the Area button, but asks the search screen for the alphabetical choice.
                listCount.enableAutoScrollLoad = false;

                eoSearch.searchType = "PTS";
                eoSearch.searchsubType = "";
                eoSearch.searchField = "alpha";

                StartActivity(typeof(eoSearch));
            };
            }
            // custom navigation

            _progDialog.Hide();
        }

        /// <summary>
        /// Finds the tapped entry in _azureList by contentID and the current ptstype, and takes the
        /// first match. The code assumes at least one match exists. Client entries open
        /// hoteldetailview when a connection is available. For other entries, the first listed
        /// phone number is opened in the dialer, or a message is shown if there is none.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            var item = listAdapter.GetItemAtPosition(e.Position);

            List<places_to_stay> placeItem = _azureList.Where(x => x.compID == item.contentID && x.PTSType == placesToStayList.ptstype).ToList();

            // IsClient is a bool, so Convert.ToString gives "True" for client entries.
            string sCheck = Convert.ToString(placeItem[0].IsClient);
            if (sCheck == "True" || sCheck == "1")
            {
                var nextScreen = new Intent();
                nextScreen.SetClass(this, typeof(hoteldetailview));
                nextScreen.AddFlags(ActivityFlags.NewTask);
                nextScreen.PutExtra("contentID", item.contentID);
                nextScreen.PutExtra("Heading", "");

                checkInternet ck = new checkInternet();
                if (ck.isInternet(this, "connectivity"))
                {
                    StartActivity(nextScreen);
                }
                else
                {
                    ck.showMsgInternet(this);
                }
                _progDialog.Hide();
            }
            else
            {
                if (!string.IsNullOrEmpty(placeItem[0].Tel_no))
                {
                    // Only the text before the first '/' is dialed. Example: "5551234/5556789"
                    // dials 5551234.
                    string telNo = placeItem[0].Tel_no.Split('/')[0];

                    var uri = Android.Net.Uri.Parse("tel:" + telNo);
                    var intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                }
                else
                {
                    new AlertDialog.Builder(this).SetMessage("Their details not available with us").Show();
                }
                _progDialog.Hide();
            }
        }

        /// <summary>
        /// Loads the next page once the last visible row reaches the end of the current window.
        /// Example: with incCount 10 and endCount 10, reaching index 9 sets startCount to 11 and
        /// endCount to 20. Updating endCount before calling getList means further scroll events
        /// during the load no longer match, so the same page is not requested twice.
        /// </summary>
        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            if (e.View.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad)
            {
                // do service call
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }
        }

        /// <summary>
        /// After the base handling, notifies resumeService and starts commonHome. The sectionType
        /// extra is "PTSHOTELS" when isfrom says so and "PTS" otherwise.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();

            new resumeService(this).onBack();

            var nextScreen = new Intent();

            if (isfrom == "PTSHOTELS")
            {
                nextScreen.PutExtra("sectionType", "PTSHOTELS");
            }
            else
            {
                nextScreen.PutExtra("sectionType", "PTS");
            }

            nextScreen.SetClass(this, typeof(commonHome));
            nextScreen.AddFlags(ActivityFlags.NewTask);
            this.StartActivity(nextScreen);
        }

        /// <summary>
        /// Each lifecycle override calls the base method first and then forwards the event to a new
        /// resumeService for this activity.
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

    /// <summary>
    /// App-side copy of one result row with the same fields as places_to_stay_json. getList fills
    /// it field by field, and the list screen reads its title, compID, area, logo, coordinates,
    /// IsClient, Tel_no and PTSType.
    /// </summary>
    public class places_to_stay
    {
        public string id { get; set; }
        public string compID { get; set; }
        public string PTSLogo { get; set; }
        public string PTSTitle { get; set; }
        public string PTSDesc { get; set; }
        public string PTSContact { get; set; }
        public string PTSLocation { get; set; }
        public string PTSType { get; set; }
        public DateTime postedDate { get; set; }
        public string PTSwebsite { get; set; }
        public string PTSDeal { get; set; }
        public string PTSFacts { get; set; }
        public string PTSRoomRates { get; set; }
        public string PTSPhotos { get; set; }
        public string contentArea { get; set; }
        public string contentMap { get; set; }
        public string contentGMapIframe { get; set; }
        public bool IsVerified { get; set; }
        public bool IsClient { get; set; }
        public string Tel_no { get; set; }
        public string Fax_no { get; set; }
        public string contact_email { get; set; }
        public string contact_alt_email { get; set; }
        public string bannerImage { get; set; }
        public string sideImage { get; set; }
        public string bannerLinkURL { get; set; }
        public bool IsMobClient { get; set; }
        public int priorityNo { get; set; }
        public int Mob_priorityNo { get; set; }
        public double locLat { get; set; }
        public double locLong { get; set; }
        public string appPTSLogo { get; set; }
        public string postalcode { get; set; }
        public string bookingURL { get; set; }
    }

    /// <summary>
    /// Response shape for the "placestostayapi" call. Each DataMember name matches the JSON key and
    /// the property name, so each key maps to the property of the same name.
    /// </summary>
    [DataContract(Name = "placestostayapi")]
    public class places_to_stay_json
    {

        [DataMember(Name = "id")]
        public string id { get; set; }
        [DataMember(Name = "compID")]
        public string compID { get; set; }
        [DataMember(Name = "PTSLogo")]
        public string PTSLogo { get; set; }
        [DataMember(Name = "PTSTitle")]
        public string PTSTitle { get; set; }
        [DataMember(Name = "PTSDesc")]
        public string PTSDesc { get; set; }
        [DataMember(Name = "PTSContact")]
        public string PTSContact { get; set; }
        [DataMember(Name = "PTSLocation")]
        public string PTSLocation { get; set; }
        [DataMember(Name = "PTSType")]
        public string PTSType { get; set; }
        [DataMember(Name = "postedDate")]
        public DateTime postedDate { get; set; }
        [DataMember(Name = "PTSwebsite")]
        public string PTSwebsite { get; set; }
        [DataMember(Name = "PTSDeal")]
        public string PTSDeal { get; set; }
        [DataMember(Name = "PTSFacts")]
        public string PTSFacts { get; set; }
        [DataMember(Name = "PTSRoomRates")]
        public string PTSRoomRates { get; set; }
        [DataMember(Name = "PTSPhotos")]
        public string PTSPhotos { get; set; }
        [DataMember(Name = "contentArea")]
        public string contentArea { get; set; }
        [DataMember(Name = "contentMap")]
        public string contentMap { get; set; }
        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe { get; set; }
        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }
        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }
        [DataMember(Name = "Tel_no")]
        public string Tel_no { get; set; }
        [DataMember(Name = "Fax_no")]
        public string Fax_no { get; set; }
        [DataMember(Name = "contact_email")]
        public string contact_email { get; set; }
        [DataMember(Name = "contact_alt_email")]
        public string contact_alt_email { get; set; }
        [DataMember(Name = "bannerImage")]
        public string bannerImage { get; set; }
        [DataMember(Name = "sideImage")]
        public string sideImage { get; set; }
        [DataMember(Name = "bannerLinkURL")]
        public string bannerLinkURL { get; set; }
        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }
        [DataMember(Name = "priorityNo")]
        public int priorityNo { get; set; }
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo { get; set; }
        [DataMember(Name = "locLat")]
        public double locLat { get; set; }
        [DataMember(Name = "locLong")]
        public double locLong { get; set; }
        [DataMember(Name = "appPTSLogo")]
        public string appPTSLogo { get; set; }
        [DataMember(Name = "postalcode")]
        public string postalcode { get; set; }
        [DataMember(Name = "bookingURL")]
        public string bookingURL { get; set; }

    }
}
