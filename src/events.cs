/*
 * Shows a paged list of events for one chosen date and opens a detail screen for the tapped item.
 * OnCreate checks connectivity, then getList posts the date and the paging window to the
 * "eventsapi" custom API, copies the reply into tEvents objects and stores them in the static
 * _azureList, which displayList binds to the list view along with an ad banner. Scrolling to the
 * end of the loaded window advances the shared listCount counters and calls getList again, which
 * then appends instead of replacing. Each lifecycle callback forwards to a new resumeService after
 * the base call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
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
using Newtonsoft.Json.Linq;
using UrlImageViewHelper;

namespace mitaVo
{
    [Activity(Label = "Events", ScreenOrientation = ScreenOrientation.Portrait)]
    public class events : Activity
    {
        ProgressDialog _progDialog;
        List<tEvents> _eventsList;
        /// <summary>
        /// Static so that eventsdetailview can read it: it holds every page loaded so far, and the
        /// detail screen finds the tapped item here by Event_Id.
        /// </summary>
        public  static List<tEvents> _azureList;
        /// <summary>
        /// Rows built from _azureList in displayList; customThirdAdapter shows these, and
        /// listView_ItemClick reads them back by position.
        /// </summary>
        List<contentList> _contentName;
        customThirdAdapter listAdapter;

        /// <summary>
        /// Dates of today and the next six days, filled by getDayE and read only there to pick the
        /// selected weekday.
        /// </summary>
        DateTime dSat, dSun, dMon, dTue, dWed, dThur, dFri;

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            // Initialises Azure Mobile Services platform support before
            // splashActivity.MobileService is used in getList.
            CurrentPlatform.Init();

            actionBarHandler ABHandler = new actionBarHandler(this);
            this.SetContentView(Resource.Layout.eventslist);

            // The spinner stays up until displayList finishes, getList fails, or the connectivity
            // check fails.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);


            resumeService rs = new resumeService(this);
            rs.onCreate();

            LinearLayout mainLayout = FindViewById<LinearLayout>(Resource.Id.mainLayout);
            TableLayout dataTable = FindViewById<TableLayout>(Resource.Id.dataTable);
            // The table is taken out of the layout, so it takes no space on this screen.
            mainLayout.RemoveView(dataTable);

            checkInternet inetPerfect = new checkInternet();
            // Without a usable connection no request is made: the spinner is hidden, a message is
            // shown, and the list stays empty.
            if (inetPerfect.isInetPerfect(this, "connectivity") == false)
            {
                _progDialog.Hide();
                inetPerfect.showMsgInternet(this);
            }
            else
            {
                // Clearing Type matters to eventsdetailview, which looks the event up in
                // _azureList only when Type is not "SportsBar".
                whattodo.Type = "";
                getList();
            }
        }


        // event backpress start
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
        }
        // event backpress end

        protected override void OnResume()
        {
            base.OnResume();

            resumeService rs = new resumeService(this);
            rs.onResume();
        }


        protected override void OnPause()
        {
            base.OnPause();

            resumeService rs = new resumeService(this);
            rs.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();

            resumeService rs = new resumeService(this);
            rs.onStop();
        }




        /// <summary>
        /// Fetches one page and merges it into _azureList. The date is whattodo.MyState itself when
        /// whattodo.result is 1; otherwise MyState is taken as an English weekday name and turned
        /// into that day's date within the coming week. Being async void, callers such as OnCreate
        /// and listView_Scroll do not wait; the list is drawn by displayList once the reply
        /// arrives.
        /// </summary>
        async void getList()
        {
           

            DateTime selDate;
            string inputDateNote = "";

            if (whattodo.result == 1)
            {
                inputDateNote = whattodo.MyState;
            }
            else
            {
                selDate = Convert.ToDateTime(getDateE(whattodo.MyState));
                inputDateNote = selDate.ToShortDateString();
                // This invariant-culture form, two-digit month and day and four-digit year
                // separated by slashes, replaces the short date from the line above and is what
                // the API receives, whatever the device locale.
                inputDateNote = selDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }


            // startno and endno are the current paging window from listCount; single quotes in the
            // date are doubled before sending.
            var parameters = new Dictionary<string, string>
                       {
                           {"startno",  listCount.startCount.ToString()},
                           {"endno", listCount.endCount.ToString()},
                            {"inputdate", inputDateNote.Replace("'","''") }
                       };

            IEnumerable<tEvents_json> tEventsS;
            try
            {
                // On any exception the spinner is hidden and the method returns before touching
                // _azureList, so pages already loaded stay on screen.
                tEventsS = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<tEvents_json>>("eventsapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }


            // An empty reply turns off loading on scroll and a non-empty one turns it on, so the
            // end of the data is detected by receiving an empty page.
            if (tEventsS.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }
            _eventsList = new List<tEvents>();
            // Copies at most incCount items. When the reply is shorter, ElementAt throws past the
            // last item and the break ends the loop; for example, incCount 10 with 7 items
            // returned gives 7 entries.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    tEvents eventItem = new tEvents();

                    eventItem.id = tEventsS.ElementAt(i).id;
                    eventItem.Event_Id = tEventsS.ElementAt(i).Event_Id;
                    eventItem.Date_Added = tEventsS.ElementAt(i).Date_Added;
                    eventItem.Start_date = tEventsS.ElementAt(i).Start_date;
                    eventItem.End_Date = tEventsS.ElementAt(i).End_Date;
                    eventItem.Event_Title_short = tEventsS.ElementAt(i).Event_Title_short;
                    eventItem.Event_Title = tEventsS.ElementAt(i).Event_Title;
                    eventItem.EventSDetails = tEventsS.ElementAt(i).EventSDetails;
                    eventItem.Event_Details = tEventsS.ElementAt(i).Event_Details;
                    eventItem.Flag = tEventsS.ElementAt(i).Flag;
                    eventItem.adflag = tEventsS.ElementAt(i).adflag;
                    eventItem.Comments = tEventsS.ElementAt(i).Comments;
                    eventItem.PostedDate = tEventsS.ElementAt(i).PostedDate;
                    eventItem.Event_Logo = tEventsS.ElementAt(i).Event_Logo;
                    eventItem.Contact = tEventsS.ElementAt(i).Contact;
                    eventItem.FullDesc = tEventsS.ElementAt(i).FullDesc;
                    eventItem.Deals = tEventsS.ElementAt(i).Deals;
                    eventItem.hours = tEventsS.ElementAt(i).hours;
                    eventItem.Location = tEventsS.ElementAt(i).Location;
                    eventItem.Contact_Email = tEventsS.ElementAt(i).Contact_Email;
                    eventItem.GMapIframe = tEventsS.ElementAt(i).GMapIframe;
                    eventItem.Contact_Alt_Email = tEventsS.ElementAt(i).Contact_Alt_Email;
                    eventItem.Menu = tEventsS.ElementAt(i).Menu;
                    eventItem.IsVerified = tEventsS.ElementAt(i).IsVerified;
                    eventItem.IsClient = tEventsS.ElementAt(i).IsClient;
                    eventItem.ContentEmail = tEventsS.ElementAt(i).ContentEmail;
                    eventItem.ContentTelNo = tEventsS.ElementAt(i).ContentTelNo;
                    eventItem.ContentTelNo2 = tEventsS.ElementAt(i).ContentTelNo2;
                    eventItem.ContentFaxNo = tEventsS.ElementAt(i).ContentFaxNo;
                    eventItem.locLat = tEventsS.ElementAt(i).locLat;
                    eventItem.locLong = tEventsS.ElementAt(i).locLong;
                    eventItem.contentarea = tEventsS.ElementAt(i).contentarea;
                    eventItem.contentweb = tEventsS.ElementAt(i).contentweb;
                    _eventsList.Add(eventItem);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());

                    break;
                }
            }

            // A positive startCount means a later page, whose items are appended. Otherwise the
            // first page replaces whatever was there, which also creates _azureList on first use.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_eventsList);

            }
            else
            {
                _azureList = _eventsList;
            }
            // Detaches _eventsList from the list just stored in _azureList; displayList points it
            // at _azureList again.
            _eventsList = new List<tEvents>();
            displayList();
        }

        #region get Today and Day

        /// <summary>
        /// Returns the date of the named weekday within the seven days starting today, using
        /// today's DayOfWeek name; see getDayE.
        /// </summary>
        public DateTime getDateE(string day)
        {
            DateTime today = DateTime.Now;
            DayOfWeek dw = today.DayOfWeek;
            string myDow = dw.ToString();


            today = getDayE(today, day, myDow);

            return today;
        }


        /// <summary>
        /// The day argument is always overwritten. Because today comes from DayOfWeek.ToString,
        /// exactly one of the first seven branches runs and fills the fields with midnight dates
        /// for today and the next six days. Each weekday therefore maps to its next occurrence on
        /// or after today: on a Wednesday, "Monday" gives today plus five days and "Wednesday"
        /// gives today. A selectedday matching no name leaves day as today at midnight.
        /// </summary>
        public DateTime getDayE(DateTime day, string selectedday, string today)
        {
            if (today == "Saturday")
            {
                day = DateTime.Now.Date;


                dSat = day;
                dSun = day.AddDays(1);
                dMon = day.AddDays(2);
                dTue = day.AddDays(3);
                dWed = day.AddDays(4);
                dThur = day.AddDays(5);
                dFri = day.AddDays(6);

            }

            else if (today == "Sunday")
            {
                day = DateTime.Now.Date;

                dSat = day.AddDays(6);
                dSun = day;
                dMon = day.AddDays(1);
                dTue = day.AddDays(2);
                dWed = day.AddDays(3);
                dThur = day.AddDays(4);
                dFri = day.AddDays(5);

            }
            else if (today == "Monday")
            {
                day = DateTime.Now.Date;

                dSat = day.AddDays(5);
                dSun = day.AddDays(6);
                dMon = day;
                dTue = day.AddDays(1);
                dWed = day.AddDays(2);
                dThur = day.AddDays(3);
                dFri = day.AddDays(4);
            }
            else if (today == "Tuesday")
            {
                day = DateTime.Now.Date;

                dSat = day.AddDays(4);
                dSun = day.AddDays(5);
                dMon = day.AddDays(6);
                dTue = day;
                dWed = day.AddDays(1);
                dThur = day.AddDays(2);
                dFri = day.AddDays(3);
            }
            else if (today == "Wednesday")
            {
                day = DateTime.Now.Date;
                dSat = day.AddDays(3);
                dSun = day.AddDays(4);
                dMon = day.AddDays(5);
                dTue = day.AddDays(6);
                dWed = day;
                dThur = day.AddDays(1);
                dFri = day.AddDays(2);
            }
            else if (today == "Thursday")
            {
                day = DateTime.Now.Date;
                dSat = day.AddDays(2);
                dSun = day.AddDays(3);
                dMon = day.AddDays(4);
                dTue = day.AddDays(5);
                dWed = day.AddDays(6);
                dThur = day;
                dFri = day.AddDays(1);
            }
            else if (today == "Friday")
            {
                day = DateTime.Now.Date;
                dSat = day.AddDays(1);
                dSun = day.AddDays(2);
                dMon = day.AddDays(3);
                dTue = day.AddDays(4);
                dWed = day.AddDays(5);
                dThur = day.AddDays(6);
                dFri = day;
            }

            if (selectedday == "Saturday")
            {
                day = dSat;

            }
            else if (selectedday == "Sunday")
            {
                day = dSun;
            }
            else if (selectedday == "Monday")
            {
                day = dMon;
            }
            else if (selectedday == "Tuesday")
            {
                day = dTue;
            }
            else if (selectedday == "Wednesday")
            {
                day = dWed;
            }
            else if (selectedday == "Thursday")
            {
                day = dThur;
            }
            else if (selectedday == "Friday")
            {

                day = dFri;
            }
            return day;
        }
        #endregion

        #region displayList
        /// <summary>
        /// Rebuilds the whole adapter from _azureList after each page, so every loaded page
        /// appears, then sets up the banner and hides the spinner. Every row gets the same icon URL
        /// and comment text; contentID carries Event_Id as a string, which eventsdetailview matches
        /// against.
        /// </summary>
        void displayList()
        {

            _eventsList = _azureList;
            _contentName = new List<contentList>();
            foreach (tEvents eventItem in _eventsList)
            {
                contentList _restName = new contentList();
                _restName.contentName = eventItem.Event_Title_short;
                _restName.contentID = Convert.ToString(eventItem.Event_Id);
                

                _restName.cuisineName = eventItem.Event_Title;
                _restName.restIcon = splashActivity.fileServerURL  + "/images/seemuscat-trans-logo-p1.png";
                _restName.restComment = "seemuscat";
                _contentName.Add(_restName);
            }

            listAdapter = new customThirdAdapter(this, _contentName);

            var listView = FindViewById<ListView>(Resource.Id.listView2);
            listView.Adapter = listAdapter;

            // displayList runs once per page on the same ListView, so the handlers are removed
            // before being added again; otherwise each page would add another subscription, and
            // one tap would open several detail screens.
            listView.ItemClick -= listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll += listView_Scroll;

            if (listCount.enableAutoScrollLoad == true)
            {
                // After a page loads, selects position startCount - 1, the first item of the new
                // page in zero-based positions; for example, startCount 11 selects position 10,
                // the eleventh row.
                listView.SetSelection(listCount.startCount - 1);
            }


            // Real banner
            string adtype = "eventban";
            bool chkbanner_normalordoubled = false; // by default normal banner
            WebView adWebView = FindViewById<WebView>(Resource.Id.webBanner);
            int adbHeight = 90; // normal size banner

            DisplayMetrics metrics = Resources.DisplayMetrics;
            int widthPixels = metrics.WidthPixels;
            int heightPixels = metrics.HeightPixels;
            float scaleFactor = Resources.DisplayMetrics.Density;

            // 90 is in density-independent units. Multiplying by density and adding 0.5 before
            // truncation rounds to pixels: density 2.0 gives 180.5, stored as 180.
            adWebView.LayoutParameters.Height = (int)(adbHeight * scaleFactor + 0.5f); //height
            // Low-density screens that are large in both dimensions get a fixed 160-pixel height
            // and the tablet banner call instead.
            if ((scaleFactor < 1.5) && (widthPixels >= 700) && (heightPixels >= 950)) // 1024x600 nook hd tab
            {
                chkbanner_normalordoubled = true;
                adWebView.LayoutParameters.Height = 160;
            }

            adBannerHandler adbanner = new adBannerHandler();

            // bannerLinkURL is read from the static field right after getAdbannerlink, and is not
            // used further in this method.
            adbanner.getAdbannerlink(adtype);
            string bannerLinkURL = adBannerHandler.bannerLinkURL;

            if (chkbanner_normalordoubled)
            {
                adbanner.showTabAdBanner(this, adWebView, adtype);
            }
            else
            {
                adbanner.showAdBanner(this, adWebView, adtype); // normal banner 450x90
            }
            // real banner end





            _progDialog.Hide();
        }
        #endregion


        #region Scroll
        /// <summary>
        /// Loads the next page when LastVisiblePosition + 1 equals endCount and scroll loading is
        /// on. With endCount 10 and incCount 10, the window moves to startCount 11 and endCount 20.
        /// Scroll events keep arriving, but once the counters advance the equality no longer holds
        /// until the new end is reached.
        /// </summary>
        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {

            if (e.View.LastVisiblePosition + 1 == listCount.endCount)
            {
                if (listCount.enableAutoScrollLoad == true)
                {
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                    listCount.startCount = listCount.endCount + 1;
                    listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                    getList();
                }
            }
        }
        #endregion

        #region listview item

        /// <summary>
        /// Looks up the tapped row in the adapter and passes its contentID to eventsdetailview in
        /// the "contentID" extra; the spinner is shown and hidden within this call.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            contentList ri = listAdapter.GetItemAtPosition(e.Position);

            Intent intent = new Intent();
            intent.SetClass(this, typeof(eventsdetailview));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("contentID", ri.contentID);
            StartActivity(intent);
            _progDialog.Hide();
        }
        #endregion


    }



    #region events class
    /// <summary>
    /// App-side copy of one event, filled field by field from tEvents_json in getList and read by
    /// both screens.
    /// </summary>
    public class tEvents
    {
        public string id { get; set; }

        public int Event_Id { get; set; }

        public DateTime Date_Added { get; set; }

        public DateTime Start_date { get; set; }

        public DateTime End_Date { get; set; }

        public string Event_Title_short { get; set; }

        public string Event_Title { get; set; }

        public string EventSDetails { get; set; }

        public string Event_Details { get; set; }

        public string Flag { get; set; }

        public string adflag { get; set; }

        public string Comments { get; set; }

        public DateTime PostedDate { get; set; }

        public string Event_Logo { get; set; }

        public string Contact { get; set; }

        public string FullDesc { get; set; }

        public string Deals { get; set; }

        public string hours { get; set; }

        public string Location { get; set; }

        public string Contact_Email { get; set; }

        public string GMapIframe { get; set; }

        public string Contact_Alt_Email { get; set; }

        public string Menu { get; set; }

        public bool IsVerified { get; set; }

        public bool IsClient { get; set; }

        public string ContentEmail { get; set; }

        public string ContentTelNo { get; set; }

        public string ContentTelNo2 { get; set; }

        public string ContentFaxNo { get; set; }

        public double locLat { get; set; }

        public double locLong { get; set; }

        public string contentarea { get; set; }

        public string contentweb { get; set; }
    }

    /// <summary>
    /// Shape of each item returned by the "eventsapi" call. Every DataMember name equals its
    /// property name, and getList copies each property into tEvents.
    /// </summary>
    [DataContract(Name = "eventsapi")]
    public class tEvents_json
    {
        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "Event_Id")]
        public int Event_Id { get; set; }

        [DataMember(Name = "Date_Added")]
        public DateTime Date_Added { get; set; }

        [DataMember(Name = "Start_date")]
        public DateTime Start_date { get; set; }

        [DataMember(Name = "End_Date")]
        public DateTime End_Date { get; set; }

        [DataMember(Name = "Event_Title_short")]
        public string Event_Title_short { get; set; }

        [DataMember(Name = "Event_Title")]
        public string Event_Title { get; set; }

        [DataMember(Name = "EventSDetails")]
        public string EventSDetails { get; set; }

        [DataMember(Name = "Event_Details")]
        public string Event_Details { get; set; }

        [DataMember(Name = "Flag")]
        public string Flag { get; set; }

        [DataMember(Name = "adflag")]
        public string adflag { get; set; }

        [DataMember(Name = "Comments")]
        public string Comments { get; set; }

        [DataMember(Name = "PostedDate")]
        public DateTime PostedDate { get; set; }

        [DataMember(Name = "Event_Logo")]
        public string Event_Logo { get; set; }

        [DataMember(Name = "Contact")]
        public string Contact { get; set; }

        [DataMember(Name = "FullDesc")]
        public string FullDesc { get; set; }
        [DataMember(Name = "Deals")]
        public string Deals { get; set; }

        [DataMember(Name = "hours")]
        public string hours { get; set; }

        [DataMember(Name = "Location")]
        public string Location { get; set; }

        [DataMember(Name = "Contact_Email")]
        public string Contact_Email { get; set; }

        [DataMember(Name = "GMapIframe")]
        public string GMapIframe { get; set; }

        [DataMember(Name = "Contact_Alt_Email")]
        public string Contact_Alt_Email { get; set; }

        [DataMember(Name = "Menu")]
        public string Menu { get; set; }

        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }

        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }

        [DataMember(Name = "ContentEmail")]
        public string ContentEmail { get; set; }

        [DataMember(Name = "ContentTelNo")]
        public string ContentTelNo { get; set; }

        [DataMember(Name = "ContentTelNo2")]
        public string ContentTelNo2 { get; set; }

        [DataMember(Name = "ContentFaxNo")]
        public string ContentFaxNo { get; set; }

        [DataMember(Name = "locLat")]
        public double locLat { get; set; }

        [DataMember(Name = "locLong")]
        public double locLong { get; set; }

        [DataMember(Name = "contentarea")]
        public string contentarea { get; set; }

        [DataMember(Name = "contentweb")]
        public string contentweb { get; set; }
    }
    
    #endregion
}
