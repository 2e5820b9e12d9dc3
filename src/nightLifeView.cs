/*
 * Builds the detail screen for one night-life entry and wires each of its rows to an action. The
 * entry is picked by the "contentID" intent extra from the static list nightLifeList._azureList.
 * The actions are dialing, opening a map, sharing, opening the website, browsing a menu and
 * sending a table reservation. OnCreate does nearly all the work, and only when the connectivity
 * check passes; otherwise the layout stays unfilled. Rows with no data are removed from
 * tableLayout2 rather than hidden. checkMenu and insertReservation are async void calls that keep
 * running after OnCreate returns, and values reach other activities through static fields on
 * mapView and through intent extras.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Newtonsoft.Json;
using Android.Webkit;
using System.IO;
using Android.Graphics;
using UrlImageViewHelper;
using Android.Views.Animations;
using Android.Text;
using Android.Text.Method;

namespace mitaVo
{
    [Activity(Label = "Night Life")]
    public class nightLifeView : Activity
    {
        /// <summary>
        /// _progDialog is shown before the connectivity check and hidden on the last line of
        /// OnCreate, whichever branch ran. _nightLifeList holds the entries whose id equals cID,
        /// and only its first item is used.
        /// </summary>
        private ProgressDialog _progDialog; public List<T_MAS_NIGHTLIFE> _nightLifeList;

        /// <summary>
        /// Set by checkMenu from the menu service result; it decides whether the sample-menu row
        /// stays in the table.
        /// </summary>
        bool availSampleMenu;
        /// <summary>
        /// Static, so it is shared by every instance of this activity and replaced on each
        /// checkMenu call. It holds field-by-field copies of the menu items the service returned.
        /// </summary>
        public static List<T_MAS_NIGHTCLUB_MENU> consampleMenuList;

        /// <summary>
        /// Holds the reservation dialog. The positive-button handler reads it to cancel on success
        /// or to show it again after a validation failure.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Copied from the static nightLifeList.nightLifeType in OnCreate. It is sent to the menu
        /// service and the menu activity, and stored with each reservation.
        /// </summary>
        public string nightLifeType;
        public string nightLifeHeadType;

        /// <summary>
        /// dbEmail is the venue address that reservation mails go to, dbID repeats cID for the menu
        /// intent, and cID is the entry id read from the intent.
        /// </summary>
        string dbEmail, dbID,cID;
        /// <summary>
        /// The selected entry. When no id matched it is a blank instance, so the property reads in
        /// OnCreate run against default values instead of failing on an empty list.
        /// </summary>
        T_MAS_NIGHTLIFE tmr;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initializes the Azure Mobile Services client platform before
            // splashActivity.MobileService is used by checkMenu and insertReservation.
            Microsoft.WindowsAzure.MobileServices.CurrentPlatform.Init();

            // Create your application here
            SetContentView(Resource.Layout.nightLifeView);

            cID = this.Intent.GetStringExtra("contentID");

            nightLifeType = nightLifeList.nightLifeType;
            string restrName = this.Intent.GetStringExtra("Heading");

            this.Title = restrName;
            actionBarHandler abh = new actionBarHandler(this);
            // The final true makes the dialog indeterminate; it stays up while the screen is
            // filled.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // Paired with the onResume, onPause, onStop and onBack calls made in the lifecycle
            // overrides below.
            resumeService rs = new resumeService(this);
            rs.onCreate();


            checkInternet ci = new checkInternet();
            // All filling and wiring happens inside this branch. Without a connection, the only
            // remaining step is hiding the progress dialog.
            if (ci.isInetPerfect(this, ConnectivityService))
            {
                TextView txtNLName = FindViewById<TextView>(Resource.Id.txtNLName);
                TextView txtReturn = FindViewById<TextView>(Resource.Id.txtClickReturn);
                TextView txtRadius = FindViewById<TextView>(Resource.Id.txtLocation);
                TextView txtOpenTime = FindViewById<TextView>(Resource.Id.txtOpenHours);
                TextView txtHappyHours = FindViewById<TextView>(Resource.Id.txtHappyHours);
                TextView txtDescription = FindViewById<TextView>(Resource.Id.txtDescription);
                TextView txtTelNo = FindViewById<TextView>(Resource.Id.txtTelNo);
                TextView txtOLArea = FindViewById<TextView>(Resource.Id.txtOLArea);
                TextView txtWebsite = FindViewById<TextView>(Resource.Id.txtWebsite);

                // Filters by exact id match. With no match the list is empty and tmr stays blank.
                _nightLifeList = _nightLifeList = nightLifeList._azureList.Where(x => x.id == cID).ToList();

                tmr = new T_MAS_NIGHTLIFE();
                if (_nightLifeList.Count > 0)
                {
                    tmr = _nightLifeList[0];
                }

                adBannerHandler abh1 = new adBannerHandler();
                txtNLName.Text = abh1.stripADTxt(tmr.nlname);
                // Appends the stripped name to the text the layout already holds for
                // txtClickReturn. On the tablet branch below, this text is replaced by the phone
                // number.
                txtReturn.Text = txtReturn.Text + " " + txtNLName.Text;
                txtReturn.SetTextColor(Constants.telNoBackColor);
                txtTelNo.SetTextColor(Constants.telNoBackColor);
                txtOLArea.Text = abh1.stripTags(tmr.nlarea);

               
                txtWebsite.Text = tmr.nlwebsiteurl;


                txtRadius.Text = abh1.stripTags(tmr.nllocation);
                // Static field read by mapView; it receives the area text before any tag
                // stripping.
                mapView.Addr = tmr.nlarea;
                String oTime = "";
                

                // Open hours pass through castconvert and then stripTags, the same two steps used
                // for happy hours below.
                oTime = abh1.castconvert(tmr.nlopenhours);
                oTime = abh1.stripTags(oTime);

                txtOpenTime.Text = oTime;


               

               
                String hHour = "";
                hHour = abh1.castconvert(tmr.nlhappyhours);
                hHour = abh1.stripTags(hHour);

                // The description holds HTML, and FromHtml turns it into styled spans so the tags
                // render instead of showing as text.
                ISpanned marked_up = Html.FromHtml(tmr.nldescription);

                // Assign the text view's text.
                txtDescription.TextFormatted = marked_up;

                // Only the file name of the stored URL is kept and rebased under the night-life
                // image folder on splashActivity.fileServerURL. When the URL is null or ends in a
                // separator, GetFileName gives no name and fullURL equals the bare folder, which
                // selects the generic icon.
                String logoPath = Path.GetFileName(tmr.nlappheaderimgurl);

                String imgstype = "/images/AppNightLife/";
                String fullURL = imgstype + logoPath;

                ImageView imgDetailView = FindViewById<ImageView>(Resource.Id.imgDetailView);

                if (fullURL != "/images/AppNightLife/")
                {
                    imgDetailView.SetUrlDrawable(splashActivity.fileServerURL + fullURL);
                }
                else if (fullURL == "/images/AppNightLife/")
                {
                    imgDetailView.SetUrlDrawable(splashActivity.fileServerURL + @"/images/appdetailviewicon.png");
                }

                var displayMetrics = this.Resources.DisplayMetrics;

                var actualWidth = displayMetrics.WidthPixels;
                var actualHeight = displayMetrics.HeightPixels;

                //density (to distinguish between tablet and phone)
                float displayDensity = this.Resources.DisplayMetrics.Density;

                // Low density with a large pixel size takes the tablet branch. For example,
                // density 1.0 at 800 by 1280 takes it, while density 2.0 at 1080 by 1920 falls to
                // the else. showAdBanner repeats the same test.
                if (displayDensity < 1.5 && actualWidth >= 700 && actualHeight >= 950)
                {
                    imgDetailView.LayoutParameters.Height = 400;
                    imgDetailView.SetScaleType(ImageView.ScaleType.CenterCrop);
                    // On this branch the return label shows the stripped phone number instead of
                    // the name built above.
                    txtReturn.Text = abh1.stripTags(tmr.nltelno);
                }
                else
                {
                    // SetMaxHeight only caps the height, unlike the fixed 400 pixels set on the
                    // tablet branch.
                    imgDetailView.SetMaxHeight(200);
                    imgDetailView.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                // Loads and wires the banner image. The rows holding it are removed further down
                // when the image URL is null or empty.
                showAdBanner(tmr.nlwebbannerimgurl,tmr.nlwebbannerslinkurl);

                
                TextView lbl_msgbox_details = FindViewById<TextView>(Resource.Id.lbl_msgbox_details);
                TableLayout tableLayout2 = FindViewById<TableLayout>(Resource.Id.tableLayout2);
                TableRow TableRowbanner1 = FindViewById<TableRow>(Resource.Id.TableRowbanner1);
                View View_banner = FindViewById<View>(Resource.Id.View_banner);
                TableRow TableRow01 = FindViewById<TableRow>(Resource.Id.TableRow1);

                // An empty happy-hours string after stripping removes its row; any other value is
                // shown.
                if (hHour == "")
                {
                    tableLayout2.RemoveView(TableRow01);
                }
                else
                {
                    txtHappyHours.Text = hHour;
                }

                // This removal and the zero heights set in showAdBanner both apply when there is
                // no banner image.
                if (String.IsNullOrEmpty(tmr.nlwebbannerimgurl))
                {

                    tableLayout2.RemoveView(TableRowbanner1);
                    tableLayout2.RemoveView(View_banner);

                }


                lbl_msgbox_details.Text = "See what your friends are saying about us by clicking to Tips above";

                //Code to call
                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // Only Down and Up are handled. Down highlights the row; Up restores the color and
                // starts the dial view for the tel: URI built from the raw phone number.
                trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        Android.Net.Uri number = Android.Net.Uri.Parse("tel:" + tmr.nltelno);
                        Intent callIntent = new Intent(Intent.ActionView, number);
                        StartActivity(callIntent);
                    }
                };

                TableRow locationView = FindViewById<TableRow>(Resource.Id.trLocation);

                Android.Util.DisplayMetrics metrics = this.Resources.DisplayMetrics;
                // Screen metrics are read again here into the same locals used for the header
                // image.
                actualWidth = metrics.WidthPixels;
                actualHeight = metrics.HeightPixels;

                displayDensity = this.Resources.DisplayMetrics.Density;

                TableLayout tblLayout = FindViewById<TableLayout>(Resource.Id.tableLayout2);


                View btnMap = FindViewById<Button>(Resource.Id.btnMaps);
                Button btnCheckin = FindViewById<Button>(Resource.Id.btnCheckin);

                // Each of the two buttons gets half the screen width less 15 pixels; a 720-pixel
                // screen gives 345 each.
                int intPx = actualWidth / 2 - 15;

                gradientBG gBG = new gradientBG();
                btnMap.SetBackgroundDrawable(gBG.getGradienBGCurved("#e5e5e5", "#d4d4d4", gBG.ToPBottom, 10f));
                btnCheckin.SetBackgroundDrawable(gBG.getGradienBGCurved("#e5e5e5", "#d4d4d4", gBG.ToPBottom, 10f));
                btnCheckin.LayoutParameters.Width = intPx;
                btnMap.LayoutParameters.Width = intPx;

                // Distance is derived from the entry's coordinates. cd is also captured by the
                // btnCheckin handler to test map availability.
                calculateDistance cd = new calculateDistance(tmr.loclat, tmr.loclong);

                // When intDistance returns 1111 the location row is removed; any other value shows
                // the text from strDistance.
                if (cd.intDistance() == 1111)
                {
                    tblLayout.RemoveView(locationView);
                }
                else
                {

                    TextView txtDistancelbl = FindViewById<TextView>(Resource.Id.txtDistance);

                    txtDistancelbl.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                // btnCheckin opens the map. It stops with an alert when availMap is false;
                // otherwise it passes the coordinates and the displayed name to mapView through
                // static fields before starting it.
                btnCheckin.Click += delegate
                {
                    if (!cd.availMap())
                    {
                        new AlertDialog.Builder(this)
                               .SetPositiveButton("OK", (x, y) => { })
                               .SetMessage("Sorry! Map currently not available.")
                               .Show();
                        return;
                    }

                    string _restrName = FindViewById<TextView>(Resource.Id.txtNLName).Text;
                    mapView.nlati = tmr.loclat;
                    mapView.nlongi = tmr.loclong;
                    mapView.mapName = _restrName;
                    StartActivity(typeof(mapView));
                };

                // btnMap opens a share dialog built from the shareCall layout. Facebook and
                // Twitter only show a message, while email and WhatsApp go through shareController
                // with the raw name, and email also gets the header image view.
                btnMap.Click += delegate
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    View viewOptions = LayoutInflater.Inflate(Resource.Layout.shareCall, null);
                    LinearLayout mainLL = viewOptions.FindViewById<LinearLayout>(Resource.Id.mainLL);

                    Button btnFB = viewOptions.FindViewById<Button>(Resource.Id.btnShareFB);
                    Button btnTwitter = viewOptions.FindViewById<Button>(Resource.Id.btnShareTwitter);
                    Button btnEmail = viewOptions.FindViewById<Button>(Resource.Id.btnShareEmail);
                    Button btnWA = viewOptions.FindViewById<Button>(Resource.Id.btnShareWhatsApp);

                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgDetailView);
                    String nameCheckout = tmr.nlname;

                    shareController sc = new shareController();

                    btnFB.Click += delegate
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

                    btnWA.Click += delegate
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };

                    builder.SetView(viewOptions);
                    builder.Show();

                };

                //WEBSITE
                TableLayout tblLayoutWeb = FindViewById<TableLayout>(Resource.Id.tableLayout2);
                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trWebsite);
                // A null or empty URL removes the website row.
                if (txtWebsite.Text == "" || txtWebsite.Text == null)
                {
                    tblLayoutWeb.RemoveView(trwebsite);
                }
                else
                {
                    // The label is cleared once the row is kept. The tap handler reads the URL
                    // from tmr, not from the label.
                    txtWebsite.Text = "";
                    trwebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Color.Transparent);
                            Intent browserIntent = new Intent();
                            browserIntent.SetClass(this, typeof(advtWebBrowser));
                            browserIntent.AddFlags(ActivityFlags.NewTask);
                            // The URL reaches advtWebBrowser through the "url" extra.
                            browserIntent.PutExtra("url", tmr.nlwebsiteurl);
                            StartActivity(browserIntent);
                        }
                    };
                }

                // Starts the async menu lookup, which returns to this method at its first await.
                // The enquiry row below is therefore wired before the menu row is settled.
                checkMenu(tblLayoutWeb, txtNLName.Text);

                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                dbEmail = tmr.nlemail;
                dbID = cID;
                // Only an exact empty string removes the enquiry row; a null email keeps it.
                if (dbEmail == "")
                {
                    tblLayoutWeb.RemoveView(trOnlineEnquiry);
                }
                else
                {

                    trOnlineEnquiry.Touch += delegate(object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Transparent);

                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            View viewOptions = LayoutInflater.Inflate(Resource.Layout.sendEmailReserve, null);

                            LinearLayout mainLL = viewOptions.FindViewById<LinearLayout>(Resource.Id.llreserve);
                            // Integer division runs before the float add, so the width is cut to
                            // whole hundreds before taking 80 percent. For example, 1080 / 100
                            // gives 10, times 80 is 800, and adding 0.5 truncates back to 800.
                            mainLL.LayoutParameters.Width = (int)(actualWidth / 100 * 80 + 0.5f);

                            EditText txtFirstName, txtLastName, txtPhone, txtEmail, txtcomments;
                            DatePicker dpReserve;
                            Spinner ddlNOP, ddlTime;
                            txtFirstName = viewOptions.FindViewById<EditText>(Resource.Id.txtUserFirst);
                            txtLastName = viewOptions.FindViewById<EditText>(Resource.Id.txtUserLast);
                            txtPhone = viewOptions.FindViewById<EditText>(Resource.Id.txtUserPhone);
                            txtEmail = viewOptions.FindViewById<EditText>(Resource.Id.txtUserEmail);
                            dpReserve = viewOptions.FindViewById<DatePicker>(Resource.Id.dpReserve);
                            ddlNOP = viewOptions.FindViewById<Spinner>(Resource.Id.ddlNOP);
                            ddlTime = viewOptions.FindViewById<Spinner>(Resource.Id.ddlTime);
                            txtcomments = viewOptions.FindViewById<EditText>(Resource.Id.txtcomments);

                            // Party sizes run from 1 to 10, and index 1 makes "2" the default.
                            string[] lstNOP = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
                            ArrayAdapter<string> adapterNOP = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, lstNOP);

                            ddlNOP.Adapter = adapterNOP;
                            ddlNOP.Prompt = "No of People";
                            ddlNOP.SetSelection(1);


                            // Half-hour slots from 06:00 PM through 06:00 AM, 25 entries in all.
                            // No selection is set, so the spinner starts on the first slot.
                            string[] lstTime = { "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM", "09:30 PM", "10:00 PM", "10:30 PM", "11:00 PM", "11:30 PM", "12:00 AM", "12:30 AM", "01:00 AM", "01:30 AM", "02:00 AM", "02:30 AM", "03:00 AM", "03:30 AM", "04:00 AM", "04:30 AM", "05:00 AM", "05:30 AM", "06:00 AM" };
                            ArrayAdapter<string> adapterTime = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, lstTime);

                            ddlTime.Adapter = adapterTime;
                            ddlTime.Prompt = "Time";

                            int d = DateTime.Now.Day;
                            // DatePicker months are zero-based, so one is subtracted here and
                            // added back when the date string is built.
                            int m = DateTime.Now.Month - 1;
                            int y = DateTime.Now.Year;
                            dpReserve.Init(y, m, d, null);

                            bool validFirstName = false, validLastName = false, validPhone = false, validEmail = false;

                            builder.SetPositiveButton("RESERVE NOW", (z, o) =>
                            {

                                // The date string is day first: day 5 with month index 2 becomes
                                // 5/3/ followed by the year.
                                String bd = Convert.ToString(dpReserve.DayOfMonth) + "/" + Convert.ToString(dpReserve.Month + 1) + "/" + Convert.ToString(dpReserve.Year);

                                // User-typed fields are HTML-encoded before going into the mail
                                // body. The date, time and party size come from the pickers and
                                // fixed lists and are added as they are.
                                String exportMsg = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                    "<tr><td colspan='2' align='left'></td></tr>" +
                                    "<tr><td colspan='2' align='left'>To " + TextUtils.HtmlEncode(txtNLName.Text) + ",<br/><br/></td></tr>" +
                                    "<tr><td colspan='2' align='left'>I will appreciate if you could reserve a table for me as per my details below.</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtLastName.Text) + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Date:&nbsp;</td><td align='left'>" + bd + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>No. of People:&nbsp;</td><td align='left'>" + ddlNOP.SelectedItem.ToString() + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr>" +
                                    "</table>";

                                // Each failed check appends its own line, so one alert lists every
                                // problem found.
                                string strEmailValidMsg = "";
                                if (txtFirstName.Text.Length == 0)
                                    strEmailValidMsg = strEmailValidMsg + "First Name is required\r\n";
                                else
                                    validFirstName = true;

                                if (txtLastName.Text.Length == 0)
                                    strEmailValidMsg = strEmailValidMsg + "Last Name is required\r\n";
                                else
                                    validLastName = true;

                                if (txtPhone.Text.Length == 0)
                                    strEmailValidMsg = strEmailValidMsg + "Phone is required\r\n";
                                else
                                    validPhone = true;

                                if (txtEmail.Text.Length == 0)
                                    strEmailValidMsg = strEmailValidMsg + "Email is required\r\n";
                                else
                                {
                                    System.Text.RegularExpressions.Regex rEmail = new
   System.Text.RegularExpressions.Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$");
                                    Boolean bEmail = rEmail.Match(txtEmail.Text).Success;

                                    if (bEmail == false)
                                    {
                                        validEmail = false;
                                        strEmailValidMsg = strEmailValidMsg + "Invalid Email Address\r\n";
                                    }
                                    else
                                        validEmail = true;
                                }



                                
                                if (validFirstName == true && validLastName == true && validPhone == true && validEmail == true)
                                {
                                    // Builds the mail task with the venue address, subject, HTML
                                    // body, progress texts and customer details. The reservation
                                    // record is stored separately on the next step.
                                    emailAsyncClass eac = new emailAsyncClass(this, dbEmail, "Reservation from " + txtFirstName.Text, exportMsg, "Sent!", "Sending..", txtEmail.Text, "Your Reservation", txtFirstName.Text, txtNLName.Text, "", "");


                                    // Stored through the mobile service without awaiting; failures
                                    // there reach only the console.
                                    insertReservation("Night Life", nightLifeType, cID, txtNLName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text, bd, ddlTime.SelectedItem.ToString());
                                    dialog.Cancel();
                                }
                                else
                                {
                                    // AlertDialog closes itself after a button press, so the form
                                    // dialog is shown again here and once more when the alert's OK
                                    // is tapped. This keeps the values already typed into the
                                    // form.
                                    new AlertDialog.Builder(this)
                                   .SetPositiveButton("OK", (s, args) => { dialog.Show(); })
                                   .SetMessage(strEmailValidMsg + "\r\nUnable to send.")
                                   .Show();
                                    dialog.Show();
                                    return;
                                }
                            });

                            builder.SetNegativeButton("CANCEL", (o, s) => { });
                            builder.SetTitle("RESERVE");
                            builder.SetView(viewOptions);
                            // Create runs before Show so the dialog field is assigned by the time
                            // the positive handler can run.
                            dialog = builder.Create();
                            dialog.Show();
                        }
                    };
                }
            }
            _progDialog.Hide();
        }

        /// <summary>
        /// Each lifecycle override calls the base method first, then the matching method on a fresh
        /// resumeService.
        /// </summary>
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
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
        }

        /// <summary>
        /// POSTs section, content id and type to the nightlifemenuapi API, with single quotes in
        /// the type doubled, and copies the returned items into the static consampleMenuList. A
        /// copy error stops the loop and keeps the items copied so far. A failed call or an empty
        /// result removes the sample-menu row from tl; otherwise a tap on the row opens
        /// menuProdServices with the entry id, name and type.
        /// </summary>
        private async void checkMenu(TableLayout tl, string restrName)
        {
            try
            {
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("section", "Night Life");
                parameters.Add("contentid", cID);
                parameters.Add("contype", nightLifeType.Replace("'", "''"));

                var menulist = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_NIGHTCLUB_MENU>>("nightlifemenuapi", System.Net.Http.HttpMethod.Post, parameters);

                consampleMenuList = new List<T_MAS_NIGHTCLUB_MENU>();

                for (int i = 0; i < menulist.Count(); i++)
                {
                    // An item whose copy throws ends the whole loop through break rather than
                    // being skipped.
                    try
                    {
                        T_MAS_NIGHTCLUB_MENU trmm = new T_MAS_NIGHTCLUB_MENU();
                        trmm.ID = menulist.ElementAt(i).ID;
                        trmm.contentid = menulist.ElementAt(i).contentid;
                        trmm.contentType = menulist.ElementAt(i).contentType;
                        trmm.serviceTitle = menulist.ElementAt(i).serviceTitle;
                        trmm.serviceName = menulist.ElementAt(i).serviceName;
                        trmm.servicePrice = menulist.ElementAt(i).servicePrice;
                        trmm.priority = menulist.ElementAt(i).priority;
                        trmm.serviceDesc = menulist.ElementAt(i).serviceDesc;
                        trmm.serviceSecDesc = menulist.ElementAt(i).serviceSecDesc;
                        trmm.Type = menulist.ElementAt(i).Type;
                        trmm.serviceTypePriority = menulist.ElementAt(i).serviceTypePriority;
                        trmm.serviceitempriority = menulist.ElementAt(i).serviceitempriority;
                        consampleMenuList.Add(trmm);
                    }
                    catch { break; }

                }
                if (consampleMenuList.Count > 0)
                {
                    availSampleMenu = true;
                }
                else
                {
                    availSampleMenu = false;
                }
            
            }
            catch
            {
                availSampleMenu = false;
            }

            // Looked up after the await, so the row is kept or removed only once the call has
            // finished or failed.
            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.TableRow2);

            if (availSampleMenu)
            {
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {

                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Transparent);
                        Intent browserIntent = new Intent();
                        loadingAsyncClass lac = new loadingAsyncClass(this, "Loading..");
                        lac.Execute();
                        browserIntent.SetClass(this, typeof(menuProdServices));
                        browserIntent.AddFlags(ActivityFlags.NewTask);
                        // dbID carries the entry id, and eoSubType fixes the section name for the
                        // menu activity.
                        browserIntent.PutExtra("restrID", dbID);
                        browserIntent.PutExtra("restrName", restrName);
                        browserIntent.PutExtra("eoType", nightLifeType);
                        browserIntent.PutExtra("eoSubType", "Night Life");
                        StartActivity(browserIntent);
                    }

                };
            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }

        }

        /// <summary>
        /// Builds a General_RESERVATION record from the form values and inserts it into its
        /// mobile-service table. The caller does not await it; any exception is written to the
        /// console and nothing is shown to the user.
        /// </summary>
        private async void insertReservation(string pptyType, string ContentHead, String restid, String restName, String restEmail, String cusFirstName, String cusEmail, String cusPhone, String resDate, String resTime)
        {
            GeneralReservation.General_RESERVATION newItem = new GeneralReservation.General_RESERVATION { pptyType = pptyType, ContentHead = ContentHead, ContentID = restid, ContentName = restName, ContentEmail = restEmail, cusFirstName = cusFirstName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, resTime = resTime };
            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(newItem);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Loads the banner from the night-life image folder using only the file name of
        /// bannerPath, sized by the same tablet test as the header image. With no file name, the
        /// image and its separator get zero height. A click handler opening advtWebBrowser is
        /// attached only when bannerLinkURL is non-empty.
        /// </summary>
        private void showAdBanner(string bannerPath,string bannerLinkURL)
        {

            var displayMetrics = this.Resources.DisplayMetrics;
            var actualWidth = displayMetrics.WidthPixels;
            var actualHeight = displayMetrics.HeightPixels;

            String logoPath = Path.GetFileName(bannerPath);

            String imgstype = "/images/AppNightLife/";
            String fullURL = imgstype + logoPath;

            ImageView imgAD = FindViewById<ImageView>(Resource.Id.imgDetailAD);

            if (fullURL != "/images/AppNightLife/")
            {
                imgAD.SetUrlDrawable(splashActivity.fileServerURL + fullURL);

                actualWidth = displayMetrics.WidthPixels;
                actualHeight = displayMetrics.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;

                if (displayDensity < 1.5 && actualWidth >= 700 && actualHeight >= 950)
                {
                    imgAD.LayoutParameters.Height = 400;
                    imgAD.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgAD.SetMaxHeight(200);
                    imgAD.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (fullURL == "/images/AppNightLife/")
            {
                imgAD.LayoutParameters.Height = 0;
                FindViewById<View>(Resource.Id.View_banner).LayoutParameters.Height = 0;
            }

            if (!String.IsNullOrEmpty(bannerLinkURL))
            {
                imgAD.Click += delegate
                {
                    Intent browserIntent = new Intent();
                    browserIntent.SetClass(this, typeof(advtWebBrowser));
                    browserIntent.AddFlags(ActivityFlags.NewTask);
                    browserIntent.PutExtra("url", bannerLinkURL);
                    StartActivity(browserIntent);
                };
            }
        }
    }

    /// <summary>
    /// Shape of one menu item as returned by nightlifemenuapi and deserialized by InvokeApiAsync.
    /// checkMenu copies these properties one by one into consampleMenuList.
    /// </summary>
    public class T_MAS_NIGHTCLUB_MENU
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
        public string Type { get; set; }
        public int serviceTypePriority { get; set; }
        public int serviceitempriority { get; set; }
    }
}
