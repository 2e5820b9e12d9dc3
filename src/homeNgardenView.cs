/*
 * Shows the detail screen for one home-and-garden listing. OnCreate takes the record whose id
 * matches the passed contentID from homeNgardenList._azureList, fills the labels, logo and ad
 * banner, and wires touch rows for the website, a phone call and an online enquiry form. A valid
 * enquiry sends an email through emailAsyncClass and stores a reservation row in the Azure Mobile
 * Services table through insertReservation. chkMenu runs unawaited after the rows are wired: it
 * asks the homemenuapi endpoint for menu entries, then either links the menu row to eoSampleMenu
 * or removes it. The lifecycle overrides forward to resumeService, and Back reopens the listing
 * screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Locations;
using Android.Graphics.Drawables;
using System.Net.Http;
using UrlImageViewHelper;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    [Activity(Label = "Home & Garden", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class homeNgardenView : Activity
    {        
        /// <summary>
        /// Spinner shown at the start of OnCreate and hidden on both the online and offline paths,
        /// even while chkMenu may still be waiting on the network.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Filtered copy of the shared listing cache; only its first element is read.
        /// </summary>
        private List<Home_Improvement_Service> homeNgardenViewList;
        /// <summary>
        /// Static, so it is shared by every instance and replaced on each chkMenu call that gets a
        /// response from the server.
        /// </summary>
        public static List<t_mas_Home_Improvement_SERVICES_MENU> sampleMenuList;
        /// <summary>
        /// Enquiry dialog of the most recent tap; the SUBMIT handler reads this field to cancel or
        /// reopen it, so it has to be assigned before the user can press a button.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Set by chkMenu from the size of sampleMenuList and used right away to decide whether the
        /// menu row stays.
        /// </summary>
        bool availSampleMenu;
        /// <summary>
        /// Intent extras: cID picks the record and is passed on to the reservation and the menu
        /// screen, conType goes to the menu API, the reservation and Back navigation, and serID is
        /// the contentID sent to the menu API.
        /// </summary>
        string cID, conType, serID;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initialises the Azure Mobile Services client for this platform before any table or
            // API call made from this screen.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.homeNgardenView);
            cID = Intent.GetStringExtra("contentID");
            conType = Intent.GetStringExtra("passcontentType");
            String chd = Intent.GetStringExtra("Heading");
            serID = Intent.GetStringExtra("servieID");
            Title = chd;
            actionBarHandler abh = new actionBarHandler(this);

            // Indeterminate and blocking, so the user cannot touch the half-filled layout while it
            // is being built.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            resumeService rs = new resumeService(this);
            rs.onCreate();
            checkInternet ci = new checkInternet();
            // All view setup happens only with a working connection; otherwise the screen stays
            // empty and only a message is shown.
            if (ci.isInetPerfect(this, "connectivity"))
            {

           TableRow trWebsite;
           Home_Improvement_Service tmr;
           // A record counts only if its id text equals cID and it is both verified and marked for
           // mobile clients; the first match supplies every field shown below.
           homeNgardenViewList = (from x in homeNgardenList._azureList where (x.id.ToString() == cID && x.IsVerified == true && x.IsMobClient==true) select x).ToList();
             tmr = homeNgardenViewList[0];
                #region Variable Declaration
                TextView txtAreas, txtadd, txtRestName,lblPrice;
                TextView txtContact;
                TextView txtSchedule; 
                TextView txValPark;
                TextView txtWeb;
                                
                lblPrice = FindViewById<TextView>(Resource.Id.lblInfoPrice);
                txtRestName = FindViewById<TextView>(Resource.Id.textView1);
                txtadd = FindViewById<TextView>(Resource.Id.textView4);
                txtContact = FindViewById<TextView>(Resource.Id.textView7);
                txtSchedule = FindViewById<TextView>(Resource.Id.textView8);
                txtAreas = FindViewById<TextView>(Resource.Id.textView6);
                txValPark = FindViewById<TextView>(Resource.Id.txValPark);
                txtWeb = FindViewById<TextView>(Resource.Id.lblWebsitelink);
                #endregion

                adBannerHandler abhNw = new adBannerHandler();
                // The ad-text filter is applied to the name; the result is reused later as the
                // enquiry subject, reservation name and menu heading.
                txtRestName.Text = abhNw.stripADTxt(tmr.contentName);                
                // Appends the name to the label text from the layout, so the label reads as that
                // text followed by a space and the listing name.
                lblPrice.Text = lblPrice.Text + " " + txtRestName.Text;
                
                lblPrice.SetTextColor(Constants.telNoBackColor);
                txValPark.SetTextColor(Constants.telNoBackColor);

                txtAreas.Text = abhNw.stripTags(tmr.contentArea);
                txtWeb.Text = tmr.contentWebsite;
                txtadd.Text = abhNw.stripTags(tmr.contentLocation);
                txtSchedule.Text = abhNw.stripTags(tmr.contentHours);
                txtContact.Text = abhNw.stripTags(tmr.contentDescription);


                #region Images                
                // Only the file name of the logo URL is kept and moved under the app's image
                // folder on the file server. For example "some/dir/logo.png" becomes
                // "/images/AppHomeImprovementService/logo.png".
                String imgname = Path.GetFileName(abhNw.stripTags(tmr.contentLogoImageURL));
                string imgPathNormal = "/images/AppHomeImprovementService/" + imgname;
                ImageView imgLogo = FindViewById<ImageView>(Resource.Id.imgHome);

                // An empty logo URL, or one ending in a slash, gives an empty file name, so the
                // path equals the bare folder and the generic detail icon is used instead.
                if (imgPathNormal != "/images/AppHomeImprovementService/")
                {
                    imgLogo.SetUrlDrawable(splashActivity.fileServerURL + imgPathNormal);
                }
                else if (imgPathNormal == "/images/AppHomeImprovementService/")
                {
                    imgLogo.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;

                // Low-density screens of at least 700x950 pixels get a fixed 400 px logo;
                // everything else is capped at 200 px. For example a density 1.0 screen of
                // 800x1280 gets 400, while a density 2.0 screen of 1080x1920 gets the 200 cap.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    imgLogo.LayoutParameters.Height = 400;
                    imgLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgLogo.SetMaxHeight(200);
                    imgLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
           
                #endregion


                // The banner uses the same path scheme as the logo and collapses when the record
                // has no ad image.
                showAdBanner(tmr.adImage, tmr.AdvtImage_Link);
                                                
                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.tableRow6);
                TableRow trPhone = FindViewById<TableRow>(Resource.Id.tableRowphone);
                TableLayout tl = FindViewById<TableLayout>(Resource.Id.tableInfo);
                trWebsite = FindViewById<TableRow>(Resource.Id.tableRowweb);

                // With no website the whole row is taken out of the table. Otherwise the label is
                // blanked, and the row itself, captured with the record, opens the site.
                if (txtWeb.Text == "" || txtWeb.Text == null)
                {
                    tl.RemoveView(trWebsite);
                }
                else
                {
                    txtWeb.Text = "";
                    // Touch handlers on these rows follow one pattern: press highlights the row,
                    // release restores the colour and performs the action.
                    trWebsite.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trWebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        //if user released..
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trWebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent inwebview = new Intent();
                            inwebview.SetClass(this, typeof(advtWebBrowser));
                            // NewTask is added because the intent is started from inside a touch
                            // callback. The same flag is used for the other screens this activity
                            // opens.
                            inwebview.AddFlags(ActivityFlags.NewTask);
                            inwebview.PutExtra("url", tmr.contentWebsite);
                            StartActivity(inwebview);
                        }
                    };
                }

                trPhone.SetBackgroundColor(Constants.callBackColor);
                trPhone.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    //if user pressed..
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    //if user released..
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        // A "tel:" URI with ActionView opens the dialer with the number filled in,
                        // so the user still confirms the call.
                        Android.Net.Uri number = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                        Intent callIntent = new Intent(Intent.ActionView, number);
                        StartActivity(callIntent);
                    }

                };

               

                string dbEmail = tmr.contentEmail;
                // Only an exact empty string removes the enquiry row; a null email leaves the row
                // in place.
                if (dbEmail == "")
                {
                    tl.RemoveView(trOnlineEnquiry);
                }
                else
                {
                    trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    //if user pressed..
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    //if user released..
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        AlertDialog.Builder builder = new AlertDialog.Builder(this);
                        View view = this.LayoutInflater.Inflate(Resource.Layout.smallform, null);
                        LinearLayout lnfrm = view.FindViewById<LinearLayout>(Resource.Id.linearLayoutOuterSF);
                        // Makes the form about 80% of the screen width. Integer division runs
                        // first, so 1080 px gives 10*80 = 800 and 1079 px gives 800 as well; the
                        // added 0.5 is dropped by the cast.
                        lnfrm.LayoutParameters.Width = (int)(((widthInPx / 100) * 80) + 0.5f);
                        EditText txtFirstName = view.FindViewById<EditText>(Resource.Id.textContactNameSF);
                        EditText txtPhone = view.FindViewById<EditText>(Resource.Id.textPhoneNumberSF);
                        EditText txtEmail = view.FindViewById<EditText>(Resource.Id.textEmailAddSF);
                        Spinner ddlday = view.FindViewById<Spinner>(Resource.Id.spinnerSF);
                        EditText txtcomments = view.FindViewById<EditText>(Resource.Id.editText2SF);
                        Spinner ddlTime = view.FindViewById<Spinner>(Resource.Id.timeSpinnerSF);
                        // Fixed half-hour slots from 08:00 AM to 09:00 PM, 27 entries in all. The
                        // chosen text is written into the email and the reservation as it stands.
                        string[] strTime = new string[]{ "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM",
                                                    "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM",
                                                    "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM"};
                        ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, strTime);
                        ddlTime.Adapter = adapter;
                        ddlTime.Prompt = "Time";
                        string[] strDays = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
                        ArrayAdapter<string> adapterDay = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, strDays);
                        ddlday.Adapter = adapterDay;
                        ddlday.Prompt = "Day";
                        // Flags are declared per dialog, outside the SUBMIT handler, so they keep
                        // their values across repeated submits of the same dialog.
                        bool validFirstName = false, validPhone = false, validEmail = false;
                        builder.SetPositiveButton("SUBMIT", (dialogSender, dialogArgs) =>
                            {
                                // The email body is built before validation. User-typed fields are
                                // HTML-encoded, while the spinner values come from the fixed
                                // arrays above and are inserted as they are.
                                string strBody = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                    "<tr><td colspan='2' align='left'></td></tr>" +
                                    "<tr><td colspan='2' align='left'>Home & Garden Enquiry through dalteren.example.</td></tr>" +
                                     "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr>" +
                                      "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>" +
                                     "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr>" +
                                     "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>" +
                                     "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem.ToString() + "</td></tr>" +
                                     "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr>" +
                                  "</table>";
                                string strErrorMsg = "";

                                // Name and phone are checked only for being non-empty; each
                                // failure adds one line to the message shown in the alert.
                                if (txtFirstName.Text.Length == 0)
                                {
                                    strErrorMsg += "Name is required\r\n";
                                }
                                else
                                {
                                    validFirstName = true;
                                }

                                if (txtPhone.Text.Length == 0)
                                {
                                    strErrorMsg += "Phone is required\r\n";
                                }
                                else
                                {
                                    validPhone = true;
                                }

                                if (txtEmail.Text.Length != 0)
                                {
                                    Regex emailRegex = new Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$");
                                    if (emailRegex.Match(txtEmail.Text.ToString()).Success == false)
                                    {
                                        validEmail = false;
                                        strErrorMsg += "Invalid Email Address\r\n";
                                    }
                                    else
                                    {
                                        validEmail = true;
                                    }

                                }
                                else
                                {
                                    strErrorMsg += "Email is required\r\n";
                                }
                                // On success the enquiry goes to the listing's address with the
                                // customer's email passed along. A reservation row is stored under
                                // a fixed property type, and the dialog is closed.
                                if (validFirstName && validPhone && validEmail)
                                {
                                    new emailAsyncClass(this, dbEmail, "Enquiry from " + txtFirstName.Text, strBody, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, 
                                        txtRestName.Text,"","");
                                    this.insertReservation("Interior Design Services", this.conType, this.cID, txtRestName.Text, dbEmail, txtFirstName.Text, txtEmail.Text,
                                                       txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());
                                    dialog.Cancel();
                                }
                                else
                                {
                                    // The button press has already dismissed the enquiry dialog,
                                    // so it is shown again right away with the typed values kept.
                                    // The alert's OK shows it once more after the error text is
                                    // read.
                                    AlertDialog.Builder builderAlert = new AlertDialog.Builder(this);
                                    builderAlert.SetPositiveButton("OK", (okSender, okArgs) => { dialog.Show(); });
                                    builderAlert.SetMessage(strErrorMsg + "\r\nUnable to send.").Show();
                                    dialog.Show();
                                }


                            });
                        // A null handler lets CANCEL simply dismiss the dialog.
                        builder.SetNegativeButton("CANCEL", (EventHandler<DialogClickEventArgs>)null);
                        builder.SetTitle("ONLINE ENQUIRY");
                        builder.SetView(view);
                        dialog = builder.Create();
                        dialog.Show();
                    }
                };
                }

                // Not awaited: the rest of OnCreate continues while the menu request is in flight,
                // and the menu row is wired or removed later on the UI thread.
                chkMenu(tl, txtRestName.Text);                

                int scWidth = metrics.WidthPixels;


                TableLayout tlshare = FindViewById<TableLayout>(Resource.Id.tableInfo);
                TableRow trshare = FindViewById<TableRow>(Resource.Id.tableRowSc);
                View btnShare = FindViewById<Button>(Resource.Id.btnRedeem);
                Button btnChkIn = FindViewById<Button>(Resource.Id.checkBtn);

                // Two buttons share one row, each half the screen width less 15 px. For example
                // 1080 px gives 525 px each.
                int scWidtha = scWidth / 2 - 15;
                gradientBG gbg = new gradientBG();
                btnShare.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10f));
                btnChkIn.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10f));
                btnChkIn.LayoutParameters.Width = scWidtha;
                btnShare.LayoutParameters.Width = scWidtha;

                calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
                // When intDistance reports 1111, the row holding the distance and the two buttons
                // is removed; any other value shows the text from strDistance.
                if (cd.intDistance() == 1111)
                {
                    tlshare.RemoveView(trshare);
                }
                else
                {
                        TextView txtdistance = FindViewById<TextView>(Resource.Id.txtlocation);
                        txtdistance.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                // Each tap builds a new share dialog with fresh handlers. Facebook and Twitter
                // only show a notice, while email shares the name and the logo view and WhatsApp
                // shares the name.
                btnShare.Click += (object e, EventArgs o) =>
                {
                    AlertDialog.Builder builder1 = new AlertDialog.Builder(this);
                    View shareView = this.LayoutInflater.Inflate(Resource.Layout.sharelink, null);

                    Button btnFb = shareView.FindViewById<Button>(Resource.Id.btnFbShr);
                    Button btntwtr = shareView.FindViewById<Button>(Resource.Id.btnTwitShr);
                    Button btnEml = shareView.FindViewById<Button>(Resource.Id.btnEmlShr);
                    Button btnWhtsApp = shareView.FindViewById<Button>(Resource.Id.btnWatsShr);
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgHome);
                    string nameCheckout = tmr.contentName;
                    shareController sc = new shareController();
                    btnFb.Click += delegate
                    {

                        ci.showMsg(this, "Coming Soon");
                    };
                    btntwtr.Click += delegate
                    {

                        ci.showMsg(this, "Coming Soon");
                    };
                    btnEml.Click += delegate
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    btnWhtsApp.Click += delegate
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };
                    builder1.SetView(shareView);
                    builder1.Show();
                };


                btnChkIn.Click += delegate
                {
                        // Without a map the user gets a notice. Otherwise the coordinates and the
                        // shown name are handed to mapView through its static fields, so those
                        // fields must be set before StartActivity.
                        if (!cd.availMap())
                        {
                            new AlertDialog.Builder(this).
                            SetPositiveButton("OK",
                                                        (sender1, args) =>
                                                        {
                                                        })
                            .
                            SetMessage("Sorry! Map currently not available.")
                            .
                            Show();
                        }
                        else
                        {
                            TextView txtRd = FindViewById<TextView>(Resource.Id.textView1);
                            string mapname = txtRd.Text;
                            mapView.nlati = tmr.locLat;
                            mapView.nlongi = tmr.locLong;
                            mapView.mapName = mapname;
                            StartActivity(typeof(mapView));
                        }
                };

                // Hide keeps the dialog object alive rather than dismissing it.
                _progDialog.Hide();                
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }

        }

        /// <summary>
        /// Fire-and-forget insert into the General_RESERVATION table of the shared MobileService
        /// client. The caller does not await it, so a failure is only written to the console and
        /// the UI is not told.
        /// </summary>
        async void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail,string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime)
        {
            // ContentHead receives the content type and ContentID the listing id, matching the
            // argument order used in OnCreate.
            var cReservation = new GeneralReservation.General_RESERVATION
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
                resTime = resTime,
            };
            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(cReservation);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private async void chkMenu(TableLayout tl, string contentName)
        {
            IDictionary<string, string> paraMeter = new Dictionary<string, string>();
            // Single quotes in the content type are doubled before sending. The id sent is serID,
            // not the listing id cID used elsewhere.
            paraMeter.Add("contentType", conType.Replace("'", "''"));
            paraMeter.Add("contentID", serID);
            IEnumerable<t_mas_Home_Improvement_SERVICES_MENU> json;
            try
            {
                // Calls the custom API by POST with the two values as query parameters and maps
                // the JSON reply to menu entries.
                json = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_Home_Improvement_SERVICES_MENU>>("homemenuapi", HttpMethod.Post, paraMeter);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // On a failed call the method returns before the menu row is wired or removed, so
                // the row stays visible with no touch handler, and sampleMenuList keeps whatever
                // an earlier call left.
                return;
            }
            sampleMenuList = new List<t_mas_Home_Improvement_SERVICES_MENU>();

            // Copies each entry field by field into a fresh list. Count and ElementAt re-walk the
            // sequence on every pass, and the first entry that throws ends the copy, keeping the
            // ones before it.
            for (int i = 0; i < json.Count(); i++)
            {
                try
                {
                    t_mas_Home_Improvement_SERVICES_MENU objMenu = new t_mas_Home_Improvement_SERVICES_MENU();
                    objMenu.id = json.ElementAt(i).id;
                    objMenu.contentId = json.ElementAt(i).contentId;
                    objMenu.type = json.ElementAt(i).type;
                    objMenu.Services = json.ElementAt(i).Services;
                    objMenu.ServicePriority = json.ElementAt(i).ServicePriority;
                    objMenu.ServiceTitle = json.ElementAt(i).ServiceTitle;
                                    
                    sampleMenuList.Add(objMenu);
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
            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.rowSM);

            if (availSampleMenu)
            {
                trSampleMenu.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    //if user pressed..
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    //if user released..
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent intentsmenu = new Intent();
                        // The loading indicator starts before the menu screen; the new screen
                        // receives the listing id, the shown name and a type tag as extras.
                        new loadingAsyncClass(this, "Loading..").Execute();
                        intentsmenu.SetClass(this, typeof(eoSampleMenu));
                        intentsmenu.AddFlags(ActivityFlags.NewTask);
                        intentsmenu.PutExtra("restrID", cID);
                        intentsmenu.PutExtra("restrName", contentName);
                        intentsmenu.PutExtra("eoType", "homegarden");
                        StartActivity(intentsmenu);
                    }
                };
            }
            else
            {
                // An empty menu reply removes the row from the info table passed in by OnCreate.
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Applies the logo's file-name rule to the ad image. A missing image collapses both the
        /// image and its linear_ad container to zero height instead of removing them.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            String imgname = Path.GetFileName(bannerPath);
            string imgPathNormalAd = "/images/AppHomeImprovementService/" + imgname;
            ImageView imgbanner = FindViewById<ImageView>(Resource.Id.imgbanner);
            if (imgPathNormalAd != "/images/AppHomeImprovementService/")
            {
                imgbanner.SetUrlDrawable(splashActivity.fileServerURL + imgPathNormalAd);
                Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;

                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    imgbanner.LayoutParameters.Height = 400;
                    imgbanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgbanner.SetMaxHeight(200);
                    imgbanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (imgPathNormalAd == "/images/AppHomeImprovementService/")
            {
                imgbanner.LayoutParameters.Height = 0;
                FindViewById(Resource.Id.linear_ad).LayoutParameters.Height = 0;
            }

            // The click handler is attached whenever a link exists, even if the image was
            // collapsed to zero height above.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                imgbanner.Click += delegate
                {
                    Intent inwebview = new Intent();
                    inwebview.SetClass(this, typeof(advtWebBrowser));
                    inwebview.AddFlags(ActivityFlags.NewTask);
                    inwebview.PutExtra("url", bannerLinkURL);
                    StartActivity(inwebview);
                };
            }
        }

       

        /// <summary>
        /// Each lifecycle override forwards to a new resumeService for this activity, calling the
        /// method that matches the event.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            var resume = new resumeService(this);
            resume.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            var resume = new resumeService(this);
            resume.onStop();
        }
        protected override void OnResume()
        {
            base.OnResume();
            var resume = new resumeService(this);
            resume.onResume();
        }

        /// <summary>
        /// After the base call finishes this activity, the list paging counters are reset to 0 and
        /// the listing screen is started again with empty search filters, the same content type and
        /// this screen's title as its heading.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            var resume = new resumeService(this);
            resume.onBack();
                Intent intsrch = new Intent();
                listCount.startCount = 0;
                listCount.endCount = 0;
                intsrch.SetClass(this, typeof(homeNgardenList));
                intsrch.AddFlags(ActivityFlags.NewTask);
                intsrch.PutExtra("searchArea", "");
                intsrch.PutExtra("searchAlpha", "");
                intsrch.PutExtra("passcontentType", this.conType);
                intsrch.PutExtra("Heading", this.Title);                
                this.StartActivity(intsrch);        
        }
    }

}
