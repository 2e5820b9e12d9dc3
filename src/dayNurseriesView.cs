/*
 * Shows the details of one day nursery, found by the "contentID" intent extra among the verified
 * mobile-client entries of dayNurseries._daynurList. OnCreate runs only if the connectivity check
 * passes. It fills the labels, picture and ad banner from that single record, then attaches
 * handlers for the call, website, online-enquiry, map and share rows. The enquiry dialog validates
 * its input, then hands an HTML body to emailAsyncClass and stores a General_RESERVATION through
 * splashActivity.MobileService. chkMenu asks a custom API for the sample menu, fills the static
 * sampleMenuList and either wires or removes the sample-menu row. Each lifecycle override calls
 * the base first and then a new resumeService.
 */
using System;
using System.Runtime.Serialization;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System.Collections.Generic;
using System.Linq;
using Microsoft.WindowsAzure.MobileServices;
using System.Text.RegularExpressions;
using static mitaVo.GeneralReservation;
using System.IO;
using UrlImageViewHelper;
using System.Net.Http;
using Android.Net;

namespace mitaVo
{
    [Activity(Label = "Day Nurseries",  ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class dayNurseriesView : Activity
    {
        /// <summary>
        /// Shown at the start of OnCreate and hidden at the end of whichever branch runs. Because
        /// chkMenu is not awaited, it is hidden before the sample-menu request finishes.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Result of filtering the shared day-nursery list by cID. Only its first element is used.
        /// </summary>
        List<T_MAS_DAY_NURSERIES> daynursViewList;
        /// <summary>
        /// Public and static, so it outlives this activity instance. Each chkMenu call replaces it
        /// with a new list built from the API response.
        /// </summary>
        public static List<T_MAS_DAY_NURSERIES_SERVICES_MENU> sampleMenuList;
        /// <summary>
        /// Holds the most recently created online-enquiry dialog. The SUBMIT handler and the
        /// error-alert OK handler reopen or cancel it through this field.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Taken from the "contentID" extra. It is compared as a string with each entry's
        /// contentID.ToString() and sent as "compid" to the menu API.
        /// </summary>
        public string cID;
        /// <summary>
        /// Set by chkMenu to whether at least one menu item was copied. It decides whether the
        /// sample-menu row is wired or removed.
        /// </summary>
        bool availSampleMenu;
        List<GeneralReservation.General_RESERVATION> ReservList;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initializes Azure Mobile Services platform support before chkMenu and
            // insertReservation use splashActivity.MobileService.
            CurrentPlatform.Init();

            new actionBarHandler(this);
            SetContentView(Resource.Layout.day_nurseries_view);
            cID = Intent.GetStringExtra("contentID");
            // The dialog is indeterminate (last argument true) and uses shared title and text from
            // activitySpinner.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            checkInternet ci = new checkInternet();
            // All view setup happens inside this branch. Without connectivity the layout stays
            // unpopulated and only the no-internet message is shown.
            if (ci.isInetPerfect(this, "connectivity") == true)
            {
               
                TextView txtDNName = FindViewById<TextView>(Resource.Id.txtDNName);
                TextView txtPhone = FindViewById<TextView>(Resource.Id.txtPhone);
                TextView txtopHours = FindViewById<TextView>(Resource.Id.txtopHours);
                TextView txtHours = FindViewById<TextView>(Resource.Id.txtHours);
                TextView txtDNNameLabel = FindViewById<TextView>(Resource.Id.txtDNNameLabel);
                TextView txtAddlabel = FindViewById<TextView>(Resource.Id.txtAddlabel);
                TextView txtAddress = FindViewById<TextView>(Resource.Id.txtAddress);
                TextView lnkWebsite = FindViewById<TextView>(Resource.Id.txtWebsite);

                // Keeps only entries whose id matches cID and that are both verified and mobile
                // clients. The next line assumes at least one match, because indexing [0] on an
                // empty list throws.
                daynursViewList = dayNurseries._daynurList.Where(x => x.contentID.ToString() == cID && x.IsVerified == true && x.isMobClient == true).ToList();

                var tmr = daynursViewList[0];
                adBannerHandler adh = new adBannerHandler();
                txtDNName.Text = adh.stripADTxt(tmr.contentName);
                // Appends the stripped nursery name to whatever text the label already holds from
                // the layout.
                txtDNNameLabel.Text = txtDNNameLabel.Text + " " + txtDNName.Text;
                txtDNNameLabel.SetTextColor(Constants.telNoBackColor);
                txtAddlabel.SetTextColor(Constants.telNoBackColor);
                // The address label takes contentarea and the phone label takes contentLocation.
                // Dialing uses contentTelno instead.
                txtAddress.Text = adh.stripTags(tmr.contentarea);
                txtPhone.Text = adh.stripTags(tmr.contentLocation);
                string strOption = "";
                // Hours go through castconvert first and stripTags second, and the result is shown
                // in txtopHours.
                strOption = adh.castconvert(tmr.contentHours);
                strOption = adh.stripTags(strOption);
                txtopHours.Text = strOption;
                txtHours.Text = adh.stripTags(tmr.contentDescription);

                ImageView NewsPic = FindViewById<ImageView>(Resource.Id.imgDayNurseries);
                // Path.GetFileName gives "" for an empty URL and null for a null one, and either
                // way the concatenation equals the bare folder prefix. Example: ".../x/pic.jpg"
                // becomes "/images/AppDayNursery/pic.jpg", while an empty URL leaves
                // "/images/AppDayNursery/" and falls through to the default icon.
                string photoFilename = System.IO.Path.GetFileName(tmr.contentImageURL);
                string subphotpath = "/images/AppDayNursery/" + photoFilename;
                if (subphotpath != "/images/AppDayNursery/")
                    NewsPic.SetUrlDrawable(splashActivity.fileServerURL + subphotpath);
                else if (subphotpath == "/images/AppDayNursery/")
                    NewsPic.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                lnkWebsite.Text = tmr.contentWebsite;

                var disMetrics = this.Resources.DisplayMetrics;
                int widthInPx = disMetrics.WidthPixels;
                int heightInPx = disMetrics.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;
                // Lower-density screens of at least 700x950 px get a fixed 400 px image height.
                // All others cap it at 200 px. Both keep CenterCrop.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    NewsPic.LayoutParameters.Height = 400;
                    NewsPic.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    NewsPic.SetMaxHeight(200);
                    NewsPic.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                // Shares the filename and size logic of the main picture but targets the ad
                // ImageView.
                showAdBanner(tmr.bannerimage, tmr.bannerlinkURL);
                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // Every tappable row follows the same pattern: Down highlights the row, Up
                // restores its colour and performs the action. A release with no matching Down
                // still triggers the action.
                trPhone.Touch += delegate (object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        // Builds a tel: URI from contentTelno and opens it with ACTION_VIEW.
                        var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelno);
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                };

                TableLayout tlMain = FindViewById<TableLayout>(Resource.Id.tlMain);
                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trWebsite);
                // The website row is removed only when the text is null or empty. Otherwise the
                // label is cleared, and a tap opens advtWebBrowser with tmr.contentWebsite taken
                // from the record rather than the label.
                if (lnkWebsite.Text == "" || lnkWebsite.Text == null)
                { tlMain.RemoveView(trwebsite); }
                else
                {
                    lnkWebsite.Text = "";
                    trwebsite.Touch += delegate (object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent myIntent = new Intent();
                            myIntent.SetClass(this, typeof(advtWebBrowser));
                            // NewTask is added because the intent is built by hand with SetClass.
                            // The same flags are used for the banner and sample-menu launches.
                            myIntent.AddFlags(ActivityFlags.NewTask);
                            myIntent.PutExtra("url", tmr.contentWebsite);
                            StartActivity(myIntent);
                        }
                    };
                }

                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                // This is the nursery's address, used as the enquiry recipient. The row is removed
                // only for an exact empty string, so a null email still shows the row.
                var email = tmr.contentEmail;
                if (email == "")
                { tlMain.RemoveView(trOnlineEnquiry); }
                else
                {
             
                    trOnlineEnquiry.Touch += delegate (object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            // A new builder, layout and dialog are created on every tap, so each
                            // enquiry starts with empty fields and fresh spinner adapters.
                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            View checkout_dialog = LayoutInflater.Inflate(Resource.Layout.AirlinesOnLineReserv, null);
                           

                            LinearLayout ll = checkout_dialog.FindViewById<LinearLayout>(Resource.Id.linlayonlineenq);
                            // Integer division happens before the multiplication. Example: width
                            // 1080 → 1080/100 = 10 → 800 → 800.5 → 800 px, so the panel gets about
                            // 80% of the screen, rounded down to a multiple of 80.
                            ll.LayoutParameters.Width = (int)(widthInPx / 100 * 80 + 0.5f);

                            var txtFirstName = checkout_dialog.FindViewById<EditText>(Resource.Id.txtFirstName);
                            var txtPhone = checkout_dialog.FindViewById<EditText>(Resource.Id.txtPhone);
                            var txtEmail = checkout_dialog.FindViewById<EditText>(Resource.Id.txtEmail);
                            var dpDateTime = checkout_dialog.FindViewById<DatePicker>(Resource.Id.Date_Picker);
                            var ddlday = checkout_dialog.FindViewById<Spinner>(Resource.Id.ddlday);
                            var txtcomments = checkout_dialog.FindViewById<EditText>(Resource.Id.txtcomments);
                            var ddlTime = checkout_dialog.FindViewById<Spinner>(Resource.Id.ddlTime);

                            // Fixed half-hour slots from morning to evening, shown in the time
                            // spinner. The selected string is copied as-is into both the email and
                            // the reservation.
                            string[] strtTime = new string[] { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM" };
                            var dataAdapter = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleSpinnerItem, strtTime);
                            ddlTime.Adapter = dataAdapter;
                            ddlTime.Prompt = "Time";

                            // Day names start from Sunday. The selected name, not a date, is
                            // stored as resDate in insertReservation.
                            string[] strDay = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday","Saturday" };
                            var strDataAdapter = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleSpinnerItem, strDay);
                            ddlday.Adapter = strDataAdapter;
                            ddlday.Prompt = "Day";

                            // These flags are captured by the SUBMIT delegate. Each check sets its
                            // flag true on success; only the email check also sets it false on
                            // failure.
                            bool validFirstName = false;
                            bool validPhone = false;
                            bool validEmail = false;

                            builder.SetPositiveButton("SUBMIT", delegate
                            {
                                // Every user-supplied value and both spinner selections are
                                // HTML-encoded before being inserted into the table cells.
                                // SelectedItem.ToString() relies on the spinners having a
                                // selection.
                                var strHTML = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                              "<tr><td colspan='2' align='left'></td></tr>" +
                                              "<tr><td colspan='2'" +
                                              " align='left'>Day Nurseries Enquiry through dalteren.com.</td></tr>" +
                                              "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td>" +
                                              "<td align='left'>" + System.Net.WebUtility.HtmlEncode(txtFirstName.Text) + "</td></tr>" +
                                              "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td>" +
                                              "<td align='left'>" + System.Net.WebUtility.HtmlEncode(txtEmail.Text) + "</td></tr>" +
                                              "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td>" +
                                              "<td align='left'>" + System.Net.WebUtility.HtmlEncode(txtPhone.Text) + "</td></tr>" +
                                              "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td>" +
                                              "<td align='left'>" + System.Net.WebUtility.HtmlEncode(ddlTime.SelectedItem.ToString()) + "</td></tr>" +
                                              "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td>" +
                                              "<td align='left'>" + System.Net.WebUtility.HtmlEncode(ddlday.SelectedItem.ToString()) + "</td></tr>" +
                                              "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td>" +
                                               "<td align='left'>" + System.Net.WebUtility.HtmlEncode(txtcomments.Text) + "</td></tr>" +
                                              "</table>";

                                // Messages collect one per line, so several failures appear
                                // together in one alert.
                                var signupErrors = "";
                                if (txtFirstName.Text.Length == 0)
                                {
                                    signupErrors += "Name is required" + "\r\n";
                                }
                                else
                                    validFirstName = true;

                                if (txtPhone.Text.Length == 0)
                                {
                                    signupErrors += "Phone is required" + "\r\n";
                                }
                                else
                                    validPhone = true;

                                if (txtEmail.Text.Length != 0)
                                {
                                    Regex regex = new Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$");
                                    Match match = regex.Match(txtEmail.Text);
                                    if (!match.Success)
                                    {
                                        validEmail = false;
                                        signupErrors += "Invalid Email Address" + "\r\n";
                                    }
                                    else
                                    {
                                        validEmail = true;
                                    }
                                }
                                else
                                {
                                    signupErrors += "Email is required" + "\r\n";
                                }
                                // All three flags must be true before anything is sent. Comments,
                                // day and time are not validated.
                                if (validFirstName == true && validPhone == true && validEmail == true)
                                {
                                    // Passes the nursery email as recipient, an "Enquiry from
                                    // <name>" subject and the HTML table, together with the
                                    // customer's email and name and the nursery name.
                                    new emailAsyncClass(this, email, "Enquiry from " + txtFirstName.Text, strHTML, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtDNName.Text,"","");
                                    
                                    // Runs without waiting because insertReservation is async
                                    // void. The dialog is cancelled straight after, whatever the
                                    // outcome of the insert.
                                    insertReservation(cID, txtDNName.Text, email, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());  

                                    dialog.Cancel();
                                }
                                else
                                {
                                    // An AlertDialog closes itself after a positive-button click.
                                    // Showing the alert and calling dialog.Show again brings the
                                    // enquiry back with the typed values, and OK calls Show once
                                    // more.
                                    new AlertDialog.Builder(this)
                                        .SetPositiveButton("OK", (sender1, args) =>
                                        {
                                            dialog.Show();
                                        })
                                    .SetMessage(signupErrors + "\r\nUnable to send.")
                                    .Show();
                                    dialog.Show();
                                }


                            });
                            // The empty delegate lets CANCEL just dismiss the dialog.
                            builder.SetNegativeButton("CANCEL", delegate { });
                            builder.SetTitle("ONLINE ENQUIRY");
                            builder.SetView(checkout_dialog);
                            dialog = builder.Create();
                            dialog.Show();
                        }

                    };
                }
                TableRow trsample = FindViewById<TableRow>(Resource.Id.trSampleMenu);
                // Not awaited. OnCreate continues and the sample-menu row stays in place until the
                // API answer arrives and chkMenu wires or removes it.
                chkMenu(tlMain, txtDNName.Text);

                var disMetrics1 = this.Resources.DisplayMetrics;
                int screenWidthPx = disMetrics1.WidthPixels;
                int screenHeightPx = disMetrics1.HeightPixels;
                float displayDensity1 = this.Resources.DisplayMetrics.Density;

                // Looks up the same tlMain layout again, used below to remove the map row.
                TableLayout tlmain = FindViewById<TableLayout>(Resource.Id.tlMain);
                TableRow trbtnmap = FindViewById<TableRow>(Resource.Id.lvmap);
                View btnmap = FindViewById<Button>(Resource.Id.btnMap);
                Button btnshare = FindViewById<Button>(Resource.Id.btnShare);
                // Two buttons side by side, each half the screen minus 15 px. Example: 1080 px →
                // 525 px each.
                int btnWidth = (screenWidthPx / 2) - 15;
                gradientBG tmp = new gradientBG();
                // Both buttons get the same curved two-colour gradient with radius 10.
                btnmap.SetBackgroundDrawable(tmp.getGradienBGCurved("#e5e5e5", "#d4d4d4", tmp.ToPBottom, 10));
                btnshare.SetBackgroundDrawable(tmp.getGradienBGCurved("#e5e5e5", "#d4d4d4", tmp.ToPBottom, 10));
                btnshare.LayoutParameters.Width = btnWidth;
                btnmap.LayoutParameters.Width = btnWidth;

                // Built from the record's coordinates. When intDistance() returns 1111 the map row
                // is removed; otherwise labelDist shows strDistance().
                calculateDistance loc1 = new calculateDistance(tmr.loclat, tmr.loclong);
                if (loc1.intDistance() == 1111)
                {
                    tlmain.RemoveView(trbtnmap);
                }
                else
                {
                    TextView txtDistDist = FindViewById<TextView>(Resource.Id.labelDist);
                    txtDistDist.SetText(loc1.strDistance(), TextView.BufferType.Normal);
                }

                btnshare.Click += new EventHandler(delegate (Object o, EventArgs a)
                {
                    shareController sc = new shareController();
                    // Shares the raw contentName, not the tag-stripped text shown in txtDNName,
                    // along with the main ImageView.
                    string nameCheckout = tmr.contentName;
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgDayNurseries);

                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    View checkout_dialog = LayoutInflater.Inflate(Resource.Layout.ShareMenu, null);
                    LinearLayout ll = checkout_dialog.FindViewById<LinearLayout>(Resource.Id.linlay1);

                    // The Facebook and Twitter buttons only show "Coming Soon". Only the email and
                    // WhatsApp buttons call shareController.
                    Button btnFacebook = checkout_dialog.FindViewById<Button>(Resource.Id.btnShareFB);
                    btnFacebook.Click += delegate
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    Button btnTwitter = checkout_dialog.FindViewById<Button>(Resource.Id.btnShareTW);
                    btnTwitter.Click += delegate
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    Button btnEmail = checkout_dialog.FindViewById<Button>(Resource.Id.btnShareEmail);
                    btnEmail.Click += delegate
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    Button btnwhatsApp = checkout_dialog.FindViewById<Button>(Resource.Id.btnShareWA);
                    btnwhatsApp.Click += delegate
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };
                    builder.SetView(checkout_dialog);
                    // A new share dialog is built on each click. It has no buttons of its own, so
                    // it closes by back or outside touch.
                    builder.Show();
                });

                btnmap.Click += new EventHandler(delegate (Object o, EventArgs a)
                {
                    // Even when the map row is shown, availMap() can still refuse. In that case a
                    // notice appears and no activity starts.
                    if (loc1.availMap() == false)
                    {
                        new AlertDialog.Builder(this)
                                 .SetPositiveButton("OK", (sender1, args) =>
                                 {
                                 })
                                 .SetMessage("Sorry! Map currently not available.")
                                 .Show();
                        return;
                    }
                    String nametxt = this.FindViewById<TextView>(Resource.Id.txtDNName).Text;
                    // Coordinates and name go to mapView through static fields rather than intent
                    // extras, so they must be assigned before StartActivity.
                    mapView.nlati = tmr.loclat;
                    mapView.nlongi = tmr.loclong;
                    mapView.mapName = nametxt;
                    StartActivity(typeof(mapView));
                });
                _progDialog.Hide();
            }
            else
            {
                // Hides the spinner before showing the connectivity message so the two don't
                // overlap.
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Shows the banner from its filename under the day-nursery image folder, sized like the
        /// main picture. With no filename, both the banner image and its lvAd container collapse to
        /// height 0. A click handler that opens bannerLinkURL is attached only when that link is
        /// non-empty, whether or not an image exists.
        /// </summary>
        void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            string photoFilename = System.IO.Path.GetFileName(bannerPath);
            string subphotpath = "/images/AppDayNursery/" + photoFilename;
            ImageView imgADNursery = FindViewById<ImageView>(Resource.Id.imgADNursery);
            if (subphotpath != "/images/AppDayNursery/")
            {
                imgADNursery.SetUrlDrawable(splashActivity.fileServerURL + subphotpath);
                var disMetrics = this.Resources.DisplayMetrics;
                int widthInPx = disMetrics.WidthPixels; 
                int heightInPx = disMetrics.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;               
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    imgADNursery.LayoutParameters.Height = 400;
                    imgADNursery.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgADNursery.SetMaxHeight(200);
                    imgADNursery.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (subphotpath == "/images/AppDayNursery/")
            {
                // Height 0 hides the ad area without removing it from the layout.
                imgADNursery.LayoutParameters.Height = 0;
                FindViewById(Resource.Id.lvAd).LayoutParameters.Height = 0;
            }

            if (String.IsNullOrEmpty(bannerLinkURL) == false)
            {
                imgADNursery.Click += delegate
                {
                    Intent myIntent = new Intent();
                    myIntent.SetClass(this, typeof(advtWebBrowser));
                    myIntent.AddFlags(ActivityFlags.NewTask);
                    myIntent.PutExtra("url", bannerLinkURL);
                    StartActivity(myIntent);
                };
            }

        }
        /// <summary>
        /// Builds one reservation row labelled "Day Nurseries" and inserts it through the Mobile
        /// Service table. Being async void, the caller can't await it. Any exception from the
        /// insert is caught and discarded, so a failed insert is not reported to the user.
        /// </summary>
        async void insertReservation(string restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime)
        {
            var reserv = new General_RESERVATION()
            {
                ContentHead = "Day Nurseries",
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
                await splashActivity.MobileService.GetTable<General_RESERVATION>().InsertAsync(reserv);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Posts section "DAY NURSERIES" and compid = cID to the "samplemenuapiairlinetravelrent"
        /// API. Any call failure is treated as an empty result. Each returned item is copied into a
        /// new T_MAS_DAY_NURSERIES_SERVICES_MENU. The result then decides whether the sample-menu
        /// row gets a touch handler or is removed from tl.
        /// </summary>
        async void chkMenu(TableLayout tl, string restrName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("section", "DAY NURSERIES");
            parameters.Add("compid", cID);
            IEnumerable<T_MAS_DAY_NURSERIES_SERVICES_MENU_JSON> results;
            try
            {
                results = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_DAY_NURSERIES_SERVICES_MENU_JSON>>("samplemenuapiairlinetravelrent", HttpMethod.Post, parameters);
            }
            catch (Exception)
            {
                results = new List<T_MAS_DAY_NURSERIES_SERVICES_MENU_JSON>();
            }
            sampleMenuList = new List<T_MAS_DAY_NURSERIES_SERVICES_MENU>();
            // results.Count() and ElementAt(i) each enumerate the sequence. Any exception while
            // copying stops the loop, but items already added stay in sampleMenuList.
            for (int i = 0; i < results.Count(); i++)
            {


                try
                {
                    T_MAS_DAY_NURSERIES_SERVICES_MENU tmp = new T_MAS_DAY_NURSERIES_SERVICES_MENU();
                    tmp.id = results.ElementAt(i).id;
                    tmp.contentID = results.ElementAt(i).contentID;
                    tmp.type = results.ElementAt(i).type;
                    tmp.services = results.ElementAt(i).services;
                    tmp.servicePriority = results.ElementAt(i).servicePriority;
                    tmp.serviceTitle = results.ElementAt(i).serviceTitle;
                    sampleMenuList.Add(tmp);
                }
                catch
                {
                    break;
                }
            }
            // Any copied item counts, so a partial copy still makes the menu available.
            if (sampleMenuList.Count > 0)
            { availSampleMenu = true; }
            else
            {
                availSampleMenu = false;
            }
            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.trSampleMenu);
            if (availSampleMenu == true)
            {
                trSampleMenu.Touch += delegate (object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent myIntent = new Intent();
                        // Starts the loading indicator before launching eoSampleMenu.
                        var loadingdialog = new loadingAsyncClass(this, "Loading..").Execute();
                        myIntent.SetClass(this, typeof(eoSampleMenu));
                        myIntent.AddFlags(ActivityFlags.NewTask);
                        // Passes cID, the displayed nursery name and the eoType string exactly as
                        // written here.
                        myIntent.PutExtra("restrID", cID);
                        myIntent.PutExtra("restrName", restrName);
                        myIntent.PutExtra("eoType", "Day Nusery");
                        StartActivity(myIntent);
                    }
                };
            }
            else
                tl.RemoveView(trSampleMenu);
        }
        /// <summary>
        /// Base first, then a new resumeService instance. OnStop, OnResume and OnBackPressed follow
        /// the same order.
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
            // The base call starts finishing the activity before resumeService.onBack runs.
            base.OnBackPressed();
            new resumeService(this).onBack();

        }
    }
    /// <summary>
    /// In-app form of a sample-menu item, filled field by field from
    /// T_MAS_DAY_NURSERIES_SERVICES_MENU_JSON in chkMenu and stored in sampleMenuList.
    /// </summary>
    public class T_MAS_DAY_NURSERIES_SERVICES_MENU
    {
        public string id { get; set; }
        public string contentID { get; set; }
        public string type { get; set; }
        public string services { get; set; }
        /// <summary>
        /// Only the priority is numeric. All other fields are strings.
        /// </summary>
        public int servicePriority { get; set; }
        public string serviceTitle { get; set; }
    }
    /// <summary>
    /// Contract type for the API response. Each DataMember name matches its property and a JSON
    /// key.
    /// </summary>
    [DataContract(Name = "samplemenuapiairlinetravelrent")]
    public class T_MAS_DAY_NURSERIES_SERVICES_MENU_JSON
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
