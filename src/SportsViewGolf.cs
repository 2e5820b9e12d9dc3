/*
 * Shows the detail screen for one golf or sports club and lets the user act on it. OnCreate reads
 * a content id and type from the intent and picks the matching record from
 * SportsClubList._azureList. It fills the text views, removes table rows whose data is empty and
 * attaches touch handlers to the rest for the website, a phone call, a tee-time request and the
 * sample menu. The tee-time form sends an e-mail through emailAsyncClass and stores a row through
 * insertReservation, while chkMenu asynchronously fetches service items from the
 * "generalservicesapi" endpoint into the static sampleMenuList. showAdBanner handles the banner
 * image, the lifecycle overrides forward to resumeService, and pressing back reopens the club list
 * with its static filters reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Android.Locations;
using Android.Net;

using System.Net.Http;

using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Android.Views.InputMethods;

using UrlImageViewHelper;

using System.Security.Cryptography.X509Certificates;

using Microsoft.WindowsAzure.MobileServices;
using Android.Graphics.Drawables;
using Android.Preferences;


namespace mitaVo
{
    /// <summary>
    /// One service or menu item for a club, copied field by field in chkMenu from a
    /// T_MAS_FURNITURES_MENU_JSON entry: restrID becomes contentid, contype becomes contentType,
    /// each menuX property becomes the matching serviceX property, and menuItemPriority becomes
    /// serviceitempriority.
    /// </summary>
    public class t_mas_sports_SERVICES_MENU
    {
        public string ID { get; set; }
        public int contentid { get; set; }
        public string contentType { get; set; }
        public string serviceTitle { get; set; }
        public string serviceName { get; set; }
        public string servicePrice { get; set; }
        public int priority { get; set; }
        public string serviceDesc { get; set; }
        public string serviceSecDesc { get; set; }
        public string serviceType { get; set; }
        public int serviceTypePriority { get; set; }
        public int serviceitempriority { get; set; }
    }

    /// <summary>
    /// Locked to portrait. The label is a single space, and the visible title is set from the
    /// content type in OnCreate.
    /// </summary>
    [Activity(Label = " ", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SportsViewGolf : Activity
    {
        private ProgressDialog _progDialog;
        /// <summary>
        /// Records from the cached club list that match this screen's id and type. OnCreate only
        /// ever reads the first one.
        /// </summary>
        List<sports> sportsViewList = new List<sports>();

        /// <summary>
        /// Static, so the last fetched menu outlives this activity instance. Every chkMenu call
        /// replaces it with a new list.
        /// </summary>
        public static List<t_mas_sports_SERVICES_MENU> sampleMenuList;

        /// <summary>
        /// The tee-time dialog currently on screen. It is reassigned each time the tee-time row is
        /// released, and the SUBMIT handler uses it to close or reopen the form.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// cID and contype come from the "contentID" and "passcontentType" intent extras. They
        /// filter the record, go into the menu request and the reservation, and are passed on to
        /// the menu and list screens.
        /// </summary>
        private string cID;
        private string contype;

        /// <summary>
        /// Set by chkMenu according to whether any menu items were copied. It decides whether the
        /// sample-menu row stays.
        /// </summary>
        private bool availSampleMenu;

        private string phoneNo;

        /***********
         * EDITED SPORTS V1
         * *********/

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initialises the Azure Mobile Services client platform support before MobileService
            // is used by chkMenu and insertReservation.
            CurrentPlatform.Init();
	    	SetContentView(Resource.Layout.SportsView);

            cID = Intent.GetStringExtra("contentID");
            contype = Intent.GetStringExtra("passcontentType");
            Title = contype;

            new actionBarHandler(this);
            // The spinner is shown before the connectivity check and hidden at the end of both
            // branches below.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);


            new resumeService(this).onCreate();
            var ci = new checkInternet();
            // Without a connection nothing is bound, and the else branch only shows the internet
            // message.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                TextView txtRestName = FindViewById<TextView>(Resource.Id.txtRestName);
                TextView txtLocation = FindViewById<TextView>(Resource.Id.txt1);
                TextView txtTiming = FindViewById<TextView>(Resource.Id.txtTiming);
                TextView txtService = FindViewById<TextView>(Resource.Id.txtService);
                TextView txtTel = FindViewById<TextView>(Resource.Id.txtTel);
                TextView lblTel = FindViewById<TextView>(Resource.Id.lblTel);
                TextView txtFacilities = FindViewById<TextView>(Resource.Id.txtFacilities);
                TextView txtCertificates = FindViewById<TextView>(Resource.Id.txtCertificates);
                TextView txtSpecialities = FindViewById<TextView>(Resource.Id.txtSpecialities);

                // Compares contentID as a string against the extra and keeps only verified
                // mobile-client records of the same content type. At least one record must match,
                // since the next line reads index 0 without checking the count.
                sportsViewList = SportsClubList._azureList.Where(x => x.contentID.ToString() == cID && x.IsVerified == true && x.IsMobClient == true && x.contentType == contype.ToString()).ToList();

                sports tmr = sportsViewList[0];

                //Bind Function
                adBannerHandler abh = new adBannerHandler();
                // stripADTxt cleans the name and stripTags cleans the other fields, so markup in
                // the stored values is removed before display.
                txtRestName.Text = abh.stripADTxt(tmr.contentName);
                // Appends the cleaned club name to the label's layout text. On large low-density
                // screens this text is later replaced by the phone number.
                lblTel.Text = lblTel.Text + " " + txtRestName.Text;
                lblTel.SetTextColor(Constants.telNoBackColor);

                txtTel.SetTextColor(Constants.telNoBackColor);

                txtService.Text = abh.stripTags(tmr.contentArea);
                txtFacilities.Text = tmr.contentwebsite;
                txtLocation.Text = abh.stripTags(tmr.contentLocation);
                string strTiming = "";
                // Hours go through castconvert first and then have their tags stripped, and that
                // final string is what is displayed.
                strTiming = abh.castconvert(tmr.contentHours);
                strTiming = abh.stripTags(strTiming);
                txtTiming.Text = strTiming;
                txtCertificates.Text = abh.stripTags(tmr.contentDescription);



                // Only the file name of the stored image URL is kept and placed under
                // /images/AppSports/ on the file server. If the URL yields no file name, for
                // example when it is empty or ends in a slash, the path equals the bare folder and
                // the generic detail icon is loaded instead.
                string imageName = System.IO.Path.GetFileName(tmr.contentImageURL);
                string imagePath = "/images/AppSports/" + imageName;
                ImageView imgGenDetail = FindViewById<ImageView>(Resource.Id.imgGenDetail);
                if (imagePath != "/images/AppSports/")
                {
                    imgGenDetail.SetUrlDrawable(splashActivity.fileServerURL + imagePath);
                }
                else if (imagePath == "/images/AppSports/")
                {
                    imgGenDetail.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                //Check Display Metrics
                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;

                float displayDensity = this.Resources.DisplayMetrics.Density;

                // Large screens at low density get a fixed 400-pixel image and show the phone
                // number in the label. For example, density 1.0 at 800x1280 takes this branch,
                // while density 2.0 at 1080x1920 falls to the 200-pixel maximum below.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    imgGenDetail.LayoutParameters.Height = 400;
                    imgGenDetail.SetScaleType(ImageView.ScaleType.CenterCrop);
                    lblTel.Text = abh.stripTags(tmr.contentTelNo);
                }
                else
                {
                    imgGenDetail.SetMaxHeight(200);

                    imgGenDetail.SetScaleType(ImageView.ScaleType.CenterCrop);
                }


                /***END***/

                //Add Banner
                showAdBanner(tmr.bannerImage, tmr.bannerLinkURL);

                //Layout Declare
                TableLayout tlRestnDetail = FindViewById<TableLayout>(Resource.Id.tlRestnDetail);
                TableRow trTimings = FindViewById<TableRow>(Resource.Id.trTimings);
                TableRow trService = FindViewById<TableRow>(Resource.Id.trService);
                TableRow trFacilities = FindViewById<TableRow>(Resource.Id.trFacilities);

                // These three rows are removed unconditionally, so their text views are filled
                // above but never shown.
                tlRestnDetail.RemoveView(trFacilities);
                tlRestnDetail.RemoveView(trTimings);
                tlRestnDetail.RemoveView(trService);

                //Close Table Row
                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trwebsite);
                // An empty or null website removes its row. Otherwise the visible text is cleared
                // and the row itself acts as the link.
                if (txtFacilities.Text == "" || txtFacilities.Text == null)
                {
                    tlRestnDetail.RemoveView(trwebsite);
                }
                else
                {
                    txtFacilities.Text = "";
                    // Down highlights the row green. Up restores it and opens the stored URL in
                    // advtWebBrowser as a new task.
                    trwebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent browserIntent = new Intent();
                            browserIntent.SetClass(this, typeof(advtWebBrowser));
                            browserIntent.AddFlags(ActivityFlags.NewTask);
                            browserIntent.PutExtra("url", tmr.contentwebsite);
                            StartActivity(browserIntent);
                        }
                    };
                }

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                // phoneNo holds the raw number, and only an exact empty string removes the call
                // row.
                phoneNo = tmr.contentTelNo;
                // The call row uses callBackColor as its resting colour, and the Up branch returns
                // it to that colour rather than to transparent.
                trPhone.SetBackgroundColor(Constants.callBackColor);
                if (phoneNo == "") { tlRestnDetail.RemoveView(trPhone); }
                else
                {

                    trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {

                            trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {

                            trPhone.SetBackgroundColor(Constants.callBackColor);

                            // Builds a tel: URI and starts ACTION_VIEW with it, which opens the
                            // dialer with the number filled in instead of placing the call
                            // directly.
                            Android.Net.Uri number = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                            Intent callIntent = new Intent(Intent.ActionView, number);
                            StartActivity(callIntent);
                        }
                    };
                }


                //Sample Menu
                chkMenu(tlRestnDetail, txtRestName.Text);


                //Email
                string dbEmail = tmr.contentEmail;
                TableRow trTeeTime = FindViewById<TableRow>(Resource.Id.trTeeTime);
                // The tee-time request is delivered by e-mail to the club's address, so an empty
                // address removes the row.
                if (dbEmail != "")
                {
                    trTeeTime.Touch += delegate(object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {

                            trTeeTime.SetBackgroundColor(Android.Graphics.Color.Green);                            
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {

                            trTeeTime.SetBackgroundColor(Android.Graphics.Color.Transparent);
                                    

                            AlertDialog.Builder builder = new AlertDialog.Builder(this);

                            // The form is inflated again on every release, so each tap starts with
                            // empty fields and new spinner adapters.
                            var teeTimeView = LayoutInflater.Inflate(Resource.Layout.SportsGolfCheckoutTemplate, null);

                            LinearLayout lytfooterL = teeTimeView.FindViewById<LinearLayout>(Resource.Id.lytfooterL);
                            // widthInPx / 100 is integer division, so the width is first truncated
                            // to whole hundreds before taking 80 parts: 720 px gives 7 * 80 = 560,
                            // and 1080 px gives 10 * 80 = 800. Adding 0.5f and casting leaves that
                            // whole number unchanged.
                            lytfooterL.LayoutParameters.Width = (int)(widthInPx / 100 * 80 + 0.5f);

                            EditText txtFirstName = teeTimeView.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtPhone = teeTimeView.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = teeTimeView.FindViewById<EditText>(Resource.Id.txtEmail);
                            Spinner ddlTime = teeTimeView.FindViewById<Spinner>(Resource.Id.ddlTime);

                            Spinner ddlTeeTimeDay = teeTimeView.FindViewById<Spinner>(Resource.Id.ddlTeeTimeDay);
                            DatePicker dptee = teeTimeView.FindViewById<DatePicker>(Resource.Id.dptee);


                            // Fixed half-hour slots from 08:00 AM to 09:00 PM, 27 entries in
                            // total. The selected string is copied verbatim into the e-mail and
                            // the reservation.
                            string[] items = new string[] { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM","01:30PM","02:00 PM","02:30 PM","03:00 PM","03:30 PM","04:00 PM","04:30 PM","05:00 PM","05:30 PM","06:00 PM","06:30 PM","07:00 PM","07:30 PM","08:00 PM","08:30 PM","09:00 PM" };
                            ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, items);
                            ddlTime.Adapter = adapter;
                            ddlTime.Prompt = "Time";

                            // The weekday is chosen separately from the DatePicker date. Both go
                            // into the message, but only the weekday name is stored by
                            // insertReservation as resDate.
                            string[] teedaytime = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
                            ArrayAdapter<string> teeday = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, teedaytime);
                            ddlTeeTimeDay.Adapter = teeday;
                            ddlTeeTimeDay.Prompt = "Day";

                            // Declared outside the SUBMIT handler, so a flag set true in one
                            // submission stays true for later submissions from the same dialog.
                            bool validFirstName = false;
                            bool validPhone = false;
                            bool validEmail = false;

                            builder.SetPositiveButton("SUBMIT", delegate
                            {
                                // An HTML table built from the raw field text. DatePicker.Month is
                                // zero-based, hence the + 1, and the date is written in
                                // day/month/year order.
                                string strMessage = "<table cellpadding='0' cellspacing='5' border='0'><tr><td colspan='2' align='left'></td></tr>" +
                                                              "<tr><td colspan='2' align='left'>Request to Reserve Tee Time</td></tr>" +
                                                              "<tr><td colspan='2' align='left'></td></tr>" +
                                                              "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + txtFirstName.Text + "</td></tr>" +
                                                              "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + txtEmail.Text + "</td></tr>" +
                                                              "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + txtPhone.Text + "</td></tr>" +
                                                              "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>" +
                                                              "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlTeeTimeDay.SelectedItem.ToString() + "</td></tr>" +
                                                              "<tr><td align='left' style='font-weight:bold;'>Date:&nbsp;</td><td align='left'>" + dptee.DayOfMonth.ToString() + "/" + (dptee.Month + 1).ToString() + "/" + dptee.Year.ToString() + "</td></tr>" +
                                                              "</table>";

                                // Each missing or invalid field adds one CRLF-terminated line, so
                                // the error dialog lists every problem at once.
                                string validationmessage = "";
                                if (txtFirstName.Text.Length != 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    validationmessage += "Name is required\r\n";
                                }

                                if (txtPhone.Text.Length != 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    validationmessage += "Phone is required\r\n";
                                }

                                if (txtEmail.Text.Length != 0)
                                {
                                    string emailregepx = @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$";
                                    if (!Regex.Match(txtEmail.Text, emailregepx).Success)
                                    {
                                        validEmail = false;
                                        validationmessage += "Invalid Email Address\r\n";
                                    }
                                    else
                                    {
                                        validEmail = true;
                                    }
                                }
                                else
                                {
                                    validationmessage += "Email is required\r\n";
                                }

                                // The e-mail and the reservation are started only when all three
                                // flags are true. The dialog is cancelled right after starting
                                // them, without waiting for either result.
                                if (validFirstName && validPhone && validEmail)
                                {
                                    new emailAsyncClass(this, dbEmail, "Reserve Tee Time from " + txtFirstName.Text + " ", strMessage, "Sent!", "Sending..", txtEmail.Text, "Your Reservation", txtFirstName.Text, txtRestName.Text, "", "");
                                    insertReservation("Sports", contype, cID, txtRestName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlTeeTimeDay.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());

                                    dialog.Cancel();




                                }
                                else
                                {
                                    // An AlertDialog button has already dismissed the form when
                                    // this handler runs. The form is therefore shown again at once
                                    // and once more when OK is pressed, and because the same view
                                    // is reused it keeps what the user typed.
                                    Android.App.AlertDialog.Builder builderreservationresult = new Android.App.AlertDialog.Builder(this);
                                    builderreservationresult.SetPositiveButton("OK", delegate
                                    {
                                        dialog.Show();
                                    }).SetMessage(validationmessage + "\r\nUnable to send.").Show();

                                    dialog.Show();
                                }

                            });

                            // CANCEL adds no action of its own, since the button press alone
                            // dismisses the dialog.
                            builder.SetNegativeButton("CANCEL", delegate { });

                            builder.SetTitle("Reserve Tee Time");

                            builder.SetView(teeTimeView);

                            // The SUBMIT handler reads the dialog field when it runs, so it must
                            // be assigned here before the user can press a button.
                            dialog = builder.Create();
                            dialog.Show();

                                       



                        }
                    };
                }
                else
                {
                    tlRestnDetail.RemoveView(trTeeTime);
                }

                //LnR
                TableLayout restnLayout = FindViewById<TableLayout>(Resource.Id.tlRestnDetail);
                TableRow trGetLoc = FindViewById<TableRow>(Resource.Id.trGetLoc);
                Button btnKnwRoute = (Button)FindViewById(Resource.Id.btnKnwRoute);
                Button btnGetDir = (Button)FindViewById(Resource.Id.btnGetDir);

                // For example, a 720 px screen gives 345 px per button, and the 15 px subtracted
                // leaves space between the two buttons.
                int buttonwidth = (widthInPx / 2) - 15; // For 320 Px screens use this

                gradientBG g = new gradientBG();
                btnGetDir.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                btnKnwRoute.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                btnKnwRoute.LayoutParameters.Width = buttonwidth;
                btnGetDir.LayoutParameters.Width = buttonwidth;

                // Distance from the club's coordinates. An intDistance of 1111 removes the
                // distance row, and any other value shows strDistance.
                calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);

                if (cd.intDistance() == 1111)
                {
                    restnLayout.RemoveView(trGetLoc);
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.txtRestnDistance).SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                btnKnwRoute.Click += delegate
                {
                    // If no map is available, only an alert is shown. Otherwise the club's
                    // coordinates and displayed name are handed to mapView through static fields
                    // before it is started.
                    if (!cd.availMap())
                    {
                        Android.App.AlertDialog.Builder builderreservationresult = new Android.App.AlertDialog.Builder(this);
                        builderreservationresult.SetPositiveButton("OK", delegate
                        {
                        }).SetMessage("Sorry! Map currently not available.").Show();
                        return;
                    }

                    // Reads the cleaned name currently shown in txtRestName, not the raw
                    // contentName.
                    String mapNamepoint = this.FindViewById<TextView>(Resource.Id.txtRestName).Text;

                    mapView.nlati = tmr.locLat;
                    mapView.nlongi = tmr.locLong;
                    mapView.mapName = mapNamepoint;

                    StartActivity(typeof(mapView));
                };

                // Builds a share popup: Facebook and Twitter only show "Coming Soon", e-mail
                // shares the club name together with the detail image view, and WhatsApp shares
                // only the name.
                btnGetDir.Click += delegate
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    var _reflect = LayoutInflater.Inflate(Resource.Layout.reflection_popup, null);

                    LinearLayout reflectionLyt = _reflect.FindViewById<LinearLayout>(Resource.Id.socialMediaLyrtID);

                    Button btnFacebook = _reflect.FindViewById<Button>(Resource.Id.facebookBtn);
                    Button btnTwitter = _reflect.FindViewById<Button>(Resource.Id.twitterBtn);
                    Button btnEmail = _reflect.FindViewById<Button>(Resource.Id.emailBtn);
                    Button btnWhatsapp = _reflect.FindViewById<Button>(Resource.Id.whatsappBtn);

                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgGenDetail);
                    // Uses the raw contentName, not the tag-stripped text shown in txtRestName.
                    String nameCheckout = tmr.contentName;

                    shareController sc = new shareController();
                    btnFacebook.Click += delegate
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    btnTwitter.Click += delegate
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    btnEmail.Click += delegate
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);

                    };

                    btnWhatsapp.Click += delegate
                    {
                        sc.shareinWhatssApp(this, nameCheckout);

                    };

                    builder.SetView(_reflect);

                    builder.Show();
                };

                //Hide PD

                _progDialog.Hide();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        /***********
        * EDITED SPORTS V1
        * *********/

        /******************Insert to Azure***************************/
        private async void insertReservation(String pptyType, String ContentHead, String restid, String restName, String restEmail, String cusFirstName, String cusEmail, String cusPhone, String resDate, String resTime)
        {
            // Maps the arguments one-to-one onto a General_RESERVATION. The tee-time caller passes
            // the weekday name as resDate and the time slot as resTime. Because the method is
            // async void, the caller regains control at the first await and never sees the
            // outcome, and any exception from InsertAsync becomes a toast.
            var resInsert = new GeneralReservation.General_RESERVATION { pptyType = pptyType, ContentHead = ContentHead, ContentID = restid, ContentName = restName, ContentEmail = restEmail, cusFirstName = cusFirstName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, resTime = resTime };

            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(resInsert);
            }
            catch (Exception)
            {
                Toast.MakeText(this, "Unable to save reservation.", ToastLength.Long).Show();
            }
        }

        /***************************************************************/

        private async void chkMenu(TableLayout tl, string restrName)
        {
            // Request body for the API. The section is fixed to "Sports", and single quotes in the
            // content type are doubled, so a type written a'b is sent as a''b.
            Dictionary<string, string> jsonval = new Dictionary<string, string>() { { "section", "Sports" }, { "contentid", cID }, { "contype", contype.Replace("'","''") } };

            IEnumerable<T_MAS_FURNITURES_MENU_JSON> listMenu;
            try
            {
                // Any exception from the call leaves an empty list, which causes the menu row to
                // be removed further down.
                listMenu = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", HttpMethod.Post,jsonval);
            }
            catch (Exception)
            {
                listMenu = new List<T_MAS_FURNITURES_MENU_JSON>();
            }

            // Rebuilt from scratch on each call. An exception while copying an item stops the
            // loop, and the items copied before it are kept.
            sampleMenuList = new List<t_mas_sports_SERVICES_MENU>();
            for (int i = 0; i < listMenu.Count(); i++)
            {
                try                 
                {
                    t_mas_sports_SERVICES_MENU SampleMenuStuff = new t_mas_sports_SERVICES_MENU();
                    SampleMenuStuff.ID = listMenu.ElementAt(i).ID;
                    SampleMenuStuff.contentid = listMenu.ElementAt(i).restrID;
                    SampleMenuStuff.contentType = listMenu.ElementAt(i).contype;
                    SampleMenuStuff.serviceTitle = listMenu.ElementAt(i).menuTitle;
                    SampleMenuStuff.serviceName = listMenu.ElementAt(i).menuName;
                    SampleMenuStuff.servicePrice = listMenu.ElementAt(i).menuPrice;
                    SampleMenuStuff.priority = listMenu.ElementAt(i).priority;
                    SampleMenuStuff.serviceDesc = listMenu.ElementAt(i).menuDesc;
                    SampleMenuStuff.serviceSecDesc = listMenu.ElementAt(i).menuSecDesc;
                    SampleMenuStuff.serviceType = listMenu.ElementAt(i).menuType;
                    SampleMenuStuff.serviceTypePriority = listMenu.ElementAt(i).menuTypePriority;
                    SampleMenuStuff.serviceitempriority = listMenu.ElementAt(i).menuItemPriority;
                    sampleMenuList.Add(SampleMenuStuff);
                }
                catch { break; }
               

            }


            // True exactly when at least one item was copied.
            if (sampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.trSampleMenu);
            if (availSampleMenu)
            {
                // Down highlights the row yellow. Up starts loadingAsyncClass with "Loading.." and
                // opens GeneralServices with the club id, the name, the content type and the fixed
                // subtype "Sports".
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {

                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);

                        Intent SampleMenuIndent = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        SampleMenuIndent.SetClass(this, typeof(GeneralServices));

                        SampleMenuIndent.AddFlags(ActivityFlags.NewTask);
                        SampleMenuIndent.PutExtra("restrID", cID);
                        SampleMenuIndent.PutExtra("restrName", restrName);
                        SampleMenuIndent.PutExtra("eoType", this.contype);
                        SampleMenuIndent.PutExtra("eoSubType", "Sports");
                        this.StartActivity(SampleMenuIndent);
                    }
                };
            }
            else
            {
                // tl is the detail table passed in from OnCreate, so this removal may happen after
                // OnCreate has returned.
                tl.RemoveView(trSampleMenu);
            }
            /****************************************/

        }

        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            // Builds the path the same way as the detail image. An empty file name leaves just the
            // folder path, which collapses both the banner and imgadbanner to zero height.
            string bannerImageName = System.IO.Path.GetFileName(bannerPath);
            string bannerImagePath = "/images/AppSports/" + bannerImageName;// Define Download URL

            ImageView imgDLFP = FindViewById<ImageView>(Resource.Id.imgDL);
            if (bannerImagePath != "/images/AppSports/")
            {
                imgDLFP.SetUrlDrawable(splashActivity.fileServerURL + bannerImagePath);

                //Check Display Metrics
                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;

                float value_of_dp_1 = this.Resources.DisplayMetrics.Density;

                // Same size rule as the detail image: density under 1.5 with at least 700x950
                // pixels gets a fixed 400-pixel height, and anything else gets a 200-pixel
                // maximum.
                if (value_of_dp_1 < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    imgDLFP.LayoutParameters.Height = 400;
                    imgDLFP.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgDLFP.SetMaxHeight(200);
                    imgDLFP.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (bannerImagePath == "/images/AppSports/")
            {
                imgDLFP.LayoutParameters.Height = 0;
                ImageView imgadbanner = FindViewById<ImageView>(Resource.Id.imgadbanner);
                imgadbanner.LayoutParameters.Height = 0;
            }







            // The click handler depends only on a non-empty link, so it is attached even when no
            // banner image was loaded.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                imgDLFP.Click += delegate
                {
                    Intent webBrowser = new Intent();
                    webBrowser.SetClass(this, typeof(advtWebBrowser));
                    webBrowser.AddFlags(ActivityFlags.NewTask);
                    webBrowser.PutExtra("url", bannerLinkURL);
                    StartActivity(webBrowser);
                };
            }
        }

        /// <summary>
        /// Each lifecycle override calls the base method first and then a new resumeService created
        /// for this activity.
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

        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }

        public override void OnBackPressed()
        {
            // After the base call finishes this activity, the static paging counters and list
            // filters are reset: area and alpha are cleared and contype is restored.
            // SportsClubList is then started again as a new task.
            base.OnBackPressed();

            new resumeService(this).onBack();

            listCount.startCount = 0;
            listCount.endCount = 0;
            Intent intent = new Intent();

            SportsClubList.area = "";
            SportsClubList.alpha = "";
            SportsClubList.contype = contype;
            SportsClubList.Heading = contype;
            intent.SetClass(this, typeof(SportsClubList));
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(intent);
        }

    }
}
