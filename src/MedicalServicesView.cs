/*
 * Shows the detail screen for one medical services entry, taken from
 * MedicalServicesList._azureList by the content ID passed in the intent. OnCreate fills the text
 * views, logo and ad banner only when checkInternet reports a working connection; otherwise it
 * just shows a connectivity message. It then wires the touch rows for calling, the website and the
 * online enquiry, and the buttons for sharing and the map. Submitting the enquiry validates the
 * fields, emails the entry's address through emailAsyncClass and stores a record through
 * insertReservation. chkMenu runs without being awaited, asks the mobile service's menu API for
 * rows, and keeps or removes the sample menu row. The lifecycle overrides forward to
 * resumeService, and back navigation reopens MedicalServicesList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.IO;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using UrlImageViewHelper;
using Android.Graphics;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;

namespace mitaVo
{
    /// <summary>
    /// Portrait-only activity with an empty label; the visible title is set later from the
    /// "Heading" extra.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MedicalServicesView : Activity
    {
        #region Global Variables 
        /// <summary>
        /// Shown at the start of OnCreate and hidden at the end of both the connected and offline
        /// branches.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Entries from the shared list that match the content ID and both flags; only the first
        /// one is displayed.
        /// </summary>
        private List<Medical_Services> medViewList;
        /// <summary>
        /// Static, so each chkMenu run replaces it for every instance; it holds copies of the rows
        /// returned by the menu API.
        /// </summary>
        public static List<T_MAS_MEDICAL_SERVICES_MENU> sampleMenuList;
        /// <summary>
        /// Holds the enquiry dialog built on the most recent tap, so the SUBMIT delegate can cancel
        /// it or show it again.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Set by chkMenu to whether the menu API gave at least one row.
        /// </summary>
        private bool availSampleMenu;
        /// <summary>
        /// Content ID from the intent; used as the list filter, the menu API parameter, the
        /// reservation's ContentID and the extra passed to eoSampleMenu.
        /// </summary>
        string cID;
        /// <summary>
        /// Content type from the intent; sent to the menu API, saved as the reservation's
        /// ContentHead and passed back to the list on back press.
        /// </summary>
        string conType;
        #endregion


        /// <summary>
        /// Builds the screen synchronously except for the sample menu row, which chkMenu finishes
        /// after its await completes.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initializes the Azure Mobile Services platform support before this activity makes
            // any MobileService calls.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.ContentSelfItem);

            #region get values which was send thro intent
            // These extra keys must match the ones the launching screen puts on the intent, or the
            // values come back null.
            cID = Intent.GetStringExtra("contentID");
            conType = Intent.GetStringExtra("passcontentType");
            string heading = Intent.GetStringExtra("Heading");
            this.Title = heading; 
            #endregion

            new actionBarHandler(this);
            // Indeterminate spinner that uses the shared title and text from activitySpinner.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();
           
            // All view population and every handler below are set up only when isInetPerfect
            // returns true.
            checkInternet ci = new checkInternet();
            if (ci.isInetPerfect(this, Context.ConnectivityService))
            {
                #region Text views
                var txtRestName = FindViewById<Android.Widget.TextView>(Resource.Id.restName);
                TextView txtArea = FindViewById<Android.Widget.TextView>(Resource.Id.Area);
                TextView txtContact = FindViewById<Android.Widget.TextView>(Resource.Id.Contact);
                TextView txtDescription = FindViewById<Android.Widget.TextView>(Resource.Id.txtDescription);
                TextView txtWebsite = FindViewById<Android.Widget.TextView>(Resource.Id.txtWebSite);
                TextView txtEmailId = FindViewById<Android.Widget.TextView>(Resource.Id.txtEmailId);
                TextView txtArea2 = FindViewById<Android.Widget.TextView>(Resource.Id.Area2);
                TextView txtContact2 = FindViewById<Android.Widget.TextView>(Resource.Id.Contact2);
                #endregion

                #region read from database
                // contentId is compared as a string for an exact match with cID, and the entry
                // must be both verified and flagged for the mobile client.
                medViewList = MedicalServicesList._azureList.Where(x => x.contentId.ToString() == cID && x.IsVerified == true && x.IsMobClient==true).ToList();
                // Only the first match is used, and every handler below captures this entry.
                var tmr = medViewList[0];

                adBannerHandler ahb = new adBannerHandler();
                // The stripped name is reused later as the enquiry's business name, the sample
                // menu name and the map label.
                txtRestName.Text = ahb.stripADTxt(tmr.contentName);
                // Appends the name to whatever text the layout already gives the website label.
                txtWebsite.Text = txtWebsite.Text + " " + txtRestName.Text;
                txtWebsite.SetTextColor(Constants.telNoBackColor);
                txtEmailId.SetTextColor(Constants.telNoBackColor);
                txtArea2.Text = ahb.stripTags(tmr.contentArea);
                // The raw web value goes in here only so the check further down can decide whether
                // to keep the website row; the text is cleared again when the row is kept.
                txtContact2.Text = tmr.contentWeb;
                txtArea.Text = ahb.stripTags(tmr.contentLocation);
                string strDescription = "";
                // Hours go through castconvert and then stripTags before they are shown in the
                // contact view.
                strDescription = ahb.castconvert(tmr.contentHours);
                strDescription = ahb.stripTags(strDescription);
                txtContact.Text = strDescription; 
                txtDescription.Text = ahb.stripTags(tmr.contentDescription);
                #endregion

                #region banner
                // GetFileName keeps only the last path segment, so the logo is always loaded from
                // the app's own images folder on fileServerURL. For example, "a/b/logo.png"
                // becomes "/images/AppMedicalServices/logo.png". A null URL, or one with no file
                // name, leaves just the bare folder, which selects the default icon below.
                String imgPath = Path.GetFileName(tmr.contentImageURL);
                var images = "/images/AppMedicalServices/" + imgPath;
                var imgRestLogo = FindViewById<Android.Widget.ImageView>(Resource.Id.img);
                if (images != "/images/AppMedicalServices/")
                {
                    imgRestLogo.SetUrlDrawable(splashActivity.fileServerURL + images);
                }
                else if (images == "/images/AppMedicalServices/")
                {
                    imgRestLogo.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }
                imgRestLogo.SetScaleType(ImageView.ScaleType.CenterCrop);

                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;
                // Large low-density screens (density under 1.5 and at least 700 by 950 px) get a
                // fixed 400 px height; every other screen is capped at 200 px.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    imgRestLogo.LayoutParameters.Height = 400;
                    imgRestLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgRestLogo.SetMaxHeight(200);
                    imgRestLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                #endregion

                // The ad banner uses the same folder rule and the same sizing rule as the logo.
                showAdBanner(tmr.adimage, tmr.Advtimage_Link);

                Android.Widget.TableRow trWebDirections = FindViewById<Android.Widget.TableRow>(Resource.Id.trWebDirections);
                Android.Widget.TableRow trFavourite = FindViewById<Android.Widget.TableRow>(Resource.Id.trFavourite);
                var trPhone = FindViewById<Android.Widget.TableRow>(Resource.Id.trPhone);
                Android.Widget.TableRow trDistance = FindViewById<Android.Widget.TableRow>(Resource.Id.trDistance);
                Android.Widget.TableRow trMenu = FindViewById<Android.Widget.TableRow>(Resource.Id.trMenu);
                TableLayout tl = FindViewById<TableLayout>(Resource.Id.dataLayout);
                TableLayout tl_details = FindViewById<TableLayout>(Resource.Id.subViewLayoutDetais);
                View lineSep = FindViewById<View>(Resource.Id.seperatorLine);
                // On touch Down the row turns green as press feedback. On Up it restores its
                // colour and opens a tel: URI with ActionView, which brings up the dialer with the
                // number rather than placing the call.
                trPhone.SetBackgroundColor(Constants.callBackColor);
                trPhone.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        Android.Net.Uri number = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                        Intent callIntent = new Intent(Intent.ActionView, number);
                        StartActivity(callIntent);
                    }
                };
                var trwebsite = FindViewById<Android.Widget.TableRow>(Resource.Id.trWebSite);
                // Without a web value the website row is removed from the table; otherwise tapping
                // the row opens advtWebBrowser with the URL.
                if (txtContact2.Text == "" || txtContact2.Text == null)
                {
                    tl.RemoveView(trwebsite);
                }
                else
                {
                    // Clears the raw URL so it is not displayed; the row itself now acts as the
                    // link.
                    txtContact2.Text = "";
                    trwebsite.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Color.Transparent);
                            Intent cnt = new Intent();
                            cnt.SetClass(this, typeof(advtWebBrowser));
                            // NewTask is needed because the activity is started with an explicit
                            // class and flags from inside a touch handler.
                            cnt.AddFlags(ActivityFlags.NewTask);
                            cnt.PutExtra("url", tmr.contentWeb);
                            this.StartActivity(cnt);
                        }
                    };
                }

                var trOnlineEnquiry = FindViewById<Android.Widget.TableRow>(Resource.Id.trOnlineEnquiry);
                string dbEmail = tmr.contentEmail;
                // The enquiry row is kept only when contentEmail is not the empty string;
                // otherwise it is removed from the table.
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
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            // A new view and a new dialog are built on every tap, so the fields
                            // start empty each time the row is pressed.
                            View v = LayoutInflater.Inflate(Resource.Layout.OnlineEnquiry, null);
                            LinearLayout colLayout = v.FindViewById<LinearLayout>(Resource.Id.colLayout);
                            // Sets the width to about 80% of the screen, doing the integer
                            // division first: 720 px gives 720/100 = 7, then 7*80 = 560; 1080 px
                            // gives 800.
                            colLayout.LayoutParameters.Width = (int)((widthInPx / 100 * 80) + 0.5f);

                            var txtFirstName = v.FindViewById<EditText>(Resource.Id.txtName);
                            var txtPhone = v.FindViewById<EditText>(Resource.Id.txtPhone);
                            var txtEmail = v.FindViewById<EditText>(Resource.Id.txtEmail);
                            var datePicker1 = v.FindViewById<DatePicker>(Resource.Id.datePicker1);
                            var ddlday = v.FindViewById<Spinner>(Resource.Id.spinday);
                            var txtcomments = v.FindViewById<EditText>(Resource.Id.txtcomments);
                            var ddlTime = v.FindViewById<Spinner>(Resource.Id.timePicker1);
                            // Half-hour slots from 08:00 AM to 09:00 PM, 27 entries in all.
                            string[] items1 = new string[] { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM" };
                            ArrayAdapter<string> adapterTime = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, items1);
                            ddlTime.Adapter = adapterTime;
                            ddlTime.Prompt = "Time";
                            string[] items2 = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
                            ArrayAdapter<string> adapterDays = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, items2);
                            ddlday.Adapter = adapterDays;
                            ddlday.Prompt = "Day";
                            // These flags are captured by the SUBMIT delegate, and all three must
                            // be true before anything is sent.
                            bool validFirstName = false;
                            bool validPhone = false;
                            bool validEmail = false;
                            alert.SetPositiveButton("SUBMIT", delegate
                            {
                                // The HTML body is built before validation, and every user value
                                // is HTML-encoded so that markup typed into a field shows up as
                                // plain text.
                                String strMessage = "<table cellpadding='0' cellspacing='5' border='0'>" + "<tr><td colspan='2' align='left'></td></tr>" + "<tr><td colspan='2' align='left'>Medical Enquiry through dalteren.com.</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtFirstName.Text) + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtEmail.Text) + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtPhone.Text) + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(ddlTime.SelectedItem.ToString()) + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(ddlday.SelectedItem.ToString()) + "</td></tr>" + "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtcomments.Text) + "</td></tr>" + "</table>";
                                String msg = "";
                                // Each failed check adds its own line to msg, so several errors
                                // are reported together.
                                if (txtFirstName.Text.Length == 0)
                                {
                                    msg = msg + "Name is required" + "\r\n";
                                }
                                else
                                {
                                    validFirstName = true;
                                }
                                if (txtPhone.Text.Length == 0)
                                {
                                    msg = msg + "Phone is required" + "\r\n";
                                }
                                else
                                {
                                    validPhone = true;
                                }
                                if (txtEmail.Text.Length <= 0)
                                {
                                    msg = msg + "Email is required" + "\r\n";
                                }
                                else
                                {
                                    System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                    if (!r.Match(txtEmail.Text).Success)
                                    {
                                        validEmail = false;
                                        msg = msg + "Invalid Email Address" + "\r\n";
                                    }
                                    else
                                    {
                                        validEmail = true;
                                    }
                                }
                                if (validFirstName && validPhone && validEmail)
                                {
                                    // The chosen day and time go into both the email body and the
                                    // reservation record.
                                    new emailAsyncClass(this, dbEmail, "Enquiry from " + txtFirstName.Text, strMessage, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text, "", "");
                                    // insertReservation is async void, so this call returns at
                                    // once, and a failed insert is only logged.
                                    insertReservation("Medical Services", conType, cID, txtRestName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());
                                    // Cancel closes the enquiry dialog after a valid submission.
                                    dialog.Cancel();
                                }
                                else
                                {
                                    // Pressing a dialog button dismisses the enquiry dialog, so on
                                    // a validation failure it is shown again, both now and after
                                    // OK, with the typed values still in place.
                                    new AlertDialog.Builder(this).SetPositiveButton("OK", (sender4, e4) => { dialog.Show(); }).SetMessage(msg + "\r\nUnable to send.").Show();
                                    dialog.Show();
                                }
                            });
                            // The empty handler means CANCEL only dismisses the dialog.
                            alert.SetNegativeButton("CANCEL", (sender3, e3) =>
                            {
                            });

                            alert.SetTitle("ONLINE ENQUIRY");
                            alert.SetView(v);
                            // Stored in the field so that the SUBMIT delegate can reach the same
                            // dialog.
                            this.dialog = alert.Create();
                            this.dialog.Show();

                        }
                    };
                }
                else
                {
                    tl.RemoveView(trOnlineEnquiry);
                }
                // chkMenu is async void, so OnCreate carries on without waiting; the sample menu
                // row is removed or wired later.
                chkMenu(tl, txtRestName.Text);

                #region getDirections
                // Reads the display metrics again; these values are in pixels even though the
                // names say dp.
                DisplayMetrics metrics1 = Resources.DisplayMetrics;
                int _widthInDp = metrics1.WidthPixels;
                int _heightInDp = metrics1.HeightPixels;
                float _displayDensity = Resources.DisplayMetrics.Density;
                TableLayout _tl = FindViewById<TableLayout>(Resource.Id.dataLayout);
                TableRow _trDistance = FindViewById<TableRow>(Resource.Id.trDistance);
                View btnDirections = FindViewById<Button>(Resource.Id.btnDirections);
                Button btnShare = FindViewById<Button>(Resource.Id.btnShare);
                // Each of the two buttons gets half the screen width minus 15 px; for example, 720
                // px gives 345.
                int btnWidth = (_widthInDp / 2) - 15;
                gradientBG gBG = new gradientBG();
                // Both buttons get the same grey gradient with a corner value of 10.
                btnDirections.SetBackgroundDrawable(gBG.getGradienBGCurved("#e5e5e5", "#d4d4d4", gBG.ToPBottom, 10));
                btnShare.SetBackgroundDrawable(gBG.getGradienBGCurved("#e5e5e5", "#d4d4d4", gBG.ToPBottom, 10));
                btnShare.LayoutParameters.Width = btnWidth;
                btnDirections.LayoutParameters.Width = btnWidth;
                calculateDistance cd = new calculateDistance(tmr.loclat, tmr.loclong);
                // When intDistance returns 1111 the distance row is removed; any other value shows
                // the text from strDistance.
                if (cd.intDistance() == 1111)
                {
                    _tl.RemoveView(_trDistance);
                }
                else
                {
                    Android.Widget.TextView txtDistance = FindViewById<TextView>(Resource.Id.txtDistance);
                    txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }
                #endregion


                #region RecommendThis
                // btnDirections opens the share dialog, and btnShare opens the map further down.
                btnDirections.Click += (e, o) => {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    View v = LayoutInflater.Inflate(Resource.Layout.ShareView, null);
                    Android.Widget.Button btnFB = v.FindViewById<Android.Widget.Button>(Resource.Id.btnFB);
                    Android.Widget.Button btnTW = v.FindViewById<Android.Widget.Button>(Resource.Id.btnTW);
                    Android.Widget.Button btnEM = v.FindViewById<Android.Widget.Button>(Resource.Id.btnEmail);
                    Android.Widget.Button btnSMS = v.FindViewById<Android.Widget.Button>(Resource.Id.btnSMS);
                    // The logo is looked up in the activity's layout, not in the dialog view, so
                    // the email share can attach the image already shown.
                    ImageView imgCheckout = FindViewById<Android.Widget.ImageView>(Resource.Id.img);
                    String nameCheckout = tmr.contentName;
                    shareController sc = new shareController();
                    btnFB.Click += (e1, o1) =>
                    {
                        // The Facebook and Twitter buttons only show a message.
                        ci.showMsg(this, "Coming Soon");
                    };
                    btnTW.Click += (e1, o1) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    btnEM.Click += (e1, o1) =>
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    btnSMS.Click += (e1, o1) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };
                    alert.SetView(v);
                    alert.Show();
                };
                #endregion

                // The map opens only when availMap is true. The coordinates and name are passed
                // through mapView's static fields rather than intent extras, so they must be set
                // before StartActivity.
                btnShare.Click += (e, o) =>
                {
                    if (cd.availMap())
                    {
                        // Uses the displayed name, which has already been through stripADTxt.
                        string name = FindViewById<Android.Widget.TextView>(Resource.Id.restName).Text;
                        double lat = tmr.loclat;
                        double lon = tmr.loclong;
                        Intent cnt = new Intent();
                        cnt.SetClass(this, typeof(mapView));
                        cnt.AddFlags(ActivityFlags.NewTask);
                        mapView.nlati = lat;
                        mapView.nlongi = lon;
                        mapView.mapName = name;
                        this.StartActivity(cnt);
                    }
                    else
                    {
                        new AlertDialog.Builder(this).SetPositiveButton("OK", (sender, e2) => { }).SetMessage("Sorry! Map currently not available.").Show();
                    }
                };

                // Runs before chkMenu has finished, so the sample menu row may still change after
                // the spinner hides.
                _progDialog.Hide();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }


        #region online reservation
        /// <summary>
        /// Builds one reservation from the enquiry and inserts it into the General_RESERVATION
        /// table of the shared MobileService. Because it is async void, callers cannot await it;
        /// any exception from the insert is caught and logged instead of reaching the UI.
        /// </summary>
        private async void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime)
        {
            // ContentHead receives the content type, resDate receives the chosen weekday name
            // rather than a calendar date, and resTime receives the slot string.
            var rest = new GeneralReservation.General_RESERVATION()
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
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(rest);
            }
            catch (Exception ex)
            {
                Log.Error("MedicalServicesView", "Reservation insert failed: " + ex.Message);
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// Posts contentID and contentType to "medicalmenuapi", copies the returned rows into
        /// sampleMenuList, and then either wires trSampleMenu or removes it from the table.
        /// </summary>
        private async void chkMenu(TableLayout tl, string contentName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("contentID", cID);
            // Single quotes are doubled before sending; for example, "Doctor's" becomes
            // "Doctor''s".
            parameters.Add("contentType", conType.Replace("'", "''"));
            IEnumerable<T_MAS_MEDICAL_SERVICES_MENU> x;
            try
            {
                x = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_MEDICAL_SERVICES_MENU>>("medicalmenuapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Log.Error("MedicalServicesView", "Menu request failed: " + ex.Message);
                // On failure the code carries on with an empty sequence, so the menu row ends up
                // removed.
                x = Enumerable.Empty<T_MAS_MEDICAL_SERVICES_MENU>();
            }

            sampleMenuList = new List<T_MAS_MEDICAL_SERVICES_MENU>();
            // Copies six fields from each row into a new object. Any exception while copying stops
            // the loop but keeps the rows copied so far. Count and ElementAt walk the sequence
            // again on each pass.
            for (int i = 0; i < x.Count(); i++)
            {
                try
                {
                    T_MAS_MEDICAL_SERVICES_MENU tmm = new T_MAS_MEDICAL_SERVICES_MENU();
                    tmm.id = x.ElementAt(i).id;
                    tmm.contentID = x.ElementAt(i).contentID;
                    tmm.type = x.ElementAt(i).type;
                    tmm.services = x.ElementAt(i).services;
                    tmm.servicePriority = x.ElementAt(i).servicePriority;
                    tmm.serviceTitle = x.ElementAt(i).serviceTitle;
                    sampleMenuList.Add(tmm);

                }
                catch { break; }

            }
            // Any copied row at all is enough to show the menu row.
            if (sampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }
            var trSampleMenu = this.FindViewById<TableRow>(Resource.Id.trSampleMenu);
            if (availSampleMenu == true)
            {
                trSampleMenu.Touch += (sender, e) => {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Yellow);
                    }

                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Transparent);
                        Intent cnt = new Intent();
                        // Starts the loading indicator before eoSampleMenu opens; the extras give
                        // it the content ID, the name and the type tag "medicalservices".
                        new loadingAsyncClass(this, "Loading..").Execute();
                        cnt.SetClass(this, typeof(eoSampleMenu));
                        cnt.AddFlags(ActivityFlags.NewTask);
                        cnt.PutExtra("restrID", cID);
                        cnt.PutExtra("restrName", contentName);
                        cnt.PutExtra("eoType", "medicalservices");
                        this.StartActivity(cnt);
                    }
                };
            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Uses the same folder rule as the logo. With no file name, the banner and the textView2
        /// spacer both collapse to zero height. The click handler is attached whenever a link is
        /// present, even if no image was loaded.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            String imageName = Path.GetFileName(bannerPath);
            var images = "/images/AppMedicalServices/" + imageName;
            var img = FindViewById<Android.Widget.ImageView>(Resource.Id.imgAd);
            if (images != "/images/AppMedicalServices/")
            {
                img.SetUrlDrawable(splashActivity.fileServerURL + images);
                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    img.LayoutParameters.Height = 400;
                    img.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    img.SetMaxHeight(200);
                    img.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (images == "/images/AppMedicalServices/")
            {
                // A zero height hides the banner and its spacer without removing them from the
                // layout.
                img.LayoutParameters.Height = 0;
                var imgWhiteSpace = FindViewById<Android.Widget.TextView>(Resource.Id.textView2);
                imgWhiteSpace.LayoutParameters.Height = 0;
            }
            // Tapping the banner opens advtWebBrowser with the link as its "url" extra.
            if (!String.IsNullOrEmpty(bannerLinkURL))
            {
                img.Click += (e, o) =>
                {
                    Intent cnt = new Intent();
                    cnt.SetClass(this, typeof(advtWebBrowser));
                    cnt.AddFlags(ActivityFlags.NewTask);
                    cnt.PutExtra("url", bannerLinkURL);
                    this.StartActivity(cnt);
                };
            }
        }
        #endregion


        #region resume
        /// <summary>
        /// Each lifecycle callback calls base first and then forwards to a new resumeService for
        /// this activity.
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
        #endregion

        #region on go back
        /// <summary>
        /// The base call finishes this activity. The list screen is then restarted with the same
        /// content type and heading, and with empty search filters.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
            Intent cnt;
            cnt = new Intent();
            // Resets the shared listCount start and end values to zero before the list opens.
            listCount.startCount = 0;
            listCount.endCount = 0;
            cnt.SetClass(this, typeof(MedicalServicesList));
            cnt.AddFlags(ActivityFlags.NewTask);
            cnt.PutExtra("passcontentType", conType);
            cnt.PutExtra("Heading", this.Title);
            cnt.PutExtra("searchArea", "");
            cnt.PutExtra("searchAlpha", "");
            this.StartActivity(cnt);
        }
        #endregion
    }
}
