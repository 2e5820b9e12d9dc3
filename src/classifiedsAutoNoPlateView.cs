/*
 * Shows one number-plate classified ad, chosen by the "id" Intent extra, and lets the user call
 * the seller or send an online enquiry. OnCreate finds the ad in
 * classifiedAutoNoPlateList._staticNumberPlatesList and, after a connectivity check, passes the
 * seller's email to getTblConfig. That async method fetches contact rows from the "cfgettelno"
 * custom API into tblConfigList and only then calls displayView, so getTelNo and getMobileNo,
 * which read tblConfigList, run after it is set. displayView fills the plate and price panels,
 * removes table rows whose values are empty, and attaches touch handlers that open the dialer or
 * an enquiry dialog. A valid enquiry is handed to emailAsyncClass and also stored through
 * insertEnquiry.
 */
using System;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.App;
using Android.Widget;
using System.Net.Http;
using Microsoft.WindowsAzure.MobileServices;
using System.Linq;
using System.Collections.Generic;
using Android.Graphics;
using Android.Provider;
using System.IO;
using System.Diagnostics;
using Android.Views;
using System.Text.RegularExpressions;
using System.Globalization;
using Android.Graphics.Drawables;
using mitaVo;
using Android.Util;
using Android.Content.Res;
using UrlImageViewHelper;




namespace mitaVo
{
    /// <summary>
    /// Registers the screen with its title label and theme, and locks it to portrait, so the width
    /// read in displayView is always the portrait width.
    /// </summary>
    [Activity(Label = "Number Plates", Theme = "@style/ClassifiedTitleTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class classifiedsAutoNoPlateView : Activity
    {
        /// <summary>
        /// The enquiry dialog currently shown. It is replaced each time the enquiry row is tapped,
        /// and the dialog's button delegates call Show and Cancel on it through this field.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Shown at the start of OnCreate and hidden on both the online and the offline branch.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Ad id from the Intent. OnCreate and displayView both match it against the static ad
        /// list.
        /// </summary>
        string id;
        /// <summary>
        /// Rebuilt by both OnCreate and displayView, which each read only element [0]. The ad with
        /// this id must be present in the static list.
        /// </summary>
        List<t_trn_numberplate_classifieds> numberPlatesViewList;
        /// <summary>
        /// Stays null until getTblConfig assigns a new list, possibly empty. getTelNo and
        /// getMobileNo index it, so they must only run after that assignment.
        /// </summary>
        public List<tblConfig> tblConfigList;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Android requires window features to be requested before content is set, so this call
            // has to stay above SetContentView. displayView later calls SetFeatureInt on the same
            // feature.
            RequestWindowFeature(WindowFeatures.IndeterminateProgress);

            // Initialises the Mobile Services client platform support before getTblConfig and
            // insertEnquiry use splashActivity.MobileService.
            CurrentPlatform.Init();

            SetContentView(Resource.Layout.classifiedsAutoNoPlateDisplay);

            id = Intent.GetStringExtra("id");


            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // A fresh resumeService is built for every lifecycle call, so no state is carried on
            // the instance between calls.
            new resumeService(this).onCreate();

            checkInternet checkInt = new checkInternet();
            // When the check fails, nothing is looked up or drawn. Only the connectivity message
            // is shown over an empty layout.
            if (checkInt.isInetPerfect(this, Application.ConnectivityService))
            {
                numberPlatesViewList = classifiedAutoNoPlateList._staticNumberPlatesList.Where(x => (x.id == id)).ToList();

                t_trn_numberplate_classifieds numberplateDetails = numberPlatesViewList[0];

                adBannerHandler adView = new adBannerHandler();

                // getTblConfig is async void, so it returns at its first await. The lines after
                // this one run before the config arrives and before displayView fills the screen.
                getTblConfig(numberplateDetails.email);

                // Hides the spinner while the config request may still be pending.
                _progDialog.Hide();
            }
            else
            {
                _progDialog.Hide();
                checkInt.showMsgInternet(this);
            }



        }


        public override void OnBackPressed()
        {
            // The base call runs first, then resumeService is told about the back press.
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
        /// Picks the landline to show. The ad's own telNo wins when it is not the empty string.
        /// Otherwise the phone of the first config row is converted to a string, or "" is returned
        /// when there are no rows. Example: telNo "" with a config phone of 5551234 gives
        /// "5551234". A null telNo is not equal to "" and is returned as null.
        /// </summary>
        public string getTelNo(string email, string telNo)
        {
            if (telNo != "")
            {
                return telNo;
            }
            else
            {
                if (tblConfigList.Count() > 0)
                {
                    return Convert.ToString(tblConfigList[0].phone);
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Same fallback as getTelNo, using the ad's mobileNo and then the mobile field of the
        /// first config row.
        /// </summary>
        string getMobileNo(string email, string mobileNo)
        {
            if (mobileNo != "")
            {
                return mobileNo;
            }
            else
            {
                if (tblConfigList.Count() > 0)
                {
                    return Convert.ToString(tblConfigList[0].mobile);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Fetches the seller's config rows by email, copies them into tblConfigList, then draws
        /// the screen. displayView is reached whether the call succeeds or fails.
        /// </summary>
        async void getTblConfig(string email)
        {
            var xparameters = new Dictionary<string, string>();

            xparameters.Add("email", email.Replace("'", "''"));

            IEnumerable<tblConfig_json> jsonO;
            try
            {
                jsonO = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<tblConfig_json>>("cfgettelno", System.Net.Http.HttpMethod.Post, xparameters);
            }
            catch (Exception)
            {
                jsonO = new List<tblConfig_json>();
            }

            // A new list replaces any earlier one, so rows from a previous call do not accumulate.
            tblConfigList = new List<tblConfig>();

            // Copies each returned row field by field into a tblConfig. Only the first row is read
            // later, by getTelNo and getMobileNo.
            for (int i = 0; i < jsonO.Count(); i++)
            {
                try
                {
                    tblConfig tblC = new tblConfig();

                    tblC.id = jsonO.ElementAt(i).id;
                    tblC.Username = jsonO.ElementAt(i).Username;
                    tblC.Password = jsonO.ElementAt(i).Password;
                    tblC.bProtect = jsonO.ElementAt(i).bProtect;
                    tblC.sCalendarEventsPage = jsonO.ElementAt(i).sCalendarEventsPage;
                    tblC.bShowCalendar = jsonO.ElementAt(i).bShowCalendar;
                    tblC.bEventsPopUp = jsonO.ElementAt(i).bEventsPopUp;
                    tblC.bUpcomingEvents = jsonO.ElementAt(i).bUpcomingEvents;
                    tblC.intUpcomingEvents = jsonO.ElementAt(i).intUpcomingEvents;
                    tblC.bYearlyEvents = jsonO.ElementAt(i).bYearlyEvents;
                    tblC.bWeekColumn = jsonO.ElementAt(i).bWeekColumn;
                    tblC.sWeekType = jsonO.ElementAt(i).sWeekType;
                    tblC.bHTMLText = jsonO.ElementAt(i).bHTMLText;
                    tblC.bStripHTML = jsonO.ElementAt(i).bStripHTML;
                    tblC.bEventDelete = jsonO.ElementAt(i).bEventDelete;
                    tblC.bEventEditorName = jsonO.ElementAt(i).bEventEditorName;
                    tblC.bEmailer = jsonO.ElementAt(i).bEmailer;
                    tblC.intEmailDays = jsonO.ElementAt(i).intEmailDays;
                    tblC.sFrom = jsonO.ElementAt(i).sFrom;
                    tblC.sAdministratorsEmail = jsonO.ElementAt(i).sAdministratorsEmail;
                    tblC.sMailRecipient = jsonO.ElementAt(i).sMailRecipient;
                    tblC.sMailRecipientBCC = jsonO.ElementAt(i).sMailRecipientBCC;
                    tblC.sMailObject = jsonO.ElementAt(i).sMailObject;
                    tblC.sMailServerAddress = jsonO.ElementAt(i).sMailServerAddress;
                    tblC.sFormat = jsonO.ElementAt(i).sFormat;
                    tblC.sEventTitleBGColor = jsonO.ElementAt(i).sEventTitleBGColor;
                    tblC.sEventTitleForeColor = jsonO.ElementAt(i).sEventTitleForeColor;
                    tblC.sEventWindowBGColor = jsonO.ElementAt(i).sEventWindowBGColor;
                    tblC.email = jsonO.ElementAt(i).email;
                    tblC.fname = jsonO.ElementAt(i).fname;
                    tblC.lname = jsonO.ElementAt(i).lname;
                    tblC.address = jsonO.ElementAt(i).address;
                    tblC.phone = jsonO.ElementAt(i).phone;
                    tblC.join_date = jsonO.ElementAt(i).join_date;
                    tblC.flag = jsonO.ElementAt(i).flag;
                    tblC.mobile = jsonO.ElementAt(i).mobile;
                    tblC.fax = jsonO.ElementAt(i).fax;

                    tblConfigList.Add(tblC);
                }
                catch
                {
                    // An exception while copying any row stops the loop. Rows added before it stay
                    // in the list, and displayView still runs.
                    break;
                }
            }

            // Called only here, after tblConfigList is assigned, which is the order getTelNo and
            // getMobileNo depend on.
            displayView();
        }


        /// <summary>
        /// Fills every field of the detail screen from the selected ad. It removes the rows for
        /// empty price, location, mobile, phone or email and wires the touch handlers that dial or
        /// open the enquiry dialog.
        /// </summary>
        void displayView()
        {
            numberPlatesViewList = classifiedAutoNoPlateList._staticNumberPlatesList.Where(x => (x.id == id)).ToList();

            t_trn_numberplate_classifieds numberplateDetails = numberPlatesViewList[0];

            adBannerHandler adView = new adBannerHandler();

            TableLayout tblLayout = FindViewById<TableLayout>(Resource.Id.tblLayout);
            TableRow trPrice = FindViewById<TableRow>(Resource.Id.trPrice);
            TableRow trLocation = FindViewById<TableRow>(Resource.Id.trLocation);
            TableRow trMobile = FindViewById<TableRow>(Resource.Id.trMobile);
            TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
            TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);


            View line_trPriceLine = FindViewById<View>(Resource.Id.trPriceLine);
            View line_trLocationLine = FindViewById<View>(Resource.Id.trLocationLine);
            View line_trMobileLine = FindViewById<View>(Resource.Id.trMobileLine);
            View line_trPhoneLine = FindViewById<View>(Resource.Id.trPhoneLine);
            View line_trOnlineEnquiryLine = FindViewById<View>(Resource.Id.trOnlineEnquiryLine);

            DisplayMetrics metrics = Resources.DisplayMetrics;
            // Converts the screen width to dp and truncates it to an int. For example, 1080 px at
            // density 3.0 gives 360. The enquiry dialog widths are derived from this value.
            int widthInDp = (int)(metrics.WidthPixels / metrics.Density);
            int heightInPx = metrics.HeightPixels;

            float displayDensity = Resources.DisplayMetrics.Density;

            Window.SetFeatureInt(WindowFeatures.IndeterminateProgress, Resource.Layout.detailsTitleWithHome);
            TextView Title = FindViewById<TextView>(Resource.Id.title);
            ImageView headerBack = FindViewById<ImageView>(Resource.Id.imageViewHeaderBack);
            headerBack.SetUrlDrawable("");

            Title.SetText("Number Plates", TextView.BufferType.Normal);


            string price = Convert.ToString(numberplateDetails.price);
            string description = numberplateDetails.description;
            string location = numberplateDetails.location;
            string email = numberplateDetails.email;
            // Resolved after tblConfigList has been filled, so an ad without its own numbers shows
            // the seller's config numbers instead.
            string telNo = getTelNo(email, numberplateDetails.telNo);
            string mobileNo = getMobileNo(email, numberplateDetails.mobileNo);

            string npNumber = numberplateDetails.vehicle_number;
            string npAlphaEn = numberplateDetails.vehicle_char_eng;
            string npAlphaAR = numberplateDetails.vehicle_char;
            // Builds the URL of an image taken from the file server. It is shown next to the
            // plate's number and character texts.
            string npAlphaArabic = "" + splashActivity.fileServerURL + "/images/android/noPlateOmanArabic.png";

            TextView txtNoPlateNumber = FindViewById<TextView>(Resource.Id.txtLPNumberPlate);
            TextView txtNoPlateCharAr = FindViewById<TextView>(Resource.Id.txtLPNumberCharAr);
            TextView txtNoPlateCharEn = FindViewById<TextView>(Resource.Id.txtLPNumberCharEn);
            ImageView imgNPArabic = FindViewById<ImageView>(Resource.Id.imgNoPlateArabic);

            txtNoPlateNumber.SetText(npNumber, TextView.BufferType.Normal);
            txtNoPlateCharAr.SetText(npAlphaAR, TextView.BufferType.Normal);
            txtNoPlateCharEn.SetText(npAlphaEn, TextView.BufferType.Normal);
            imgNPArabic.SetUrlDrawable(npAlphaArabic);

            LinearLayout linearLayoutPrice = FindViewById<LinearLayout>(Resource.Id.linearLayout);
            LinearLayout linearLayoutNP = FindViewById<LinearLayout>(Resource.Id.linearLayoutNP);
            LinearLayout linearLayout = FindViewById<LinearLayout>(Resource.Id.linearLayoutNPOuter);
            // Corner radius in pixels. For example, density 2.0 gives 5 × 2.0 × 0.5 = 5 px.
            float curveRadius = 5 * displayDensity * 0.5f;
            gradientBG BG = new gradientBG();
            // The plate and price panels share the same two-colour gradient. The outer panel
            // passes the same colour twice, so it is a single flat colour with the same rounded
            // corners.
            linearLayoutNP.SetBackgroundDrawable(BG.getGradienBGCurved("#dba422", "#d39903", BG.ToPBottom, curveRadius));
            linearLayoutPrice.SetBackgroundDrawable(BG.getGradienBGCurved("#dba422", "#d39903", BG.ToPBottom, curveRadius));
            linearLayout.SetBackgroundDrawable(BG.getGradienBGCurved("#342e2d", "#342e2d", BG.ToPBottom, curveRadius));

            // A copy of the en-US number format with an empty currency symbol and no decimals.
            // With format "c", 12500.6 becomes "12,501", and the result is prefixed with
            // localCurrency and ". ".
            NumberFormatInfo myNumNoComma = new CultureInfo("en-US").NumberFormat;
            myNumNoComma = (NumberFormatInfo)myNumNoComma.Clone();
            myNumNoComma.CurrencySymbol = "";
            myNumNoComma.CurrencyDecimalDigits = 0;

            myNumNoComma.CurrencyNegativePattern = myNumNoComma.CurrencyNegativePattern;
            myNumNoComma.CurrencyPositivePattern = myNumNoComma.CurrencyPositivePattern;

            TextView txtView_description = FindViewById<TextView>(Resource.Id.txtView_description);
            txtView_description.SetText(description, TextView.BufferType.Normal);

            TextView txtView_price = FindViewById<TextView>(Resource.Id.txtView_price);
            // Price is compared as text, so only "" or exactly "0" hides the row. The separator
            // line is removed together with its row so no stray divider is left.
            if (price == "" || price == "0")
            {
                tblLayout.RemoveView(trPrice);
                tblLayout.RemoveView(line_trPriceLine);
            }
            else
            {
                txtView_price.SetText(splashActivity.localCurrency + ". " + Convert.ToDecimal(price).ToString("c", myNumNoComma), TextView.BufferType.Normal);
            };

            TextView txtView_location = FindViewById<TextView>(Resource.Id.txtView_location);
            // An empty location removes both the row and its separator line.
            if (location == "")
            {
                tblLayout.RemoveView(trLocation);
                tblLayout.RemoveView(line_trLocationLine);
            }
            else
            {
                txtView_location.SetText(location, TextView.BufferType.Normal);
            };

            TextView txtView_mobileNo = FindViewById<TextView>(Resource.Id.txtView_mobileNo);
            // With no mobile number, the row and its line are removed. Otherwise the row shows the
            // number and becomes tappable.
            if (mobileNo == "")
            {
                tblLayout.RemoveView(trMobile);
                tblLayout.RemoveView(line_trMobileLine);
            }
            else
            {
                txtView_mobileNo.SetText(mobileNo, TextView.BufferType.Normal);
                trMobile.SetBackgroundColor(Constants.callBackColor);
                // Touch down turns the row green as press feedback. Touch up restores the colour
                // and starts ACTION_VIEW on a tel: URI, which opens the dialer with the number
                // filled in. Other touch actions change nothing.
                trMobile.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trMobile.SetBackgroundColor(Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trMobile.SetBackgroundColor(Constants.callBackColor);
                        Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + mobileNo);
                        Intent intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                };

            };

            // Same removal and dialer pattern as the mobile row, using the resolved telNo captured
            // by the handler.
            if (telNo == "")
            {
                tblLayout.RemoveView(trPhone);
                tblLayout.RemoveView(line_trPhoneLine);
            }
            else
            {
                trPhone.SetBackgroundColor(Constants.callBackColor);
                trPhone.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + telNo);
                        Intent intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                };

            };

            // Without a seller email there is nowhere to send an enquiry, so that row and its line
            // are removed.
            if (email == "")
            {
                tblLayout.RemoveView(trOnlineEnquiry);
                tblLayout.RemoveView(line_trOnlineEnquiryLine);
            }
            else
            {
                // Each touch up builds a new dialog from a freshly inflated layout, so fields
                // typed in an earlier dialog are not reused.
                trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trOnlineEnquiry.SetBackgroundColor(Color.Transparent);
                        Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(this);

                        View layout = LayoutInflater.Inflate(Resource.Layout.insertTableTemp, null);

                        LinearLayout linearLayoutA = layout.FindViewById<LinearLayout>(Resource.Id.linearLayout);
                        // The dialog body is set to about 80% of the screen width, in pixels.
                        // Example: widthInDp 360 gives 360 / 100 = 3 in integer division, then 3 ×
                        // 80 = 240, then × density 3.0 = 720 px.
                        linearLayoutA.LayoutParameters.Width = (int)(((widthInDp / 100) * 80 * (displayDensity)) + 0.5f);

                        EditText txtFirstName = layout.FindViewById<EditText>(Resource.Id.txtFirstName);
                        EditText txtLastName = layout.FindViewById<EditText>(Resource.Id.txtLastName);
                        EditText txtPhone = layout.FindViewById<EditText>(Resource.Id.txtPhone);
                        EditText txtEmail = layout.FindViewById<EditText>(Resource.Id.txtEmail);
                        EditText txtDetails = layout.FindViewById<EditText>(Resource.Id.txtDetails);

                        // The input fields use 70 instead of 80. With the same example, 3 × 70 ×
                        // 3.0 + 0.5 truncates to 630 px.
                        txtFirstName.LayoutParameters.Width = (int)(((widthInDp / 100) * 70 * (displayDensity)) + 0.5f);
                        txtLastName.LayoutParameters.Width = (int)(((widthInDp / 100) * 70 * (displayDensity)) + 0.5f);
                        txtPhone.LayoutParameters.Width = (int)(((widthInDp / 100) * 70 * (displayDensity)) + 0.5f);
                        txtEmail.LayoutParameters.Width = (int)(((widthInDp / 100) * 70 * (displayDensity)) + 0.5f);
                        txtDetails.LayoutParameters.Width = (int)(((widthInDp / 100) * 70 * (displayDensity)) + 0.5f);

                        // These flags are captured by the positive-button delegate, so they live
                        // as long as this one dialog.
                        bool validFirstName = false;
                        bool validLastName = false;
                        bool validPhone = false;
                        bool validEmail = false;

                        // The HTML body is built from the raw field text before validation. It is
                        // only used when all four checks pass.
                        dialog.SetPositiveButton("SEND ENQUIRY", delegate
                        {
                            string emailMsg = "";

                            // An HTML table that names the plate by its number and English
                            // characters, followed by one row for each field exactly as typed.
                            emailMsg += "<table cellpadding='0' cellspacing='5' border='0'>" +
                                "<tr>" +
                                "<td colspan='2' align='left'>" +
                                "</td>" +
                                "</tr>" +
                                "<tr>" +
                                "<td colspan='2' align='left'>Online enquiry details below for number plate " + npNumber + " | " + npAlphaEn + "<br/><br/>" +
                                "</td>" +
                                "</tr>" +
                                "<tr>" +
                                "<td align='left' style='font-weight:bold;'>First Name:&nbsp;</td>" +
                                "<td align='left'>" + txtFirstName.Text + "</td>" +
                                "</tr>" +
                                "<tr>" +
                                "<td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td>" +
                                "<td align='left'>" + txtLastName.Text + "</td>" +
                                "</tr>" +
                                "<tr>" +
                                "<td align='left' style='font-weight:bold;'>Email:&nbsp;</td>" +
                                "<td align='left'>" + txtEmail.Text + "</td>" +
                                "</tr>" +
                                "<tr>" +
                                "<td align='left' style='font-weight:bold;'>Phone:&nbsp;</td>" +
                                "<td align='left'>" + txtPhone.Text + "</td>" +
                                "</tr>" +
                                "<tr>" +
                                "<td align='left' style='font-weight:bold;'>Details:&nbsp;</td>" +
                                "<td align='left'>" + txtDetails.Text + "</td>" +
                                "</tr>" +
                                "</table>";

                            // Collects one line for each failed check, shown together in the error
                            // dialog.
                            string errMsg = "";

                            if (txtFirstName.Text.Length > 0)
                            {
                                validFirstName = true;
                            }
                            else
                            {
                                errMsg += "First Name is required\r\n";
                            };

                            if (txtLastName.Text.Length > 0)
                            {
                                validLastName = true;
                            }
                            else
                            {
                                errMsg += "Last Name is required\r\n";
                            };

                            if (txtPhone.Text.Length > 0)
                            {
                                validPhone = true;
                            }
                            else
                            {
                                errMsg += "Phone is required\r\n";
                            };

                            if (txtEmail.Text.Length > 0)
                            {
                                if (new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$").Match(txtEmail.Text).Success)
                                {
                                    validEmail = true;
                                }
                                else
                                {
                                    validEmail = false;
                                    errMsg += "Invalid Email Address\r\n";
                                };
                            }
                            else
                            {
                                errMsg += "Email is required\r\n";
                            };



                            // First name, last name, phone and a valid email are required. Details
                            // may be empty.
                            if (validFirstName && validLastName && validPhone && validEmail)
                            {
                                // Passes the seller's email, a subject built from the enquirer's
                                // names, the HTML body, and the enquirer's email and first name to
                                // emailAsyncClass, whose instance is not kept. insertEnquiry then
                                // stores the same enquiry with an empty restName.
                                new emailAsyncClass(this, email, ("Online enquiry from " + txtFirstName.Text + " " + txtLastName.Text), emailMsg, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, "concerned Person", "", "");
                                insertEnquiry(email, "", txtFirstName.Text, txtLastName.Text, txtEmail.Text, txtPhone.Text, txtDetails.Text);
                                this.dialog.Cancel();
                            }
                            else
                            {
                                // Android dismisses an AlertDialog when one of its buttons is
                                // pressed. The enquiry dialog is therefore shown again right away,
                                // and again from the OK button, so the typed text is kept for
                                // another try.
                                AlertDialog.Builder dialog2 = new AlertDialog.Builder(this);
                                dialog2.SetPositiveButton("OK", delegate
                                {
                                    this.dialog.Show();
                                });
                                // The += also adds the trailing "Unable to send." line to errMsg
                                // itself.
                                dialog2.SetMessage(errMsg += "\r\nUnable to send.");
                                dialog2.Show();
                                this.dialog.Show();
                            };


                        });

                        // The empty delegate relies on the default button behaviour, which only
                        // dismisses the dialog.
                        dialog.SetNegativeButton("CANCEL", delegate
                        {
                        });
                        dialog.SetTitle("ONLINE ENQUIRY");
                        dialog.SetView(layout);
                        // Stored in the field before Show, because the positive-button delegate
                        // reaches the dialog only through this.dialog.
                        this.dialog = dialog.Create();
                        this.dialog.Show();
                    }
                };
            };
        }


        /// <summary>
        /// Sets seven fields on a new enquiry record and inserts it through the Mobile Services
        /// table for that type. Any exception is only written to the console. Because the method is
        /// async void, the caller continues without waiting and never sees a failure.
        /// </summary>
        async void insertEnquiry(string restEmail, string restName, string cusFirstName, string cusLastName, string cusEmail, string cusPhone, string details)
        {
            T_TRN_CLASSIFIEDS_AUTO_NP_ENQUIRIES o = new T_TRN_CLASSIFIEDS_AUTO_NP_ENQUIRIES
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
                await splashActivity.MobileService.GetTable<T_TRN_CLASSIFIEDS_AUTO_NP_ENQUIRIES>().InsertAsync(o);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }


    }

    /// <summary>
    /// Record shape for enquiry inserts. With GetTable&lt;T&gt; the type name is used as the table
    /// name, so renaming the class changes the target table. insertEnquiry leaves the unset
    /// properties at their defaults: null strings, DateTime.MinValue and false.
    /// </summary>
    public class T_TRN_CLASSIFIEDS_AUTO_NP_ENQUIRIES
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
    }
}
