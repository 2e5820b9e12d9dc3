/*
 * Shows the detail screen for one home-appliance listing. OnCreate picks the listing from
 * homeappliList's static _azureList using the contentID extra. It fills the name, contact, hours,
 * description and images, then wires touch and click handlers for website, phone, sample menu,
 * online enquiry, sharing and map. chkMenu and insertReservation are async void calls on
 * splashActivity's Azure Mobile Service client, so they finish after OnCreate has returned and
 * hidden the progress dialog. t_mas_Home_Improvement_SERVICES_MENU is the row type the menu API
 * returns. The lifecycle overrides forward to resumeService, and Back reopens the list screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Android.App;
using Android.Content;
using Android.Views;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Text;
using UrlImageViewHelper;
using Java.Util;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace mitaVo
{
    /// <summary>
    /// Locked to portrait with an empty label; OnCreate sets the title from the Heading extra.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class homeappliView : Activity
    {
        ProgressDialog _progDialog;
        /// <summary>
        /// Listings that match the passed contentID; only the first element is displayed and
        /// captured by the handlers.
        /// </summary>
        List<home_appliances> homeAppViewList;
        /// <summary>
        /// Replaced by a new list on each successful chkMenu call; being static, it is shared
        /// across instances and outlives this activity.
        /// </summary>
        public static List<t_mas_Home_Improvement_SERVICES_MENU> sampleMenuList; //sampleMenu query
        /// <summary>
        /// Kept as a field so the SUBMIT lambda, created before the dialog exists, can reshow or
        /// cancel the dialog built later in the same touch handler.
        /// </summary>
        public Android.App.AlertDialog dialog;
        /// <summary>
        /// Set by chkMenu from whether any menu rows were copied, and decides whether the
        /// sample-menu row stays in the table.
        /// </summary>
        bool availSampleMenu;
        /// <summary>
        /// Both are read from the launching intent in OnCreate and reused by chkMenu, the enquiry
        /// submit and OnBackPressed.
        /// </summary>
        string cID;
        string conType;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            //Azure Mobile Service connection
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.homeappliance);
            cID = Intent.GetStringExtra("contentID");
            conType = Intent.GetStringExtra("passcontentType");
            string conHeading = Intent.GetStringExtra("Heading");
            Title = conHeading;
            new actionBarHandler(this);
            // Indeterminate spinner shown while the screen is filled; it is hidden in both
            // branches below.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();
            var ci = new checkInternet();
            // Without connectivity, no view is filled and only the internet message is shown.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                // contentId is compared as a string with the extra, and only entries that are both
                // verified and mobile-client count; e.g. the extra "42" matches an entry whose
                // contentId prints as 42.
                homeAppViewList = homeappliList._azureList.Where(x => x.contentId.ToString() == cID && x.IsVerified == true && x.IsMobClient == true).ToList();
                // tmr is captured by every handler below, so later taps use this listing's data.
                var tmr = homeAppViewList[0];
                var adHandler = new adBannerHandler();
                // Fills Textview
                TextView txtRestName = FindViewById<TextView>(Resource.Id.homeDetailHeaderValue);
                TextView txtRestTelNo = FindViewById<TextView>(Resource.Id.homeDetailPhoneNo);
                TextView txtRestTime = FindViewById<TextView>(Resource.Id.homeDetailTime);
                TextView txtRestInfo = FindViewById<TextView>(Resource.Id.homeDetailDescValue);
                TextView txtRestAddress = FindViewById<TextView>(Resource.Id.homeDetailAddressValue);
                TextView txtRestArea = FindViewById<TextView>(Resource.Id.homeDetailAreaValue);
                TextView txtPhoneLabel = FindViewById<TextView>(Resource.Id.dchDetailPhoneLabel);
                TextView txtWebsite = FindViewById<TextView>(Resource.Id.dchDetailWebsite);

                txtRestName.Text = adHandler.stripADTxt(tmr.contentName);
                // The phone row shows the layout's own label text, then a space, then the cleaned
                // listing name.
                txtRestTelNo.Text = txtRestTelNo.Text + " " + txtRestName.Text;
                txtRestTelNo.SetTextColor(Constants.telNoBackColor);
                txtPhoneLabel.SetTextColor(Constants.telNoBackColor);
                txtRestArea.Text = adHandler.stripTags(tmr.contentArea);
                txtWebsite.Text = tmr.contentwebsite;
                txtRestAddress.Text = adHandler.stripTags(tmr.contentLocation);
                // Opening Hours
                string strHours = "";
                // Hours go through castconvert and then stripTags before display.
                strHours = adHandler.castconvert(tmr.contentHours);
                strHours = adHandler.stripTags(strHours);
                txtRestTime.Text = strHours;
                txtRestInfo.Text = adHandler.stripTags(tmr.contentDescription);

                // Only the file name of the stored logo URL is kept and placed under the appliance
                // image folder; e.g. "uploads/logo7.png" becomes
                // "/images/AppHomeAppliance/logo7.png".
                string restLogoImage = System.IO.Path.GetFileName(tmr.contentLogoImageURL);
                string imagePathRestLogo = "/images/AppHomeAppliance/" + restLogoImage;
                ImageView homeDetailImage = FindViewById<ImageView>(Resource.Id.homeDetailImage);
                // A null or empty logo URL, or one ending in a separator, gives GetFileName a null
                // or "" result. The path then equals the bare folder, and the generic detail icon
                // loads instead.
                if (imagePathRestLogo != "/images/AppHomeAppliance/")
                {
                    homeDetailImage.SetUrlDrawable(splashActivity.fileServerURL + imagePathRestLogo);
                }
                else
                {
                    homeDetailImage.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }
                // Resize less denser devices
                var displayMetrics = Resources.DisplayMetrics;
                int widthInPx = displayMetrics.WidthPixels;
                int heightInPx = displayMetrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;
                // Low-density screens of at least 700x950 px get a fixed 400 px image, e.g.
                // 800x1280 at density 1.0. Other screens, such as 1080x1920 at density 3.0, are
                // only capped at 200 px.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    homeDetailImage.LayoutParameters.Height = 400;
                    homeDetailImage.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    homeDetailImage.SetMaxHeight(200);
                    homeDetailImage.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                // Resize less denser devices
                showAdBanner(tmr.adimage, tmr.Advetimage_link); //Advertisment Banner
                // Weblink
                TableLayout tl = FindViewById<TableLayout>(Resource.Id.homeDetailTableLayout);
                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trWebsite);
                // With no website, the row is removed. Otherwise the URL text is cleared so the
                // row shows only its label, and the URL is read from the captured listing on
                // touch.
                if (txtWebsite.Text == "" || txtWebsite.Text == null)
                {
                    tl.RemoveView(trwebsite);
                }
                else
                {
                    txtWebsite.Text = "";
                    // Down only highlights the row; the browser opens on Up, so one tap spans both
                    // events.
                    trwebsite.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent intent = new Intent();
                            intent.SetClass(this, typeof(advtWebBrowser));
                            intent.AddFlags(ActivityFlags.NewTask);
                            intent.PutExtra("url", tmr.contentwebsite);
                            StartActivity(intent);
                        }
                    };
                }
                // Phone
                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                // The row's resting colour, which Up restores instead of transparent.
                trPhone.SetBackgroundColor(Constants.callBackColor);
                trPhone.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        // ActionView on a tel: URI opens the dialer with the number filled in; it
                        // does not place the call itself.
                        var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                };
                // Sample Menu
                chkMenu(tl, txtRestName.Text);
                //Online Enquiry
                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                string dbEmail = tmr.contentEmail;
                // Only an empty string removes the enquiry row; any other value enables the
                // enquiry dialog.
                if (dbEmail != "")
                {
                    trOnlineEnquiry.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            View view = this.LayoutInflater.Inflate(Resource.Layout.reservationAlert, null);
                            var scrollView = view.FindViewById<LinearLayout>(Resource.Id.ScrollView1);
                            // Integer division runs first, so the popup is 80 per whole hundred
                            // pixels: 1080 px gives 10*80 = 800 and 720 px gives 7*80 = 560. The
                            // added 0.5f never changes the cast result.
                            var scrollwidth = (int)(((widthInPx / 100) * 80) + 0.5f);
                            scrollView.LayoutParameters.Width = scrollwidth;
                            // Populate popup view with details
                            var txtFirstName = view.FindViewById<EditText>(Resource.Id.txtFirstName);
                            var txtPhone = view.FindViewById<EditText>(Resource.Id.txtPhone);
                            var txtEmail = view.FindViewById<EditText>(Resource.Id.txtEmail);
                            var ddlday = view.FindViewById<Spinner>(Resource.Id.day);
                            var txtcomments = view.FindViewById<EditText>(Resource.Id.comments);
                            var ddlTime = view.FindViewById<Spinner>(Resource.Id.time);
                            // Half-hour slots from 08:00 AM to 09:00 PM; the selected text is sent
                            // exactly as shown.
                            String[] ddlTimevalue = new String[] { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM" }; var ddlTimelist = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, ddlTimevalue);
                            ddlTime.Adapter = ddlTimelist; ddlTime.Prompt = "Time";
                            String[] ddldayvalue = new String[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" }; var ddldaylist = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, ddldayvalue);
                            ddlday.Adapter = ddldaylist; ddlday.Prompt = "Day";
                            // Declared once per dialog opening, outside the SUBMIT lambda, so the
                            // flags persist across retries within the same dialog.
                            bool validFirstName = false; bool validPhone = false; bool validEmail = false;
                            builder.SetPositiveButton("SUBMIT", (s, o) =>
                            {
                                // The body is built before validation. Free-text fields are
                                // HTML-encoded, while the spinner values are fixed strings and go
                                // in unencoded.
                                string itemDetails = "<table cellpadding='0' cellspacing='5' border='0'>"
                                                + "<tr><td colspan='2' align='left'></td></tr>"
                                                + "<tr><td colspan='2' align='left'>Home Appliances Enquiry through dalteren.com.</td></tr>"
                                                + "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td>"
                                                + "<td align='left'>" + TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr>"
                                                + "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td>"
                                                + "<td align='left'>" + TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>"
                                                + "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td>"
                                                + "<td align='left'>" + TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr>"
                                                + "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td>"
                                                + "<td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>"
                                                + "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td>"
                                                + "<td align='left'>" + ddlday.SelectedItem.ToString() + "</td></tr>"
                                                + "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td>"
                                                + "<td align='left'>" + TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr>"
                                                + "</table>";
                                // Collects one line per failed check, so all problems are reported
                                // together.
                                var validationMsg = "";
                                if (txtFirstName.Text.Length > 0) {
                                    validFirstName = true;
                                } else {
                                    validationMsg += "Name is required\r\n";
                                }
                                if (txtPhone.Text.Length > 0) {
                                    validPhone = true;
                                } else {
                                    validationMsg += "Phone is required\r\n";
                                }
                                if (txtEmail.Text.Length > 0) {
                                    Regex re = new Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$");
                                    if (re.Match(txtEmail.Text).Success) {
                                        validEmail = true;
                                    } else {
                                        validEmail = false;
                                        validationMsg += "Invalid Email Address\r\n";
                                    }
                                } else {
                                    validationMsg += "Email is required\r\n";
                                }
                                // The email and reservation calls run only when all three flags
                                // are true.
                                if (validFirstName == true && validPhone == true && validEmail == true) {
                                    // Passes the listing email, an "Enquiry from" text with the
                                    // name, and the HTML table to emailAsyncClass. It then records
                                    // the same enquiry through insertReservation, which is not
                                    // awaited.
                                    new emailAsyncClass(this, dbEmail, "Enquiry from " + txtFirstName.Text, itemDetails, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text,"","");
                                    // Insert General_Reservation Status
                                    insertReservation("Home Appliances Services", conType, cID, txtRestName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());
                                    // !Insert General_Reservation Status
                                    dialog.Cancel();
                                } else
                                {
                                    // The positive button closes the enquiry dialog, so it is
                                    // shown again with the typed values still in its view. The
                                    // alert's OK button also calls Show on it.
                                    new Android.App.AlertDialog.Builder(this).SetPositiveButton("OK", (oo, e3) => { dialog.Show(); }).SetMessage(validationMsg + "\r\nUnable to send.").Show();
                                    dialog.Show();
                                }
                            });
                            builder.SetNegativeButton("CANCEL", delegate { });
                            builder.SetTitle("ONLINE ENQUIRY");
                            builder.SetView(view);
                            // Assigned before Show, so the SUBMIT lambda finds this dialog in the
                            // field when it runs.
                            dialog = builder.Create();
                            dialog.Show();
                        }
                    };
                }
                else
                {
                    tl.RemoveView(trOnlineEnquiry);
                }
                // Distance
                var displayMetrics2 = Resources.DisplayMetrics;
                 // Reassigns the outer variables with the same metrics read earlier.
                 widthInPx = displayMetrics2.WidthPixels;
                int heightInPx2 = displayMetrics2.HeightPixels;
                 displayDensity = Resources.DisplayMetrics.Density;
                // Looks up the same table as tl.
                TableLayout tl2 = FindViewById<TableLayout>(Resource.Id.homeDetailTableLayout);
                TableRow tmrDistance = FindViewById<TableRow>(Resource.Id.TmrDistance);
                Android.Views.View showDirection = FindViewById<Button>(Resource.Id.btnShowDirection);
                Button btnNavigate = FindViewById<Button>(Resource.Id.btnNavigate);
                // The two buttons share the screen width, e.g. 1080 px gives 540 - 15 = 525 px
                // each.
                var bottombtnWidth = (widthInPx / 2) - 15;
                var gbg = new gradientBG();
                showDirection.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10));
                btnNavigate.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10));
                btnNavigate.LayoutParameters.Width = bottombtnWidth;
                showDirection.LayoutParameters.Width =  bottombtnWidth;
                // Built from the listing coordinates, and also consulted by btnNavigate through
                // availMap.
                var cd = new calculateDistance(tmr.loclat, tmr.loclong);
                // A return of exactly 1111 removes the distance row; any other value shows
                // strDistance.
                if (cd.intDistance() == 1111)
                {
                    tl2.RemoveView(tmrDistance);
                }
                else
                {
                    TextView rtxtDistance = FindViewById<TextView>(Resource.Id.dchDetailDistaceValue);
                    rtxtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }
                // Despite its name, this button opens the share sheet, not directions.
                showDirection.Click += delegate
                {
                    AlertDialog.Builder shareBuilder = new AlertDialog.Builder(this);
                    View shareView = this.LayoutInflater.Inflate(Resource.Layout.shareList, null);
                    // Share List
                    LinearLayout checkoutFooter = shareView.FindViewById<LinearLayout>(Resource.Id.checkoutFooter);
                    Button btnWhishList = shareView.FindViewById<Button>(Resource.Id.btnAdToWhishList);
                    Button btnSimilarItems = shareView.FindViewById<Button>(Resource.Id.btnSimilarItems);
                    Button adToEmail = shareView.FindViewById<Button>(Resource.Id.btnSendemail);
                    Button adToWhatssapp = shareView.FindViewById<Button>(Resource.Id.btnSendwhatspp);
                    // The email share receives the on-screen detail image view and the raw
                    // contentName.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.homeDetailImage);
                    string nameCheckout = tmr.contentName;
                    var sc = new shareController();
                    btnWhishList.Click += delegate //shoppingList
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    btnSimilarItems.Click += delegate //similarItems
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    adToEmail.Click += delegate //sendEmail
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    adToWhatssapp.Click += delegate //sendWhatssapp
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };
                    // !Share List
                    shareBuilder.SetView(shareView);
                    shareBuilder.Show();
                };
                btnNavigate.Click += delegate
                {
                    // Coordinates and name are passed through mapView's static fields, not intent
                    // extras, and are set just before StartActivity.
                    if (cd.availMap())
                    {
                        var restName = FindViewById<TextView>(Resource.Id.homeDetailHeaderValue).Text;
                        Intent intent = new Intent();
                        intent.SetClass(this, typeof(mapView));
                        intent.AddFlags(ActivityFlags.NewTask);
                        mapView.nlati = tmr.loclat;
                        mapView.nlongi = tmr.loclong;
                        mapView.mapName = restName;
                        StartActivity(intent);
                    }
                    else
                    {
                        new Android.App.AlertDialog.Builder(this).SetPositiveButton("OK", (sender2, e) => { }).SetMessage("Sorry! Map currently not available.").Show();
                    }
                };
                // Distance
                _progDialog.Hide();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }
        /// <summary>
        /// async void, so callers cannot await it. Any failure of the insert is caught and written
        /// to the console, and the enquiry flow continues regardless.
        /// </summary>
        private async void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime)
        {
            GeneralReservation.General_RESERVATION r = new GeneralReservation.General_RESERVATION()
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
                // Inserts through the shared mobile-service client into the table mapped to
                // General_RESERVATION.
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(r);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Posts contentType and contentID to the "homemenuapi" custom API and copies the rows into
        /// the static sampleMenuList. It then either wires the menu row to open eoSampleMenu or
        /// removes that row.
        /// </summary>
        private async void chkMenu(TableLayout tl, string contentName)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            // Single quotes are doubled before sending, e.g. "Men's" becomes "Men''s".
            param.Add("contentType", conType.Replace("'", "''"));
            param.Add("contentID", cID);
            IEnumerable<t_mas_Home_Improvement_SERVICES_MENU> response;
            try
            {
                response = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_Home_Improvement_SERVICES_MENU>>("homemenuapi", HttpMethod.Post, param);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // On failure the menu row stays in the table without a touch handler, and
                // sampleMenuList keeps its previous contents.
                return;
            }
            sampleMenuList = new List<t_mas_Home_Improvement_SERVICES_MENU>();
            // Each element is copied field by field into a fresh object. The first element that
            // throws stops the loop, and rows copied before it are kept.
            for (int cnt = 0; cnt < response.Count(); cnt++)
            {
                try
                {
                    t_mas_Home_Improvement_SERVICES_MENU bc = new t_mas_Home_Improvement_SERVICES_MENU();
                    bc.id = response.ElementAt(cnt).id;
                    bc.contentId = response.ElementAt(cnt).contentId;
                    bc.type = response.ElementAt(cnt).type;
                    bc.Services = response.ElementAt(cnt).Services;
                    bc.ServicePriority = response.ElementAt(cnt).ServicePriority;
                    bc.ServiceTitle = response.ElementAt(cnt).ServiceTitle;
                    sampleMenuList.Add(bc);
                }
                catch { break; }
            }
            // An empty response leaves the list empty, so the menu row is removed.
            if (sampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }
            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);
            if (availSampleMenu) // generic-menu
            {
                trSampleMenu.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent intent = new Intent();
                        // Starts a loading indicator, then launches eoSampleMenu with the listing
                        // id, the cleaned name and the "homeappliance" type.
                        new loadingAsyncClass(this, "Loading..").Execute();
                        intent.SetClass(this, typeof(eoSampleMenu));
                        intent.AddFlags(ActivityFlags.NewTask);
                        intent.PutExtra("restrID", cID);
                        intent.PutExtra("restrName", contentName);
                        intent.PutExtra("eoType","homeappliance");
                        StartActivity(intent);
                    }
                };
            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }
        }
        /// <summary>
        /// Shows the banner image and, when a link is given, opens that link in advtWebBrowser on
        /// click.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            // Uses the same folder mapping as the logo: only the file name of bannerPath is kept.
            // A null or empty path leaves the bare folder, and the banner is hidden.
            string restLogoImage = System.IO.Path.GetFileName(bannerPath);
            string imagePathRestLogo = "/images/AppHomeAppliance/" + restLogoImage;
            ImageView dchadimage = FindViewById<ImageView>(Resource.Id.homeAdimage);
            if (imagePathRestLogo != "/images/AppHomeAppliance/")
            {
                dchadimage.SetUrlDrawable(splashActivity.fileServerURL + imagePathRestLogo);
                // Resize less denser devices
                var displayMetrics = Resources.DisplayMetrics;
                int widthInPx = displayMetrics.WidthPixels;
                int heightInPx = displayMetrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;
                // Uses the same density and size thresholds as the detail image: a fixed 400 px on
                // large low-density screens, otherwise capped at 200 px.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    dchadimage.LayoutParameters.Height = 400;
                    dchadimage.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    dchadimage.SetMaxHeight(200);
                    dchadimage.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                // Resize less denser devices
            }
            else if (imagePathRestLogo == "/images/AppHomeAppliance/")
            {
                // Setting both the image and its container to zero height collapses the banner
                // area completely.
                dchadimage.LayoutParameters.Height = 0;
                FindViewById<LinearLayout>(Resource.Id.homeAdimagecontainer).LayoutParameters.Height = 0;
            }
            // With a null or empty link, no click handler is attached and the banner does nothing
            // on tap.
            if (!string.IsNullOrEmpty(bannerLinkURL)){
                dchadimage.Click += (e, o) =>
                {
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(advtWebBrowser));
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.PutExtra("url", bannerLinkURL);
                    StartActivity(intent);
                };
            }
        }
        /// <summary>
        /// Each lifecycle override calls base first, then the matching hook on a new resumeService
        /// instance.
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
        /// <summary>
        /// base.OnBackPressed finishes this activity; the list screen is then started fresh with
        /// the same content type and heading.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
            // Return Back
            Intent intent = new Intent();
            // Resets listCount's start and end to 0 before the list is reopened.
            listCount.startCount = 0;
            listCount.endCount = 0;
            intent.SetClass(this, typeof(homeappliList));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("passcontentType", conType);
            intent.PutExtra("Heading", Title);
            intent.PutExtra("searchArea", "");
            intent.PutExtra("searchAlpha", "");  // default to all
            this.StartActivity(intent);
            // !Return Back
        }
    }

    /// <summary>
    /// The data contract carries the custom API's name; instances are what chkMenu deserializes and
    /// copies.
    /// </summary>
    [DataContract(Name = "homemenuapi")]
    public class t_mas_Home_Improvement_SERVICES_MENU
    {
        /// <summary>
        /// The only property with no null guard, so it can read as null.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }

        /// <summary>
        /// contentId and ServiceTitle turn null into "". type, Services and ServicePriority test
        /// IsNullOrEmpty, which also yields "", so every property here except id reads as non-null.
        /// </summary>
        private string _contentId;
        [DataMember(Name = "contentId")]
        public string contentId
        {
            get
            {
                if (_contentId == null)
                {
                    return "";
                }
                else
                {
                    return _contentId;
                }
            }
            set { _contentId = value; }
        }
        private string _type;
        [DataMember(Name = "type")]
        public string type
        {
            get
            {
                if (string.IsNullOrEmpty(_type))
                {
                    return "";
                }
                else
                {
                    return _type;
                }
            }
            set { _type = value; }
        }

        private string _Services;
        [DataMember(Name = "Services")]
        public string Services
        {
            get
            {
                if (string.IsNullOrEmpty(_Services))
                {
                    return "";
                }
                else
                {
                    return _Services;
                }
            }
            set { _Services = value; }
        }
        private string _ServicePriority;
        [DataMember(Name = "ServicePriority")]
        public string ServicePriority
        {
            get
            {
                if (string.IsNullOrEmpty(_ServicePriority))
                {
                    return "";
                }
                else
                {
                    return _ServicePriority;
                }
            }
            set { _ServicePriority = value; }
        }

        private string _ServiceTitle;
        [DataMember(Name = "ServiceTitle")]
        public string ServiceTitle
        {
            get
            {
                if (_ServiceTitle == null)
                {
                    return "";
                }
                else
                {
                    return _ServiceTitle;
                }
            }
            set { _ServiceTitle = value; }
        }

    }
}
