/*
 * Shows the detail screen for one theme-night restaurant, chosen by the "contentID" intent extra
 * from the list already loaded in themeNightsDesign, and wires each row of the screen to an
 * action. OnCreate does its work in one pass, and only when the connectivity check passes. It
 * fills labels and images, calls showAdBanner and chkMenu to show or drop optional rows, and
 * attaches touch and click handlers for the website, phone, reservation, directions and sharing.
 * The reservation handler builds an HTML email body with htmlText and, after validation, sends it
 * and stores a record through insertReservation. The lifecycle overrides forward each event to a
 * fresh resumeService after the base call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Locations;
using Android.Provider;
using Android.Views;
using Android.Graphics;
using Android.Widget;
using Android.Util;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using UrlImageViewHelper;
using System.IO;
using Android.Net;
using System.Text.RegularExpressions;
using Android.Graphics.Drawables;

namespace mitaVo
{
    /// <summary>
    /// Portrait-locked activity whose rows are removed from their TableLayout when the chosen entry
    /// has no data for them.
    /// </summary>
    [Activity(Label = "Theme Nights View", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class themeNightsView : Activity
    {
        /// <summary>
        /// Shown at the start of OnCreate and hidden at the end of either branch, whether or not
        /// the connection check passed.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Holds the reservation dialog created on the latest release of the enquiry row. The
        /// RESERVE NOW handler uses it to cancel after sending, or to show the dialog again after a
        /// validation error, because a positive button dismisses an AlertDialog by default.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Content id from the "contentID" extra. It is matched against restrID as a string, sent
        /// as "compid" to the menu API, and stored as the restaurant id of a reservation.
        /// </summary>
        private string cID;
        /// <summary>
        /// Entries of themeNightsDesign._azureList that match cID and are both verified and flagged
        /// as mobile clients; only the first is displayed.
        /// </summary>
        private List<T_MAS_THEME_NIGHTS> themeNightsViewList;
        /// <summary>
        /// Static, so it is shared by every instance of this activity; chkMenu replaces it with a
        /// new list on each load.
        /// </summary>
        public static List<t_mas_theme_nights_menu> sampleMenuList = null;
        /// <summary>
        /// Set by chkMenu from whether any menu item was copied; it decides whether the sample menu
        /// row gets a handler or is removed.
        /// </summary>
        private bool availSampleMenu;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initializes Mobile Services platform support before splashActivity.MobileService is
            // used by chkMenu and insertReservation.
            CurrentPlatform.Init();
            new actionBarHandler(this);
            SetContentView(Resource.Layout.themenights_view);
            // Read before the filtering below, because both the list lookup and the menu request
            // depend on it.
            cID = Intent.GetStringExtra("contentID");
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // resumeService receives onCreate here and the matching pause, stop, resume and back
            // events in the overrides at the end of the class.
            new resumeService(this).onCreate();

            checkInternet ci = new checkInternet();
            // Everything that fills the screen runs only when isInetPerfect reports true;
            // otherwise the spinner is hidden and a connection message is shown.
            if (ci.isInetPerfect(this, "connectivity")==true)
            {
                adBannerHandler adHandler = new adBannerHandler();

                TextView txtRestName = FindViewById<TextView>(Resource.Id.lblRestName);
                TextView txtAddress = FindViewById<TextView>(Resource.Id.lblAddress);
                TextView txtHoursOpen = FindViewById<TextView>(Resource.Id.lblHoursOpen);
                TextView txtDescription = FindViewById<TextView>(Resource.Id.lblDescription);
                TextView txtOpenTimes = FindViewById<TextView>(Resource.Id.lblOpenTimes);
                TextView txtPhone = FindViewById<TextView>(Resource.Id.lblPhone);
                TextView txtWebsite = FindViewById<TextView>(Resource.Id.lblWebsite);
                TextView txtDistance = FindViewById<TextView>(Resource.Id.lblDistance);
                TextView txtPhoneNo = FindViewById<TextView>(Resource.Id.lblPhoneNo);
                txtPhoneNo.SetTextColor(Constants.telNoBackColor);
                TextView txtBeNotified = FindViewById<TextView>(Resource.Id.lblBeNotified);
                TextView txtCuisine = FindViewById<TextView>(Resource.Id.lblCuisine);
                TextView txtNightDay = FindViewById<TextView>(Resource.Id.lblNightDay);
                TextView txtPrice = FindViewById<TextView>(Resource.Id.lblPrice);

                // Compares restrID to cID as strings, so a numeric id of 42 matches the extra
                // "42".
                themeNightsViewList = themeNightsDesign._azureList.Where(x => x.restrID.ToString() == cID && x.IsVerified == true && x.IsMobClient == true).ToList();

                // Only the first matching entry is used for every field and handler below, and the
                // later lambdas capture tmcs.
                T_MAS_THEME_NIGHTS tmcs = themeNightsViewList[0];

                // Name and address pass through the adBannerHandler strip helpers before display.
                // The stripped name in txtRestName is reused later for the phone label, the email
                // greeting, the reservation record and the map title.
                txtRestName.Text = adHandler.stripADTxt(tmcs.restrName);
                txtAddress.Text = adHandler.stripTags(tmcs.restArea + ", " + tmcs.restLocation);
                txtDistance.Text = tmcs.restArea;
                // Appends the restaurant name to the label's layout text; on large low-density
                // screens this text is replaced by the phone number further down.
                txtPhone.Text = txtPhone.Text + " " + txtRestName.Text;
                txtPhoneNo.SetTextColor(Constants.telNoBackColor);
                txtPhone.SetTextColor(Constants.telNoBackColor);
                txtWebsite.Text = tmcs.restwebsite;

                var strOpenHours = "";
                // Opening hours go through castconvert first and then stripTags, in that order.
                strOpenHours = adHandler.castconvert(tmcs.restHours);
                strOpenHours = adHandler.stripTags(strOpenHours);
                txtHoursOpen.Text = strOpenHours;
                txtDescription.Text = adHandler.stripTags(tmcs.restDescription);
                txtCuisine.Text = tmcs.restCuisine;
                txtNightDay.Text = themeNightsDesign.dayname;
                txtPrice.Text = tmcs.nightprice;

                // Path.GetFileName keeps only the last path segment, so ".../photos/b.jpg" yields
                // "b.jpg", which is then looked up under /images/AppThemeNight/ on the file
                // server. A null or empty URL, or one ending in a slash, leaves only the folder
                // prefix.
                string imageName = System.IO.Path.GetFileName(tmcs.restImageURL);
                string fileName = "/images/AppThemeNight/" + imageName;

                ImageView icon = FindViewById<ImageView>(Resource.Id.imgRestImage);
                // Any non-empty file name loads from the theme-night folder. The second branch
                // covers exactly the remaining case and loads the generic detail icon instead.
                if (fileName != "/images/AppThemeNight/")
                {
                    icon.SetUrlDrawable(splashActivity.fileServerURL + fileName);
                }
                else if (fileName == "/images/AppThemeNight/")
                {
                    icon.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                DisplayMetrics displayMetrics = Resources.DisplayMetrics;
                int widthInPx = displayMetrics.WidthPixels;
                int heightInPx = displayMetrics.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;

                // A fixed 400-pixel height is used only for screens below density 1.5 that are at
                // least 700 by 950 pixels. For example, 800x1280 at density 1.0 takes this branch,
                // while the same size at density 2.0 gets a 200-pixel maximum height instead.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    icon.LayoutParameters.Height = 400;
                    icon.SetScaleType(ImageView.ScaleType.CenterCrop);
                    // On these screens the phone label shows the stripped number instead of the
                    // layout text plus the name.
                    txtPhone.Text = adHandler.stripTags(tmcs.Tel_no);
                }
                else
                {
                    icon.SetMaxHeight(200);
                    icon.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                // Called before the banner rows are removed below, so the FindViewById calls
                // inside showAdBanner still find imgBanner and viewAd in the activity's view tree.
                showAdBanner(tmcs.bannerImage, tmcs.bannerLinkURL);

                TableLayout tlSeeDetails = FindViewById<TableLayout>(Resource.Id.tableSeeDetails);
                TableRow trAd = FindViewById<TableRow>(Resource.Id.trAd);
                View vwAd = FindViewById<View>(Resource.Id.viewAd);

                // An empty banner path drops both the banner row and its separator view;
                // showAdBanner has already collapsed them to zero height in that case.
                if (tmcs.bannerImage == "")
                {
                    tlSeeDetails.RemoveView(trAd);
                    tlSeeDetails.RemoveView(vwAd);
                }

                txtBeNotified.Text = "See what your friends are saying about us by clicking to Tips above";

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                TableRow trMore = FindViewById<TableRow>(Resource.Id.trMore);
                TableLayout tlMain = FindViewById<TableLayout>(Resource.Id.tableMain);
                TableRow trMenu = FindViewById<TableRow>(Resource.Id.trMenu);
                TableRow trReviews = FindViewById<TableRow>(Resource.Id.trReviews);
                View viewNotify = FindViewById<View>(Resource.Id.viewNotify);

                // chkMenu is async void and returns at its first await. The rest of OnCreate
                // therefore continues, and the sample menu row is kept or removed only when the
                // API call completes.
                chkMenu(tlSeeDetails, tmcs.restrName);

                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trWebsite);
                // Rows with no website are removed. Otherwise the label is cleared, and the URL is
                // read from tmcs.restwebsite only when the row is released.
                if (txtWebsite.Text == "" || txtWebsite.Text == null)
                {
                    tlSeeDetails.RemoveView(trwebsite);
                }
                else
                {
                    txtWebsite.Text = "";
                    // Pressing down turns the row green; lifting the finger restores a transparent
                    // background and opens the URL in advtWebBrowser as a new task.
                    trwebsite.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent i = new Intent();
                            i.SetClass(this, typeof(advtWebBrowser));
                            i.AddFlags(ActivityFlags.NewTask);
                            i.PutExtra("url", tmcs.restwebsite);
                            this.StartActivity(i);
                        }
                    };
                }

                // The phone row is always kept and uses the call color as its resting background,
                // which it returns to after each press.
                trPhone.SetBackgroundColor(Constants.callBackColor);
                trPhone.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        // A tel: URI sent with ActionView opens the dialer with the number filled
                        // in rather than placing the call.
                        var uri = Android.Net.Uri.Parse("tel:" + tmcs.Tel_no);
                        var intent = new Intent(Intent.ActionView, uri);
                        this.StartActivity(intent);
                    }
                };

                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                string dbEmail = tmcs.restEmail;
                // Copied into locals that the reservation lambdas capture for the email recipient
                // and the stored restaurant id.
                string dbID = cID;

                // Only an empty address removes the enquiry row; any other value keeps it and
                // attaches the reservation form.
                if (dbEmail != "")
                {

                    // Down turns the row yellow; Up restores it and builds the reservation form.
                    trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            AlertDialog.Builder builder;
                            // A fresh form is inflated on each release of the row, so the fields
                            // start empty every time the row is tapped.
                            View view = LayoutInflater.Inflate(Resource.Layout.theme_nights_reservation, null);

                            LinearLayout tblSaveCard = view.FindViewById<LinearLayout>(Resource.Id.trReserv);
                            // Width is 80 percent of the screen, with the integer division done
                            // first. A 1080-pixel screen gives 1080 / 100 = 10, then 10 * 80 =
                            // 800, and the added 0.5 is dropped by the int cast.
                            tblSaveCard.LayoutParameters.Width = (int)(((widthInPx / 100) * 80) + 0.5f);

                            EditText txtFirstName = view.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtLastName = view.FindViewById<EditText>(Resource.Id.txtLastName);
                            EditText txtCusPhone = view.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = view.FindViewById<EditText>(Resource.Id.txtEmail);
                            DatePicker dpReserve = view.FindViewById<DatePicker>(Resource.Id.dpReserve);
                            Spinner ddlNOP = view.FindViewById<Spinner>(Resource.Id.ddlNOP);
                            Spinner ddlTime = view.FindViewById<Spinner>(Resource.Id.ddlTime);
                            EditText txtcomments = view.FindViewById<EditText>(Resource.Id.txtcomments);
                            // Party sizes run from 1 to 10; SetSelection(1) preselects the second
                            // item, "2".
                            string[] items = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
                            var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, items);
                            ddlNOP.Adapter = adapter;
                            ddlNOP.Prompt = "No of People";
                            ddlNOP.SetSelection(1);

                            // 27 half-hour slots from 10:00 AM to 11:00 PM. No selection is set,
                            // so the first slot is shown by default.
                            string[] items2 = new string[] { "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM","01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM", "09:30 PM", "10:00 PM", "10:30 PM", "11:00 PM" };
                            var adapter2 = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, items2);
                            ddlTime.Adapter = adapter2;
                            ddlTime.Prompt = "Time";

                            // DatePicker months are zero-based, so the current month minus one
                            // opens the picker on today. The +1 applied when the date is read back
                            // turns index 2 into 3.
                            int day = DateTime.Now.Day;
                            int month;
                            if (DateTime.Now.Month != 1)
                            {
                                month = DateTime.Now.Month - 1;
                            }
                            else
                            {
                                month = DateTime.Now.Month - 1;
                            }
                            int year = DateTime.Now.Year;

                            dpReserve.Init(year, month, day, null);

                            // These flags are captured by the RESERVE NOW lambda. Each required
                            // field that is non-empty sets its flag to true, and the email flag is
                            // set false again when the address fails the pattern.
                            bool validFirstName = false;
                            bool validLastName = false;
                            bool validPhone = false;
                            bool validEmail = false;

                            builder = new AlertDialog.Builder(this)
                                .SetPositiveButton("RESERVE NOW", (d, o) =>
                                {
                                    // Builds the date as day/month/year, with the zero-based month
                                    // shifted back up by one.
                                    var strSelDate = dpReserve.DayOfMonth + "/" + Convert.ToString(dpReserve.Month + 1) + "/" + dpReserve.Year;
                                    // Every user-supplied value and the restaurant name pass
                                    // through htmlText, so characters such as < or & appear as
                                    // text in the HTML body instead of being read as markup.
                                    string strEmailBody = "<table cellpadding='0' cellspacing='5' border='0'><tr><td colspan='2' align='left'></td></tr><tr><td colspan='2' align='left'>To " + htmlText(txtRestName.Text) + ",<br/><br/></td></tr><tr><td colspan='2' align='left'>I will appreciate if you could reserve a table for me as per my details below.</td></tr><tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + htmlText(txtFirstName.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + htmlText(txtLastName.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + htmlText(txtEmail.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + htmlText(txtCusPhone.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Date:&nbsp;</td><td align='left'>" + htmlText(strSelDate) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + htmlText(ddlTime.SelectedItem.ToString()) + "</td></tr><tr><td align='left' style='font-weight:bold;'>No. of People:&nbsp;</td><td align='left'>" + htmlText(ddlNOP.SelectedItem.ToString()) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + htmlText(txtcomments.Text) + "</td></tr></table>";
                                    // errList collects one line per failed check, so all problems
                                    // are reported together in one message.
                                    string errList = "";
                                    if (txtFirstName.Text.Length == 0)
                                    {
                                        errList += "First Name is required\r\n";
                                    }
                                    else
                                    {
                                        validFirstName = true;
                                    }

                                    if (txtLastName.Text.Length == 0)
                                    {
                                        errList += "Last Name is required\r\n";
                                    }
                                    else
                                    {
                                        validLastName = true;
                                    }

                                    if (txtCusPhone.Text.Length == 0)
                                    {
                                        errList += "Phone is required\r\n";
                                    }
                                    else
                                    {
                                        validPhone = true;
                                    }
                                    if (txtEmail.Text.Length == 0)
                                    {
                                        errList += "Email is required\r\n";
                                    }
                                    else
                                    {
                                        Regex regex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                        Match match = regex.Match(txtEmail.Text);
                                        if (match.Success)
                                        {
                                            validEmail = true;
                                        }
                                        else
                                        {
                                            validEmail = false;
                                            errList += "Invalid Email Address\r\n";
                                        }
                                    }
                                    // Sending happens only when all four flags are true.
                                    // insertReservation is async void, so the dialog is cancelled
                                    // without waiting for the insert to finish.
                                    if (validFirstName == true && validLastName == true && validPhone == true && validEmail == true)
                                    {
                                        // emailAsyncClass receives the restaurant address from
                                        // dbEmail and the HTML body, together with the customer's
                                        // email and first name and the restaurant name.
                                        new emailAsyncClass(this, dbEmail, "Reservation from " + txtFirstName.Text + " " + txtLastName.Text, strEmailBody, "Sent!", "Sending..", txtEmail.Text, "Your Reservation", txtFirstName.Text, txtRestName.Text, "", "");
                                        this.insertReservation(dbID, txtRestName.Text, dbEmail, txtFirstName.Text, txtLastName.Text, txtEmail.Text, txtCusPhone.Text, strSelDate, ddlNOP.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());

                                        dialog.Cancel();

                                    }
                                    else
                                    {
                                        // The error box lists what failed followed by "Unable to
                                        // send.". The form dialog is shown again both at once and
                                        // when OK is pressed, keeping the entered values because
                                        // the same dialog and view are reused.
                                        new AlertDialog.Builder(this)
                                            .SetPositiveButton("OK", (x, y) =>
                                            {
                                                dialog.Show();

                                            })
                                            .SetMessage(errList + "\r\nUnable to send.").Show();
                                        dialog.Show();
                                    }

                                })
                                .SetNegativeButton("CANCEL", (d, o) =>
                                {

                                })
                                .SetTitle("RESERVE")
                                .SetView(view);
                            // Stored in the field so the button lambdas, which run after Create,
                            // can reach the dialog.
                            dialog = builder.Create();
                            dialog.Show();
                        }
                    };
                }
                else
                {
                    tlSeeDetails.RemoveView(trOnlineEnquiry);
                }

                TableLayout mainLayout = FindViewById<TableLayout>(Resource.Id.tableSeeDetails);
                TableRow trMapLoc = FindViewById<TableRow>(Resource.Id.trMapLoc);
                Android.Views.View btnDirection = FindViewById<Button>(Resource.Id.btnGetDirection);
                Button btnShare = FindViewById<Button>(Resource.Id.btnShare);

                // The two buttons share a row; on a 1080-pixel screen each is 1080 / 2 - 15 = 525
                // pixels wide.
                int buttonWidth = widthInPx / 2 - 15;
                gradientBG gbg = new gradientBG();
                // Both buttons get the same curved gradient background from gradientBG, built from
                // two color strings, gbg.ToPBottom and 10.
                btnDirection.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10));
                btnShare.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10));
                btnShare.LayoutParameters.Width = buttonWidth;
                btnDirection.LayoutParameters.Width = buttonWidth;

                // Distance is computed from the entry's latitude and longitude. An intDistance of
                // 1111 removes the map row, and any other value shows strDistance in
                // lblDistanceNum.
                calculateDistance cd = new calculateDistance(tmcs.locLat, tmcs.locLong);

                if (cd.intDistance() == 1111)
                {
                    mainLayout.RemoveView(trMapLoc);
                }
                else
                {
                    TextView tv = FindViewById<TextView>(Resource.Id.lblDistanceNum);

                    tv.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                // When availMap reports false, a message is shown and the map is not opened.
                // Otherwise the coordinates and the displayed name are written to static fields on
                // mapView, which must happen before StartActivity.
                btnDirection.Click += delegate
                {
                    if (cd.availMap() == false)
                    {
                        new AlertDialog.Builder(this)
                            .SetPositiveButton("OK", (x, y) =>
                            {

                            })
                            .SetMessage("Sorry! Map currently not available.").Show();
                        return;
                    }

                    string restName1 = this.FindViewById<TextView>(Resource.Id.lblRestName).Text;
                    mapView.nlati = tmcs.locLat;
                    mapView.nlongi = tmcs.locLong;
                    mapView.mapName = restName1;
                    this.StartActivity(typeof(mapView));
                };

                // Each tap builds a new share popup. Facebook and Twitter only show "Coming Soon";
                // email passes the name and the main image view to shareController, and WhatsApp
                // passes the name.
                btnShare.Click += delegate
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    View view = LayoutInflater.Inflate(Resource.Layout.sharepopup, null);

                    LinearLayout tblsharepopup = view.FindViewById<LinearLayout>(Resource.Id.tblsharepopup);

                    Button btnFacebook = view.FindViewById<Button>(Resource.Id.btnFacebook);
                    Button btnTwitter = view.FindViewById<Button>(Resource.Id.btnTwitter);
                    Button btnEmail = view.FindViewById<Button>(Resource.Id.btnEmail);
                    Button btnWhatsapp = view.FindViewById<Button>(Resource.Id.btnWhatsapp);
                    // Looked up on the activity, not on the popup view, so this is the restaurant
                    // image already displayed on the screen.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgRestImage);
                    String nameCheckout = tmcs.restrName;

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

                    builder.SetView(view);
                    builder.Show();
                };

                // Reached after all rows are set up, though chkMenu may still be waiting for its
                // API response.
                _progDialog.Hide();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Returns "" for null or empty input and the HTML-encoded text otherwise; for example, "A
        /// &amp; B" becomes "A &amp;amp; B".
        /// </summary>
        private static string htmlText(string value)
        {
            return string.IsNullOrEmpty(value) ? "" : Android.Text.TextUtils.HtmlEncode(value);
        }

        /// <summary>
        /// Builds one reservation record from the form values and inserts it into the Mobile
        /// Services table. Being async void, it cannot be awaited by callers; a failed insert is
        /// written to the console and not rethrown.
        /// </summary>
        private async void insertReservation(string restid, string restName, string restEmail, string cusFirstName, string cusLastName, string cusEmail, string cusPhone, string resDate, string resNOPL, string resTime)
        {
            // All values are stored as strings exactly as shown in the form, including the
            // day/month/year date.
            T_MAS_THEME_NIGHTS_RESERVATIONS tapi = new T_MAS_THEME_NIGHTS_RESERVATIONS()
            {
                restID = restid,
                restName = restName,
                restEmail = restEmail,
                cusFirstName = cusFirstName,
                cusLastName = cusLastName,
                cusEmail = cusEmail,
                cusPhone = cusPhone,
                resDate = resDate,
                resNOP = resNOPL,
                resTime = resTime
            };

            try
            {
                await splashActivity.MobileService.GetTable<T_MAS_THEME_NIGHTS_RESERVATIONS>().InsertAsync(tapi);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Posts section "ThemeNights" and compid cID to the eosamplemenuapi custom API and copies
        /// the returned items into sampleMenuList. It then either wires the sample menu row to open
        /// eoSampleMenu or removes that row and its separator from tl.
        /// </summary>
        private async void chkMenu(TableLayout tl, string restrName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("section", "ThemeNights");
            parameters.Add("compid", cID);

            IEnumerable<t_mas_theme_nights_menu_JSON> rdbData;
            try
            {
                // A failed call is logged, and the method returns before touching sampleMenuList
                // or the rows.
                rdbData = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_theme_nights_menu_JSON>>("eosamplemenuapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }

            List<t_mas_theme_nights_menu_JSON> rdbDataList = rdbData.ToList();

            sampleMenuList = new List<t_mas_theme_nights_menu>();

            // Fields are copied one by one into the table model type; if copying an item throws,
            // the loop stops and keeps the items already added.
            for (int i = 0; i < rdbDataList.Count; i++)
            {
                try
                {
                    t_mas_theme_nights_menu tmtnm = new t_mas_theme_nights_menu();

                    tmtnm.ID = rdbDataList.ElementAt(i).ID;
                    tmtnm.restrID = rdbDataList.ElementAt(i).restrID;
                    tmtnm.menuTitle = rdbDataList.ElementAt(i).menuTitle;
                    tmtnm.menuName = rdbDataList.ElementAt(i).menuName;
                    tmtnm.menuPrice = rdbDataList.ElementAt(i).menuPrice;
                    tmtnm.priority = rdbDataList.ElementAt(i).priority;
                    tmtnm.menuDesc = rdbDataList.ElementAt(i).menuDesc;
                    tmtnm.menuSecDesc = rdbDataList.ElementAt(i).menuSecDesc;
                    tmtnm.menuType = rdbDataList.ElementAt(i).menuType;
                    tmtnm.menuTypePriority = rdbDataList.ElementAt(i).menuTypePriority;
                    tmtnm.menuItemPriority = rdbDataList.ElementAt(i).menuItemPriority;

                    sampleMenuList.Add(tmtnm);
                }
                catch
                {
                    break;
                }
            }

            // An empty response, or one whose first item fails to copy, leaves the list empty and
            // the rows removed.
            if (sampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);
            TableRow viewSampleMenu = FindViewById<TableRow>(Resource.Id.viewSampleMenu);
            if (availSampleMenu == true)
            {
                // Down turns the row yellow; Up restores a transparent background and opens the
                // menu screen.
                trSampleMenu.Touch += delegate (object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);

                        // Starts loadingAsyncClass, then launches eoSampleMenu as a new task with
                        // the restaurant id, the name and the "ThemeNights" type as extras.
                        Intent i = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        i.SetClass(this, typeof(eoSampleMenu));
                        i.AddFlags(ActivityFlags.NewTask);
                        i.PutExtra("restrID", cID);
                        i.PutExtra("restrName", restrName);
                        i.PutExtra("eoType", "ThemeNights");
                        this.StartActivity(i);
                    }
                };
            }
            else
            {
                tl.RemoveView(trSampleMenu);
                tl.RemoveView(viewSampleMenu);
            }
        }

        /// <summary>
        /// Loads the banner from the file server into imgBanner, using the same screen-size rule as
        /// the main image, or collapses the banner and its separator to zero height when the path
        /// has no file name. A non-empty link URL makes the banner open in advtWebBrowser on click,
        /// whether or not an image was found.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            string bannerImageName = System.IO.Path.GetFileName(bannerPath);
            string fileName1 = "/images/AppThemeNight/" + bannerImageName;

            ImageView iconBanner = FindViewById<ImageView>(Resource.Id.imgBanner);

            if (fileName1 != "/images/AppThemeNight/")
            {
                iconBanner.SetUrlDrawable(splashActivity.fileServerURL + fileName1);

                DisplayMetrics displayMetrics = Resources.DisplayMetrics;
                int widthInPx = displayMetrics.WidthPixels;
                int heightInPx = displayMetrics.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;

                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    iconBanner.LayoutParameters.Height = 400;
                    iconBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    iconBanner.SetMaxHeight(200);
                    iconBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (fileName1 == "/images/AppThemeNight/")
            {
                // Height zero hides the banner here; OnCreate then removes the rows entirely when
                // the banner path is empty.
                iconBanner.LayoutParameters.Height = 0;

                View viewAd = FindViewById<View>(Resource.Id.viewAd);
                viewAd.LayoutParameters.Height = 0;
            }

            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                iconBanner.Click += delegate
                {
                    Intent i = new Intent();
                    i.SetClass(this, typeof(advtWebBrowser));
                    i.AddFlags(ActivityFlags.NewTask);
                    i.PutExtra("url", bannerLinkURL);
                    this.StartActivity(i);
                };
            }

        }

        /// <summary>
        /// Each lifecycle override calls the base method first and then passes the event to a new
        /// resumeService for this activity.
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
            base.OnBackPressed();

            new resumeService(this).onBack();
        }

    }
}
