/*
 * Shows the detail screen for one classified property listing, found in the shared
 * classifiedsPropertyList.staticPropList by the "accomid" extra of the launching intent, and lets
 * the user call the seller or send an online enquiry. OnCreate checks connectivity and starts
 * getTblConfig with the listing's email; that async method fetches the seller's config rows
 * through the mobile service API, stores them in an instance list and a static list, and only then
 * calls displayOthers to fill the layout. displayOthers falls back to the first config row's phone
 * and mobile values when the listing has none, wires the touch handlers, and hides the progress
 * dialog that OnCreate opened. A valid enquiry is both emailed through emailAsyncClass and
 * inserted as a T_TRN_CLASSIFIEDS_ENQUIRIES row. The file also declares data contract classes for
 * number plate classifieds and number plate searches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.IO;
using Microsoft.WindowsAzure.MobileServices;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using UrlImageViewHelper;
using Android.Text.Method;
using Android.Text;
using System.Security.Cryptography;


namespace mitaVo
{
	/// <summary>
	/// Serialized number plate classified record; each DataMember name fixes the key used for the
	/// member when serialized under this contract, and here every key matches the property name.
	/// </summary>
	[DataContract(Name="cfnumberplateapi")]
	public class t_trn_numberplate_classifieds_json
	{
		[DataMember(Name="id")]
		public string id { get; set; }

		[DataMember(Name="vehicle_char")]
		public string vehicle_char { get; set; }

		[DataMember(Name="vehicle_number")]
		public string vehicle_number { get; set; }

		[DataMember(Name="price")]
		public int price { get; set; }

		[DataMember(Name="location")]
		public string location { get; set; }

		[DataMember(Name="numberplate_photo")]
		public string numberplate_photo { get; set; }

		[DataMember(Name="email")]
		public string email { get; set; }

		[DataMember(Name="description")]
		public string description { get; set; }

		[DataMember(Name="fromdate")]
		public DateTime fromdate { get; set; }

		[DataMember(Name="todate")]
		public DateTime todate { get; set; }

		[DataMember(Name="posted_date")]
		public DateTime posted_date { get; set; }

		[DataMember(Name="vehicle_digits")]
		public int vehicle_digits { get; set; }

		[DataMember(Name="vehicle_char_eng")]
		public string vehicle_char_eng { get; set; }

		[DataMember(Name="status")]
		public string status { get; set; }

		[DataMember(Name="mobileNo")]
		public string mobileNo { get; set; }

		[DataMember(Name="telNo")]
		public string telNo { get; set; }

		[DataMember(Name="npImage")]
		public string npImage { get; set; }

		[DataMember(Name="digitNo")]
		public string digitNo { get; set; }

		/// <summary>
		/// cnt and charLen are integers here, while both numberPlateSearch classes carry cnt as a
		/// string.
		/// </summary>
		[DataMember(Name="cnt")]
		public int cnt { get; set; }

		[DataMember(Name="charLen")]
		public int charLen { get; set; }
	}

	/// <summary>
	/// Same three string members as numberPlateSearch_json, but with no contract attributes.
	/// </summary>
	public class numberPlateSearch
	{
		public string digitNo { get; set; }
		public string cnt { get; set; }
		public string npImage { get; set; }
	}
	[DataContract(Name="cfnumberplatesearchapi")]
	public class numberPlateSearch_json
	{
		[DataMember(Name="digitNo")]
		public string digitNo { get; set; }

		[DataMember(Name="cnt")]
		public string cnt { get; set; }

		[DataMember(Name="npImage")]
		public string npImage { get; set; }
	}

    /// <summary>
    /// The activity is locked to portrait and uses the ClassifiedTitleTheme style; the custom title
    /// bar itself is installed later in displayOthers.
    /// </summary>
    [Activity(Label = "Property", Theme = "@style/ClassifiedTitleTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class classifiedPropertyView : Activity
    {
        /// <summary>
        /// Holds the enquiry dialog most recently built by the enquiry row's touch handler; the
        /// SEND handler reads this field when clicked, to close it after a valid send or to show it
        /// again after failed validation.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Opened in OnCreate and hidden either straight away when there is no connection or at the
        /// end of displayOthers.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Listings whose accomid matches this activity's accomid; only element 0 is ever read, so
        /// at least one match is required.
        /// </summary>
        public List<seller_accom_details> propViewList;
        public List<tblConfig> tblConfigList;
        /// <summary>
        /// Static copy of the config rows, replaced by the list of whichever instance last finished
        /// getTblConfig.
        /// </summary>
        public static List<tblConfig> staticTblConfigList;
        /// <summary>
        /// Read from the "accomid" intent extra and compared with the string form of each listing's
        /// accomid.
        /// </summary>
        public string accomid;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initializes the Azure Mobile Services client support before
            // splashActivity.MobileService is used in getTblConfig and insertEnquiry.
            CurrentPlatform.Init();


            // The custom title feature must be requested before SetContentView; its layout is
            // applied later with Window.SetFeatureInt in displayOthers.
            RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.classifiedPropertyContainer);


            accomid = this.Intent.GetStringExtra("accomid");
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);


            // Each lifecycle override builds a new resumeService for this activity and forwards
            // the event, so the activity keeps no resumeService between calls.
            resumeService resume = new resumeService(this);
            resume.onCreate();

            checkInternet checkIT = new checkInternet();
            // Without connectivity the listing is never read and displayOthers never runs; the
            // screen stays empty apart from the message.
            if (checkIT.isInetPerfect(this, "connectivity") == true)
            {
                // Indexing element 0 throws if no listing in the static list has this accomid.
                propViewList = (from x in classifiedsPropertyList.staticPropList where x.accomid.ToString() == accomid select x).ToList();

                seller_accom_details stat = propViewList[0];

                adBannerHandler adHandler = new adBannerHandler();

                // getTblConfig is async void, so OnCreate returns before the config arrives; the
                // screen is filled when the awaited call completes.
                getTblConfig(stat.email);
            }
            else
            {
                _progDialog.Hide();
                checkIT.showMsgInternet(this);
            }

        }
        public override void OnBackPressed()
        {
            // The base back handling runs first, then the event is forwarded to resumeService.
            base.OnBackPressed();
            resumeService resume = new resumeService(this);
            resume.onBack();
        }
        protected override void OnResume()
        {
            base.OnResume();
            resumeService resume = new resumeService(this);
            resume.onResume();

        }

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
        /// <summary>
        /// Fetches config rows for the seller's email and then builds the screen; every path
        /// through it, including a failed API call, ends in displayOthers.
        /// </summary>
        private async void getTblConfig(string email)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("email", email.Replace("'", "''"));

            IEnumerable<tblConfig_json> tblConfigJSON;
            try
            {
                tblConfigJSON = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<tblConfig_json>>("cfgettelno", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception)
            {
                // Any failure of the API call is swallowed and treated as zero rows, so getTelNo
                // and getMobileNo find no fallback numbers.
                tblConfigJSON = new List<tblConfig_json>();
            }

            tblConfigList = new List<tblConfig>();

            // Each pass calls Count() and ElementAt(i) on the enumerable to copy one row field by
            // field into a tblConfig.
            for (int i = 0; i < tblConfigJSON.Count(); i++)
            {
                try
                {
                    tblConfig tbl = new tblConfig();

                 
                    tbl.id = tblConfigJSON.ElementAt(i).id;
                    tbl.Username = tblConfigJSON.ElementAt(i).Username;
                    tbl.Password = tblConfigJSON.ElementAt(i).Password;
                    tbl.bProtect = tblConfigJSON.ElementAt(i).bProtect;
                    tbl.sCalendarEventsPage = tblConfigJSON.ElementAt(i).sCalendarEventsPage;
                    tbl.bShowCalendar = tblConfigJSON.ElementAt(i).bShowCalendar;
                    tbl.bEventsPopUp = tblConfigJSON.ElementAt(i).bEventsPopUp;
                    tbl.bUpcomingEvents = tblConfigJSON.ElementAt(i).bUpcomingEvents;
                    tbl.intUpcomingEvents = tblConfigJSON.ElementAt(i).intUpcomingEvents;
                    tbl.bYearlyEvents = tblConfigJSON.ElementAt(i).bYearlyEvents;
                    tbl.bWeekColumn = tblConfigJSON.ElementAt(i).bWeekColumn;
                    tbl.sWeekType = tblConfigJSON.ElementAt(i).sWeekType;
                    tbl.bHTMLText = tblConfigJSON.ElementAt(i).bHTMLText;
                    tbl.bStripHTML = tblConfigJSON.ElementAt(i).bStripHTML;
                    tbl.bEventDelete = tblConfigJSON.ElementAt(i).bEventDelete;
                    tbl.bEventEditorName = tblConfigJSON.ElementAt(i).bEventEditorName;
                    tbl.bEmailer = tblConfigJSON.ElementAt(i).bEmailer;
                    tbl.intEmailDays = tblConfigJSON.ElementAt(i).intEmailDays;
                    tbl.sFrom = tblConfigJSON.ElementAt(i).sFrom;
                    tbl.sAdministratorsEmail = tblConfigJSON.ElementAt(i).sAdministratorsEmail;
                    tbl.sMailRecipient = tblConfigJSON.ElementAt(i).sMailRecipient;
                    tbl.sMailRecipientBCC = tblConfigJSON.ElementAt(i).sMailRecipientBCC;
                    tbl.sMailObject = tblConfigJSON.ElementAt(i).sMailObject;
                    tbl.sMailServerAddress = tblConfigJSON.ElementAt(i).sMailServerAddress;
                    tbl.sFormat = tblConfigJSON.ElementAt(i).sFormat;
                    tbl.sEventTitleBGColor = tblConfigJSON.ElementAt(i).sEventTitleBGColor;
                    tbl.sEventTitleForeColor = tblConfigJSON.ElementAt(i).sEventTitleForeColor;
                    tbl.sEventWindowBGColor = tblConfigJSON.ElementAt(i).sEventWindowBGColor;

                    tbl.email = tblConfigJSON.ElementAt(i).email;
                    tbl.fname = tblConfigJSON.ElementAt(i).fname;
                    tbl.lname = tblConfigJSON.ElementAt(i).lname;
                    tbl.address = tblConfigJSON.ElementAt(i).address;
                    tbl.phone = tblConfigJSON.ElementAt(i).phone;
                    tbl.join_date = tblConfigJSON.ElementAt(i).join_date;
                    tbl.flag = tblConfigJSON.ElementAt(i).flag;
                    tbl.mobile = tblConfigJSON.ElementAt(i).mobile;
                    tbl.fax = tblConfigJSON.ElementAt(i).fax;

                    tblConfigList.Add(tbl);
                }
                catch
                {
                    // A row that throws while being copied stops the loop; rows copied before it
                    // are kept and later rows are dropped.
                    break;
                }

            }
            // The static field gets the same list instance, not a copy.
            staticTblConfigList = tblConfigList;
            // Runs in the continuation after the await, so the layout is filled only once the
            // config result is known.
            displayOthers();
        }

        /// <summary>
        /// Returns the listing's own tel number when it is non-empty, else the first config row's
        /// phone as a string, else the empty string; for example, telNo "" with a first row phone
        /// of 5551234 gives "5551234". A null telNo is not equal to "", so it is returned as is.
        /// Relies on tblConfigList having been set by getTblConfig.
        /// </summary>
        public string getTelNo(string email, string telNo)
        {
            if (telNo != "")
            {
                return telNo;
            }
            else if (tblConfigList.Count() > 0)
            {
                return System.Convert.ToString(tblConfigList[0].phone);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Same precedence as getTelNo, using the listing's mobileNo and then the first config
        /// row's mobile value.
        /// </summary>
        string getMobileNo(string email, string mobileNo)
        {
            if (mobileNo != "")
            {
                return mobileNo;
            }
            else if (tblConfigList.Count() > 0)
            {
                return System.Convert.ToString(tblConfigList[0].mobile);
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Fills the layout for the selected listing: thumbnails, the "more" image, title, price,
        /// details, and contact rows, removing rows whose value is empty and attaching the call and
        /// enquiry touch handlers.
        /// </summary>
        void displayOthers()
        {
            var tableProperty = FindViewById<TableLayout>(Resource.Id.tableProperty);
            var trRefNo = FindViewById<TableRow>(Resource.Id.trRefNo); // ref number row    
            var TableRowbedroom = FindViewById<TableRow>(Resource.Id.TableRowbedroom); // TableRowbedroom        
            var TableRowbathroom = FindViewById<TableRow>(Resource.Id.TableRowbathroom); // TableRowbathroom        
            var TableRowBuitup = FindViewById<TableRow>(Resource.Id.TableRowBuitup); // TableRowBuitup        
            var TableRowLocation = FindViewById<TableRow>(Resource.Id.TableRowLocation); // TableRowLocation        
            var trMobile = FindViewById<TableRow>(Resource.Id.trMobile); // mobile row   
            var trPhone = FindViewById<TableRow>(Resource.Id.trPhone); // phone row   
            var TableRowMail = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry); // TableRowMail        

            var propImageLoc = FindViewById<TableRow>(Resource.Id.propImageLoc); //table row in case we need to add more images.
            var tablePropertyImages = FindViewById<TableLayout>(Resource.Id.tablePropertyImages);
        
          

            // Screen size in pixels and density drive the image and dialog sizes below.
            var metrics = Resources.DisplayMetrics;
            var widthInPx = metrics.WidthPixels;
            var heightInPx = metrics.HeightPixels;
            var displayDensity = Resources.DisplayMetrics.Density;

            // The listing is looked up again by accomid, so this method depends on the static list
            // still containing it.
            propViewList = (from x in classifiedsPropertyList.staticPropList where x.accomid.ToString() == accomid select x).ToList();

            seller_accom_details stat = propViewList[0];

            adBannerHandler adHandler = new adBannerHandler();


            // Each call appends one inflated thumbnail to the propImageLoc row, in the order image
            // 1, 2, 3.
            displayPropertyOtherImages(stat.propImage1URL);
            displayPropertyOtherImages(stat.propImage2URL);
            displayPropertyOtherImages(stat.propImage3URL);


            //Check more images. 
            ImageView imgMore = FindViewById<ImageView>(Resource.Id.imgMore);
            imgMore.SetUrlDrawable(stat.more_img);
            // heightInPx / 100 is integer division; on a 1920 px tall screen at density 3 this
            // gives 19 * 20 * 3 + 0.5 = 1140.5, cast to 1140 px.
            imgMore.LayoutParameters.Height = (int)(heightInPx / 100 * 20 * displayDensity + 0.5f);
            imgMore.SetScaleType(ImageView.ScaleType.FitXy); //FitXy, FitCenter

            TextView txtTitle = FindViewById<TextView>(Resource.Id.txtTitle);
            TextView txtRefNo = FindViewById<TextView>(Resource.Id.txtRefNo);
            TextView txtPriceValue = FindViewById<TextView>(Resource.Id.txtPriceValue);
            TextView txtBedNos = FindViewById<TextView>(Resource.Id.txtBedNos);
            TextView txtLocation = FindViewById<TextView>(Resource.Id.txtLocation);
            TextView txtMobileNo = FindViewById<TextView>(Resource.Id.txtMobileNo);
            TextView txtDescription = FindViewById<TextView>(Resource.Id.txtDescription);
            // Installs the customTitleBar layout requested in OnCreate; the header text and the
            // sponsor image below are looked up after this call.
            Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.customTitleBar);
            TextView txtTopHeader = FindViewById<TextView>(Resource.Id.txtTopHeader);
            ImageView imgruler = FindViewById<ImageView>(Resource.Id.imgruler);
            txtTopHeader.SetText("Properties", TextView.BufferType.Normal);
            imgruler.SetUrlDrawable(stat.sponserImageURL);
            txtTitle.SetText(stat.title, TextView.BufferType.Normal);



            // With empty more_details the ref number row is removed, but the enquiry email still
            // inserts whatever txtRefNo holds.
            if (stat.more_details != "")
            {
                txtRefNo.SetText(stat.more_details, TextView.BufferType.Normal);
            }
            else
            {
                tableProperty.RemoveView(trRefNo);
            }


            // The en-US format is cloned and given an empty currency symbol and zero decimals, so
            // "c" formatting produces only grouped digits.
            NumberFormatInfo nfi = new CultureInfo("en-US").NumberFormat;
            nfi = (NumberFormatInfo)nfi.Clone();
            nfi.CurrencySymbol = "";
            nfi.CurrencyDecimalDigits = 0;
            nfi.CurrencyNegativePattern = nfi.CurrencyNegativePattern;
            nfi.CurrencyPositivePattern = nfi.CurrencyPositivePattern;

            if (stat.price.ToString() != "")
            {
                // For a price of 1500000 this shows localCurrency followed by ". 1,500,000".
                txtPriceValue.SetText(splashActivity.localCurrency + ". " + Convert.ToDecimal(stat.price).ToString("c", nfi), TextView.BufferType.Normal);
            }
            else
            {
                tableProperty.RemoveView(TableRowbedroom);
            }

            if (stat.bedroom != "")
            {
                txtBedNos.SetText(stat.bedroom, TextView.BufferType.Normal);
            }
            else
            {
                tableProperty.RemoveView(TableRowbathroom);
            }


            if (stat.location != "")
            {
                txtLocation.SetText(stat.location, TextView.BufferType.Normal);
            }
            else
            {
                tableProperty.RemoveView(TableRowBuitup);
            }

            string email = stat.email;
 
            // The contact numbers are resolved through the listing first and the fetched config
            // second.
            string mobileNo = getMobileNo(email, stat.mobileNo);
            string telNo = getTelNo(email, stat.telNo);


            // A mobile number shows its row with a call handler; an empty one removes the row.
            if (mobileNo != "")
            {
                txtMobileNo.SetText(mobileNo, TextView.BufferType.Normal);

                trMobile.SetBackgroundColor(Constants.callBackColor);
                // Down turns the row green as press feedback; Up restores the colour and starts an
                // ActionView intent on a tel: URI, which opens the dialer with the number already
                // filled in.
                trMobile.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trMobile.SetBackgroundColor(Color.Green);
                    }
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trMobile.SetBackgroundColor(Constants.callBackColor);
                        var uri = Android.Net.Uri.Parse("tel:" + mobileNo);
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                }; // trMobile.Touch 
            }
            else
            {
                tableProperty.RemoveView(trMobile);
            }

            // The phone row gets the same press colours and dialer intent as the mobile row, using
            // telNo.
            if (telNo != "")
            {
                trPhone.SetBackgroundColor(Constants.callBackColor);
                trPhone.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Color.Green);
                    }
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        var uri = Android.Net.Uri.Parse("tel:" + telNo);
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                        return;

                    }
                }; // trPhone.Touch 
            }
            else
            {
                tableProperty.RemoveView(trPhone);
            }




            txtDescription.SetText(adHandler.stripTags(stat.description), TextView.BufferType.Normal);



            // Down tints the enquiry row yellow; Up clears it and builds and shows a fresh enquiry
            // dialog each time.
            TableRowMail.Touch += (object sender, View.TouchEventArgs e) =>
            {

                if (e.Event.Action == MotionEventActions.Down)
                {
                    TableRowMail.SetBackgroundColor(Color.Yellow);
                }
                if (e.Event.Action == MotionEventActions.Up)
                {
                    TableRowMail.SetBackgroundColor(Color.Transparent);


                    AlertDialog.Builder messageBox = new AlertDialog.Builder(this);

                    var enquiryView = LayoutInflater.Inflate(Resource.Layout.onlineBooking, null);
                    LinearLayout bookLayout = enquiryView.FindViewById<LinearLayout>(Resource.Id.bookLayout);
                    // The dialog layout is 80 percent of the screen width with integer division
                    // first, so 1080 px gives 10 * 80 = 800 px; the fields below get 70 percent,
                    // 700 px, with no density factor.
                    bookLayout.LayoutParameters.Width = (int)((widthInPx / 100) * 80 + 0.5f);

                    var txtFirstName = enquiryView.FindViewById<EditText>(Resource.Id.txtFirstName);
                    var txtLastName = enquiryView.FindViewById<EditText>(Resource.Id.txtLastName);
                    var txtPhone = enquiryView.FindViewById<EditText>(Resource.Id.txtPhone);
                    var txtEmail = enquiryView.FindViewById<EditText>(Resource.Id.txtEmail);
                    var txtDetails = enquiryView.FindViewById<EditText>(Resource.Id.txtDetails);

                    txtFirstName.LayoutParameters.Width = (int)(widthInPx / 100 * 70 + 0.5f);
                    txtLastName.LayoutParameters.Width = (int)(widthInPx / 100 * 70 + 0.5f);
                    txtPhone.LayoutParameters.Width = (int)(widthInPx / 100 * 70 + 0.5f);
                    txtEmail.LayoutParameters.Width = (int)(widthInPx / 100 * 70 + 0.5f);
                    txtDetails.LayoutParameters.Width = (int)(widthInPx / 100 * 70 + 0.5f);

                    // These flags are captured by the SEND handler and live as long as this dialog
                    // instance.
                    bool validFirstName = false;
                    bool validLastName = false;
                    bool validPhone = false;
                    bool validEmail = false;

                    messageBox.SetPositiveButton("SEND ENQUIRY", (object sender1, DialogClickEventArgs args) =>
                    {
                        // The HTML table for the email body is built from the typed values and the
                        // ref number text before validation runs; it is used only if every check
                        // passes.
                        string strOutput = "<table cellpadding='0' cellspacing='5' border='0'>";
                        strOutput = strOutput + "<tr><td colspan='2' align='left'></td></tr>";
                        strOutput = strOutput + "<tr><td colspan='2' align='left'>Online enquiry details below, for " + txtRefNo.Text + "<br/><br/></td></tr>";
                        strOutput = strOutput + "<tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + txtFirstName.Text + "</td></tr>";
                        strOutput = strOutput + "<tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + txtLastName.Text + "</td></tr>";
                        strOutput = strOutput + "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + txtEmail.Text + "</td></tr>";
                        strOutput = strOutput + "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + txtPhone.Text + "</td></tr>";
                        strOutput = strOutput + "<tr><td align='left' style='font-weight:bold;'>Details:&nbsp;</td><td align='left'>" + txtDetails.Text + "</td></tr>";
                        strOutput = strOutput + "</table>";

                        string wrongMsg = "";
                        // first name, last name, phone and a valid email are required.
                        if (txtFirstName.Text.Length > 0)
                        {
                            validFirstName = true;
                        }
                        else
                        {
                            wrongMsg = wrongMsg + "First Name is required\r\n";
                        }
                        if (txtLastName.Text.Length > 0)
                        {
                            validLastName = true;
                        }
                        else
                        {
                            wrongMsg = wrongMsg + "Last Name is required\r\n";
                        }

                        if (txtPhone.Text.Length > 0)
                        {
                            validPhone = true;
                        }
                        else
                        {
                            wrongMsg = wrongMsg + "Phone is required\r\n";
                        }


                        if (txtEmail.Text.Length > 0)
                        {
                            var m4 = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$").Match(txtEmail.Text);
                            if (!m4.Success)
                            {
                                validEmail = false;
                                wrongMsg = wrongMsg + "Invalid Email Address\r\n";
                            }
                            else
                            {
                                validEmail = true;
                            }
                        }
                        else
                        {
                            wrongMsg = wrongMsg + "Email is required\r\n";
                        }


                        // All four checks must pass. The email goes to the listing's address with
                        // subject "Online enquiry from First Last" and the HTML body, handed over
                        // by constructing emailAsyncClass with no further call on it.
                        // insertEnquiry is async void and not awaited, so the dialog closes at
                        // once.
                        if (validFirstName == true && validLastName == true && validPhone == true && validEmail == true)
                        {
                            new emailAsyncClass(this, stat.email, "Online enquiry from " + txtFirstName.Text + " " + txtLastName.Text, strOutput,
                                                "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, "concerned Person", "", "");

                            insertEnquiry(stat.email, "", txtFirstName.Text, txtLastName.Text, txtEmail.Text, txtPhone.Text, txtDetails.Text);
                            dialog.Cancel();
                        }
                        else
                        {
                            // wrongMsg lists each failed check; with an empty last name and email
                            // "a@b" it reads "Last Name is required", "Invalid Email Address",
                            // then "Unable to send.". The enquiry dialog is shown again, both here
                            // and from the OK button, so the typed values are still there after
                            // the button click closes it.
                            AlertDialog alertMsg = new AlertDialog.Builder(this).SetPositiveButton("OK", (object sender2, DialogClickEventArgs args2) =>
                            {
                                dialog.Show();
                            }).SetMessage(wrongMsg + "\r\nUnable to send.").Show();
                            dialog.Show();
                        }
                    }); // OK BUTTON
                    // Cancel has no handler body; clicking it simply closes the dialog.
                    messageBox.SetNegativeButton("CANCEL", (sender1, args) =>
                    {
                    });
                    // Create and show the AlertDialog:
                    messageBox.SetTitle("ONLINE ENQUIRY");
                    messageBox.SetView(enquiryView);
                    // Overwrites the dialog field, so the SEND handler of this dialog refers to
                    // the instance built on this touch.
                    dialog = messageBox.Create();
                    dialog.Show();


                }


            }; // table RestMail Touch
         


            // Hides the progress dialog opened in OnCreate once every view has been filled.
            _progDialog.Hide();
        }


        /// <summary>
        /// Inflates one thumbnail view for the URL, adds it to the propImageLoc row, and makes a
        /// click open the full image. An empty URL still adds a view.
        /// </summary>
        void displayPropertyOtherImages(string propImageURL)
        {
            var metrics = Resources.DisplayMetrics;
            var widthInPx = metrics.WidthPixels;
            var heightInPx = metrics.HeightPixels;
            var displayDensity = Resources.DisplayMetrics.Density;

            var propImageLoc = FindViewById<TableRow>(Resource.Id.propImageLoc); //table row in case we need to add more images.


            var viewPropImage = LayoutInflater.Inflate(Resource.Layout.classifiedPropertyImage, null);
            var propImage = viewPropImage.FindViewById<ImageView>(Resource.Id.propImage);
            var txtImgSubURL = viewPropImage.FindViewById<TextView>(Resource.Id.txtImgSubURL);

            // The URL is kept in the thumbnail's own text view, and the click handler reads it
            // from there.
            txtImgSubURL.SetText(propImageURL, TextView.BufferType.Normal);

            // Height is 15 percent of screen height and width 33 percent of screen width, both
            // scaled by density after integer division; at 1080 x 1920 and density 3 that is 19 *
            // 15 * 3 = 855 px high and 10 * 33 * 3 = 990 px wide.
            propImage.LayoutParameters.Height = (int)((heightInPx / 100) * 15 * displayDensity + 0.5f);
            propImage.LayoutParameters.Width = (int)((widthInPx / 100) * 33 * displayDensity + 0.5f);

            propImage.SetUrlDrawable(propImageURL);
            propImageLoc.AddView(viewPropImage);


            // Opens customPropertyImageView with the URL stored in txtImgSubURL as the "imageurl"
            // extra.
            propImage.Click += (object sender, System.EventArgs e) =>
            {
                                 var imageIntent = new Intent();
                                 imageIntent.SetClass(this, typeof(customPropertyImageView)); // do not use string 
                                 imageIntent.AddFlags(ActivityFlags.NewTask); // always call this when launching a new activity
                                 imageIntent.PutExtra("imageurl", txtImgSubURL.Text);
                                 this.StartActivity(imageIntent);
            }; // propImage.click

        }



        /// <summary>
        /// Inserts one enquiry row holding the seller email, the name passed in (always "" from the
        /// only caller shown) and the customer's details; a failed insert shows a toast, and
        /// success shows nothing. The email sent before this call is independent of the insert's
        /// outcome.
        /// </summary>
        private async void insertEnquiry(string restEmail, string restName, string cusFirstName, string cusLastName, string cusEmail, string cusPhone, string details)
        {
            T_TRN_CLASSIFIEDS_ENQUIRIES respNew = new T_TRN_CLASSIFIEDS_ENQUIRIES()
            {
                restEmail = restEmail,
                restName = restName,
                cusFirstName = cusFirstName,
                cusLastName = cusLastName,
                cusEmail = cusEmail,
                cusPhone = cusPhone,
                details = details,
            };
            try
            {
                await splashActivity.MobileService.GetTable<T_TRN_CLASSIFIEDS_ENQUIRIES>().InsertAsync(respNew);
            }
            catch (Exception)
            {
                Toast.MakeText(this, "Unable to send enquiry.", ToastLength.Long).Show();
            }


        } // newdata   
  
        } // class

    /// <summary>
    /// Row type for the enquiries table reached through GetTable; with no attributes the table is
    /// resolved from the class name. insertEnquiry sets only seven members, so the rest keep their
    /// defaults: null strings, DateTime.MinValue and false.
    /// </summary>
    public class T_TRN_CLASSIFIEDS_ENQUIRIES
    {

        public string id { get; set; }
        public string restID { get; set; }
        public string restName { get; set; }
        public string restEmail { get; set; }
        public string restAltEmail { get; set; }
        public string cusFirstName { get; set; }
        public string cusLastName { get; set; }
        public string cusEmail { get; set; }
        public string cusPhone { get; set; }
        public string resDate { get; set; }
        public string resNOP { get; set; }
        public string resTime { get; set; }
        public string details { get; set; }
        public DateTime posteDate { get; set; }
        public bool fromMobile { get; set; }
    } // json class booking
}
