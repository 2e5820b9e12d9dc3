/*
 * Shows one real estate listing and the actions attached to it: call, website, offers link, online
 * enquiry, a services menu, map and sharing. OnCreate picks the listing out of
 * realEstateHome._azureList by the "compid" and "compname" intent extras. It then fills the text
 * and image views and removes each table row whose source field is empty. Touch and click handlers
 * capture the chosen RealEstate and the screen metrics. chkMenu and insertReservation call the
 * shared splashActivity.MobileService client and write failures to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Graphics;

using Microsoft.WindowsAzure.MobileServices;
using UrlImageViewHelper;

using System.Text.RegularExpressions;


namespace mitaVo
{
    /// <summary>
    /// The activity is locked to portrait, so the width read from DisplayMetrics in OnCreate stays
    /// valid for the dialogs sized later in the same session.
    /// </summary>
    [Activity(Label = "Real Estate", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class realEstateView : Activity
    {

        /// <summary>
        /// Holds the most recently built enquiry dialog; the SUBMIT handler reads this field, so it
        /// cancels or reshows whichever dialog was created last.
        /// </summary>
        public AlertDialog dialog;

        /// <summary>
        /// Spinner shown at the start of OnCreate and hidden on both the online and offline paths.
        /// </summary>
        ProgressDialog _progDialog;

        /// <summary>
        /// Taken from the "compid" extra; it is matched against REOrder's text, sent as "compid" to
        /// the menu API, passed to the menu activity and stored as the reservation's ContentId.
        /// </summary>
        private string cID;
        string comname;

        /// <summary>
        /// Every listing whose REOrder text equals cID and whose RETitle equals comname; only the
        /// first element is used.
        /// </summary>
        public List<RealEstate> realEstateViewList;
        /// <summary>
        /// Static, so it is shared by every instance of this activity and replaced wholesale each
        /// time chkMenu gets a response.
        /// </summary>
        public static List<t_mas_realestate_services_menu> sampleMenuList;

        /// <summary>
        /// Set by chkMenu from the size of sampleMenuList and used only to decide whether the menu
        /// row is kept.
        /// </summary>
        bool availSampleMenu;


        /// <summary>
        /// Does all setup in one pass, and only when connectivity checks out; otherwise it hides
        /// the spinner, shows the offline message and leaves the layout unfilled.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);

            // Initializes the Mobile Services client platform before chkMenu or insertReservation
            // can reach MobileService.
            CurrentPlatform.Init();

            actionBarHandler mAB = new actionBarHandler(this);


            // Set our view from the layout resource
            SetContentView(Resource.Layout.realEstateView);

            //Get the Id
            cID = Intent.GetStringExtra("compid");
            //Get the title
            comname = Intent.GetStringExtra("compname");
            //show loading spinner
            _progDialog = ProgressDialog.Show(
    this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // The resumeService hooks are called on a fresh instance each time, here and in every
            // lifecycle override below; no instance is kept in a field.
            resumeService rsObject = new resumeService(this);

            rsObject.onCreate();

            var ci = new checkInternet();
            // All view wiring sits inside this branch, so with no connection none of the rows get
            // handlers or are removed.
            if (ci.isInetPerfect(this, "connectivity"))
            {

                #region "Get Data"

                TextView txtRestName = FindViewById<TextView>(Resource.Id.txtRestName);

                TextView txtLandmark1 = FindViewById<TextView>(Resource.Id.txtLandmark1);
                TextView txtRestTime = FindViewById<TextView>(Resource.Id.txtRestTime);
                TextView txtSpeciality = FindViewById<TextView>(Resource.Id.txtSpeciality);
                TextView txtWebsite = FindViewById<TextView>(Resource.Id.txtWebsite);
                TextView txtPhone = FindViewById<TextView>(Resource.Id.txtPhone);
                TextView txtWebsiteLink = FindViewById<TextView>(Resource.Id.txtWebsiteLink);
                TextView txtEmailAddress = FindViewById<TextView>(Resource.Id.txtEmailAddress);

                // Both conditions must hold; for example, cID "5" matches a listing whose REOrder
                // is 5 only if its RETitle also equals the "compname" extra exactly.
                realEstateViewList = (from x in realEstateHome._azureList where x.REOrder.ToString() == cID && x.RETitle == comname select x).ToList();


                // Indexing the first match requires the filter to find at least one listing; an
                // empty result throws here before any view is filled.
                RealEstate re = realEstateViewList[0];







                adBannerHandler adBn = new adBannerHandler();
                txtRestName.Text = adBn.stripADTxt( re.RETitle);
                // Appends the cleaned title to whatever text the layout already gives the phone
                // row; on large low-density screens this is overwritten with the telephone number
                // below.
                txtPhone.Text = txtPhone.Text +" "+ txtRestName.Text;
                txtPhone.SetTextColor(Constants.telNoBackColor);
                txtEmailAddress.SetTextColor(Constants.telNoBackColor);


                txtSpeciality.Text = adBn.stripTags(re.contentarea);
                txtWebsiteLink.Text = re.contentWeb;

                txtLandmark1.Text = adBn.stripTags(re.RELocation);

                string hoursText = "";
                // castconvert runs before stripTags, so tags that castconvert produces are also
                // removed before display.
                hoursText = adBn.castconvert(re.contentHours);
                hoursText = adBn.stripTags(hoursText);

                txtRestTime.Text = hoursText;
         

              
                txtEmailAddress.Text = adBn.stripTags(re.REDesc);
       

                //listing of image
                string fileName = System.IO.Path.GetFileName(re.RELogo);
                // Path.GetFileName keeps only the last segment, so "a/b/logo.png" gives
                // "/images/AppRealEstate/logo.png"; an empty or null RELogo leaves just the folder
                // prefix.
                string strImageService = "/images/AppRealEstate/" + fileName;
                ImageView img = FindViewById<ImageView>(Resource.Id.imgView);
                // A bare folder prefix means there is no logo file name, and the generic detail
                // icon is loaded instead.
                if (strImageService != "/images/AppRealEstate/")
                {

                    img.SetUrlDrawable(splashActivity.fileServerURL + strImageService);

                }
                else if (strImageService == "/images/AppRealEstate/")
                {
                    img.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;


                float displayDensity = this.Resources.DisplayMetrics.Density;

               // Example: density 1.0 on an 800×1280 screen takes this branch, gets a fixed 400 px
               // image and shows the telephone number. A 1.5-density phone, or any screen narrower
               // than 700 or shorter than 950 px, uses the else branch.
               if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    img.LayoutParameters.Height = 400;

                    img.SetScaleType(ImageView.ScaleType.CenterCrop);

                    // Only on this branch does the phone row show the number itself; elsewhere it
                    // keeps the label plus the title set above.
                    txtPhone.Text =adBn.stripTags( re.RETelephone);

                }
                else
                {
                    // Caps the image at 200 px, which takes effect when the ImageView honours
                    // adjustViewBounds.
                    img.SetMaxHeight(200);
                    img.SetScaleType(ImageView.ScaleType.CenterCrop);
                }


                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);

                trPhone.SetBackgroundColor(Constants.callBackColor);
                // Down highlights the row and Up restores the colour and dials. A gesture that
                // ends in Cancel leaves the row green.
                trPhone.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Color.Green);
                    }
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);

                        // Uses the raw RETelephone value, not the tag-stripped text that may be
                        // displayed, so the dialled number is whatever the listing stores.
                        var uri = Android.Net.Uri.Parse("tel:" + re.RETelephone);
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                };

                TableLayout rootView = FindViewById<TableLayout>(Resource.Id.realestateroot);

                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trwebsite);

                // Empty or null contentWeb removes the row from the table layout, so it takes no
                // space and never gets a handler.
                if (txtWebsiteLink.Text == "" || txtWebsiteLink.Text == null)
                {
                    rootView.RemoveView(trwebsite);
                }
                else
                {
                    // The link text is cleared once the handler is attached, so the row shows only
                    // its layout label while the URL stays in re.contentWeb.
                    txtWebsiteLink.Text = "";
                    trwebsite.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Color.Green);
                        }
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Color.Transparent);
                            Intent advtWebbrowser = new Intent();
                            advtWebbrowser.SetClass(this, typeof(advtWebBrowser));

                            // NewTask starts the in-app browser activity in a new task; the URL is
                            // passed through the "url" extra.
                            advtWebbrowser.AddFlags(ActivityFlags.NewTask);
                            advtWebbrowser.PutExtra("url", re.contentWeb);
                            StartActivity(advtWebbrowser);
                        }
                    };
                }
                
                TableRow troffers = FindViewById<TableRow>(Resource.Id.troffers);
                // Only an empty string removes the offers row; any other value is handed to
                // Uri.Parse when the touch is released.
                if (re.contentproSearch != "")
                {

                    troffers.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            troffers.SetBackgroundColor(Color.Green);
                        }
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            troffers.SetBackgroundColor(Color.Transparent);
                            // Opens the value with ActionView, so the system picks the handler
                            // that matches the URI's scheme.
                            var uri = Android.Net.Uri.Parse(re.contentproSearch);
                            var intent = new Intent(Intent.ActionView, uri);
                            StartActivity(intent);

                        }
                    };
                }
                else
                {
                    rootView.RemoveView(troffers);
                }

                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);

                string dbEmail = re.contentEmail;
                string dbID = cID;
                // Only an empty contentEmail removes the enquiry row; the address captured here is
                // the recipient passed to the email class and stored with the reservation.
                if (dbEmail != "")
                {

                    trOnlineEnquiry.Touch += (sender, e) =>
                    {

                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
                        }
                        if (e.Event.Action == MotionEventActions.Up)
                        {

                            trOnlineEnquiry.SetBackgroundColor(Color.Transparent);
                            //show dialogue



                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            // The enquiry layout is inflated anew on every tap, so each dialog
                            // starts with empty fields and fresh spinners.
                            View view = this.LayoutInflater.Inflate(Resource.Layout.onlineenquiry, null);

                            // Integer division runs first: a 1080 px screen gives 1080/100 = 10,
                            // then 10*80 = 800, then +0.5 truncates back to 800. A 750 px screen
                            // gives 7*80 = 560, not 600.
                            view.FindViewById<LinearLayout>(Resource.Id.onlineenquiry).LayoutParameters.Width = (int)((widthInPx / 100) * 80 + 0.5f);

                            EditText txtFirstName = view.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtPhone1 = view.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = view.FindViewById<EditText>(Resource.Id.txtEmail);
                            DatePicker dpReservationDate = view.FindViewById<DatePicker>(Resource.Id.dpReservationDate);
                            Spinner ddlday = view.FindViewById<Spinner>(Resource.Id.ddlday);
                            EditText txtcomments = view.FindViewById<EditText>(Resource.Id.txtcomments);
                            Spinner ddlTime = view.FindViewById<Spinner>(Resource.Id.ddlTime);


                            // Half-hour slots from morning to late evening; the selected string is
                            // copied verbatim into the message and the reservation's resTime.
                            string[] resTime = new string[] { "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM", "09:30 PM", "10:00 PM", "10:30 PM", "11:00 PM" };
                            ArrayAdapter<string> resTimeArray = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, resTime);
                            ddlTime.Adapter = resTimeArray;
                            ddlTime.Prompt = "Time";

                            string[] resday = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
                            ArrayAdapter<string> resdayArray = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, resday);
                            ddlday.Adapter = resdayArray;
                            ddlday.Prompt = "Day";

                            // These flags belong to one opened dialog. They are captured by the
                            // SUBMIT handler, and none is reset to false when a later submit of
                            // the same dialog fails.
                            bool validFirstName = false;
                            bool validPhone = false;
                            bool validEmail = false;

                            // AlertDialog closes itself when a button is pressed, so on failure
                            // the handler has to show the stored dialog again to keep the form
                            // open.
                            alert.SetPositiveButton("SUBMIT", (senderAlert, args) =>
                            {

                                // User-typed fields pass through HtmlEncode before going into the
                                // HTML table; the spinner selections come from the fixed arrays
                                // above and are inserted as they are.
                                string strMessage = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                     "<tr><td colspan='2' align='left'></td></tr>"
                                    + "<tr><td colspan='2' align='left'>Real estate Enquiry through dalteren.com.</td></tr>"
                                     + "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr>"
                                    + "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>"
                                    + "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone1.Text) + "</td></tr>"
                                    + "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>"
                                    + "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem.ToString() + "</td></tr>"
                                     + "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr></table>";

                                string validMsg = "";

                                if (txtFirstName.Text.Length != 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    validMsg += "Name is required\r\n";
                                }

                                if (txtPhone1.Text.Length != 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    validMsg += "Phone is required\r\n";
                                }

                                if (txtEmail.Text.Length != 0)
                                {
                                    var eMatch = new Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$").Match(txtEmail.Text);
                                    if (eMatch.Success)
                                    {
                                        validEmail = true;
                                    }
                                    else
                                    {
                                        validEmail = false;
                                        validMsg += "Invalid Email Address\r\n";
                                    }
                                }
                                else
                                {
                                    validMsg += "Email is required\r\n";
                                }

                                // All three flags must be true. Name and phone only need to be
                                // non-empty, and email must be non-empty and match the pattern.
                                if (validFirstName && validPhone && validEmail)
                                {
                                    var e1 = new emailAsyncClass(this, dbEmail, "Reservation from " + txtFirstName.Text, strMessage, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text, "", "");

                                    // The weekday spinner value fills the resDate column; the
                                    // stored date is DateTime.Now at submit time and fromMobile is
                                    // always true from this screen.
                                    insertReservation(dbID, txtRestName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone1.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString(), DateTime.Now, true);

                                    // Closes the enquiry form right after the insert is started;
                                    // insertReservation is async void, so it does not wait for the
                                    // server.
                                    dialog.Cancel();
                                }
                                else
                                {
                                    // Shows the collected error lines plus "Unable to send." and
                                    // reshows the form both at once and again when OK is pressed,
                                    // so the typed values stay available.
                                    new AlertDialog.Builder(this).SetPositiveButton("OK", (sender2, e2) => { dialog.Show(); }).SetMessage(validMsg + "\r\n" + "Unable to send.").Show();
                                    dialog.Show();
                                }

                            });

                            alert.SetNegativeButton("CANCEL", (senderAlert, args) =>
                            {

                            });
                            alert.SetTitle("ONLINE ENQUIRY");
                            alert.SetView(view);

                            // Overwrites the shared dialog field before showing it, which the
                            // SUBMIT closure relies on when it calls Cancel or Show.
                            dialog = alert.Create();
                            dialog.Show();


                        }
                    };
                }
                else
                {
                    rootView.RemoveView(trOnlineEnquiry);
                }

                // Not awaited: OnCreate continues and hides the spinner while the menu request is
                // still running. The menu row stays visible without a handler until chkMenu
                // finishes.
                chkMenu(rootView,re.RETitle);


                #endregion








                #region "locationservice"

                TableLayout rootView1 = FindViewById<TableLayout>(Resource.Id.realestateroot);
                TableRow trlocationservice = FindViewById<TableRow>(Resource.Id.trlocationservice);
                Button btnMap = FindViewById<Button>(Resource.Id.btnMap);
                Button btnEmail = FindViewById<Button>(Resource.Id.btnEmail);


                int widthInPx1 = metrics.WidthPixels;
                // Two buttons share the width: on a 1080 px screen each becomes 1080/2 - 15 = 525
                // px.
                int btnwidth = ((widthInPx1) / 2) - 15;

                gradientBG _gradientbgobj = new gradientBG();
               var btnMapGradientBG = _gradientbgobj.getGradienBGCurved("#e5e5e5", "#d4d4d4", _gradientbgobj.ToPBottom, 10);
               var btnEmailGradientBG = _gradientbgobj.getGradienBGCurved("#e5e5e5", "#d4d4d4", _gradientbgobj.ToPBottom, 10);
                 btnMap.SetBackgroundDrawable(btnMapGradientBG);
                btnEmail.SetBackgroundDrawable(btnEmailGradientBG);
               

                btnEmail.LayoutParameters.Width= btnwidth;
                btnMap.LayoutParameters.Width = btnwidth;           



                calculateDistance calDis = new calculateDistance(re.loclat,re.loclong);
                // The location row is removed when intDistance returns 1111; for any other value
                // the row stays and shows strDistance's text.
                if (calDis.intDistance() == 1111)
                {

                    rootView1.RemoveView(trlocationservice);
                }
                else
                {

                    TextView txtDirection = FindViewById<TextView>(Resource.Id.txtDirection);
                    txtDirection.SetText(calDis.strDistance(), TextView.BufferType.Normal);

                }


                // Builds a new share dialog on every click, each with its own button handlers and
                // no stored reference.
                btnEmail.Click += (sender, e) =>
                {

                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    View view = this.LayoutInflater.Inflate(Resource.Layout.locationservicemaillink, null);



                    LinearLayout locationservicemailink = view.FindViewById<LinearLayout>(Resource.Id.locationservicemailink);
                    Button btnFacebook = view.FindViewById<Button>(Resource.Id.btnFacebook);
                    Button btnTwitter = view.FindViewById<Button>(Resource.Id.btnTwitter);


                    Button btnShareEmail = view.FindViewById<Button>(Resource.Id.btnShareEmail);
                    Button btnWhatssApp = view.FindViewById<Button>(Resource.Id.btnWhatssApp);

                    // Looked up on the activity, not on the inflated dialog view, so the shared
                    // image is the listing image already shown on screen.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgView);
                    string nameCheckout = re.RETitle;

                    shareController objshareController = new shareController();

                    // Facebook and Twitter only show a "Coming Soon" message through
                    // checkInternet.showMsg.
                    btnFacebook.Click += delegate
                    {
                          ci.showMsg(this, "Coming Soon");
                    };

                    btnTwitter.Click += delegate
                    {
                            ci.showMsg(this, "Coming Soon");
                    };



                    // Email and WhatsApp sharing both send the unstripped RETitle; only the email
                    // path also receives the image view.
                    btnShareEmail.Click += delegate
                    {
                        objshareController.shareinEmail(this, nameCheckout, imgCheckout);
                    };


                    btnWhatssApp.Click += delegate
                    {
                        objshareController.shareinWhatssApp(this, nameCheckout);
                    };

                    alert.SetView(view);
                    alert.Show();

                };

                btnMap.Click += (sender, e) =>
                {

                    // The map opens only when availMap allows it; otherwise an OK-only message is
                    // shown.
                    if (calDis.availMap())
                    {


                        var restrNameobj = FindViewById<TextView>(Resource.Id.txtRestName);
                        string restName = restrNameobj.Text;

                        // The coordinates and the title's displayed text are placed on mapView's
                        // static fields before the activity starts, since no intent extras are
                        // passed.
                        mapView.nlati = re.loclat;
                        mapView.nlongi = re.loclong;
                        mapView.mapName = restName;
                        StartActivity(typeof(mapView));
                    }
                    else
                    {
                        new AlertDialog.Builder(this).SetPositiveButton("OK", (sender2, e2) => { })
                            .SetMessage("Sorry! Map currently not available.").Show();
                    }
                };

                #endregion


                // Reached once all synchronous wiring is done, even though chkMenu may still be
                // waiting for its response.
                _progDialog.Hide();

            }
            else
            {
                // Offline path: hides the spinner, shows the connectivity message and returns
                // without filling any view.
                _progDialog.Hide();
                ci.showMsgInternet(this);
                return;
            }

        }
        /// <summary>
        /// Asks "realestatemenuapi" by POST for the menu entries of cID and keeps the menu row only
        /// if at least one entry is copied. It runs as async void, so its exceptions are caught and
        /// logged here.
        /// </summary>
        private async void chkMenu(TableLayout tl, string restrName)
        {
            Dictionary<string, string> parameter = new Dictionary<string, string>() {
                     {"compid",cID}
                        };

            // On any call failure the method returns early. sampleMenuList and availSampleMenu
            // keep their earlier values and the menu row is neither wired nor removed.
            IEnumerable<t_mas_realestate_services_menu_json> result;
            try
            {
                result = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_realestate_services_menu_json>>("realestatemenuapi", System.Net.Http.HttpMethod.Post, parameter);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }


            // A new list replaces the static one only after a successful response, so a failed
            // call leaves the previous screen's list in place.
            sampleMenuList = new List<t_mas_realestate_services_menu>();
            // Count() and ElementAt(i) are evaluated against the returned sequence on every pass,
            // copying each JSON entry into the plain model field by field.
            for (int i = 0; i < result.Count(); i++)
            {
                try
                {


                    t_mas_realestate_services_menu SMenu = new t_mas_realestate_services_menu();

                    SMenu.contentID = result.ElementAt(i).contentID;
                    SMenu.id = result.ElementAt(i).id;
                    SMenu.servicepriority = result.ElementAt(i).servicepriority;
                    SMenu.services = result.ElementAt(i).services;
                    SMenu.serviceTitle = result.ElementAt(i).serviceTitle;
                    SMenu.type = result.ElementAt(i).type;

                    sampleMenuList.Add(SMenu);
                }

                catch
                {

                    // A copy failure stops the loop, so entries after the failing one are dropped
                    // while earlier ones are kept.
                    break;

                }

            }

            // An empty response, or a failure on the first element, gives a count of zero and the
            // row is removed.
            if (sampleMenuList.Count > 0)
            {
                availSampleMenu = true;

            }
            else
            {
                availSampleMenu = false;
            }

            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.trsample);

            if (availSampleMenu)
            {
                // Same Down/Up highlight pattern as the other rows; the menu activity starts only
                // when the touch is released.
                trSampleMenu.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Yellow);
                    }
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Transparent);
                        Intent eoSampleMenu = new Intent();
                        eoSampleMenu.SetClass(this, typeof(eoSampleMenu));
                        eoSampleMenu.AddFlags(ActivityFlags.NewTask);
                        // The listing id, its title and the fixed type "RealEstate" are passed as
                        // extras to eoSampleMenu.
                        eoSampleMenu.PutExtra("restrID", cID);
                        eoSampleMenu.PutExtra("restrName", restrName);
                        eoSampleMenu.PutExtra("eoType", "RealEstate");
                        StartActivity(eoSampleMenu);
                    }
                };
            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }


        }
        /// <summary>
        /// Each lifecycle override calls the base method first and then the resumeService hook with
        /// the same name.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            resumeService rsObject = new resumeService(this);
            rsObject.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService rsObject = new resumeService(this);
            rsObject.onStop();
        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService rsObject = new resumeService(this);
            rsObject.onResume();
        }

        /// <summary>
        /// base.OnBackPressed runs first and normally finishes the activity, after which the onBack
        /// hook still runs.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();

            resumeService rsObject = new resumeService(this);
            rsObject.onBack();
        }




        /// <summary>
        /// Builds one reservation record from the enquiry values and inserts it through the mobile
        /// service table. Being async void, the caller cannot await it, so failures only reach the
        /// console.
        /// </summary>
        private async void insertReservation(string ContentID, string ContentName, string ContentEmail, string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime, DateTime postedDate, bool fromMobile)
        {
            RealEstate_Reservation RR = new RealEstate_Reservation
            {
                ContentId = ContentID,
                ContentName = ContentName,
                ContentEmail = ContentEmail,
                cusFirstName = cusFirstName,
                cusEmail = cusEmail,
                cusPhone = cusPhone,
                resDate = resDate,
                resTime = resTime,
                postedDate = postedDate,
                fromMobile = fromMobile

            };

            try
            {
                // The record is inserted with id left unset.
                await splashActivity.MobileService.GetTable<RealEstate_Reservation>().InsertAsync(RR);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }


    }
    /// <summary>
    /// Reservation record written by insertReservation; its property names and types are what the
    /// insert serializes. This screen fills only the content, customer, day, time, posted-date and
    /// fromMobile values.
    /// </summary>
    public class RealEstate_Reservation
    {
        public string id { get; set; }
        public string ContentId { get; set; }
        public string ContentName { get; set; }
        public string ContentEmail { get; set; }
        public string ContentAltEmail { get; set; }
        public string cusFirstName { get; set; }
        public string cusLastName { get; set; }
        public string cusEmail { get; set; }
        public string cusPhone { get; set; }
        public string resDate { get; set; }
        public string pptyType { get; set; }

        public string Description { get; set; }
        public bool fromMobile { get; set; }

        public string resTime { get; set; }
        public DateTime postedDate { get; set; }
    }
    // model used to mange  values in the table
    #region "MENU"
    [DataContractAttribute(Name = "realestatemenuapi")]
    public class t_mas_realestate_services_menu_json
    {
        /// <summary>
        /// Each DataMember name maps one JSON key of the "realestatemenuapi" response onto a string
        /// property; every value, including servicepriority, is kept as text.
        /// </summary>
        [DataMemberAttribute(Name = "id")]
        public string id { get; set; }
        [DataMemberAttribute(Name = "contentID")]
        public string contentID { get; set; }
        [DataMemberAttribute(Name = "type")]
        public string type { get; set; }
        [DataMemberAttribute(Name = "services")]
        public string services { get; set; }
        [DataMemberAttribute(Name = "servicepriority")]
        public string servicepriority { get; set; }
        [DataMemberAttribute(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

    }
    /// <summary>
    /// Plain copy of one menu API entry, filled field by field in chkMenu and held in the static
    /// sampleMenuList.
    /// </summary>
    public class t_mas_realestate_services_menu
    {
        public string id { get; set; }
        public string contentID { get; set; }
        public string type { get; set; }
        public string services { get; set; }
        public string servicepriority { get; set; }
        public string serviceTitle { get; set; }

    }
    #endregion


}
