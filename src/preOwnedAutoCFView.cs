/*
 * Shows the detail screen of one pre-owned car listing and lets the user call the seller or send
 * an online enquiry. OnCreate picks the listing out of preOwnedAutoCFList._azureCarDetailList by
 * the car number and type passed in the Intent, then calls getPreownedDealerDetails with the
 * listing's poCompID. Once that custom API returns, displayOthers fills the table, loads the car
 * and sponsor images and wires up the touch handlers, so the dealer list is always loaded before
 * displayOthers reads it. The progress dialog opened in OnCreate is hidden when there is no
 * connection, when the dealer request fails, or at the end of displayOthers. A valid enquiry is
 * both handed to emailAsyncClass and inserted into a mobile service table.
 */
using Android.App;
using Android.Widget;
using Android.OS;

using System;
using System.Data.SqlClient;
using Android.Graphics;
using Android.Util;
using Android.Views;
using System.Collections.Generic;
using Android.Content;
using System.Globalization;

using System.Text.RegularExpressions;

using System.Linq;
using System.Net.Http;
using Microsoft.WindowsAzure.MobileServices;

using Newtonsoft.Json;
using UrlImageViewHelper;

namespace mitaVo
{
    /// <summary>
    /// Locked to portrait, so the width and height that displayOthers reads from DisplayMetrics are
    /// the portrait ones.
    /// </summary>
    [Activity(Label = "Pre-Owned Cars", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class preOwnedAutoCFView : Activity
    {
        /// <summary>
        /// The enquiry dialog currently on screen, kept as a field so the SEND ENQUIRY handler can
        /// cancel it on success or show it again after a validation error.
        /// </summary>
        public AlertDialog dialog;

        /// <summary>
        /// Listing type read from the Intent extra autoType and used together with carno to select
        /// the listing.
        /// </summary>
        public string autoType;
        /// <summary>
        /// Contact config rows filled by getpretblConfig; getTelNo and getMobileNo read phone and
        /// mobile from its first row.
        /// </summary>
        public List<pretblConfig> pretblConfigList;
        /// <summary>
        /// Static reference to the same list as pretblConfigList, set at the end of getpretblConfig
        /// so it can be read without an instance.
        /// </summary>
        public static List<pretblConfig> staticpretblConfigList;

        /// <summary>
        /// Spinner shown at the start of OnCreate; it is hidden when there is no connection, when
        /// the dealer request fails, or at the end of displayOthers.
        /// </summary>
        private ProgressDialog _progDialog;

        /// <summary>
        /// Listings matching the Intent's carno and autoType; only element 0 is ever read.
        /// </summary>
        public List<preOwned_class_list> autoDetailsViewList;
        /// <summary>
        /// Dealer rows for the listing's company; getPreownedDealerDetails assigns it before
        /// calling displayOthers, which reads it for the sponsor logo.
        /// </summary>
        private List<t_mas_preowned_cardealers> preownedDealerDetailList; 
        /// <summary>
        /// Listing field whose poCompID getpretblConfig passes to getPreownedDealerDetails;
        /// OnCreate and displayOthers use local variables of the same name instead.
        /// </summary>
        private preOwned_class_list scd;

        /// <summary>
        /// Listing values copied from the selected listing in displayOthers; the touch handlers and
        /// the enquiry dialog read them later, for example model and type in the enquiry text and
        /// email in the enquiry call.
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

        /// <summary>
        /// Car photo name or URL; displayOthers replaces it with the no-image URL when empty, or
        /// prefixes the file server path when it is not an absolute URI.
        /// </summary>
        public string carImage;
        /// <summary>
        /// Seller email; when empty, the online enquiry row is removed.
        /// </summary>
        public string email;
        public string location;
        /// <summary>
        /// Numbers dialled by the phone and mobile rows; an empty value removes the matching row.
        /// </summary>
        public string telNo;
        public string mobileNo;

        /// <summary>
        /// Sponsor logo URL built from the first dealer's mobileLogo.
        /// </summary>
        public string sponImage;


        /// <summary>
        /// Reads the Intent extras, shows the spinner and, only when connected, starts the dealer
        /// request; displayOthers runs later, from getPreownedDealerDetails.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.preOwnedAutoCFDetailsLayout);

            // Indeterminate spinner that stays up until the dealer data is displayed or a request
            // fails.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);


            autoType = Intent.GetStringExtra("autoType");
            string carno = Intent.GetStringExtra("carno");


            // Passes lifecycle events on to resumeService; each override below does the same with
            // a new instance after calling the base method.
            resumeService resObj = new resumeService(this);
            resObj.onCreate();

            checkInternet checkForInt = new checkInternet();
            if (checkForInt.isInetPerfect(this, Context.ConnectivityService))
            {
                // Matches carno as a string and autoType exactly; a missing carno extra is null
                // and matches nothing.
                autoDetailsViewList = (from x in preOwnedAutoCFList._azureCarDetailList
                                       where x.carno.ToString() == carno && x.auto_type == autoType
                                       select x).ToList();

                // Needs at least one match, because an empty list makes index 0 throw before any
                // request starts.
                preOwned_class_list scd2 = autoDetailsViewList[0];

                // Asynchronous: it returns at its first await, so OnCreate finishes while the
                // request is still pending.
                getPreownedDealerDetails(scd2.poCompID);
            }
            else
            {
                // Without a connection no request is made, so the spinner is hidden here and
                // displayOthers never runs.
                _progDialog.Hide();
                checkForInt.showMsgInternet(this);
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService resObj = new resumeService(this);
            resObj.onBack();
        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService resObj = new resumeService(this);
            resObj.onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            resumeService resObj = new resumeService(this);
            resObj.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService resObj = new resumeService(this);
            resObj.onStop();
        }

        /// <summary>
        /// Returns telNo when it is non-empty, otherwise the phone of the first pretblConfigList
        /// row, otherwise an empty string; for example, telNo "" with one config row whose phone is
        /// "2444" gives "2444". pretblConfigList must already be non-null, that is, filled by
        /// getpretblConfig.
        /// </summary>
        public string getTelNo(string email, string telNo)
        {
            if (telNo != "")
                return telNo;
            else
                if (pretblConfigList.Count() > 0)
                    return Convert.ToString(pretblConfigList[0].phone);
                else
                    return "";
        }

        /// <summary>
        /// Same fallback as getTelNo, but using the mobile field of the first config row.
        /// </summary>
        private string getMobileNo(string email, string mobileNo)
        {
            if (mobileNo != "")
                return mobileNo;
            else
                if (pretblConfigList.Count() > 0)
                    return Convert.ToString(pretblConfigList[0].mobile);
                else
                    return "";
        }

        private bool chkValidURL(string url)
        {
            Uri validatedUri;

            if (Uri.TryCreate(url, UriKind.Absolute, out validatedUri))
                return true;
            else
                return false;

        }


        /// <summary>
        /// Posts the email to the cfgettelno custom API, copies each returned pretblConfig_json
        /// into a new pretblConfig in pretblConfigList, and then starts the dealer request.
        /// </summary>
        private async void getpretblConfig(string email)
        {
            try
            {

                // Single quotes are doubled before sending, so a'b is sent as a''b.
                var parameters = new Dictionary<string, string> {
						{"email", email.Replace("'","''")}
					};

                var itemList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<pretblConfig_json>>("cfgettelno", HttpMethod.Post, parameters);

                // The list is replaced on each call, not appended to; if the request throws, this
                // line is not reached and the previous list stays.
                pretblConfigList = new List<pretblConfig>();

                for (int i = 0; i < itemList.Count(); i++)
                {
                    // A failure while copying one row stops the loop through the break below; rows
                    // copied before it are kept.
                    try
                    {
                        pretblConfig scd = new pretblConfig();
                        scd.id = itemList.ElementAt(i).id;
                        scd.Username = itemList.ElementAt(i).Username;
                        scd.Password = itemList.ElementAt(i).Password;
                        scd.bProtect = itemList.ElementAt(i).bProtect;
                        scd.sCalendarEventsPage = itemList.ElementAt(i).sCalendarEventsPage;
                        scd.bShowCalendar = itemList.ElementAt(i).bShowCalendar;

                        scd.bEventsPopUp = itemList.ElementAt(i).bEventsPopUp;
                        scd.bUpcomingEvents = itemList.ElementAt(i).bUpcomingEvents;
                        scd.intUpcomingEvents = itemList.ElementAt(i).intUpcomingEvents;

                        scd.bYearlyEvents = itemList.ElementAt(i).bYearlyEvents;
                        scd.bWeekColumn = itemList.ElementAt(i).bWeekColumn;
                        scd.sWeekType = itemList.ElementAt(i).sWeekType;

                        scd.bHTMLText = itemList.ElementAt(i).bHTMLText;
                        scd.bStripHTML = itemList.ElementAt(i).bStripHTML;

                        scd.bEventDelete = itemList.ElementAt(i).bEventDelete;
                        scd.bEventEditorName = itemList.ElementAt(i).bEventEditorName;
                        scd.bEmailer = itemList.ElementAt(i).bEmailer;

                        scd.intEmailDays = itemList.ElementAt(i).intEmailDays;
                        scd.sFrom = itemList.ElementAt(i).sFrom;
                        scd.sAdministratorsEmail = itemList.ElementAt(i).sAdministratorsEmail;

                        scd.sMailRecipient = itemList.ElementAt(i).sMailRecipient;
                        scd.sMailRecipientBCC = itemList.ElementAt(i).sMailRecipientBCC;
                        scd.sMailObject = itemList.ElementAt(i).sMailObject;

                        scd.sMailServerAddress = itemList.ElementAt(i).sMailServerAddress;
                        scd.sFormat = itemList.ElementAt(i).sFormat;

                        scd.sEventTitleBGColor = itemList.ElementAt(i).sEventTitleBGColor;
                        scd.sEventTitleForeColor = itemList.ElementAt(i).sEventTitleForeColor;
                        scd.sEventWindowBGColor = itemList.ElementAt(i).sEventWindowBGColor;
                        scd.email = itemList.ElementAt(i).email;
                        scd.fname = itemList.ElementAt(i).fname;
                        scd.lname = itemList.ElementAt(i).lname;
                        scd.address = itemList.ElementAt(i).address;
                        scd.phone = itemList.ElementAt(i).phone;
                        scd.join_date = itemList.ElementAt(i).join_date;
                        scd.flag = itemList.ElementAt(i).flag;
                        scd.mobile = itemList.ElementAt(i).mobile;
                        scd.fax = itemList.ElementAt(i).fax;

                        pretblConfigList.Add(scd);
                    }
                    catch
                    {
                        break;
                    }
                }

                // The static field and the instance field now refer to the same list object, so a
                // later change through either shows in both.
                staticpretblConfigList = pretblConfigList;


            }
            catch (Exception e)
            {
                // Errors are only logged, and the method carries on to the dealer request below.
                Console.WriteLine("//////////******////////////***ERROR:" + e.ToString());
            }
            // Runs after the try/catch, whether or not the config request succeeded.
            getPreownedDealerDetails(scd.poCompID);

        }


        /// <summary>
        /// Fills the detail screen from the first matching listing and the dealer list, removes
        /// rows whose value is empty, attaches the call and enquiry handlers, and finally hides the
        /// spinner.
        /// </summary>
        private void displayOthers()
        {
            preOwned_class_list scd = autoDetailsViewList[0];

            adBannerHandler adBannerHandlerObj = new adBannerHandler();

            make = scd.make;
            model = scd.model;
            type = scd.type;
            color = scd.color;
            year = Convert.ToString(scd.year);
            engine = scd.engine;
            price = Convert.ToString(scd.price);
            kilometer = scd.kilometer;
            description = scd.description;
            carImage = scd.car_photo;
            location = scd.location;
            email = scd.email;
            telNo = scd.telNo;
            mobileNo = scd.mobileNo;


            //get the table rows of the table.............................

            TableLayout tableLayout1 = FindViewById<TableLayout>(Resource.Id.tblLayout);

            // Rows are looked up by id so that empty fields can remove them; each row has a
            // separator View that is removed together with it.
            TableRow tableRow1 = FindViewById<TableRow>(Resource.Id.azTr1);
            TableRow tableRow2 = FindViewById<TableRow>(Resource.Id.azTr2);
            TableRow tableRow3 = FindViewById<TableRow>(Resource.Id.azTr3);
            TableRow tableRow4 = FindViewById<TableRow>(Resource.Id.azTr4);
            TableRow tableRow5 = FindViewById<TableRow>(Resource.Id.azTr5);
            TableRow tableRow6 = FindViewById<TableRow>(Resource.Id.azTr6);
            TableRow tableRow7 = FindViewById<TableRow>(Resource.Id.azTr7);

            TableRow trMobile = FindViewById<TableRow>(Resource.Id.azTrMobile);
            TableRow trPhone = FindViewById<TableRow>(Resource.Id.azTrTelelphone);
            TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.azTrOnlineEnquiry);


            View View1 = FindViewById<View>(Resource.Id.azView1);
            View View2 = FindViewById<View>(Resource.Id.azView2);
            View View3 = FindViewById<View>(Resource.Id.azView3);
            View View4 = FindViewById<View>(Resource.Id.azView4);
            View View5 = FindViewById<View>(Resource.Id.azView5);
            View View6 = FindViewById<View>(Resource.Id.azView6);
            View View7 = FindViewById<View>(Resource.Id.azView7);
            View View8 = FindViewById<View>(Resource.Id.azView8);

            View viewmobile = FindViewById<View>(Resource.Id.azViewMobile);

            View viewEmail = FindViewById<View>(Resource.Id.azViewEmail);


            // Raw pixel size and density, used for the image height and the dialog widths below.
            DisplayMetrics metrics = this.Resources.DisplayMetrics;
            int widthInPx = metrics.WidthPixels;
            int heightInPx = metrics.HeightPixels;
            float displayDensity = this.Resources.DisplayMetrics.Density;

            string noImageUrlCheck = Constants.noImageEQ;
            string noAdvertisementUrlCheck = Constants.noAdvertisementEQ;

            // With these settings the currency format "c" gives grouped thousands, no symbol and
            // no decimals: 15000 becomes 15,000 and 12500.6 rounds to 12,501.
            NumberFormatInfo numFormatInfo = new CultureInfo("en-US").NumberFormat;

            // Clone gives a separate writable copy, so the changes below do not alter the
            // culture's own NumberFormat.
            numFormatInfo = (NumberFormatInfo)numFormatInfo.Clone();
            numFormatInfo.CurrencySymbol = "";
            numFormatInfo.CurrencyDecimalDigits = 0;
            numFormatInfo.CurrencyNegativePattern = numFormatInfo.CurrencyNegativePattern;
            numFormatInfo.CurrencyPositivePattern = numFormatInfo.CurrencyPositivePattern;



            ImageView imgCarPreview = FindViewById<ImageView>(Resource.Id.azicCarImagePreview);
            // Height is 20% of the screen height scaled by density, with the integer division done
            // first: 1280 px at density 2 gives 1280/100 = 12, 12*20 = 240 and 240*2 = 480. The
            // branch further down sets the height or a maximum height again.
            imgCarPreview.LayoutParameters.Height = (int)(((heightInPx / 100) * 20 * displayDensity) + 0.5f);
            imgCarPreview.SetScaleType(ImageView.ScaleType.FitXy);


            // An empty name uses the no-image URL, a non-absolute name is placed under
            // classifiedsImages on the file server, and an absolute URL is used as is.
            if (carImage == "")
                carImage = noImageUrlCheck;
            else
                if (!chkValidURL(carImage))
                    carImage = splashActivity.fileServerURL + "/classifiedsImages/" + carImage;

            imgCarPreview.SetUrlDrawable(carImage);

            ImageView ivSponsor = FindViewById<ImageView>(Resource.Id.azivSponsor);

            // Only the first dealer's mobileLogo is used; an empty list or a null logo falls back
            // to the no-advertisement URL.
            if (preownedDealerDetailList.Count > 0)
                sponImage = preownedDealerDetailList[0].mobileLogo ?? "";
            else
                sponImage = "";

            // Unlike the car image, the logo path is appended to the file server URL with no
            // separator added, so any separating slash must come from the logo value.
            if (sponImage == "")
                sponImage = noAdvertisementUrlCheck;
            else
                sponImage = splashActivity.fileServerURL + sponImage;


            ivSponsor.SetUrlDrawable(sponImage);


            // Low-density screens of at least 700 by 950 px get a fixed 400 px height, so 800x1280
            // at density 1.0 takes this branch. Any density of 1.5 or more takes the other branch,
            // which keeps the height computed earlier and sets a 200 px maximum.
            if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
            {
                imgCarPreview.LayoutParameters.Height = 400;

                imgCarPreview.SetScaleType(ImageView.ScaleType.CenterCrop);
            }
            else
            {
                imgCarPreview.SetMaxHeight(200);
                imgCarPreview.SetScaleType(ImageView.ScaleType.CenterCrop);
            }


            TextView tcMake = FindViewById<TextView>(Resource.Id.azictcMake);
            tcMake.SetText(make, TextView.BufferType.Normal);

            TextView tcModel = FindViewById<TextView>(Resource.Id.azictcModel);
            // Model and type share one row; an empty model removes the row even when type is set.
            if ((model == ""))
            {
                tableLayout1.RemoveView(tableRow1);
                tableLayout1.RemoveView(View1);
            }
            else
            {
                tcModel.SetText(model + " - " + type, TextView.BufferType.Normal);
            }

            TextView tcEngine = FindViewById<TextView>(Resource.Id.azictcEngine);
            if ((engine == ""))
            {
                tableLayout1.RemoveView(tableRow2);
                tableLayout1.RemoveView(View2);
            }
            else
            {
                tcEngine.SetText(engine, TextView.BufferType.Normal);
            }

            TextView tcColor = FindViewById<TextView>(Resource.Id.azictcColor);
            if ((color == ""))
            {
                tableLayout1.RemoveView(tableRow3);
                tableLayout1.RemoveView(View3);
            }
            else
            {
                tcColor.SetText(color, TextView.BufferType.Normal);
            }

            TextView tcMilage = FindViewById<TextView>(Resource.Id.azictcMilage);

            // Zero or empty mileage hides its row; any other value must parse as a decimal, or
            // Convert.ToDecimal throws.
            if ((kilometer == "" || kilometer == "0"))
            {
                tableLayout1.RemoveView(tableRow4);
                tableLayout1.RemoveView(View4);
            }
            else
            {
                // Mileage uses the symbol-less currency format, so "85000" is shown as 85,000.
                tcMilage.SetText(Convert.ToDecimal(kilometer).ToString("c", numFormatInfo), TextView.BufferType.Normal);
            }

            TextView tcPrice = FindViewById<TextView>(Resource.Id.azictcPrice);

            // Price follows the same rule as mileage: "" or "0" hides the row, and other values go
            // through Convert.ToDecimal.
            if ((price == "" || price == "0"))
            {
                tableLayout1.RemoveView(tableRow5);
                tableLayout1.RemoveView(View5);
            }
            else
            {
                // The price gets a currency label in front, so "15000" is shown as OMR. 15,000.
                tcPrice.SetText("OMR. " + Convert.ToDecimal(price).ToString("c", numFormatInfo), TextView.BufferType.Normal);
            }

            TextView tcYear = FindViewById<TextView>(Resource.Id.azictcYear);
            // year comes from Convert.ToString, so a zero year gives "0" and hides the row.
            if ((year == "" || year == "0"))
            {
                tableLayout1.RemoveView(tableRow6);
                tableLayout1.RemoveView(View6);
            }
            else
            {
                tcYear.SetText(year, TextView.BufferType.Normal);
            }

            TextView tcLocation = FindViewById<TextView>(Resource.Id.azictcLocation);
            if ((location == ""))
            {
                tableLayout1.RemoveView(tableRow7);
                tableLayout1.RemoveView(View7);
            }
            else
            {
                tcLocation.SetText(location, TextView.BufferType.Normal);
            }

            TextView tcMobile = FindViewById<TextView>(Resource.Id.azictcMobile);
            // An empty mobile number removes its row together with View8.
            if ((mobileNo == ""))
            {
                tableLayout1.RemoveView(trMobile);
                tableLayout1.RemoveView(View8);
            }
            else
            {
                tcMobile.SetText(mobileNo, TextView.BufferType.Normal);
                // Down highlights the row; Up restores it and opens a tel: URI with ActionView,
                // which brings up the dialer with the number filled in instead of placing the call
                // directly.
                trMobile.Touch += delegate (object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trMobile.SetBackgroundColor(Color.Green);
                    }

                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trMobile.SetBackgroundColor(Color.Transparent);


                        Android.Net.Uri tnuri = Android.Net.Uri.Parse("tel:" + mobileNo);
                        Intent callIntent = new Intent(Intent.ActionView, tnuri);
                        StartActivity(callIntent);
                    }
                };

            }

            // An empty telephone number removes its row together with viewmobile; otherwise the
            // row rests in Constants.callBackColor and goes back to it after each tap.
            if ((telNo == ""))
            {
                tableLayout1.RemoveView(trPhone);
                tableLayout1.RemoveView(viewmobile);
            }
            else
            {

                trPhone.SetBackgroundColor(Constants.callBackColor);
                trPhone.Touch += delegate (object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Color.Green);
                    }

                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);


                        Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + telNo);
                        Intent callIntent = new Intent(Intent.ActionView, uri);
                        StartActivity(callIntent);
                    }
                };
            }


            // An empty seller email removes the enquiry row and its separator, so no enquiry can
            // be started.
            if ((email == ""))
            {
                tableLayout1.RemoveView(trOnlineEnquiry);
                tableLayout1.RemoveView(viewEmail);
            }
            else
            {

                // Each Up builds a new dialog from the online_enquiry layout, 80% of the screen
                // wide with each field at 70%; after the integer division, 720 px gives 7*80 = 560
                // and 7*70 = 490.
                trOnlineEnquiry.Touch += delegate (object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
                    }

                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trOnlineEnquiry.SetBackgroundColor(Color.Transparent);


                        AlertDialog.Builder dialogEnquiry = new AlertDialog.Builder(this);


                        View layoutOnlineEnquiry = LayoutInflater.Inflate(Resource.Layout.online_enquiry, null);

                        LinearLayout linLayoutOnlineEnquiry = layoutOnlineEnquiry.FindViewById<LinearLayout>(Resource.Id.oeLinLayOnlineEnquiry);
                        linLayoutOnlineEnquiry.LayoutParameters.Width = (int)(((widthInPx / 100) * 80) + 0.5f);
                        EditText txtFirstName = layoutOnlineEnquiry.FindViewById<EditText>(Resource.Id.oeTxtFirstName);
                        EditText txtLastName = layoutOnlineEnquiry.FindViewById<EditText>(Resource.Id.oeTxtLastName);
                        EditText txtPhone = layoutOnlineEnquiry.FindViewById<EditText>(Resource.Id.oeTxtPhone);
                        EditText txtEmail = layoutOnlineEnquiry.FindViewById<EditText>(Resource.Id.oeTxtEmail);
                        EditText txtDetails = layoutOnlineEnquiry.FindViewById<EditText>(Resource.Id.oeTxtDetails);

                        txtFirstName.LayoutParameters.Width = (int)(((widthInPx / 100) * 70) + 0.5f);
                        txtLastName.LayoutParameters.Width = (int)(((widthInPx / 100) * 70) + 0.5f);
                        txtPhone.LayoutParameters.Width = (int)(((widthInPx / 100) * 70) + 0.5f);
                        txtEmail.LayoutParameters.Width = (int)(((widthInPx / 100) * 70) + 0.5f);
                        txtDetails.LayoutParameters.Width = (int)(((widthInPx / 100) * 70) + 0.5f);

                        // Declared outside the button handler so that the handler can set them;
                        // all four must be true before anything is sent.
                        bool validFirstName = false;
                        bool validLastName = false;
                        bool validPhone = false;
                        bool validEmail = false;

                        dialogEnquiry.SetPositiveButton("SEND ENQUIRY", (xd, xy) =>
                        {

                            // HTML body that contains the listing's model and type and the form
                            // fields exactly as typed.
                            string message = @"<table cellpadding='0' cellspacing='5' border='0'>" +
                                @"<tr><td colspan='2' align='left'></td></tr>" +
                                @"<tr><td colspan='2' align='left'>Online enquiry details below, for " + model + " - " + type + @"<br/><br/></td></tr>" +
                                @"<tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + txtFirstName.Text + @"</td></tr>" +
                                @"<tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + txtLastName.Text + @"</td></tr>" +
                                @"<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + txtEmail.Text + @"</td></tr>" +
                                @"<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + txtPhone.Text + @"</td></tr>" +
                                @"<tr><td align='left' style='font-weight:bold;'>Details:&nbsp;</td><td align='left'>" + txtDetails.Text + @"</td></tr>" +
                                @"</table>";



                            // Collects one line for each failed check; the text is shown to the
                            // user if any check fails.
                            string messageError = "";

                            if (txtFirstName.Text.Length != 0)
                                validFirstName = true;
                            else
                                messageError = messageError + "First Name is required" + "\r\n";

                            if (txtLastName.Text.Length != 0)
                                validLastName = true;
                            else
                                messageError = messageError + "Last Name is required" + "\r\n";

                            if (txtPhone.Text.Length != 0)
                                validPhone = true;
                            else
                                messageError = messageError + "Phone is required" + "\r\n";

                            if (txtEmail.Text.Length != 0)
                            {
                                Regex reg = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");

                                Match matchEmail = reg.Match(txtEmail.Text);

                                if (!matchEmail.Success)
                                {
                                    validEmail = false;
                                    messageError = messageError + "Invalid Email Address" + "\r\n";
                                }
                                else
                                    validEmail = true;
                            }
                            else
                                messageError = messageError + "Email is required" + "\r\n";

                            // On success the email goes to emailAsyncClass, the enquiry is stored
                            // through insertEnquiry and the dialog is closed; nothing here waits
                            // for either call to finish.
                            if ((validFirstName == true) && (validLastName == true) && (validPhone == true) && (validEmail == true))
                            {
                                // Receives the listing's email, a line built from the customer's
                                // names and the HTML message, along with fixed strings.
                                new emailAsyncClass(this, email, "Online enquiry from " + txtFirstName.Text + " " + txtLastName.Text, message,
                                   "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, "concerned Person",
                                   "", ""
                                   );

                                insertEnquiry(email, "", txtFirstName.Text, txtLastName.Text, txtEmail.Text, txtPhone.Text, txtDetails.Text);

                                dialog.Cancel();
                            }
                            else
                            {
                                // On failure the errors are shown with "Unable to send", and the
                                // enquiry dialog, which the positive button has already dismissed,
                                // is shown again so the typed text is kept.
                                AlertDialog diag = new AlertDialog.Builder(this).SetPositiveButton("OK", (xww, xss) =>
                                {
                                    dialog.Show();
                                    return;
                                }).SetMessage(messageError + "\r\n" + "Unable to send.").Show();

                                dialog.Show();
                            }
                        });

                        // Does nothing more; the button itself dismisses the dialog.
                        dialogEnquiry.SetNegativeButton("CANCEL", (sender2, e3) =>
                        { return; });

                        dialogEnquiry.SetTitle("ONLINE ENQUIRY");

                        dialogEnquiry.SetView(layoutOnlineEnquiry);
                        // Stored in the field so that the SEND ENQUIRY handler, which runs later,
                        // can cancel or re-show this dialog.
                        dialog = dialogEnquiry.Create();
                        dialog.Show();

                    }
                };
            }

            TextView cDesc = FindViewById<TextView>(Resource.Id.azictcDescription);
            cDesc.SetText(description, TextView.BufferType.Normal);

            // Ends the loading that OnCreate started.
            _progDialog.Hide();


        }


        /// <summary>
        /// Stores the enquiry as a new row in the T_TRN_CLASSIFIEDS_AUTO_ENQUIRIES mobile service
        /// table; because it is async void, callers do not wait for it, and insert errors are only
        /// logged.
        /// </summary>
        private async void insertEnquiry(string restEmail, string restName, string cusFirstName, string cusLastName, string cusEmail, string cusPhone, string details)
        {

            T_TRN_CLASSIFIEDS_AUTO_ENQUIRIES item = new T_TRN_CLASSIFIEDS_AUTO_ENQUIRIES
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
                await splashActivity.MobileService.GetTable<T_TRN_CLASSIFIEDS_AUTO_ENQUIRIES>().InsertAsync(item);
            }
            catch (Exception e)
            {
                Console.WriteLine("//////////******////////////***ERROR:" + e.ToString());
            }

        }



        /// <summary>
        /// Posts pocompid to the preowneddealersapi custom API, copies each returned dealer into
        /// preownedDealerDetailList and then calls displayOthers. Awaiting from the UI thread
        /// resumes on it, which displayOthers needs because it updates views.
        /// </summary>
        private async void getPreownedDealerDetails(string pocompid)
        {
            var dict = new Dictionary<string, string>();

            dict.Add("pocompid", pocompid);

            IEnumerable<t_mas_preowned_cardealers> itemList;
            try
            {
                itemList = await splashActivity.MobileService.InvokeApiAsync <IEnumerable
                    <t_mas_preowned_cardealers>>("preowneddealersapi", HttpMethod.Post, dict);
            }
            catch (Exception e)
            {
                // On failure the spinner is hidden and displayOthers is not called, so the screen
                // is never filled.
                Console.WriteLine("//////////******////////////***ERROR:" + e.ToString());
                _progDialog.Hide();
                return;
            }

            // A new list on each call; an empty response still leads to displayOthers, which then
            // shows the no-advertisement image.
            preownedDealerDetailList = new List<t_mas_preowned_cardealers>();

            foreach (t_mas_preowned_cardealers item in itemList)
            {
                t_mas_preowned_cardealers scd = new t_mas_preowned_cardealers();
                scd.id = item.id;
                scd.dealer = item.dealer;
                scd.make = item.make;
                scd.location = item.location;
                scd.description = item.description;
                scd.fax = item.fax;
                scd.web = item.web;
                scd.phno = item.phno;
                scd.pic_logo = item.pic_logo;
                scd.priority = item.priority;
                scd.flag = item.flag;
                scd.HQ = item.HQ;
                scd.more_details = item.more_details;
                scd.more_html = item.more_html;
                scd.more_pdf = item.more_pdf;
                scd.more_img = item.more_img;
                scd.posted_on = item.posted_on;
                scd.comments = item.comments;
                scd.type = item.type;
                scd.Hours = item.Hours;
                scd.Deals = item.Deals;
                scd.car_details = item.car_details;
                scd.testDriveURL = item.testDriveURL;
                scd.locationURL = item.locationURL;
                scd.IsVerified = item.IsVerified;
                scd.IsClient = item.IsClient;
                scd.IsMobClient = item.IsMobClient;
                scd.Mob_priorityNo = item.Mob_priorityNo;
                scd.mobileLogo = item.mobileLogo;
                scd.bigMobileLogo = item.bigMobileLogo;
                scd.locLat = item.locLat;
                scd.locLong = item.locLong;
                scd.serviceemail = item.serviceemail;
                scd.email = item.email;
                scd.password = item.password;
                preownedDealerDetailList.Add(scd);
            }
            // Only reached after a successful request.
            displayOthers();
        }
    }


}
