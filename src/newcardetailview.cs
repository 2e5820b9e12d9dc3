/*
 * Shows the detail screen for one car dealer record, picked from newcarview._azureList by the
 * content ID, make and content type passed in the intent, but only once an internet check passes.
 * OnCreate fills the text fields and images, wires touch handlers on the contact table rows and
 * removes rows whose data is empty. It then starts chkMenu, which fetches a service menu list and
 * afterwards calls getMakeCount to decide whether the model row stays. Those async methods read
 * the cID, contype and tmr fields, so OnCreate assigns them before chkMenu runs. Each lifecycle
 * override forwards to a fresh resumeService instance, and enquiries submitted from a dialog are
 * both mailed and stored through the shared MobileService client.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Newtonsoft;
using Newtonsoft.Json;
using System.Linq;
using Microsoft.WindowsAzure.MobileServices;
using Android.Util;
using System.Net.Http;
using Android.Graphics.Drawables;
using UrlImageViewHelper;
using System.IO;
using Android.Graphics;
using System.Text.RegularExpressions;
using Android.Content.PM;

namespace mitaVo
{
    /// <summary>
    /// The empty label leaves the title blank, and the sensor portrait setting keeps the screen
    /// upright either way up, so the pixel checks below always meet portrait width and height.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.SensorPortrait)]
    public class newcardetailview : Activity
    {
        /// <summary>
        /// Holds every record that passes the filter in OnCreate; only its first element is ever
        /// used.
        /// </summary>
        List<car_dealers> AutomotiveViewList;
        /// <summary>
        /// Shown at the start of OnCreate and hidden on both the online and the offline branch.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Rebuilt by getMakeCount from the make-count API; the cnt of its first entry decides
        /// whether the model row stays.
        /// </summary>
        public List<t_trn_bcn_car_models_count> makeCountList;

        /// <summary>
        /// Static, so the last list stays reachable after this activity ends; chkMenu replaces it
        /// with a new list after each successful fetch.
        /// </summary>
        public static List<car_dealers_services_menu> sampleMenuList;

        /// <summary>
        /// The enquiry dialog; it is assigned when the dialog is built, before the SUBMIT handler
        /// can run. That handler cancels it on success or shows it again after a validation error.
        /// </summary>
        public AlertDialog dialog;

        /// <summary>
        /// Intent extras read in OnCreate; chkMenu, the enquiry handler and the menu row all read
        /// cID and contype later.
        /// </summary>
        string cID;
        string contype;
        string make;
        /// <summary>
        /// Set by chkMenu from whether at least one menu item was copied.
        /// </summary>
        bool availSampleMenu = false;
        bool carmodel;
        string phoneNo;
        string Deals = null;
        /// <summary>
        /// Set from tmr.make in chkMenu and passed on to CarModelList as its contenttype extra.
        /// </summary>
        public string carmake;
        /// <summary>
        /// The dealer being shown; it is a blank car_dealers when no record matched, so every field
        /// read below sees that object's default values instead.
        /// </summary>
        car_dealers tmr;

        /// <summary>
        /// Builds the whole screen in one pass: content view, intent extras, spinner, then either
        /// the full detail layout or the offline message.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            //Control bar
            var asd = new actionBarHandler(this);

            //Azure Client
            CurrentPlatform.Init();

            //Activity id
            this.SetContentView(Resource.Layout.rcardetailview);

            // Load the intent
            cID = Intent.GetStringExtra("contentID");
            // Both extras must be present, because the filter below calls ToString on make and
            // contype and chkMenu calls Replace on contype.
            contype = Intent.GetStringExtra("contenttype");
            make = Intent.GetStringExtra("make");

            //Progress Spinner
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            //Pause, Resume, Stop
            var aa = new resumeService(this);
            // Creation is reported to resumeService in the same way the lifecycle overrides below
            // report pause, resume, back and stop.
            aa.onCreate();

            checkInternet ci = new checkInternet();
            // The detail view is built only when isInetPerfect passes for the connectivity
            // service; otherwise the spinner is hidden and showMsgInternet is shown instead.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                //Display column
                TextView txtRestName = FindViewById<TextView>(Resource.Id.txtDetailTitle);
                TextView txtCuisine = FindViewById<TextView>(Resource.Id.txtcuisine);
                TextView txtTiming = FindViewById<TextView>(Resource.Id.txtTiming);
                TextView txtAddress = FindViewById<TextView>(Resource.Id.txtLocation);
                TextView txtHours = FindViewById<TextView>(Resource.Id.txtHours);
                TextView txtAboutUs = FindViewById<TextView>(Resource.Id.txtAboutUs);
                TextView txtLatitude = FindViewById<TextView>(Resource.Id.txtLatitude);
                TextView txtLongitude = FindViewById<TextView>(Resource.Id.txtLongitude);
                TextView txtCategory = FindViewById<TextView>(Resource.Id.txtCategory);
                TextView txtWebsiteTag = FindViewById<TextView>(Resource.Id.txtWebsiteTag);

                // A record matches when its ID printed as text equals cID, both the verified and
                // mobile-client flags are true, and make and description equal the extras; for
                // example, cID "42" matches only a record whose ID prints as "42".
                AutomotiveViewList = newcarview._azureList.Where(x => x.ID.ToString() == cID && x.IsVerified == true && x.IsMobClient == true
                    && x.make == make.ToString()
                    && x.description == contype.ToString()).ToList();

                // A blank instance is created first so tmr is never null when nothing matched.
                tmr = new car_dealers();
                if (AutomotiveViewList.Count > 0)
                {
                    tmr = AutomotiveViewList[0];
                }

                // adBannerHandler supplies the text cleanup: stripADTxt for the dealer name and
                // stripTags for most other fields.
                adBannerHandler mm = new adBannerHandler();
                txtRestName.Text = mm.stripADTxt(tmr.dealer);
                txtCuisine.Text = mm.stripTags(tmr.make);
                // Appends the dealer name to the text already set in the layout; the wide-screen
                // branch below may later replace it with the phone number.
                txtTiming.Text = txtTiming.Text + " " + txtRestName.Text;
                txtTiming.SetTextColor(Constants.telNoBackColor);
                txtLongitude.SetTextColor(Constants.telNoBackColor);
                txtCategory.Text = mm.stripTags(tmr.contentArea);
                // The raw web value is put here only so the emptiness test below can read it; the
                // text is cleared again when the row is kept.
                txtWebsiteTag.Text = tmr.web;
                txtAddress.Text = mm.stripTags(tmr.location);
                var tempHours = "";
                // Hours go through castconvert first and then stripTags before being shown.
                tempHours = mm.castconvert(tmr.Hours);
                tempHours = mm.stripTags(tempHours);
                txtHours.Text = tempHours;
                // txtLatitude shows the cleaned car details text, not a coordinate.
                txtLatitude.Text = mm.stripTags(tmr.car_details);

                // Only the file name of the logo path is kept and joined to the fixed image
                // folder. For example, "x/y/logo.png" gives "/images/AppAutomotives/logo.png",
                // while an empty or null path leaves just the folder and picks the fallback icon
                // below.
                string fullPathwLogo = System.IO.Path.GetFileName(tmr.bigMobileLogo);
                var sampleURLpreview = "/images/AppAutomotives/" + fullPathwLogo;

                ImageView imgBig = this.FindViewById<ImageView>(Resource.Id.img);

                // Comparing against the bare folder tells whether any file name was found.
                if (sampleURLpreview != "/images/AppAutomotives/")
                {
                    imgBig.SetUrlDrawable(splashActivity.fileServerURL + sampleURLpreview);
                }
                else if (sampleURLpreview == "/images/AppAutomotives/")
                {
                    // Fallback icon loaded from the same file server.
                    imgBig.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }
                //Banner

                showAdBanner(tmr.bannerimage, tmr.bannerlinkURL);

                // Pixel size and density choose the image height; widthInPx is also reused later
                // by the enquiry dialog and the two button widths.
                DisplayMetrics xmetrics = this.Resources.DisplayMetrics;
                int widthInPx = xmetrics.WidthPixels;
                int heightInPx = xmetrics.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;
                // Screens with density under 1.5 and at least 700 by 950 pixels get a fixed 400 px
                // image and show the phone number in txtTiming. For example, density 1.0 at
                // 800x1280 takes this branch, while density 2.0 at 1080x1920 does not.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    //apply for N5
                    imgBig.LayoutParameters.Height = 400;
                    imgBig.SetScaleType(ImageView.ScaleType.CenterCrop);
                    txtTiming.Text = mm.stripTags(tmr.phno);
                }
                else
                {
                    // Other screens cap the image at 200 px instead of fixing its height, and
                    // txtTiming keeps the appended name.
                    imgBig.SetMaxHeight(200);
                    imgBig.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                //Contact Info
                var tblContactInfo = FindViewById<TableLayout>(Resource.Id.tblContactInfo);
                // Rows are removed from tblContactInfo outright when their data is empty, so the
                // rows after them move up.
                var trWebsite = FindViewById<TableRow>(Resource.Id.trWebsite);

                // The website row stays only for a non-empty tmr.web; the second test also covers
                // null.
                if (txtWebsiteTag.Text == "" || txtWebsiteTag.Text == null)
                {
                    tblContactInfo.RemoveView(trWebsite);
                }
                else
                {
                    // Once the row is kept its text is cleared, so only the row's own label shows;
                    // the URL is read again from tmr.web at touch time.
                    txtWebsiteTag.Text = "";
                    // Touch is used rather than Click: Down tints the row green, and Up restores
                    // it and opens advtWebBrowser with the dealer URL as the url extra.
                    trWebsite.Touch += delegate (object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trWebsite.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trWebsite.SetBackgroundColor(Color.Transparent);
                            var activity2 = new Intent();
                            activity2.SetClass(this, typeof(advtWebBrowser));
                            activity2.AddFlags(ActivityFlags.NewTask);
                            activity2.PutExtra("url", tmr.web);
                            this.StartActivity(activity2);
                        }
                    };
                }

                //Call Btn
                var trPhone = FindViewById<TableRow>(Resource.Id.trphone);
                // Only an exact empty string removes the call row; a null value keeps it.
                phoneNo = tmr.phno;
                // The call row has its own colour, which its Up handler restores instead of using
                // transparent.
                trPhone.SetBackgroundColor(Constants.callBackColor);
                if (phoneNo == "")
                {
                    tblContactInfo.RemoveView(trPhone);
                }
                else
                {
                    trPhone.Touch += delegate (object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trPhone.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trPhone.SetBackgroundColor(Constants.callBackColor);
                            // A tel: URI sent with ActionView opens the dialler with the number
                            // filled in rather than placing the call.
                            var uri = Android.Net.Uri.Parse("tel:" + tmr.phno);
                            var intent = new Intent(Intent.ActionView, uri);
                            this.StartActivity(intent);
                        }
                    };
                }

                //Offer column
                var troffers = FindViewById<TableRow>(Resource.Id.trOffers);
                // Deals holds a link; the offers row is dropped only for an empty string, and on
                // Up the value is parsed as a URI and opened with ActionView.
                Deals = tmr.Deals;
                if (Deals == "")
                {
                    tblContactInfo.RemoveView(troffers);
                }
                else
                {
                    troffers.Touch += delegate (object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            troffers.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            troffers.SetBackgroundColor(Color.Transparent);

                            var uri = Android.Net.Uri.Parse(tmr.Deals);
                            var intent = new Intent(Intent.ActionView, uri);
                            this.StartActivity(intent);
                        }
                    };
                }

                //Sample menu
                var trReservation = FindViewById<TableRow>(Resource.Id.trMenu);
                // chkMenu is async void and returns here at its first incomplete await, so the
                // rest of OnCreate runs before the menu row and model row are settled.
                chkMenu(tblContactInfo, txtRestName.Text);

                //Online Reservation Button

                var trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);

                // The enquiry row is wired only when the dealer has a non-empty email, and that
                // address receives the enquiry mail.
                string dbEmail = tmr.email;
                String dbContentID = Convert.ToString(tmr.contentID);
                if (dbEmail != "")
                {
                    // Each Up inflates a fresh dialog from the onlineres layout, so input typed
                    // earlier is not kept between openings.
                    trOnlineEnquiry.Touch += delegate (object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Transparent);

                            AlertDialog.Builder alert = new AlertDialog.Builder(this);

                            View v = LayoutInflater.Inflate(Resource.Layout.onlineres, null);

                            LinearLayout linint = v.FindViewById<LinearLayout>(Resource.Id.asd);
                            // The dialog content takes about 80% of the screen width, with integer
                            // division done first; for example, 1080 px gives 1080/100 = 10, times
                            // 80 = 800, plus 0.5 truncated back to 800.
                            linint.LayoutParameters.Width = (int)(((widthInPx / 100) * 80) + 0.5f);

                            EditText txtFirstName = v.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtPhone = v.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = v.FindViewById<EditText>(Resource.Id.txtEmail);
                            Spinner ddlday = v.FindViewById<Spinner>(Resource.Id.Day);
                            EditText txtcomments = v.FindViewById<EditText>(Resource.Id.txtComments);
                            Spinner ddlTime = v.FindViewById<Spinner>(Resource.Id.Time);

                            // Half-hour slots from morning to evening for the Time spinner; the
                            // chosen text goes straight into both the mail body and the stored
                            // reservation.
                            string[] Times = new string[] {
                         "08:00 AM",
                         "08:30 AM",
                         "09:00 AM",
                         "09:30 AM",
                         "10:00 AM",
                         "10:30 AM",
                         "11:00 AM",
                         "11:30 AM",
                         "12:00 PM",
                         "12:30 PM",
                         "01:00 PM",
                         "01:30PM",
                         "02:00 PM",
                         "02:30 PM",
                         "03:00 PM",
                         "03:30 PM",
                         "04:00 PM",
                         "04:30 PM",
                         "05:00 PM",
                         "05:30 PM",
                         "06:00 PM",
                         "06:30 PM",
                         "07:00 PM",
                         "07:30 PM",
                         "08:00 PM",
                         "08:30 PM",
                         "09:00 PM"
                     };

                            ArrayAdapter<string> TimesAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, Times);
                            ddlTime.Adapter = TimesAdapter;
                            ddlTime.Prompt = "Time";

                            // Day names start at Sunday; the selected name, not a calendar date,
                            // is what insertReservation stores as resDate.
                            string[] days = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

                            ArrayAdapter<string> daysAdpater = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, days);
                            ddlday.Adapter = daysAdpater;
                            ddlday.Prompt = "Day";

                            // Set by the SUBMIT handler; all three must be true before anything is
                            // mailed or stored.
                            bool validFirstName = false;
                            bool validPhone = false;
                            bool validEmail = false;

                            //Buttons
                            alert.SetPositiveButton("SUBMIT", (dc, ev) =>
                            {
                                string body = "";
                                // The mail body is an HTML table; typed fields pass through
                                // HtmlEncode, while the day and time come from the fixed arrays
                                // above.
                                body = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                    "<tr>" +
                                    "<td colspan='2' align='left'>" +
                                    "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td colspan='2' align='left'>" +
                                    "Automotives Enquiry through dalteren.com." +
                                    "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td align='left' style='font-weight:bold;'>" +
                                    "Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) + "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td align='left' style='font-weight:bold;'>" +
                                    "Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) + "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td align='left' style='font-weight:bold;'>" +
                                    "Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text) + "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td align='left' style='font-weight:bold;'>" +
                                    "Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td align='left' style='font-weight:bold;'>" +
                                    "Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem.ToString() + "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td align='left' style='font-weight:bold;'>" +
                                    "Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text) + "</td>" +
                                    "</tr></table>";

                                string message = "";
                                // Each missing or invalid field appends its own line ending in CR
                                // LF, so several problems are listed together in one alert.
                                if (txtFirstName.Text.Length > 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    message = message + "Name is required" + '\r' + '\n';
                                }
                                if (txtPhone.Text.Length > 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    message = message + "Phone is required" + '\r' + '\n';
                                }
                                if (txtEmail.Text.Length > 0)
                                {
                                    Regex regemail = new Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$");
                                    Match matchemail = regemail.Match(txtEmail.Text);

                                    if (matchemail.Success)
                                    {
                                        validEmail = true;
                                    }
                                    else
                                    {
                                        validEmail = false;
                                        message = message + "Invalid Email Address" + '\r' + '\n';
                                    }
                                }
                                else
                                {
                                    message = message + "Email is required" + '\r' + '\n';
                                }

                                if (validFirstName == true && validPhone == true && validEmail == true)
                                {
                                    // emailAsyncClass is constructed with the dealer address,
                                    // subject, HTML body, status texts and the customer's email
                                    // and name, and the instance is not kept. insertReservation
                                    // then stores the enquiry, and finally the dialog is
                                    // cancelled.
                                    new emailAsyncClass(this, dbEmail, "Enquiry from " + txtFirstName.Text, body, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text, "", "");
                                    // contype is stored as ContentHead and cID as ContentID; day
                                    // and time are the spinner texts.
                                    insertReservation("Automotives", contype, cID, txtRestName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());
                                    dialog.Cancel();
                                }
                                else
                                {
                                    // On failure an OK alert lists the problems, and the enquiry
                                    // dialog is shown again both right away and when OK is
                                    // pressed, because pressing an AlertDialog button closes that
                                    // dialog.
                                    new AlertDialog.Builder(this).
                                      SetPositiveButton("OK", (s, ex) => { dialog.Show(); })
                                      .SetMessage(message + '\r' + '\n' + "Unable to send.")
                                      .Show();
                                    dialog.Show();
                                }
                            });

                            // The AlertDialog button closes the dialog by itself, so nothing else
                            // is needed here.
                            alert.SetNegativeButton("CANCEL", (d, ev) =>
                            {
                                //do nothing
                            });

                            alert.SetTitle("ONLINE ENQUIRY");
                            alert.SetView(v);
                            // Kept in the field so the SUBMIT handler can cancel or re-show this
                            // exact dialog.
                            dialog = alert.Create();
                            dialog.Show();

                        }
                    }; //touch event end
                }
                else
                {
                    // No dealer email, so the enquiry row is removed.
                    tblContactInfo.RemoveView(trOnlineEnquiry);
                }

                //Button region
                TableLayout innrT1 = FindViewById<TableLayout>(Resource.Id.tblContactInfo);
                TableRow trback4 = FindViewById<TableRow>(Resource.Id.trDistance);
                View btnView = FindViewById<Button>(Resource.Id.btnviewfullsize);
                Button btnGetDirn = FindViewById<Button>(Resource.Id.btnShare);

                int btnwidth;
                // Each button gets half the screen width less 15 px; for example, 720 px gives 345
                // px.
                btnwidth = (widthInPx / 2) - 15;
                gradientBG gradientBackground = new gradientBG();
                // Both buttons get the same curved gradient background.
                btnView.SetBackgroundDrawable(gradientBackground.getGradienBGCurved("#e5e5e5", "#d4d4d4", gradientBackground.ToPBottom, 10));
                btnGetDirn.SetBackgroundDrawable(gradientBackground.getGradienBGCurved("#e5e5e5", "#d4d4d4", gradientBackground.ToPBottom, 10));
                btnGetDirn.LayoutParameters.Width = btnwidth;
                btnView.LayoutParameters.Width = btnwidth;

                // calculateDistance works from the dealer's stored latitude and longitude, and its
                // results drive both the distance row and the map button.
                calculateDistance calcDist = new calculateDistance(tmr.locLat, tmr.locLong);

                ////Distance
                if (calcDist.intDistance() == 1111)
                {
                    // An intDistance of 1111 removes the distance row; any other value shows the
                    // strDistance text.
                    innrT1.RemoveView(trback4);
                }
                else
                {
                    TextView txtviewDist = FindViewById<TextView>(Resource.Id.txtDistance);
                    txtviewDist.SetText(calcDist.strDistance(), TextView.BufferType.Normal);
                }

                #region "View on map button"
                // btnGetDirn, id btnShare, opens the map: when availMap fails it shows an alert;
                // otherwise it passes coordinates and name through mapView's static fields rather
                // than intent extras, then starts mapView.
                btnGetDirn.Click += delegate
                {
                    if (!calcDist.availMap())
                    {
                        new AlertDialog.Builder(this).
                            SetPositiveButton("OK", (x, y) => { })
                            .SetMessage("Sorry! Map currently not available.")
                            .Show();
                    }
                    else
                    {
                        // The name is read back from the title view, which holds the stripped
                        // dealer name set earlier.
                        string rN = FindViewById<TextView>(Resource.Id.txtDetailTitle).Text;

                        mapView.nlati = tmr.locLat;
                        mapView.nlongi = tmr.locLong;
                        mapView.mapName = rN;
                        this.StartActivity(typeof(mapView));
                    }
                };

                // btnView, id btnviewfullsize, opens a share dialog that is built fresh on each
                // click.
                btnView.Click += delegate
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);

                    View v = LayoutInflater.Inflate(Resource.Layout.shareDialog, null);

                    LinearLayout ly = v.FindViewById<LinearLayout>(Resource.Id.shareinSMS);
                    Button btnShareinSMS = v.FindViewById<Button>(Resource.Id.btnShareinSMS);
                    Button btnShareinEmail = v.FindViewById<Button>(Resource.Id.btnShareinEmail);
                    Button btnShareinFB = v.FindViewById<Button>(Resource.Id.btnShareinFB);
                    Button btnShareinWhatssapp = v.FindViewById<Button>(Resource.Id.btnShareinWhatssapp);

                    //Getting image
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.img);
                    // The shared name is the raw dealer field, not the stripped title text.
                    String nameCheckout = tmr.dealer;

                    //Share plugin class
                    shareController sC = new shareController();

                    // The SMS and email buttons only show a "Coming Soon" message through the
                    // checkInternet helper.
                    btnShareinSMS.Click += delegate
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    btnShareinEmail.Click += delegate
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    // The FB button calls shareinEmail with the name and the detail image view,
                    // while btnShareinWhatssapp passes only the name to shareinWhatssApp.
                    btnShareinFB.Click += delegate
                    {
                        sC.shareinEmail(this, nameCheckout, imgCheckout);
                    };

                    btnShareinWhatssapp.Click += delegate
                    {
                        sC.shareinWhatssApp(this, nameCheckout);
                    };

                    alert.SetView(v);
                    // Shown straight from the builder with no buttons, and no reference to the
                    // dialog is kept.
                    alert.Show();

                };
                #endregion

                // The spinner is hidden here even though chkMenu and getMakeCount may still be
                // waiting on the network.
                _progDialog.Hide();

            }
            else
            {
                _progDialog.Hide();

                // Offline path: the spinner is hidden first and the internet message is shown, and
                // no view is filled or wired.
                ci.showMsgInternet(this);
            }

        }

        /// <summary>
        /// Builds a General_RESERVATION from its arguments and inserts it into the mobile service
        /// table. Because the method is async void, the caller does not wait for it, and any
        /// failure is only written to the console.
        /// </summary>
        private async void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail, string cusFirstName, string cusEmail
    , string cusPhone, string resDate, string resTime)
        {
            GeneralReservation.General_RESERVATION reservation = new GeneralReservation.General_RESERVATION()
            {
                pptyType = pptyType,
                ContentHead = ContentHead,
                ContentID = restid,
                ContentName = restName,
                ContentEmail = restEmail,
                cusFirstName = cusFirstName,
                cusEmail = cusEmail,
                cusPhone = cusPhone,
                resDate = resDate,
                resTime = resTime
            };

            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(reservation);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Posts the section, content id and type to the generalservicesapi custom API, copies the
        /// result into sampleMenuList, then wires or removes the menu row and finally hands off to
        /// getMakeCount. A failed call returns early and leaves both the menu row and the model row
        /// in place.
        /// </summary>
        private async void chkMenu(TableLayout tl, String restrName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("section", "Automotives");
            parameters.Add("contentid", cID);
            // Single quotes in contype are doubled before sending; for example, a'b becomes a''b.
            parameters.Add("contype", contype.Replace("'", "''"));

            IEnumerable<T_MAS_FURNITURES_MENU_JSON> list;
            try
            {
                list = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }

            sampleMenuList = new List<car_dealers_services_menu>();
            // The menu fields of each JSON item are copied into the service-named fields of
            // car_dealers_services_menu; any exception stops the copy and keeps the items already
            // added.
            for (int g = 0; g < list.Count(); g++)
            {
                try
                {
                    car_dealers_services_menu srVMY = new car_dealers_services_menu();
                    srVMY.ID = list.ElementAt(g).ID;
                    srVMY.contentid = list.ElementAt(g).restrID;
                    srVMY.contentType = list.ElementAt(g).contype;
                    srVMY.serviceTitle = list.ElementAt(g).menuTitle;
                    srVMY.serviceName = list.ElementAt(g).menuName;
                    srVMY.servicePrice = list.ElementAt(g).menuPrice;
                    srVMY.priority = list.ElementAt(g).priority;
                    srVMY.serviceDesc = list.ElementAt(g).menuDesc;
                    srVMY.serviceSecDesc = list.ElementAt(g).menuSecDesc;
                    srVMY.serviceType = list.ElementAt(g).menuType;
                    srVMY.serviceTypePriority = list.ElementAt(g).menuTypePriority;
                    srVMY.serviceitempriority = list.ElementAt(g).menuItemPriority;
                    sampleMenuList.Add(srVMY);
                }
                catch
                {
                    break;
                }
            }

            if (sampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.trMenu);
            // The menu row is wired on Touch like the others; Up starts a loadingAsyncClass
            // spinner and opens GeneralServices with the content id, dealer name, content type and
            // the fixed Automotives subtype.
            if (availSampleMenu)
            {
                trSampleMenu.Touch += delegate (object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Transparent);
                        var activity2 = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        activity2.SetClass(this, typeof(GeneralServices));
                        activity2.AddFlags(ActivityFlags.NewTask);
                        activity2.PutExtra("restrID", cID);
                        activity2.PutExtra("restrName", restrName);
                        activity2.PutExtra("eoType", contype);
                        activity2.PutExtra("eoSubType", "Automotives");
                        this.StartActivity(activity2);
                    }
                };
            }
            else
            {
                // No menu items, so the row is removed from the table passed in.
                tl.RemoveView(trSampleMenu);
            }


            // This runs only after the menu fetch succeeded, so the model row depends on that call
            // too; a null make removes the model row without calling getMakeCount.
            carmake = tmr.make;
            TableLayout innrT1 = FindViewById<TableLayout>(Resource.Id.tblContactInfo);
            var trmyMenus4 = FindViewById<TableRow>(Resource.Id.trModel);
            if (carmake != null)
            {
                getMakeCount(innrT1, carmake);
            }
            else
            {
                innrT1.RemoveView(trmyMenus4);
            }
        }

        //checking for make count
        private async void getMakeCount(TableLayout tl, String _autoType)
        {
            // Posts the make, with quotes doubled, to automakecountapi and copies each cnt into
            // makeCountList.
            var parameters = new Dictionary<string, string>();
            parameters.Add("autotype", _autoType.Replace("'", "''"));

            IEnumerable<t_trn_bcn_car_models_count_json> list;
            try
            {
                list = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_trn_bcn_car_models_count_json>>("automakecountapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }

            // Rebuilt on each call; an exception while copying stops the loop and keeps the
            // entries already copied.
            makeCountList = new List<t_trn_bcn_car_models_count>();
            for (int g = 0; g < list.Count(); g++)
            {
                try
                {
                    t_trn_bcn_car_models_count mcVMY = new t_trn_bcn_car_models_count();
                    mcVMY.cnt = list.ElementAt(g).cnt;
                    makeCountList.Add(mcVMY);
                }
                catch (Exception ex)
                {
                    break;
                }
            }

            var trCarModel = FindViewById<TableRow>(Resource.Id.trModel);
            // Only the first count is read: zero removes the model row, and any other value wires
            // it so Up opens CarModelList with carmake as the contenttype extra.
            if (makeCountList[0].cnt == 0)
            {

                tl.RemoveView(trCarModel);
            }
            else
            {

                trCarModel.Touch += delegate (object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trCarModel.SetBackgroundColor(Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trCarModel.SetBackgroundColor(Color.Transparent);
                        var activity2 = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        activity2.SetClass(this, typeof(CarModelList));

                        activity2.PutExtra("contenttype", carmake);
                        activity2.AddFlags(ActivityFlags.NewTask);
                        this.StartActivity(activity2);
                    }
                };
            }

        }
        /// <summary>
        /// Onpausing
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            // The base call comes first and resumeService is notified after it; a new helper
            // instance is created on each lifecycle call.
            var aa = new resumeService(this);
            aa.onPause();
        }

        /// <summary>
        /// OnResume
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            // Same pattern as OnPause, reporting onResume to a new helper.
            var aa = new resumeService(this);
            aa.onResume();
        }

        /// <summary>
        /// OnBack
        /// </summary>
        public override void OnBackPressed()
        {
            // base.OnBackPressed finishes the activity by default, and onBack is reported after
            // it.
            base.OnBackPressed();
            var aa = new resumeService(this);
            aa.onBack();
        }

        /// <summary>
        /// OnStop
        /// </summary>
        protected override void OnStop()
        {
            // Stop is reported after the base call, like the other lifecycle methods.
            base.OnStop();
            var aa = new resumeService(this);
            aa.onStop();
        }


        /// <summary>
        /// Automotives image and URL
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            // Uses the same file-name-to-folder mapping as the logo, so an empty or null banner
            // path leaves the bare folder and collapses the banner.
            string fullPathwLogo = System.IO.Path.GetFileName(bannerPath);
            var sampleURLpreview = "/images/AppAutomotives/" + fullPathwLogo;

            ImageView imgban = FindViewById<ImageView>(Resource.Id.imgbanner);

            if (sampleURLpreview != "/images/AppAutomotives/")
            {
                imgban.SetUrlDrawable(splashActivity.fileServerURL + sampleURLpreview);

                // Banner sizing uses the same low-density, large-screen test as the main image: a
                // fixed 400 px height there and a 200 px maximum elsewhere.
                DisplayMetrics metrics = this.Resources.DisplayMetrics;
                int widthInPx1 = metrics.WidthPixels;
                int heightInPx1 = metrics.HeightPixels;

                float displayDensity = this.Resources.DisplayMetrics.Density;

                //Making sure it is N5
                if (displayDensity < 1.5 && widthInPx1 >= 700 && heightInPx1 >= 950)
                {
                    //apply for N5
                    imgban.LayoutParameters.Height = 400;
                    imgban.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgban.SetMaxHeight(200);
                    imgban.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (sampleURLpreview == "/images/AppAutomotives/")
            {
                // With no banner file, the image and its caption get zero height, so they take no
                // space but stay in the layout.
                imgban.LayoutParameters.Height = 0;
                TextView txtban = FindViewById<TextView>(Resource.Id.txtban);
                txtban.LayoutParameters.Height = 0;
            }


            // Clicking opens advtWebBrowser with the banner link only when that link is non-empty.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                imgban.Click += delegate
                {
                    var activity2 = new Intent();
                    activity2.SetClass(this, typeof(advtWebBrowser));
                    activity2.AddFlags(ActivityFlags.NewTask);
                    activity2.PutExtra("url", bannerLinkURL);
                    this.StartActivity(activity2);
                };
            }

        }
    }
}
