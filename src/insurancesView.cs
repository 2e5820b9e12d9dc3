/*
 * Builds the detail screen for one insurance listing, taken from the already-loaded
 * insurancesAll._insList by the "contentID" passed in the intent. OnCreate fills the text and
 * image views and sizes images to the screen. It wires touch handlers for the call, website,
 * enquiry, share and map actions, and removes table rows that have no data. Two async void helpers
 * run in the background after OnCreate returns: chkMenu asks the mobile service for sample-menu
 * entries and then keeps or removes that row, and insertReservation stores a submitted enquiry.
 * The lifecycle overrides pass each pause, stop, resume and back press to resumeService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.Net.Mail;
using System.Text.RegularExpressions;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Telephony;
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.Serialization;
using UrlImageViewHelper;

namespace mitaVo
{
    [Activity(Label = "Insurance Services", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class insurancesView : Activity
    {
        /// <summary>
        /// Spinner shown at the start of OnCreate; it is hidden on both the online and the offline
        /// path.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Listings whose contentId matches cID and which are both verified and mobile clients;
        /// only the first element is used.
        /// </summary>
        private List<Insurance_Services> insViewList;
        /// <summary>
        /// Static, so it is shared by every instance and outlives this activity; chkMenu replaces
        /// it with a new list on each call.
        /// </summary>
        public static List<t_mas_Insurance_services_Menu> sampleMenuList;
        /// <summary>
        /// Holds the most recently built enquiry dialog, so the SUBMIT handler can cancel it or
        /// show it again; each tap on the enquiry row overwrites it.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Content id from the intent, used to pick the listing, passed to the menu API and stored
        /// with enquiries.
        /// </summary>
        private string cID;
        /// <summary>
        /// Set only by chkMenu, true when at least one menu entry was parsed.
        /// </summary>
        private bool availSampleMenu;
        /// <summary>
        /// Recipient address for enquiries; an empty value removes the enquiry row.
        /// </summary>
        private string email;
        private string conType;
        private string Heading;
        /// <summary>
        /// The platform init, layout and intent extras come first because every later lookup reads
        /// cID, conType and the inflated views.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.insurancesview);
            // Create your application here
            cID = Intent.GetStringExtra("contentID");
            conType = Intent.GetStringExtra("passcontentType");
            Heading = Intent.GetStringExtra("Heading");

            this.Title = Heading;

            actionBarHandler abh = new actionBarHandler(this);

            // The spinner is indeterminate, which is the final true argument.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // App will first check whether the app was suspended or terminated
            // using shared preferences.
            // If so it will assign new installation id to the App else not
            resumeService rs = new resumeService(this);
            rs.onCreate();

            //check Internet Connection
            checkInternet ci = new checkInternet();

            // Nothing below is bound without a connection; offline, only a message is shown and
            // every row keeps its layout defaults.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                TextView txtInsName = FindViewById<TextView>(Resource.Id.txtInsName);

                TextView txtInsPhone = FindViewById<TextView>(Resource.Id.txtInsPhone);
                TextView txtInsOpHours = FindViewById<TextView>(Resource.Id.txtInsOpHours);
                TextView txtInsDescription = FindViewById<TextView>(Resource.Id.txtInsDescription);
                TextView txtInsCuisines = FindViewById<TextView>(Resource.Id.txtInsCuisines);
                TextView txtInsRestDetails = FindViewById<TextView>(Resource.Id.txtInsRestDetails);
                TextView txtInsAddress = FindViewById<TextView>(Resource.Id.txtInsAddress);
                TextView txtInsWebsite = FindViewById<TextView>(Resource.Id.txtInsWebsite);

                // contentId is compared as a string, so it must format exactly like the extra, for
                // example 42 and "42".
                insViewList = insurancesAll._insList.Where(x => (x.contentId.ToString() == cID) && (x.IsVerified == true && x.IsMobClient == true)).ToList();

                // Expects at least one matching listing; an empty result makes this index throw
                // before any view is filled.
                var tmr = insViewList[0];
                adBannerHandler abh2 = new adBannerHandler();

                txtInsName.Text = abh2.stripADTxt(tmr.contentName);
                // Appends the cleaned name to whatever label text the layout already gives this
                // view.
                txtInsCuisines.Text = txtInsCuisines.Text + " " + txtInsName.Text;
                txtInsCuisines.SetTextColor(Constants.telNoBackColor);
                txtInsRestDetails.SetTextColor(Constants.telNoBackColor);

                txtInsAddress.Text = abh2.stripTags(tmr.contentArea);
                txtInsPhone.Text = abh2.stripTags(tmr.contentLocation);

                String hrs = "";
                // Hours go through castconvert before tag stripping, and the two results are
                // chained in that order.
                hrs = abh2.castconvert(tmr.contentHours);

                hrs = abh2.stripTags(hrs);
                txtInsOpHours.Text = hrs;
                txtInsDescription.Text = abh2.stripTags(tmr.contentDescription);

                email = tmr.contentEmail;
                // Only the file name of the stored URL is kept and is rebased onto the file
                // server; for example "…/x/logo.png" becomes fileServerURL +
                // "/images/AppInsurance/logo.png". A null or empty URL leaves just the folder
                // prefix, which selects the default icon.
                String imgName = System.IO.Path.GetFileName(tmr.contentImageURL);

                String imgName2 = "/images/AppInsurance/" + imgName;

                ImageView imgApp = FindViewById<ImageView>(Resource.Id.imgInsurance);
                if (imgName2 != "/images/AppInsurance/")
                    imgApp.SetUrlDrawable(splashActivity.fileServerURL + imgName2);
                else if (imgName2 == "/images/AppInsurance/")
                {
                    imgApp.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                // The website value first lands in the text view so the emptiness check below can
                // read it.
                txtInsWebsite.Text = tmr.contentWebsite;
                showAdBanner(tmr.bannerImage, tmr.bannerLinkURL);
                DisplayMetrics displaymetrics = Resources.DisplayMetrics;
                int widthInPx = displaymetrics.WidthPixels;
                int height = displaymetrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;


                // Only low-density screens of at least 700x950 px get a fixed 400 px height; for
                // example, density 1.0 at 800x1280 gives 400, while 1080x1920 at density 3.0 falls
                // to the 200 px cap.
                if (displayDensity < 1.5 && widthInPx >= 700 && height >= 950)
                {
                    imgApp.LayoutParameters.Height = 400;
                    imgApp.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgApp.SetMaxHeight(200);
                    imgApp.SetScaleType(ImageView.ScaleType.CenterCrop);
                }



                var trPhone = FindViewById<TableRow>(Resource.Id.trInsPhone);
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // Every row handler follows one pattern: Down highlights the row, and Up restores
                // its colour and then acts, so a press with no Up never acts.
                trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                    }

                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        // tmr is captured by the closure, so the number dialled is the one from
                        // this listing when the row is released.
                        var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                };
                TableLayout tl = FindViewById<TableLayout>(Resource.Id.tlrIns);
                var trwebsite = FindViewById<TableRow>(Resource.Id.trInsWebsite);
                // A null or empty website removes the whole row from the table rather than hiding
                // it.
                if ((txtInsWebsite.Text == "") || (txtInsWebsite.Text == null))
                {
                    tl.RemoveView(trwebsite);
                }
                else
                {
                    // The URL is not shown in the row; the tap handler reads it again from
                    // tmr.contentWebsite.
                    txtInsWebsite.Text = "";
                    trwebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }

                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent intLog = new Intent();
                            intLog.SetClass(this, typeof(advtWebBrowser));
                            intLog.AddFlags(ActivityFlags.NewTask);
                            intLog.PutExtra("url", tmr.contentWebsite);
                            StartActivity(intLog);
                        }
                    };
                }
                // Not awaited: OnCreate continues while the menu lookup runs, and the sample-menu
                // row stays visible until chkMenu removes it.
                chkMenu(tl, txtInsName.Text);

                var trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trInsOnlineEnquiry);
                // Only an exact empty string removes the row; a null email keeps it and the
                // enquiry form is still offered.
                if (email == "")
                {
                    tl.RemoveView(trOnlineEnquiry);
                }
                else
                {
                    trOnlineEnquiry.Touch += delegate(object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }

                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);

                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            View v = LayoutInflater.Inflate(Resource.Layout.onlineenquiry, null);
                            LinearLayout linearLayout = v.FindViewById<LinearLayout>(Resource.Id.linearLayout_Resdialog2);
                            // The form width is 80% of screen width, computed with integer
                            // division first; for example, 1080 px gives 1080/100 = 10, times 80
                            // is 800, plus 0.5 truncates to 800, and 1050 px also gives 800.
                            linearLayout.LayoutParameters.Width = (int)(((widthInPx / 100) * 80) + 0.5f);

                            EditText txtFirstName = v.FindViewById<EditText>(Resource.Id.inputfirstname);
                            EditText txtPhone = v.FindViewById<EditText>(Resource.Id.inputcontactno);
                            EditText txtEmail = v.FindViewById<EditText>(Resource.Id.inputemail);

                            DatePicker dpresday = v.FindViewById<DatePicker>(Resource.Id.datePicker1);

                            Spinner ddlday = v.FindViewById<Spinner>(Resource.Id.spndays);

                            EditText txtcomments = v.FindViewById<EditText>(Resource.Id.txtComments);
                            Spinner ddlTime = v.FindViewById<Spinner>(Resource.Id.spntime);
                            String[] ct = {
                  "08:00 AM","08:30 AM","09:00 AM","09:30 AM","10:00 AM",
                  "10:30 AM","11:00 AM","11:30 AM","12:00 PM","12:30 PM",
                  "01:00 PM","01:30PM","02:00 PM","02:30 PM","03:00 PM",
                  "03:30 PM","04:00 PM","04:30 PM","05:00 PM","05:30 PM",
                  "06:00 PM","06:30 PM","07:00 PM","07:30 PM","08:00 PM",
                  "08:30 PM","09:00 PM"
              };

                            ArrayAdapter<String> adapterCt = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, ct);
                            ddlTime.Adapter = adapterCt;
                            ddlTime.Prompt = "Time";

                            String[] ct6 = {
                 "Sunday",
                 "Monday",
                 "Tuesday",
                 "Wednesday",
                 "Thursday",
                 "Friday",
                 "Saturday"
             };

                            ArrayAdapter<String> adapterCt6 = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, ct6);
                            ddlday.Adapter = adapterCt6;
                            ddlday.Prompt = "Day";

                            // These flags are declared outside the SUBMIT handler, so the closure
                            // keeps them between presses of SUBMIT on the same dialog.
                            bool validFirstName = false, validPhone = false, validEmail = false;

                            // The SUBMIT handler builds the message first and then validates; the
                            // AlertDialog button closes the dialog, so every failure path calls
                            // dialog.Show() to bring the same form back with its typed values.
                            builder.SetPositiveButton("SUBMIT", (object e1, DialogClickEventArgs o) =>
                            {
                                // Free-text fields are HTML-encoded before going into the mail
                                // table; time and day come from the fixed spinner arrays and are
                                // inserted as they are.
                                String messageBody = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                  "<tr><td colspan='2' align='left'></td></tr>" +
                                  "<tr><td colspan='2' align='left'>Insurance Enquiry through dalteren.com.</td></tr>" +

                                 "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtFirstName.Text) + "</td></tr>" +
                                 "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtEmail.Text) + "</td></tr>" +
                                 "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtPhone.Text) + "</td></tr>" +
                                 "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem + "</td></tr>" +

                                 "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem + "</td></tr>" +
                                 "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtcomments.Text) + "</td></tr>" +
                                 "</table>";

                                //now perform app validations
                                String errorMsg = "";

                                // Name and phone only need to be non-empty; no format is checked
                                // for the phone.
                                if (txtFirstName.Text.Length != 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    errorMsg = errorMsg + "Name is required" + "\r\n";
                                }

                                if (txtPhone.Text.Length != 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    errorMsg = errorMsg + "Phone is required" + "\r\n";
                                }

                                Regex rEmail = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");

                                if (txtEmail.Text.Length != 0)
                                {
                                    if (!rEmail.Match(txtEmail.Text).Success)
                                    {
                                        validEmail = false;
                                        errorMsg = errorMsg + "Invalid Email Address" + "\r\n";
                                    }
                                    else
                                    {
                                        validEmail = true;
                                    }
                                }
                                else
                                {
                                    errorMsg = errorMsg + "Email is required" + "\r\n";
                                }

                                // All three flags must be true; errorMsg lists every failed check,
                                // one per line.
                                if ((validFirstName == true) && (validPhone == true) && (validEmail == true))
                                {
                                    // The mail is sent to the listing's address, with the
                                    // customer's email and name passed as further arguments.
                                    new emailAsyncClass(this, email, "Enquiry from " + txtFirstName.Text, messageBody
                                        , "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtInsName.Text, "", "");

                                    // The stored record and the mail do not depend on each other;
                                    // a failed insert is only logged.
                                    insertReservation(conType, cID, txtInsName.Text, email, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());

                                    // Cancel closes the form after a successful submit.
                                    dialog.Cancel();
                                }
                                else
                                {
                                    // The error dialog is shown over the reopened form, and its OK
                                    // button shows the form again.
                                    AlertDialog.Builder builder8 = new AlertDialog.Builder(this);
                                    builder8.SetPositiveButton("OK", (object e3, DialogClickEventArgs o2) =>
                                    {
                                        dialog.Show();

                                    });
                                    builder8.SetMessage(errorMsg + "\r\nUnable to send.").Show();
                                    dialog.Show();
                                }

                            });

                            // CANCEL does nothing further; the button press alone closes the
                            // dialog.
                            builder.SetNegativeButton("CANCEL", (object e1, DialogClickEventArgs o) =>
                            {

                                return;
                            });
                            builder.SetTitle("ONLINE ENQUIRY");
                            builder.SetView(v);
                            dialog = builder.Create();
                            dialog.Show();
                        }
                    };
                }

                TableLayout tlr1 = FindViewById<TableLayout>(Resource.Id.tlrIns);
                var trDistance = FindViewById<TableRow>(Resource.Id.trInsDistance);

                Button btnwriteReview = FindViewById<Button>(Resource.Id.btnInsWriteReview);

                Button btnViewMap = FindViewById<Button>(Resource.Id.btnInsViewMap);

                // Each of the two buttons takes half the screen width minus 15 px; for example,
                // 1080 px gives 525 px.
                int width = (widthInPx / 2) - 15;

                gradientBG gb1 = new gradientBG();

                btnwriteReview.SetBackgroundDrawable(gb1.getGradienBGCurved("#e5e5e5", "#d4d4d4", gb1.ToPBottom, 10f));
                btnViewMap.SetBackgroundDrawable(gb1.getGradienBGCurved("#e5e5e5", "#d4d4d4", gb1.ToPBottom, 10f));

                btnViewMap.LayoutParameters.Width = width;
                btnwriteReview.LayoutParameters.Width = width;

                // Distance is computed from the listing's latitude and longitude.
                calculateDistance cd = new calculateDistance(tmr.loclat, tmr.loclong);

                // For the value 1111 the distance row is removed; any other value shows
                // strDistance().
                if (cd.intDistance() == 1111)
                {
                    tlr1.RemoveView(trDistance);
                }
                else
                {
                    TextView txtDistance = FindViewById<TextView>(Resource.Id.txtInsAway);

                    txtDistance.SetText(cd.strDistance(), Android.Widget.TextView.BufferType.Normal);

                }
                //////sharing
                #region Sharing
                String nameCheckout = tmr.contentName;


                ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgBtnShare);

                // Despite its name, this button opens the share dialog, with handlers built fresh
                // on each tap.
                btnwriteReview.Click += delegate
                {
                    // To share outside  
                    AlertDialog.Builder builderShare = new AlertDialog.Builder(this);
                    View vShare = LayoutInflater.Inflate(Resource.Layout.share, null);
                    LinearLayout llShare = vShare.FindViewById<LinearLayout>(Resource.Id.popMainCalculator);

                    Button btnTwitter = vShare.FindViewById<Button>(Resource.Id.mButton);
                    Button btnFaceBook = vShare.FindViewById<Button>(Resource.Id.fButton);
                    Button btnEmail = vShare.FindViewById<Button>(Resource.Id.emButton);
                    Button btnWhatApp = vShare.FindViewById<Button>(Resource.Id.wwButton);

                    shareController sc = new shareController();

                    // Twitter and Facebook only show a notice.
                    btnTwitter.Click += delegate(object e, EventArgs o)
                    {

                        ci.showMsg(this, "Coming Soon");

                    };

                    btnFaceBook.Click += delegate(object e, EventArgs o)
                    {

                        ci.showMsg(this, "Coming Soon");

                    };

                    btnEmail.Click += delegate(object e, EventArgs o)
                    {

                        // Email sharing gets the raw listing name and the already-loaded listing
                        // image view.
                        sc.shareinEmail(this, nameCheckout, imgCheckout);

                    };

                    btnWhatApp.Click += delegate(object e, EventArgs o)
                    {

                        sc.shareinWhatssApp(this, nameCheckout);
                    };


                    builderShare.SetView(vShare);
                    builderShare.Show();
                };
                #endregion
                ////EOF Sharing
                btnViewMap.Click += delegate
                {
                    // The map opens only when availMap() is true; otherwise a notice is shown.
                    if (cd.availMap())
                    {
                        String mapName = FindViewById<TextView>(Resource.Id.txtInsName).Text;
                        // The coordinates and name are handed over through static fields on
                        // mapView, so they must be set before StartActivity.
                        mapView.nlati = tmr.loclat;
                        mapView.nlongi = tmr.loclong;
                        mapView.mapName = mapName;
                        this.StartActivity(typeof(mapView));

                    }
                    else
                    {
                        AlertDialog.Builder builderMap = new AlertDialog.Builder(this);
                        builderMap.SetPositiveButton("OK", (object e, DialogClickEventArgs o) =>
                        {

                        });
                        builderMap.SetMessage("Sorry! Map currently not available.").Show();
                    }


                };
                // Hide is reached only after every view and handler above is set, while chkMenu
                // may still be running.
                _progDialog.Hide();
            }
            else
            {
                // Without a connection, only this message follows.
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }

        }
        //ADvertisment
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            // Uses the same file-name rebasing as the listing image; an empty or null banner path
            // leaves just the folder prefix.
            String imgName = System.IO.Path.GetFileName(bannerPath);

            String imgName2 = "/images/AppInsurance/" + imgName;

            ImageView imgAdBanner = FindViewById<ImageView>(Resource.Id.imgAd);
            // With a banner, sizing uses the same density and size rule as the listing image.
            if (imgName2 != "/images/AppInsurance/")
            {
                imgAdBanner.SetUrlDrawable(splashActivity.fileServerURL + imgName2);
                DisplayMetrics displaymetrics = Resources.DisplayMetrics;
                int widthInPx = displaymetrics.WidthPixels;
                int height = displaymetrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;

                if (displayDensity < 1.5 && widthInPx >= 700 && height >= 950)
                {
                    imgAdBanner.LayoutParameters.Height = 400;
                    imgAdBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgAdBanner.SetMaxHeight(200);
                    imgAdBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }


            }
            else if (imgName2 == "/images/AppInsurance/")
            {
                // Without a banner, the image and its label collapse to zero height instead of
                // being removed.
                imgAdBanner.LayoutParameters.Height = 0;
                TextView txtAd = FindViewById<TextView>(Resource.Id.txtAd);
                txtAd.LayoutParameters.Height = 0;
            }
            // The click handler is added only for a non-empty link, and it is added even when the
            // banner itself was collapsed.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                imgAdBanner.Click += delegate
                {
                    Intent intLog = new Intent();
                    intLog.SetClass(this, typeof(advtWebBrowser));
                    intLog.AddFlags(ActivityFlags.NewTask);
                    intLog.PutExtra("url", bannerLinkURL);
                    StartActivity(intLog);

                };
            }
        }

        /// <summary>
        /// async void, so callers cannot await it or see failures; the reservation fields carry
        /// enquiry data, with the chosen day as resDate.
        /// </summary>
        private async void insertReservation(string conType, string restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone, String resDate, String resTime)
        {
            GeneralReservation.General_RESERVATION wa = new GeneralReservation.General_RESERVATION() { ContentHead = conType, ContentID = restid, ContentName = restName, ContentEmail = restEmail, cusFirstName = cusFirstName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, resTime = resTime };
            try
            {
                // Inserts into the General_RESERVATION table of the shared mobile service client.
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(wa);
            }
            catch (Exception ex)
            {
                // Any insert error is logged as a warning and swallowed.
                Log.Warn("insurancesView", ex.Message);
            }
        }
        /// sample menu functionality
        private async void chkMenu(TableLayout tl, String restrName)
        {
            // The body of the POST to the custom API: section name, company id and content type.
            Dictionary<string, string> aDictionary = new Dictionary<string, string>();
            aDictionary.Add("section", "Insurance Services");
            aDictionary.Add("compid", cID);
            // Single quotes in the content type are doubled, for example "O'Neil" becomes
            // "O''Neil".
            aDictionary.Add("contype", conType.Replace("'", "''"));
            //Call the function
            IEnumerable<t_mas_Insurance_services_Menu_JSON> res;
            try
            {
                // A network or server error falls to the catch, which continues with an empty
                // result so the row is removed.
                res = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_Insurance_services_Menu_JSON>>("samplemenuapiairlinetravelrent", System.Net.Http.HttpMethod.Post, aDictionary);
            }
            catch (Exception ex)
            {
                Log.Warn("insurancesView", ex.Message);
                res = Enumerable.Empty<t_mas_Insurance_services_Menu_JSON>();
            }

            // The static list is replaced before parsing, so an empty or failed response leaves it
            // empty.
            sampleMenuList = new List<t_mas_Insurance_services_Menu>();

            // Count() and ElementAt(i) are called on the enumerable on every pass.
            for (int i = 0; i < res.Count(); i++)
            {
                try
                {
                    var tmr = new t_mas_Insurance_services_Menu();
                    tmr.id = res.ElementAt(i).id;
                    tmr.contentID = res.ElementAt(i).contentID;
                    tmr.type = res.ElementAt(i).type;
                    tmr.services = res.ElementAt(i).services;
                    tmr.servicePriority = res.ElementAt(i).servicePriority;
                    tmr.serviceTitle = res.ElementAt(i).serviceTitle;
                    sampleMenuList.Add(tmr);
                }
                catch
                {
                    // The first entry that throws stops the loop; entries parsed before it are
                    // kept.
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

            // The row is looked up only after the awaited call completes, by which point OnCreate
            // has already finished.
            var trSampleMenu = FindViewById<TableRow>(Resource.Id.trInsSampleMenu);
            if (availSampleMenu)
            {
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }

                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent intLog = new Intent();

                        // The loading indicator is started just before the menu screen is
                        // launched.
                        new loadingAsyncClass(this, "Loading..").Execute();
                        
                        intLog.SetClass(this, typeof(eoSampleMenu));
                        intLog.AddFlags(ActivityFlags.NewTask);
                        intLog.PutExtra("restrID", cID);
                        intLog.PutExtra("restrName", restrName);
                        intLog.PutExtra("eoType", "Insurance Services");


                        StartActivity(intLog);
                    }

                };
            }
            else
            {
                // With no menu entries the row is removed from the table passed in.
                tl.RemoveView(trSampleMenu);
            }
        }

        // When the Activity is paused i.e. App is closed by minimizing the App or when the Activity moves
        // to background, then this function corresponding save the current status
        protected override void OnPause()
        {
            base.OnPause();

            // Suspend - Saving current record and System Date Time
            resumeService rs = new resumeService(this);
            rs.onPause();
        }

        /// <summary>
        /// Each callback builds its own resumeService, so nothing is kept in this activity between
        /// callbacks.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();

            // Suspend - Saving current record and System Date Time
            resumeService rs = new resumeService(this);
            rs.onStop();
        }

        // When the Activity is resumed, then the activity resume function is triggered and check matches with the time
        // recorded at the time of pausing/ stoping the App
        protected override void OnResume()
        {
            base.OnResume();

            // Resume - If resume resume app else restart new session
            resumeService rs = new resumeService(this);
            rs.onResume();
        }

        /// <summary>
        /// base.OnBackPressed finishes this activity, and insurancesAll is then started anew.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();

            resumeService rs = new resumeService(this);
            rs.onBack();
            Intent intLog = new Intent();
            // The paging counters are reset so the list screen starts from the beginning, with
            // empty search extras.
            listCount.startCount = 0;
            listCount.endCount = 0;
            intLog.SetClass(this, typeof(insurancesAll));
            intLog.AddFlags(ActivityFlags.NewTask);

            intLog.PutExtra("searchArea", "");
            intLog.PutExtra("searchCuisine", "");
            intLog.PutExtra("searchAlpha", "");
            this.StartActivity(intLog);
        }



    }
    /// <summary>
    /// A plain copy of one sample-menu entry; chkMenu fills one per API result.
    /// </summary>
    public class t_mas_Insurance_services_Menu
    {
        public string id { get; set; }
        public string contentID { get; set; }
        public string type { get; set; }
        public string services { get; set; }
        public int servicePriority { get; set; }
        public string serviceTitle { get; set; }
    }
    /// <summary>
    /// The data contract names match the JSON keys returned by the custom API, field for field with
    /// t_mas_Insurance_services_Menu.
    /// </summary>
    [DataContract(Name = "samplemenuapiairlinetravelrent")]
    public class t_mas_Insurance_services_Menu_JSON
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
