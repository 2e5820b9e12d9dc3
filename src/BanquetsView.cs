/*
 * Shows the detail screen for one banqueting or catering listing and wires up its actions.
 * OnCreate reads the content id and type from the launching Intent into static fields and picks
 * the matching entry from BanquetsList._azureList. It then fills the text and image views and
 * attaches handlers for website, phone, online enquiry, sharing and map. The enquiry dialog checks
 * its fields, then hands the message to emailAsyncClass and records the request through
 * insertReservation. chkMenu fetches sample-menu rows from a Mobile Services custom API and either
 * wires or removes the menu row; t_mas_Banqueting_Caterers_SERVICES_MENU is the shape of those
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Graphics;
using System.Text.RegularExpressions;
using Microsoft.WindowsAzure.MobileServices;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.Util;
using UrlImageViewHelper;

namespace mitaVo
{
    /// <summary>
    /// Registered with an empty label and locked to portrait; the visible title is set at runtime
    /// from the "Heading" extra.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class BanquetsView : Activity
    {
        /// <summary>
        /// Shown at the start of OnCreate and hidden at the end of either branch, which happens
        /// before chkMenu's request has finished.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Entries from BanquetsList._azureList whose id matches cID and that are both verified and
        /// flagged for mobile clients; only the first one is displayed.
        /// </summary>
        private List<Banqueting_Caterers> banquetViewList;
        /// <summary>
        /// Public static, so it outlives this activity instance; each API response that reaches
        /// chkMenu's copy loop replaces it with a new list.
        /// </summary>
        public static List<t_mas_Banqueting_Caterers_SERVICES_MENU> sampleMenuList;
        /// <summary>
        /// The most recently created enquiry dialog; the SUBMIT handler uses it to close or reshow
        /// the dialog, so it must be assigned by Create before that button can be pressed.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Set by chkMenu from whether any menu rows were copied, and decides whether the
        /// sample-menu row is wired or removed.
        /// </summary>
        private bool availSampleMenu = false;
        /// <summary>
        /// Static copies of the "contentID" and "passcontentType" extras; chkMenu, the enquiry
        /// record and OnBackPressed read them after OnCreate has set them.
        /// </summary>
        public static string cID, conType;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Prepares the Mobile Services client platform before any table insert or API call
            // made from this screen.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.restaurantView);
            cID = Intent.GetStringExtra("contentID");
            conType = Intent.GetStringExtra("passcontentType");
            string Heading = Intent.GetStringExtra("Heading");
            this.Title = Heading;
            actionBarHandler actBarHandler = new actionBarHandler(this);
            // The final true makes the progress dialog indeterminate, so it spins until Hide is
            // called below.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // resumeService gets onCreate here and the matching onPause, onResume, onStop and
            // onBack calls from the lifecycle overrides, each on a new instance.
            resumeService resumeSer = new resumeService(this);
            resumeSer.onCreate();
            
            
            checkInternet ci = new checkInternet();
            // All content setup runs only when isInetPerfect reports a connection; otherwise the
            // spinner is hidden and showMsgInternet informs the user.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                TextView txtRestName = this.FindViewById<TextView>(Resource.Id.txtRestName);
                TextView txtRestLoc = this.FindViewById<TextView>(Resource.Id.txtRestLoc);
                TextView txtRestHrs = this.FindViewById<TextView>(Resource.Id.txtRestHrs);
                TextView txtRestDesc = this.FindViewById<TextView>(Resource.Id.txtRestDesc);
                TextView txtRestContect = this.FindViewById<TextView>(Resource.Id.txtRestContect);
                TextView txtRestWebsite = this.FindViewById<TextView>(Resource.Id.txtRestWebsite);
                TextView txtRestArea = this.FindViewById<TextView>(Resource.Id.txtRestArea);

                //populate event data
                banquetViewList = BanquetsList._azureList.Where(x => x.contentId.ToString() == cID && x.IsVerified == true && x.IsMobClient == true).ToList();

                // The filter compares contentId as a string with cID; at least one entry must
                // match, because indexing [0] on an empty list throws ArgumentOutOfRangeException.
                Banqueting_Caterers tmr = banquetViewList[0];

                adBannerHandler addh = new adBannerHandler();
                txtRestName.Text = addh.stripADTxt(tmr.contentName);
                // The contact label keeps its layout text and gets a space and the listing name
                // appended; on the large low-density branch below it is replaced by the phone
                // number.
                txtRestContect.Text = txtRestContect.Text + " " + txtRestName.Text; txtRestContect.SetTextColor(Constants.telNoBackColor);
                txtRestWebsite.SetTextColor(Constants.telNoBackColor);
                txtRestArea.Text = addh.stripTags(tmr.contentarea);
                // The raw website string is placed here so the emptiness test further down can
                // read it; the text is blanked again when the row is kept.
                txtRestWebsite.Text = tmr.contentWebsite;
                txtRestLoc.Text = addh.stripTags(tmr.contentLocation);
                txtRestHrs.Text = addh.stripTags(tmr.contentHours);
                txtRestDesc.Text = addh.stripTags(tmr.contentDescription);

                //image
                string logoPath = System.IO.Path.GetFileName(tmr.contentLogoImageURL);

                // Only the file name of the stored logo URL is kept and placed under the file
                // server's folder; a null or empty URL, or one ending in a separator, yields just
                // the folder prefix.
                string imageurl = "/images/AppBanquetingCaterers/" + logoPath;
                ImageView img = this.FindViewById<ImageView>(Resource.Id.resLogo);
                // A bare folder prefix means there is no logo file, so the else branch loads the
                // generic detail icon instead.
                if (imageurl != "/images/AppBanquetingCaterers/")
                {
                    img.SetUrlDrawable(splashActivity.fileServerURL + imageurl);
                }
                else if (imageurl == "/images/AppBanquetingCaterers/")
                {
                    img.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }



                // These pixel sizes drive the logo sizing here and the enquiry dialog width
                // further down.
                DisplayMetrics metrics = this.Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;

                float displayDensity = Resources.DisplayMetrics.Density;
                // Screens with density below 1.5 and at least 700 by 950 pixels get a fixed
                // 400-pixel logo and the phone number as contact text; for example density 1.0 at
                // 800x1280 takes this branch, while density 2.0 at 1080x1920 goes to the else,
                // which only caps the height at 200.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    //hdpi device 7 inch
                    img.LayoutParameters.Height = 400;
                    img.SetScaleType(ImageView.ScaleType.CenterCrop);
                    txtRestContect.Text = addh.stripTags(tmr.contentTelno);
                }
                else
                {
                    //mdpi device
                    img.SetMaxHeight(200);
                    img.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                // The banner follows the same file-name and size rules as the logo; see
                // showAdBanner.
                showAdBanner(tmr.Adimage, tmr.Advtimage_link);


                TableLayout tl = FindViewById<TableLayout>(Resource.Id.tl);
                TableRow trwebsite = this.FindViewById<TableRow>(Resource.Id.trwebsite);
                // With no website the row is removed from the table; otherwise its text is cleared
                // and the whole row acts as the button.
                if (txtRestWebsite.Text == "" || txtRestWebsite.Text == null)
                {
                    tl.RemoveView(trwebsite);
                }
                else
                {
                    txtRestWebsite.Text = "";
                    // Down tints the row green as touch feedback; Up restores transparency and
                    // opens advtWebBrowser with the website passed in the "url" extra.
                    trwebsite.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == Android.Views.MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Color.Transparent);
                            Intent browserView = new Intent();
                            browserView.SetClass(this, typeof(advtWebBrowser));
                            // NewTask is added to each Intent this screen starts.
                            browserView.AddFlags(ActivityFlags.NewTask);
                            browserView.PutExtra("url", tmr.contentWebsite);
                            this.StartActivity(browserView);
                        }
                    };
                }

                TableRow trPhone = this.FindViewById<TableRow>(Resource.Id.trPhone);

                // The phone row is always kept; its background starts as Constants.callBackColor
                // and returns to that colour on release.
                trPhone.SetBackgroundColor(Constants.callBackColor);
                trPhone.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == Android.Views.MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Color.Green);
                    }
                    else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        // ActionView on a tel: URI hands the number to the dialler instead of
                        // placing the call directly.
                        Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelno);
                        Intent intent = new Intent(Intent.ActionView, uri);
                        this.StartActivity(intent);
                    }
                };


                TableRow trOnlineEnquiry = this.FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                String dbEmail = tmr.contentEmail;
                string RestId = Convert.ToString(tmr.contentId);

                // The enquiry handler is attached whenever the stored email is not the empty
                // string; when it is empty the row stays visible but does nothing on touch.
                if (dbEmail != "")
                {
                    trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == Android.Views.MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
                        }
                        else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Transparent);

                            AlertDialog.Builder window = new AlertDialog.Builder(this);
                            // The dialog layout is inflated anew on each tap, so every enquiry
                            // starts with empty fields.
                            Android.Views.View dialogView = this.LayoutInflater.Inflate(Resource.Layout.donoteat_reservation, null);
                            LinearLayout layout = dialogView.FindViewById<LinearLayout>(Resource.Id.scrollall1);
                            // The width is 80% of the screen in whole hundreds, because widthInPx
                            // / 100 is integer division: 1080 px gives 10 * 80 = 800, and the +
                            // 0.5f only adds a fraction that the int cast drops.
                            layout.LayoutParameters.Width = (int)((widthInPx / 100) * 80 + 0.5f);
                            EditText txtFirstName = dialogView.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtPhone = dialogView.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = dialogView.FindViewById<EditText>(Resource.Id.txtEmail);
                            Android.Widget.DatePicker datePicker = dialogView.FindViewById<Android.Widget.DatePicker>(Resource.Id.restReservDate);
                            Spinner ddlday = dialogView.FindViewById<Spinner>(Resource.Id.ddlday);
                            EditText txtcomments = dialogView.FindViewById<EditText>(Resource.Id.txtcomments);
                            Spinner ddlTime = dialogView.FindViewById<Spinner>(Resource.Id.restReservTime);

                            // Half-hour slots from 08:00 AM to 09:00 PM; the chosen string goes
                            // unchanged into both the email body and the reservation record.
                            var times = new[] { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", 
                            "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM", };
                            var TimeList = new ArrayAdapter<string>(this,
                                   Android.Resource.Layout.SimpleSpinnerDropDownItem, times);
                            ddlTime.Adapter = TimeList;
                            ddlTime.Prompt = "Time";

                            // The day is picked as a weekday name and is later stored as resDate
                            // in the reservation.
                            var days = new[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
                            var dayList = new ArrayAdapter<string>(this,
                                   Android.Resource.Layout.SimpleSpinnerDropDownItem, days);
                            ddlday.Adapter = dayList;
                            ddlday.Prompt = "Day";

                            // These three flags are combined after the checks to decide between
                            // sending and showing errors.
                            bool validFirstName = false, validPhone = false, validEmail = false;
                            window.SetPositiveButton("SUBMIT", (sender1, args) =>
                            {

                                // User-typed fields pass through HtmlEncode so any markup they
                                // contain shows as text in the mail, while the time and day come
                                // from the fixed arrays above.
                                string body = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                               "<tr><td colspan='2' align='left'></td></tr>" +
                                               "<tr><td colspan='2' align='left'>Banquets & Catering Enquiry through dalteren.com.</td></tr>" +
                                               "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr>" +
                                               "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>" +
                                               "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr>" +
                                               "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>" +
                                               "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem.ToString() + "</td></tr>" +
                                               "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr></table>";

                                string msg = "";

                                // Every failed check appends its own line to msg, so all problems
                                // are reported together in one message.
                                if (txtFirstName.Text.Length != 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                    msg += "Name is required\r\n";

                                if (txtPhone.Text.Length != 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    msg += "Phone is required\r\n";
                                }

                                if (txtEmail.Text.Length != 0)
                                {
                                    Regex rEmail = new Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$");
                                    if (rEmail.Match(txtEmail.Text).Success)
                                    {
                                        validEmail = true;
                                    }
                                    else
                                    {
                                        validEmail = false;
                                        msg += "Invalid Email Address\r\n";
                                    }
                                }
                                else
                                    msg += "Email is required\r\n";

                                if (validFirstName && validPhone && validEmail)
                                {
                                    // On success the mail goes to the listing's address with the
                                    // subject "Enquiry from" plus the name; insertReservation is
                                    // async void, so the record is written in the background while
                                    // the dialog is cancelled at once.
                                    emailAsyncClass emailAC = new emailAsyncClass(this, dbEmail, "Enquiry from " + txtFirstName.Text, body, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text, "", "");
                                    insertReservation("Banqueting Services", conType, cID, txtRestName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());
                                    dialog.Cancel();
                                }
                                else
                                {
                                    // Pressing an AlertDialog button closes its dialog, so the
                                    // enquiry dialog is shown again here and once more from the
                                    // error box's OK, keeping the values already typed.
                                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                                    builder.SetPositiveButton("OK", (sender2, e2) => { dialog.Show(); });
                                    builder.SetMessage(msg + "\r\nUnable to send.").Show();
                                    dialog.Show();
                                }
                            });
                            // CANCEL adds no work of its own; the dialog closes through the
                            // default button behaviour.
                            window.SetNegativeButton("CANCEL", (sender1, args) => { });


                            window.SetTitle("ONLINE ENQUIRY");
                            window.SetView(dialogView);
                            // dialog is assigned before Show, so the SUBMIT handler's reference
                            // points to this instance.
                            dialog = window.Create();
                            dialog.Show();
                        }
                    };
                }

                // chkMenu is async void and is not awaited, so the code below runs while the menu
                // request is pending; the menu row is wired or removed only when the response
                // arrives.
                chkMenu(tl, txtRestName.Text);

                DisplayMetrics metrics1 = this.Resources.DisplayMetrics;
                int widthInPx1 = metrics1.WidthPixels;
                int heightInPx1 = metrics1.HeightPixels;

                float displayDensity1 = this.Resources.DisplayMetrics.Density;
                TableLayout tll = FindViewById<TableLayout>(Resource.Id.tl);
                TableRow trDistance = this.FindViewById<TableRow>(Resource.Id.trdistance);
                Android.Views.View btnShareCheckout = FindViewById<Button>(Resource.Id.trShareCheckout);
                Android.Views.View btnShowMap = FindViewById<Button>(Resource.Id.trMap);
                // The two buttons sit side by side, each half the screen width less 15 px: a 1080
                // px screen gives 525 px each.
                int traWidth = widthInPx1 / 2 - 15;

                //button background
                gradientBG returnGradient = new gradientBG();


                // Both buttons share the same curved vertical gradient with a 10.0f radius.
                btnShareCheckout.SetBackgroundDrawable(returnGradient.getGradienBGCurved("#e5e5e5", "#d4d4d4", returnGradient.ToPBottom, 10.0f));
                btnShowMap.SetBackgroundDrawable(returnGradient.getGradienBGCurved("#e5e5e5", "#d4d4d4", returnGradient.ToPBottom, 10.0f));
                //button background

                btnShowMap.LayoutParameters.Width = traWidth;
                btnShareCheckout.LayoutParameters.Width = traWidth;

                /************ CHECK DISTANCE FROM CURRENT POSITION BEGIN********/
                calculateDistance cd = new calculateDistance(tmr.loclat, tmr.loclong);
                // When intDistance returns 1111 the distance row is removed; any other value shows
                // the text from strDistance.
                if (cd.intDistance() == 1111)
                {
                    tll.RemoveView(trDistance);
                }
                else
                {
                    TextView distanceValue = FindViewById<TextView>(Resource.Id.txtDistance);
                    distanceValue.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }
                /************ CHECK DISTANCE FROM CURRENT POSITION END**********/

                /************ Button Thread BEGIN******************************/
                btnShareCheckout.Click += (object e, EventArgs o) =>
                {
                    // The share dialog and its button handlers are built anew on each click of the
                    // share button.
                    AlertDialog.Builder window = new AlertDialog.Builder(this);
                    Android.Views.View dialogView = this.LayoutInflater.Inflate(Resource.Layout.checkout_popup, null);
                    LinearLayout layout = dialogView.FindViewById<LinearLayout>(Resource.Id.popup);

                    Button btnCheckviaDalteRen = dialogView.FindViewById<Button>(Resource.Id.checkviadalteren);
                    Button btnCheckviaPhone = dialogView.FindViewById<Button>(Resource.Id.checkviaphone);
                    Button btnCheckviaEmail = dialogView.FindViewById<Button>(Resource.Id.checkviaemail);
                    Button btnCheckviaFB = dialogView.FindViewById<Button>(Resource.Id.checkvia);
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.resLogo);
                    string nameCheckout = tmr.contentName;
                    shareController sc = new shareController();
                    btnCheckviaDalteRen.Click += (object ex, EventArgs o1) =>
                    {
                        // Two of the options only show a "Coming Soon" message.
                        ci.showMsg(this, "Coming Soon");
                    };
                    btnCheckviaPhone.Click += (object ex, EventArgs o2) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    btnCheckviaEmail.Click += (object ex, EventArgs o3) =>
                    {
                        // Email sharing gets the unstripped contentName and the logo ImageView
                        // from the main layout, not from the popup.
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    btnCheckviaFB.Click += (object ex, EventArgs o4) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };

                    window.SetView(dialogView);


                    window.Show();
                };

                btnShowMap.Click += (object e, EventArgs o) =>
                {
                    // When a map is available, mapView receives the coordinates and the displayed
                    // name through its static fields, which are set before StartActivity.
                    if (cd.availMap())
                    {
                        // The map title comes from the on-screen name, which has already been
                        // through stripADTxt.
                        string mapName = FindViewById<TextView>(Resource.Id.txtRestName).Text;

                        Intent intent = new Intent();
                        intent.SetClass(this, typeof(mapView));
                        intent.AddFlags(ActivityFlags.NewTask);
                        mapView.nlati = tmr.loclat;
                        mapView.nlongi = tmr.loclong;
                        mapView.mapName = mapName;
                        this.StartActivity(intent);
                    }
                    else
                    {
                        AlertDialog.Builder builder = new AlertDialog.Builder(this);
                        // OK only dismisses the notice.
                        builder.SetPositiveButton("OK", (senderAlert, args) => {; });
                        builder.SetMessage("Sorry! Map currently not available.").Show();
                    }
                };
                /************ Button Thread END******************************/
                _progDialog.Hide();

            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }
        /// <summary>
        /// Builds a General_RESERVATION from the enquiry values and inserts it through the shared
        /// MobileService client; being async void, the caller continues without waiting and cannot
        /// see the outcome.
        /// </summary>
        private async void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime)
        {
            GeneralReservation.General_RESERVATION ent = new GeneralReservation.General_RESERVATION { pptyType = pptyType, ContentHead = ContentHead, ContentID = restid, ContentName = restName, ContentEmail = restEmail, cusFirstName = cusFirstName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, resTime = resTime };
            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(ent);
            }
            catch (Exception ex)
            {
                // A failed insert is only written to the console; the user sees no message and the
                // email path is not affected.
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Requests sample-menu rows for the current cID and conType, copies them into the static
        /// sampleMenuList, then wires the menu row to eoSampleMenu or removes it from the given
        /// table when nothing came back.
        /// </summary>
        private async void chkMenu(TableLayout tl, string contentName)
        {

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // Single quotes in the content type are doubled before sending, e.g. "Chef's" becomes
            // "Chef''s"; cID is sent unchanged.
            parameters.Add("contentType", conType.Replace("'", "''"));
            parameters.Add("contentID", cID);

            IEnumerable<t_mas_Banqueting_Caterers_SERVICES_MENU> sampleMenuItem;
            try
            {
                // Posts the two parameters to the "banqmenuapi" custom API and deserialises the
                // reply into menu records.
                sampleMenuItem = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_Banqueting_Caterers_SERVICES_MENU>>("banqmenuapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // On a failed call the method returns before touching sampleMenuList or the row,
                // so the row stays in the layout without a touch handler.
                return;
            }
            sampleMenuList = new List<t_mas_Banqueting_Caterers_SERVICES_MENU>();
            // Each record is copied field by field using ElementAt; an exception during any copy
            // ends the loop and keeps the rows copied so far.
            for (int i = 0; i < sampleMenuItem.Count(); i++)
            {
                try
                {
                    t_mas_Banqueting_Caterers_SERVICES_MENU sampleMenuItm = new t_mas_Banqueting_Caterers_SERVICES_MENU();

                    sampleMenuItm.id = sampleMenuItem.ElementAt(i).id;
                    sampleMenuItm.ContentId = sampleMenuItem.ElementAt(i).ContentId;
                    sampleMenuItm.type = sampleMenuItem.ElementAt(i).type;
                    sampleMenuItm.services = sampleMenuItem.ElementAt(i).services;
                    sampleMenuItm.servicePriority = sampleMenuItem.ElementAt(i).servicePriority;
                    sampleMenuItm.serviceTitle = sampleMenuItem.ElementAt(i).serviceTitle;


                    sampleMenuList.Add(sampleMenuItm);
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

            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.trsampleMenu);
            if (availSampleMenu == true)
            {
                // Down tints the row yellow; Up starts the loadingAsyncClass spinner and opens
                // eoSampleMenu with the listing id, name and the "banquets" type.
                trSampleMenu.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == Android.Views.MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Yellow);
                    }
                    else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Transparent);
                        Intent intent = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        intent.SetClass(this, typeof(eoSampleMenu));
                        intent.AddFlags(ActivityFlags.NewTask);
                        intent.PutExtra("restrID", cID);
                        intent.PutExtra("restrName", contentName);
                        intent.PutExtra("eoType", "banquets");
                        this.StartActivity(intent);
                    }
                };
            }
            else
            {
                // With no menu rows the row is removed from the table passed in by OnCreate.
                tl.RemoveView(trSampleMenu);
            }
        }

        protected override void OnPause()
        {
            // Forwards the pause to resumeService after the base call.
            base.OnPause();
            resumeService resumeSer = new resumeService(this);
            resumeSer.onPause();
        }

        protected override void OnResume()
        {
            // Forwards the resume to resumeService after the base call.
            base.OnResume();
            resumeService resumeSer = new resumeService(this);
            resumeSer.onResume();
        }

        /// <summary>
        /// Loads the listing's ad banner from the same file-server folder as the logo, sizes it
        /// like the logo, collapses it when there is no file, and makes it clickable only when a
        /// link is given.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            string adBannerImgPath = System.IO.Path.GetFileName(bannerPath);

            // As with the logo, a null or empty banner path leaves just the folder prefix, which
            // is the "no banner" case.
            string bannerFullPath = "/images/AppBanquetingCaterers/" + adBannerImgPath;

            ImageView imgAdBanner = FindViewById<ImageView>(Resource.Id.imgAdBanner);

            if (bannerFullPath != "/images/AppBanquetingCaterers/")
            {
                imgAdBanner.SetUrlDrawable(splashActivity.fileServerURL + bannerFullPath);
                DisplayMetrics metrics = this.Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;

                float displayDensity = Resources.DisplayMetrics.Density;

                // Same screen test as for the logo: low-density large screens get a fixed
                // 400-pixel height, others a 200-pixel cap.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    //hdpi device 7 inch
                    imgAdBanner.LayoutParameters.Height = 400;
                    imgAdBanner.SetScaleType(ImageView.ScaleType.CenterCrop);

                }
                else
                {
                    //mdpi device
                    imgAdBanner.SetMaxHeight(200);
                    imgAdBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (bannerFullPath == "/images/AppBanquetingCaterers/")
            {
                // Both the image and its viewAdBanner container are set to zero height, so no
                // empty gap is left where the banner would be.
                imgAdBanner.LayoutParameters.Height = 0;
                FindViewById(Resource.Id.viewAdBanner).LayoutParameters.Height = 0;
            }

            // Without a link the banner stays a plain image; with one, a click opens
            // advtWebBrowser on that URL.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                imgAdBanner.Click += (object e, EventArgs o) =>
                {
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(advtWebBrowser));
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.PutExtra("url", bannerLinkURL);
                    this.StartActivity(intent);
                };
            }
        }

        public override void OnBackPressed()
        {
            // The base call finishes this activity in the default way; the list screen is then
            // started on purpose with its paging reset.
            base.OnBackPressed();
            resumeService resumeSer = new resumeService(this);
            resumeSer.onBack();

            Intent intent1 = new Intent();

            // Both listCount counters are reset to 0 before BanquetsList is started again.
            listCount.startCount = 0;
            listCount.endCount = 0;

            intent1.SetClass(this, typeof(BanquetsList));
            // BanquetsList gets back the content type and title, with empty area and letter search
            // filters.
            intent1.PutExtra("passcontentType", conType);
            intent1.PutExtra("Heading", this.Title);
            intent1.PutExtra("searchArea", "");
            intent1.PutExtra("searchAlpha", "");
            this.StartActivity(intent1);
        }

        protected override void OnStop()
        {
            // Forwards the stop to resumeService after the base call.
            base.OnStop();
            resumeService resumeSer = new resumeService(this);
            resumeSer.onStop();
        }
    }

    /// <summary>
    /// Record shape for the "banqmenuapi" reply; every text property except id returns "" instead
    /// of null or empty.
    /// </summary>
    [DataContract(Name = "banqmenuapi")]
    public class t_mas_Banqueting_Caterers_SERVICES_MENU
    {
        /// <summary>
        /// id is returned exactly as received and may be null, unlike the other properties.
        /// </summary>
        [DataMember(Name = "id")]
        public string id
        { get; set; }

        private string _ContentId;
        [DataMember(Name = "ContentId")]
        public string ContentId
        {
            get
            {
                // A null or empty stored value reads as "", so callers can use the result without
                // a null check.
                if (string.IsNullOrEmpty(_ContentId))
                {
                    return "";
                }
                else
                {
                    return _ContentId;
                }
            }
            set { _ContentId = value; }
        }

        private string _type;
        [DataMember(Name = "type")]
        public string type
        {
            get
            {
                // Same rule: null or empty reads as "".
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

        /// <summary>
        /// Here, and for _servicePriority, the DataMember attribute sits on the backing field
        /// rather than on the property; the getter still turns null or empty into "".
        /// </summary>
        [DataMember(Name = "services")]
        private string _services;
        public string services
        {
            get
            {
                if (string.IsNullOrEmpty(_services))
                {
                    return "";
                }
                else
                {
                    return _services;
                }
            }
            set { _services = value; }
        }

        [DataMember(Name = "servicePriority")]
        private string _servicePriority;
        public string servicePriority
        {
            get
            {
                // Null or empty priority reads as "", so the value is a string and is not parsed
                // as a number here.
                if (string.IsNullOrEmpty(_servicePriority))
                {
                    return "";
                }
                else
                {
                    return _servicePriority;
                }
            }
            set { _servicePriority = value; }
        }
        private string _serviceTitle;
        [DataMember(Name = "serviceTitle")]
        public string serviceTitle
        {
            get
            {
                // Null or empty title reads as "".
                if (string.IsNullOrEmpty(_serviceTitle))
                {
                    return "";
                }
                else
                {
                    return _serviceTitle;
                }
            }
            set { _serviceTitle = value; }
        }
        
    }
}
