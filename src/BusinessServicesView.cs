/*
 * Shows the detail screen for one business-service entry, picked from
 * BusinessServicesList._azureList by the contentID passed in the intent. OnCreate fills the text
 * views, logo and ad banner, then wires touch and click handlers for calling, the website, an
 * online enquiry form, directions and sharing. The enquiry form emails the business and stores a
 * reservation row through insertReservation. chkMenu asynchronously asks the busmenuapi endpoint
 * for service-menu rows, stores them in the static sampleMenuList, and either enables the menu row
 * or removes it. Lifecycle overrides forward to resumeService, and back navigation restarts the
 * list activity.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using System.Collections.Generic;
using System.Linq;
using Microsoft.WindowsAzure.MobileServices;
using System.IO;
using UrlImageViewHelper;
using Android.Content.PM;
using System.Net.Http;
using Android.Content;
using Android.Text.Method;
using Java.Util;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Content.Res;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;
using Android.Provider;
using Android.Graphics.Drawables.Shapes;
using Android.Telephony;
using Android.Views.InputMethods;
using Android.Views;
using Android.Util;



namespace mitaVo
{
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]   
    public class BusinessServicesView : Activity
    {
        /// <summary>
        /// Indeterminate progress dialog shown at the start of OnCreate. It is hidden once the
        /// synchronous setup finishes, or at once when the connection check fails.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Entries from the shared list whose contentId text equals cID and that are both verified
        /// and mobile clients; only element 0 drives the screen.
        /// </summary>
        List<business_services> busViewList;
        /// <summary>
        /// Public static menu rows filled by chkMenu. Each call replaces it with a new list, so it
        /// holds the rows of the most recently opened entry.
        /// </summary>
        public static List<t_mas_business_services_SERVICES_MENU> sampleMenuList;
        /// <summary>
        /// The enquiry dialog, reassigned each time the enquiry row is released. The SUBMIT handler
        /// reads it to close or re-show the form.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Set by chkMenu according to whether at least one menu row was copied.
        /// </summary>
        bool availSampleMenu;
        /// <summary>
        /// Content id string from the intent. It is used to filter the list, call the menu API,
        /// store reservations and start the menu screen.
        /// </summary>
        string cID;
        /// <summary>
        /// Content type from the intent. It is used for the menu API call, the reservation's
        /// ContentHead and back navigation.
        /// </summary>
        string conType;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initializes the mobile services client platform before any MobileService call made
            // here, including the one in chkMenu.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.businessservicesview);
            // Create your application here
            cID = Intent.GetStringExtra("contentID");
            conType = Intent.GetStringExtra("passcontentType");
            string heading = Intent.GetStringExtra("Heading");
            Title = heading;


            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // A new resumeService is created per lifecycle event; this one receives the create
            // notification.
            resumeService rs = new resumeService(this);
            rs.onCreate();

            checkInternet ci = new checkInternet();
            // All view setup runs only when the connectivity check passes. Otherwise the progress
            // dialog is hidden and a no-internet message is shown.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                TextView txtRestName = FindViewById<TextView>(Resource.Id.tirestName);
                TextView txtaddress = FindViewById<TextView>(Resource.Id.tirestaddress1);
                TextView txt_wkng_hrs = FindViewById<TextView>(Resource.Id.txtopenTime);
                TextView txtheader = FindViewById<TextView>(Resource.Id.resturant_header);
                TextView txtdesc = FindViewById<TextView>(Resource.Id.txtdesc);
                TextView txtcall = FindViewById<TextView>(Resource.Id.txtcall);
                TextView txtretTelNo = FindViewById<TextView>(Resource.Id.txtResTelNo);
                TextView txtwebsite = FindViewById<TextView>(Resource.Id.textwebsite);


                // The match is done on the string form of contentId, so an intent value "42"
                // matches a numeric contentId of 42.
                busViewList = (from s in BusinessServicesList._azureList
                 where (s.contentId).ToString() == cID && s.IsVerified == true && s.IsMobClient == true
                 select s).ToList();
                business_services tmr = busViewList[0];


                adBannerHandler ab = new adBannerHandler();
                // The name goes through stripADTxt, while the other fields go through stripTags.
                txtRestName.Text = ab.stripADTxt(tmr.contentName);
                // The header keeps its layout text and appends the name after a space.
                txtheader.Text = txtheader.Text + " " + txtRestName.Text;
                txtheader.SetTextColor(Constants.telNoBackColor);
                txtcall.SetTextColor(Constants.telNoBackColor);
                // This view shows the stripped contentArea value, not contentTelNo.
                txtretTelNo.Text = ab.stripTags(tmr.contentArea);
                txtwebsite.Text = tmr.contentwebsite;

                txtaddress.Text = ab.stripTags(tmr.contentLocation);
                txt_wkng_hrs.Text = ab.stripTags(tmr.contentHours);
                txtdesc.Text = ab.stripTags(tmr.contentDescription);

                // GetFileName keeps only the last path segment, so ".../logos/shop.png" becomes
                // "/images/AppBusinessService/shop.png" on the file server. A null logo URL, or
                // one ending in a separator, leaves the bare prefix, and that selects the fallback
                // icon below.
                string bsFileName = System.IO.Path.GetFileName((tmr.contentLogoImageURL));
                string bsFileName1 = "/images/AppBusinessService/" + bsFileName;
                ImageView img1 = FindViewById<ImageView>(Resource.Id.imgbusinessservice);
                if (bsFileName1 != "/images/AppBusinessService/")
                {
                    img1.SetUrlDrawable(splashActivity.fileServerURL + bsFileName1);
                }
                else if (bsFileName1 == "/images/AppBusinessService/")
                {
                    img1.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                DisplayMetrics screenDisplay = Resources.DisplayMetrics;
                int widthInPx = screenDisplay.WidthPixels;
                int heightInPx = screenDisplay.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;

                // An 800x1280 screen at density 1.0 takes the first branch: the image gets a fixed
                // 400 px height, and the header is replaced by the telephone number, overwriting
                // the name appended above. A 1080x1920 screen at density 3.0 takes the second
                // branch and is capped at 200 px.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    img1.LayoutParameters.Height = 400;
                    img1.SetScaleType(ImageView.ScaleType.CenterCrop);
                    txtheader.Text = ab.stripTags(tmr.contentTelNo);
                }
                else
                {
                    img1.SetMaxHeight(200);
                    img1.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                // The ad banner is sized by the same screen rule inside showAdBanner.
                showAdBanner(tmr.adimage, tmr.Advtimage_link);

                TableLayout tl = FindViewById<TableLayout>(Resource.Id.MainTable);

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // Every touch handler in this file follows one pattern: Down sets a highlight
                // colour, and Up restores the colour and performs the action. Other actions, such
                // as Move, are ignored.
                trPhone.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == Android.Views.MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        // A tel: URI with ActionView opens the dialer with the number filled in,
                        // rather than placing the call.
                        Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                        Intent intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                };

                //if condition added if the website field is null
                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trwebsite);
                // With no website, the row is removed from the table. Otherwise the label is
                // cleared, because the row itself is the link, and the URL is read from tmr when
                // the row is released.
                if (txtwebsite.Text == "" || txtwebsite.Text == null)
                {
                    tl.RemoveView(trwebsite);
                }
                else
                {
                    txtwebsite.Text = "";
                    trwebsite.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == Android.Views.MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                        {

                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent advtmapintent = new Intent();
                            // The browser activity receives the URL in the "url" extra.
                            advtmapintent.SetClass(this, typeof(advtWebBrowser));
                            advtmapintent.AddFlags(ActivityFlags.NewTask);
                            advtmapintent.PutExtra("url", tmr.contentwebsite.ToString());
                            this.StartActivity(advtmapintent);
                        }
                    };
                }

                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                string dbEmail = tmr.contentEmail;
                string pptyId = tmr.contentId.ToString();

                // The row is kept for any value other than the empty string. The handler captures
                // dbEmail as the enquiry recipient.
                if (dbEmail != "")
                {
                    trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == Android.Views.MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);

                            AlertDialog.Builder alertDiag = new AlertDialog.Builder(this);

                            View view = this.LayoutInflater.Inflate(Resource.Layout.OnlineEnquiry, null);

                            LinearLayout popUpTable = view.FindViewById<LinearLayout>(Resource.Id.popUpTable);
                            // The integer division happens before scaling. A width of 1080 gives
                            // 1080/100=10, then 800, then 800.5, which casts to 800. A width of
                            // 1079 also gives 800. The result is about 80% of the width, rounded
                            // down to a multiple of 80.
                            popUpTable.LayoutParameters.Width = (int)(((widthInPx / 100) * 80) + 0.5f);

                            EditText txtFirstName = view.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtPhone = view.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = view.FindViewById<EditText>(Resource.Id.txtEmail);

                            DatePicker DatePicker1 = view.FindViewById<DatePicker>(Resource.Id.DatePicker1);
                            Spinner ddlday = view.FindViewById<Spinner>(Resource.Id.ddlday);

                            EditText txtcomments = view.FindViewById<EditText>(Resource.Id.comments);

                            Spinner ddlTime = view.FindViewById<Spinner>(Resource.Id.Resvtimespinner);

                            // Fixed half-hour slots run from 08:00 AM to 09:00 PM. The selected
                            // string is sent and stored exactly as listed.
                            String[] arrayTime = new String[]{
                            "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM",
                            "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM",
                            "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM",
                            "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM",
                            "07:00 PM", "07:30 PM","08:00 PM", "08:30 PM", "09:00 PM"};
                            ArrayAdapter<string> adaptTime = new ArrayAdapter<string>(
                            this, Android.Resource.Layout.SimpleSpinnerItem, arrayTime);

                            ddlTime.Adapter = adaptTime;
                            ddlTime.Prompt = "Time";

                            String[] arrayday = new String[]{
                            "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday",
                            "Friday", "Saturday"};
                            ArrayAdapter<string> adapday = new ArrayAdapter<string>(
                            this, Android.Resource.Layout.SimpleSpinnerItem, arrayday);

                            ddlday.Adapter = adapday;
                            ddlday.Prompt = "Day";

                            // These flags start false for each opened form and are set by the
                            // SUBMIT handler's checks.
                            bool validFirstName = false;
                            bool validPhone = false;
                            bool validEmail = false;


                            alertDiag.SetPositiveButton("SUBMIT", delegate
                            {
                                // The message is built from the current field values. Typed text
                                // is HTML-encoded; the spinner values come from the fixed arrays
                                // above and are inserted directly.
                                string txtMessage = "<table cellpadding='0' cellspacing='5' border='0'><tr><td colspan='2' align='left'></td></tr><tr><td colspan='2' align='left'>Business Services Enquiry through dalteren.example.</td></tr><tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) +
                                  "</td></tr><tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) +
                                  "</td></tr><tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text) +
                                  "</td></tr><tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() +
                                  "</td></tr><tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem.ToString() +
                                  "</td></tr><tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text) +
                                  "</td></tr></table>";

                                // errmsg collects every failed check on its own line, so a single
                                // alert lists all problems at once.
                                string errmsg = "";
                                if (txtFirstName.Text.Length != 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    errmsg += "Name is required\r\n";
                                }

                                if (txtPhone.Text.Length != 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    errmsg += "Phone is required\r\n";
                                }

                                if (txtEmail.Text.Length != 0)
                                {
                                    if (!Regex.Match(txtEmail.Text, @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$").Success)
                                    {
                                        validEmail = false;
                                        errmsg += "Invalid Email Address\r\n";
                                    }
                                    else
                                        validEmail = true;
                                }
                                else
                                {
                                    errmsg += "Email is required\r\n";
                                }



                                if (validFirstName == true && validPhone == true && validEmail == true)
                                {

                                    // The enquiry is emailed to the business address from the
                                    // entry. The remaining arguments are handed to emailAsyncClass
                                    // as they are.
                                    new emailAsyncClass(this, dbEmail,
                                     "Enquiry from " + txtFirstName.Text,
                                     txtMessage,
                                     "Sent!",
                                     "Sending..",
                                     txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text, "", "").Execute();

                                    // The selected day name is stored as resDate and the time slot
                                    // as resTime. insertReservation is async void, so submit does
                                    // not wait for it, and its failures are only logged.
                                    insertReservation("Business Services", conType, cID, txtRestName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());
                                    // The form closes only after a fully valid submit.
                                    dialog.Cancel();
                                }
                                else
                                {
                                    // AlertDialog button clicks dismiss their dialog, so the form
                                    // is re-shown at once and again after OK on the error alert.
                                    // Reusing the same dialog object keeps the typed values.
                                    new AlertDialog.Builder(this)
                                    .SetPositiveButton("OK", (senderAlert, args) =>
                                    {
                                        dialog.Show();
                                    })
                                    .SetMessage(errmsg + "\r\nUnable to send.").Show();
                                    dialog.Show();
                                }
                            });

                            // The empty delegate still gives a CANCEL button, and the dialog's
                            // default dismiss closes the form.
                            alertDiag.SetNegativeButton("CANCEL", delegate
                            {
                            });


                            alertDiag.SetTitle("ONLINE ENQUIRY");

                            alertDiag.SetView(view);

                            // The field must be assigned here before SUBMIT can run, because the
                            // handler reaches the form only through it.
                            dialog = alertDiag.Create();
                            dialog.Show();
                        }
                    };
                }
                else
                {
                    tl.RemoveView(trOnlineEnquiry);
                }

                // chkMenu is async void, so OnCreate continues past its first await. The menu row
                // is enabled or removed later, possibly after the progress dialog is hidden.
                chkMenu(tl, txtRestName.Text);

                DisplayMetrics screenDisplay2 = Resources.DisplayMetrics;
                int horzSize = screenDisplay2.WidthPixels;
                int vertSize = screenDisplay2.HeightPixels;
                float dbDensity = Resources.DisplayMetrics.Density;

                TableLayout mainTable = FindViewById<TableLayout>(Resource.Id.MainTable);
                TableRow tRowGAddOne = FindViewById<TableRow>(Resource.Id.TableRowGoogleAddOne);
                View directionBtn = FindViewById<Button>(Resource.Id.directionButton);
                Button callBtn = FindViewById<Button>(Resource.Id.emailButton);
                // Each button takes half the screen width minus 15 px; for example, 1080 px gives
                // 525 px.
                int widths = (horzSize / 2) - 15;

                gradientBG gb = new gradientBG();
                directionBtn.SetBackgroundDrawable(gb.getGradienBGCurved("#e5e5e5", "#d4d4d4", gb.ToPBottom, 10));
                callBtn.SetBackgroundDrawable(gb.getGradienBGCurved("#e5e5e5", "#d4d4d4", gb.ToPBottom, 10));

                callBtn.LayoutParameters.Width = widths;
                directionBtn.LayoutParameters.Width = widths;

                calculateDistance cd = new calculateDistance(tmr.loclat, tmr.loclong);

                // When intDistance returns 1111, the distance row is removed; otherwise it shows
                // strDistance.
                if (cd.intDistance() == 1111)
                {
                    mainTable.RemoveView(tRowGAddOne);
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.GAddRow1).SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                directionBtn.Click += (object sender, EventArgs e) =>
                {
                    // Coordinates and the displayed name are handed to mapView through its static
                    // fields rather than intent extras, so they must be set before StartActivity.
                    if (cd.availMap())
                    {
                        string restName = FindViewById<TextView>(Resource.Id.tirestName).Text;
                        mapView.nlati = tmr.loclat;
                        mapView.nlongi = tmr.loclong;
                        mapView.mapName = restName;
                        StartActivity(typeof(mapView));
                    }
                    else
                    {
                        new AlertDialog.Builder(this)
                        .SetPositiveButton("OK", (senderAlert, args) =>
                        {
                        })
                         .SetMessage("Sorry! Map currently not available.").Show();
                    }
                };

                // Each press inflates a fresh share layout. The local builder named dialog hides
                // the field within this handler, so the enquiry dialog field is untouched.
                callBtn.Click += (object sender, EventArgs e) =>
                {

                    LayoutInflater factory = this.LayoutInflater;
                    View dialoglayout = factory.Inflate(Resource.Layout.business_services_share_view, null);
                    LinearLayout ll_bs_sharelayout = dialoglayout.FindViewById<LinearLayout>(Resource.Id.ll_bs_sharelayout);
                        
                    Button btn_telNo = dialoglayout.FindViewById<Button>(Resource.Id.btn_bs_call);
                    Button btn_More = dialoglayout.FindViewById<Button>(Resource.Id.btn_bs_More);
                    Button btn_Email = dialoglayout.FindViewById<Button>(Resource.Id.btn_bs_Email);
                    Button btn_Whtsapp = dialoglayout.FindViewById<Button>(Resource.Id.btn_bs_Whtsapp);

                    // The activity's logo view is passed to shareinEmail along with the raw
                    // contentName, not the stripped one.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgbusinessservice);
                    string nameCheckout = tmr.contentName;
                    shareController sc = new shareController();
                    //*********************************************************************
                    btn_telNo.Click += (object btnSender, EventArgs btnArgs) =>
                    {
                        // The call and More buttons only show a message; email and WhatsApp
                        // sharing go through shareController.
                        ci.showMsg(this, "Coming Soon");
                    };
                    //*********************************************************************
                    btn_More.Click += (object btnSender, EventArgs btnArgs) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    //*********************************************************************
                    btn_Email.Click += (object btnSender, EventArgs btnArgs) =>
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    //*********************************************************************
                    btn_Whtsapp.Click += (object btnSender, EventArgs btnArgs) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };
                    //*********************************************************************

                    AlertDialog.Builder dialog = new AlertDialog.Builder(this);
                    dialog.SetView(dialoglayout);
                    dialog.Show();
                };

                // Reached after all synchronous setup; chkMenu may still be waiting on its API
                // call.
                _progDialog.Hide();

            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Stores one General_RESERVATION row built from the arguments. Any exception from
        /// InsertAsync is caught and logged under the activity tag, so a failed insert is not
        /// reported to the user.
        /// </summary>
        private async void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime)
        {
            GeneralReservation.General_RESERVATION itemResv = new GeneralReservation.General_RESERVATION { pptyType = pptyType, ContentHead = ContentHead, ContentID = restid, ContentName = restName, ContentEmail = restEmail, cusFirstName = cusFirstName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, resTime = resTime };
            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(itemResv);
            }
            catch (Exception ex)
            {
                Log.Warn("BusinessServicesView", ex.Message);
            }
        }

        private async void chkMenu(TableLayout tl, string contentName)
        {
            Dictionary<string, string> parameter = new Dictionary<string, string>(); //pass the FilterName as key and value as value


            // Single quotes are doubled, so "Men's" is sent as "Men''s".
            parameter.Add("contentType", conType.Replace("'", "''").ToString());
            parameter.Add("contentID", cID);

            IEnumerable<t_mas_business_services_SERVICES_MENU> kloutlets;
            try
            {
                // POSTs the dictionary to the custom API "busmenuapi" and deserializes the reply
                // as a sequence of menu rows.
                kloutlets = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_business_services_SERVICES_MENU>>("busmenuapi", HttpMethod.Post, parameter); //the api file name is the first parameter, the method type = POST, parameter pass the liquery
            }
            catch (Exception ex)
            {
                Log.Warn("BusinessServicesView", ex.Message);
                // On failure an empty sequence is used, which leads to the menu row being removed
                // below.
                kloutlets = Enumerable.Empty<t_mas_business_services_SERVICES_MENU>();
            }


            sampleMenuList = new List<t_mas_business_services_SERVICES_MENU>();
            // Each item is copied field by field. Through the getters, every copied field except
            // id holds "" where the service sent null. The catch stops copying at the first
            // failing element and keeps the rows already added.
            for (int i = 0; i < kloutlets.Count(); i++)  //the resultant is IEnumerable, hence enumerate and loop till count
            {
                try
                {
                    t_mas_business_services_SERVICES_MENU objOutlet_e = new t_mas_business_services_SERVICES_MENU();
                    objOutlet_e.id = kloutlets.ElementAt(i).id;
                    objOutlet_e.contentID = kloutlets.ElementAt(i).contentID;

                    objOutlet_e.type = kloutlets.ElementAt(i).type;
                    objOutlet_e.services = kloutlets.ElementAt(i).services;
                    objOutlet_e.servicePriority = kloutlets.ElementAt(i).servicePriority;
                    objOutlet_e.serviceTitle = kloutlets.ElementAt(i).serviceTitle;

                    sampleMenuList.Add(objOutlet_e);
                }
                catch
                {
                    break;
                }
            }

            // Any copied row enables the menu; zero rows remove the row from the table passed in.
            if (sampleMenuList.Count > 0)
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
                trSampleMenu.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == Android.Views.MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == Android.Views.MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent eoSMIntent = new Intent();
                        // A loading dialog is started, then eoSampleMenu opens with the content
                        // id, the name and the type "businessservices".
                        new loadingAsyncClass(this, "Loading..").Execute();
                        eoSMIntent.SetClass(this, typeof(eoSampleMenu));
                        eoSMIntent.AddFlags(ActivityFlags.NewTask);
                        eoSMIntent.PutExtra("restrID", cID);
                        eoSMIntent.PutExtra("restrName", contentName);
                        eoSMIntent.PutExtra("eoType", "businessservices");
                        this.StartActivity(eoSMIntent);
                    }
                };
            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Loads the ad banner from the file server, sizes it with the same screen rule as the
        /// logo, and makes it clickable when a link exists.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            string bannerFileName = System.IO.Path.GetFileName((bannerPath));
            string bannerFileName1 = "/images/AppBusinessService/" + bannerFileName;
            ImageView imgAdBanner = FindViewById<ImageView>(Resource.Id.AdBanner);

            // The same empty-file-name rule as the logo applies. With no banner file, both the
            // banner and the ADimg view collapse to zero height instead of being removed.
            if (bannerFileName1 != "/images/AppBusinessService/")
            {
                imgAdBanner.SetUrlDrawable(splashActivity.fileServerURL + bannerFileName1);

                DisplayMetrics screenDisplay = Resources.DisplayMetrics;
                int widthInPx = screenDisplay.WidthPixels;
                int heightInPx = screenDisplay.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;

                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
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
            else if (bannerFileName1 == "/images/AppBusinessService/")
            {
                imgAdBanner.LayoutParameters.Height = 0;
                FindViewById<ImageView>(Resource.Id.ADimg).LayoutParameters.Height = 0;
            }




            // A click handler is attached only for a non-empty link; it opens the link in
            // advtWebBrowser.
            if (!String.IsNullOrEmpty(bannerLinkURL))
            {
                imgAdBanner.Click += (object clk, EventArgs clkevent) =>
                {
                    Intent advtmapintent = new Intent();
                    advtmapintent.SetClass(this, typeof(advtWebBrowser));
                    advtmapintent.AddFlags(ActivityFlags.NewTask);
                    advtmapintent.PutExtra("url", bannerLinkURL);
                    this.StartActivity(advtmapintent);
                };
            }
        }

        /// <summary>
        /// Each lifecycle override builds a new resumeService, so this class keeps no helper state
        /// between callbacks.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            resumeService rs = new resumeService(this);
            rs.onPause();
        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService rs = new resumeService(this);
            rs.onResume();
        }

        /// <summary>
        /// The base call finishes this activity. The list counters are then reset to zero and the
        /// list activity is started with the content type and current title. The search extras are
        /// blank, and "searchArea" is put twice with the same value.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
            Intent intentbusinessservicelist = new Intent();
            listCount.startCount = 0;
            listCount.endCount = 0;
            intentbusinessservicelist.SetClass(this, typeof(BusinessServicesList));
            intentbusinessservicelist.PutExtra("searchArea", "");
            intentbusinessservicelist.PutExtra("passcontentType", conType);
            intentbusinessservicelist.PutExtra("Heading", Title);
            intentbusinessservicelist.PutExtra("searchArea", "");
            intentbusinessservicelist.PutExtra("searchAlpha", "");
            this.StartActivity(intentbusinessservicelist);
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService rs = new resumeService(this);
            rs.onStop();
        }
    }


    /// <summary>
    /// Menu row deserialized from the busmenuapi reply, with members mapped by the DataMember
    /// names.
    /// </summary>
    [DataContract(Name = "busmenuapi")]
    public class t_mas_business_services_SERVICES_MENU
    {
        /// <summary>
        /// id is returned as stored and may be null, unlike the other members.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { set; get; }
        /// <summary>
        /// Backing field. The getter returns "" for null or empty, and the setter stores any value
        /// unchanged; the members below follow the same rule.
        /// </summary>
        string _contentID;
        [DataMember(Name = "contentID")]
        public string contentID
        {
            get
            {
                if (string.IsNullOrEmpty(_contentID))
                {
                    return "";
                }
                return _contentID;
            }
            set
            {
                _contentID = value;
            }
        }

        string _type;
        [DataMember(Name = "type")]
        public string type
        {
            get
            {
                if (string.IsNullOrEmpty(_type))
                {
                    return "";
                }
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        string _services;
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
            set
            {
                _services = value;
            }
        }

        string _servicePriority;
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
            set
            {
                _servicePriority = value;
            }
        }

        string _serviceTitle;
        [DataMember(Name = "serviceTitle")]
        public string serviceTitle
        {
            get
            {
                if (string.IsNullOrEmpty(_serviceTitle))
                {
                    return "";
                }
                return _serviceTitle;
            }
            set
            {
                _serviceTitle = value;
            }
        }

    }

}
