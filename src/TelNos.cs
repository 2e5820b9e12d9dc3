/*
 * Shows a paged list of important telephone numbers for one content type and an optional starting
 * letter, both read from the launching Intent. OnCreate checks connectivity and then calls
 * getList, which posts location, range and filter values to the "impnumberapi" API and adds the
 * returned rows to the static _azureList. displayList rebuilds the TelNosDefault adapter from that
 * whole list, sets up the ad banner and the buttons, and hides the spinner. Scrolling to the end
 * of the current range advances the static listCount range and calls getList again. Tapping a row
 * opens a tel: URI for that row's number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content.PM;
using Microsoft.WindowsAzure.MobileServices;
using Android.Net;
using UrlImageViewHelper;
using Android.Webkit;
using Newtonsoft.Json;

namespace mitaVo
{
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TelNos : Activity
    {
        /// <summary>
        /// Used both for stripping tags from names and for loading the banner into the WebView.
        /// </summary>
        adBannerHandler abh = new adBannerHandler();

        public List<TelNosList> _contentName;

        private ProgressDialog _progDialog;

        /// <summary>
        /// Static, so rows loaded earlier stay in it and later pages can be appended until a first
        /// page replaces it.
        /// </summary>
        public static List<Tel_Numbers> _azureList;

        public List<Tel_Numbers> _impNoList;

        public static int totalListCount = 0;

        /// <summary>
        /// Static filter values that getList reads on every page request; OnCreate sets them from
        /// the Intent.
        /// </summary>
        public static string conType, Heading, alpha;

        private string btnAlphaText;

        TelNosDefault listAdapter;

        /// <summary>
        /// Becomes true after the first displayList, so the button Click lambdas are attached only
        /// once even though displayList runs after every page.
        /// </summary>
        private bool _buttonsBound;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.listScreenTelNos);
            //Functions to enable Action bar
            conType = Intent.GetStringExtra("passcontentType");
            alpha = Intent.GetStringExtra("searchAlpha");
            base.Title = Intent.GetStringExtra("passcontentType");
            new actionBarHandler(this);
            // "A - Z" means no letter filter: the button shows that label and the value sent to
            // the API is cleared. Any other value is both the label and the filter.
            if (alpha == "" || alpha == "A - Z") { btnAlphaText = "A - Z"; alpha = ""; } else { btnAlphaText = alpha; }
            // Hidden at the end of displayList, or earlier if there is no connection or the API
            // call fails.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            //Functions to enable Action bar over
            // Instance of the resume service (for Google App Indexing)
            resumeService _resumeWork = new resumeService(this);
            _resumeWork.onCreate();
            checkInternet ch = new checkInternet();
            if (ch.isInetPerfect(this, "connectivity")) { getList(); }
            else { _progDialog.Hide(); ch.showMsgInternet(this); }
        }

        /// <summary>
        /// async void, so OnCreate and the scroll handler do not wait for it; the result is shown
        /// when displayList runs after the await.
        /// </summary>
        private async void getList()
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("curlat", main._currentLatitude.ToString());
            param.Add("curlong", main._currentLongitude.ToString());
            param.Add("startno", listCount.startCount.ToString());
            param.Add("endno", listCount.endCount.ToString());
            // Single quotes are doubled before sending, so "Kid's" is sent as "Kid''s".
            param.Add("contentType", conType.Replace("'", "''"));
            param.Add("searchAlpha", alpha.Replace("'", "''"));
            IEnumerable<Tel_Numbers> dt;
            // On any exception the spinner is hidden and the method returns, leaving _azureList
            // and the displayed list as they were.
            try { dt = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<Tel_Numbers>>("impnumberapi", System.Net.Http.HttpMethod.Post, param); }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); _progDialog.Hide(); return; }
            // An empty page turns off loading on scroll, so no further range is requested until
            // something sets the flag again.
            if (dt.Count() == 0) { listCount.enableAutoScrollLoad = false; } else { listCount.enableAutoScrollLoad = true; }
            _impNoList = new List<Tel_Numbers>();
            int totalcount = 0;
            // At most incCount rows are kept. With incCount 20, a reply of 25 rows keeps 20 and a
            // reply of 7 keeps 7.
            if (dt.Count() > listCount.incCount) { totalcount = listCount.incCount; }
            else { totalcount = dt.Count(); }
            for (int num = 0; num < totalcount; num++)
            {
                try
                {
                    // Each row is copied through the property getters, so null or empty strings
                    // become "" and a missing image path becomes the default icon path.
                    Tel_Numbers el = new Tel_Numbers();
                    el.id = dt.ElementAt(num).id;
                    el.ContentType = dt.ElementAt(num).ContentType;
                    el.ContentId = dt.ElementAt(num).ContentId;
                    el.ContentName = dt.ElementAt(num).ContentName;
                    el.ContentTelNo = dt.ElementAt(num).ContentTelNo;
                    el.ContentTelNo2 = dt.ElementAt(num).ContentTelNo2;
                    el.ContentFaxNo = dt.ElementAt(num).ContentFaxNo;
                    el.PriorityNo = dt.ElementAt(num).PriorityNo;
                    el.IsVerified = dt.ElementAt(num).IsVerified;
                    el.IsClient = dt.ElementAt(num).IsClient;
                    el.F9 = dt.ElementAt(num).F9;
                    el.apprestimageurl = dt.ElementAt(num).apprestimageurl;
                    el.contentLocation = dt.ElementAt(num).contentLocation;
                    el.contentArea = dt.ElementAt(num).contentArea;
                    el.mobilepriorityNo = dt.ElementAt(num).mobilepriorityNo;
                    _impNoList.Add(el);
                }
                catch(Exception ex) { Console.WriteLine(ex.ToString()); break; }                
            }
            // startCount above zero marks a later page, which is appended; a first page replaces
            // the list.
            if (listCount.startCount>0) { _azureList.AddRange(_impNoList); } else { _azureList = _impNoList; }
            _impNoList = new List<Tel_Numbers>();
            displayList();
        }

        /// <summary>
        /// Rebuilds the rows and a new adapter from the full _azureList every time, not only from
        /// the page just loaded.
        /// </summary>
        private void displayList()
        {
            _impNoList = _azureList;
            _contentName = new List<TelNosList>();
            foreach (Tel_Numbers dr in _impNoList)
            {
                TelNosList elements = new TelNosList();
                elements.contentName = abh.stripTags(dr.ContentName);
                // Image paths are relative and are prefixed with the file server URL, for example
                // the default "/images/applisticon.png".
                elements.restIcon = splashActivity.fileServerURL+dr.apprestimageurl;
                // contentID holds the telephone number; listView_ItemClick dials it.
                elements.contentID = dr.ContentTelNo;
                _contentName.Add(elements);
            }
            listAdapter = new TelNosDefault(this, _contentName);
            var listView= FindViewById<ListView>(Resource.Id.telNumberList);
            listView.Adapter = listAdapter;
            // Removing each handler before adding it keeps one subscription, although this method
            // runs once for every loaded page.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;
            // Moves the list back to the row before the new page, so with startCount 21 the row at
            // position 20 is selected.
            if(listCount.enableAutoScrollLoad){listView.SetSelection(listCount.startCount-1);}
            //Header define
            string thisconType = "LakBAN19";
            bool ext = false;
            //adbanner define
            var adBanner = FindViewById<WebView>(Resource.Id.adBanner);
            DisplayMetrics metrics1 = Resources.DisplayMetrics;
            int width1 = metrics1.WidthPixels;
            int height = metrics1.HeightPixels;
            float density = Resources.DisplayMetrics.Density;
            // now we are good to set the width/height of the adbanner.
            adBanner.LayoutParameters.Height = (int)(90 * density + 0.5f);
            // A low-density screen that is at least 700 by 950 pixels gets the tablet banner at a
            // fixed 160 pixels.
            if (density < 1.5 && width1 >= 700 && height >= 950)
            {
                ext = true;
                adBanner.LayoutParameters.Height = 160;
            }
            abh.getAdbannerlink(thisconType);
            String bannerOutputURL = adBannerHandler.bannerLinkURL;
            if (ext) { abh.showTabAdBanner(this, adBanner, thisconType); } else { abh.showAdBanner(this, adBanner, thisconType); }
            //Define Back Button
            var btnBack = FindViewById<Button>(Resource.Id.btnBackContentType);
            // Integer division comes first, so a width of 1080 gives 10 * 40 = 400 pixels, a
            // little under 40 percent.
            btnBack.LayoutParameters.Width = (width1 / 100) * 40;
            // The if has no braces and applies only to the following += statement.
            if (!_buttonsBound)
            btnBack.Click += (sender, args) =>
            {
                // Resets the paging range and the letter filter, then starts this activity again
                // for the same content type.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                Android.Content.Intent subsIntent = new Android.Content.Intent();
                subsIntent.SetClass(this, typeof(TelNos));
                subsIntent.AddFlags(ActivityFlags.NewTask);
                subsIntent.PutExtra("searchAlpha", "");
                subsIntent.PutExtra("passcontentType", conType);
                subsIntent.PutExtra("Heading", base.Title);
                this.StartActivity(subsIntent);
            };

            //Define Alpha Button
            var alphaBtn = FindViewById<Button>(Resource.Id.alphaBtn);
            alphaBtn.SetText(btnAlphaText, TextView.BufferType.Normal);
            alphaBtn.LayoutParameters.Width = (width1 / 100) * 40;
            if (!_buttonsBound)
            alphaBtn.Click += (sender, args) =>
            {
                // Auto loading is switched off before the search screen opens; the static search
                // fields tell homeNGardenSearch which search to run.
                listCount.enableAutoScrollLoad = false;
                homeNGardenSearch.searchType = "ImportantNos";
                homeNGardenSearch.searchField = "alpha";
                StartActivity(typeof(homeNGardenSearch));
            };
            _buttonsBound = true;
            _progDialog.Hide();
        }
        /// <summary>
        /// Asks for the next range when the last visible row is the last row of the current range.
        /// With endCount 20 and incCount 20, the new range is 21 to 40.
        /// </summary>
        private void listView_Scroll(object sender, ListView.ScrollEventArgs e)
        {
            if (e.View.LastVisiblePosition + 1 == listCount.endCount)
            {
                if (listCount.enableAutoScrollLoad)
                {
                    // The new spinner replaces the field, and getList or displayList hides it.
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                    listCount.startCount = listCount.endCount + 1;
                    listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                    getList();
                }
            }
        }
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The spinner is hidden right after StartActivity returns, since the dialer opens as a
            // separate activity.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                var item = listAdapter.GetItemAtPosition(e.Position);
                // Builds a tel: URI from the row's number; ActionView with this URI opens the
                // dialer with the number filled in.
                var uri = Android.Net.Uri.Parse("tel:" + item.contentID);
                var intent = new Android.Content.Intent(Intent.ActionView, uri);
                StartActivity(intent);
            _progDialog.Hide();
        }
        /// <summary>
        /// After the usual back handling, opens commonHome in the section that matches the content
        /// type: Kids Corner for art and music classes, Local-Services for all others.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Instance of the resume service (for Google App Indexing)
            resumeService _resumeWork = new resumeService(this);
            _resumeWork.onBack();
            /*End*/
            Android.Content.Intent subsIntent = new Android.Content.Intent();
            subsIntent.SetClass(this, typeof(commonHome));
            subsIntent.AddFlags(ActivityFlags.NewTask);
            if (conType == "Art Classes" || conType == "Music Classes") { subsIntent.PutExtra("sectionType", "Kids Corner"); } else { subsIntent.PutExtra("sectionType", "Local-Services"); }
            this.StartActivity(subsIntent);
        }
        protected override void OnResume()
        {
            base.OnResume();
            // Instance of the resume service (for Google App Indexing)
            resumeService _resumeWork = new resumeService(this);
            // Each lifecycle override creates its own resumeService and calls the matching method
            // on it.
            _resumeWork.onResume();
            /*End*/
        }
        protected override void OnPause()
        {
            base.OnPause();
            // Instance of the resume service (for Google App Indexing)
            resumeService _resumeWork = new resumeService(this);
            _resumeWork.onPause();
            /*End*/
        }
        protected override void OnStop()
        {
            base.OnStop();
            // Instance of the resume service (for Google App Indexing)
            resumeService _resumeWork = new resumeService(this);
            _resumeWork.onStop();
            /*End*/
        }
    }
    /// <summary>
    /// Rows returned by "impnumberapi". Every string getter returns "" when its value is null or
    /// empty, except apprestimageurl, which returns a default icon path. The int and bool
    /// properties return their stored values unchanged.
    /// </summary>
    [DataContract(Name = "impnumberapi")]
    public class Tel_Numbers
    {
        [DataMember(Name = "id")]
        public string id { get; set; }
        [DataMember(Name = "ContentType")]
        public string ContentType
        {
            get
            {
                if (string.IsNullOrEmpty(_ContentType)) return "";
                else
                    return _ContentType;
            }
            set { _ContentType = value; }
        }
        private string _ContentType;
        [DataMember(Name = "ContentId")]
        public string ContentId
        {
            get
            {
                if (string.IsNullOrEmpty(_ContentId)) return "";
                else
                    return _ContentId;
            }
            set { _ContentId = value; }
        }
        private string _ContentId;
        [DataMember(Name = "ContentName")]
        public string ContentName
        {
            get
            {
                if (string.IsNullOrEmpty(_ContentName)) return "";
                else
                    return _ContentName;
            }
            set { _ContentName = value; }
        }
        private string _ContentName;
        [DataMember(Name = "ContentTelNo")]
        public string ContentTelNo
        {
            get
            {
                if (string.IsNullOrEmpty(_ContentTelNo)) return "";
                else
                    return _ContentTelNo;
            }
            set { _ContentTelNo = value; }
        }
        private string _ContentTelNo;
        [DataMember(Name = "ContentTelNo2")]
        public string ContentTelNo2
        {
            get
            {
                if (string.IsNullOrEmpty(_ContentTelNo2)) return "";
                else
                    return _ContentTelNo2;
            }
            set { _ContentTelNo2 = value; }
        }
        private string _ContentTelNo2;
        [DataMember(Name = "ContentFaxNo")]
        public string ContentFaxNo
        {
            get
            {
                if (string.IsNullOrEmpty(_ContentFaxNo)) return "";
                else
                    return _ContentFaxNo;
            }
            set { _ContentFaxNo = value; }
        }
        private string _ContentFaxNo;
        [DataMember(Name = "PriorityNo")]
        public int PriorityNo
        {
            get
            {
                return _PriorityNo;
            }
            set { _PriorityNo = value; }
        }
        private int _PriorityNo;
        [DataMember(Name = "IsVerified")]
        public bool IsVerified
        {
            get
            {
                return _IsVerified;
            }
            set { _IsVerified = value; }
        }
        private bool _IsVerified;
        [DataMember(Name = "IsClient")]
        public bool IsClient
        {
            get
            {
                return _IsClient;
            }
            set { _IsClient = value; }
        }
        private bool _IsClient;
        [DataMember(Name = "F9")]
        public string F9
        {
            get
            {
                if (string.IsNullOrEmpty(_F9)) return "";
                else
                    return _F9;
            }
            set { _F9 = value; }
        }
        private string _F9;
        [DataMember(Name = "apprestimageurl")]
        public string apprestimageurl
        {
            get
            {
                // This fallback means displayList always builds an image URL, even for rows that
                // have no image of their own.
                if (string.IsNullOrEmpty(_apprestimageurl)) return "/images/applisticon.png";
                else
                    return _apprestimageurl;
            }
            set { _apprestimageurl = value; }
        }
        private string _apprestimageurl;
        [DataMember(Name = "contentLocation")]
        public string contentLocation
        {
            get
            {
                if (string.IsNullOrEmpty(_contentLocation)) return "";
                else
                    return _contentLocation;
            }
            set { _contentLocation = value; }
        }
        private string _contentLocation;
        [DataMember(Name = "contentArea")]
        public string contentArea
        {
            get
            {
                if (string.IsNullOrEmpty(_contentArea)) return "";
                else
                    return _contentArea;
            }
            set { _contentArea = value; }
        }
        private string _contentArea;
        [DataMember(Name = "mobilepriorityNo")]
        public int mobilepriorityNo
        {
            get
            {
                return _mobilepriorityNo;
            }
            set { _mobilepriorityNo = value; }
        }
        private int _mobilepriorityNo;
    }
    /// <summary>
    /// One displayed row: the name with tags stripped, the telephone number in contentID, and the
    /// full icon URL.
    /// </summary>
    public class TelNosList
    {
        public string contentName { get; set; }
        public string contentID { get; set; }
        public string restIcon { get; set; }
    }
    /// <summary>
    /// Adapter over the TelNosList rows; the activity reads rows through GetItemAtPosition, not
    /// GetItem.
    /// </summary>
    class TelNosDefault : BaseAdapter
    {
        List<TelNosList> items;
        Activity context;
        public TelNosDefault(Activity context, List<TelNosList> items)
        {
            this.context = context;
            this.items = items;
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
        /// <summary>
        /// Returns the position itself, converted to a Java object, and not the row.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            View view = convertView;
            // Reuses a recycled row view when one is given, so every field below must be set again
            // for each position.
            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.impNosTelNos, null);
            view.FindViewById<TextView>(Resource.Id.textContentName).SetText(item.contentName, TextView.BufferType.Normal);
            // Loads the icon from its URL into the row's ImageView.
            UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(view.FindViewById<ImageView>(Resource.Id.restaurantIcon), item.restIcon);
                RelativeLayout rl = view.FindViewById<RelativeLayout>(Resource.Id.impNosTelRelativeLayout);
                // Rows alternate in color: odd positions are white and even positions are light
                // grey.
                if (position % 2 != 0) { rl.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffff")); }
                else { rl.SetBackgroundColor(Android.Graphics.Color.ParseColor("#D6D6D6")); }
            return view;
        }

        public TelNosList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
