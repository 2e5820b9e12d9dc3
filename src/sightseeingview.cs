/*
 * Shows the detail page for one travel and tours listing, picked from TravelList._sightList by the
 * "compid" intent extra. It fills text fields, a header image and an optional ad banner, and sets
 * up touch rows for calling, opening the website, sending an online enquiry and opening a sample
 * menu. OnCreate does this only when the connectivity check passes, and it sets type from the
 * listing before chkMenu reads it. The enquiry form checks its input, hands an HTML summary to
 * emailAsyncClass and records a TravelAgent_Reservation through the mobile service. Going back
 * resets listCount and restarts TravelList with empty search extras.
 */
namespace mitaVo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Runtime.Serialization;
    using System.Text.RegularExpressions;
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.Graphics;
    using Android.Net;
    using Android.OS;
    using Android.Util;
    using Android.Views;
    using Android.Widget;
    using Java.Lang;
    using Microsoft.WindowsAzure.MobileServices;
    using UrlImageViewHelper;

    /// <summary>
    /// The label is empty because OnCreate sets Title from the "Heading" extra; the layout is
    /// locked to portrait.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class sightseeingview : Activity
    {
        /// <summary>
        /// Spinner shown at the start of OnCreate and hidden at the end of both the online and the
        /// offline branch.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Every entry of TravelList._sightList whose ID matches cID; only the first one is
        /// displayed.
        /// </summary>
        List<Travel_Agent> SightSeeingViewList;
        /// <summary>
        /// Static, so every instance of this activity shares it. Each chkMenu call replaces it with
        /// a new list, which is empty when the API call fails or returns nothing.
        /// </summary>
        public static List<t_mas_Travel_agent_SERVICES_MENU> sampleMenuList;
        /// <summary>
        /// Holds the most recently built enquiry dialog. The SUBMIT handler reads this field when
        /// it runs, by which time builder.Create() has assigned it.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Value of the "compid" extra. It selects the listing, goes to the menu API, is stored
        /// with reservations and is passed to eoSampleMenu as "restrID".
        /// </summary>
        string cID;
        /// <summary>
        /// Value of the "comptype" extra, stored as pptyType on each reservation row.
        /// </summary>
        string conType;
        /// <summary>
        /// Copied from the listing's subSubCategory in OnCreate; chkMenu calls Replace on it, so it
        /// must be set before chkMenu runs.
        /// </summary>
        string type;
        /// <summary>
        /// Set by chkMenu to whether at least one menu entry was copied into sampleMenuList.
        /// </summary>
        bool availSampleMenu = false;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initializes the mobile services client library for this platform before any table
            // insert or API call made later in this activity.
            CurrentPlatform.Init();

            SetContentView(Resource.Layout.sightSeeing);

            // Both extras come from the calling list page; cID must match an ID in
            // TravelList._sightList for the lookup below to find anything.
            cID = Intent.GetStringExtra("compid");
            conType = Intent.GetStringExtra("comptype");

            string HeadingNameFromDetViewPage = Intent.GetStringExtra("Heading");
            Title = HeadingNameFromDetViewPage;

            actionBarHandler _actionBarHandler = new actionBarHandler(this);

            // Indeterminate spinner using the shared loading title and text from activitySpinner.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            resumeService _resumeService = new resumeService(this);
            _resumeService.onCreate();

            checkInternet ci = new checkInternet();

            // Everything below needs the listing data and network images; without a connection the
            // page only hides the spinner and shows the connectivity message.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                TextView txtRestName = FindViewById<TextView>(Resource.Id.txtRestName);
                TextView tvLocation = FindViewById<TextView>(Resource.Id.txtLocation);
                TextView tvTime = FindViewById<TextView>(Resource.Id.txtTime);
                TextView tvDesc = FindViewById<TextView>(Resource.Id.txtDescription);
                TextView tvCallName = FindViewById<TextView>(Resource.Id.txtCuisines);
                TextView tvphone = FindViewById<TextView>(Resource.Id.txtPhone);
                TextView tvArea = FindViewById<TextView>(Resource.Id.txtWebsite);
                TextView tvWebsite = FindViewById<TextView>(Resource.Id.txtOnlineEnquiry);

                // Matches by comparing strings, so a listing whose ID is 42 is found when the
                // "compid" extra is "42".
                SightSeeingViewList = TravelList._sightList.Where(x => x.ID.ToString() == cID).ToList();
                // Indexing with 0 needs at least one match; all later handlers close over this
                // listing.
                Travel_Agent tmr = SightSeeingViewList[0];

                adBannerHandler _adBannerHandler = new adBannerHandler();
                // The name is cleaned with stripADTxt and then read back from the TextView, so the
                // call row, the enquiry email, the reservation and the menu extra all use the
                // cleaned name.
                txtRestName.Text = _adBannerHandler.stripADTxt(tmr.company_Name);
                // Adds a space and the name after whatever text the layout already gives this
                // view.
                tvCallName.Text = tvCallName.Text + " " + txtRestName.Text;

                tvCallName.SetTextColor(Constants.telNoBackColor);
                tvphone.SetTextColor(Constants.telNoBackColor);

                // Area, location, hours and description pass through stripTags. The website text
                // is left as it is, because it is used as a URL later.
                tvArea.Text = _adBannerHandler.stripTags(tmr.contentArea);
                tvWebsite.Text = tmr.contentWeb;
                tvLocation.Text = _adBannerHandler.stripTags(tmr.contentLocation);
                string WebTimings = "";
                // Hours go through castconvert first and then stripTags, in that order.
                WebTimings = _adBannerHandler.castconvert(tmr.contentHours);
                WebTimings = _adBannerHandler.stripTags(WebTimings);
                tvTime.Text = WebTimings;

                tvDesc.Text = _adBannerHandler.stripTags(tmr.contentDescription);
                type = tmr.subSubCategory;

                // Only the file name of contentimage is kept. For example, "uploads/tour.jpg"
                // becomes "/images/AppTravelTours/tour.jpg". A null or empty file name leaves just
                // the folder prefix, which selects the fallback icon below.
                string toAppend = System.IO.Path.GetFileName(tmr.contentimage);
                string imageName = "/images/AppTravelTours/" + toAppend;

                ImageView RestroDetImg = FindViewById<ImageView>(Resource.Id.RestroDetImg);
                if (imageName != "/images/AppTravelTours/")
                {
                    RestroDetImg.SetUrlDrawable(splashActivity.fileServerURL + imageName);
                }
                else if (imageName == "/images/AppTravelTours/")
                {
                    RestroDetImg.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                // Low-density but large screens get a fixed 400 px height. A 800x1280 screen at
                // density 1.0 takes this branch, while 1080x1920 at density 3.0 falls to the 200
                // px maximum height.
                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    RestroDetImg.LayoutParameters.Height = 400;
                    RestroDetImg.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    RestroDetImg.SetMaxHeight(200);
                    RestroDetImg.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                //start - get banner ad
                string BanOnAdImg = tmr.adimage;
                string BanOnAdURL = tmr.AdvtImage_Link;
                // The listing's ad image and link go to showAdBanner, which either shows the
                // banner or collapses it.
                showAdBanner(BanOnAdImg, BanOnAdURL);
                //end - get banner ad

                //start - check call info or not
                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                // The phone row gets its resting colour here; the touch handler restores this same
                // colour when the finger is lifted.
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // On Down the row turns green. On Up it goes back to its colour and starts
                // ACTION_VIEW with a tel: URI, which opens the dialer with contentTelNo instead of
                // placing the call directly.
                trPhone.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                };
                // Parent table for the website, enquiry, sample menu rows; rows with no data are
                // removed from it.
                TableLayout hotadTbl = FindViewById<TableLayout>(Resource.Id.hotadTbl);
                //end - check call info or not

                //start - check website info or not
                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trwebsite);
                // An empty or null website removes the whole row, so it cannot be tapped.
                if ((tvWebsite.Text == "") || (tvWebsite.Text == null))
                {
                    hotadTbl.RemoveView(trwebsite);
                }
                else
                {
                    // The visible text is cleared, but the row stays; the touch handler reads the
                    // URL from tmr.contentWeb, not from the TextView.
                    tvWebsite.Text = "";
                    trwebsite.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Color.Transparent);
                            Intent i = new Intent();
                            i.SetClass(this, typeof(advtWebBrowser));
                            // The row opens advtWebBrowser with the listing URL in the "url"
                            // extra.
                            i.AddFlags(ActivityFlags.NewTask);
                            i.PutExtra("url", tmr.contentWeb);
                            StartActivity(i);
                        }
                    };
                }
                //end - check website info or not

                //start - online enquiry form
                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                // The listing's email is both the enquiry recipient and the ContentEmail stored
                // with the reservation.
                string dbEmail = tmr.contentEmail;
                
                // Only an empty string removes the enquiry row; any other value makes the row
                // tappable.
                if (dbEmail != "")
                {
                    trOnlineEnquiry.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Transparent);

                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            // A new form layout is inflated on every release of the row, so each
                            // opening starts with empty fields and fresh spinners.
                            View viewlayout = this.LayoutInflater.Inflate(Resource.Layout.onlineEnquiryForm, null);

                            LinearLayout onlineEnquiryLyt = viewlayout.FindViewById<LinearLayout>(Resource.Id.onlineEnquiryLyt);
                            // The integer division runs first. A width of 1080 px gives 1080/100 =
                            // 10, then 10*80 = 800, and 800.5 truncates to 800, about 80% of the
                            // screen.
                            onlineEnquiryLyt.LayoutParameters.Width = (int)((widthInPx / 100) * 80 + 0.5f);

                            EditText txtFirstName = viewlayout.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtPhone = viewlayout.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = viewlayout.FindViewById<EditText>(Resource.Id.txtEmail);
                            DatePicker txtDate = viewlayout.FindViewById<DatePicker>(Resource.Id.tpDate);
                            Spinner ddlday = viewlayout.FindViewById<Spinner>(Resource.Id.ddlday);
                            EditText txtcomments = viewlayout.FindViewById<EditText>(Resource.Id.txtcomments);
                            Spinner ddlTime = viewlayout.FindViewById<Spinner>(Resource.Id.tpTime);

                            // 27 half-hour time slots from 10:00 AM to 11:00 PM, shown in the time
                            // spinner and sent as the reservation time.
                            string[] choiceTime = {"10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM",
                                                      "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", 
                                                      "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", 
                                                      "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", 
                                                      "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", 
                                                      "09:00 PM", "09:30 PM", "10:00 PM", "10:30 PM", "11:00 PM"};

                            ArrayAdapter<string> adapterTime = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, choiceTime);
                            ddlTime.Adapter = adapterTime;
                            ddlTime.Prompt = "Time";

                            // Day names shown in the day spinner; the chosen one is stored as
                            // resDate on the reservation.
                            string[] days = {"Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday"};

                            ArrayAdapter<string> adapterDay = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, days);
                            ddlday.Adapter = adapterDay;
                            ddlday.Prompt = "Day";

                            // Declared once per opening of the form and captured by the SUBMIT
                            // handler. The name and phone checks only ever set their flag to true,
                            // while the email check sets its flag in both branches.
                            bool validFirstName = false, validPhone = false, validEmail = false;
                            builder.SetPositiveButton("SUBMIT", (s, a) =>
                            {
                                // Each typed value is HTML-encoded before it goes into the table,
                                // so markup entered in the form shows as text. The "?? """ guards
                                // keep a null Text from reaching HtmlEncode.
                                string emailbody = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                   "<tr><td colspan='2' align='left'></td></tr>" +
                                    "<tr><td colspan='2' align='left'>Travel and Tourism Enquiry through dalteren.com.</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td>" +
                                    "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(((Android.Widget.TextView)txtFirstName).Text ?? "") + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td>" +
                                    "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(((Android.Widget.TextView)txtEmail).Text ?? "") + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td>" +
                                    "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(((Android.Widget.TextView)txtPhone).Text ?? "") + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td>" +
                                    "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(ddlTime.SelectedItem.ToString()) + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td>" +
                                    "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(ddlday.SelectedItem.ToString()) + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td>" +
                                    "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(((Android.Widget.TextView)txtcomments).Text ?? "") + "</td></tr>" +
                                    "</table>";

                                // Messages build up one per line. An empty name plus a malformed
                                // email gives "Name is required\r\nInvalid Email Address\r\n".
                                string errStr = "";
                                if (((Android.Widget.TextView)txtFirstName).Text.Length > 0)
                                    validFirstName = true;
                                else
                                    errStr += "Name is required" + "\r\n";

                                if (((Android.Widget.TextView)txtPhone).Text.Length > 0)
                                    validPhone = true;
                                else
                                    errStr += "Phone is required" + "\r\n";

                                if (((Android.Widget.TextView)txtEmail).Text.Length > 0)
                                {
                                    Regex validateEmailRegex = new Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$");
                                    bool validEmailAddress = validateEmailRegex.Match(((Android.Widget.TextView)txtEmail).Text).Success;
                                    if (!validEmailAddress)
                                    {
                                        validEmail = false;
                                        errStr += "Invalid Email Address" + "\r\n";
                                    }
                                    else
                                        validEmail = true;
                                }
                                else
                                    errStr += "Email is required" + "\r\n";


                                // Sending and storing happen only when the name, phone and email
                                // all pass.
                                if (validFirstName == true && validPhone == true && validEmail == true)
                                {
                                        // Passes the listing email, a "Reservation from" line with
                                        // the customer name, the HTML body, status texts, the
                                        // customer's email and name, and the cleaned listing name.
                                        new emailAsyncClass(this, dbEmail, "Reservation from " + ((Android.Widget.TextView)txtFirstName).Text, emailbody, "Sent!", "Sending..",
                                            ((Android.Widget.TextView)txtEmail).Text, "Your Enquiry", ((Android.Widget.TextView)txtFirstName).Text, txtRestName.Text, "", "");

                                        // The selected day is stored as resDate and the time slot
                                        // as resTime, with fromMobile true. insertReservation is
                                        // async void, so this call returns before the insert
                                        // finishes.
                                        this.insertReservation(this.conType, this.cID, txtRestName.Text, dbEmail,
                                                   ((Android.Widget.TextView)txtFirstName).Text, ((Android.Widget.TextView)txtEmail).Text,
                                                   ((Android.Widget.TextView)txtPhone).Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString(), true);

                                        // Closes the enquiry form once the email and the insert
                                        // have been started.
                                        dialog.Cancel();
                                }
                                else
                                {
                                    // Shows the collected messages followed by "Unable to send.";
                                    // pressing OK shows the enquiry dialog again.
                                    new AlertDialog.Builder(this).SetPositiveButton("OK", (sender1, args) =>
                                    {
                                        dialog.Show();
                                    })
                                                .SetMessage(errStr + "\r\nUnable to send.").Show();
                                    dialog.Show();
                                }

                            });

                            // CANCEL only closes the dialog; nothing is sent or stored.
                            builder.SetNegativeButton("CANCEL", (s, a) => { });
                            builder.SetTitle("ONLINE ENQUIRY");
                            builder.SetView(viewlayout);

                            // Assigned to the field before Show, so the SUBMIT handler can reach
                            // it through dialog.
                            dialog = builder.Create();
                            dialog.Show();
                        }
                    };
                }
                else
                {
                    hotadTbl.RemoveView(trOnlineEnquiry);
                }
                //end - online enquiry form

                chkMenu(hotadTbl, txtRestName.Text);

                //start - get distance
                DisplayMetrics metrics1 = Resources.DisplayMetrics;
                // Screen width is read again here to size the two buttons below.
                int widthInPx1 = metrics1.WidthPixels;
                int heightInPx1 = metrics1.HeightPixels;
                float displayDensity1 = Resources.DisplayMetrics.Density;

                // Same resource id as hotadTbl, so the distance row is removed from the same
                // table.
                TableLayout hotad = FindViewById<TableLayout>(Resource.Id.hotadTbl);
                TableRow trdistance = FindViewById<TableRow>(Resource.Id.trdistance);

                Button btnMap = ((Button)FindViewById(Resource.Id.btnMap));
                Button btnContactEmail = ((Button)FindViewById(Resource.Id.btnContactEmail));

                // Each button gets half the screen minus 15 px. A 1080 px screen gives 540 - 15 =
                // 525 px per button.
                int widthforbtn = (widthInPx1 / 2) - 15;
                gradientBG gbg = new gradientBG();
                // Both buttons get the same curved gradient background from gbg, built with
                // ToPBottom and 10.
                btnMap.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10));
                btnContactEmail.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10));
                btnContactEmail.LayoutParameters.Width = widthforbtn;
                btnMap.LayoutParameters.Width = widthforbtn;

                // Built from the listing coordinates; its result decides both the distance row and
                // whether the map can open.
                calculateDistance cd = new calculateDistance(tmr.loclat, tmr.loclong);
                // An intDistance result of 1111 removes the distance row; any other result shows
                // strDistance in it.
                if (cd.intDistance() == 1111)
                {
                    hotad.RemoveView(trdistance);
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.txtdistance).SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                //map click
                btnContactEmail.Click += (e, o) =>
                {
                    // btnContactEmail opens the map. The name and coordinates are written to
                    // mapView's static fields before the activity starts.
                    if (cd.availMap() == true)
                    {
                        string restName = FindViewById<TextView>(Resource.Id.txtRestName).Text;
                        mapView.mapName = restName;
                        mapView.nlati = tmr.loclat;
                        mapView.nlongi = tmr.loclong;
                        StartActivity(typeof(mapView));
                    }
                    else
                    {
                        // When availMap is false, only an alert appears and no activity starts.
                        new AlertDialog.Builder(this).SetPositiveButton("OK", (sender1, args) =>
                        {
                        })
                                            .SetMessage("Sorry! Map currently not available.").Show();
                    }
                };

                //share click
                btnMap.Click += (e, o) =>
                {
                    // btnMap builds a new share dialog on every click, with fresh handlers
                    // attached to that layout's buttons.
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    View layout = this.LayoutInflater.Inflate(Resource.Layout.shareCheckinView, null);

                    LinearLayout shareWhatSLyt = layout.FindViewById<LinearLayout>(Resource.Id.shareWhatSLyt);
                    Button btnTwitter = layout.FindViewById<Button>(Resource.Id.btnTwitter);
                    Button btnFaceBook = layout.FindViewById<Button>(Resource.Id.btnFaceBook);
                    Button btnMail = layout.FindViewById<Button>(Resource.Id.btnMail);
                    Button btnWhatsApp = layout.FindViewById<Button>(Resource.Id.btnWhatsApp);

                    // Looked up on the activity, not on the dialog layout, so this is the header
                    // image shown on the page.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.RestroDetImg);
                    string nameCheckout = tmr.company_Name;
                    shareController sc = new shareController();
                    
                    btnTwitter.Click += (e1, o1) =>
                    {
                        // Twitter and Facebook only show "Coming Soon" through the checkInternet
                        // instance.
                        ci.showMsg(this, "Coming Soon");
                    };

                    btnFaceBook.Click += (e2, o2) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    btnMail.Click += (e3, o3) =>
                    {
                        // Email sharing gets the raw company name and the header image view.
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };

                    btnWhatsApp.Click += (e4, o4) =>
                    {
                        // WhatsApp sharing gets only the raw company name.
                        sc.shareinWhatssApp(this, nameCheckout);
                    };

                    builder.SetView(layout);
                    builder.Show();
                };

                //end - get distance

                _progDialog.Hide();
            }
            else
            {
                // Offline path: the spinner is hidden and the connectivity message is shown; no
                // views are filled.
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Builds one reservation row from the enquiry values and inserts it through the mobile
        /// service table. It is async void, so callers cannot await it or see its errors.
        /// </summary>
        private async void insertReservation(string conType, string restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime, bool mobclient)
        {
            TravelAgent_Reservation item = new TravelAgent_Reservation
            {
                pptyType = conType,
                ContentId = restid,
                ContentName = restName,
                ContentEmail = restEmail,
                cusFirstName = cusFirstName,
                cusEmail = cusEmail,
                cusPhone = cusPhone,
                resDate = resDate,
                resTime = resTime,
                fromMobile = mobclient
            };

            try
            {
                // Any exception from the insert is only logged under the "sightseeingview" tag;
                // the user is not told.
                await splashActivity.MobileService.GetTable<TravelAgent_Reservation>().InsertAsync(item);
            }
            catch (System.Exception ex)
            {
                Log.Error("sightseeingview", ex.Message);
            }
        }

        /// <summary>
        /// Posts section, cID and the escaped type to the "samplemenuapiairlinetravelrent" API and
        /// copies the result into sampleMenuList. It then makes the menu row tappable or removes it
        /// from tl. OnCreate does not await it, so the spinner is hidden before the request
        /// completes.
        /// </summary>
        private async void chkMenu(TableLayout tl, string restrName)
        {
            //start - check sample menu json
            var para = new Dictionary<string, string>
                {
                    {
                        "section", 
                        "Travel and tours"
                    },
                    {
                        "compid", 
                        cID
                    },
                    {
                        "contype", 
                        type.Replace("'", "''")
                    }
                };

            // type has each single quote doubled before sending, so "Kid's" goes out as "Kid''s".
            IEnumerable<t_mas_Travel_agent_SERVICES_MENU_json> SampleMenuResult;
            try
            {
                SampleMenuResult = await splashActivity.MobileService
                                .InvokeApiAsync<IEnumerable<t_mas_Travel_agent_SERVICES_MENU_json>>
                                ("samplemenuapiairlinetravelrent", HttpMethod.Post, para);
            }
            catch (System.Exception ex)
            {
                Log.Error("sightseeingview", ex.Message);
                // A failed call is logged and treated as an empty result, which leads to the menu
                // row being removed.
                SampleMenuResult = new List<t_mas_Travel_agent_SERVICES_MENU_json>();
            }

            sampleMenuList = new List<t_mas_Travel_agent_SERVICES_MENU>();

            // Copies each JSON entry field by field. If an entry throws, the loop stops, and the
            // entries already copied are kept.
            for (int i = 0; i < SampleMenuResult.Count(); i++)
            {
                try
                {
                    t_mas_Travel_agent_SERVICES_MENU tmp = new t_mas_Travel_agent_SERVICES_MENU();
                    tmp.id = SampleMenuResult.ElementAt(i).id;
                    tmp.contentID = SampleMenuResult.ElementAt(i).contentID;
                    tmp.type = SampleMenuResult.ElementAt(i).type;
                    tmp.services = SampleMenuResult.ElementAt(i).services;
                    tmp.servicePriority = SampleMenuResult.ElementAt(i).servicePriority;
                    tmp.serviceTitle = SampleMenuResult.ElementAt(i).serviceTitle;
                    sampleMenuList.Add(tmp);
                }
                catch
                {
                    break;
                }
            }

            // availSampleMenu is true exactly when sampleMenuList ends up with at least one entry.
            if (sampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);

            if (availSampleMenu)
            {
                // On Down the row turns yellow. On Up it starts loadingAsyncClass and opens
                // eoSampleMenu with the listing id, the name and the "Travel" type.
                trSampleMenu.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Transparent);
                        Intent p = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        p.SetClass(this, typeof(eoSampleMenu));
                        p.AddFlags(ActivityFlags.NewTask);
                        p.PutExtra("restrID", cID);
                        p.PutExtra("restrName", restrName);
                        p.PutExtra("eoType", "Travel");
                        StartActivity(p);
                    }
                };
            }
            else
            {
                // With no menu entries, the row is taken out of the table passed in, which is
                // hotadTbl from OnCreate.
                tl.RemoveView(trSampleMenu);
            }
            //end - check sample menu json
        }

        /// <summary>
        /// Shows the listing's ad banner from the file server, or collapses it when there is no
        /// banner file name. It adds a click handler only when a link URL is given.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            //start - ad banner
            string toAppend = System.IO.Path.GetFileName(bannerPath);
            // Same rule as the header image: only the file name is kept, and a null or empty name
            // leaves only the folder prefix.
            string imageName = "/images/AppTravelTours/" + toAppend;
            ImageView BanOnAdImg = FindViewById<ImageView>(Resource.Id.BanOnAdImg);
            if (imageName != "/images/AppTravelTours/")
            {
                BanOnAdImg.SetUrlDrawable(splashActivity.fileServerURL + imageName);
                DisplayMetrics metrics = Resources.DisplayMetrics;
                int BwidthInDp = metrics.WidthPixels;
                int BheightInDp = metrics.HeightPixels;
                float BdisplayDensity = Resources.DisplayMetrics.Density;
                // Same density and size rule as the header image: a fixed 400 px height, or a 200
                // px maximum height.
                if (BdisplayDensity < 1.5 && BwidthInDp >= 700 && BheightInDp >= 950)
                {
                    BanOnAdImg.LayoutParameters.Height = 400;
                    BanOnAdImg.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    BanOnAdImg.SetMaxHeight(200);
                    BanOnAdImg.SetScaleType(ImageView.ScaleType.CenterCrop); 
                }
            }
            else if (imageName == "/images/AppTravelTours/")
            {
                // With no banner, both the image and its containing layout are set to zero height,
                // so they take no space.
                BanOnAdImg.LayoutParameters.Height = 0;
                FindViewById<LinearLayout>(Resource.Id.BanOnAdLyt).LayoutParameters.Height = 0;
            }

            // A banner with no link gets no click handler.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                BanOnAdImg.Click += (e, o) =>
                {
                    Intent i = new Intent();
                    i.SetClass(this, typeof(advtWebBrowser));
                    i.AddFlags(ActivityFlags.NewTask);
                    i.PutExtra("url", bannerLinkURL);
                    StartActivity(i);
                };
            }
            //end - ad banner
        }

        /// <summary>
        /// Each lifecycle override calls the base method first and then forwards to a new
        /// resumeService bound to this activity.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onStop();
        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onResume();
        }

        public override void OnBackPressed()
        {
            // After the base back handling and resumeService.onBack, TravelList is started again
            // instead of relying only on the back stack.
            base.OnBackPressed();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onBack();

            Intent i = new Intent();
            // Both listCount counters are set to 0 before TravelList starts.
            listCount.startCount = 0;
            listCount.endCount = 0;
            i.SetClass(this, typeof(TravelList));
            i.AddFlags(ActivityFlags.NewTask);
            // Empty search area, cuisine and alpha extras are passed to TravelList.
            i.PutExtra("searchArea", "");
            i.PutExtra("searchCuisine", "");
            i.PutExtra("searchAlpha", "");
            StartActivity(i);
        }
    }

    /// <summary>
    /// Plain copy of one menu entry, filled by chkMenu and kept in the static sampleMenuList.
    /// </summary>
    public class t_mas_Travel_agent_SERVICES_MENU
    {
        public string id { get; set; }
        public string contentID { get; set; }
        public string type { get; set; }
        public string services { get; set; }
        /// <summary>
        /// Priority is a number here and in the JSON type, so the copy needs no conversion.
        /// </summary>
        public int servicePriority { get; set; }
        public string serviceTitle { get; set; }
    }

    /// <summary>
    /// The DataMember names give the JSON property names each value is read from in the menu API
    /// response.
    /// </summary>
    [DataContract(Name = "samplemenuapiairlinetravelrent")]
    public class t_mas_Travel_agent_SERVICES_MENU_json
    {
        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }

        [DataMember(Name = "servicePriority")]
        public int servicePriority { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }
    }
}
