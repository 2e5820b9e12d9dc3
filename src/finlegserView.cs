/*
 * Shows the detail screen for one financial or legal services listing, picked by the content ID
 * and type passed in the intent. It fills the text fields, logo and ad banner, and sets up
 * tappable rows for calling, opening the website, sending an enquiry, viewing the sample menu,
 * opening a map and sharing. OnCreate looks up the listing in the static list held by
 * finlegserList and uses the first match; nothing is loaded unless the connectivity check passes.
 * chkMenu asynchronously calls a mobile-service API to fill the static sampleMenuList, then either
 * wires up the sample-menu row or removes it. insertReservation stores each valid enquiry in a
 * mobile-service table, alongside the emailAsyncClass built for it. Lifecycle overrides pass
 * through to a fresh resumeService each time, and Back reopens the list screen with its counters
 * reset.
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
using UrlImageViewHelper;
using System.IO;
using System.Net.Mail;
using System.Drawing;
using System.Text.RegularExpressions;
//azure insert code
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
//azure insert code
using Android.Graphics.Drawables;
using System.Collections;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace mitaVo
{
    /// <summary>
    /// Locked to portrait with an empty label; the visible title is set from the Heading extra in
    /// OnCreate.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class finlegserView : Activity
    {
        /// <summary>
        /// Shown at the start of OnCreate and hidden at the end of both the online and offline
        /// branches, so it never stays on screen after setup.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Every listing that matches this screen's content ID, type, verified flag and
        /// mobile-client flag; only the element at index 0 is used.
        /// </summary>
        List<Financial_Legal_Services> finLegViewList;
        /// <summary>
        /// Public static, so it outlives this activity instance and other classes can see it;
        /// chkMenu replaces it with a new list each time its API call succeeds.
        /// </summary>
        public static List<T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU> sampleMenuList;
        /// <summary>
        /// Kept as a field so the SUBMIT handler, which runs after Create, can cancel the enquiry
        /// form or show it again.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Content ID string from the intent; it is used to filter the list, as an API parameter
        /// and in the stored reservation.
        /// </summary>
        string cID;
        bool availSampleMenu = false;
        /// <summary>
        /// The listing's email address, used as the enquiry recipient; inside the check-in handler
        /// a local Button named email hides this field.
        /// </summary>
        string email;
        string conType, Heading;
        /// <summary>
        /// Reads the intent extras, shows a spinner, and only populates the screen and attaches its
        /// handlers when the connectivity check succeeds; otherwise it hides the spinner and shows
        /// the no-internet message.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initializes the Azure Mobile Services platform layer before this activity makes any
            // MobileService calls.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.finlegserView);
            // Extras are read as strings; a missing extra yields null, which then matches no
            // listing in the filter below.
            cID = this.Intent.GetStringExtra("contentID");
            conType = this.Intent.GetStringExtra("passcontentType");
            Heading = this.Intent.GetStringExtra("Heading");
            this.Title = Heading;
            actionBarHandler abh = new actionBarHandler(this);
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            resumeService resume = new resumeService(this);
            resume.onCreate();
            bool isPerfectInet;
            checkInternet ci;
            ci = new checkInternet();
            isPerfectInet = ci.isInetPerfect(this, ConnectivityService);
            if (isPerfectInet)
            {
                TextView txtRestName = FindViewById<TextView>(Resource.Id.txtRestName);

                TextView txtLocationDesc = FindViewById<TextView>(Resource.Id.txtLocationDesc);
                TextView txtHoursDesc = FindViewById<TextView>(Resource.Id.txtHoursDesc);
                TextView txtInfoDesc = FindViewById<TextView>(Resource.Id.txtInfoDesc);
                TextView txttelNo = FindViewById<TextView>(Resource.Id.txttelNo);
                TextView txtArea = FindViewById<TextView>(Resource.Id.txtArea);
                TextView txtAvgPrice = FindViewById<TextView>(Resource.Id.txtAvgPrice);
                TextView txtWebsite = FindViewById<TextView>(Resource.Id.txtWebsite);
                // contentId is converted to a string so it can be compared with the cID extra; all
                // four conditions must hold for a listing to be kept.
                finLegViewList = finlegserList._flList.Where(x => x.contentId.ToString() == cID &&
                    x.IsVerified == true &&
                    x.IsMobClient == true && x.contentType == conType).ToList();

                // If the filter matched nothing, this index throws, so the caller must pass an ID
                // and type that exist in the loaded list.
                Financial_Legal_Services tmr = finLegViewList[0];
                adBannerHandler abhh = new adBannerHandler();
                txtRestName.Text = abhh.stripADTxt(tmr.contentName);
                // Appends the stripped listing name to the phone row's existing label text instead
                // of replacing it.
                txttelNo.Text = txttelNo.Text + " " + txtRestName.Text;
                txttelNo.SetTextColor(Constants.telNoBackColor);
                txtArea.SetTextColor(Constants.telNoBackColor);
                // The field named for average price shows the listing's area text after tags are
                // stripped.
                txtAvgPrice.Text = abhh.stripTags(tmr.contentArea);
                // The website is assigned here so the empty check further down can decide whether
                // to keep the website row; the text is cleared again once the row is kept.
                txtWebsite.Text = tmr.contentWebsite;
                txtLocationDesc.Text = abhh.stripTags(tmr.contentLocation);
                string checkHrs = "";
                // Hours go through castconvert first and then stripTags; the tag stripping runs on
                // the converted string.
                checkHrs = abhh.castconvert(tmr.contentHours);
                checkHrs = abhh.stripTags(checkHrs);
                txtHoursDesc.Text = checkHrs;
                txtInfoDesc.Text = abhh.stripTags(tmr.contentDescription);
                email = tmr.contentEmail;

                // GetFileName keeps only the last path segment, so "logos/abc.png" becomes
                // "abc.png" and the path below becomes "/images/AppFinancialServices/abc.png"; a
                // null or empty URL leaves just the bare folder.
                string file_name = Path.GetFileName(tmr.contentImageLogoURL);

                string file_path = "/images/AppFinancialServices/" + file_name;
                ImageView iv = FindViewById<ImageView>(Resource.Id.img);
               

                // A path equal to the bare folder means there was no logo file name, so the
                // default detail icon is loaded from the file server instead.
                if (file_path != "/images/AppFinancialServices/")
                {
                    iv.SetUrlDrawable(splashActivity.fileServerURL + file_path);

                }
                else if (file_path == "/images/AppFinancialServices/")
                {
                    iv.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                DisplayMetrics metrics = Resources.DisplayMetrics;
              
                int  widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;
                // Only low-density screens (below 1.5) of at least 700x950 pixels get a fixed 400
                // px image height; for example, density 1.0 at 800x1280 gets 400, while density
                // 2.0 at any size is capped at 200.
                if (displayDensity<1.5 && widthInPx>=700 && heightInPx >=950)
               {
                    iv.LayoutParameters.Height= 400;
                    iv.SetScaleType(ImageView.ScaleType.CenterCrop);
               }
                else
                {
                    iv.SetMaxHeight(200);
                    iv.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                // The banner has its own path check and sizing rules; see showAdBanner.
                showAdBanner(tmr.adimage,tmr.Advtimage_link);
        
                TableRow trWeb, trPhone,trTime;
           
                trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // Down turns the row green, and Up restores the call color and opens the dialer
                // with the listing's number through an ActionView tel: URI, which shows the number
                // instead of placing the call directly.
                trPhone.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                    }

                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        Android.Net.Uri call = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                        Intent callIntent = new Intent(Intent.ActionView, call);
                        StartActivity(callIntent);
                    }
                };


                TableLayout tl1;
                tl1 = FindViewById<TableLayout>(Resource.Id.tableLayout2);
                trWeb = FindViewById<TableRow>(Resource.Id.trWeb);
                // With no website the row is removed from the table; otherwise the URL text is
                // cleared so the row shows only its label, and tapping opens the URL in
                // advtWebBrowser.
                if (txtWebsite.Text == "" || txtWebsite.Text == null)
                {
                    tl1.RemoveView(trWeb);

                }
                else
                {
                    txtWebsite.Text = "";
                    trWeb.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trWeb.SetBackgroundColor(Android.Graphics.Color.Green);
                        }

                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trWeb.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent newIntent = new Intent();
                            newIntent.SetClass(this, typeof(advtWebBrowser));
                            // The NewTask flag lets the browser activity start outside this
                            // activity's task.
                            newIntent.AddFlags(ActivityFlags.NewTask);
                           
                            newIntent.PutExtra("url", tmr.contentWebsite);
                            StartActivity(newIntent);
                        }
                    };
                   
                }
                // chkMenu is async void and is not awaited, so OnCreate finishes while the API
                // call runs; the sample-menu row is wired up or removed later, when the call
                // returns.
                chkMenu(tl1, txtRestName.Text);
                trTime = FindViewById<TableRow>(Resource.Id.trTime);
                // Tapping the hours row builds a new enquiry dialog with a new inflated view each
                // time, so its fields always start empty.
                trTime.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trTime.SetBackgroundColor(Android.Graphics.Color.Green);
                    }

                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trTime.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        View dialogView = LayoutInflater.Inflate(Resource.Layout.DialogReservation, null);
                        LinearLayout ta;
                        EditText txtFirstName, txtPhone, txtEmail;
                        DatePicker myDatePicker;
                        Spinner ddlTime, ddlDay;
                        ta = dialogView.FindViewById<LinearLayout>(Resource.Id.lin);

                        // Sets the form width to about 80 % of the screen; integer division runs
                        // first, so 1080 px gives (1080/100)*80 = 800 and 1079 px also gives 800.
                        ta.LayoutParameters.Width = (int)(((widthInPx / 100) * 80) + 0.5f);

                        txtFirstName = dialogView.FindViewById<EditText>(Resource.Id.txtFirstName);
                        txtPhone = dialogView.FindViewById<EditText>(Resource.Id.txtPhone);
                        txtEmail = dialogView.FindViewById<EditText>(Resource.Id.txtEmail);
                        myDatePicker = dialogView.FindViewById<DatePicker>(Resource.Id.myDatePicker);
                        ddlTime = dialogView.FindViewById<Spinner>(Resource.Id.ddlTime);
                        ddlDay = dialogView.FindViewById<Spinner>(Resource.Id.ddlDay);
                        // 27 half-hour slots from 08:00 AM to 09:00 PM; the chosen text is copied
                        // into the email body and stored as resTime.
                        string[] items = new string[]{ "08:00 AM","08:30 AM","09:00 AM","09:30 AM","10:00 AM",
                                                        "10:30 AM","11:00 AM","11:30 AM","12:00 PM","12:30 PM",
                                                        "01:00 PM","01:30PM","02:00 PM","02:30 PM","03:00 PM",
                                                        "03:30 PM","04:00 PM","04:30 PM","05:00 PM","05:30 PM",
                                                        "06:00 PM","06:30 PM","07:00 PM","07:30 PM","08:00 PM",
                                                        "08:30 PM","09:00 PM"};
                        ArrayAdapter<String> adapter = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, items);
                        ddlTime.Adapter = adapter;
                        ddlTime.Prompt = "Time";
                        // Day names are stored as resDate, so a reservation records a weekday, not
                        // a calendar date.
                        string[] itemsDay = new string[]{ "Sunday", "Monday", "Tuesday", "Wednesday",
                                                        "Thursday", "Friday", "Saturday"};
                        ArrayAdapter<String> adapterDay = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, itemsDay);
                        ddlDay.Adapter = adapterDay;
                        ddlDay.Prompt = "Day";
                        // Captured by the SUBMIT handler, which sets each one when its field
                        // passes its check.
                        bool validFirstName = false, validPhone = false, validEmail = false;

                        alert.SetPositiveButton("SUBMIT", (senderAlert, args) =>
                        {
                            string strMessageBody;
                            // The HTML body is built before validation; typed fields are
                            // HTML-encoded, while the spinner values come from the fixed arrays
                            // above and are inserted as they are.
                            strMessageBody = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                    "<tr>" +
                                    "<td colspan='2' align='left'></td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td colspan='2' align='left'>Contact Us</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td colspan='2' align='left'></td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td align='left' style='font-weight:bold;'>Name:&nbsp;</td>" +
                                    "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) +"</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td align='left' style='font-weight:bold;'>Email:&nbsp;</td>" +
                                    "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) + "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td align='left' style='font-weight:bold;'>Phone:&nbsp;</td>" +
                                    "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text) + "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td align='left' style='font-weight:bold;'>Time:&nbsp;</td>" +
                                    "<td align='left'>" + ddlTime.SelectedItem.ToString() + "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "<td align='left' style='font-weight:bold;'>Day:&nbsp;</td>" +
                                    "<td align='left'>" + ddlDay.SelectedItem.ToString() + "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                    "</table>";

                            // Collects one CRLF-terminated message per failed field, for display
                            // in the error box.
                            string strFailedFields = "";

                            if (txtFirstName.Text.Length != 0)
                            { 
                                validFirstName = true;
                               
                            }
                            else 
                            {
                                strFailedFields += "Name is required\r\n";
                            }

                            if (txtPhone.Text.Length != 0)
                            {
                                validPhone = true;
                            }
                            else
                            {
                                strFailedFields += "Phone is required\r\n";
                            }

                            if (txtEmail.Text.Length != 0)
                            {
                                Regex regex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                if (regex.Match(txtEmail.Text).Success)
                                {
                                    validEmail = true;
                                }
                                else
                                {
                                    validEmail = false;
                                    strFailedFields += "Invalid Email Address\r\n";
                                }
                            }
                            else
                            {
                                strFailedFields += "Email is required\r\n";
                            }

                            // The non-short-circuit & evaluates all three flags; the result is the
                            // same as with &&.
                            if ((validFirstName) & (validPhone) & (validEmail))
                            {
                                // Built with the listing email as recipient, a subject of "Contact
                                // Us" plus the name, the HTML body, status texts and the sender's
                                // own email; the instance is not stored.
                                emailAsyncClass eac = new emailAsyncClass(this, email, "Contact Us" + txtFirstName.Text + " ", 
                                strMessageBody, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", 
txtFirstName.Text, txtRestName.Text, "", "");
                                // Not awaited; the reservation insert runs in the background, and
                                // the dialog closes without waiting for its result.
                                insertReservation(conType, cID, txtRestName.Text, email, txtFirstName.Text, txtEmail.Text, txtPhone.Text,
                                    ddlDay.SelectedItem.ToString(),ddlTime.SelectedItem.ToString());

                                dialog.Cancel();
                            }
                            else 
                            { 
                                //show msg box failed field
                                AlertDialog.Builder alert1 = new AlertDialog.Builder(this);
                                alert1.SetPositiveButton("OK", (senderAlert1, args1) =>
                                {
                                    dialog.Show();
                                });
                                alert1.SetMessage(strFailedFields + "\r\nUnable to send.");
                                alert1.Show();
                                dialog.Show();
                                
                            }

                        });
                        // The empty handler still closes the dialog, because AlertDialog buttons
                        // dismiss by default.
                        alert.SetNegativeButton("CANCEL", (senderAlert, args) =>
                        {

                        });
                        alert.SetTitle("ONLINE ENQUIRY");
                        alert.SetView(dialogView);
                        // Stored in the field before Show so the SUBMIT handler can reach this
                        // instance.
                        dialog = alert.Create();
                        dialog.Show();
                    }
                };
                TableLayout tl;
                  tl = FindViewById<TableLayout>(Resource.Id.tableLayout2);
                TableRow trDistance;
                trDistance = FindViewById<TableRow>(Resource.Id.trDistance);
                Button checkIn, checkOut;
                checkIn = FindViewById<Button>(Resource.Id.checkIn);
                checkOut = FindViewById<Button>(Resource.Id.checkOut);

                // Each button takes half the screen width minus 15 px; for example, 1080 px gives
                // 525 px per button.
                int totWidth = (widthInPx / 2) - 15;
                GradientDrawable gsCheckIn, gsCheckOut;
                gradientBG setBg = new gradientBG();
                // Each button gets its own drawable instance, built with the same gray colors and
                // a 10f corner radius.
                gsCheckIn = setBg.getGradienBGCurved("#e5e5e5", "#d4d4d4", setBg.ToPBottom, 10f);
                gsCheckOut = setBg.getGradienBGCurved("#e5e5e5", "#d4d4d4", setBg.ToPBottom, 10f);
                checkIn.SetBackgroundDrawable(gsCheckIn);
                checkOut.SetBackgroundDrawable(gsCheckOut);
                checkOut.LayoutParameters.Width = totWidth;
                checkIn.LayoutParameters.Width = totWidth;
                calculateDistance cd = new calculateDistance(tmr.loclat, tmr.loclong);
                // When intDistance returns 1111 the distance row is removed; otherwise it shows
                // the text from strDistance.
                if (cd.intDistance() == 1111)
                {
                    tl.RemoveView(trDistance);
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.txtDistance).SetText(cd.strDistance(), TextView.BufferType.Normal);
                }
                // The coordinates and title are written to mapView's static fields before
                // StartActivity, so they are in place when the map screen reads them; when
                // availMap is false a message appears instead.
                checkOut.Click += (e, o) =>
                {
                    if (cd.availMap() == true)
                    {


                        string title1 = FindViewById<TextView>(Resource.Id.txtRestName).Text;
                        mapView.nlati = tmr.loclat;
                        mapView.nlongi = tmr.loclong;
                        mapView.mapName = title1;
                        StartActivity(typeof(mapView));
                    }
                    else 
                    { 
                        //show failed 
                        AlertDialog.Builder alert1 = new AlertDialog.Builder(this);
                        alert1.SetPositiveButton("OK", (senderAlert1, args1) =>
                        {
                        });
                        alert1.SetMessage("Sorry! Map currently not available.");
                        alert1.Show();
                    }

                };



                // Opens a share dialog whose Facebook and Twitter buttons only show "Coming Soon",
                // while the email and message buttons go through shareController.
                checkIn.Click += (e, o) =>
                {



                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    View dialogView = LayoutInflater.Inflate(Resource.Layout.dialog, null);
                    LinearLayout layout;
                    layout = dialogView.FindViewById<LinearLayout>(Resource.Id.linDialog);
                    Button email, messag, facebook, twitter;
                    facebook = dialogView.FindViewById<Button>(Resource.Id.facebookbtn);
                    twitter = dialogView.FindViewById<Button>(Resource.Id.twitterbtn);
                    email = dialogView.FindViewById<Button>(Resource.Id.emailbtn);
                    messag = dialogView.FindViewById<Button>(Resource.Id.messagebtn);

                    ImageView imgCheckout;
                    string nameCheckout;
                    
                    // The on-screen logo view is passed to shareinEmail together with the listing
                    // name.
                    imgCheckout = FindViewById<ImageView>(Resource.Id.img);
                    // Uses the raw contentName, not the name shown on screen after stripADTxt.
                    nameCheckout = tmr.contentName;
                    shareController sc = new shareController();


                    facebook.Click += (y, x) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    twitter.Click += (t, w) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    email.Click += (b, a) =>
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    messag.Click += (c, l) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };

                    alert.SetView(dialogView);
                    alert.Show();


                };
            // Hidden rather than dismissed, in both the online and offline branches.
            _progDialog.Hide();

            } else { _progDialog.Hide(); ci.showMsgInternet(this); };
        
        }
        /// <summary>
        /// async void, so callers cannot await it or see errors; it builds one record from the
        /// enquiry fields and inserts it into the General_RESERVATION table, and any exception is
        /// only written to the console.
        /// </summary>
        private async void insertReservation(string conType, string restid, string restName, string restEmail,string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime) 
        {
            // conType becomes ContentHead, and the selected weekday and time slot become resDate
            // and resTime.
            GeneralReservation.General_RESERVATION reservation = new GeneralReservation.General_RESERVATION { ContentHead = conType, ContentID = restid,ContentName = restName, ContentEmail = restEmail, cusFirstName = cusFirstName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, resTime = resTime };
            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(reservation);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Posts the section, content ID and type to the menu API, copies the results into
        /// sampleMenuList, then keeps the sample-menu row with a touch handler if any entries came
        /// back, or removes it from the table if none did.
        /// </summary>
        private async void chkMenu(TableLayout tl, string restrName)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("section", "FinLegServices");
            parameters.Add("compid", this.cID);
            // Single quotes in the content type are doubled before it is sent as a parameter.
            parameters.Add("contype", this.conType.Replace("'", "''"));
            IEnumerable<T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU_JSON> dat;
            try
            {
                // If this call throws, the error is logged and the method returns early;
                // sampleMenuList and the sample-menu row are then left unchanged.
                dat = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU_JSON>>("samplemenuapiairlinetravelrent", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }
            // Replaced on every successful call, so entries from an earlier visit are discarded.
            sampleMenuList = new List<T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU>();
            // Copies the six fields of each JSON item into a new entry, in the order returned; the
            // first item that throws stops the loop, and the entries copied before it are kept.
            for ( int datai =0; datai < dat.Count();datai++) 
            {
                        try
                        {
                                T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU restMenu;
                                restMenu = new T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU();
                                restMenu.id = dat.ElementAt(datai).id;
                                restMenu.contentID = dat.ElementAt(datai).contentID;
                                restMenu.type = dat.ElementAt(datai).type;
                                restMenu.services = dat.ElementAt(datai).services;
                                restMenu.servicePriority = dat.ElementAt(datai).servicePriority;
                                restMenu.serviceTitle = dat.ElementAt(datai).serviceTitle;
                                sampleMenuList.Add(restMenu);
                        }
                        catch 
                        { 
                            break;
                        };
            }
            // An empty result sets availSampleMenu to false, which removes the row below.
            if (sampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else 
            { 
                availSampleMenu = false;
            }
            TableRow trSampleMenu;
            trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);
            if (availSampleMenu == true)
            {
                // Down turns the row yellow; Up restores it, starts the loading task, and opens
                // eoSampleMenu with the content ID, the name passed in and the "FinLegServices"
                // type.
                trSampleMenu.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }

                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent newIntent = new Intent();
                        
                        loadingAsyncClass asyncTask = new loadingAsyncClass(this, "Loading..");
                        // Runs with an empty argument array; the intent for the menu screen is
                        // started right after, without waiting for the task.
                        asyncTask.Execute(new Java.Lang.Object[0]);
                        newIntent.SetClass(this, typeof(eoSampleMenu));
                        newIntent.AddFlags(ActivityFlags.NewTask);
                        newIntent.PutExtra("restrID", cID);
                        newIntent.PutExtra("restrName", restrName);
                        newIntent.PutExtra("eoType", "FinLegServices");
                        StartActivity(newIntent);
                      
                    }

                };
            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }
        }
        /// <summary>
        /// Follows the same file-name rule as the logo: a banner file name loads the banner with
        /// the same density-based height, while no file name collapses both the banner and its
        /// linadvt container to zero height.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL) 
        {
            string file_name = Path.GetFileName(bannerPath);
            string file_path = "/images/AppFinancialServices/" + file_name;
            ImageView ivAdBanner = FindViewById<ImageView>(Resource.Id.ivAdBanner);
            if (file_path != "/images/AppFinancialServices/")
            {
                ivAdBanner.SetUrlDrawable(splashActivity.fileServerURL + file_path);

                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    ivAdBanner.LayoutParameters.Height = 400;
                    ivAdBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    ivAdBanner.SetMaxHeight(200);
                    ivAdBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (file_path == "/images/AppFinancialServices/")
            {

                ivAdBanner.LayoutParameters.Height = 0;
                FindViewById<LinearLayout>(Resource.Id.linadvt).LayoutParameters.Height = 0;

            }

            // The click handler depends only on the link being non-empty, so it is attached even
            // when the banner image was collapsed.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                ivAdBanner.Click += (e, o) =>
                {

                    Intent newIntent = new Intent();
                    newIntent.SetClass(this, typeof(advtWebBrowser));
                    newIntent.AddFlags(ActivityFlags.NewTask);
                    newIntent.PutExtra("url", bannerLinkURL);
                    StartActivity(newIntent);



                };
            }
        }
        /// <summary>
        /// Each lifecycle override calls the base method first, then the matching method on a newly
        /// created resumeService.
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
        /// <summary>
        /// Finishes through the base call, resets the listCount start and end counters to 0, and
        /// starts finlegserList again with empty search area, cuisine and alpha extras.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService resume = new resumeService(this);
            resume.onBack();
            Intent newIntent = new Intent();
            listCount.startCount = 0;
            listCount.endCount = 0;
            newIntent.SetClass(this, typeof(finlegserList));
            newIntent.AddFlags(ActivityFlags.NewTask);
            newIntent.PutExtra("searchArea", "");
            newIntent.PutExtra("searchCuisine", "");
            newIntent.PutExtra("searchAlpha", "");
            this.StartActivity(newIntent);
        }
    }
    /// <summary>
    /// In-memory menu entry that chkMenu fills field by field from the JSON type below.
    /// </summary>
    public class T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU
    {
        public string id { get; set; }
        public string contentID { get; set; }
        public string type { get; set; }
        public string services { get; set; }
        public int servicePriority { get; set; }
        public string serviceTitle { get; set; }
       
    }
    /// <summary>
    /// JSON shape of the menu API response; each DataMember name matches its property name, and
    /// servicePriority is read as an int.
    /// </summary>
    [DataContract(Name="samplemenuapiairlinetravelrent")]
    public class T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU_JSON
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
