/*
 * Shows the detail page for one education listing, picked from the list already loaded in
 * educationInstitute by the "contentID" extra, and fills its text, image, banner, call, website,
 * menu, map, share and enquiry rows. OnCreate checks connectivity first. It then fills the views
 * and hands off to showAdBanner, chkMenu and mapFunction, each of which either wires a row or
 * removes it from the main table. The enquiry dialog checks the form, sends an email and stores a
 * reservation through the mobile service. Lifecycle callbacks are forwarded to resumeService, and
 * Back reopens the listing screen with its paging counters reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Linq.Expressions;
using System.Diagnostics;

using Android;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Preferences;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Provider;
using Android.Net;
using Android.Util;
using Android.Text;
using Android.Views;
using Android.Runtime;
using System.Runtime;
using System.Runtime.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;
using Android.Locations;
using Newtonsoft.Json;
using Microsoft.WindowsAzure.MobileServices;
using Java.Lang;
using System.Security;
using UrlImageViewHelper;
using mitaVo;

namespace mitaVo
{
    /// <summary>
    /// Portrait only, with an empty label; OnCreate replaces the title with the "Heading" extra.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class educationView : Activity
    {
        /// <summary>
        /// Shown at the start of OnCreate and hidden at the end of both its branches. chkMenu may
        /// still be awaiting its API call when the dialog is hidden.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Holds the listings from educationInstitute._azureList that match cID and are verified
        /// mobile clients; only the first is displayed.
        /// </summary>
        List<Education> eduViewList;
        /// <summary>
        /// Static, so it outlives this activity instance; each chkMenu call replaces it with a
        /// fresh copy of the fetched menu rows.
        /// </summary>
        public static List<T_MAS_EDUCATION_SERVICES_MENU> sampleMenuList;
        /// <summary>
        /// The current enquiry dialog. The SUBMIT handler reads it to cancel or re-show the dialog
        /// it belongs to, so it must be assigned before the dialog is shown.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Set by chkMenu from whether any menu rows were copied; decides whether the menu row is
        /// wired or removed.
        /// </summary>
        bool availSampleMenu;
        /// <summary>
        /// Listing id from the "contentID" extra; compared as a string against each listing's cid
        /// and sent to the menu API and reservation.
        /// </summary>
        string cID;
        /// <summary>
        /// Content type from the "passcontentType" extra; reused for the menu API, the reservation
        /// record and the Back navigation.
        /// </summary>
        string conType;

        /// <summary>
        /// Created in OnCreate and reused later by the share dialog's "Coming Soon" messages.
        /// </summary>
        checkInternet ci;
        /// <summary>
        /// Set from the listing in OnCreate; the map button reads these fields, not mapFunction's
        /// parameters.
        /// </summary>
        public double la;//latitude
        public double lo;//longitude


        /// <summary>
        /// Runs the setup in a fixed order: layout, intent extras and title, progress dialog, then
        /// a connectivity check. Without a connection it only hides the progress dialog and shows
        /// the internet message, so no rows are wired.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            // Mobile service client setup must run before chkMenu and insertReservation call
            // splashActivity.MobileService.
            base.OnCreate(bundle);
            // Create your application here
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.educationView);
            cID = Intent.GetStringExtra("contentID");
            conType = Intent.GetStringExtra("passcontentType");
            string heading = Intent.GetStringExtra("Heading");
            this.Title = heading;
            actionBarHandler actionBar = new actionBarHandler(this);

            // Indeterminate progress dialog using the shared loading title and text; it is hidden
            // at the end of either branch below.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true); 
            resumeService resume = new resumeService(this); resume.onCreate();

            ci = new checkInternet();
            // The whole detail build depends on this check; the else branch below is the offline
            // path.
            if (ci.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                TextView txtEduName = FindViewById<TextView>(Resource.Id.tvcName);
                TextView heading_txtEduName = FindViewById<TextView>(Resource.Id.headingEduName);
                TextView txtLocation = FindViewById<TextView>(Resource.Id.txtestDetail);
                TextView txtHours = FindViewById<TextView>(Resource.Id.latlonDetail);
                TextView descHead = FindViewById<TextView>(Resource.Id.resdescHead);
                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);

                TextView p = FindViewById<TextView>(Resource.Id.txtphoneDetail);
                TextView area = FindViewById<TextView>(Resource.Id.txtSpecailtyDetail);
                TextView web = FindViewById<TextView>(Resource.Id.txtwebsiteDetail);

                // Matches by string comparison of cid against the extra, and keeps only rows
                // flagged both verified and mobile client.
                eduViewList = educationInstitute._azureList.Where(x => x.cid.ToString() == cID && x.IsVerified && x.IsMobClient).ToList();

                // Takes the first match; the rest of OnCreate reads every field from this row.
                Education Edurow = eduViewList[0];

                adBannerHandler adBanner = new adBannerHandler();

                //For Title
                txtEduName.Text = adBanner.stripADTxt(Edurow.contentName);
                // Appends the cleaned name to whatever heading text the layout already holds,
                // separated by one space.
                heading_txtEduName.Text = heading_txtEduName.Text + " " + txtEduName.Text;

                heading_txtEduName.SetTextColor(Constants.telNoBackColor);
                p.SetTextColor(Constants.telNoBackColor);

                //For Specialty
                area.Text = adBanner.stripTags(Edurow.contentArea);

                //For website
                web.Text = Edurow.contentwebsite;

                //For Location
                txtLocation.Text = adBanner.stripTags(Edurow.contentLocation);

                //For Time
                txtHours.Text = adBanner.stripTags(Edurow.contentHours);

                //For Description
                descHead.Text = adBanner.stripTags(Edurow.contentDescription);

                // Keeps only the file name, so the image is always loaded from the fixed education
                // folder on the file server. For example "some/folder/abc.jpg" gives "abc.jpg" and
                // the path "/images/AppEducation/abc.jpg".
                string imagePath = System.IO.Path.GetFileName(Edurow.contentImageURL);
                string fileName = "/images/AppEducation/" + imagePath;

                // For Images
                ImageView img = FindViewById<ImageView>(Resource.Id.imgEduView);
                // An empty file name leaves just the folder prefix, and that case loads the
                // generic detail icon instead.
                if (fileName != "/images/AppEducation/")
                {
                    img.SetUrlDrawable(splashActivity.fileServerURL + fileName);
                }
                else if (fileName == "/images/AppEducation/")
                {
                    img.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }
                DisplayMetrics dmk = Resources.DisplayMetrics;
                int wid = dmk.WidthPixels;
                int ht = dmk.HeightPixels;
                // Low-density screens (density under 1.5) that are at least 700 by 950 pixels get
                // a fixed 400-pixel image height. All other screens cap the height at 200, and
                // both crop to fill.
                if (Resources.DisplayMetrics.Density < 1.5 && wid >= 700 && ht >= 950)
                {
                    img.LayoutParameters.Height = 400;
                    img.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    img.SetMaxHeight(200);
                    img.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

              // Loads the banner image or collapses the banner area, and makes it clickable only
              // when a link URL is present.
              showAdBanner(Edurow.bannerImage, Edurow.bannerLinkURL);

                TableLayout tllMain = FindViewById<TableLayout>(Resource.Id.tllmain);
                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trphone);

                // Base colour of the call row; the touch handler turns it green while pressed and
                // restores this colour on release.
                trPhone.SetBackgroundColor(Constants.callBackColor);
                trPhone.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    // Only Down and Up are handled: Down highlights the row, and Up restores the
                    // colour and opens the dialer.
                    if (e.Event.Action == Android.Views.MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        // A "tel:" URI with ActionView opens the dialer with the listing's number
                        // filled in rather than placing the call.
                        Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + Edurow.contentTelNo);
                        Intent intent = new Intent(Intent.ActionView, uri);
                        this.StartActivity(intent);
                    }
                };

                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trwebsite);
                // The website row is kept only when the listing has a website, checked on the text
                // just copied from it; otherwise the row is taken out of the main table.
                if (web.Text == "" || web.Text == null)
                {
                    tllMain.RemoveView(trwebsite);
                }
                else
                {
                    web.Text = "";
                    // Releasing a touch opens advtWebBrowser in a new task with the listing's
                    // website under the "url" extra.
                    trwebsite.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == Android.Views.MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent navbanner = new Intent();
                            navbanner.SetClass(this, typeof(advtWebBrowser));
                            navbanner.AddFlags(ActivityFlags.NewTask);
                            navbanner.PutExtra("url", Edurow.contentwebsite);
                            this.StartActivity(navbanner);
                        }
                    };
                }
                // Menu
                chkMenu(tllMain, txtEduName.Text);

                // To Show Map and disatnce

                la = Edurow.locLat;
                lo = Edurow.loclong;
                // Sets up the distance row, the share button and the map button for this listing.
                mapFunction(la, lo, txtEduName.Text);

                TableLayout tllEmail = FindViewById<TableLayout>(Resource.Id.tllmain);
                DisplayMetrics displayMetricsEmail = Resources.DisplayMetrics;
                // Captured here and read later inside the enquiry handler to size the dialog.
                int widthInPxEmail = displayMetricsEmail.WidthPixels;
                float displayDensityEmail = Resources.DisplayMetrics.Density;

                string dbEmail = Edurow.contentEmail;

                // The enquiry row is wired only when the listing has an email address; with an
                // empty address the row is removed from the table.
                if (dbEmail != "")
                {
                    // Each release inflates a new enquiry dialog and fresh form views, so no input
                    // carries over between openings.
                    trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == Android.Views.MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);

                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            View customView = this.LayoutInflater.Inflate(Resource.Layout.restEmail, null);

                            LinearLayout layoutCustomView = customView.FindViewById<LinearLayout>(Resource.Id.linearemail);
                            // Sets the dialog to about 80% of screen width using integer division
                            // first. For example a 1080-pixel width gives 1080/100 = 10, times 80
                            // = 800, plus 0.5 truncated, which is 800.
                            layoutCustomView.LayoutParameters.Width = (int)((widthInPxEmail / 100) * 80 + 0.5f);

                            EditText txtFirstName = customView.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtPhone = customView.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = customView.FindViewById<EditText>(Resource.Id.txtAltrEmail);

                            DatePicker dp = customView.FindViewById<DatePicker>(Resource.Id.datedp);
                            Spinner ddlday = customView.FindViewById<Spinner>(Resource.Id.ddlday);

                            EditText txtcomments = customView.FindViewById<EditText>(Resource.Id.txtComments);

                            Spinner ddlTime = customView.FindViewById<Spinner>(Resource.Id.ddlTime);

                            // Fixed half-hour slots from 08:00 AM to 09:00 PM, 27 entries; the
                            // selected text is sent in the email and stored as the reservation
                            // time.
                            string[] timelist = { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM" };

                            ArrayAdapter<string> timeadapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, timelist);
                            ddlTime.Adapter = timeadapter;
                            ddlTime.Prompt = "Time";


                            // The selected day name is sent in the email and stored as the
                            // reservation date.
                            string[] daylist = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

                            ArrayAdapter<string> dayadapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, daylist);
                            ddlday.Adapter = dayadapter;
                            ddlday.Prompt = "Day";

                            // Declared once per dialog opening and captured by the SUBMIT handler,
                            // so their values persist across repeated submits in the same dialog.
                            bool validFirstName = false;
                            bool validPhone = false;
                            bool validEmail = false;

                            // Builds the email body, checks the fields and then either sends and
                            // records the enquiry or lists what is missing.
                            alert.SetPositiveButton("SUBMIT", (dr, o) =>
                            {
                                // Validation
                                string body = "<table cellpadding='0' cellspacing='5' border='0'><tr><td colspan='2' align='left'></td></tr><tr><td colspan='2' align='left'>Education Enquiry through dalteren.com.</td></tr><tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>"+TextUtils.HtmlEncode(ddlTime.SelectedItem.ToString())+"</td></tr><tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>"+TextUtils.HtmlEncode(ddlday.SelectedItem.ToString())+"</td></tr><tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr></table>";

                                // Collects one line per failed check; the lines are shown together
                                // in the error dialog.
                                string invalid = "";

                                if (txtFirstName.Text.Length > 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    invalid = invalid + "Name is required\r\n";
                                }

                                if (txtPhone.Text.Length > 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    invalid = invalid + "Phone is required\r\n";
                                }

                                if (txtEmail.Text.Length > 0)
                                {
                                    Regex chekEmail = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                    if (!chekEmail.Match(txtEmail.Text).Success)
                                    {
                                        validEmail = false;
                                        invalid = invalid + "Invalid Email Address\r\n";
                                    }
                                    else
                                    {
                                        validEmail = true;
                                    }
                                }
                                else
                                {
                                    invalid = invalid + "Email is required\r\n";
                                }

                                // Sending needs all three flags set. The listing's address is the
                                // recipient and the customer's name and email go along with the
                                // message.
                                if (validFirstName && validPhone && validEmail)
                                {
                                    new emailAsyncClass(this, dbEmail, "Enquiry from " + txtFirstName.Text, body, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtEduName.Text, "", "");
                                    // Records the enquiry through the mobile service in parallel
                                    // with the email; a failed insert is ignored inside
                                    // insertReservation.
                                    insertReservation("Education Services",conType,cID, txtEduName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text,ddlday.SelectedItem.ToString(),ddlTime.SelectedItem.ToString());
                                    dialog.Cancel();
                                }
                                else
                                {
												// The positive button dismisses the enquiry dialog
												// automatically, so both this OK handler and the
												// line after it show it again. The same view is
												// kept, so the entered text stays.
												new AlertDialog.Builder(this).SetPositiveButton("OK", (ac, am) =>
												{
													dialog.Show();
													return;
												}).SetMessage(invalid + "\r\nUnable to send.").Show();
												dialog.Show();

                                }
                            });

                            alert.SetNegativeButton("CANCEL", (id, o) =>
                            {
                                return;
                            });
                            alert.SetTitle("ONLINE ENQUIRY");
                            alert.SetView(customView);
                            // Stored in the field before Show so the SUBMIT handler can cancel or
                            // re-show this exact dialog.
                            dialog = alert.Create();
                            dialog.Show();
                        }
                    };
                }
                else
                {
                    tllEmail.RemoveView(trOnlineEnquiry);
                }
                // Hides rather than dismisses the progress dialog once the synchronous setup is
                // done.
                _progDialog.Hide();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Sizes the share and map buttons, shows or removes the distance row, and wires the share
        /// and map buttons. It is called once from OnCreate with the listing's coordinates and
        /// display name.
        /// </summary>
        public void mapFunction(double locLat, double locLon, string companyName)
        {
            DisplayMetrics dm = Resources.DisplayMetrics;
            int wid = dm.WidthPixels;
            int ht = dm.HeightPixels;
            float dpi = Resources.DisplayMetrics.Density;

            TableLayout trDisMap = FindViewById<TableLayout>(Resource.Id.tllmain);
            TableRow trDist = FindViewById<TableRow>(Resource.Id.disRow);
            View shareBtn = FindViewById<Button>(Resource.Id.btnware);
            Button mapBtn = FindViewById<Button>(Resource.Id.btnMap);

            // Two buttons side by side, each half the screen minus 15 pixels. For example a
            // 720-pixel width gives 360 - 15 = 345.
            int btnWidth = ((wid / 2) - 15);

            gradientBG gradient = new gradientBG();
            // Both buttons get the same curved grey gradient with a corner value of 10.
            shareBtn.SetBackgroundDrawable(gradient.getGradienBGCurved("#e5e5e5", "#d4d4d4", gradient.ToPBottom, 10));
            mapBtn.SetBackgroundDrawable(gradient.getGradienBGCurved("#e5e5e5", "#d4d4d4", gradient.ToPBottom, 10));

            mapBtn.LayoutParameters.Width = btnWidth;
            shareBtn.LayoutParameters.Width = btnWidth;

            string latText = System.Convert.ToString(locLat);
            string lonText = System.Convert.ToString(locLon);

            // Built from the listing's coordinates; it supplies the distance text and the map
            // check used by the map button.
            calculateDistance cd = new calculateDistance(locLat, locLon);
            // When intDistance returns 1111 the distance row is removed; otherwise its text is set
            // from strDistance.
            if (cd.intDistance() == 1111)
            {
                trDisMap.RemoveView(trDist);
            }
            else
            {
                TextView distLatlon = FindViewById<TextView>(Resource.Id.latlonDist);
                distLatlon.SetText(cd.strDistance(), TextView.BufferType.Normal);
            }

            // Each click builds a new share dialog. Email shares the name and the detail image
            // view, WhatsApp shares the name only, and Facebook and Twitter only show a message.
            shareBtn.Click += delegate
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                View customView = this.LayoutInflater.Inflate(Resource.Layout.shareLayout, null);
                LinearLayout shareId = customView.FindViewById<LinearLayout>(Resource.Id.copyid);
                Button fb = customView.FindViewById<Button>(Resource.Id.fbBtn);
                Button twitter = customView.FindViewById<Button>(Resource.Id.twitBtn);
                Button email = customView.FindViewById<Button>(Resource.Id.emailBtn);
                Button whatsapp = customView.FindViewById<Button>(Resource.Id.whatsappBtn);
                ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgEduView);

                string nameCheckout = companyName;
                shareController cont = new shareController();

                fb.Click += delegate
                {
                    ci.showMsg(this, "Coming Soon");
                };
                twitter.Click += delegate
                {
                    ci.showMsg(this, "Coming Soon");
                };

                email.Click += delegate
                {
                    cont.shareinEmail(this, nameCheckout, imgCheckout);
                };

                whatsapp.Click += delegate
                {
                    cont.shareinWhatssApp(this, nameCheckout);
                };
                alert.SetView(customView);
                alert.Show();
            };

            // If availMap is false a message is shown; otherwise mapView is opened in a new task.
            mapBtn.Click += delegate
            {
                if (!cd.availMap())
                {
                    new AlertDialog.Builder(this).SetPositiveButton("OK", (o, ac) =>
                    {
                        return;
                    }).SetMessage("Sorry! Map currently not available.").Show();
                }
                else
                {
                    // Reads the name from the already-filled name view rather than from
                    // companyName.
                    string mapNamePop = FindViewById<TextView>(Resource.Id.tvcName).Text;
                    Intent nav = new Intent();
                    nav.SetClass(this, typeof(mapView));
                    nav.AddFlags(ActivityFlags.NewTask);
                    // The target's static fields are set before StartActivity, so mapView reads
                    // the coordinates and name from them instead of from intent extras.
                    mapView.nlati = la; mapView.nlongi = lo; mapView.mapName = mapNamePop;
                    this.StartActivity(nav);
                }
            };

        } // End mapFunction.


        /// <summary>
        /// Fire-and-forget insert of one General_RESERVATION row into the mobile service table; the
        /// day and time strings go into resDate and resTime. Any exception from the insert is
        /// caught and discarded, so the caller never learns whether it succeeded.
        /// </summary>
        private async void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime)
        {

            GeneralReservation.General_RESERVATION res = new GeneralReservation.General_RESERVATION { pptyType = pptyType, ContentHead = ContentHead, ContentID = restid, ContentName = restName, ContentEmail = restEmail, cusFirstName = cusFirstName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, resTime = resTime };
            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(res);
            }
            catch
            {
            }
        }

        /// <summary>
        /// async void, called from OnCreate, so the code after the await runs later on the
        /// activity's context. It fetches the listing's menu rows from the "edumenuapi" API by
        /// POST, then wires or removes the menu row.
        /// </summary>
        private async void chkMenu(TableLayout tl, string contentName)
        {
            // Single quotes in the content type are doubled before sending; for example "Tutor's"
            // becomes "Tutor''s". The id is sent unchanged.
            var parameters = new Dictionary<string, string> {
                {"contentType",conType.Replace("'", "''")},{ "contentID",cID}, };


            // Starts as an empty list, so a failed API call leaves zero items and the menu row
            // gets removed.
            IEnumerable<T_MAS_EDUCATION_SERVICES_MENU> itemslst = new List<T_MAS_EDUCATION_SERVICES_MENU>();
            try
            {
                itemslst = await splashActivity.MobileService
                   .InvokeApiAsync<IEnumerable<T_MAS_EDUCATION_SERVICES_MENU>>("edumenuapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch
            {
            }


            sampleMenuList = new List<T_MAS_EDUCATION_SERVICES_MENU>();

            // Copies each fetched item field by field into a new object. ElementAt is called per
            // field because the result is only typed as IEnumerable. Any exception stops the copy
            // and keeps the rows copied so far.
            for (int num = 0; num < itemslst.Count(); num++)
            {
                try
                {
                    T_MAS_EDUCATION_SERVICES_MENU eFaci = new T_MAS_EDUCATION_SERVICES_MENU();
                    eFaci.id = itemslst.ElementAt(num).id;
                    eFaci.contentID = itemslst.ElementAt(num).contentID;
                    eFaci.type = itemslst.ElementAt(num).type;
                    eFaci.services = itemslst.ElementAt(num).services;
                    eFaci.servicePriority = itemslst.ElementAt(num).servicePriority;
                    eFaci.serviceTitle = itemslst.ElementAt(num).serviceTitle;
                    sampleMenuList.Add(eFaci);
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

            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);

            if (availSampleMenu == true)
            {
                // Releasing a touch starts the loading task and opens eoSampleMenu with the
                // listing id, name and the type "education".
                trSampleMenu.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == Android.Views.MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent navSampleMenu = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        navSampleMenu.SetClass(this, typeof(eoSampleMenu));
                        navSampleMenu.AddFlags(ActivityFlags.NewTask);
                        navSampleMenu.PutExtra("restrID", cID);
                        navSampleMenu.PutExtra("restrName", contentName);
                        navSampleMenu.PutExtra("eoType", "education");
                        this.StartActivity(navSampleMenu);
                    }
                };
            }
            else
            {
                // Without menu rows the row is taken out of the table passed in, which is the main
                // layout.
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Builds the banner path the same way as the main image: the file name under the education
        /// folder. An empty name collapses both the banner and its heading to zero height. The
        /// click handler depends only on the link, so a banner can still be clickable while
        /// collapsed.
        /// </summary>
        private void showAdBanner(string bannerPath,string bannerLinkURL)
        {
            string adimagePath = System.IO.Path.GetFileName(bannerPath);
            string fileNameAdvt = "/images/AppEducation/" + adimagePath;

            ImageView imgBanner = FindViewById<ImageView>(Resource.Id.advt);

            if (fileNameAdvt != "/images/AppEducation/")
            {
                imgBanner.SetUrlDrawable(splashActivity.fileServerURL + fileNameAdvt);
                DisplayMetrics dmBannerAds = Resources.DisplayMetrics;
                int wi = dmBannerAds.WidthPixels;
                int he = dmBannerAds.HeightPixels;

                // Same sizing rule as the main image: a fixed 400 pixels on large low-density
                // screens, otherwise a 200-pixel maximum, cropped to fill.
                if (Resources.DisplayMetrics.Density < 1.5 && wi >= 700 && he >= 950)
                {
                    imgBanner.LayoutParameters.Height = 400;
                    imgBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgBanner.SetMaxHeight(200);
                    imgBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }

            else if (fileNameAdvt == "/images/AppEducation/")
            {
                imgBanner.LayoutParameters.Height = 0;
                // The banner heading is collapsed as well, so no empty banner section is left
                // visible.
                FindViewById(Resource.Id.advheading).LayoutParameters.Height = 0;

            }

            // A missing or empty link leaves the banner without a click handler.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                imgBanner.Click += (e, o) =>
                {
                    Intent navbanner = new Intent();
                    navbanner.SetClass(this, typeof(advtWebBrowser));
                    navbanner.AddFlags(ActivityFlags.NewTask);
                    navbanner.PutExtra("url", bannerLinkURL);
                    this.StartActivity(navbanner);
                };
            };
        }

        /// <summary>
        /// This and the next two overrides call the base method first, then pass the lifecycle
        /// event to a new resumeService bound to this activity.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            resumeService resume = new resumeService(this); resume.onPause();

        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService resume = new resumeService(this); resume.onStop();

        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService resume = new resumeService(this); resume.onResume();
        }

        /// <summary>
        /// Lets the base handle Back first, then notifies resumeService and reopens the education
        /// listing in a new task.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService resume = new resumeService(this); resume.onBack();

            Intent intent = new Intent();
            // Resets the shared paging counters so the reopened list starts from its first page.
            listCount.startCount = 0;
            listCount.endCount = 0;
            intent.SetClass(this, typeof(educationInstitute));
            intent.AddFlags(ActivityFlags.NewTask);
            // Passes back the content type and title, plus empty search area and letter filters,
            // so the list opens unfiltered.
            intent.PutExtra("passcontentType", conType);
            intent.PutExtra("Heading", this.Title);
            intent.PutExtra("searchArea", "");
            intent.PutExtra("searchAlpha", "");
            this.StartActivity(intent);
        }
    }

    /// <summary>
    /// Data contract used when the menu API result is deserialized.
    /// </summary>
    [DataContract(Name = "edumenuapi")]
    public class T_MAS_EDUCATION_SERVICES_MENU
    {
        [DataMember(Name = "id")]
        public string id { get; set; }
        /// <summary>
        /// Backing fields for the properties below. The getters give "" in place of null, or empty
        /// for the three IsNullOrEmpty checks, so callers never see null from these properties.
        /// </summary>
        string _contentID;
        string _type;
        string _services;
        string _servicePriority;
        string _serviceTitle;

        [DataMember(Name = "contentID")]
        public string contentID
        {
            get
            {
                // Only null is mapped to ""; any other value is returned as stored.
                if (_contentID == null)
                {
                    return "";
                }
                return _contentID;
            }
            set { _contentID = value; }
        }

        [DataMember(Name = "type")]
        public string type
        {
            get
            {
                // IsNullOrEmpty maps both null and "" to "", so the effect matches a null-only
                // check.
                if (string.IsNullOrEmpty(_type))
                {
                    return "";
                }
                return this._type;
            }
            set { this._type = value; }
        }

        [DataMember(Name = "services")]
        public string services
        {
            get
            {
                if (string.IsNullOrEmpty(_services))
                {
                    return "";
                }
                return _services;
            }
            set { _services = value; }
        }

        [DataMember(Name = "servicePriority")]
        public string servicePriority
        {
            get
            {
                if (string.IsNullOrEmpty(_servicePriority))
                {
                    return "";
                }
                return _servicePriority;
            }
            set { _servicePriority = value; }
        }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle
        {
            get
            {
                // Null becomes "", the same rule as contentID; id has no such default and can stay
                // null.
                if (_serviceTitle == null)
                {
                    return "";
                }
                return _serviceTitle;
            }
            set { _serviceTitle = value; }
        }
    }
}
