/*
 * Lists a month's opera events on a portrait screen and opens the detail screen for a tapped
 * event. OnCreate reads the mm, mn and txtMonth extras, shows a progress dialog and, when the
 * connection check passes, calls getAllList. getAllList posts mm and mn to the operaviewapi custom
 * API, copies each returned tEvents_opera_json into a tEvents_opera and stores the result in the
 * static _azureList. It then calls displayList, which inflates one row per event. The static list
 * is shared state: royalOperaEventsView looks up the tapped event in it by id, so it must be
 * filled before a row is tapped. The progress dialog is hidden on the no-connection path, on a
 * failed API call and at the end of displayList.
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
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using System.Runtime.Serialization;
using Java.IO;
using Android.Util;
using Android.Graphics;
using UrlImageViewHelper;
using Android.Content.Res;
using Android.Provider;
using Android.Net;
using Android.Graphics.Drawables;
namespace mitaVo
{
    [Activity(Label = "Opera Events", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class royalOperaEventsHAll : Activity
    {
        /// <summary>
        /// mm and mn come from the launching intent and are sent as the API arguments. tmonth
        /// starts as the txtMonth extra, but displayList overwrites it with each event's month
        /// name.
        /// </summary>
        public string mm, mn, tmonth;
        /// <summary>
        /// Shown in OnCreate and hidden once loading finishes or fails, so it covers the screen
        /// while the API call is in flight.
        /// </summary>
        ProgressDialog _progDialog;
        List<tEvents_opera> _operaMonList;
        /// <summary>
        /// Points to the same list as _operaMonList after a load. Because it is static, it outlives
        /// this activity, so the detail screen can read it.
        /// </summary>
        public static List<tEvents_opera> _azureList;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initializes the Azure Mobile Services client platform before
            // splashActivity.MobileService is used in getAllList.
            CurrentPlatform.Init();
            actionBarHandler _actionBar = new actionBarHandler(this);
            SetContentView(Resource.Layout.royalOperaEventsHAll);
            mm = Intent.GetStringExtra("mm");
            mn = Intent.GetStringExtra("mn");
            tmonth = Intent.GetStringExtra("txtMonth");
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle,
                              activitySpinner._loadingText, true);

            // Notifies resumeService of creation; the overrides at the end of the class do the
            // same for back, resume, pause and stop.
            resumeService _rs = new resumeService(this);
            _rs.onCreate();
            checkInternet _ci = new checkInternet();
            // Loads only when the connection check passes. Otherwise the dialog is hidden and a
            // message is shown, and no rows are built.
            if (_ci.isInetPerfect(this, Context.ConnectivityService))
            {
                getAllList();
            }
            else
            {
                _progDialog.Hide();
                _ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Because this is async void, OnCreate returns before the response arrives. Everything
        /// after the await, including displayList, runs once the API call completes.
        /// </summary>
        private async void getAllList()
        {
            Dictionary<string, string> args = new Dictionary<string, string>();
            // Single quotes are doubled before sending, so a value such as O'Neil is posted as
            // O''Neil.
            args.Add("mm", mm.Replace("'", "''"));
            args.Add("mn", mn.Replace("'", "''"));
            IEnumerable<tEvents_opera_json> _operaEventsJson;
            try
            {
                // POSTs the two arguments to the operaviewapi custom API and deserializes the JSON
                // array into tEvents_opera_json objects using their DataMember names. A failure
                // here is logged, the dialog is hidden and nothing is displayed.
                _operaEventsJson = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<tEvents_opera_json>>("operaviewapi", HttpMethod.Post, args);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            {
                // Copies each JSON object into a tEvents_opera field by field. Every property
                // keeps its name, so adding a field means adding it to both classes and to this
                // initializer.
                _operaMonList = new List<tEvents_opera>();
                for (int i = 0; i < _operaEventsJson.Count(); i++)
                {
                    // If copying an element throws, the error is logged and the loop stops,
                    // keeping the events already added. That partial list is still stored and
                    // displayed.
                    try
                    {
                        tEvents_opera _operaEvent = new tEvents_opera
                        {
                            id = _operaEventsJson.ElementAt(i).id,
                            Event_Id = _operaEventsJson.ElementAt(i).Event_Id,
                            Date_Added = _operaEventsJson.ElementAt(i).Date_Added,
                            Start_date = _operaEventsJson.ElementAt(i).Start_date,
                            End_Date = _operaEventsJson.ElementAt(i).End_Date,
                            Event_Title_short = _operaEventsJson.ElementAt(i).Event_Title_short,
                            Event_Title = _operaEventsJson.ElementAt(i).Event_Title,
                            EventSDetails = _operaEventsJson.ElementAt(i).EventSDetails,
                            Event_Details = _operaEventsJson.ElementAt(i).Event_Details,
                            Flag = _operaEventsJson.ElementAt(i).Flag,
                            adflag = _operaEventsJson.ElementAt(i).adflag,
                            Comments = _operaEventsJson.ElementAt(i).Comments,
                            PostedDate = _operaEventsJson.ElementAt(i).PostedDate,
                            Event_Logo = _operaEventsJson.ElementAt(i).Event_Logo,
                            Contact = _operaEventsJson.ElementAt(i).Contact,
                            FullDesc = _operaEventsJson.ElementAt(i).FullDesc,
                            Deals = _operaEventsJson.ElementAt(i).Deals,
                            hours = _operaEventsJson.ElementAt(i).hours,
                            Location = _operaEventsJson.ElementAt(i).Location,
                            Contact_Email = _operaEventsJson.ElementAt(i).Contact_Email,
                            GMapIframe = _operaEventsJson.ElementAt(i).GMapIframe,
                            Contact_Alt_Email = _operaEventsJson.ElementAt(i).Contact_Alt_Email,
                            Menu = _operaEventsJson.ElementAt(i).Menu,
                            IsVerified = _operaEventsJson.ElementAt(i).IsVerified,
                            IsClient = _operaEventsJson.ElementAt(i).IsClient,
                            ContentEmail = _operaEventsJson.ElementAt(i).ContentEmail,
                            ContentTelNo = _operaEventsJson.ElementAt(i).ContentTelNo,
                            ContentTelNo2 = _operaEventsJson.ElementAt(i).ContentTelNo2,
                            ContentFaxNo = _operaEventsJson.ElementAt(i).ContentFaxNo,
                            locLat = _operaEventsJson.ElementAt(i).locLat,
                            locLong = _operaEventsJson.ElementAt(i).locLong,
                            contentarea = _operaEventsJson.ElementAt(i).contentarea,
                            contentweb = _operaEventsJson.ElementAt(i).contentweb,
                        };
                        _operaMonList.Add(_operaEvent);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                        break;
                    }
                }
                // Publishes the list through the static field before building rows, because row
                // taps open royalOperaEventsView, which filters _azureList by id.
                _azureList = _operaMonList;
                displayList();
            }
        }

        /// <summary>
        /// With no events, the header image shows a coming-soon picture sized to the screen width.
        /// Otherwise it inflates one operaHallListView row per event, each with its logo, short
        /// title, month and date, plus a hidden id used on tap. It finishes by hiding the progress
        /// dialog.
        /// </summary>
        private void displayList()
        {
            LinearLayout _content = FindViewById<LinearLayout>(Resource.Id.categoryRoot);
            ImageView _rohImg = FindViewById<ImageView>(Resource.Id.eventsIMg);
            DisplayMetrics metrics = Resources.DisplayMetrics;
            // Width and height are in physical pixels; Density is the scale factor used in the
            // screen test further down.
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float scrnLogoDenisity = this.Resources.DisplayMetrics.Density;
            // width / 100 is integer division. A 1080-pixel screen gives 10, then 10 * 66.45 =
            // 664.5, times a density of 3 is 1993.5, plus 0.5 gives 1994.
            int _rohh = Convert.ToInt32(((width / 100) * 66.45) * scrnLogoDenisity + 0.5);
            string _eLogo = "";
            // _azureList is the same list as _operaMonList here, so an empty response takes this
            // branch and no rows are inflated.
            if (_azureList.Count() == 0)
            {
                _rohImg.SetUrlDrawable(splashActivity.fileServerURL + "/images/COMING_SOON_LOGO.png");
                _rohImg.LayoutParameters.Width = width;
                // The height is 66.45 times the width in whole hundreds of pixels. A 1080-pixel
                // width gives 10 * 66.45 = 664.5, which Convert.ToInt32 rounds to even, giving
                // 664.
                _rohImg.LayoutParameters.Height = Convert.ToInt32((width / 100) * 66.45);
                _rohImg.SetScaleType(ImageView.ScaleType.FitXy);
            }
            else
            {
                foreach (tEvents_opera _mArray in _operaMonList)
                {
                    // Each row is inflated without a parent and is added to categoryRoot at the
                    // end of the loop body.
                    View _view = LayoutInflater.Inflate(Resource.Layout.operaHallListView, null);
                    // Views are looked up inside the inflated row rather than the activity, so
                    // each row gets its own controls.
                    ImageView _logoCerimonial = _view.FindViewById<ImageView>(Resource.Id.eventLogo);
                    TextView _name = _view.FindViewById<TextView>(Resource.Id.txtName);
                    TextView _date = _view.FindViewById<TextView>(Resource.Id.txtDate);
                    TextView txtEvntID = _view.FindViewById<TextView>(Resource.Id.txteid);
                    string _cDate;
                    // The month number and the display date both come from Start_date. The / in
                    // dd/MM/yyyy is replaced by the current culture's date separator.
                    string _monthNumber = _mArray.Start_date.ToString("MM");
                    _cDate = _mArray.Start_date.ToString("dd/MM/yyyy");
                    // Maps the two-digit month to its English name, so a Start_date on the 7th of
                    // March shows as "March (07/03/" followed by the year. After the loop, tmonth
                    // holds the last event's month.
                    if (_monthNumber == "01")
                    {
                        tmonth = "January";
                    }
                    else if (_monthNumber == "02")
                    {
                        tmonth = "February";
                    }
                    else if (_monthNumber == "03")
                    {
                        tmonth = "March";
                    }
                    else if (_monthNumber == "04")
                    {
                        tmonth = "April";
                    }
                    else if (_monthNumber == "05")
                    {
                        tmonth = "May";
                    }
                    else if (_monthNumber == "06")
                    {
                        tmonth = "June";
                    }
                    else if (_monthNumber == "07")
                    {
                        tmonth = "July";
                    }
                    else if (_monthNumber == "08")
                    {
                        tmonth = "August";
                    }
                    else if (_monthNumber == "09")
                    {
                        tmonth = "September";
                    }
                    else if (_monthNumber == "10")
                    {
                        tmonth = "October";
                    }
                    else if (_monthNumber == "11")
                    {
                        tmonth = "November";
                    }
                    else if (_monthNumber == "12")
                    {
                        tmonth = "December";
                    }

                    _date.Text = tmonth + " (" + _cDate + ")";
                    // The event id is kept in a TextView so the click handler below can read it
                    // back when the row is tapped.
                    txtEvntID.Text = _mArray.id;
                    _logoCerimonial.LayoutParameters.Width = width;
                    _logoCerimonial.LayoutParameters.Height = Convert.ToInt32((width / 100) * 66.45);
                    _logoCerimonial.SetScaleType(ImageView.ScaleType.FitXy);
                    _eLogo = _mArray.Event_Logo;
                    // An empty Event_Logo falls back to the default icon on the file server. Any
                    // other value is treated as a file name under /images/eventsImage/.
                    if (_eLogo == "")
                    {
                        _logoCerimonial.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                    }
                    else
                    {
                        _logoCerimonial.SetUrlDrawable(splashActivity.fileServerURL + "/images/eventsImage/" + _eLogo);
                    }
                    // Low-density screens of at least 700 by 950 pixels give the logo a fixed
                    // 400-pixel height, replacing the width-based height above. Elsewhere the
                    // width-based height stays and a 200-pixel maximum is set. Both branches crop
                    // to fill.
                    if (scrnLogoDenisity < 1.5 && width >= 700 && height >= 950)
                    {
                        _logoCerimonial.LayoutParameters.Height = 400;
                        _logoCerimonial.SetScaleType(ImageView.ScaleType.CenterCrop);
                    }
                    else
                    {
                        _logoCerimonial.SetMaxHeight(200);
                        _logoCerimonial.SetScaleType(ImageView.ScaleType.CenterCrop);
                    }
                    _name.SetText(_mArray.Event_Title_short, TextView.BufferType.Normal);
                    // Tapping a row starts the loading task, then opens royalOperaEventsView with
                    // the row's id as the eventID extra. foreach gives each iteration its own
                    // txtEvntID, so every handler reads its own row's id.
                    _view.Click += (e, o) =>
                    {
                        Android.Content.Intent _intent = new Android.Content.Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        _intent.SetClass(this, typeof(royalOperaEventsView));
                        _intent.AddFlags(ActivityFlags.NewTask);
                        _intent.PutExtra("eventID", txtEvntID.Text);
                        this.StartActivity(_intent);
                    };
                    _content.AddView(_view);
                }
            }
            // The dialog is hidden only after all rows are added, so it covers the whole inflate
            // loop.
            _progDialog.Hide();
        }

        /// <summary>
        /// Each lifecycle override calls the base method first and then forwards the event to a new
        /// resumeService for this activity.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService _rs = new resumeService(this);
            _rs.onBack();
        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService _rs = new resumeService(this);
            _rs.onResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
            resumeService _rs = new resumeService(this);
            _rs.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService _rs = new resumeService(this);
            _rs.onStop();
        }
    }


    /// <summary>
    /// Client-side copy of an event, as read by the list and detail screens. It mirrors
    /// tEvents_opera_json property for property, without serialization attributes.
    /// </summary>
    public class tEvents_opera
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
    /// Deserialization target for the operaviewapi response. Each DataMember name equals its
    /// property name, so JSON keys must match these spellings, including mixed case such as
    /// Start_date and End_Date.
    /// </summary>
    [DataContract(Name = "operaviewapi")]
    public class tEvents_opera_json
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
}
