/*
 * Shows the detail screen for one interior architecture listing, taken from the list screen's
 * cached `_azureList` by the content ID passed in the launching intent. OnCreate fills the text
 * views, loads the logo and ad banner from the file server, and wires touch handlers on table
 * rows. Those rows open the website, the phone dialer, an online enquiry form and a sample menu;
 * rows with no data are removed from the table. The enquiry form checks its fields, hands the
 * message to `emailAsyncClass` and writes a reservation row through `insertReservation`. `chkMenu`
 * asks a custom API for menu rows before deciding whether the sample menu row stays, and
 * `t_mas_interior_architecture_Menu` is the data contract those rows are read into.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using WindowsAzure.Messaging;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using UrlImageViewHelper;
using System.Net.Http;

namespace mitaVo
{
    [Activity(
    Label = "",
    ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class InteriorDesignview : Activity
    {
        /// <summary>
        /// `txtRestName` is a field because the enquiry submit handler reads it long after OnCreate
        /// returns; `txtmap` is only assigned when a distance is available.
        /// </summary>
        TextView txtRestName, txtmap;
        /// <summary>
        /// Shown at the start of OnCreate and hidden at the end of both the online and offline
        /// branches.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Holds the listings whose contentID matches `cID`; only its first entry is used.
        /// </summary>
        List<T_MAS_INTERIOR_ARCHITECTURE> InteriorDesignViewList;
        /// <summary>
        /// Static, so it is shared by every instance of this activity. Each call to chkMenu
        /// replaces it with a fresh list.
        /// </summary>
        static public List<t_mas_interior_architecture_Menu> sampleMenuList;
        /// <summary>
        /// Holds the enquiry dialog built on the last touch release of the enquiry row, so the
        /// submit handler can cancel it or show it again.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Set by chkMenu once the API call has finished, not during OnCreate itself.
        /// </summary>
        bool availSampleMenu;

        /// <summary>
        /// Read from the launching intent. They are reused by chkMenu, by insertReservation
        /// (through OnCreate's call) and by OnBackPressed.
        /// </summary>
        string cID, conType;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initialises the Azure Mobile Services client for Android. It runs before any
            // `MobileService` call made later by insertReservation or chkMenu.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.InteriorDesignview);

            cID = this.Intent.GetStringExtra("contentID");
            conType = this.Intent.GetStringExtra("passcontentType");

            string headingTitle = this.Intent.GetStringExtra("Heading");
            this.Title = headingTitle;
            actionBarHandler abh = new actionBarHandler(this);

            // Indeterminate spinner; it stays up until `_progDialog.Hide()` runs at the end of
            // either branch below.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // Each lifecycle override in this class builds a new `resumeService` and forwards the
            // matching call, so no instance is kept between calls.
            resumeService rs = new resumeService(this);
            rs.onCreate();

            checkInternet ci = new checkInternet();
            // All view setup happens only when the connectivity check passes; otherwise the
            // spinner is hidden and a no-internet message is shown.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                txtRestName = FindViewById<TextView>(Resource.Id.txtRestName);
                TextView txtAddress = FindViewById<TextView>(Resource.Id.txtAddress);
                TextView txtOpeningHours = FindViewById<TextView>(Resource.Id.txtOpeningHours);
                TextView txtDesc = FindViewById<TextView>(Resource.Id.txtDesc);
                TextView txtType = FindViewById<TextView>(Resource.Id.txtType);
                TextView txtArea = FindViewById<TextView>(Resource.Id.txtArea);
                TextView txtCall = FindViewById<TextView>(Resource.Id.txtCall);
                TextView txtWeb = FindViewById<TextView>(Resource.Id.txtWeb);

                // The match compares `contentID` as a string with `cID` and also needs both
                // `IsVerified` and `IsMobClient` to be true. `InteriorDesignList._azureList` must
                // already be filled by the list screen.
                InteriorDesignViewList = InteriorDesignList._azureList.Where(x => x.contentID.ToString() == cID && x.IsVerified == true
                                            && x.IsMobClient == true).ToList();

                // Takes the first match. If no listing matches, indexing the empty list throws
                // ArgumentOutOfRangeException.
                T_MAS_INTERIOR_ARCHITECTURE tmr = InteriorDesignViewList[0];

                adBannerHandler abh1 = new adBannerHandler();
                txtRestName.Text = abh1.stripADTxt(tmr.contentName);
                // Appends the cleaned listing name to whatever label text the layout already gives
                // `txtType`.
                txtType.Text = txtType.Text + " " + txtRestName.Text;
                txtType.SetTextColor(Constants.telNoBackColor);
                txtWeb.SetTextColor(Constants.telNoBackColor);

                txtArea.Text = abh1.stripTags(tmr.contentArea);
                txtWeb.Text = tmr.contentwebsite;
                txtAddress.Text = abh1.stripTags(tmr.contentLocation);
                string workingtime = "";
                workingtime = abh1.stripTags(tmr.contentHours);

                txtOpeningHours.Text = workingtime;
                txtDesc.Text = abh1.stripTags(tmr.contentDescription);


                // Path.GetFileName keeps only the part after the last separator, so "dir/logo.jpg"
                // gives "/images/AppInteriorDesign/logo.jpg". A null URL, an empty URL or one
                // ending in a separator leaves only the bare folder path.
                string imagename = System.IO.Path.GetFileName(tmr.contentImageURL);
                string imagepath = "/images/AppInteriorDesign/" + imagename;


                ImageView imgDetailLogo = FindViewById<ImageView>(Resource.Id.imgDetailLogo);
                // A bare folder path means there is no image name. Whenever the first test fails,
                // the else-if test is true, so the generic detail icon is loaded instead.
                if (imagepath != "/images/AppInteriorDesign/")
                {
                    imgDetailLogo.SetUrlDrawable(splashActivity.fileServerURL + imagepath);
                }
                else if (imagepath == "/images/AppInteriorDesign/")
                {
                    imgDetailLogo.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                DisplayMetrics dm = Resources.DisplayMetrics;
                int widthInPx = dm.WidthPixels;
                int heightInPx = dm.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;

                // Screens with density below 1.5 that are at least 700×950 px get a fixed 400 px
                // image height. An 800×1280 screen at density 1.0 gets 400 px; a 1080×1920 screen
                // at density 3.0 falls to the else branch and is capped at 200 px.
                if (displayDensity < 1.5 && (widthInPx >= 700 && heightInPx >= 950))
                {
                    imgDetailLogo.LayoutParameters.Height = 400;
                    imgDetailLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgDetailLogo.SetMaxHeight(200);
                    imgDetailLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                // Uses the same file-name rule for the banner image.
                showAdBanner(tmr.adimage, tmr.Advtimage_link);

                TableLayout tlRestView = FindViewById<TableLayout>(Resource.Id.tlRestView);
                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trWebsite);
                // With no website the row is removed from the table. Otherwise the visible text is
                // blanked, and the touch handler reads the URL from `tmr`, not from the view.
                if (txtWeb.Text == "" || txtWeb.Text == null)
                {
                    tlRestView.RemoveView(trwebsite);
                }
                else
                {
                    txtWeb.Text = "";
                    // Touch down turns the row green. Touch up clears the colour and opens
                    // `advtWebBrowser` with the listing's website in the "url" extra.
                    trwebsite.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent webADV = new Intent();
                            webADV.SetClass(this, typeof(advtWebBrowser));
                            webADV.AddFlags(ActivityFlags.NewTask);
                            webADV.PutExtra("url", tmr.contentwebsite);
                            StartActivity(webADV);
                        }
                        else if (e.Event.Action == MotionEventActions.Down)
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                    };
                }

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                // The phone row is never removed, even when the listing has no number.
                trPhone.SetBackgroundColor(Constants.callBackColor);
                trPhone.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        // ActionView on a "tel:" URI opens the dialer with the number filled in;
                        // it does not place the call.
                        Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                        Intent intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                    else if (e.Event.Action == MotionEventActions.Down)
                        trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                };

                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                string dbEmail = tmr.contentEmail;
                string mID = Convert.ToString(tmr.contentID);
                // The row is removed only when the email is exactly the empty string.
                if (dbEmail != "")
                {
                    trOnlineEnquiry.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Up)
                        {

                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);

                            AlertDialog.Builder mDialog = new AlertDialog.Builder(this);

                            View view = this.LayoutInflater.Inflate(Resource.Layout.OnlineEnquiry, null);

                            LinearLayout layout = (LinearLayout)view.FindViewById(Resource.Id.llOnlineEnquiry);
                            // The integer division runs before the multiply. With widthInPx =
                            // 1080: 1080/100 = 10, 10*80 = 800, +0.5 gives 800.5, which casts to
                            // 800, about 80% of the screen width.
                            layout.LayoutParameters.Width = (int)((widthInPx / 100) * 80 + 0.5f);

                            EditText txtFirstName = view.FindViewById<EditText>(Resource.Id.txtFirstName);

                            EditText txtPhone = view.FindViewById<EditText>(Resource.Id.txtPhone);

                            EditText txtEmail = view.FindViewById<EditText>(Resource.Id.txtEmail);

                            Spinner ddlday = view.FindViewById<Spinner>(Resource.Id.ddlday);
                            EditText txtcomments = view.FindViewById<EditText>(Resource.Id.txtcomments);

                            Spinner ddlTime = view.FindViewById<Spinner>(Resource.Id.ddlTime);
                            // Half-hour slots from 08:00 AM to 09:00 PM, 27 entries in all.
                            string[] list = { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM" };
                            ArrayAdapter<String> adapter = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, list);
                            ddlTime.Adapter = adapter;
                            ddlTime.Prompt = "Time";

                            string[] listDayName = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

                            ArrayAdapter<String> adapterDayName = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, listDayName);
                            ddlday.Adapter = adapterDayName;
                            ddlday.Prompt = "Day";
                            // These flags are captured by the submit closure and reassigned on
                            // every submit, so each press is judged on the current field values.
                            bool validFirstName = false, validPhone = false, validEmail = false;
                            // An AlertDialog closes itself when any button is pressed. That is why
                            // the failure branch shows the same dialog again; the typed values
                            // survive because the same inflated view is reused.
                            mDialog.SetPositiveButton("SUBMIT", (d, o) =>
                            {
                                string subject = "Enquiry from " + txtFirstName.Text;

                                // Every user-entered value, and both spinner selections, pass
                                // through TextUtils.HtmlEncode before being placed in the HTML
                                // body.
                                string bodyofemail = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                    "<tr><td colspan='2' align='left'></td></tr>" +
                                    "<tr><td colspan='2' align='left'>Transport Services Enquiry through dalteren.com.</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr>" +
                                     "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>" +
                                     "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr>" +
                                     "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(ddlTime.SelectedItem.ToString()) + "</td></tr>" +
                                     "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(ddlday.SelectedItem.ToString()) + "</td></tr>" +
                                     "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr>" +
                                        "</table>";

                                // Collects one line for each failed check; the whole text is shown
                                // in the error alert.
                                string message = "";
                                if (txtFirstName.Text.Length > 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    validFirstName = false;
                                    message = message + "Name is required" + "\r\n";
                                }
                                if (txtPhone.Text.Length > 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    validPhone = false;
                                    message = message + "Phone is required" + "\r\n";
                                }
                                if (txtEmail.Text.Length > 0)
                                {
                                    Regex r = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                    Match m = r.Match(txtEmail.Text);
                                    if (m.Success)
                                    {
                                        validEmail = true;
                                    }
                                    else
                                    {
                                        validEmail = false;
                                        message = message + "Invalid Email Address" + "\r\n";
                                    }
                                }
                                else
                                {
                                    validEmail = false;
                                    message = message + "Email is required" + "\r\n";
                                }

                                // Only name, phone and email are checked; day, time and comments
                                // are always accepted.
                                if (validFirstName && validPhone && validEmail)
                                {
                                    // Only the constructor of `emailAsyncClass` is called; the
                                    // object is not used afterwards in this method.
                                    emailAsyncClass om = new emailAsyncClass(this, dbEmail, subject, bodyofemail, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text, "", "");
                                    // insertReservation is async void and is not awaited. The day
                                    // name goes into `resDate` and the time slot into `resTime`.
                                    insertReservation("Interior Design Services", conType, cID, txtRestName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());
                                    dialog.Cancel();
                                }
                                else
                                {
                                    new AlertDialog.Builder(this).SetPositiveButton(
                                                "OK", (x, y) =>
                                                {
                                                    dialog.Show();
                                                    return;
                                                }).SetMessage(message + "\r\n" + "Unable to send.").Show();
                                    dialog.Show();
                                }

                            });


                            // Cancel only lets the dialog close; nothing is saved or sent.
                            mDialog.SetNegativeButton(
                                "CANCEL", (d, o) =>
                                {
                                    return;
                                });

                            mDialog.SetTitle("ONLINE ENQUIRY");

                            mDialog.SetView(view);
                            // Assigned to the field before Show so the submit closure, which reads
                            // `dialog`, finds this instance. Each touch release builds a new
                            // dialog with empty fields.
                            dialog = mDialog.Create();
                            dialog.Show();

                        }
                        else if (e.Event.Action == MotionEventActions.Down)
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    };
                }
                else
                {
                    tlRestView.RemoveView(trOnlineEnquiry);
                }

                // chkMenu is async void, so it returns at its first await. The sample menu row is
                // kept or removed later, after OnCreate has finished.
                chkMenu(tlRestView, txtRestName.Text);

                DisplayMetrics dmD = Resources.DisplayMetrics;
                int screenWidthPx = dmD.WidthPixels;
                int screenHeightPx = dmD.HeightPixels;
                float displayDensityD = this.Resources.DisplayMetrics.Density;

                // The same table as `tlRestView`, looked up again.
                TableLayout tlD = FindViewById<TableLayout>(Resource.Id.tlRestView);
                TableRow trDistance = FindViewById<TableRow>(Resource.Id.trDistance);

                View btnMap = FindViewById<Button>(Resource.Id.btnMap);
                Button btnCheckOut = FindViewById<Button>(Resource.Id.btnCheckOut);

                // Each button gets half the screen width minus 15 px; a 1080 px screen gives 525
                // px.
                int bWidth = (screenWidthPx / 2) - 15;

                gradientBG gd = new gradientBG();
                btnMap.SetBackgroundDrawable(gd.getGradienBGCurved("#e5e5e5", "#d4d4d4", gd.ToPBottom, 10.0f));
                btnCheckOut.SetBackgroundDrawable(gd.getGradienBGCurved("#e5e5e5", "#d4d4d4", gd.ToPBottom, 10.0f));

                btnCheckOut.LayoutParameters.Width = bWidth;
                btnMap.LayoutParameters.Width = bWidth;

                //Distance code

                calculateDistance cd;
                cd = new calculateDistance(tmr.locLat, tmr.locLong);

                // When intDistance returns 1111 the distance row is removed; otherwise the text
                // from strDistance is shown in `txtmap`.
                if (cd.intDistance() == 1111)
                {
                    tlD.RemoveView(trDistance);
                }
                else
                {
                    txtmap = FindViewById<TextView>(Resource.Id.txtmap);
                    txtmap.SetText(cd.strDistance(), TextView.BufferType.Normal);

                }


                // Every click inflates a new share view and attaches new handlers to its buttons,
                // so handlers never pile up on one view.
                btnCheckOut.Click += delegate
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);

                    View view = this.LayoutInflater.Inflate(Resource.Layout.loginoptions, null);
                    LinearLayout layout = (LinearLayout)view.FindViewById(Resource.Id.shareoptionmain);
                    Button fb = view.FindViewById<Button>(Resource.Id.fb);
                    Button twitter = view.FindViewById<Button>(Resource.Id.twitter);
                    Button email = view.FindViewById<Button>(Resource.Id.email);
                    Button smsbutton = view.FindViewById<Button>(Resource.Id.smsbutton);

                    // The detail logo view is passed to the email share so its current image can
                    // be included.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgDetailLogo);
                    string nameCheckout = tmr.contentName;
                    shareController sc = new shareController();

                    fb.Click += (o, s) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                       
                    };
                    twitter.Click += (o, s) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                       
                    };
                    email.Click += (o, s) =>
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);

                    };
                    smsbutton.Click += (o, s) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);

                    };

                    alert.SetView(view);

                    alert.Show();
                };

                btnMap.Click += delegate
                {
                    // When availMap reports no map, only an alert is shown.
                    if (cd.availMap() == false)
                    {
                        new AlertDialog.Builder(this).SetPositiveButton(
                                    "OK", (x, o) =>
                                    {
                                        return;
                                    }).SetMessage("Sorry! Map currently not available.").Show();

                    }
                    else
                    {
                        // Reads the cleaned name from the view rather than the raw `contentName`.
                        string name = FindViewById<TextView>(Resource.Id.txtRestName).Text;
                        // The coordinates and name go to `mapView` through static fields, not
                        // intent extras, so they must be set before StartActivity.
                        mapView.nlati = tmr.locLat;
                        mapView.nlongi = tmr.locLong;
                        mapView.mapName = name;
                        this.StartActivity(typeof(mapView));
                    }
                };
                // Hide keeps the dialog object; it is not dismissed.
                _progDialog.Hide();

            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }

        }
        /// <summary>
        /// Builds one `General_RESERVATION` record and inserts it through the mobile service table.
        /// Because it is async void, callers cannot await it. Any failure is only written to the
        /// console, so the user still sees the enquiry as accepted.
        /// </summary>
        private async void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime)
        {
            var reservationTable = splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>();

            var td = new GeneralReservation.General_RESERVATION { pptyType = pptyType, ContentHead = ContentHead, ContentID = restid, ContentName = restName, ContentEmail = restEmail, cusFirstName = cusFirstName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, resTime = resTime };
            try
            {
                await reservationTable.InsertAsync(td);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

        }

        /// <summary>
        /// Posts `cID` and `conType` to the "intdesignmenu" API, copies the rows it gets back into
        /// `sampleMenuList`, then keeps or removes the sample menu row depending on whether any row
        /// arrived.
        /// </summary>
        private async void chkMenu(TableLayout tl, String contentName)
        {

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("contentID", cID);
            // Doubles each single quote in the content type before sending it, e.g. "O'Neil"
            // becomes "O''Neil".
            parameters.Add("contentType", conType.Replace("'", "''"));

            IEnumerable<t_mas_interior_architecture_Menu> dataa;
            try
            {
                dataa = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_interior_architecture_Menu>>("intdesignmenu", HttpMethod.Post, parameters);
            }
            catch (Exception)
            {
                // Any API failure is treated as an empty result, so the sample menu row is
                // removed.
                dataa = Enumerable.Empty<t_mas_interior_architecture_Menu>();
            }

            sampleMenuList = new List<t_mas_interior_architecture_Menu>();

            // Count() and ElementAt(i) are evaluated on the returned sequence at each step of the
            // loop.
            for (int i = 0; i < dataa.Count(); i++)
            {
                try
                {
                    // Copies the six fields into a new object. An exception on any row stops the
                    // loop and keeps the rows already copied.
                    t_mas_interior_architecture_Menu jtr = new t_mas_interior_architecture_Menu();

                    jtr.id = dataa.ElementAt(i).id;

                    jtr.contentID = dataa.ElementAt(i).contentID;

                    jtr.type = dataa.ElementAt(i).type;

                    jtr.services = dataa.ElementAt(i).services;

                    jtr.servicePriority = dataa.ElementAt(i).servicePriority;

                    jtr.serviceTitle = dataa.ElementAt(i).serviceTitle;

                    sampleMenuList.Add(jtr);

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

                // Touch down turns the row yellow. Touch up clears it, runs a loading task and
                // opens `eoSampleMenu` with the content ID, name and the "interiordesign" type.
                trSampleMenu.Touch += (sender, e) =>
                {

                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);

                        new loadingAsyncClass(this, "Loading..").Execute();

                        Intent _EO = new Intent();
                        _EO.SetClass(this, typeof(eoSampleMenu));
                        _EO.AddFlags(ActivityFlags.NewTask);
                        _EO.PutExtra("restrID", cID);
                        _EO.PutExtra("restrName", contentName);
                        _EO.PutExtra("eoType", "interiordesign");
                        this.StartActivity(_EO);
                    }
                };
            }
            else
            {
                // With no menu rows the row is taken out of the table passed in.
                tl.RemoveView(trSampleMenu);
            }
        }//chk EO menu method

        /// <summary>
        /// Applies the logo's file-name rule and screen-size rule to the ad banner. When the banner
        /// has no file name, both the image and the blank spacer row collapse to zero height
        /// instead.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {

            //TO RETRIEVE FILE NAME FROM PATH. FILENAME OUTPUT: 215397_3.jpg
            string bannerfileName = System.IO.Path.GetFileName(bannerPath);

            string bannerImageURL = "/images/AppInteriorDesign/" + bannerfileName;

            ImageView imgadbanner = FindViewById<ImageView>(Resource.Id.imgAdBanner);

            // A bare folder path means the listing has no banner file.
            if (bannerImageURL != "/images/AppInteriorDesign/")
            {
                //if true set the banner image in the row
                imgadbanner.SetUrlDrawable(splashActivity.fileServerURL + bannerImageURL);

                // Same sizing as the detail logo: 400 px on density below 1.5 at 700×950 px or
                // more, otherwise a 200 px cap.
                DisplayMetrics dm = Resources.DisplayMetrics;
                int widthInPx = dm.WidthPixels;
                int heightInPx = dm.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;

                if (displayDensity < 1.5 && (widthInPx >= 700 && heightInPx >= 950))
                {
                    imgadbanner.LayoutParameters.Height = 400;
                    imgadbanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgadbanner.SetMaxHeight(200);
                    imgadbanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

            }
            else if (bannerImageURL == "/images/AppInteriorDesign/")
            {
                //if true collapse the banner image and the blank row
                imgadbanner.LayoutParameters.Height = 0;


                // The spacer row is also set to zero height so no empty gap is left where the
                // banner was.
                TableRow trBannerBlank = FindViewById<TableRow>(Resource.Id.trBannerBlank);
                trBannerBlank.LayoutParameters.Height = 0;

            }



            // The click handler depends only on the link being non-empty, not on whether a banner
            // image was loaded.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                imgadbanner.Click += (e, o) =>
                {
                    Intent _brow1 = new Intent();

                    _brow1.SetClass(this, typeof(advtWebBrowser));
                    _brow1.AddFlags(ActivityFlags.NewTask);

                    _brow1.PutExtra("url", bannerLinkURL);
                    this.StartActivity(_brow1);
                };
            }
        }


        protected override void OnPause()
        {
            // Each lifecycle override calls the base method first, then forwards the matching call
            // to a new `resumeService`.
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

        protected override void OnResume()
        {
            base.OnResume();

            resumeService rs = new resumeService(this);
            rs.onResume();
        }

        public override void OnBackPressed()
        {
            // The base call finishes this activity. The code after it still runs and opens the
            // list screen.
            base.OnBackPressed();

            resumeService rs = new resumeService(this);
            rs.onBack();

            Intent _r = new Intent();
            // Resets the shared list paging counters to 0 so the list screen starts again from the
            // beginning.
            listCount.startCount = 0;
            listCount.endCount = 0;
            _r.SetClass(this, typeof(InteriorDesignList));
            _r.AddFlags(ActivityFlags.NewTask);
            _r.PutExtra("searchArea", "");
            // Passes back the same content type and title so the list screen shows the same
            // category, with empty search filters.
            _r.PutExtra("passcontentType", conType);
            _r.PutExtra("Heading", this.Title);
            _r.PutExtra("searchArea", "");
            _r.PutExtra("searchAlpha", "");
            this.StartActivity(_r);
        }
    }

    /// <summary>
    /// Data contract for the rows returned by the "intdesignmenu" API; each DataMember name gives
    /// the JSON key its property is read from.
    /// </summary>
    [DataContract(Name = "intdesignmenu")]
    public class t_mas_interior_architecture_Menu
    {
        /// <summary>
        /// Backing fields, so the string getters can replace null with an empty string.
        /// </summary>
        private int _contentID;
        private string _type, _services, _servicePriority, _serviceTitle;

        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "contentID")]
        public int contentID
        {
            get
            {
                return _contentID;
            }
            set { _contentID = value; }
        }

        [DataMember(Name = "type")]
        public string type
        {
            get
            {
                // Null or empty both give "", so readers of `type` never see null.
                if (string.IsNullOrEmpty(_type))
                    return "";
                else
                    return _type;
            }
            set { _type = value; }
        }

        [DataMember(Name = "services")]
        public string services
        {
            get
            {
                // Same rule as `type`: null or empty gives "".
                if (string.IsNullOrEmpty(_services))
                    return "";
                else
                    return _services;
            }
            set { _services = value; }
        }

        [DataMember(Name = "servicePriority")]
        public string servicePriority
        {
            get
            {
                // Same rule: null or empty gives "".
                if (string.IsNullOrEmpty(_servicePriority))
                    return "";
                else
                    return _servicePriority;
            }
            set { _servicePriority = value; }
        }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle
        {
            get
            {
                // Only null is checked here; an empty title is returned as is, which gives the
                // same "" result.
                if (_serviceTitle == null)
                    return "";
                else
                    return _serviceTitle;
            }
            set { _serviceTitle = value; }
        }
    }
}
