/*
 * Shows one pet shop's detail screen and handles its actions. OnCreate finds the record in
 * petshops._petsazureList that matches the intent's contentID and giftShopType, fills the labels
 * and images from it, and removes table rows that have no data. It then wires touch and click
 * handlers for the website, phone, map, online enquiry, feedback and sharing actions. petschkMenu
 * fetches the service menu from the mobile service API without being awaited, and it keeps or
 * removes the sample-menu row once the reply arrives. The enquiry form sends an email and also
 * stores the request through insertReservation. Each lifecycle override forwards to a new
 * resumeService instance.
 */
using System;
using System.Linq;
using Android.Net;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Android.Util;
using Microsoft.WindowsAzure.MobileServices;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UrlImageViewHelper;

namespace mitaVo
{
    /// <summary>
    /// The empty label is replaced at runtime by the Heading extra, and the screen is locked to
    /// portrait.
    /// </summary>
    [Activity(Label = "", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]			
    public class petshopsview : Activity
    {
        /// <summary>
        /// This spinner is shown at the start of OnCreate and hidden at the end of both branches,
        /// connected or not.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// This list holds the shop records that pass the filter in OnCreate; only its first
        /// element is used.
        /// </summary>
        List<T_MAS_Gifts_pet> petsViewList;

        /// <summary>
        /// The list is public and static, so code outside this instance can read it; petschkMenu
        /// replaces it after each successful API call.
        /// </summary>
        public static List<T_MAS_Gifts_pet_SERVICES_MENU> petsampleMenuList;

        /// <summary>
        /// This field holds the most recently created enquiry dialog, so the SUBMIT handler can
        /// close it or show it again.
        /// </summary>
        public AlertDialog dialog;
        private string cID;
        private string giftShopType;
        private string Heading;
        /// <summary>
        /// This flag is set by petschkMenu after the menu reply arrives, and it decides whether the
        /// sample-menu row stays.
        /// </summary>
        bool availSampleMenu;
        private string phoneNo;
        private string dbEmail;
        string dbID;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The mobile service client is initialised here, before splashActivity.MobileService
            // is used in insertReservation and petschkMenu.
            CurrentPlatform.Init();

            SetContentView(Resource.Layout.contentRestaurantDetailView);
            
            // cID is compared against each record's contentID text and is also sent to the API;
            // giftShopType must not be null, because ToString and Replace are called on it later.
            cID = Intent.GetStringExtra("contentID");
            giftShopType = Intent.GetStringExtra("giftShopType");

            Heading = Intent.GetStringExtra("Heading");
            Title = Heading;

            actionBarHandler aBar = new actionBarHandler(this);

            // The blocking spinner covers the whole setup and is hidden at the end of whichever
            // branch runs.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            resumeService resume = new resumeService(this);
            resume.onCreate();

            checkInternet ci = new checkInternet();
            // The views are filled and the handlers wired only when a connection is reported;
            // otherwise the spinner is hidden and an internet message is shown.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                TextView txtGSName = FindViewById<TextView>(Resource.Id.txtGSName);
                TextView txtGTelNo = FindViewById<TextView>(Resource.Id.txtGTelNo);
                TextView txtGLocation = FindViewById<TextView>(Resource.Id.txtGLocation);
                TextView txtGHours = FindViewById<TextView>(Resource.Id.txtGHours);
                TextView txtGAbout = FindViewById<TextView>(Resource.Id.txtGAbout);
                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                TableRow trTariff = FindViewById<TableRow>(Resource.Id.trTariff);
                TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);

                TextView txtNum = FindViewById<TextView>(Resource.Id.txtNum);
                TextView txtArea = FindViewById<TextView>(Resource.Id.txtArea);
                TextView txtGWebsite = FindViewById<TextView>(Resource.Id.txtGWebsite);

                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;

                int heightInPx = metrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;

                TableLayout tl = FindViewById<TableLayout>(Resource.Id.tableLayout1);

                // filter the data
                petsViewList = (from x in petshops._petsazureList where x.contentID.ToString() == cID && (x.IsVerified && x.IsMobClient && x.contentType == giftShopType.ToString()) select x).ToList();

                adBannerHandler abHandler = new adBannerHandler();

                // A record is kept when its contentID text equals cID, it is verified, it is a
                // mobile client, and its contentType equals giftShopType. At least one record must
                // match, because the first match supplies every field shown below.
                T_MAS_Gifts_pet tmr = petsViewList[0];

                txtGSName.Text = abHandler.stripADTxt(tmr.contentName);
                // On this path the phone label becomes its existing text plus the shop name; the
                // large-screen branch below overwrites it with the stripped phone number.
                txtGTelNo.Text = txtGTelNo.Text + " " + txtGSName.Text;
                txtGTelNo.SetTextColor(Constants.telNoBackColor);
                txtNum.SetTextColor(Constants.telNoBackColor);

                txtArea.Text = abHandler.stripTags(tmr.contentArea);
                txtGWebsite.Text = tmr.contentWeb;
                txtGLocation.Text = abHandler.stripTags(tmr.contentLocation);

                string tempHours = "";
                tempHours = abHandler.castconvert(tmr.contentHours);
                tempHours = abHandler.stripTags(tempHours);
                txtGHours.Text = tempHours;

                txtGAbout.Text = abHandler.stripTags(tmr.contentDescription);

                string temp = "";
                // GetFileName keeps only the last path segment, so an image URL such as
                // a/b/dog.jpg becomes /images/AppGifts/dog.jpg on fileServerURL.
                temp = System.IO.Path.GetFileName(tmr.contentImageURL);

                string pPath = "";
                pPath = "/images/AppGifts/" + temp;

                ImageView shopsImage = FindViewById<ImageView>(Resource.Id.shopsImage);

                // When the URL is empty or ends in a separator, the file name is empty and pPath
                // is only the folder, so the generic detail icon is loaded instead.
                if (pPath != "/images/AppGifts/")
                {
                    shopsImage.SetUrlDrawable(splashActivity.fileServerURL + pPath);

                }
                else if (pPath == "/images/AppGifts/")
                {
                    shopsImage.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                // The ad banner is set up here, using the same folder rule for its image path.
                showAdBanner(tmr.bannerimage, tmr.bannerlinkURL);

                // Only low-density screens at least 700 by 950 pixels take this branch. For
                // example, a 800x1280 screen at density 1.0 gets a fixed 400-pixel image height
                // and the stripped phone number; every other screen gets a maximum height of 200.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    shopsImage.LayoutParameters.Height = 400;
                    shopsImage.SetScaleType(ImageView.ScaleType.CenterCrop);
                    txtGTelNo.Text = abHandler.stripTags(tmr.contentTelNo);
                }
                else
                {
                    shopsImage.SetMaxHeight(200);
                    shopsImage.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trwebsite);
                // The website text is read here while it still holds contentWeb; the else branch
                // clears it and keeps the URL only in the closure.
                if (txtGWebsite.Text == "" || txtGWebsite.Text == null)
                {
                    tl.RemoveView(trwebsite);
                }
                else
                {
                    txtGWebsite.Text = "";
                    // Pressing down highlights the row green, and lifting up clears the highlight
                    // and opens the site in advtWebBrowser with the record's contentWeb.
                    trwebsite.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        //calling webview
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Color.Transparent);
                            var web = new Intent();
                            web.SetClass(this, typeof(advtWebBrowser));
                            web.AddFlags(ActivityFlags.NewTask);
                            web.PutExtra("url", tmr.contentWeb);
                            StartActivity(web);
                        }

                    };

                }

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);

                phoneNo = tmr.contentTelNo;

                trPhone.SetBackgroundColor(Constants.callBackColor);

                //Setting Phone no
                if (phoneNo == "")
                {
                    tl.RemoveView(trPhone);
                }
                else
                {

                    trPhone.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        //calling Phone
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trPhone.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trPhone.SetBackgroundColor(Constants.callBackColor);

                            // A tel: URI with ActionView opens the dialer with the number filled
                            // in; it does not place the call directly.
                            var uri = global::Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                            var intent = new Intent(Intent.ActionView, uri);
                            StartActivity(intent);
                        }
                    };
                }

                calculateDistance cd = null;

                Button btnMap = FindViewById<Button>(Resource.Id.btnMap);
                btnMap.Click += (object e, EventArgs o) =>
                {
                    if (!cd.availMap())
                    {
                        Android.App.AlertDialog.Builder alert2 = new Android.App.AlertDialog.Builder(this);
                        alert2.SetPositiveButton("OK", (sender, e2) =>
                        {
                            return;
                        });
                        alert2.SetMessage("Sorry! Map currently not available.");
                        alert2.Show();
                    }
                    else
                    {
                        string tstrname = txtGSName.Text;
                        // The coordinates and name go through static fields on mapView, not intent
                        // extras, so they must be set before StartActivity.
                        mapView.nlati = tmr.locLat;
                        mapView.nlongi = tmr.locLong;

                        mapView.mapName = tstrname;
                        StartActivity(typeof(mapView));
                    }
                };

                TableRow trReservation = FindViewById<TableRow>(Resource.Id.trReservation);
                TableRow trDelivery = FindViewById<TableRow>(Resource.Id.trDelivery);
                // These three rows never apply to pet shops, so they are always removed.
                tl.RemoveView(trReservation);
                tl.RemoveView(trDelivery);
                tl.RemoveView(trTariff);

                TableRow trSampleMenu1 = FindViewById<TableRow>(Resource.Id.trSampleMenu);
                // petschkMenu is async void and is not awaited. OnCreate goes on and hides the
                // spinner while the menu request is still pending, and the sample-menu row changes
                // only when the reply comes back.
                petschkMenu(tl, txtGSName.Text);



                //Online Enquiry
                dbEmail = tmr.contentEmail;
                // Both values are stored in fields so the enquiry handlers can use them long after
                // OnCreate returns.
                dbID = Convert.ToString(tmr.contentID);

                // Only an exactly empty email removes the enquiry row; any other value makes the
                // row open the form.
                if (dbEmail != "")
                {
                    trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        //calling Online Enquiry
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Transparent);
                            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                            View promptView2 = this.LayoutInflater.Inflate(Resource.Layout.smallformdialog, null);

                            LinearLayout llphotosOf = (LinearLayout)promptView2.FindViewById(Resource.Id.llphotosOf);
                            // The form is sized to 80 percent of the screen width using integer
                            // division first. For example, 1080 pixels gives 10 times 80, which is
                            // 800, not 864.
                            llphotosOf.LayoutParameters.Width = (int)(((widthInPx / 100) * 80) + 0.5f);

                            EditText txtFirstName = promptView2.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtPhone = promptView2.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = promptView2.FindViewById<EditText>(Resource.Id.txtEmail);
                            Spinner ddlday = promptView2.FindViewById<Spinner>(Resource.Id.ddlday);
                            EditText txtcomments = promptView2.FindViewById<EditText>(Resource.Id.txtcomments);
                            Spinner ddlTime = promptView2.FindViewById<Spinner>(Resource.Id.ddlTime);

                            // The time picker offers 27 half-hour slots from 08:00 AM to 09:00 PM,
                            // and the chosen text is sent as is.
                            string[] values1 = new string[]{ "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", 
                                "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", 
                                "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM"};
                            ArrayAdapter<string> time = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleSpinnerItem, values1);
                            ddlTime.Adapter = time;
                            ddlTime.Prompt = ("Time");

                            string[] values = new string[] { 
                                "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday"};
                            ArrayAdapter<string> day = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleSpinnerItem, values);
                            ddlday.Adapter = day;
                            ddlday.Prompt = ("Day");

                            // These flags are captured by the SUBMIT handler and recomputed on
                            // every press, so an earlier failed attempt does not carry over.
                            bool validFirstName = false;
                            bool validPhone = false;
                            bool validEmail = false;

                            alert.SetPositiveButton("SUBMIT", (senderAlert, args) =>
                            {
                                // Each user-entered value passes through htmlText, so characters
                                // such as < and & are escaped before they are placed in the HTML
                                // email body.
                                var message = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                "<tr><td colspan='2' align='left'></td></tr>" +
                                "<tr><td colspan='2' align='left'>Pets Enquiry through dalteren.com.</td></tr>" +
                                "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + htmlText(txtFirstName.Text) + "</td></tr>" +
                                "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + htmlText(txtEmail.Text) + "</td></tr>" +
                                "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + htmlText(txtPhone.Text) + "</td></tr>" +
                                "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + htmlText(ddlTime.SelectedItem.ToString()) + "</td></tr>" +
                                "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + htmlText(ddlday.SelectedItem.ToString()) + "</td></tr>" +
                                "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + htmlText(txtcomments.Text) + "</td></tr>" +
                                "</table>";

                                // Each failed check adds its own line, so a single alert can list
                                // several problems at once.
                                string errMessage = "";

                                if (txtFirstName.Text.Length == 0)
                                {
                                    validFirstName = false;
                                    errMessage += "Name is required" + "\r\n";
                                }
                                else
                                {
                                    validFirstName = true;
                                }

                                if (txtPhone.Text.Length == 0)
                                {
                                    validPhone = false;
                                    errMessage += "Phone is required" + "\r\n";
                                }
                                else
                                {
                                    validPhone = true;
                                }

                                if (txtEmail.Text.Length == 0)
                                {
                                    validEmail = false;
                                    errMessage += "Email is required" + "\r\n";
                                }
                                else
                                {
                                    Regex regexMail = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                    Match emailAddressMatch = regexMail.Match(txtEmail.Text);
                                    if (emailAddressMatch.Success)
                                    {
                                        validEmail = true;
                                    }
                                    else
                                    {
                                        validEmail = false;
                                        errMessage += "Invalid Email Address" + "\r\n";
                                    }
                                }

                                if (validFirstName == true && validPhone == true && validEmail == true)
                                {
                                    // The email goes to the shop address from the record, and the
                                    // enquiry is stored through insertReservation; neither call is
                                    // awaited before the dialog closes.
                                    new emailAsyncClass(this, dbEmail, "Enquiry from " + txtFirstName.Text, message, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtGSName.Text, "", "").Execute();
                                    
                                    insertReservation("Pets",giftShopType, cID, txtGSName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());

                                    // The dialog is cancelled only after both the send and the
                                    // store have been started.
                                    dialog.Cancel();
                                }
                                else
                                {
                                    // An Android dialog closes itself when its button is pressed,
                                    // so on failure the error alert is shown and the same form is
                                    // shown again with its fields still filled in.
                                    Android.App.AlertDialog.Builder alert2 = new Android.App.AlertDialog.Builder(this);
                                    alert2.SetPositiveButton("OK", (sender2, args2) =>
                                    {
                                        dialog.Show();
                                        return;
                                    });
                                    alert2.SetMessage(errMessage + "\r\n" + "Unable to send.");
                                    alert2.Show();
                                    dialog.Show();
                                }

                            });

                            alert.SetNegativeButton("CANCEL", (senderAlert, args) =>
                            {
                                return;
                            });

                            alert.SetTitle("ONLINE ENQUIRY");
                            alert.SetView(promptView2);

                            // A new dialog is built on each tap and stored in the field that the
                            // SUBMIT handler uses.
                            dialog = alert.Create();
                            dialog.Show();
                        }

                    };
                }
                else
                {
                    tl.RemoveView(trOnlineEnquiry);
                }

                TableRow trDistance = FindViewById<TableRow>(Resource.Id.trDistance);
                TableLayout tlDistance = FindViewById<TableLayout>(Resource.Id.tableLayout1);
                Button btnFeedback = FindViewById<Button>(Resource.Id.btnFeedback);
                // Each of the two buttons gets half the screen width minus 15 pixels; for example,
                // 1080 pixels gives 525 each.
                int widthPx = (int)(widthInPx / 2.0f - 15);

                //add Gradient BG
                gradientBG gb = new gradientBG();
                // The map and feedback buttons get the same rounded gradient background.
                btnFeedback.SetBackgroundDrawable(gb.getGradienBGCurved("#e5e5e5", "#d4d4d4", gb.ToPBottom, 10f));
                btnMap.SetBackgroundDrawable(gb.getGradienBGCurved("#e5e5e5", "#d4d4d4", gb.ToPBottom, 10f));

                btnMap.LayoutParameters.Width = widthPx;
                btnFeedback.LayoutParameters.Width = widthPx;

                // The distance object is built from the record's coordinates and is shared by the
                // distance row and the map button handler.
                cd = new calculateDistance(tmr.locLat, tmr.locLong);

                //CALCULATE DISTANCE
                if (cd.intDistance() == 1111)
                {
                    tlDistance.RemoveView(trDistance);
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.txtDistance).SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                // Each tap builds a new share dialog, so the button handlers inside it are
                // attached afresh each time it opens.
                btnFeedback.Click += (object e, EventArgs o) =>
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    View promptView2 = this.LayoutInflater.Inflate(Resource.Layout.detailFeedbackLayout, null);

                    LinearLayout llsharephoto = (LinearLayout)promptView2.FindViewById(Resource.Id.llphotosOf);

                    Button btnOriginalPhoto = promptView2.FindViewById<Button>(Resource.Id.btnOriginalPhoto);
                    Button btnFourBox = promptView2.FindViewById<Button>(Resource.Id.btnFourBox);
                    Button btnEmail = promptView2.FindViewById<Button>(Resource.Id.btnEmail);
                    Button btnWhatssApp = promptView2.FindViewById<Button>(Resource.Id.btnWhatssApp);
                    // The shop image is taken from the activity layout, not from the dialog, and
                    // is passed to the email share.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.shopsImage);

                    string nameCheckout = tmr.contentName;

                    shareController sc = new shareController();

                    btnOriginalPhoto.Click += (object o2, EventArgs o3) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    
                    btnFourBox.Click += (object o4, EventArgs o5) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    btnEmail.Click += (object o6, EventArgs o7) =>
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };

                    btnWhatssApp.Click += (object o10, EventArgs o11) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };

                    alert.SetView(promptView2);

                    alert.Show();

                };

                // Hide is used rather than Dismiss, so the dialog object stays attached to the
                // activity.
                _progDialog.Hide();

            }
            else
            {

                _progDialog.Hide();
                ci.showMsgInternet(this);

            }
        }

        // database Insert
        private async void insertReservation(String pptyType, String ContentHead, String restid, String restName, String restEmail, 
            String cusFirstName, String cusEmail, String cusPhone, String resDate, String resTime)
 
        {

            // The arguments map in order: giftShopType becomes ContentHead, cID becomes ContentID,
            // and the chosen day and time fill resDate and resTime.
            GeneralReservation.General_RESERVATION reservation = new GeneralReservation.General_RESERVATION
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

            // A failed insert is only written to the console; the user has already been told the
            // enquiry was sent.
            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(reservation );
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }


        }

        /// <summary>
        /// Null and empty both become an empty string; any other text is HTML-encoded so it can be
        /// placed inside the enquiry email markup.
        /// </summary>
        private static string htmlText(string value)
        {
            return String.IsNullOrEmpty(value) ? "" : global::Android.Text.TextUtils.HtmlEncode(value);
        }

        /// <summary>
        /// Loads the banner from the file server using the same folder rule as the shop image, and
        /// opens bannerLinkURL in advtWebBrowser when the banner is tapped.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            string temp = "";
            temp = System.IO.Path.GetFileName(bannerPath);

            string pPath = "";
            pPath = "/images/AppGifts/" + temp;

            ImageView adBanner = FindViewById<ImageView>(Resource.Id.imgAdBanner);

            // A missing file name leaves pPath as only the folder; in that case the banner and the
            // txt4 label are both shrunk to zero height instead of being removed.
            if (pPath != "/images/AppGifts/")
            {
                adBanner.SetUrlDrawable(splashActivity.fileServerURL + pPath);

                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;

                int heightInPx = metrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;

                // The sizing matches the large-screen rule used for the shop image, with a fixed
                // 400-pixel height or a maximum of 200.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    adBanner.LayoutParameters.Height = 400;
                    adBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    adBanner.SetMaxHeight(200);
                    adBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

            }
            else if (pPath == "/images/AppGifts/")
            {
                adBanner.LayoutParameters.Height = 0;// No Banner
                FindViewById<TextView>(Resource.Id.txt4).LayoutParameters.Height = 0;
            }

            // The click handler depends only on the link, so it is attached even when the banner
            // image has been collapsed.
            if (!String.IsNullOrEmpty(bannerLinkURL))
            {
                adBanner.Click += (object e, EventArgs o) =>
                {
                    var web = new Intent();
                    web.SetClass(this, typeof(advtWebBrowser));
                    web.AddFlags(ActivityFlags.NewTask);
                    web.PutExtra("url", bannerLinkURL);
                    StartActivity(web);
                };
            }
        }

        /// <summary>
        /// Posts the section, content id and type to the generalservicesapi endpoint, copies the
        /// reply into petsampleMenuList, and then keeps the sample-menu row with a touch handler or
        /// removes it.
        /// </summary>
        private async void petschkMenu(TableLayout tl, string restrName)
        {
            String section = "Pets";
            // Single quotes in the type are doubled before sending; for example, Dog's becomes
            // Dog''s.
            Dictionary<String, String> param = new Dictionary<string, string>() { { "section", section }, { "contentid", cID }, { "contype", giftShopType.Replace("'", "''") } };
            IEnumerable<T_MAS_FURNITURES_MENU_JSON> iList;
            try
            {
                iList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", System.Net.Http.HttpMethod.Post, param);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }

            petsampleMenuList = new List<T_MAS_Gifts_pet_SERVICES_MENU>();

            // The fields are mapped one to one, with the restaurant and menu names becoming
            // content and service names.
            for (int a = 0; a < iList.Count(); a++)
            {
                try
                {
                    T_MAS_Gifts_pet_SERVICES_MENU iLS = new T_MAS_Gifts_pet_SERVICES_MENU();
                    iLS.ID =iList.ElementAt(a).ID;
                    iLS.contentid =iList.ElementAt(a).restrID;
                    iLS.contentType =iList.ElementAt(a).contype;
                    iLS.serviceTitle =iList.ElementAt(a).menuTitle;
                    iLS.serviceName = iList.ElementAt(a).menuName;
                    iLS.servicePrice =iList.ElementAt(a).menuPrice;
                    iLS.priority =iList.ElementAt(a).priority;
                    iLS.serviceDesc =iList.ElementAt(a).menuDesc;
                    iLS.serviceSecDesc =iList.ElementAt(a).menuSecDesc;
                    iLS.serviceType =iList.ElementAt(a).menuType;
                    iLS.serviceTypePriority =iList.ElementAt(a).menuTypePriority;
                    iLS.serviceitempriority =iList.ElementAt(a).menuItemPriority;

                    petsampleMenuList.Add(iLS);


                }
                catch
                {
                    break;
                }

            }

            // Any copied item makes the menu available; an empty reply removes the row.
            if (petsampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            //button click
            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.trSampleMenu);

            if (availSampleMenu)
            {
                trSampleMenu.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Yellow);
                    }

                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Transparent);


                        var intent = new Intent();
                        // The loading indicator starts before GeneralServices is launched with the
                        // shop id, name, type and the fixed Pets subtype.
                        new loadingAsyncClass(this, "Loading..").Execute();
                        intent.SetClass(this, typeof(GeneralServices));

                        intent.AddFlags(ActivityFlags.NewTask);
                        intent.PutExtra("restrID", cID);
                        intent.PutExtra("restrName", restrName);
                        intent.PutExtra("eoType", giftShopType);
                        intent.PutExtra("eoSubType", "Pets");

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
        /// Each lifecycle hook calls the base method first and then forwards the event to a new
        /// resumeService instance.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            resumeService resume = new resumeService(this);
            resume.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService resume = new resumeService(this);
            resume.onStop();
        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService resume = new resumeService(this);
            resume.onResume();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService resume = new resumeService(this);
            resume.onBack();
        }

    }


}
