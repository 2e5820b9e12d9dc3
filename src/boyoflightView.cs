/*
 * Shows the detail screen for one airline entry, picked from the cached boyoflightList._bofList by
 * the "contentID" intent extra. OnCreate fills the text views, logo and ad banner, then wires
 * touch rows for calling, the website, offers, an online enquiry dialog and a sample menu, plus
 * the share and map buttons. A valid enquiry hands an HTML body to emailAsyncClass and stores a
 * reservation row through splashActivity.MobileService. chkMenu runs without being awaited: it
 * calls a custom API, rebuilds the static sampleMenuList, and then either wires or removes the
 * sample-menu row. Each lifecycle override forwards to a new resumeService instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using System.IO;
using System.Runtime.Serialization;
using UrlImageViewHelper;
using System.Text.RegularExpressions;
namespace mitaVo
{
    /// <summary>
    /// Locked to portrait, so the WidthPixels read in OnCreate is the screen's short side, and all
    /// button and dialog widths are derived from it.
    /// </summary>
    [Activity(Label = "Book Your Flight", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class boyoflightView : Activity
    {
        /// <summary>
        /// Indeterminate loading dialog, shown before the connectivity check; each branch of that
        /// check hides it again.
        /// </summary>
        ProgressDialog _progDialog;
        List<Airlines> AirlinesViewList;
        /// <summary>
        /// Static, and replaced with a new list on every chkMenu call rather than appended to, so
        /// it always reflects the latest API reply for the last viewed entry.
        /// </summary>
        public static List<T_MAS_Airlines_MENU> sampleMenuList;
        /// <summary>
        /// Holds the most recently created enquiry dialog; the SUBMIT handler and the validation
        /// alert reach it through this field to cancel it or show it again.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// The "contentID" extra; it is matched against AirLineorder, sent as compid to the menu
        /// API, and stored as ContentID with a reservation.
        /// </summary>
        private string cID;
        /// <summary>
        /// Set by chkMenu to true only when at least one menu item was copied; it decides whether
        /// the sample-menu row stays.
        /// </summary>
        private bool availSampleMenu;
        private List<GeneralReservation.General_RESERVATION> ReservList;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initialises the Mobile Services client platform before any call through
            // splashActivity.MobileService.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.tmplt_boyoflightview);
            // GetStringExtra returns null when the extra is absent, in which case no AirLineorder
            // string will match.
            cID = Intent.GetStringExtra("contentID");

            // The third argument makes the dialog indeterminate; it stays up until Hide is called
            // further down.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            (new resumeService(this)).onCreate();
            checkInternet ci = new checkInternet();
            // Everything in this branch loads remote images and calls services; without a usable
            // connection the screen only hides the spinner and shows the internet message.
            if (ci.isInetPerfect(this, Context.ConnectivityService))
            {
                #region "SampleMenu"

                TextView txtRestName = this.FindViewById<TextView>(Resource.Id.txtRestname);
                TextView txtRestAddress = this.FindViewById<TextView>(Resource.Id.txtRestAddress);
                TextView txtHour = this.FindViewById<TextView>(Resource.Id.txtHour);
                TextView txtDesc = this.FindViewById<TextView>(Resource.Id.txtrestDesc);
                TextView txtCapital = this.FindViewById<TextView>(Resource.Id.txtCap);
                TextView txtShowNearMe = this.FindViewById<TextView>(Resource.Id.txtshownearme);
                TextView txtDistance = this.FindViewById<TextView>(Resource.Id.txtDistance);
                TextView txtwebsiteURL = this.FindViewById<TextView>(Resource.Id.txtwebSite);

                // Keeps only entries whose AirLineorder text equals cID and which are both
                // verified and flagged for mobile clients.
                AirlinesViewList = (from x in boyoflightList._bofList
                                    where (x.AirLineorder.ToString() == cID && x.Isverified == true && x.IsMobClient == true)
                                    select x).ToList();

                // Takes the first match, so the filtered list must hold at least one entry for
                // cID.
                Airlines tmr = AirlinesViewList[0];
                adBannerHandler chkAD = new adBannerHandler();
                txtRestName.Text = chkAD.stripADTxt(tmr.AirLineTitle);
                // Appends the cleaned title to the text the layout already gives this view; for
                // example, layout text "X" becomes "X Title".
                txtCapital.Text = txtCapital.Text + " " + txtRestName.Text;
                txtCapital.SetTextColor(Constants.telNoBackColor);
                txtShowNearMe.SetTextColor(Constants.telNoBackColor);
                txtDistance.Text = chkAD.stripTags(tmr.contentArea);
                txtRestAddress.Text = chkAD.stripTags(tmr.AitLineLocation);
                String castcon = "";

                // The hours text goes through castconvert first and stripTags second before it is
                // displayed.
                castcon = chkAD.castconvert(tmr.contentHours);
                castcon = chkAD.stripTags(castcon);
                txtHour.Text = castcon;
                txtDesc.Text = chkAD.stripTags(tmr.AirLineDesc);
                // Keeps only the file name of the logo path and re-roots it under the logo folder;
                // for example, "uploads/abc.png" becomes "/images/AppAirlineLogo/abc.png".
                String result = System.IO.Path.GetFileName(tmr.AirLineLogo);
                String img = "/images/AppAirlineLogo/" + result;
                ImageView restLogo = this.FindViewById<ImageView>(Resource.Id.restLogo);
                // An empty or null file name leaves just the folder prefix, and that case loads
                // the generic detail icon instead.
                if (img != "/images/AppAirlineLogo/")
                {
                    restLogo.SetUrlDrawable(splashActivity.fileServerURL + img);
                }
                else if (img == "/images/AppAirlineLogo/")
                {
                    restLogo.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }
                txtwebsiteURL.Text = tmr.contentweb;
                DisplayMetrics metrics = Resources.DisplayMetrics;
                float displayDensity = Resources.DisplayMetrics.Density;
                int heightInPx = metrics.HeightPixels;
                int widthInPx = metrics.WidthPixels;
                // Screens with density below 1.5 and at least 700×950 px get a fixed 400 px logo
                // height; all others are capped at 200 px. For example, density 1.0 at 800×1280
                // gives 400, while density 2.0 at 1080×1920 is capped at 200.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    restLogo.LayoutParameters.Height = 400;
                    restLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    restLogo.SetMaxHeight(200);
                    restLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                // Fills or collapses the big banner from the entry's ad image and link before the
                // action rows are wired.
                showAdBanner(tmr.Adimage, tmr.AdvtImage_Link);
                TableRow trPhone = this.FindViewById<TableRow>(Resource.Id.trphone);
                trPhone.SetBackgroundColor(Constants.callBackColor);

                // Each action row uses the same pattern: Down highlights the row, while Up
                // restores its colour and performs the action; no other motion actions are
                // handled.
                trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        // ActionView on a tel: URI opens the dialer with the number filled in
                        // rather than placing the call directly.
                        Android.Net.Uri u = Android.Net.Uri.Parse("tel:" + tmr.contentTelno);
                        Intent dialintent = new Intent(Intent.ActionView, u);
                        StartActivity(dialintent);

                    }
                };

                TableLayout tl = this.FindViewById<TableLayout>(Resource.Id.tableMNThours);
                TableRow trwebsite = this.FindViewById<TableRow>(Resource.Id.trwebsite);
                // With no website, the row is removed from tl, the table that also holds the
                // enquiry and sample-menu rows.
                if (txtwebsiteURL.Text == "" || txtwebsiteURL.Text == null)
                {
                    tl.RemoveView(trwebsite);
                }
                else
                {
                    // The view text is cleared once the check is done; the touch handler reads the
                    // address from tmr.contentweb, not from the view.
                    txtwebsiteURL.Text = "";
                    trwebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent openWeb = new Intent();
                            openWeb.SetClass(this, typeof(advtWebBrowser));
                            openWeb.AddFlags(ActivityFlags.NewTask);
                            openWeb.PutExtra("url", tmr.contentweb);
                            StartActivity(openWeb);

                        }
                    };
                }

                // The offers row is always wired; it opens AirLineContact in the in-app browser
                // activity.
                TableRow troffers = this.FindViewById<TableRow>(Resource.Id.troffers);

                troffers.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        troffers.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        troffers.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent openWeb = new Intent();
                        openWeb.SetClass(this, typeof(advtWebBrowser));
                        openWeb.AddFlags(ActivityFlags.NewTask);
                        openWeb.PutExtra("url", tmr.AirLineContact);
                        StartActivity(openWeb);
                    }
                };

                TableRow trOnlineEnquiry = this.FindViewById<TableRow>(Resource.Id.tronlineEnquiry);
                string email = tmr.contentEmail;
                // Only an exactly empty contentEmail removes the enquiry row; any other value,
                // including the recipient for the enquiry email, keeps it.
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
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            // Each Up inflates a fresh layout, so every enquiry starts with empty
                            // fields and new spinner adapters.
                            View layout = LayoutInflater.Inflate(Resource.Layout.tmplt_enquiry, null);
                            LinearLayout tmplt_enquiry_LL = layout.FindViewById<LinearLayout>(Resource.Id.tmplt_enquiry_LL);
                            // Integer division runs before the multiply, so the width snaps to
                            // whole hundreds of pixels: 1080 gives 10 × 80 = 800, and so does
                            // 1099. The +0.5f is then dropped by the int cast.
                            tmplt_enquiry_LL.LayoutParameters.Width = (int)((widthInPx / 100) * 80 + 0.5f);

                            EditText txtFirstName = layout.FindViewById<EditText>(Resource.Id.enquiryname);
                            EditText txtPhone = layout.FindViewById<EditText>(Resource.Id.enquiryphone);
                            EditText txtEmail = layout.FindViewById<EditText>(Resource.Id.enquiryemail);
                            DatePicker calendar = layout.FindViewById<DatePicker>(Resource.Id.calendar);
                            Spinner ddlday = layout.FindViewById<Spinner>(Resource.Id.day);
                            EditText txtcomments = layout.FindViewById<EditText>(Resource.Id.comments);
                            Spinner ddlTime = layout.FindViewById<Spinner>(Resource.Id.resInTime);

                            // There are 27 half-hour slots from 08:00 AM to 09:00 PM; the selected
                            // slot text becomes resTime.
                            string[] timeRes = new string[] { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30 PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM" };
                            ArrayAdapter<String> adpTime = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, timeRes);
                            ddlTime.Adapter = adpTime;
                            ddlTime.Prompt = "Time";

                            // Day names start with Sunday; the selected name is passed on as
                            // resDate.
                            string[] dayres = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
                            ArrayAdapter<String> adpday = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, dayres);
                            ddlday.Adapter = adpday;
                            ddlday.Prompt = "Day";

                            // The validation flags are captured by the SUBMIT delegate and set
                            // again on every press.
                            bool validFirstName = false,
                                validPhone = false, validEmail = false;

                            builder.SetPositiveButton("SUBMIT", delegate
                            {
                                // The HTML body is built before validation. Typed fields are
                                // HTML-encoded, while spinner selections are inserted as they are
                                // because they come from the fixed arrays above.
                                string cust_details = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                    "<tr><td colspan='2' align='left'></td></tr>" +
                                    "<tr><td colspan='2' align='left'>Book Your Flight Enquiry through dalteren.com.</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr>" +
                                    "</table>";
                                // Collects every failed check so that one alert lists them all;
                                // for example, an empty name and phone give "Name is required" and
                                // "Phone is required" on separate lines.
                                string str_message = "";
                                if ((txtFirstName.Text.Length != 0))
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    validFirstName = false;
                                    str_message += "Name is required\r\n";
                                }

                                if ((txtPhone.Text.Length != 0))
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    validPhone = false;
                                    str_message += "Phone is required\r\n";
                                }

                                if ((txtEmail.Text.Length != 0))
                                {
                                    bool mailvalid = Regex.Match(txtEmail.Text, "^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$").Success;
                                    if (mailvalid == false)
                                    {
                                        validEmail = false;
                                        str_message += "Invalid Email Address\r\n";
                                    }
                                    else
                                    {
                                        validEmail = true;
                                    }
                                }
                                else
                                {
                                    validEmail = false;
                                    str_message += "Email is required\r\n";
                                }

                                if (validFirstName && validPhone && validEmail)
                                {
                                    // Passes contentEmail as the recipient, "Enquiry from" plus
                                    // the name as the subject, the HTML body, the two status
                                    // texts, and the customer's email and name with the airline
                                    // name.
                                    emailAsyncClass eac = new emailAsyncClass(this, email, "Enquiry from " + txtFirstName.Text, cust_details,
                                     "Sent!", "Sending..",
                                     txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text, "", "");

                                    // Argument order matters: the day name fills resDate and the
                                    // time slot fills resTime.
                                    insertReservation(cID, txtRestName.Text, email, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());

                                    // This call is only reached after both the email details and
                                    // the reservation have been handed off.
                                    dialog.Cancel();
                                }
                                else
                                {
                                    // AlertDialog buttons dismiss their dialog after the click, so
                                    // on failure the same enquiry dialog is shown again with its
                                    // typed text intact, and the error alert's OK shows it once
                                    // more.
                                    AlertDialog.Builder builder1 = new AlertDialog.Builder(this);
                                    builder1.SetPositiveButton("OK", delegate { dialog.Show(); })
                                            .SetMessage(str_message + "\r\nUnable to send.")
                                            .Show();
                                    dialog.Show();
                                }
                            })
                                     .SetNegativeButton("CANCEL", delegate { });
                            builder.SetTitle("ONLINE ENQUIRY");
                            builder.SetView(layout);
                            dialog = builder.Create();
                            dialog.Show();
                        }

                    };
                }

                // Not awaited: OnCreate carries on, and the sample-menu row is wired or removed
                // only once the API reply arrives.
                chkMenu(tl, txtRestName.Text);

                // Looks up the same table as tl; the distance row is removed from it below.
                TableLayout tableMNThours = this.FindViewById<TableLayout>(Resource.Id.tableMNThours);
                TableRow tr_lay_sample_menu = this.FindViewById<TableRow>(Resource.Id.lay_sample_menu);

                Button btnbook = this.FindViewById<Button>(Resource.Id.btnbook);
                Button btnshare = this.FindViewById<Button>(Resource.Id.btnshare);
                // The two buttons split the width, less 15 px each; for example, 720 px gives 345
                // px per button.
                int buttonwidth = widthInPx / 2 - 15;
                gradientBG YGB = new gradientBG();
                btnbook.SetBackgroundDrawable(YGB.getGradienBGCurved("#e5e5e5", "#d4d4d4", YGB.ToPBottom, 10.0f));
                btnshare.SetBackgroundDrawable(YGB.getGradienBGCurved("#e5e5e5", "#d4d4d4", YGB.ToPBottom, 10.0f));
                btnshare.LayoutParameters.Width = buttonwidth;
                btnbook.LayoutParameters.Width = buttonwidth;

                // When intDistance returns 1111, the lay_sample_menu row is removed; otherwise
                // that row shows the strDistance text.
                calculateDistance CD = new calculateDistance(tmr.locLat, tmr.locLong);
                if (CD.intDistance() == 1111)
                {
                    tableMNThours.RemoveView(tr_lay_sample_menu);
                }
                else
                {
                    TextView lay_Distance = this.FindViewById<TextView>(Resource.Id.trDistance);
                    lay_Distance.SetText(CD.strDistance(), TextView.BufferType.Normal);

                }

                // Each click builds a new share dialog and attaches new handlers to its freshly
                // inflated views.
                btnshare.Click += delegate
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    View layout = LayoutInflater.Inflate(Resource.Layout.tmplt_sharing, null);
                    TextView txtEmail = layout.FindViewById<TextView>(Resource.Id.txtEmail);
                    TextView txtWhatsApp = layout.FindViewById<TextView>(Resource.Id.txtWhatsApp);
                    TextView txtfacebook = layout.FindViewById<TextView>(Resource.Id.txtfacebook);
                    TextView txttwitter = layout.FindViewById<TextView>(Resource.Id.txttwitter);
                    // The on-screen logo view, which was loaded earlier, is what the email share
                    // receives along with the title.
                    ImageView imgCheckout = this.FindViewById<ImageView>(Resource.Id.restLogo);
                    string nameCheckout = tmr.AirLineTitle;
                    shareController sc = new shareController();
                    txtfacebook.Click += delegate
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    txttwitter.Click += delegate
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    txtEmail.Click += delegate
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    txtWhatsApp.Click += delegate
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };
                    builder.SetView(layout);
                    builder.Show();
                };

                btnbook.Click += delegate
                {
                    // When availMap is false, the button only shows a message and mapView is never
                    // started.
                    if (CD.availMap() == false)
                    {
                        new AlertDialog.Builder(this).SetPositiveButton("OK", delegate { })
                                        .SetMessage("Sorry! Map currently not available.").Show();
                    }
                    else
                    {
                        string txtD = FindViewById<TextView>(Resource.Id.txtRestname).Text;
                        // Coordinates and title reach mapView through its static fields, which
                        // must be set before StartActivity.
                        mapView.nlati = tmr.locLat;
                        mapView.nlongi = tmr.locLong;
                        mapView.mapName = txtD;
                        StartActivity(typeof(mapView));
                    }
                }
                    ;
                // The spinner is hidden here, possibly before chkMenu's API call has completed.
                _progDialog.Hide();
                #endregion
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }

        }

        /// <summary>
        /// Declared async void and called without await, so the enquiry flow never waits on it and
        /// cannot observe its outcome.
        /// </summary>
        private async void insertReservation(String restid, String restName, String restEmail, String cusFirstName, String cusEmail, String cusPhone, String resDate, String resTime)
        {
            // ContentHead is fixed to "Book Your Flight", which tags the row's section; resDate
            // and resTime hold a day name and a time slot, not a calendar date.
            GeneralReservation.General_RESERVATION gr = new GeneralReservation.General_RESERVATION
            {
                ContentHead = "Book Your Flight",
                ContentID = restid,
                ContentName = restName,
                ContentEmail = restEmail,
                cusFirstName = cusFirstName,
                cusEmail = cusEmail,
                cusPhone = cusPhone,
                resDate = resDate,
                resTime = resTime
            };
            // Any exception from the insert is caught and discarded, so no error reaches the user
            // whether or not the row was stored.
            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(gr);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds sampleMenuList from the menu API and then keeps and wires the sample-menu row,
        /// or removes it from tl when no items came back.
        /// </summary>
        private async void chkMenu(TableLayout tl, string restrName)
        {
            // The body tells the API which section and which entry (cID) the menu is for.
            Dictionary<string, string> parameters = new Dictionary<string, string>() {
                                    { "section", "book your flight" },
                                    { "compid", cID },
                                };
            IEnumerable<T_MAS_Airlines_MENU_json> result;
            try
            {
                // POST to the custom API; the reply is deserialised into the DataContract type
                // declared below.
                result = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_Airlines_MENU_json>>("samplemenuapiairlinetravelrent", HttpMethod.Post, parameters);
            }
            catch (Exception)
            {
                // Any call failure is treated as an empty menu, which leads to the row being
                // removed.
                result = new List<T_MAS_Airlines_MENU_json>();
            }
            sampleMenuList = new List<T_MAS_Airlines_MENU>();
            // Copies each reply item into the plain menu type; the first item that throws ends the
            // loop, and earlier items are kept.
            for (int i = 0; i < result.Count(); i++)
            {
                try
                {
                    T_MAS_Airlines_MENU menuItem = new T_MAS_Airlines_MENU();
                    T_MAS_Airlines_MENU_json source = result.ElementAt(i);
                    menuItem.id = source.id;
                    menuItem.contentID = source.contentID;
                    menuItem.type = source.type;
                    menuItem.services = source.services;
                    menuItem.servicePriority = source.servicePriority;
                    menuItem.serviceTitle = source.serviceTitle;
                    sampleMenuList.Add(menuItem);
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

            // This row is part of tl, which is why the empty case removes it from there.
            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.trsamplemenu);
            if (availSampleMenu == true)
            {
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent sampleMenuView = new Intent();
                        // A loading indicator is started before the eoSampleMenu activity is
                        // launched.
                        new loadingAsyncClass(this, "Loading..").Execute();
                        sampleMenuView.SetClass(this, typeof(eoSampleMenu));
                        sampleMenuView.AddFlags(ActivityFlags.NewTask);
                        // The entry id, the display name and the section text go as extras,
                        // mirroring the parameters sent to the API.
                        sampleMenuView.PutExtra("restrID", cID);
                        sampleMenuView.PutExtra("restrName", restrName);
                        sampleMenuView.PutExtra("eoType", "book your flight");
                        this.StartActivity(sampleMenuView);
                    }
                };
            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Shows the ad banner from the file name of bannerPath, or collapses the banner when there
        /// is no file name, and makes it open bannerLinkURL when a link is given.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {

            String result = System.IO.Path.GetFileName(bannerPath);
            String imgBigbanner = "/images/AppAirlineLogo/" + result;
            ImageView imgBigBanner = FindViewById<ImageView>(Resource.Id.imgBigBanner);
            // The same prefix rule as the logo applies: a missing file name leaves just the
            // folder, and then both the image and its container get zero height.
            if (imgBigbanner != "/images/AppAirlineLogo/")
            {
                imgBigBanner.SetUrlDrawable(splashActivity.fileServerURL + imgBigbanner);
                DisplayMetrics metrics = Resources.DisplayMetrics;
                int heightInPx = metrics.HeightPixels;
                int widthInPx = metrics.WidthPixels;
                float displayDensity = Resources.DisplayMetrics.Density;
                // Uses the same density and size thresholds as the logo: a fixed 400 px on large
                // low-density screens, otherwise a 200 px cap.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    imgBigBanner.LayoutParameters.Height = 400;
                    imgBigBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgBigBanner.SetMaxHeight(200);
                    imgBigBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (imgBigbanner == "/images/AppAirlineLogo/")
            {
                imgBigBanner.LayoutParameters.Height = 0;
                View lay_imgBigBanner = FindViewById(Resource.Id.adBigBannerLayout);
                lay_imgBigBanner.LayoutParameters.Height = 0;
            }

            // The click handler is attached only when a link is present, independent of whether an
            // image was found.
            if (String.IsNullOrEmpty(bannerLinkURL) == false)
            {
                imgBigBanner.Click += delegate
                {
                    Intent openWeb = new Intent();
                    openWeb.SetClass(this, typeof(advtWebBrowser));
                    openWeb.AddFlags(ActivityFlags.NewTask);
                    openWeb.PutExtra("url", bannerLinkURL);
                    StartActivity(openWeb);
                };

            }
        }
        protected override void OnPause()
        {
            // Lifecycle calls go to the base class first and then to a new resumeService instance.
            base.OnPause();
            (new resumeService(this)).onPause();
        }
        protected override void OnResume()
        {
            base.OnResume();
            (new resumeService(this)).onResume();
        }
        public override void OnBackPressed()
        {
            // After the base back handling, a new list screen is started explicitly instead of
            // relying on the back stack alone.
            base.OnBackPressed();
            new resumeService(this).onBack();
            Intent intentRestaurant = new Intent();
            // Resets the list's paging counters so the relaunched list starts from the beginning.
            listCount.startCount = 0;
            listCount.endCount = 0;
            intentRestaurant.SetClass(this, typeof(boyoflightList));
            // Empty area, cuisine and letter extras relaunch the list with no search filter
            // applied.
            intentRestaurant.PutExtra("searchArea", "");
            intentRestaurant.PutExtra("searchCuisine", "");
            intentRestaurant.PutExtra("searchAlpha", "");
            this.StartActivity(intentRestaurant);
        }
        protected override void OnStop()
        {
            // Forwards onStop in the same way as the pause and resume overrides.
            base.OnStop();
            (new resumeService(this)).onStop();
        }
    }

    /// <summary>
    /// Plain copy target for menu items; chkMenu fills one per API item and adds it to
    /// sampleMenuList.
    /// </summary>
    public class T_MAS_Airlines_MENU
    {
        public string id { get; set; }
        public string contentID { get; set; }
        public string type { get; set; }
        public string services { get; set; }
        /// <summary>
        /// Integer priority copied unchanged from the API item.
        /// </summary>
        public int servicePriority { get; set; }
        public string serviceTitle { get; set; }
    }

    /// <summary>
    /// DataMember names fix the JSON keys read from the samplemenuapiairlinetravelrent reply, so
    /// renaming a property does not change the key it binds to.
    /// </summary>
    [DataContract(Name = "samplemenuapiairlinetravelrent")]
    public class T_MAS_Airlines_MENU_json
    {
        [DataMember(Name = "id")]
        public string id { get; set; }
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }
        [DataMember(Name = "type")]
        public string type { get; set; }
        [DataMember(Name = "services")]
        public string services { get; set; }
        /// <summary>
        /// A non-integer value here fails deserialisation of the reply, which chkMenu turns into an
        /// empty menu.
        /// </summary>
        [DataMember(Name = "servicePriority")]
        public int servicePriority { get; set; }
        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }
    }

}
