/*
 * Shows the details of one vehicle listing and lets the user phone the seller or send an online
 * enquiry. OnCreate picks the listing from the static list in classifiedAutoCarList using the
 * "carno" and "autoType" intent extras. It then starts getTblConfig, which posts the seller's
 * email to the "cfgettelno" API, copies the returned rows into tblConfigList and a static copy,
 * and only then calls displayOthers. displayOthers fills the table, removes rows whose values are
 * empty, and falls back to the config phone numbers when the listing has none. The progress dialog
 * shown in OnCreate is hidden on a connectivity failure, on an API failure, or when displayOthers
 * finishes.
 */
using System;
using System.IO;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Provider;

using Microsoft.WindowsAzure.MobileServices;

using System.Collections.Generic;
using System.Linq;

using Android.Graphics.Drawables;
using Android.Util;
using System.Globalization;
using UrlImageViewHelper;

namespace mitaVo
{
    [Activity(Label = "Auto", Theme = "@style/ClassifiedTitleTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class classifiedsAutoCarView : Activity
    {
        /// <summary>
        /// The enquiry dialog, rebuilt each time the enquiry row is released. The send-button
        /// callback reads this field to cancel it on success or show it again on a validation
        /// failure.
        /// </summary>
        public AlertDialog dialog;
        public string autoType;
        /// <summary>
        /// Rows returned by "cfgettelno". getTelNo and getMobileNo index into this list, so it must
        /// be filled before displayOthers runs, which getTblConfig guarantees by calling
        /// displayOthers last.
        /// </summary>
        public List<tblConfig> tblConfigList;
        /// <summary>
        /// Static copy of the last config rows. displayOthers reassigns the instance field from it,
        /// so both end up referencing the same list object.
        /// </summary>
        public static List<tblConfig> staticTblConfigList;
        /// <summary>
        /// Listings matching the requested car number and auto type; only element 0 is ever read.
        /// </summary>
        public List<seller_car_details> autoDetailsViewList;

        ProgressDialog _progDialog;

        /// <summary>
        /// Values copied from the listing in displayOthers. The touch handlers read mobileNo,
        /// telNo, email, model and type from these fields at touch time, not when the handlers are
        /// attached.
        /// </summary>
        public string make;
        public string model;
        public string type;
        public string color;
        public string year;
        public string engine;
        public string price;
        public string kilometer;
        public string description;
        public string carImage;
        public string email;
        public string location;
        public string telNo;
        public string mobileNo;

        /// <summary>
        /// The custom title feature must be requested before SetContentView; displayOthers later
        /// supplies the title layout through Window.SetFeatureInt.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.classifiedCarView);

            // An indeterminate spinner that stays up across the asynchronous config call until
            // displayOthers or an error path hides it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            autoType = Intent.GetStringExtra("autoType");
            string carno = Intent.GetStringExtra("carno");

            new resumeService(this).onCreate();

            checkInternet cs = new checkInternet();
            
            // Without connectivity nothing is loaded: the spinner is hidden, a message is shown,
            // and the screen stays unfilled.
            if (cs.isInetPerfect(this, "connectivity"))
            {
                // carno is compared as text, so a listing whose carno is 42 matches the extra
                // "42". The extras must name a listing present in the cached list, because index 0
                // needs at least one match.
                this.autoDetailsViewList = classifiedAutoCarList._azureCarDetailList.Where(x => x.carno.ToString() == carno && x.auto_type == autoType).ToList();

                seller_car_details carDetails = autoDetailsViewList[0];
                // getTblConfig is async void, so OnCreate returns before the data arrives. The
                // rest of the setup continues after the await.
                getTblConfig(carDetails.email);
            }
            else
            {
                _progDialog.Hide();
                cs.showMsgInternet(this);
            }
        }

        public override void OnBackPressed()
        {
            // The base call finishes the activity before resumeService is told about the back
            // press.
            base.OnBackPressed();

            new resumeService(this).onBack();
        }

        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }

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

        /// <summary>
        /// The listing's own number wins unless it is exactly "". Otherwise the phone of the first
        /// config row is used, and "" is returned when the list is empty. For example, a listing
        /// number of "" with a config row phone of "12345" gives "12345".
        /// </summary>
        public string getTelNo(string email, string telNo)
        {
            if (telNo != "")
                return telNo;
            else
            {
                if (tblConfigList.Count() > 0)
                {
                    return Convert.ToString(tblConfigList[0].phone);
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Same fallback as getTelNo, but it uses the mobile field of the first config row.
        /// </summary>
        private string getMobileNo(string email, string mobileNo)
        {
            if (mobileNo != "")
                return mobileNo;
            else
            {
                if (tblConfigList.Count() > 0)
                {
                    return Convert.ToString(tblConfigList[0].mobile);
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Returns true only for strings that parse as absolute URIs. A bare file name such as
        /// "car1.jpg" returns false, and displayOthers then treats it as a file on the image
        /// server.
        /// </summary>
        private bool chkValidURL (string url)
        {
            Uri uriResult;
            bool result = Uri.TryCreate(url, UriKind.Absolute, out uriResult);

            if (result)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Fetches the seller's config rows and then drives the display. On any API exception it
        /// logs the error, hides the spinner and returns without calling displayOthers, which
        /// leaves the layout unpopulated.
        /// </summary>
        private async void getTblConfig(string email)
        {
            var parameters = new Dictionary<string, string>();
            // Single quotes are doubled before sending, so O'Neil becomes O''Neil in the "email"
            // POST parameter.
            parameters.Add("email", email.Replace("'","''"));

            IEnumerable<tblConfig_json> tblConfigItems;
            try
            {
                tblConfigItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<tblConfig_json>>("cfgettelno", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            // A fresh list is built on each call, so rows from an earlier listing are not carried
            // over.
            tblConfigList = new List<tblConfig>();

            // Copies each JSON row field by field into a tblConfig. An exception while copying
            // stops the loop but keeps the rows already added, and execution still continues to
            // displayOthers.
            for (int k = 0; k < tblConfigItems.Count(); k++)
            {
                try
                {
                    tblConfig cfg = new tblConfig();
                    cfg.id = tblConfigItems.ElementAt(k).id;
                    cfg.Username = tblConfigItems.ElementAt(k).Username;
                    cfg.Password = tblConfigItems.ElementAt(k).Password;
                    cfg.bProtect = tblConfigItems.ElementAt(k).bProtect;
                    cfg.sCalendarEventsPage = tblConfigItems.ElementAt(k).sCalendarEventsPage;
                    cfg.bShowCalendar = tblConfigItems.ElementAt(k).bShowCalendar;
                    cfg.bEventsPopUp = tblConfigItems.ElementAt(k).bEventsPopUp;
                    cfg.bUpcomingEvents = tblConfigItems.ElementAt(k).bUpcomingEvents;
                    cfg.intUpcomingEvents = tblConfigItems.ElementAt(k).intUpcomingEvents;
                    cfg.bYearlyEvents = tblConfigItems.ElementAt(k).bYearlyEvents;
                    cfg.bWeekColumn = tblConfigItems.ElementAt(k).bWeekColumn;
                    cfg.sWeekType = tblConfigItems.ElementAt(k).sWeekType;
                    cfg.bHTMLText = tblConfigItems.ElementAt(k).bHTMLText;
                    cfg.bStripHTML = tblConfigItems.ElementAt(k).bStripHTML;
                    cfg.bEventDelete = tblConfigItems.ElementAt(k).bEventDelete;
                    cfg.bEventEditorName = tblConfigItems.ElementAt(k).bEventEditorName;
                    cfg.bEmailer = tblConfigItems.ElementAt(k).bEmailer;
                    cfg.intEmailDays = tblConfigItems.ElementAt(k).intEmailDays;
                    cfg.sFrom = tblConfigItems.ElementAt(k).sFrom;
                    cfg.sAdministratorsEmail = tblConfigItems.ElementAt(k).sAdministratorsEmail;
                    cfg.sMailRecipient = tblConfigItems.ElementAt(k).sMailRecipient;
                    cfg.sMailRecipientBCC = tblConfigItems.ElementAt(k).sMailRecipientBCC;
                    cfg.sMailObject = tblConfigItems.ElementAt(k).sMailObject;
                    cfg.sMailServerAddress = tblConfigItems.ElementAt(k).sMailServerAddress;
                    cfg.sFormat = tblConfigItems.ElementAt(k).sFormat;
                    cfg.sEventTitleBGColor = tblConfigItems.ElementAt(k).sEventTitleBGColor;
                    cfg.sEventTitleForeColor = tblConfigItems.ElementAt(k).sEventTitleForeColor;
                    cfg.sEventWindowBGColor = tblConfigItems.ElementAt(k).sEventWindowBGColor;
                    cfg.email = tblConfigItems.ElementAt(k).email;
                    cfg.fname = tblConfigItems.ElementAt(k).fname;
                    cfg.lname = tblConfigItems.ElementAt(k).lname;
                    cfg.address = tblConfigItems.ElementAt(k).address;
                    cfg.phone = tblConfigItems.ElementAt(k).phone;
                    cfg.join_date = tblConfigItems.ElementAt(k).join_date;
                    cfg.flag = tblConfigItems.ElementAt(k).flag;
                    cfg.mobile = tblConfigItems.ElementAt(k).mobile;
                    cfg.fax = tblConfigItems.ElementAt(k).fax;

                    this.tblConfigList.Add(cfg);
                }
                catch(Exception)
                {
                    break;
                }
            }

            // Publishes the list statically before displayOthers reads it back.
            classifiedsAutoCarView.staticTblConfigList = this.tblConfigList;

            displayOthers();
        }

        private void displayOthers()
        {
            // The same first listing that OnCreate used to obtain the seller email.
            seller_car_details carDetails = autoDetailsViewList[0];
            new adBannerHandler();

            this.make = carDetails.make;
            this.model = carDetails.model;
            this.type = carDetails.type;
            this.color = carDetails.color;
            this.year = Convert.ToString(carDetails.year);
            this.engine = carDetails.engine;
            this.price = Convert.ToString(carDetails.price);
            this.kilometer = carDetails.kilometer;
            this.description = carDetails.description;
            this.carImage = carDetails.car_photo;
            this.location = carDetails.location;
            this.email = carDetails.email;
            // The phone and mobile numbers resolved here decide below whether the dial rows are
            // kept or removed.
            this.telNo = getTelNo(email, carDetails.telNo);
            this.mobileNo = getMobileNo(email, carDetails.mobileNo);

            // The new list is immediately replaced by the static reference, which at this point is
            // the list getTblConfig just built.
            tblConfigList = new List<tblConfig>();
            tblConfigList = classifiedsAutoCarView.staticTblConfigList;
            
            // Each detail row below is paired with a separate link view, and every hide branch
            // removes both from tableLayoutMain together.
            TableLayout rl = (TableLayout)FindViewById(Resource.Id.tableLayoutMain);
            TableRow rlrowMake = (TableRow)FindViewById(Resource.Id.trMake);

            TableRow rlrowEngine = (TableRow)FindViewById(Resource.Id.trEngine);
            TableRow rlrowColor = (TableRow)FindViewById(Resource.Id.trColor);
            TableRow rlrowKilometer = (TableRow)FindViewById(Resource.Id.trKilometer);
            TableRow rlrowPrice = (TableRow)FindViewById(Resource.Id.trPrice);
            TableRow rlrowYear = (TableRow)FindViewById(Resource.Id.trYear);
            TableRow rlrowLocation = (TableRow)FindViewById(Resource.Id.trLocation);
            TableRow rlrowMobileNo = (TableRow)FindViewById(Resource.Id.trMobileNo);
            TableRow rlrowPhone = (TableRow)FindViewById(Resource.Id.trPhoneNo);
            TableRow rlrowOnlineEnquiry = (TableRow)FindViewById(Resource.Id.trOnlineEnquiry);

            View linkMake = FindViewById(Resource.Id.trMakeLink);
            View linkEngine = FindViewById(Resource.Id.trEngineLink);
            View linkColor = FindViewById(Resource.Id.trColorLink);
            View linkKilometer = FindViewById(Resource.Id.trKilometerLink);
            View linkPrice = FindViewById(Resource.Id.trPriceLink);
            View linkYear = FindViewById(Resource.Id.trYearLink);
            View linkLocation = FindViewById(Resource.Id.trLocationLink);
            View linkMobile = FindViewById(Resource.Id.trMobileLink);
            View linkPhone = FindViewById(Resource.Id.trPhoneLink);
            View linkEnquiry = FindViewById(Resource.Id.trOnlineEnquiryLink);

            // Screen pixel sizes drive the image height here and the enquiry dialog widths later.
            DisplayMetrics dm = Resources.DisplayMetrics;
            int widthInPx = dm.WidthPixels;
            int heightInPx = dm.HeightPixels;
            float displayDensity = Resources.DisplayMetrics.Density;

            string dummyImageURL = "";

            // Attaches the custom title layout requested in OnCreate. The title text is set only
            // for "ca", "mo" and "tr", and any other type leaves it unchanged.
            Window.SetFeatureInt(Android.Views.WindowFeatures.CustomTitle, Resource.Layout.classifiedAutoTitle);
            TextView txtTitle = (TextView)FindViewById(Resource.Id.txtTitle);

            ImageView ivPic = FindViewById<ImageView>(Resource.Id.ivPic);
            ivPic.SetUrlDrawable("");

            if (autoType == "ca")
            {
                txtTitle.SetText("Cars", TextView.BufferType.Normal);
            }
            else if (autoType == "mo")
            {
                txtTitle.SetText("Motorcycles", TextView.BufferType.Normal);
            }
            else if (autoType == "tr")
            {
                txtTitle.SetText("Trucks", TextView.BufferType.Normal);
            }
            

            // A placeholder image per vehicle type. Other types leave the placeholder as "".
            if (autoType == "ca")
            {
                dummyImageURL = splashActivity.fileServerURL + "/images/noCarImage.png";
            }
            else if (autoType == "mo")
            {
                dummyImageURL = splashActivity.fileServerURL + "/images/noMotorCycleImage.png";
            }
            else if (autoType == "tr")
            {
                dummyImageURL = splashActivity.fileServerURL + "/images/noTruckImage.png";
            }

            // Works on a clone of the en-US number format so that the "c" format gives group
            // separators with no symbol and no decimals. For example, 12500.6 formats as "12,501".
            NumberFormatInfo format = new CultureInfo("en-US").NumberFormat;

            format = (System.Globalization.NumberFormatInfo)format.Clone();
            format.CurrencySymbol = "";
            format.CurrencyDecimalDigits = 0;
            format.CurrencyNegativePattern = format.CurrencyNegativePattern;
            format.CurrencyPositivePattern = format.CurrencyPositivePattern;


            ImageView carImageView = (ImageView)FindViewById(Resource.Id.ImgView);
            // The image is about 20% of the screen height. The integer division happens first, so
            // a 1920 px screen gives 1920/100 = 19, times 20 = 380 px.
            carImageView.LayoutParameters.Height = (int)((heightInPx / 100 * 20) + 0.5f);
            carImageView.SetScaleType(ImageView.ScaleType.FitXy);

            // An empty photo uses the type's placeholder; a non-absolute value is treated as a
            // file name under "/classifiedsImages/" on the file server; an absolute URL is used
            // unchanged.
            if (carImage == "")
            {
                carImage = dummyImageURL;
            }
            else
            {
                if (chkValidURL(carImage) == false)
                {
                    carImage = splashActivity.fileServerURL + "/classifiedsImages/" + carImage;
                }
            }

            carImageView.SetUrlDrawable(carImage);

            TextView txtMake = (TextView)FindViewById(Resource.Id.txtMake);
            txtMake.SetText(make, TextView.BufferType.Normal);

            TextView txtModel = (TextView)FindViewById(Resource.Id.txtModel);

            //Check model
            if (model == "")
            {
                rl.RemoveView(rlrowMake);
                rl.RemoveView(linkMake);
            }
            else
            {
                txtModel.SetText(model + " - " + type, TextView.BufferType.Normal);
            }

            TextView txtEngine = (TextView)FindViewById(Resource.Id.txtEngine);
            //Check Engine
            if (engine == "")
            {
                rl.RemoveView(rlrowEngine);
                rl.RemoveView(linkEngine);
            }
            else
            {
                txtEngine.SetText(engine, TextView.BufferType.Normal);
            }

            TextView txtColor = (TextView)FindViewById(Resource.Id.txtColor);
            //Check Color
            if (color == "")
            {
                rl.RemoveView(rlrowColor);
                rl.RemoveView(linkColor);
            }
            else
            {
                txtColor.SetText(color, TextView.BufferType.Normal);
            }

            TextView txtKilometer = (TextView)FindViewById(Resource.Id.txtKilometer);
            //Check Mileage
            if (kilometer == "" || kilometer == "0")
            {
                rl.RemoveView(rlrowKilometer);
                rl.RemoveView(linkKilometer);
            }
            else
            {
                txtKilometer.SetText((Convert.ToDecimal(kilometer)).ToString("c", format), TextView.BufferType.Normal);
            }

            TextView txtPrice = (TextView)FindViewById(Resource.Id.txtPrice);
            //Check Price
            if (price == "" || price == "0")
            {
                rl.RemoveView(rlrowPrice);
                rl.RemoveView(linkPrice);
            }
            else
            {
                txtPrice.SetText("OMR. " + (Convert.ToDecimal(price)).ToString("c", format), TextView.BufferType.Normal);
            }

            TextView txtYear = (TextView)FindViewById(Resource.Id.txtYear);
            //Check Year
            if (year == "" || year == "0")
            {
                rl.RemoveView(rlrowYear);
                rl.RemoveView(linkYear);
            }
            else
            {
                txtYear.SetText(year, TextView.BufferType.Normal);
            }

            //Check Location
            TextView txtLocation = (TextView)FindViewById(Resource.Id.txtLocation);
            if (location == "")
            {
                rl.RemoveView(rlrowLocation);
                rl.RemoveView(linkLocation);
            }
            else
            {
                txtLocation.SetText(location, TextView.BufferType.Normal);
            }

            //Check Mobile
            TextView txtMobile = (TextView)FindViewById(Resource.Id.txtMobile);
            // An empty mobile number, even after the config fallback, removes the row. Otherwise
            // the row acts as a button that highlights on press.
            if (mobileNo == "")
            {
                rl.RemoveView(rlrowMobileNo);
                rl.RemoveView(linkMobile);
            }
            else
            {
                txtMobile.SetText(mobileNo, TextView.BufferType.Normal);

                rlrowMobileNo.SetBackgroundColor(Constants.callBackColor);

                // Down turns the row green. Up restores the colour and starts ACTION_VIEW on a
                // "tel:" URI, which hands the number to the dialer rather than placing the call
                // directly.
                rlrowMobileNo.Touch += (object sender, View.TouchEventArgs e) =>
                {

                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        rlrowMobileNo.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        rlrowMobileNo.SetBackgroundColor(Constants.callBackColor);

                        Android.Net.Uri numberUri = Android.Net.Uri.Parse("tel:" + mobileNo);
                        Intent dial = new Intent(Intent.ActionView, numberUri);
                        this.StartActivity(dial);
                    }
                };
            }

            //Check Telephone No
            if (telNo == "")
            {
                rl.RemoveView(rlrowPhone);
                rl.RemoveView(linkPhone);
            }
            else
            {
                rlrowPhone.SetBackgroundColor(Constants.callBackColor);

                rlrowPhone.Touch += (object sender, View.TouchEventArgs e) =>
                {

                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        rlrowPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        rlrowPhone.SetBackgroundColor(Constants.callBackColor);

                        Android.Net.Uri numberUri = Android.Net.Uri.Parse("tel:" + telNo);
                        Intent dial = new Intent(Intent.ActionView, numberUri);
                        this.StartActivity(dial);
                    }


                };

            }

            //Check Online Enquiry
            if (email == "")
            {
                rl.RemoveView(rlrowOnlineEnquiry);
                rl.RemoveView(linkEnquiry);
            }
            else
            {
                // On release, a new enquiry dialog is inflated and built each time, so form fields
                // start empty for every enquiry.
                rlrowOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) =>
                {

                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        rlrowOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        rlrowOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);

                        AlertDialog.Builder builder = new AlertDialog.Builder(this);

                        View view = LayoutInflater.Inflate(Resource.Layout.activityOnlineInquiry, null);

                        LinearLayout ll = (LinearLayout)view.FindViewById(Resource.Id.linearlayoutinquiry);

                        // Dialog content is 80% of the screen width and fields are 70%, with
                        // integer division first. On a 1080 px screen that gives 10*80 = 800 px
                        // and 10*70 = 700 px.
                        ll.LayoutParameters.Width = (int)(((widthInPx / 100 * 80)) + 0.5f);

                        EditText txtFirstName = view.FindViewById<EditText>(Resource.Id.txtFirstName);
                        EditText txtLastName = view.FindViewById<EditText>(Resource.Id.txtLastName);
                        EditText txtPhone = view.FindViewById<EditText>(Resource.Id.txtPhone);
                        EditText txtEmail = view.FindViewById<EditText>(Resource.Id.txtEmail);
                        EditText txtDetails = view.FindViewById<EditText>(Resource.Id.txtDetails);

                        txtFirstName.LayoutParameters.Width = (int)(((widthInPx / 100 * 70)) + 0.5f);
                        txtLastName.LayoutParameters.Width = (int)(((widthInPx / 100 * 70)) + 0.5f);
                        txtPhone.LayoutParameters.Width = (int)(((widthInPx / 100 * 70)) + 0.5f);
                        txtEmail.LayoutParameters.Width = (int)(((widthInPx / 100 * 70)) + 0.5f);
                        txtDetails.LayoutParameters.Width = (int)(((widthInPx / 100 * 70)) + 0.5f);

                        // Validity flags captured by the send callback. They start false for each
                        // new dialog and are only ever set to true there, except validEmail, which
                        // resets on a bad address.
                        bool validFirstName = false;
                        bool validLastName = false;
                        bool validPhone = false;
                        bool validEmail = false;



                        // Builds an HTML table body from the listing's model and type plus the raw
                        // text of each form field, then validates the form before anything is
                        // sent.
                        builder.SetPositiveButton("SEND ENQUIRY", (s, o) =>
                        {
                            string restMsg = "<table cellpadding='0' cellspacing='5' border='0'><tr><td colspan='2' align='left'></td></tr>"
                                + "<tr><td colspan='2' align='left'>Online enquiry details below, for " + model + " - " + type + "<br/><br/></td></tr>"
                                        + "<tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + txtFirstName.Text + "</td></tr>"
                                        + "<tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + txtLastName.Text + "</td></tr>"
                                        + "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + txtEmail.Text + "</td></tr>"
                                        + "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + txtPhone.Text + "</td></tr>"
                                        + "<tr><td align='left' style='font-weight:bold;'>Details:&nbsp;</td><td align='left'>" + txtDetails.Text + "</td></tr>"
                            + "</table>";

                            // Errors are accumulated one per line, so several missing fields are
                            // reported in one message.
                            string validationError = "";

                            if (txtFirstName.Text.Length != 0)
                            {
                                validFirstName = true;
                            }
                            else
                            {
                                validationError = validationError + "First Name is required\r\n";
                            }

                            if (txtLastName.Text.Length != 0)
                            {
                                validLastName = true;
                            }
                            else
                            {
                                validationError = validationError + "Last Name is required\r\n";
                            }

                            if (txtPhone.Text.Length != 0)
                            {
                                validPhone = true;
                            }
                            else
                            {
                                validationError = validationError + "Phone is required\r\n";
                            }

                            if (txtEmail.Text.Length != 0)
                            {
                                var stringRegex = new System.Text.RegularExpressions.Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                var match = stringRegex.Match(txtEmail.Text);

                                if (!match.Success)
                                {
                                    validEmail = false;
                                    validationError = validationError + "Invalid Email Address\r\n";
                                }
                                else
                                {
                                    validEmail = true;
                                }
                            }
                            else
                            {
                                validationError = validationError + "Email is required\r\n";
                            }

                            // All four checks must pass; the details field is optional.
                            if (validFirstName == true && validLastName == true && validPhone == true && validEmail == true)
                            {
                                // Gives the seller's email as recipient, a subject naming the
                                // customer, the HTML body and the customer's details to
                                // emailAsyncClass. insertEnquiry then stores the same enquiry with
                                // an empty restName.
                                emailAsyncClass mailSender = new emailAsyncClass(this, email, "Online enquiry from " + txtFirstName.Text + " " + txtLastName.Text, restMsg, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, "concerned Person", "", "");
                                insertEnquiry(email, "", txtFirstName.Text, txtLastName.Text, txtEmail.Text, txtPhone.Text, txtDetails.Text);
                                // On success the enquiry dialog is closed with the user's input
                                // discarded.
                                dialog.Cancel();
                            }
                            else
                            {
                                // An AlertDialog button closes its dialog, so on failure the
                                // enquiry dialog is shown again, both immediately and again when
                                // OK is tapped on the error message. The typed text survives
                                // because the same inflated view is reused.
                                AlertDialog.Builder infoDialog = new AlertDialog.Builder(this);
                                infoDialog.SetPositiveButton("OK", (cb, ce) =>
                                {
                                    dialog.Show();

                                });
                                infoDialog.SetMessage(validationError + "\r\nUnable to send.").Show();
                                dialog.Show();
                            }
                        });

                        // The empty handler still lets the built-in button behaviour close the
                        // dialog.
                        builder.SetNegativeButton("CANCEL", (s, o) =>
                        {

                        });



                        builder.SetTitle("ONLINE ENQUIRY");
                        builder.SetView(view);
                        // Stored in the field so that the send callback, which runs later, can
                        // reach this dialog instance.
                        dialog = builder.Create();

                        dialog.Show();
                    }
                };
            }

            TextView txtDescription = (TextView)FindViewById(Resource.Id.txtDescriptionValue);
            // The description row is always shown, even when the text is empty.
            txtDescription.SetText(description, TextView.BufferType.Normal);

            // The spinner stays visible until every row has been filled or removed.
            _progDialog.Hide();
        }

        /// <summary>
        /// Builds one enquiry record and inserts it into the mobile service table of that type. It
        /// is async void, so the caller does not wait, and a failed insert is only logged, with the
        /// user still seeing the dialog close.
        /// </summary>
        private async void insertEnquiry (string restEmail, 
            string restName,
            string cusFirstName,
            string cusLastName,
            string cusEmail,
            string cusPhone,
            string details)
        {
            T_TRN_CLASSIFIEDS_AUTO_ENQUIRIES newEnquiry = new T_TRN_CLASSIFIEDS_AUTO_ENQUIRIES
            {
                restEmail = restEmail,
                restName = restName,
                cusFirstName = cusFirstName,
                cusLastName = cusLastName,
                cusEmail = cusEmail,
                cusPhone = cusPhone,
                details = details
            };

            try
            {
                await splashActivity.MobileService.GetTable<T_TRN_CLASSIFIEDS_AUTO_ENQUIRIES>().InsertAsync(newEnquiry);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
    }

    /// <summary>
    /// Plain data holder filled field by field from tblConfig_json in getTblConfig; this screen
    /// reads only phone and mobile from it.
    /// </summary>
    public class tblConfig
    {
        public string id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public Boolean bProtect { get; set; }
        public string sCalendarEventsPage { get; set; }
        public Boolean bShowCalendar { get; set; }
        public Boolean bEventsPopUp { get; set; }
        public Boolean bUpcomingEvents { get; set; }
        public string intUpcomingEvents { get; set; }
        public Boolean bYearlyEvents { get; set; }
        public Boolean bWeekColumn { get; set; }
        public string sWeekType { get; set; }
        public Boolean bHTMLText { get; set; }
        public Boolean bStripHTML { get; set; }
        public Boolean bEventDelete { get; set; }
        public Boolean bEventEditorName { get; set; }
        public Boolean bEmailer { get; set; }
        public int intEmailDays { get; set; }
        public string sFrom { get; set; }
        public string sAdministratorsEmail { get; set; }
        public string sMailRecipient { get; set; }
        public string sMailRecipientBCC { get; set; }
        public string sMailObject { get; set; }
        public string sMailServerAddress { get; set; }
        public string sFormat { get; set; }
        public string sEventTitleBGColor { get; set; }
        public string sEventTitleForeColor { get; set; }
        public string sEventWindowBGColor { get; set; }
        public string email { get; set; }
        public string fname { get; set; }
        public string lname { get; set; }
        public string address { get; set; }
        public string phone { get; set; }
        public string join_date { get; set; }
        public string flag { get; set; }
        public string mobile { get; set; }
        public string fax { get; set; }
    }
}
