/*
 * Shows the detail screen for one furniture listing picked in FurnitureList. OnCreate finds the
 * entry in FurnitureList._azureList by id and content type, fills the text fields and header
 * image, and removes the table rows whose data is missing. For the rows that stay, it attaches
 * touch handlers that open the website, the dialer, an online enquiry form, the map or a share
 * popup. chkMenu and insertReservation are async void and called without await, so their server
 * calls finish after OnCreate has returned. chkMenu then either wires up the sample menu row or
 * removes it. Each lifecycle override forwards to a new resumeService instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using System.Collections;
using Android.Telephony;
using Android.Graphics.Drawables;
using Android.Graphics;
using Java.Lang;
using Android.Content.PM;
using Android.Util;
using System.Text.RegularExpressions;
using UrlImageViewHelper;

namespace mitaVo
{
    /// <summary>
    /// Portrait-only activity. It reads the contentID, servieID and passcontentType intent extras,
    /// so the caller must supply them.
    /// </summary>
    [Activity(Label = " ", ScreenOrientation = ScreenOrientation.Portrait)]
    public class FurnitureView : Activity
    {
        /// <summary>
        /// Opened at the start of OnCreate and hidden at the end of both the online and offline
        /// branches. It is hidden before chkMenu's server call completes.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Holds every entry of the shared list that matches this screen's id and content type.
        /// Only the first match is displayed.
        /// </summary>
        private List<T_MAS_FURNITURES> furnitureViewList;
        /// <summary>
        /// Static, so the menu built by chkMenu outlives this activity instance. Each chkMenu call
        /// replaces it with a new list.
        /// </summary>
        public static List<T_MAS_FURNITURES_MENU> sampleMenuList;
        /// <summary>
        /// Holds the most recently created enquiry dialog. The SUBMIT handler closes or reshows it
        /// through this field, because the dialog only exists after builder.Create.
        /// </summary>
        public AlertDialog dialog;
        string cID;
        string contype;
        string serID;
        /// <summary>
        /// Set by chkMenu after the menu download. It decides whether the sample menu row gets a
        /// handler or is removed.
        /// </summary>
        bool availSampleMenu;
        string phoneNo;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            //Method to allow emulator to link to azure server
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.FurnitureView);

            // The listing id, compared as a string against each item's id in the filter below.
            cID = Intent.GetStringExtra("contentID");
            // Used only by chkMenu, as the "contentid" API parameter.
            serID = Intent.GetStringExtra("servieID");
            // Doubles as the screen title and as the content-type filter for the listing and for
            // the menu request.
            contype = Intent.GetStringExtra("passcontentType");
            Title = contype;

            // Constructed with this activity and not kept. Its construction is the only use made
            // of it here.
            actionBarHandler abh = new actionBarHandler(this);

            // Instantiate the progress dialog
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            //Start the service for listening screen on
            resumeService rS = new resumeService(this);
            // Gives the lifecycle overrides below a starting point. Each later override builds its
            // own resumeService and calls the matching method.
            rS.onCreate();

            checkInternet ci = new checkInternet();
            // Without connectivity the whole layout setup is skipped. The spinner is hidden and
            // checkInternet shows its message.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                TextView txtRestName = FindViewById<TextView>(Resource.Id.restName);
                TextView txtCity = FindViewById<TextView>(Resource.Id.txtCity);
                TextView txtOpenHours1 = FindViewById<TextView>(Resource.Id.txtOpenHours);
                TextView txtDesc = FindViewById<TextView>(Resource.Id.txtDescription);
                TextView txtTelNo = FindViewById<TextView>(Resource.Id.txtTelNo);
                TextView txtCall = FindViewById<TextView>(Resource.Id.txtCall);
                TextView txtArea = FindViewById<TextView>(Resource.Id.txtArea);
                TextView txtWebsite = FindViewById<TextView>(Resource.Id.txtUrl);

                // Filters the list already loaded by FurnitureList instead of querying the server
                // again. An item must match on id and content type and have IsVerified and
                // IsMobClient both true.
                furnitureViewList = FurnitureList._azureList.Where(x => x.id.ToString() == cID && x.IsVerified == true && x.IsMobClient == true && x.contentType == contype.ToString()).ToList();

                // The code relies on at least one item passing the filter. Duplicates are ignored,
                // since only the first match is used.
                T_MAS_FURNITURES tmr = furnitureViewList[0];

                adBannerHandler ab = new adBannerHandler();

                // stripADTxt is applied only to the name, while the other text fields go through
                // stripTags. The stripped name is reused later as the enquiry's restaurant name
                // and in the menu intent.
                txtRestName.Text = ab.stripADTxt(tmr.contentName);
                // Appends the listing name to whatever text the layout already gives this field.
                // On large screens the text is replaced with the stripped phone number further
                // down.
                txtTelNo.Text = txtTelNo.Text + " " + txtRestName.Text;
                txtTelNo.SetTextColor(Constants.telNoBackColor);
                txtCall.SetTextColor(Constants.telNoBackColor);

                txtArea.Text = ab.stripTags(tmr.contentArea);
                txtWebsite.Text = tmr.contentWebsite;
                txtCity.Text = ab.stripTags(tmr.contentLocation);
                string valueHours = "";

                // Opening hours go through castconvert first and then stripTags, in that order.
                valueHours = ab.castconvert(tmr.contentHours);
                valueHours = ab.stripTags(valueHours);

                txtOpenHours1.Text = valueHours;


                txtDesc.Text = ab.stripTags(tmr.contentDescription);

                // Check if the image URL is available for services

                string imageName = Path.GetFileName(tmr.contentImageURL);
                // Only the file name of the stored URL is kept and placed under the fixed image
                // folder on the file server. A null or empty contentImageURL, or one ending in a
                // path separator, leaves only the bare folder prefix.
                string imageURL = "/images/AppFurniture/" + imageName;

                ImageView im = FindViewById<ImageView>(Resource.Id.restImgView);
                // The bare prefix means there was no file name, so the default detail icon is
                // loaded instead.
                if (imageURL != "/images/AppFurniture/")
                {
                    im.SetUrlDrawable(splashActivity.fileServerURL + imageURL);
                }
                else if (imageURL == "/images/AppFurniture/") // Show Default Image
                {
                    im.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                DisplayMetrics dm = Resources.DisplayMetrics;
                int ht = dm.HeightPixels;
               int widthInPx = dm.WidthPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;
                // Large low-density screens pass this check, for example density 1.0 at 800×1280.
                // There the image gets a fixed 400-pixel height and the phone field shows the
                // number. All other screens cap the image at 200 pixels and keep the text built
                // above.
                if (displayDensity < 1.5 && widthInPx >= 700 && ht >= 950)
                {
                    im.LayoutParameters.Height = 400;
                    im.SetScaleType(ImageView.ScaleType.CenterCrop);
                    txtTelNo.Text = ab.stripTags(tmr.contentTelNo);
                }
                else
                {
                    im.SetMaxHeight(200);
                    im.SetScaleType(ImageView.ScaleType.CenterCrop);
                }


                // Check if the ad banner is available for services

                showAdBanner(tmr.adImage, tmr.AdvtImage_Link);


                // The same TableLayout is fetched again later as orderlist_top. Rows removed
                // through either reference leave the same table.
                TableLayout ll = FindViewById<TableLayout>(Resource.Id.tableLayoutMain);
                TableRow li = FindViewById<TableRow>(Resource.Id.tblrow_share);
                TableRow li1 = FindViewById<TableRow>(Resource.Id.tblrow_favorite);
                TableRow li2 = FindViewById<TableRow>(Resource.Id.tblrow_btn);

                // Remove share and fav buttons for furniture
                ll.RemoveView(li2);
                ll.RemoveView(li);
                ll.RemoveView(li1);


                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.tblrow_restWebsite);
                // The row is removed when the website is empty or null. Otherwise its text is
                // cleared, and the link is read from tmr when the row is released.
                if (txtWebsite.Text == "" || txtWebsite.Text == null)
                {
                    ll.RemoveView(trwebsite);
                }
                else
                {
                    txtWebsite.Text = "";
                    // Down only highlights the row green. The web activity starts on Up, so a
                    // press that ends in another action leaves the row green.
                    trwebsite.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Color.Transparent);
                            Intent intent = new Intent();
                            intent.SetClass(this, typeof(advtWebBrowser));
                            intent.AddFlags(ActivityFlags.NewTask);
                            intent.PutExtra("url", tmr.contentWebsite);
                            this.StartActivity(intent);
                        }
                    };
                }

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.tblrow_restPhone);
                phoneNo = tmr.contentTelNo;
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // Only an exact empty string removes the phone row. Any other value, null
                // included, keeps the row and its handler.
                if (phoneNo == "")
                {
                    ll.RemoveView(trPhone);
                }
                else
                {
                    trPhone.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trPhone.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trPhone.SetBackgroundColor(Constants.callBackColor);
                            // Builds a tel: URI and starts ActionView with it. This opens the
                            // dialer with the number filled in rather than placing the call
                            // directly.
                            Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                            Intent intent = new Intent(Intent.ActionView, uri);
                            this.StartActivity(intent);
                        }
                    };
                }

                TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.tblrow_restSampleMenu);
                // Not awaited. The sample menu row stays visible with no handler until the API
                // call returns, and is then either wired up or removed.
                chkMenu(ll, txtRestName.Text);

                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.tblrow_restOnlineEnquiry);
                string dbEmail = tmr.contentEmail;
                string rid = Convert.ToString(tmr.contentId);
                // The enquiry form is offered only when the listing has a non-empty email, because
                // that address is where the enquiry is sent.
                if (dbEmail != "")
                {
                    trOnlineEnquiry.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Transparent);
                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            // A new dialog layout and a new set of spinners are built on every
                            // release of the row. Field contents therefore start empty each time
                            // the row is tapped.
                            View layout = this.LayoutInflater.Inflate(Resource.Layout.OnlineEnquiryDialog, null);
                            LinearLayout ll11 = layout.FindViewById<LinearLayout>(Resource.Id.onlineEnquiryLayout);
                            // The dialog is sized to 80 percent of screen width using integer
                            // division first. For example, 1080 px gives 1080/100 = 10, then 10 ×
                            // 80 = 800, then 800.5, which truncates to 800.
                            ll11.LayoutParameters.Width = (int)(((widthInPx / 100) * 80) + 0.5f);
                            EditText firstName = layout.FindViewById<EditText>(Resource.Id.firstName);
                            EditText txtPhone = layout.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = layout.FindViewById<EditText>(Resource.Id.txtEmail);
                            Spinner ddlday = layout.FindViewById<Spinner>(Resource.Id.ddlday);
                            EditText txtcomments = layout.FindViewById<EditText>(Resource.Id.txtcomments);
                            Spinner ddlTime = layout.FindViewById<Spinner>(Resource.Id.ddlTime);

                            // Fixed half-hour slots from 8:00 AM to 9:00 PM, 27 entries in total.
                            // The selected entry is copied verbatim into the email and the
                            // reservation.
                            string[] time = new string[] { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM" };
                            var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, time);
                            ddlTime.Adapter = adapter;
                            ddlTime.Prompt = "Time";
                            string[] days = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
                            var adapter1 = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, days);
                            ddlday.Adapter = adapter1;
                            ddlday.Prompt = "Day";



                            // Declared outside the SUBMIT delegate, so these flags are captured
                            // and kept across repeated submits of the same dialog.
                            bool validFirstName = false;
                            bool validPhone = false;
                            bool validEmail = false;
                            builder.SetPositiveButton("SUBMIT", delegate
                            {
                                // The body is built as an HTML table before validation. Name,
                                // email, phone and comments are HTML-encoded. Time and day come
                                // from the fixed spinner arrays and are inserted as they are.
                                string msg_body = "<table cellpadding='0' cellspacing='5' border='0'>"
                                + "<tr><td colspan='2' align='left'></td></tr>"
                                + "<tr><td colspan='2' align='left'>Furniture Enquiry through dalteren.com.</td></tr>"
                                + "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(firstName.Text) + "</td></tr>"
                                + "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>"
                                + "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr>"
                                + "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>"
                                + "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem.ToString() + "</td></tr>"
                                + "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr></table>";

                                string alertMsg = "";
                                // Each empty field adds its own line to alertMsg. All problems are
                                // therefore reported together in one message.
                                if (firstName.Text.Length != 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    alertMsg = alertMsg + "Name is required\r\n";
                                }
                                if (txtPhone.Text.Length != 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    alertMsg = alertMsg + "Phone is required\r\n";
                                }
                                if (txtEmail.Text.Length != 0)
                                {
                                    Regex rEmail = new Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$");
                                    Match retMail = rEmail.Match(txtEmail.Text);
                                    if (retMail.Success)
                                    {
                                        validEmail = true;
                                    }
                                    else
                                    {
                                        validEmail = false;
                                        alertMsg = alertMsg + "Invalid Email Address\r\n";
                                    }
                                }
                                else
                                {
                                    alertMsg = alertMsg + "Email is required\r\n";
                                }
                                if (validFirstName == true && validPhone == true && validEmail == true)
                                {
                                    // Constructed with the listing's email as recipient, the
                                    // subject, the HTML body, status texts and the customer's
                                    // details. The constructor is the only call made on it here.
                                    new emailAsyncClass(this, dbEmail, "Enquiry from " + firstName.Text, msg_body, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", firstName.Text, txtRestName.Text, "", "");
                                    // Runs independently of the email object. The day name is
                                    // stored in the resDate field, and failures are swallowed
                                    // inside insertReservation.
                                    this.insertReservation("Furniture", contype, cID, txtRestName.Text, dbEmail, firstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());

                                    dialog.Cancel();
                                }
                                else
                                {
                                    // Pressing a button closes the enquiry dialog. It is reshown
                                    // here, and again from the error message's OK button, so the
                                    // entered text stays for correction.
                                    new AlertDialog.Builder(this).SetPositiveButton("OK", (okSender, okArgs) =>
                                    {
                                        dialog.Show();
                                        return;
                                    }).SetMessage(alertMsg + "\r\nUnable to send.").Show();

                                    dialog.Show();
                                }
                            });
                            // CANCEL only lets the dialog close. Nothing is sent or stored.
                            builder.SetNegativeButton("CANCEL", (cancelSender, cancelArgs) =>
                            {
                                return;
                            });
                            builder.SetTitle("ONLINE ENQUIRY");
                            builder.SetView(layout);
                            dialog = builder.Create();
                            dialog.Show();
                        }
                    };
                }
                else
                {

                    ll.RemoveView(trOnlineEnquiry);
                }


                TableLayout orderlist_top = FindViewById<TableLayout>(Resource.Id.tableLayoutMain);
                TableRow rw1 = FindViewById<TableRow>(Resource.Id.tblrow_distance);
                View s1 = FindViewById<Button>(Resource.Id.btn_restBack_1);
                Button s2 = FindViewById<Button>(Resource.Id.btn_restMap_1);
                
                // Back and map buttons each take half the screen width minus 15 pixels. For
                // example, 1080 px gives 525 each.
                int incWidth1 = (widthInPx / 2) - 15;

                gradientBG gd = new gradientBG();
                // Both buttons share the same light grey curved gradient built by gradientBG.
                s1.SetBackgroundDrawable(gd.getGradienBGCurved("#e5e5e5", "#d4d4d4", gd.ToPBottom, 10f));

                s2.SetBackgroundDrawable(gd.getGradienBGCurved("#e5e5e5", "#d4d4d4", gd.ToPBottom, 10f));

                s2.LayoutParameters.Width = incWidth1;
                s1.LayoutParameters.Width = incWidth1;

                calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
                // The distance row is removed when intDistance returns 1111. Otherwise strDistance
                // supplies the text.
                if (cd.intDistance() == 1111)
                    orderlist_top.RemoveView(rw1);
                else
                {
                    TextView txtDistance = FindViewById<TextView>(Resource.Id.txtDistance);
                    txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                s2.Click += delegate
                {
                    // The map activity reads its coordinates and title from static fields on
                    // mapView, so they must be set before StartActivity. When availMap reports
                    // false, an alert is shown instead.
                    if (cd.availMap() == false)
                    {

                        new AlertDialog.Builder(this).SetPositiveButton("OK", (sender, e) =>
                        {
                            return;
                        }).SetMessage("Sorry! Map currently not available.").Show();
                    }
                    else
                    {
                        string placeName = FindViewById<TextView>(Resource.Id.restName).Text;
                        mapView.nlati = tmr.locLat;
                        mapView.nlongi = tmr.locLong;
                        mapView.mapName = placeName;
                        this.StartActivity(typeof(mapView));
                    }
                };


                // Despite the back-button id, this button opens the share popup. A new popup with
                // fresh handlers is built on every click.
                s1.Click += delegate
                                              {
                                                  AlertDialog.Builder builder = new AlertDialog.Builder(this);
                                                  View layout = this.LayoutInflater.Inflate(Resource.Layout.popup, null);
                                                  LinearLayout ll11111 = layout.FindViewById<LinearLayout>(Resource.Id.popupLayout);
                                                  Button facebook = layout.FindViewById<Button>(Resource.Id.facebook);

                                                  Button twitter = layout.FindViewById<Button>(Resource.Id.twitter);

                                                  Button email = layout.FindViewById<Button>(Resource.Id.email);

                                                  Button whatsApp = layout.FindViewById<Button>(Resource.Id.whatsApp);


                                                  // The header image view is passed to the email share
                                                  // as it is currently displayed, along with the raw,
                                                  // unstripped listing name.
                                                  ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.restImgView);
                                                  string nameCheckout = tmr.contentName;
                                                  shareController sc = new shareController();
                                                  facebook.Click += (sender, e) =>
                                                  {
                                                      // Facebook and Twitter only show a "Coming Soon"
                                                      // message. Email and WhatsApp go through
                                                      // shareController.
                                                      ci.showMsg(this, "Coming Soon");
                                                  };
                                                  twitter.Click += (sender, e) =>
                                                  {
                                                      ci.showMsg(this, "Coming Soon");
                                                  };
                                                  email.Click += (sender, e) =>
                                                  {
                                                      sc.shareinEmail(this, nameCheckout, imgCheckout);
                                                  };
                                                  whatsApp.Click += (sender, e) =>
                                                  {
                                                      sc.shareinWhatssApp(this, nameCheckout);
                                                  };

                                                  builder.SetView(layout);
                                                  builder.Show();
                                              };

                _progDialog.Hide();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }



        /// <summary>
        /// Fire-and-forget insert of one enquiry record into the General_RESERVATION table of the
        /// shared mobile service client. Any exception from the insert is caught and discarded, so
        /// the caller gets no signal of success or failure.
        /// </summary>
        private async void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime)
        {
            var reservation = new GeneralReservation.General_RESERVATION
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
                resTime = resTime
            };
            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(reservation);
            }
            catch
            {
            }
        }



        /// <summary>
        /// Posts the section, service id and content type to the "generalservicesapi" custom API.
        /// It copies the JSON records into the static sampleMenuList, then shows or removes the
        /// sample menu row depending on whether any records were copied. A failed API call removes
        /// the row at once and skips the rest.
        /// </summary>
        private async void chkMenu(TableLayout tl, string restrName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("section", "Furniture");
            parameters.Add("contentid", serID);
            // Each single quote in the content type is doubled before it is sent. For example,
            // O'Neil becomes O''Neil.
            parameters.Add("contype", contype.Replace("'", "''"));


            // Get menu records
            IEnumerable<T_MAS_FURNITURES_MENU_JSON> menuServiceTableItems;
            try
            {
                menuServiceTableItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch
            {
                tl.RemoveView(FindViewById<TableRow>(Resource.Id.tblrow_restSampleMenu));
                return;
            }

            sampleMenuList = new List<T_MAS_FURNITURES_MENU>();
            // Count() and ElementAt(i) work on the returned IEnumerable directly. If mapping one
            // record throws, the loop stops and keeps the records already copied.
            for (int i = 0; i < menuServiceTableItems.Count(); i++)
            {
                try
                {
                    T_MAS_FURNITURES_MENU startMenu = new T_MAS_FURNITURES_MENU();
                    startMenu.ID = menuServiceTableItems.ElementAt(i).ID;
                    startMenu.contentid = menuServiceTableItems.ElementAt(i).restrID;
                    startMenu.contentType = menuServiceTableItems.ElementAt(i).contype;
                    startMenu.serviceTitle = menuServiceTableItems.ElementAt(i).menuTitle;
                    startMenu.serviceName = menuServiceTableItems.ElementAt(i).menuName;
                    startMenu.servicePrice = menuServiceTableItems.ElementAt(i).menuPrice;
                    startMenu.priority = menuServiceTableItems.ElementAt(i).priority;
                    startMenu.serviceDesc = menuServiceTableItems.ElementAt(i).menuDesc;
                    startMenu.serviceSecDesc = menuServiceTableItems.ElementAt(i).menuSecDesc;
                    startMenu.serviceType = menuServiceTableItems.ElementAt(i).menuType;
                    startMenu.serviceTypePriority = menuServiceTableItems.ElementAt(i).menuTypePriority;
                    startMenu.serviceitempriority = menuServiceTableItems.ElementAt(i).menuItemPriority;
                    sampleMenuList.Add(startMenu);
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

            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.tblrow_restSampleMenu);
            // The menu handler passes the listing id, the stripped name and the content type to
            // GeneralServices, with "Furniture" as the sub-type.
            if (availSampleMenu == true)
            {
                //catch sample menu button
                trSampleMenu.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Transparent);
                        Intent CheckOut2 = new Intent();

                        // A loading indicator is started just before the menu activity is
                        // launched.
                        loadingAsyncClass lac = new loadingAsyncClass(this, "Loading..");
                        lac.Execute();

                        CheckOut2.SetClass(this, typeof(GeneralServices));
                        CheckOut2.AddFlags(ActivityFlags.NewTask);
                        CheckOut2.PutExtra("restrID", cID);
                        CheckOut2.PutExtra("restrName", restrName);
                        CheckOut2.PutExtra("eoType", contype);
                        CheckOut2.PutExtra("eoSubType", "Furniture");

                        this.StartActivity(CheckOut2);
                    }
                };

            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }

        }


        /// <summary>
        /// Loads the banner from the same image folder as the header image, using only the file
        /// name of bannerPath. When there is no file name, the banner and the separator below it
        /// collapse to zero height. A click handler opening bannerLinkURL in advtWebBrowser is
        /// attached only when the link is non-empty, even if the banner image itself is collapsed.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            string imageName = Path.GetFileName(bannerPath);
            // A one-element array that is only ever read at index 0.
            string[] webBannerPath = { "/images/AppFurniture/" + imageName };

            // Check if Advertisement Banner is available
            ImageView imAdBanner = FindViewById<ImageView>(Resource.Id.ImgViewadBanner);
            if (webBannerPath[0] != "/images/AppFurniture/")
            {
                imAdBanner.SetUrlDrawable(splashActivity.fileServerURL + webBannerPath[0]);

                DisplayMetrics dm = Resources.DisplayMetrics;
                int wid = dm.WidthPixels;
                int ht = dm.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;
                // Same large low-density screen rule as the header image: a fixed 400-pixel height
                // there, and a maximum of 200 pixels elsewhere.
                if (displayDensity < 1.5 && wid >= 700 && ht >= 950)
                {
                    imAdBanner.LayoutParameters.Height = 400;
                    imAdBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imAdBanner.SetMaxHeight(200);
                    imAdBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }


            }
            else if (webBannerPath[0] == "/images/AppFurniture/")
            {
                imAdBanner.LayoutParameters.Height = 0;
                FindViewById(Resource.Id.seprator).LayoutParameters.Height = 0;
            }

            // Check if ad banner link is available 
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                imAdBanner.Click += (sender, e) =>
                {
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(advtWebBrowser));
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.PutExtra("url", bannerLinkURL);

                    this.StartActivity(intent);
                };
            }
        }

        /// <summary>
        /// Each lifecycle override below calls the base method first and then the matching method
        /// on a newly created resumeService.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            resumeService rS = new resumeService(this);
            rS.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            resumeService rS = new resumeService(this);
            rS.onStop();
        }
        protected override void OnResume()
        {
            base.OnResume();
            resumeService rS = new resumeService(this);
            rS.onResume();
        }

        /// <summary>
        /// After the base call closes this screen, it resets the static paging counters and the
        /// area and alpha filters of FurnitureList. It sets FurnitureList's heading and content
        /// type to this screen's type, then starts FurnitureList again in a new task.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rS = new resumeService(this);
            rS.onBack();
            Intent intent = new Intent();
            listCount.startCount = 0;
            listCount.endCount = 0;
            FurnitureList.area = "";
            FurnitureList.alpha = "";
            FurnitureList.Heading = contype;
            FurnitureList.contype = contype;
            intent.SetClass(this, typeof(FurnitureList));
            intent.AddFlags(ActivityFlags.NewTask);
            this.StartActivity(intent);
        }
    }

}
