/*
 * Shows the details of one spa or fitness place chosen in spaFitList and offers call, website,
 * enquiry, sample menu, map and share actions. OnCreate finds the record in the static
 * spaFitList._azureList by the contentID extra and fills in the text and images. It then either
 * wires each action row or removes it from tableLayout1 when its data is missing. The enquiry
 * dialog validates its form, sends the enquiry email and records a reservation through
 * insertReservation. chkMenu fetches menu rows asynchronously and settles the sample-menu row
 * later, and back resets paging and reopens the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using UrlImageViewHelper;
using Android.Content.PM;

using Android.Graphics;
using Android.Graphics.Drawables;

// Azure
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;

using Android.Util;

namespace mitaVo
{
    [Activity(Label = "Spa & Fitness", ScreenOrientation = ScreenOrientation.Portrait)]
    public class spaFitView : Activity
    {
        ProgressDialog _progDialog;

        /// <summary>
        /// Records matching cID; only the first element is used.
        /// </summary>
        List<T_MAS_HAIR_BEAUTY> spaViewList;

        /// <summary>
        /// Menu rows from the latest chkMenu call, replaced on each call. It is static, so it
        /// outlives this instance.
        /// </summary>
        public static List<T_MAS_SPA_MENU> consampleMenuList;

        /// <summary>
        /// The current enquiry dialog, which the SUBMIT handler cancels or shows again.
        /// </summary>
        public AlertDialog dialog;

        /// <summary>
        /// Both come from intent extras; Heading sets the title and is passed back to the list on
        /// back.
        /// </summary>
        public string cID, Heading;

        /// <summary>
        /// Content type from the Type extra, sent with menu and reservation requests and passed
        /// back to the list.
        /// </summary>
        public string type;

        /// <summary>
        /// True when chkMenu copied at least one menu row.
        /// </summary>
        bool availSampleMenu;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();

            SetContentView(Resource.Layout.HairNbeauty);

            cID = Intent.GetStringExtra("contentID");
            Heading = Intent.GetStringExtra("Heading");
            type = Intent.GetStringExtra("Type");
            Title = Heading;

            new actionBarHandler(this);

            //Initialize the progress dialog
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();

            var ci = new checkInternet();
            // Views are filled only when connected; otherwise only the connectivity message
            // appears after the dialog is hidden.
            if (ci.isInetPerfect(this, "connectivity"))
            {

                TextView txtRestName = FindViewById<TextView>(Resource.Id.txtName);
                TextView TxtLocation = FindViewById<TextView>(Resource.Id.txtLocation);
                TextView TxtHours = FindViewById<TextView>(Resource.Id.txtHours);
                TextView txtDesc = FindViewById<TextView>(Resource.Id.restDesc);
                TextView txtTelNo = FindViewById<TextView>(Resource.Id.txtTelNo);
                TextView txtArea = FindViewById<TextView>(Resource.Id.txtAreac);
                TextView txtway = FindViewById<TextView>(Resource.Id.txtway);
                TextView txtweb = FindViewById<TextView>(Resource.Id.txtweb);

                // The tapped row must still be in _azureList with IsVerified and isMobClient both
                // true, since index 0 is read next. contentID is compared as text because the
                // intent carries it as a string.
                spaViewList = spaFitList._azureList
                    .Where(x => x.contentID.ToString() == cID && x.IsVerified == true && x.isMobClient == true).ToList();

                T_MAS_HAIR_BEAUTY tmr = spaViewList[0];

                adBannerHandler ABh = new adBannerHandler();

                txtRestName.Text = ABh.stripADTxt(tmr.contentName);
                // Appends the cleaned name to the phone label's existing text. Tablets overwrite
                // this with the phone number further down.
                txtTelNo.Text = txtTelNo.Text + " " + txtRestName.Text;
                txtTelNo.SetTextColor(Constants.telNoBackColor);

                txtArea.SetTextColor(Constants.telNoBackColor);

                txtway.Text = ABh.stripTags(tmr.contentarea);
                TxtLocation.Text = ABh.stripTags(tmr.contentLocation);

                string tmrTmings = "";

                // Hours go through castconvert before tags are stripped; area, location and
                // description are only stripped.
                tmrTmings = ABh.castconvert(tmr.contentHours);
                tmrTmings = ABh.stripTags(tmrTmings);
                TxtHours.Text = tmrTmings;
                txtDesc.Text = ABh.stripTags(tmr.contentDescription);

                // Only the file name of the stored image path is kept and looked up under the app
                // folder, so .../spa1.jpg becomes /images/AppHairBeauty/spa1.jpg. A null or empty
                // path, or one ending in a separator, leaves just the folder prefix, which picks
                // the generic detail icon instead.
                string fimageFullName = System.IO.Path.GetFileName(tmr.contentImageURL);

                string surl = "/images/AppHairBeauty/" + fimageFullName;
                ImageView RestImg = FindViewById<ImageView>(Resource.Id.imgRestr);

                if (surl != "/images/AppHairBeauty/")
                {
                    RestImg.SetUrlDrawable(splashActivity.fileServerURL + surl);
                }
                else if (surl == "/images/AppHairBeauty/")
                {
                    RestImg.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                txtweb.Text = tmr.contentWebsite;

                DisplayMetrics displaymetrics = this.Resources.DisplayMetrics;

                int widthInPx = displaymetrics.WidthPixels;
                int heightInPx = displaymetrics.HeightPixels;
                var displayDensity = this.Resources.DisplayMetrics.Density;

                // Same tablet test as spaFitList: density below 1.5 and at least 700 by 950 pixels
                // gives a fixed 400-pixel image. Other screens cap it at 200 pixels, both cropped
                // to fill.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    RestImg.LayoutParameters.Height = 400;
                    RestImg.SetScaleType(ImageView.ScaleType.CenterCrop);
                    txtTelNo.Text = ABh.stripTags(tmr.contentTelno);
                }
                else
                {
                    RestImg.SetMaxHeight(200);
                    RestImg.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                // The banner goes through the same file-name rule as the main image; see
                // showAdBanner.
                showAdBanner(tmr.bannerImage, tmr.bannerLinkURL);

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // The row turns green while pressed. Lifting the finger restores the call color
                // and opens a view intent for a tel: URI built from the record's number.
                trPhone.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                    }

                    else if (e.Event.Action == MotionEventActions.Up)
                    {

                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelno);
                        var intent = new Intent(Intent.ActionView, uri);
                        this.StartActivity(intent);

                    }
                };


                TableLayout mt1 = FindViewById<TableLayout>(Resource.Id.tableLayout1);
                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trWebsite);

                // With no website the row is removed. Otherwise the label is cleared, and the
                // touch handler opens advtWebBrowser with tmr.contentWebsite itself.
                if ((txtweb.Text == "") || (txtweb.Text == null))
                {

                    mt1.RemoveView(trwebsite);

                }
                else
                {
                    txtweb.Text = "";
                    trwebsite.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }

                        else if (e.Event.Action == MotionEventActions.Up)
                        {

                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);

                            Intent browserIntent = new Intent();
                            browserIntent.SetClass(this, typeof(advtWebBrowser));

                            browserIntent.AddFlags(ActivityFlags.NewTask);
                            browserIntent.PutExtra("url", tmr.contentWebsite);

                            this.StartActivity(browserIntent);
                        }
                    };
                }


                // async void, so it returns at its first await and OnCreate carries on. The
                // sample-menu row is wired or removed once the response arrives.
                chkMenu(mt1, txtRestName.Text);

                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);

                // The enquiry row appears only if the record has an email. That address is also
                // passed to emailAsyncClass and saved as ContentEmail with the reservation.
                string email = tmr.contentEmail;

                if (string.IsNullOrEmpty(email))
                {
                    mt1.RemoveView(trOnlineEnquiry);
                }
                else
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
                            // A new builder and form view are made on each release of the row, so
                            // the fields start empty each time.
                            View v = this.LayoutInflater.Inflate(Resource.Layout.onlineForm, null);

                            LinearLayout container = v.FindViewById<LinearLayout>(Resource.Id.linearOnlineForm);
                            // The form is 80 percent of the screen width, with integer division
                            // first: 1080 pixels gives 10 * 80 = 800.
                            container.LayoutParameters.Width = (int)((((widthInPx / 100) * 80)) + 0.5f);

                            EditText txtFirstName = v.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtPhone = v.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = v.FindViewById<EditText>(Resource.Id.txtEmail);
                            Spinner ddlday = (Spinner)v.FindViewById(Resource.Id.ddlday);
                            EditText txtcomments = v.FindViewById<EditText>(Resource.Id.txtComments);
                            Spinner ddlTime = (Spinner)v.FindViewById(Resource.Id.ddlResTime);

                            // Fixed half-hour choices for the preferred time; the selected string
                            // goes into the message and the reservation as it is.
                            var TimeList = new string[] { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM" };
                            var timeadapter = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, TimeList);
                            ddlTime.Adapter = timeadapter;
                            ddlTime.Prompt = "Time";

                            // Weekday names for the preferred day, used the same way as the time.
                            var Dlist = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
                            var Dadapter = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, Dlist);
                            ddlday.Adapter = Dadapter;
                            ddlday.Prompt = "Day";


                            // These flags belong to this one dialog; each SUBMIT sets them from
                            // the current field values.
                            bool validFirstName = false;
                            bool validPhone = false;
                            bool validEmail = false;


                            builder.SetPositiveButton("SUBMIT", (e1, o) =>
                            {
                                // The message is built before validation. Typed text is
                                // HTML-encoded, while the spinner values are inserted as they are.
                                string message = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                             "<tr><td colspan='2' align='left'></td></tr>" +
                                             "<tr><td colspan='2' align='left'>Spa & Fitness Enquiry through dalteren.com.</td></tr>" +
                                             "<tr><td align='left' style='font-weight:bold;'>" + "Name:" + "&nbsp;</td>" + "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text ?? "") + "</td>" +
                                             "</tr><tr><td align='left' style='font-weight:bold;'>" + "Email:" + "&nbsp;</td>" + "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text ?? "") + "</td>" +
                                             "</tr><tr><td align='left' style='font-weight:bold;'>" + "Phone:" + "&nbsp;</td>" + "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text ?? "") + "</td>" +
                                             "</tr><tr><td align='left' style='font-weight:bold;'>" + "Time:" + "&nbsp;</td>" + "<td align='left'>" + ddlTime.SelectedItem.ToString() + "</td>" +
                                             "</tr><tr><td align='left' style='font-weight:bold;'>" + "Day:" + "&nbsp;</td>" + "<td align='left'>" + ddlday.SelectedItem.ToString() + "</td>" +
                                             "</tr><tr><td align='left' style='font-weight:bold;'>" + "Comments:" + "&nbsp;</td>" + "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text ?? "") + "</td></tr></table>";




                                string errors = "";
                                // Name and phone only need to be non-empty; the email must also
                                // match the pattern below.
                                if (txtFirstName.Text.Length > 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    errors += "Name is required\r\n";
                                }
                                if (txtPhone.Text.Length > 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    errors += "Phone is required\r\n";
                                }
                                if (txtEmail.Text.Length > 0)
                                {
                                    Regex regex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                    var email1 = regex.Match(txtEmail.Text);

                                    if (email1.Success == false)
                                    {
                                        validEmail = false;
                                        errors += "Invalid Email Address\r\n";
                                    }
                                    else
                                    {
                                        validEmail = true;
                                    }
                                }
                                else
                                {
                                    errors += "Email is required\r\n";
                                }


                                // On success the email is sent, the reservation is saved without
                                // waiting, and the dialog is closed.
                                if (validFirstName && validPhone && validEmail)
                                {
                                    new emailAsyncClass(this, email, "Enquiry from " + txtFirstName.Text, message, "Sent!",
                                        "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text,"","");


                                    this.insertReservation(this.cID, txtRestName.Text, email, txtFirstName.Text, txtEmail.Text, txtPhone.Text
                                                                      , ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());

                                    dialog.Cancel();

                                }
                                else
                                {
                                    // Pressing SUBMIT dismisses the dialog, so it is shown again
                                    // here with its entries kept. The error alert's OK button
                                    // shows it once more.
                                    new AlertDialog.Builder(this).SetPositiveButton("OK", delegate { dialog.Show(); }).SetMessage(errors + "\r\nUnable to send.").Show();
                                    dialog.Show();
                                }
                            });

                            // CANCEL does nothing beyond the default dismissal.
                            builder.SetNegativeButton("CANCEL", delegate { });

                            builder.SetTitle("ONLINE ENQUIRY");
                            builder.SetView(v);
                            this.dialog = builder.Create();
                            dialog.Show();

                        }
                    };
                }

                DisplayMetrics displaymetrics1 = this.Resources.DisplayMetrics;

                int widthInPx4 = displaymetrics1.WidthPixels;

                TableLayout tl = FindViewById<TableLayout>(Resource.Id.tableLayout1);

                TableRow trMaps = FindViewById<TableRow>(Resource.Id.trMap);

                View btnMap = FindViewById<Button>(Resource.Id.btnMaps);
                Button btnCheckoutform = FindViewById<Button>(Resource.Id.btnCheckoutform);

                // Each of the two buttons gets half the screen width less 15 pixels: 1080 gives
                // 525.
                int resultWidth4 = ((widthInPx4) / 2) - 15;

                //Reference for gradient corner and background
                gradientBG g1 = new gradientBG();

                // For Map
                btnMap.SetBackgroundDrawable(g1.getGradienBGCurved("#e5e5e5", "#d4d4d4", g1.ToPBottom, 10));

                // For Share
                btnCheckoutform.SetBackgroundDrawable(g1.getGradienBGCurved("#e5e5e5", "#d4d4d4", g1.ToPBottom, 10));


                btnCheckoutform.LayoutParameters.Width = resultWidth4;
                btnMap.LayoutParameters.Width = resultWidth4;

                // Calculate distance
                calculateDistance cd = new calculateDistance(tmr.loclat, tmr.loclong);
                // A distance result of 1111 removes the map row; any other value is shown as the
                // distance text.
                if (cd.intDistance() == 1111)
                    tl.RemoveView(trMaps);

                else
                    FindViewById<TextView>(Resource.Id.txtDist).SetText(cd.strDistance(), TextView.BufferType.Normal);

                // Go to map on click of map button
                btnMap.Click += (e, o) =>
                {
                    // availMap is checked again at tap time; when it fails, an alert is shown
                    // instead of the map.
                    if (!cd.availMap())
                    {
                        new AlertDialog.Builder(this).SetPositiveButton("OK", delegate { }).SetMessage("Sorry! Map currently not available.").Show();
                        return;
                    }

                    string mapName = FindViewById<TextView>(Resource.Id.txtName).Text;

                    Intent intent = new Intent();

                    // mapView reads its coordinates and title from static fields, so they must be
                    // set before StartActivity.
                    mapView.nlati = tmr.loclat;
                    mapView.nlongi = tmr.loclong;

                    mapView.mapName = mapName;

                    StartActivity(typeof(mapView));
                };

                // Each tap inflates a fresh share sheet. The first two buttons only show a notice;
                // email shares the name and main image, and the last button shares the name alone.
                btnCheckoutform.Click += (e, o) =>
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    View v = this.LayoutInflater.Inflate(Resource.Layout.checkoutForm, null);

                    LinearLayout container = v.FindViewById<LinearLayout>(Resource.Id.CheckoutLiner);

                    Button fb = v.FindViewById<Button>(Resource.Id.fbshare);
                    Button twtr = v.FindViewById<Button>(Resource.Id.twitshare);
                    Button mail = v.FindViewById<Button>(Resource.Id.mailshare);
                    Button wtsapp = v.FindViewById<Button>(Resource.Id.wtsappshare);

                    // Looked up on the activity, not on the inflated sheet, so this is the main
                    // detail image.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgRestr);
                    string nameCheckout = tmr.contentName;

                    shareController sc = new shareController();

                    fb.Click += (e1, o1) =>
                    {
                        ci.showMsg(this, "Coming Soon");

                    };
                    twtr.Click += (e1, o1) =>
                    {
                        ci.showMsg(this, "Coming Soon");

                    };
                    mail.Click += (e1, o1) =>
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    wtsapp.Click += (e1, o1) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);


                    };
                    builder.SetView(v);
                    builder.Show();

                };

                // Hidden once the synchronous setup ends, even if chkMenu is still waiting for its
                // reply.
                _progDialog.Hide();

            }
            else
            {
                _progDialog.Hide();
                //display error     
                ci.showMsgInternet(this);
            }


        }

        /// <summary>
        /// Builds a General_RESERVATION for this content and the customer's choices, then inserts
        /// it into the mobile service table. async void, so the SUBMIT handler continues at once;
        /// failures are only logged.
        /// </summary>
        private async void insertReservation(string restid, string restName, string restEmail, string cusFirstName,
                                            string cusEmail, string cusPhone, string resDate, string resTime)
        {
            GeneralReservation.General_RESERVATION newGRES = new GeneralReservation.General_RESERVATION
            {
                ContentHead = "Spa and Fitness",
                pptyType = type,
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
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(newGRES);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Asks generalservicesapi for the SPA menu rows of cID and type, with quotes doubled. It
        /// copies them into consampleMenuList, then wires or removes the sample-menu row. On a
        /// request failure it returns early and leaves the row in place with no touch handler.
        /// </summary>
        private async void chkMenu(TableLayout tl, string restrName)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>
                { { "section", "SPA" }, { "contentid", cID },
                  { "contype", type.Replace("'", "''") } };

            IEnumerable<T_MAS_FURNITURES_MENU_JSON> menuItems;
            try
            {
                menuItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }


            consampleMenuList = new List<T_MAS_SPA_MENU>();

            // Copies rows in order. An exception on any row stops the loop, keeping the rows
            // copied before it.
            for (int i = 0; i < menuItems.Count(); i++)
            {
                try
                {

                    T_MAS_SPA_MENU menu1 = new T_MAS_SPA_MENU();
                    menu1.contentid = menuItems.ElementAt(i).restrID;
                    menu1.Type = menuItems.ElementAt(i).menuType;
                    menu1.serviceTitle = menuItems.ElementAt(i).menuTitle;
                    menu1.serviceName = menuItems.ElementAt(i).menuName;
                    menu1.servicePrice = menuItems.ElementAt(i).menuPrice;
                    menu1.priority = menuItems.ElementAt(i).priority;
                    menu1.serviceitempriority = menuItems.ElementAt(i).menuItemPriority;

                    consampleMenuList.Add(menu1);

                }
                catch
                {
                    break;
                }
            }

            // Any copied row makes the sample menu available; zero rows removes the row from the
            // table.
            if (consampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);

            if (availSampleMenu)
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

                        // The loading indicator starts first, then menuProdServices opens with the
                        // content ID, the displayed name and the SPA section.
                        new loadingAsyncClass(this, "Loading..").Execute();

                        intent.SetClass(this, typeof(menuProdServices));
                        intent.AddFlags(ActivityFlags.NewTask);

                        intent.PutExtra("restrID", this.cID);
                        intent.PutExtra("restrName", restrName);
                        intent.PutExtra("eoType", "SPA");

                        this.StartActivity(intent);
                    }
                };
            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Shows the record's banner from the app folder, sized like the main image. When the path
        /// has no file name, the banner and its adlin container collapse to zero height. A click
        /// handler that opens the link in advtWebBrowser is added only when a link URL is given.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {

            string fbannerFullName = System.IO.Path.GetFileName(bannerPath);

            string surl = "/images/AppHairBeauty/" + fbannerFullName;
            ImageView adBanner = FindViewById<ImageView>(Resource.Id.imgAdBanner);

            if (surl != "/images/AppHairBeauty/")
            {
                adBanner.SetUrlDrawable(splashActivity.fileServerURL + surl);

                DisplayMetrics displaymetrics3 = this.Resources.DisplayMetrics;

                int widthInPx3 = displaymetrics3.WidthPixels;
                int heightInPx3 = displaymetrics3.HeightPixels;
                var displayDensity3 = this.Resources.DisplayMetrics.Density;

                if (displayDensity3 < 1.5 && widthInPx3 >= 700 && heightInPx3 >= 950)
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
            else if (surl == "/images/AppHairBeauty/")
            {
                adBanner.LayoutParameters.Height = 0;
                LinearLayout adlin = (LinearLayout)(FindViewById(Resource.Id.adlin));
                adlin.LayoutParameters.Height = 0;
            }


            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                adBanner.Click += (e, o) =>
                {
                    Intent browserIntent = new Intent();
                    browserIntent.SetClass(this, typeof(advtWebBrowser));

                    browserIntent.AddFlags(ActivityFlags.NewTask);
                    browserIntent.PutExtra("url", bannerLinkURL);

                    this.StartActivity(browserIntent);

                };
            }
        }

        /// <summary>
        /// Each lifecycle callback calls the base first, then forwards to a new resumeService for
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

        public override void OnBackPressed()
        {
            // base finishes this screen. listCount is then reset to 0, so the reopened spaFitList
            // loads its first page and replaces _azureList instead of appending to it.
            base.OnBackPressed();

            new resumeService(this).onBack();

            Intent intent = new Intent();

            listCount.startCount = 0;
            listCount.endCount = 0;
            intent.SetClass(this, typeof(spaFitList));
            intent.AddFlags(ActivityFlags.NewTask);

            // spaFitList reads only Type from these extras; its area and alpha filters come from
            // its static fields.
            intent.PutExtra("searchArea", "");
            intent.PutExtra("searchCuisine", "");
            intent.PutExtra("searchAlpha", "");
            intent.PutExtra("Type", type);
            intent.PutExtra("Heading", Heading);

            StartActivity(intent);
        }
    }
}
