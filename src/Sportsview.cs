/*
 * Shows the detail screen for one sports listing, chosen by the content ID and content type passed
 * in the launching intent. OnCreate finds the record in the list already held by SportsClubList,
 * fills the text and image views, and removes table rows whose data is missing. It also wires
 * touch and click handlers for the website, phone, enquiry, map and share actions. The enquiry
 * dialog checks its fields, then passes an HTML body to emailAsyncClass and stores a record
 * through insertReservation. chkMenu runs asynchronously while OnCreate finishes, and it keeps or
 * removes the menu row once the server answers.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using System.Collections.Generic;
using System.Linq;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using System;
using System.Text.RegularExpressions;
using System.IO;
using UrlImageViewHelper;

namespace mitaVo
{
    /// <summary>
    /// Portrait-only activity with a blank label; OnCreate replaces the title with the content
    /// type.
    /// </summary>
    [Activity(Label = " ", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Sportsview : Android.App.Activity
    {
        /// <summary>
        /// Shown at the start of OnCreate and hidden when the synchronous setup ends, on both the
        /// online and offline paths; the menu lookup may still be running at that point.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Records from SportsClubList._azureList that match this screen's content ID and type and
        /// are flagged as verified and mobile-client; only the first of them is displayed.
        /// </summary>
        List<sports> sportsViewList;
        /// <summary>
        /// Filled by chkMenu from the server answer; being static, the list outlives this activity
        /// instance, and each lookup replaces it.
        /// </summary>
        public static List<t_mas_sports_SERVICES_MENU> sampleMenuList;
        /// <summary>
        /// The enquiry dialog that is currently open; the submit handler uses it to close the
        /// dialog on success or to show it again after a validation error.
        /// </summary>
        public AlertDialog dialog;

        /// <summary>
        /// Content ID and content type read from the intent extras; they drive the record lookup,
        /// the menu request, the stored enquiry and the list screen reopened on Back.
        /// </summary>
        string cID = "";
        string contype = "";

        /// <summary>
        /// Set by chkMenu to true when at least one menu item was converted, and to false
        /// otherwise.
        /// </summary>
        bool availSampleMenu;
        string phoneNo = "";

        /// <summary>
        /// Runs in a fixed order: platform init, layout, intent extras, progress dialog, then
        /// either the full view setup when the connection check passes or only a message when it
        /// fails.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Prepares the mobile service client's platform support before
            // splashActivity.MobileService is used by chkMenu or insertReservation.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.Sportsview);

            cID = Intent.GetStringExtra("contentID");
            contype = Intent.GetStringExtra("passcontentType");

            Title = contype;

            var actionBar = new actionBarHandler(this);

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();


            checkInternet ci = new checkInternet();


            // Views are bound only when isInetPerfect returns true; otherwise the else branch
            // hides the spinner and shows the connectivity message.
            if (ci.isInetPerfect(this, "connectivity"))
            {

                TextView txtRestName = FindViewById<TextView>(Resource.Id.txtSpnRestName);
                TextView txtAddress = FindViewById<TextView>(Resource.Id.txtSpnAddress);
                TextView txtTime = FindViewById<TextView>(Resource.Id.txtSpnTimings);
                TextView txtDescription = FindViewById<TextView>(Resource.Id.txtSpnDescription);
                TextView txtTelNo = FindViewById<TextView>(Resource.Id.txtSpnTelNo);
                TextView txtArea = FindViewById<TextView>(Resource.Id.txtSpnArea);
                TextView txtWebsite = FindViewById<TextView>(Resource.Id.txtSpnHWebsite);
                TextView txtweb = FindViewById<TextView>(Resource.Id.txtSpnWebsite);

                // =======SELECT * FROM sports=========
                sportsViewList = SportsClubList._azureList.Where(x =>
                          x.contentID.ToString() == cID
                          && x.IsVerified == true
                          && x.IsMobClient == true
                          && x.contentType == contype.ToString()
                    ).ToList();

                // The query compares contentID as a string with cID, so an ID of 42 matches the
                // extra "42"; the first matching record feeds every view and handler below.
                var tmr = sportsViewList[0];
                adBannerHandler adh = new adBannerHandler();
                // The name goes through adh.stripADTxt; the resulting text is reused as the phone
                // label suffix, the enquiry subject, the menu intent extra and the map title.
                txtRestName.Text = adh.stripADTxt(tmr.contentName);

                // Appends the shown name to whatever text the layout gives the phone label; on
                // large low-density screens this text is replaced with the phone number further
                // down.
                txtTelNo.Text = txtTelNo.Text + " " + txtRestName.Text;
                txtTelNo.SetTextColor(Constants.telNoBackColor);
                txtWebsite.SetTextColor(Constants.telNoBackColor);


                txtArea.Text = adh.stripTags(tmr.contentArea);
                txtweb.Text = tmr.contentwebsite;
                txtAddress.Text = adh.stripTags(tmr.contentLocation);

                string strtime = "";
                // The hours value goes through castconvert and then through stripTags before it is
                // displayed.
                strtime = adh.castconvert(tmr.contentHours);
                strtime = adh.stripTags(strtime);

                txtTime.Text = strtime;

                txtDescription.Text = adh.stripTags(tmr.contentDescription);

                // Only the file name of the stored image path is kept and placed under
                // /images/AppSports/ on splashActivity.fileServerURL; for example,
                // "uploads/club/pool.jpg" becomes "/images/AppSports/pool.jpg".
                string joinPath = System.IO.Path.GetFileName(tmr.contentImageURL);
                var imgURL = "/images/AppSports/" + joinPath;

                ImageView img = FindViewById<ImageView>(Resource.Id.imgSpnImage);

                // A null or empty image path leaves GetFileName with no name, so imgURL equals the
                // bare prefix and the default detail icon is loaded instead.
                if (imgURL != "/images/AppSports/")
                {
                    img.SetUrlDrawable(splashActivity.fileServerURL + imgURL);
                }
                else if (imgURL == "/images/AppSports/")
                {
                    img.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                // The banner uses the same path rule as the main image, but when its path is empty
                // it is collapsed rather than given a default image.
                showAdBanner(tmr.bannerImage, tmr.bannerLinkURL);

                DisplayMetrics displaymetrics = Resources.DisplayMetrics;
                int widthInPx = displaymetrics.WidthPixels;
                int heightInPx = displaymetrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;

                // Large low-density screens get a fixed 400 px image, and the phone label shows
                // the number. For example, 800x1280 at density 1.0 takes this branch, while
                // 1080x1920 at density 3.0 takes the else branch with a 200 px maximum height.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    img.LayoutParameters.Height = 400;
                    img.SetScaleType(ImageView.ScaleType.CenterCrop);
                    txtTelNo.Text = adh.stripTags(tmr.contentTelNo);
                }
                else
                {
                    img.SetMaxHeight(200);
                    img.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                TableLayout tl = FindViewById<TableLayout>(Resource.Id.tableLayout1);
                TableRow tr1 = FindViewById<TableRow>(Resource.Id.trOnlineRes);
                TableRow tr2 = FindViewById<TableRow>(Resource.Id.trSpnsWebsite);
                TableRow tr0 = FindViewById<TableRow>(Resource.Id.trPhone);


                // These three rows are removed every time, so they never appear on this screen;
                // the rows below are removed only when their data is missing.
                tl.RemoveView(tr0);
                tl.RemoveView(tr1);
                tl.RemoveView(tr2);

                TableRow trWebsite = FindViewById<TableRow>(Resource.Id.trSpnWebsite);

                // With no website the row is removed; otherwise the label text is cleared, and the
                // URL is read from the record again when the row is tapped.
                if (txtweb.Text == "" || txtweb.Text == null)
                {
                    tl.RemoveView(trWebsite);
                }
                else
                {
                    txtweb.Text = "";
                    trWebsite.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        // Pressing highlights the row green; releasing restores it and opens
                        // advtWebBrowser with the record's URL, using the NewTask flag.
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trWebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trWebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);

                            Intent web = new Intent();
                            web.SetClass(this, typeof(advtWebBrowser));
                            web.AddFlags(Android.Content.ActivityFlags.NewTask);

                            web.PutExtra("url", tmr.contentwebsite);

                            StartActivity(web);


                        }

                    };
                }

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trSpnPhone);
                // phoneNo holds the record's number; only an exact empty string removes the call
                // row.
                phoneNo = tmr.contentTelNo;
                trPhone.SetBackgroundColor(Constants.callBackColor);
                if (phoneNo == "")
                {
                    tl.RemoveView(trPhone);
                }
                else
                {
                    trPhone.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trPhone.SetBackgroundColor(Constants.callBackColor);

                            // Builds a tel: URI from the record's number and starts it with
                            // ActionView, so the system chooses the app that handles phone
                            // numbers.
                            Android.Net.Uri objUriTel = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                            Intent objIntentTel = new Intent(Intent.ActionView, objUriTel);
                            StartActivity(objIntentTel);

                        }

                    };
                }

                FindViewById<TableRow>(Resource.Id.trPropertyMenu);

                // chkMenu is async void: it returns at its first await, so the rest of OnCreate
                // runs, and the menu row is kept or removed later when the server answers.
                chkMenu(tl, txtRestName.Text);

                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trSpnOnlineRes);
                string dbEmail = tmr.contentEmail;
                string dbContentID = Convert.ToString(tmr.contentID);

                // The enquiry row is active only when the record has a contact email, because that
                // address is passed to emailAsyncClass and stored with the enquiry; otherwise the
                // row is removed.
                if (dbEmail != "")
                {
                    trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) =>
                    {

                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);

                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);


                            // Each release builds a new dialog from the customDialog layout, so
                            // typed values are not kept from one opening to the next.
                            var objDialog = new AlertDialog.Builder(this);

                            View dialogViewEmail = LayoutInflater.Inflate(Resource.Layout.customDialog, null);

                            LinearLayout llDialog = dialogViewEmail.FindViewById<LinearLayout>(Resource.Id.llEnquiry);
                            // The dialog content width is 80 percent of the screen, with the
                            // integer division done first; a 1080 px width gives 1080/100 = 10,
                            // times 80 = 800 px.
                            llDialog.LayoutParameters.Width = (int)((widthInPx / 100 * 80) + 0.5f);

                            EditText txtFirstName = dialogViewEmail.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtPhone = dialogViewEmail.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = dialogViewEmail.FindViewById<EditText>(Resource.Id.txtEmail);
                            Spinner ddlday = dialogViewEmail.FindViewById<Spinner>(Resource.Id.ddlday);
                            EditText txtcomments = dialogViewEmail.FindViewById<EditText>(Resource.Id.txtcomments);
                            Spinner ddlTime = dialogViewEmail.FindViewById<Spinner>(Resource.Id.ddlTime);

                            // The time choices are fixed half-hour slots; the selected entry is
                            // written as-is into both the email body and the stored record.
                            string[] times = new string[] {"08:00 AM","08:30 AM","09:00 AM","09:30 AM","10:00 AM","10:30 AM","11:00 AM","11:30 AM",
											    "12:00 PM","12:30 PM","01:00 PM","01:30PM","02:00 PM","02:30 PM","03:00 PM","03:30 PM","04:00 PM","04:30 PM","05:00 PM","05:30 PM","06:00 PM",
											    "06:30 PM","07:00 PM","07:30 PM","08:00 PM","08:30 PM","09:00 PM"};

                            var tadapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, times);
                            ddlTime.Adapter = tadapter;
                            ddlTime.Prompt = "Time";


                            string[] day = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

                            var dayAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, day);
                            ddlday.Adapter = dayAdapter;
                            ddlday.Prompt = "Day";

                            // Declared outside the submit handler, so these flags belong to this
                            // dialog instance and keep their values between presses of SUBMIT.
                            bool validFirstName = false;
                            bool validPhone = false;
                            bool validEmail = false;


                            // The email body is built before validation runs, and the validation
                            // decides whether it is sent.
                            objDialog.SetPositiveButton("SUBMIT", (ee, o) =>
                            {

                                // Typed fields are HTML-encoded before they go into the table, so
                                // a name such as "<b>" appears literally; spinner values come from
                                // the fixed arrays and are inserted unchanged.
                                string emailBod = "<table cellpadding='0' cellspacing='5' border='0'>"
                                + "<tr><td colspan='2' align='left'></td></tr>"
                                + "<tr><td colspan='2' align='left'>Sports Enquiry through dalteren.com.</td></tr>"
                                + "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtFirstName.Text) + "</td></tr>"
                                + "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtEmail.Text) + "</td></tr>"
                                + "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtPhone.Text) + "</td></tr>"
                                + "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem + "</td></tr>"
                                + "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem + "</td></tr>"
                                + "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtcomments.Text) + "</td></tr>"
                                + "</table>";

                                // errVal collects one line for each failed check, so all problems
                                // appear together in one message.
                                string errVal = "";

                                if (txtFirstName.Text.Length > 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    errVal += "Name is required\r\n";
                                }

                                if (txtPhone.Text.Length > 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    errVal += "Phone is required\r\n";
                                }

                                if (txtEmail.Text.Length > 0)
                                {
                                    Regex re = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                    Match ma = re.Match(txtEmail.Text);

                                    if (!ma.Success)
                                    {
                                        validEmail = false;
                                        errVal += "Invalid Email Address\r\n";
                                    }
                                    else
                                    {
                                        validEmail = true;
                                    }
                                }
                                else
                                {
                                    errVal += "Email is required\r\n";
                                }

                                // Only when all three flags are true is the enquiry passed on,
                                // stored, and the dialog closed.
                                if ((validFirstName == true) && (validPhone == true) && (validEmail == true))
                                {

                                    // Passes dbEmail as the first address, a subject built from
                                    // the typed name, the HTML body, the status texts, and the
                                    // customer's email and name to emailAsyncClass.
                                    new emailAsyncClass(this,
                                        dbEmail,
                                        "Enquiry from " + txtFirstName.Text,
                                        emailBod,
                                        "Sent!",
                                        "Sending..",
                                        txtEmail.Text,
                                        "Your Enquiry",
                                        txtFirstName.Text,
                                        txtRestName.Text,
                                        "",
                                        "");


                                    // Stores the enquiry through insertReservation without waiting
                                    // for it; "Sports" is the property type, and the chosen day
                                    // and time are stored as text.
                                    insertReservation("Sports", contype, cID, txtRestName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());


                                    dialog.Cancel();
                                }
                                else
                                {
                                    // When any check fails, an OK dialog lists the errors. Because
                                    // an AlertDialog closes itself after a button press, the
                                    // enquiry dialog is shown again so that the typed values stay.
                                    var builder = new AlertDialog.Builder(this);

                                    builder.SetPositiveButton("OK", (okk, oo) =>
                                        {
                                            dialog.Show();

                                        });
                                    builder.SetMessage(errVal + "\r\nUnable to send.");
                                    builder.Show();
                                    dialog.Show();

                                }



                            });
                            // Cancel has no action of its own; pressing the button is enough to
                            // close the dialog.
                            objDialog.SetNegativeButton("CANCEL", (nn, o) =>
                           {

                           });

                            objDialog.SetTitle("ONLINE ENQUIRY");
                            objDialog.SetView(dialogViewEmail);
                            // Stored in the dialog field so that the submit handler, which runs
                            // later, can reach it.
                            dialog = objDialog.Create();
                            dialog.Show();

                        }
                    };

                }
                else
                {
                    tl.RemoveView(trOnlineEnquiry);
                }


                TableLayout tblDetailFoot = FindViewById<TableLayout>(Resource.Id.tableLayout1);
                TableRow trRouteMap = FindViewById<TableRow>(Resource.Id.trSpnDirections);

                Android.Views.View btnMap = FindViewById<Button>(Resource.Id.btnMap);
                Button btnShare = FindViewById<Button>(Resource.Id.btnShare);

                // Each of the two footer buttons is half the screen width minus 15 px; 1080 px
                // gives 540 - 15 = 525 px.
                int btnWidth = (widthInPx / 2) - 15;



                gradientBG gb = new gradientBG();
                // Both buttons get the same curved gradient background from gradientBG.
                btnMap.SetBackgroundDrawable(gb.getGradienBGCurved("#e5e5e5", "#d4d4d4", gb.ToPBottom, 10));
                btnShare.SetBackgroundDrawable(gb.getGradienBGCurved("#e5e5e5", "#d4d4d4", gb.ToPBottom, 10));

                btnShare.LayoutParameters.Width = btnWidth;
                btnMap.LayoutParameters.Width = btnWidth;

                calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);

                // When intDistance returns 1111, the directions row is removed; any other value
                // shows the text from strDistance.
                if (cd.intDistance() == 1111)
                {
                    tblDetailFoot.RemoveView(trRouteMap);
                }
                else
                {
                    TextView txtDistance = FindViewById<TextView>(Resource.Id.txtSpnDistance);
                    txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                // btnShare opens the map screen. It first checks availMap, then sets the static
                // coordinates and name on mapView, since mapView is started by type with no intent
                // extras.
                btnShare.Click += delegate
                {
                    if (!cd.availMap())
                    {
                        new AlertDialog.Builder(this).SetPositiveButton("OK", (okk, oo) =>
                        {

                        }).SetMessage("Sorry! Map currently not available.").Show();
                        return;
                    }

                    string mapName = FindViewById<TextView>(Resource.Id.txtSpnRestName).Text;
                    mapView.nlati = tmr.locLat;
                    mapView.nlongi = tmr.locLong;
                    mapView.mapName = mapName;
                    StartActivity(typeof(mapView));
                };
                // btnMap opens a share dialog built from the shareBox layout.
                btnMap.Click += delegate
                {
                    Android.App.AlertDialog.Builder objDialog = new Android.App.AlertDialog.Builder(this);

                    View docView = LayoutInflater.Inflate(Resource.Layout.shareBox, null);
                    docView.FindViewById<LinearLayout>(Resource.Id.shareBoxLayoutAbsolute);
                    Button ShareFB = docView.FindViewById<Button>(Resource.Id.shareFB);
                    Button ShareTW = docView.FindViewById<Button>(Resource.Id.shareTW);
                    Button ShareEmail = docView.FindViewById<Button>(Resource.Id.shareEmail);
                    Button ShareWhatsApp = docView.FindViewById<Button>(Resource.Id.shareWhatsApp);

                    // The email share receives the detail image view from the main layout together
                    // with the raw content name, not the stripped name shown on screen.
                    ImageView imgCheckout = this.FindViewById<ImageView>(Resource.Id.imgSpnImage);
                    string nameCheckout = tmr.contentName;

                    shareController sc = new shareController();
                    // The first two share buttons only show a "Coming Soon" message through
                    // ci.showMsg.
                    ShareFB.Click += (m, n) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    ShareTW.Click += (m, n) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    ShareEmail.Click += delegate
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);

                    };
                    ShareWhatsApp.Click += delegate
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };
                    objDialog.SetView(docView);
                    objDialog.Show();
                };

                // Hidden once views and handlers are in place; the pending chkMenu call may still
                // change the menu row after this.
                _progDialog.Hide();

            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }
        /// <summary>
        /// Builds one General_RESERVATION from the arguments and inserts it through the mobile
        /// service table. Because the method is async void, the caller cannot await it or catch its
        /// failures, so any exception from the insert is logged under the Sportsview tag and
        /// otherwise dropped.
        /// </summary>
        private async void insertReservation(string pptyType,
                                    string ContentHead,
                                    string restid,
                                    string restName,
                                    string restEmail,
                                    string cusFirstName,
                                    string cusEmail,
                                    string cusPhone,
                                    string resDate,
                                    string resTime)
        {


            var restaurantsResList = new GeneralReservation.General_RESERVATION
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
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>()
                   .InsertAsync(restaurantsResList);
            }
            catch (Exception ex)
            {
                Log.Error("Sportsview", ex.Message);
            }



        }
        /// <summary>
        /// Posts the section, content ID and content type to the generalservicesapi endpoint and
        /// converts each returned item into sampleMenuList. It then wires the menu row or removes
        /// it from tl. A failed call is logged and treated as an empty answer, which removes the
        /// row.
        /// </summary>
        private async void chkMenu(TableLayout tl, string restrName)
        {

            // Single quotes in contype are doubled before sending; "Kids' Club" is sent as "Kids''
            // Club".
            var values = new Dictionary<string, string>
		    {		

			    {"section","Sports"},
                {"contentid",cID},
                {"contype",contype.Replace("'","''")}
		    };


            IEnumerable<T_MAS_FURNITURES_MENU_JSON> result;
            try
            {
                result = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>
                    ("generalservicesapi", HttpMethod.Post, values);
            }
            catch (Exception ex)
            {
                Log.Error("Sportsview", ex.Message);
                result = new List<T_MAS_FURNITURES_MENU_JSON>();
            }



            // The list is replaced before it is filled, so a new lookup does not keep items from
            // an earlier one.
            sampleMenuList = new List<t_mas_sports_SERVICES_MENU>();

            // Each field is read with ElementAt(i); an item that throws during conversion ends the
            // loop, and the items already added are kept.
            for (int i = 0; i < result.Count(); i++)
            {

                try
                {
                    var cr = new t_mas_sports_SERVICES_MENU();

                    cr.ID = result.ElementAt(i).ID;

                    cr.contentid = result.ElementAt(i).restrID;
                    cr.contentType = result.ElementAt(i).contype;

                    cr.serviceTitle = result.ElementAt(i).menuTitle;

                    cr.serviceName = result.ElementAt(i).menuName;
                    cr.servicePrice = result.ElementAt(i).menuPrice;
                    cr.priority = result.ElementAt(i).priority;

                    cr.serviceDesc = result.ElementAt(i).menuDesc;
                    cr.serviceSecDesc = result.ElementAt(i).menuSecDesc;

                    cr.serviceType = result.ElementAt(i).menuType;
                    cr.serviceTypePriority = result.ElementAt(i).menuTypePriority;

                    cr.serviceitempriority = result.ElementAt(i).menuItemPriority;

                    sampleMenuList.Add(cr);
                }
                catch { break; }
            }

            if (sampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }


            // The await resumes on the calling UI thread, so the row can be changed here directly
            // once the answer is in.
            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.trPropertyMenu);
            if (availSampleMenu)
            {
                trSampleMenu.Touch += (object sender, Android.Views.View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == Android.Views.MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Yellow);
                    }
                    else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Transparent);

                        Intent createIntent = new Intent();
                        // Releasing starts loadingAsyncClass with a "Loading.." text and opens
                        // GeneralServices, passing the content ID, the shown name, the content
                        // type and "Sports" as extras.
                        new loadingAsyncClass(this, "Loading..").Execute();
                        createIntent.SetClass(this, typeof(GeneralServices));
                        createIntent.AddFlags(ActivityFlags.NewTask);

                        createIntent.PutExtra("restrID", cID);
                        createIntent.PutExtra("restrName", restrName);
                        createIntent.PutExtra("eoType", contype);
                        createIntent.PutExtra("eoSubType", "Sports");


                        StartActivity(createIntent);
                    }
                };

            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }


        }
        /// <summary>
        /// Builds the banner URL from the file name of bannerPath under the same /images/AppSports/
        /// prefix as the main image; with no file name, the banner image and its cvSubAdBanner
        /// container are set to height 0. The click handler is attached only when bannerLinkURL is
        /// neither null nor empty.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {

            string joinPath = System.IO.Path.GetFileName(bannerPath);
            var imgURL = "/images/AppSports/" + joinPath;

            var imgBanner = FindViewById<ImageView>(Resource.Id.imgSubAdBanner);

            if (imgURL != "/images/AppSports/")
            {
                imgBanner.SetUrlDrawable(splashActivity.fileServerURL + imgURL);

                DisplayMetrics displaymetrics1 = Resources.DisplayMetrics;
                int widthInPx = displaymetrics1.WidthPixels;
                int heightInPx = displaymetrics1.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;

                // Uses the same screen-size rule as the main image: a fixed 400 px on large
                // low-density screens, otherwise a 200 px maximum height.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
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
            else if (imgURL == "/images/AppSports/")
            {
                // Both the image and its container get height zero, so an empty banner takes no
                // space.
                imgBanner.LayoutParameters.Height = 0;
                View cvBanner = FindViewById(Resource.Id.cvSubAdBanner);
                cvBanner.LayoutParameters.Height = 0;
            }



            if (!string.IsNullOrEmpty(bannerLinkURL))
            {

                imgBanner.Click += (e, o) =>
                {

                    Intent web = new Intent();
                    web.SetClass(this, typeof(advtWebBrowser));
                    web.AddFlags(Android.Content.ActivityFlags.NewTask);

                    web.PutExtra("url", bannerLinkURL);

                    StartActivity(web);
                };


            }

        }
        /// <summary>
        /// Each lifecycle callback calls the base first and then passes the event to a new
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
        /// <summary>
        /// After the base handling, resets listCount and the area and alpha filters of
        /// SportsClubList, sets its contype and Heading to this screen's type, and starts it again
        /// with NewTask.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();

            Intent intent = new Intent();
            listCount.startCount = 0;
            listCount.endCount = 0;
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
