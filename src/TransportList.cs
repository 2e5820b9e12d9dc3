/*
 * Shows a paged, filterable list of transport service entries fetched from an Azure Mobile
 * Services custom API, with an ad banner and filter buttons. OnCreate normalises the static area
 * and alpha filters, checks connectivity, then calls getList. getList posts the user's location,
 * the page range from listCount and the filters, copies up to listCount.incCount results into
 * t_mas_transportServices objects, and either replaces or extends the static _azureList.
 * displayList then rebuilds every row from that list, binds it to the ListView and wires the
 * buttons. Scrolling to the end of the current page moves the listCount range forward and calls
 * getList again. The static filter and heading fields persist across instances of this activity,
 * so another screen can set them before this one starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using System.Collections;
using System.Runtime.Serialization;

namespace mitaVo
{
    /// <summary>
    /// Registered as an Android activity that is fixed in portrait, so the display metrics read in
    /// displayList are portrait width and height.
    /// </summary>
    [Activity(Label = "Transport Services", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TransportList : Activity
    {

        /// <summary>
        /// Passed unchanged to the detail screen as the "Heading" extra when a row is tapped.
        /// </summary>
        public static string Heading;
        /// <summary>
        /// Content type sent to the API, to TransSearch and to the detail screen. OnCreate does not
        /// normalise it, unlike area and alpha, so it must be non-null before getList runs, because
        /// Replace is called on it there.
        /// </summary>
        public static string contype;
        /// <summary>
        /// Area filter. OnCreate turns null, "" and "Area - All" into "", so an unfiltered request
        /// always sends an empty searchArea.
        /// </summary>
        public static string area;
        /// <summary>
        /// Alphabetic filter. OnCreate turns null, "" and "A - Z" into "" in the same way as area.
        /// </summary>
        public static string alpha;
        /// <summary>
        /// Holds the most recent spinner. Each new load or tap replaces it, so every later Hide
        /// call acts only on the latest dialog.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Accumulated rows from every page fetched so far. It is static, so it outlives this
        /// activity instance: a first page (startCount 0) replaces it, and later pages are
        /// appended.
        /// </summary>
        public static List<t_mas_transportServices> _azureList;
        /// <summary>
        /// Scratch list filled by getList, then reused by displayList as the source of the rows it
        /// shows.
        /// </summary>
        public List<t_mas_transportServices> _GeneralList;
        public static int totalListCount;
        /// <summary>
        /// Adapter from the last displayList run. The item click handler uses it to map a tapped
        /// position back to a content ID.
        /// </summary>
        private Banquetsdefault listAdapter;
        /// <summary>
        /// Row models given to the adapter, rebuilt from scratch on each displayList call.
        /// </summary>
        public List<BanquetcontentList> _contentName;
        /// <summary>
        /// Caption for the area button: "Area" when no area filter is set, otherwise the filter
        /// value itself.
        /// </summary>
        private string btnAreaText;
        /// <summary>
        /// Caption for the alpha button: "A - Z" when no letter filter is set, otherwise the filter
        /// value itself.
        /// </summary>
        private string btnAlphaText;

        /// <summary>
        /// Sets up the screen, shows a spinner and starts the first load. Nothing is fetched when
        /// the connectivity check fails.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initialises Azure Mobile Services platform support before the service client is used
            // in getList.
            CurrentPlatform.Init();
            actionBarHandler ObjactionBarHandler = new actionBarHandler(this);
            SetContentView(Resource.Layout.layoutlist);
            // The spinner stays up until displayList finishes, or until getList fails, or until
            // the offline branch below hides it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            resumeService objresumeService = new resumeService(this);
            objresumeService.onCreate();

            // For example, a null area shows the caption "Area" and stores "". This matters
            // because getList calls area.Replace, which would throw on null.
            if (area == "" || area == "Area - All" || area == null)
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            // The same normalisation as for area: for example, alpha "A - Z" shows that caption
            // and stores "".
            if (alpha == "" || alpha == "A - Z" || alpha == null)
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }


            checkInternet objCheckInternet = new checkInternet();

            // When offline, the spinner is hidden and a message is shown. The list stays empty,
            // and the scroll handler is never attached because displayList does not run.
            if (objCheckInternet.isInetPerfect(this, "connectivity"))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                objCheckInternet.showMsgInternet(this);
            }

        }

        /// <summary>
        /// Fetches one page from the API, merges it into _azureList and redraws the list. It is
        /// async void, so callers do not wait for it; the redraw happens when the awaited call
        /// completes.
        /// </summary>
        private async void getList()
        {
            // Single quotes in the filters are doubled before sending. For example, the area "St
            // John's" is sent as "St John''s". The page bounds come straight from listCount.
            var urlparams = new Dictionary<string, string>()
                            {
                               { "curlat",main._currentLatitude.ToString()},
                               { "curlong",main._currentLongitude.ToString()},
                               { "startno",listCount.startCount.ToString()},
                               { "endno",listCount.endCount.ToString()},
                               { "contype", contype.Replace("'", "''")},
                               { "searchArea", area.Replace("'", "''")},
                               { "searchAlpha", alpha.Replace("'", "''")}
                            };

            IEnumerable<t_mas_transportServicesS> dr;
            try
            {
                // Posts to the "transservicesapi" custom API and deserialises the reply into
                // t_mas_transportServicesS items. On any failure the error is logged, the spinner
                // hidden and the method returns, leaving _azureList and the displayed list
                // unchanged.
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_transportServicesS>>("transservicesapi", System.Net.Http.HttpMethod.Post, urlparams);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }

            // An empty page turns automatic loading off, so the scroll handler stops asking for
            // more. Any non-empty page turns it back on.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _GeneralList = new List<t_mas_transportServices>();

            //return the list based on incCount 

            for (int i = 0; i < listCount.incCount; i++)
            {
                // At most incCount items are copied. When the reply is shorter, ElementAt throws
                // past the end and the loop breaks. For example, incCount 10 with 4 items returned
                // yields 4 entries.
                try
                {
                    // Copies each field one by one. The source getters already turn empty strings
                    // into "" or default image paths, so the copies carry those defaults rather
                    // than nulls.
                    t_mas_transportServices obj = new t_mas_transportServices();
                    obj.ID = dr.ElementAt(i).ID;
                    obj.contentID = dr.ElementAt(i).contentID;
                    obj.contentType = dr.ElementAt(i).contentType;
                    obj.contentName = dr.ElementAt(i).contentName;
                    obj.contentDescription = dr.ElementAt(i).contentDescription;
                    obj.contentImageURL = dr.ElementAt(i).contentImageURL;
                    obj.contentLogoImageURL = dr.ElementAt(i).contentLogoImageURL;
                    obj.contentHours = dr.ElementAt(i).contentHours;
                    obj.contentDeals = dr.ElementAt(i).contentDeals;
                    obj.contentEmail = dr.ElementAt(i).contentEmail;
                    obj.contentAltEmail = dr.ElementAt(i).contentAltEmail;
                    obj.contentTelNo = dr.ElementAt(i).contentTelNo;
                    obj.contentTelNo2 = dr.ElementAt(i).contentTelNo2;
                    obj.contentFaxNo = dr.ElementAt(i).contentFaxNo;
                    obj.contentLocation = dr.ElementAt(i).contentLocation;
                    obj.contentArea = dr.ElementAt(i).contentArea;
                    obj.contentGMapIframe = dr.ElementAt(i).contentGMapIframe;
                    obj.priorityNo = dr.ElementAt(i).priorityNo;
                    obj.IsVerified = dr.ElementAt(i).IsVerified;
                    obj.IsClient = dr.ElementAt(i).IsClient;
                    obj.sideadimage = dr.ElementAt(i).sideadimage;
                    obj.adimage = dr.ElementAt(i).adimage;
                    obj.Advtimage_link = dr.ElementAt(i).Advtimage_link;
                    obj.contentWeb = dr.ElementAt(i).contentWeb;
                    obj.IsMobClient = dr.ElementAt(i).IsMobClient;
                    obj.Mob_priorityNo = dr.ElementAt(i).Mob_priorityNo;
                    obj.appcontentImageURL = dr.ElementAt(i).appcontentImageURL;
                    obj.appcontentHours = dr.ElementAt(i).appcontentHours;
                    obj.locLat = dr.ElementAt(i).locLat;
                    obj.locLong = dr.ElementAt(i).locLong;

                    _GeneralList.Add(obj);
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.ToString());
                    break;
                }
            }

            // A start above zero means a follow-on page, so its rows are appended. This relies on
            // an earlier first page having set _azureList. A start of 0 (for example, after the
            // clear button) replaces the whole list.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_GeneralList);
            }
            else
            {
                _azureList = _GeneralList;
            }

            // Resets the scratch list. displayList only refills it from _azureList when contype is
            // not "".
            _GeneralList = new List<t_mas_transportServices>();

            displayList();

        }

        /// <summary>
        /// Set after the first displayList pass, so the button click lambdas are attached only once
        /// per activity instance even though displayList runs for every page. Lambdas cannot be
        /// detached with -= the way the named list handlers are.
        /// </summary>
        bool _btnHandlersSet;
        /// <summary>
        /// Rebuilds all rows from the accumulated list, rebinds the ListView, sizes and loads the
        /// ad banner, sets up the filter buttons and finally hides the spinner.
        /// </summary>
        private void displayList()
        {
            // With an empty contype, _GeneralList stays as the empty list left by getList, so no
            // rows are built.
            if (contype != "")
            {
                _GeneralList = _azureList;
            }
            // The whole list is rebuilt on every page, so the new adapter holds every row fetched
            // so far, not only the newest page.
            _contentName = new List<BanquetcontentList>();

            foreach (t_mas_transportServices item in _GeneralList)
            {

                BanquetcontentList objcontentName = new BanquetcontentList();
                objcontentName.contentName = item.contentName;
                // The adapter keeps IDs as strings. The click handler passes this string as the
                // "contentID" extra.
                objcontentName.contentID = Convert.ToString(item.contentID);
                // The area text is shown through the row type's cuisineName slot.
                objcontentName.cuisineName = item.contentArea; ;
                // The icon URL is the file server base plus the item's relative path. When the
                // item has no image, appcontentImageURL supplies "/images/applisticon.png", which
                // is appended in the same way.
                objcontentName.restIcon = splashActivity.fileServerURL + item.appcontentImageURL;
                objcontentName.restComment = "lanmenix";
                // Distance from the item's stored coordinates, kept both as display text and as a
                // whole number on the row.
                calculateDistance objCalcDist = new calculateDistance(item.locLat, item.locLong);
                objcontentName.contentKms = objCalcDist.strDistance();
                objcontentName.contentNoKms = objCalcDist.intDistance();

                _contentName.Add(objcontentName);
            }

            // A fresh adapter is set each time, which makes the ListView redraw from its first
            // item.
            listAdapter = new Banquetsdefault(this, _contentName);
            ListView listView = FindViewById<ListView>(Resource.Id.listResults);
            listView.Adapter = listAdapter;
            // Removing each handler before adding it keeps exactly one subscription, although
            // displayList runs once per loaded page.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;

            //Scrolling
            if (listCount.enableAutoScrollLoad)
            {
                // Scrolls back near the join with the newly appended page. For example, a page
                // starting at 11 selects position 10.
                listView.SetSelection(listCount.startCount - 1);
            }

            //Advertising            
            string thisActivityCalledFrom = "TransportList";
            bool isTablet = false;
            WebView adviewbanner = FindViewById<WebView>(Resource.Id.detailAdBanner);

            //-------------- Tablet size comparison ------------------
            DisplayMetrics metrics = Resources.DisplayMetrics;
            int widthInPixels = metrics.WidthPixels;
            int heightInPixels = metrics.HeightPixels;
            var density = Resources.DisplayMetrics.Density;
            // Converts a 90 dp banner height to pixels with rounding. Density 2.0 gives (int)(180
            // + 0.5) = 180 px, and density 1.5 gives 135 px.
            adviewbanner.LayoutParameters.Height = (int)(90 * density + 0.5f);

            // A device is treated as a tablet only when its density is below 1.5 and its screen is
            // at least 700 by 950 pixels. For example, 800x1280 at density 1.0 qualifies and gets
            // a fixed 160 px banner.
            if (density < 1.5)
            {
                if (widthInPixels >= 700 && heightInPixels >= 950)
                {

                    isTablet = true;
                    adviewbanner.LayoutParameters.Height = 160;
                }
            }
            //--------------------------------------------------------

            adBannerHandler objadBannerHandler = new adBannerHandler();
            //get the banner and page url
            objadBannerHandler.getAdbannerlink(thisActivityCalledFrom);

            string bannerUrl = adBannerHandler.bannerLinkURL;

            //finally display the banner
            if (isTablet == true)
            {
                // Tablets and phones use separate banner display calls on the same WebView.
                objadBannerHandler.showTabAdBanner(this, adviewbanner, thisActivityCalledFrom);
            }
            else
            {
                objadBannerHandler.showAdBanner(this, adviewbanner, thisActivityCalledFrom);
            }

            #region filter buttons

            //------------------Filters--------------------------

            //Area Filter - Button
            var btnArea = FindViewById<Button>(Resource.Id.SortbyArea);
            // Shows the current area filter, or "Area" when there is none.
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Integer division happens first, so widths are rounded down to whole hundreds. For
            // example, 1080 px gives 10 * 28 = 280, and 1079 px also gives 280.
            btnArea.LayoutParameters.Width = (widthInPixels / 100) * 28;
            // Turns automatic loading off, then opens TransSearch to choose an area for the
            // current content type.
            if (!_btnHandlersSet) btnArea.Click += (object sender, EventArgs e) =>
            {
                listCount.enableAutoScrollLoad = false;
                TransSearch.searchType = "Transport Services";
                TransSearch.searchsubType = contype;
                TransSearch.searchField = "area";
                StartActivity(typeof(TransSearch));
            };


            //Clear Settings - Button
            var btnclear = FindViewById<Button>(Resource.Id.clearsetting);
            btnclear.LayoutParameters.Width = (widthInPixels / 100) * 28;
            // Resets paging to 0 so the next getList replaces _azureList instead of appending. It
            // also clears both filters and starts a fresh instance of this activity.
            if (!_btnHandlersSet) btnclear.Click += (object sender, EventArgs e) =>
            {
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";
                StartActivity(typeof(TransportList));
            };


            //Alpha Filter - Button
            var btnAlpha = FindViewById<Button>(Resource.Id.SortbyAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = (widthInPixels / 100) * 28;
            // Opens the same search screen as the area button, but with searchField set to
            // "alpha".
            if (!_btnHandlersSet) btnAlpha.Click += (object sender, EventArgs e) =>
            {
                listCount.enableAutoScrollLoad = false;
                TransSearch.searchType = "Transport Services";
                TransSearch.searchsubType = contype;
                TransSearch.searchField = "alpha";
                StartActivity(typeof(TransSearch));
            };
            // From here on, later displayList calls for more pages skip attaching the click
            // lambdas.
            _btnHandlersSet = true;
            #endregion

            _progDialog.Hide();

        }

        /// <summary>
        /// Loads the next page when the row just before endCount becomes the last visible one and
        /// automatic loading is on. For example, with endCount 10 this fires when position 9 is
        /// visible. Once the range moves forward, the equality fails until the new rows arrive.
        /// </summary>
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            if (((AdapterView)e.View).LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad == true)
            {
                // A new spinner covers the fetch. displayList hides it, or getList hides it on
                // failure.
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                // Moves the range to the next block of incCount items. For example, with incCount
                // 10 and endCount 10, the new range is 11 to 20.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);

                getList();
            }

        }

        /// <summary>
        /// Opens the detail screen for the tapped row, passing its content ID, the current contype
        /// and the heading.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // Looks up the tapped position in the adapter to get the row's string content ID.
            var t = listAdapter.GetItemAtPosition(e.Position);

            var intent = new Intent();
            intent.SetClass(this, typeof(TransportDetailView));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("contentID", t.contentID);
            intent.PutExtra("passcontentType", contype);
            intent.PutExtra("Heading", Heading);
            StartActivity(intent);

            // Hidden as soon as StartActivity returns. StartActivity does not wait for the detail
            // screen, so the spinner flashes only briefly.
            _progDialog.Hide();
        }

        /// <summary>
        /// The base call finishes this activity first. The resume service is then told about the
        /// back press, and the common home screen is opened explicitly with the "Transport
        /// Services" section.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService objresumeService = new resumeService(this);
            objresumeService.onBack();

            var intent = new Intent();
            intent.SetClass(this, typeof(commonHome));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("sectionType", "Transport Services");
            StartActivity(intent);
        }

        /// <summary>
        /// Each lifecycle override creates a new resumeService for this activity and forwards the
        /// matching event to it after the base call.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            resumeService objresumeService = new resumeService(this);
            objresumeService.onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            resumeService objresumeService = new resumeService(this);
            objresumeService.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService objresumeService = new resumeService(this);
            objresumeService.onStop();
        }
    }

    #region ListTableClasses

    /// <summary>
    /// Wire shape for one API result. DataMember sits on the private backing fields, so the JSON
    /// serialiser fills the raw fields. For example, a null "contentName" leaves _contentName null
    /// and the getter returns "".
    /// </summary>
    [DataContract(Name = "transservicesapi")]
    public class t_mas_transportServicesS
    {
        [DataMember(Name = "id")]
        public string ID { get; set; }

        /// <summary>
        /// Deserialised directly. getList copies it into the list type, and displayList turns it
        /// into the row's string ID.
        /// </summary>
        [DataMember(Name = "contentID")]
        public int contentID { get; set; }

        /// <summary>
        /// The raw field is deserialised, and the property below turns null or empty into "".
        /// </summary>
        [DataMember(Name = "contentType")]
        private string _contentType;

        public string contentType
        {
            get
            {
                if (string.IsNullOrEmpty(_contentType) == true)
                {
                    return "";
                }
                else
                {
                    return _contentType;
                }
            }

            set { _contentType = value; }
        }

        [DataMember(Name = "contentName")]
        private string _contentName;

        public string contentName
        {
            get
            {
                if (string.IsNullOrEmpty(_contentName) == true)
                {
                    return "";
                }
                else
                {
                    return _contentName;
                }
            }

            set { _contentName = value; }
        }

        [DataMember(Name = "contentDescription")]
        private string _contentDescription;

        public string contentDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDescription) == true)
                {
                    return "";
                }
                else
                {
                    return _contentDescription;
                }
            }

            set { _contentDescription = value; }
        }

        [DataMember(Name = "contentImageURL")]
        private string _contentImageURL;

        /// <summary>
        /// A missing or empty image falls back to the detail-view icon path
        /// "/images/appdetailviewicon.png".
        /// </summary>
        public string contentImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_contentImageURL) == true)
                {
                    return "/images/appdetailviewicon.png";
                }
                else
                {
                    return _contentImageURL;
                }
            }
            set { _contentImageURL = value; }
        }

        [DataMember(Name = "contentLogoImageURL")]
        private string _contentLogoImageURL;
        public string contentLogoImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLogoImageURL) == true)
                {
                    return "";
                }
                else
                {
                    return _contentLogoImageURL;
                }
            }

            set { _contentLogoImageURL = value; }
        }

        [DataMember(Name = "contentHours")]
        private string _contentHours;

        public string contentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_contentHours) == true)
                {
                    return "";
                }
                else
                {
                    return _contentHours;
                }
            }

            set { _contentHours = value; }
        }

        [DataMember(Name = "contentDeals")]
        private string _contentDeals;
        public string contentDeals
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDeals) == true)
                {
                    return "";
                }
                else
                {
                    return _contentDeals;
                }
            }
            set { _contentDeals = value; }
        }


        [DataMember(Name = "contentEmail")]
        private string _contentEmail;

        public string contentEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentEmail) == true)
                {
                    return "";
                }
                else
                {
                    return _contentEmail;
                }
            }

            set { _contentEmail = value; }
        }

        [DataMember(Name = "contentAltEmail")]
        private string _contentAltEmail;

        public string contentAltEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentAltEmail) == true)
                {
                    return "";
                }
                else
                {
                    return _contentAltEmail;
                }
            }

            set { _contentAltEmail = value; }
        }

        [DataMember(Name = "contentTelNo")]
        private string _contentTelNo;

        public string contentTelNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo) == true)
                {
                    return "";
                }
                else
                {
                    return _contentTelNo;
                }
            }

            set { _contentTelNo = value; }
        }

        [DataMember(Name = "")]
        private string _contentTelNo2;

        public string contentTelNo2
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo2) == true)
                {
                    return "";
                }
                else
                {
                    return _contentTelNo2;
                }
            }

            set { _contentTelNo2 = value; }
        }

        [DataMember(Name = "contentFaxNo")]
        private string _contentFaxNo;

        public string contentFaxNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFaxNo) == true)
                {
                    return "";
                }
                else
                {
                    return _contentFaxNo;
                }
            }

            set { _contentFaxNo = value; }
        }

        [DataMember(Name = "contentLocation")]
        private string _contentLocation;

        public string contentLocation
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLocation) == true)
                {
                    return "";
                }
                else
                {
                    return _contentLocation;
                }
            }

            set { _contentLocation = value; }
        }

        [DataMember(Name = "contentArea")]
        private string _contentArea;

        public string contentArea
        {
            get
            {
                if (string.IsNullOrEmpty(_contentArea) == true)
                {
                    return "";
                }
                else
                {
                    return _contentArea;
                }
            }

            set { _contentArea = value; }
        }

        [DataMember(Name = "contentGMapIframe")]
        private string _contentGMapIframe;

        public string contentGMapIframe
        {
            get
            {
                if (string.IsNullOrEmpty(_contentGMapIframe) == true)
                {
                    return "";
                }
                else
                {
                    return _contentGMapIframe;
                }
            }

            set { _contentGMapIframe = value; }
        }

        [DataMember(Name = "priorityNo")]
        private int _priorityNo;

        public int priorityNo
        {
            get
            {
                if (_priorityNo == null)
                {
                    return 0;
                }
                else
                {
                    return _priorityNo;
                }
            }

            set { _priorityNo = value; }
        }

        [DataMember(Name = "IsVerified")]
        private bool _IsVerified;

        public bool IsVerified
        {
            get
            {
                if (_IsVerified == null)
                {
                    return false;
                }
                else
                {
                    return _IsVerified;
                }
            }

            set { _IsVerified = value; }
        }

        [DataMember(Name = "IsClient")]
        private bool _isclient;

        public bool IsClient
        {
            get
            {
                if (_isclient == null)
                {
                    return false;
                }
                else
                {
                    return _isclient;
                }
            }

            set { _isclient = value; }
        }

        [DataMember(Name = "sideadimage")]
        private string _sideimage;

        public string sideadimage
        {
            get
            {
                if (string.IsNullOrEmpty(_sideimage) == true)
                {
                    return "";
                }
                else
                {
                    return _sideimage;
                }
            }

            set { _sideimage = value; }
        }

        [DataMember(Name = "adimage")]
        private string _adimage;

        public string adimage
        {
            get
            {
                if (string.IsNullOrEmpty(_adimage) == true)
                {
                    return "";
                }
                else
                {
                    return _adimage;
                }
            }

            set { _adimage = value; }
        }

        [DataMember(Name = "Advtimage_link")]
        private string _Advtimage_link;
        public string Advtimage_link
        {
            get
            {
                if (string.IsNullOrEmpty(_Advtimage_link) == true)
                {
                    return "";
                }
                else
                {
                    return _Advtimage_link;
                }
            }
            set { _Advtimage_link = value; }
        }

        [DataMember(Name = "contentWeb")]
        private string _contentWeb;

        public string contentWeb
        {
            get
            {
                if (string.IsNullOrEmpty(_contentWeb) == true)
                {
                    return "";
                }
                else
                {
                    return _contentWeb;
                }
            }

            set { _contentWeb = value; }
        }

        [DataMember(Name = "IsMobClient")]
        private bool _ismobclient;

        public bool IsMobClient
        {
            get
            {
                if (_ismobclient == null)
                {
                    return false;
                }
                else
                {
                    return _ismobclient;
                }
            }

            set { _ismobclient = value; }
        }

        [DataMember(Name = "Mob_priorityNo")]
        private int _mobpriorityno;

        public int Mob_priorityNo
        {
            get
            {
                if (_mobpriorityno == null)
                {
                    return 0;
                }
                else
                {
                    return _mobpriorityno;
                }
            }
            set { _mobpriorityno = value; }
        }

        [DataMember(Name = "appcontentImageURL")]
        private string _appcontentImageURL;

        /// <summary>
        /// A missing or empty list image falls back to "/images/applisticon.png". displayList
        /// prefixes whichever path is returned with the file server URL.
        /// </summary>
        public string appcontentImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_appcontentImageURL) == true)
                {
                    return "/images/applisticon.png";
                }
                else
                {
                    return _appcontentImageURL;
                }
            }
            set { _appcontentImageURL = value; }
        }

        [DataMember(Name = "appcontentHours")]
        private string _appcontentHours;

        public string appcontentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_appcontentHours) == true)
                {
                    return "";
                }
                else
                {
                    return _appcontentHours;
                }
            }

            set { _appcontentHours = value; }
        }

        /// <summary>
        /// The raw latitude from the reply. displayList passes it with locLong to calculateDistance
        /// for each row.
        /// </summary>
        [DataMember(Name = "locLat")]
        private double _loclat;
        public double locLat
        {
            get
            {
                if (_loclat == null)
                {
                    return 0;
                }
                else
                {
                    return _loclat;
                }
            }

            set { _loclat = value; }
        }

        [DataMember(Name = "locLong")]
        private double _loclong;
        public double locLong
        {
            get
            {
                if (_loclong == null)
                {
                    return 0;
                }
                else
                {
                    return _loclong;
                }
            }
            set { _loclong = value; }
        }

    }

    /// <summary>
    /// The in-app copy of one result. It has the same properties and empty-value defaults but no
    /// serialisation attributes. getList builds these field by field, and _azureList holds them for
    /// display and paging.
    /// </summary>
    public class t_mas_transportServices
    {

        public string ID { get; set; }

        public int contentID { get; set; }

        private string _contentType;

        public string contentType
        {
            get
            {
                if (string.IsNullOrEmpty(_contentType) == true)
                {
                    return "";
                }
                else
                {
                    return _contentType;
                }
            }

            set { _contentType = value; }
        }

        private string _contentName;

        public string contentName
        {
            get
            {
                if (string.IsNullOrEmpty(_contentName) == true)
                {
                    return "";
                }
                else
                {
                    return _contentName;
                }
            }

            set { _contentName = value; }
        }

        private string _contentDescription;

        public string contentDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDescription) == true)
                {
                    return "";
                }
                else
                {
                    return _contentDescription;
                }
            }

            set { _contentDescription = value; }
        }

        private string _contentImageURL;

        public string contentImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_contentImageURL) == true)
                {
                    // Same fallback as the wire type, so a copy made in getList keeps the
                    // detail-view icon path when the source had no image.
                    return "/images/appdetailviewicon.png";
                }
                else
                {
                    return _contentImageURL;
                }
            }
            set { _contentImageURL = value; }
        }

        private string _contentLogoImageURL;
        public string contentLogoImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLogoImageURL) == true)
                {
                    return "";
                }
                else
                {
                    return _contentLogoImageURL;
                }
            }

            set { _contentLogoImageURL = value; }
        }

        private string _contentHours;

        public string contentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_contentHours) == true)
                {
                    return "";
                }
                else
                {
                    return _contentHours;
                }
            }

            set { _contentHours = value; }
        }

        private string _contentDeals;
        public string contentDeals
        {
            get
            {
                if (string.IsNullOrEmpty(_contentDeals) == true)
                {
                    return "";
                }
                else
                {
                    return _contentDeals;
                }
            }
            set { _contentDeals = value; }
        }


        private string _contentEmail;

        public string contentEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentEmail) == true)
                {
                    return "";
                }
                else
                {
                    return _contentEmail;
                }
            }

            set { _contentEmail = value; }
        }

        private string _contentAltEmail;

        public string contentAltEmail
        {
            get
            {
                if (string.IsNullOrEmpty(_contentAltEmail) == true)
                {
                    return "";
                }
                else
                {
                    return _contentAltEmail;
                }
            }

            set { _contentAltEmail = value; }
        }

        private string _contentTelNo;

        public string contentTelNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo) == true)
                {
                    return "";
                }
                else
                {
                    return _contentTelNo;
                }
            }

            set { _contentTelNo = value; }
        }

        private string _contentTelNo2;

        public string contentTelNo2
        {
            get
            {
                if (string.IsNullOrEmpty(_contentTelNo2) == true)
                {
                    return "";
                }
                else
                {
                    return _contentTelNo2;
                }
            }

            set { _contentTelNo2 = value; }
        }

        private string _contentFaxNo;

        public string contentFaxNo
        {
            get
            {
                if (string.IsNullOrEmpty(_contentFaxNo) == true)
                {
                    return "";
                }
                else
                {
                    return _contentFaxNo;
                }
            }

            set { _contentFaxNo = value; }
        }

        private string _contentLocation;

        public string contentLocation
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLocation) == true)
                {
                    return "";
                }
                else
                {
                    return _contentLocation;
                }
            }

            set { _contentLocation = value; }
        }

        private string _contentArea;

        public string contentArea
        {
            get
            {
                if (string.IsNullOrEmpty(_contentArea) == true)
                {
                    return "";
                }
                else
                {
                    return _contentArea;
                }
            }

            set { _contentArea = value; }
        }

        private string _contentGMapIframe;

        public string contentGMapIframe
        {
            get
            {
                if (string.IsNullOrEmpty(_contentGMapIframe) == true)
                {
                    return "";
                }
                else
                {
                    return _contentGMapIframe;
                }
            }

            set { _contentGMapIframe = value; }
        }

        private int _priorityNo;

        public int priorityNo
        {
            get
            {
                if (_priorityNo == null)
                {
                    return 0;
                }
                else
                {
                    return _priorityNo;
                }
            }

            set { _priorityNo = value; }
        }

        private bool _IsVerified;

        public bool IsVerified
        {
            get
            {
                if (_IsVerified == null)
                {
                    return false;
                }
                else
                {
                    return _IsVerified;
                }
            }

            set { _IsVerified = value; }
        }

        private bool _isclient;

        public bool IsClient
        {
            get
            {
                if (_isclient == null)
                {
                    return false;
                }
                else
                {
                    return _isclient;
                }
            }

            set { _isclient = value; }
        }

        private string _sideimage;

        public string sideadimage
        {
            get
            {
                if (string.IsNullOrEmpty(_sideimage) == true)
                {
                    return "";
                }
                else
                {
                    return _sideimage;
                }
            }

            set { _sideimage = value; }
        }

        private string _adimage;

        public string adimage
        {
            get
            {
                if (string.IsNullOrEmpty(_adimage) == true)
                {
                    return "";
                }
                else
                {
                    return _adimage;
                }
            }

            set { _adimage = value; }
        }

        private string _Advtimage_link;
        public string Advtimage_link
        {
            get
            {
                if (string.IsNullOrEmpty(_Advtimage_link) == true)
                {
                    return "";
                }
                else
                {
                    return _Advtimage_link;
                }
            }
            set { _Advtimage_link = value; }
        }

        private string _contentWeb;

        public string contentWeb
        {
            get
            {
                if (string.IsNullOrEmpty(_contentWeb) == true)
                {
                    return "";
                }
                else
                {
                    return _contentWeb;
                }
            }

            set { _contentWeb = value; }
        }

        private bool _ismobclient;

        public bool IsMobClient
        {
            get
            {
                if (_ismobclient == null)
                {
                    return false;
                }
                else
                {
                    return _ismobclient;
                }
            }

            set { _ismobclient = value; }
        }

        private int _mobpriorityno;

        public int Mob_priorityNo
        {
            get
            {
                if (_mobpriorityno == null)
                {
                    return 0;
                }
                else
                {
                    return _mobpriorityno;
                }
            }
            set { _mobpriorityno = value; }
        }

        private string _appcontentImageURL;

        public string appcontentImageURL
        {
            get
            {
                if (string.IsNullOrEmpty(_appcontentImageURL) == true)
                {
                    // Same list-icon fallback as the wire type. This is the value displayList
                    // appends to the file server URL for each row.
                    return "/images/applisticon.png";
                }
                else
                {
                    return _appcontentImageURL;
                }
            }
            set { _appcontentImageURL = value; }
        }

        private string _appcontentHours;

        public string appcontentHours
        {
            get
            {
                if (string.IsNullOrEmpty(_appcontentHours) == true)
                {
                    return "";
                }
                else
                {
                    return _appcontentHours;
                }
            }

            set { _appcontentHours = value; }
        }

        private double _loclat;
        /// <summary>
        /// The stored coordinates are read in displayList to compute each row's distance text and
        /// number.
        /// </summary>
        public double locLat
        {
            get
            {
                if (_loclat == null)
                {
                    return 0;
                }
                else
                {
                    return _loclat;
                }
            }

            set { _loclat = value; }
        }

        private double _loclong;
        public double locLong
        {
            get
            {
                if (_loclong == null)
                {
                    return 0;
                }
                else
                {
                    return _loclong;
                }
            }
            set { _loclong = value; }
        }
    }

    #endregion

}
