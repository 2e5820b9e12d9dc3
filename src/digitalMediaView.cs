/*
 * Shows the detail page for one digital media listing in portrait. OnCreate finds the entry by the
 * content ID and type passed as Intent extras, searching the list held statically by
 * digitalMediaList. It fills the text and image views and removes table rows whose data is empty.
 * The remaining rows get touch handlers that open a browser activity, the dialer, a sample-menu
 * activity or an online enquiry dialog; a submitted enquiry is emailed and also inserted into a
 * Mobile Services table by insertReservation. chkMenu finishes asynchronously after OnCreate has
 * moved on, and only then decides whether the sample-menu row stays. Back returns to
 * digitalMediaList after resetting its static paging and filter values.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Content.PM;
using Android.Util;

using Microsoft.WindowsAzure.MobileServices;
using UrlImageViewHelper;



namespace mitaVo
{
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class digitalMediaView : Activity
    {
        /// <summary>
        /// Shown at the start of OnCreate and hidden at the end of either branch, so both the
        /// online and offline paths must call Hide.
        /// </summary>
        private Android.App.ProgressDialog _progDialog;
        /// <summary>
        /// Every entry of digitalMediaList._generalazureList that matches this page's ID and type;
        /// only the first match is displayed.
        /// </summary>
        private List<T_MAS_DIGITAL_MEDIA_SERVICES> digitalMediaViewList;
        /// <summary>
        /// Static, so the heading survives this instance and is passed back to digitalMediaList in
        /// OnBackPressed.
        /// </summary>
        public static string Heading;
        /// <summary>
        /// Static and replaced with a new list on each chkMenu call, so it holds the menu of
        /// whichever detail page loaded last.
        /// </summary>
        public static List<T_MAS_DIGITAL_MEDIA_SERVICES_MENU> sampleMenuList;

        /// <summary>
        /// Holds the most recent enquiry dialog; each release on the enquiry row builds a new one
        /// and overwrites this field, and the SUBMIT handler reads it to cancel or re-show the
        /// dialog.
        /// </summary>
        public AlertDialog dialog;
        private string cID;
        private string contype;

        
        /// <summary>
        /// Set by chkMenu after the API call returns, not during OnCreate.
        /// </summary>
        private bool availSampleMenu;
        private string phoneNo;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Prepares the Mobile Services client for this platform before insertReservation or
            // chkMenu use splashActivity.MobileService.
            CurrentPlatform.Init();
            new actionBarHandler(this);
            SetContentView(Resource.Layout.subMarketPlaceViewPage);

            cID = Intent.GetStringExtra("contentID");
            Heading = Intent.GetStringExtra("Heading");
            this.Title = Heading;
            contype = Intent.GetStringExtra("contype");
            // The spinner is modal and indeterminate until one of the two Hide calls below.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            resumeService rs = new resumeService(this);
            rs.onCreate();

            

            checkInternet ci = new checkInternet();
            // All the view setup below happens only when this check passes; otherwise the page
            // stays empty and an internet message is shown.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                TextView txtRestName = FindViewById<TextView>(Resource.Id.txtRestName);
                TextView txtlocation = FindViewById<TextView>(Resource.Id.txtlocation);
                TextView txtOpenHrs = FindViewById<TextView>(Resource.Id.txtOpenHrs);
                TextView txtDesc = FindViewById<TextView>(Resource.Id.txtDesc);
                TextView txtPhoneNo = FindViewById<TextView>(Resource.Id.txtPhoneNo);
                TextView txtCall = FindViewById<TextView>(Resource.Id.txtCall);
                TextView txtArea = FindViewById<TextView>(Resource.Id.txtArea);
                TextView txtwebsite = FindViewById<TextView>(Resource.Id.txtwebsite);

                
                // Keeps only verified, mobile-client entries whose contentID string equals cID and
                // whose contentType equals contype. The next line expects at least one match: an
                // empty result makes the index throw ArgumentOutOfRangeException.
                digitalMediaViewList = (from x in digitalMediaList._generalazureList where x.contentID.ToString() == cID && x.IsVerified == true && x.IsMobClient == true && x.contentType == contype.ToString() select x).ToList();
                T_MAS_DIGITAL_MEDIA_SERVICES tmr = digitalMediaViewList[0];

                adBannerHandler objadtxt = new adBannerHandler();
                // The stripped name becomes the title text here and is reused later as the share
                // title, the map title, the enquiry restaurant name and the sample-menu name.
                txtRestName.Text = objadtxt.stripADTxt(tmr.contentName);

                // Appends the name to whatever label text the layout already gives the phone row;
                // on the large low-density branch below this text is replaced by the phone number.
                txtPhoneNo.Text = (txtPhoneNo.Text + " " + txtRestName.Text);
                txtPhoneNo.SetTextColor(Constants.telNoBackColor);
                txtCall.SetTextColor(Constants.telNoBackColor);

                txtArea.Text = objadtxt.stripTags(tmr.contentArea);
                txtwebsite.Text = tmr.contentWeb;

                txtlocation.Text = objadtxt.stripTags(tmr.contentLocation);
                // castconvert runs before stripTags, so tags in the converted hours text are
                // removed too.
                String strOpenHrs = objadtxt.castconvert(tmr.contentHours);
                strOpenHrs = objadtxt.stripTags(strOpenHrs);
                txtOpenHrs.Text = strOpenHrs;

                txtDesc.Text = objadtxt.stripTags(tmr.contentDescription);
                String myFilename = System.IO.Path.GetFileName(tmr.contentImageURL);
                String imgPath = "/images/AppDigitalMedia/" + myFilename;
                ImageView newsLogo = FindViewById<ImageView>(Resource.Id.marketPlaceImage);
                // The path differs from the bare folder only when a file name was found; the else
                // branch covers the empty case.
                if (imgPath != "/images/AppDigitalMedia/")
                {
                    newsLogo.SetUrlDrawable(splashActivity.fileServerURL + imgPath);
                }
                else if (imgPath == "/images/AppDigitalMedia/")
                {
                    newsLogo.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                //use of static dp
                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;
                // The branch below is chosen on raw pixels and density. For example, 800x1280 at
                // density 1.0 gets a fixed 400 px tall image, while 1080x1920 at density 3.0 fails
                // the density test and gets a 200 px cap.
                float displayDensity = this.Resources.DisplayMetrics.Density;
                //use of static dp
                if ((displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950))
                {
                    newsLogo.LayoutParameters.Height = 400;
                    newsLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                    // Only on this branch does the phone row show the stripped telephone number
                    // instead of the label plus name.
                    txtPhoneNo.Text = objadtxt.stripTags(tmr.contentTelNo);
                }
                else
                {
                    newsLogo.SetMaxHeight(200);
                    newsLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                // The banner sizing uses the same screen test as the logo above.
                showAdBanner(tmr.bannerimage, tmr.bannerlinkURL);

                TableLayout tblDetailView = FindViewById<TableLayout>(Resource.Id.tblDetailView);
                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trwebsite);
                // An empty website removes the whole row from the table; the later RemoveView
                // calls on the same table work the same way.
                if ((txtwebsite.Text == "") || (txtwebsite.Text == null))
                {
                    tblDetailView.RemoveView(trwebsite);
                }
                else
                {
                    // The visible text is cleared, but the handler still opens tmr.contentWeb,
                    // which the closure captures.
                    txtwebsite.Text = "";
                    trwebsite.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        // Down tints the row green as press feedback; Up restores it and acts. Up
                        // triggers the action whatever the finger's position.
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent detailView = new Intent();
                            detailView.SetClass(this, typeof(advtWebBrowser));
                            // NewTask is added because the Intent is started from inside a touch
                            // handler with an explicit class set.
                            detailView.AddFlags(ActivityFlags.NewTask);
                            detailView.PutExtra("url", tmr.contentWeb);
                            StartActivity(detailView);
                        }
                    };
                }

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                phoneNo = tmr.contentTelNo;
                // Only an exact empty string removes the row; any other value, including
                // whitespace, keeps it and makes it dial.
                if (phoneNo == "")
                {
                    tblDetailView.RemoveView(trPhone);
                }
                else
                {

                    trPhone.SetBackgroundColor(Constants.callBackColor);
                    trPhone.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trPhone.SetBackgroundColor(Constants.callBackColor);

                            // ActionView on a tel: URI opens the dialer with the number filled in
                            // rather than placing the call.
                            Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                            Intent intent = new Intent(Intent.ActionView, uri);
                            StartActivity(intent);
                        }

                    };
                }

                /* For generating the menu*/
                TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);
                // chkMenu is async void, so OnCreate continues past this call at its first await.
                // The sample-menu row is kept or removed only when the API call completes,
                // possibly after the progress dialog is hidden.
                chkMenu(tblDetailView, txtRestName.Text);

                /* For generating the menu*/

                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);

                string dbEmail = tmr.contentEmail;
                String strConId = Convert.ToString(tmr.contentID);

                // An empty listing email removes the enquiry row, since an enquiry could not be
                // sent anywhere.
                if (dbEmail != "")
                {
                    trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            View layout = LayoutInflater.Inflate(Resource.Layout.mailBox, null);

                            LinearLayout linOuter = layout.FindViewById<LinearLayout>(Resource.Id.linOuter);
                            ///Use of static dp
                            linOuter.LayoutParameters.Width = (int)((widthInPx / 100 * 80) + 0.5f);
                            ///Use of static dp

                            EditText txtFirstName = layout.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtPhone = layout.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = layout.FindViewById<EditText>(Resource.Id.txtEmail);

                            Spinner ddlday = layout.FindViewById<Spinner>(Resource.Id.ddlday);
                            EditText txtcomments = layout.FindViewById<EditText>(Resource.Id.txtcomments);
                            Spinner ddlTime = layout.FindViewById<Spinner>(Resource.Id.ddlTime);
                            // Half-hour slots from 08:00 AM to 09:00 PM, 27 entries; the selected
                            // string is copied into both the email and the saved reservation.
                            string[] Time = { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM" };
                            // Attach adapter to Spinner.
                            ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, Time);
                            ddlTime.Adapter = adapter;
                            ddlTime.Prompt = "Time";

                            // The chosen day name is sent as is and saved as resDate, with no
                            // calendar date attached.
                            string[] Day = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
                            // Attach adapter to Spinner.
                            ArrayAdapter<string> adapter1 = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, Day);
                            ddlday.Adapter = adapter1;
                            ddlday.Prompt = "Day";


                            // These flags live in the closure of this one dialog and are set by
                            // the SUBMIT handler; all three must be true before anything is sent.
                            bool validFirstName = false;
                            bool validPhone = false;
                            bool validEmail = false;

                            builder.SetPositiveButton("SUBMIT", delegate(object submitSender, DialogClickEventArgs submitArgs)
                            {
                                // The HTML body is built before validation. Typed fields pass
                                // through HtmlEncode, while the spinner values come from the fixed
                                // arrays above and are inserted directly.
                                string email = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                                "<tr><td colspan='2' align='left'></td></tr>" +
                                                "<tr><td colspan='2' align='left'>Enquiry through portal.example.</td></tr>" +
                                                "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr>" +
                                                "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>" +
                                                "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr>" +
                                                "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>" +
                                                "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem.ToString() + "</td></tr>" +
                                                "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr>" +
                                            "</table>";


                                // Each failed check appends its own line, so several problems are
                                // reported together in one alert.
                                string msgErr = "";
                                if (txtFirstName.Text.Length == 0)
                                {
                                    msgErr += "Name is required\r\n";
                                }
                                else
                                {
                                    validFirstName = true;
                                }

                                if (txtPhone.Text.Length == 0)
                                {
                                    msgErr += "Phone is required\r\n";
                                }
                                else
                                {
                                    validPhone = true;
                                }

                                if (txtEmail.Text.Length == 0)
                                {
                                    msgErr += "Email is required\r\n";
                                }
                                else
                                {
                                    var chkValidEmailID = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$").Match(txtEmail.Text);

                                    if (chkValidEmailID.Success)
                                    {
                                        validEmail = true;
                                    }
                                    else
                                    {
                                        validEmail = false;
                                        msgErr += "Invalid Email Address\r\n";
                                    }
                                }


                                if (validFirstName && validPhone && validEmail)
                                {
                                    // Sends the HTML body to the listing's email address with a
                                    // subject built from the entered name. The call runs in the
                                    // background while the code goes on to save the reservation.
                                    new emailAsyncClass(this, dbEmail, "Enquiry from " + txtFirstName.Text, email, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text, "", "").Execute();

                                    // Runs independently of the email: a failed insert shows a
                                    // toast but does not undo the email.
                                    this.insertReservation("General Services", this.contype, this.cID, txtRestName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());

                                    // Uses the dialog field assigned when this dialog was created,
                                    // so the field must still refer to this dialog.
                                    dialog.Cancel();
                                }
                                else
                                {
                                    // The SUBMIT button closes the dialog, so it is shown again
                                    // right away with the user's entries kept, behind an alert
                                    // listing the errors; OK shows it once more.
                                    new AlertDialog.Builder(this).SetPositiveButton("OK", (okSender, okArgs) => { dialog.Show(); }).SetMessage(msgErr + "\r\nUnable to send.").Show();
                                    dialog.Show();
                                }
                                
                                
                            });

                            // The empty delegate lets CANCEL simply dismiss the dialog and discard
                            // the entries.
                            builder.SetNegativeButton("CANCEL", delegate
                            {

                            });

                            builder.SetTitle("ONLINE ENQUIRY");
                            builder.SetView(layout);
                            // The field is assigned before Show so the SUBMIT handler above can
                            // reach this dialog through it.
                            dialog = builder.Create();
                            dialog.Show();
                        }
                    };
                }
                else
                {
                    tblDetailView.RemoveView(trOnlineEnquiry);
                }

                // Looks up the same table as tblDetailView by the same resource ID.
                TableLayout tblActions = this.FindViewById<TableLayout>(Resource.Id.tblDetailView);

                TableRow trForActions = this.FindViewById<TableRow>(Resource.Id.trShare);
                Button theBtnShare = this.FindViewById<Button>(Resource.Id.gcshareButton);
                Button theBtnWish = this.FindViewById<Button>(Resource.Id.gcbookWishListButton);
                // Two buttons share the row, each half the screen minus 15 px: 1080 px gives 525
                // px per button.
                int btnWidth = ((widthInPx / 2) - 15);
                gradientBG objGrad = new gradientBG();

                theBtnShare.SetBackgroundDrawable(objGrad.getGradienBGCurved("#e5e5e5", "#d4d4d4", objGrad.ToPBottom, 10));
                theBtnWish.SetBackgroundDrawable(objGrad.getGradienBGCurved("#e5e5e5", "#d4d4d4", objGrad.ToPBottom, 10));
                theBtnWish.LayoutParameters.Width = btnWidth;
                theBtnShare.LayoutParameters.Width = btnWidth;

                calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);

                // When intDistance returns 1111 the whole share and map row is removed; otherwise
                // the distance text is filled in.
                if (cd.intDistance() == 1111)
                {
                    tblActions.RemoveView(trForActions); //removes button tables if error

                }
                else
                {
                    TextView txtDistanceOnDetail = this.FindViewById<TextView>(Resource.Id.txtDistanceOnDetail);
                    txtDistanceOnDetail.SetText(cd.strDistance(), TextView.BufferType.Normal); //calls calc from here
                }

                // Despite the button's name, this opens the map. The coordinates and title are
                // passed through static fields of mapView set before StartActivity, not as Intent
                // extras, and resumeService.backClass is pointed at this page.
                theBtnWish.Click += (object e, EventArgs o) =>
                {
                    // cd is captured from OnCreate, so availability is checked at click time for
                    // the same coordinates.
                    if (!cd.availMap())
                    {
                        new AlertDialog.Builder(this).SetPositiveButton("OK", (okSender, okArgs) => { }).SetMessage("Sorry! Map currently not available.").Show();
                        return;
                    }
                    resumeService.backClass = this;
                    string mapTitle = this.FindViewById<TextView>(Resource.Id.txtRestName).Text;
                    mapView.nlati = tmr.locLat;
                    mapView.nlongi = tmr.locLong;
                    mapView.mapName = mapTitle;
                    StartActivity(typeof(mapView));
                };

                // Each click builds a fresh share dialog and fresh handlers, so handlers do not
                // pile up on reused buttons.
                theBtnShare.Click += (object e, EventArgs o) =>
                {
                    AlertDialog.Builder shareBuilder = new AlertDialog.Builder(this);
                    View shareLayout = LayoutInflater.Inflate(Resource.Layout.shareDialog, null);
                    Button btnShareFacebook = shareLayout.FindViewById<Button>(Resource.Id.btnShareFacebook);
                    Button btnShareTwitter = shareLayout.FindViewById<Button>(Resource.Id.btnShareTwitter);
                    Button btnShareEmail = shareLayout.FindViewById<Button>(Resource.Id.btnShareEmail);
                    Button btnShareWhatsApp = shareLayout.FindViewById<Button>(Resource.Id.btnShareWhatsApp);
                    // Looked up in this activity's layout, not in the share dialog layout, and
                    // passed to the email share.
                    ImageView imgCheckout = this.FindViewById<ImageView>(Resource.Id.imgCheckout);
                    string nameCheckout = tmr.contentName;
                    shareController sc = new shareController();

                    btnShareFacebook.Click += (object btnSender, EventArgs btnArgs) =>
                    {
                        // Two share options only show a "Coming Soon" message through the
                        // checkInternet helper.
                        ci.showMsg(this, "Coming Soon");
                    };

                    btnShareTwitter.Click += (object btnSender, EventArgs btnArgs) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    btnShareEmail.Click += (object btnSender, EventArgs btnArgs) =>
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };

                    btnShareWhatsApp.Click += (object btnSender, EventArgs btnArgs) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };

                    shareBuilder.SetView(shareLayout);
                    shareBuilder.Show();
                };

                // Hidden once all synchronous setup is done; the sample-menu row may still change
                // later when chkMenu completes.
                _progDialog.Hide();
            }
            else
            {

                _progDialog.Hide();

                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// async void, so callers cannot await it and it returns at the await. The insert completes
        /// in the background, and any exception becomes a short toast instead of reaching the
        /// caller.
        /// </summary>
        private async void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime)
        {
            // The two parameter names from a reservation model are filled with the chosen weekday
            // and time slot.
            var item = new GeneralReservation.General_RESERVATION { pptyType = pptyType, ContentHead = ContentHead, ContentID = restid, ContentName = restName, ContentEmail = restEmail, cusFirstName = cusFirstName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, resTime = resTime };

            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(item);
            }
            catch (Exception)
            {
                Toast.MakeText(this, "Unable to save enquiry.", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Loads the sample menu through the "generalservicesapi" custom API, copies it into the
        /// static sampleMenuList, then either wires the sample-menu row or removes it from tl.
        /// </summary>
        private async void chkMenu(TableLayout tl, string restrName)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("section", "Digital Media");
            parameters.Add("contentid", cID);
            // Single quotes are doubled in the type sent to the API: "O'Brien" is sent as
            // "O''Brien". The content ID is sent unchanged.
            parameters.Add("contype", contype.Replace("'", "''"));

            IEnumerable<T_MAS_FURNITURES_MENU_JSON> tmp;
            try
            {
                tmp = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception)
            {
                // Any API failure is treated as an empty menu, so the row is removed rather than
                // the error being shown.
                tmp = Enumerable.Empty<T_MAS_FURNITURES_MENU_JSON>();
            }

            sampleMenuList = new List<T_MAS_DIGITAL_MEDIA_SERVICES_MENU>();
            // Count() and ElementAt(i) run on the IEnumerable returned by the API on every pass.
            for (int i = 0; i < tmp.Count(); i++)
            {
                try
                {
                    T_MAS_DIGITAL_MEDIA_SERVICES_MENU tmp1 = new T_MAS_DIGITAL_MEDIA_SERVICES_MENU();
                    // Maps the JSON fields onto the menu model, renaming menu* fields to service*
                    // and restrID to contentid.
                    tmp1.ID = tmp.ElementAt(i).ID;
                    tmp1.contentid = tmp.ElementAt(i).restrID;
                    tmp1.contentType = tmp.ElementAt(i).contype;
                    tmp1.serviceTitle = tmp.ElementAt(i).menuTitle;
                    tmp1.serviceName = tmp.ElementAt(i).menuName;
                    tmp1.servicePrice = tmp.ElementAt(i).menuPrice;
                    tmp1.priority = tmp.ElementAt(i).priority;
                    tmp1.serviceDesc = tmp.ElementAt(i).menuDesc;
                    tmp1.serviceSecDesc = tmp.ElementAt(i).menuSecDesc;
                    tmp1.serviceType = tmp.ElementAt(i).menuType;
                    tmp1.serviceTypePriority = tmp.ElementAt(i).menuTypePriority;
                    tmp1.serviceitempriority = tmp.ElementAt(i).menuItemPriority;
                    sampleMenuList.Add(tmp1);
                }
                catch
                {
                    // A failure on one item stops the copy but keeps the items already added.
                    break;
                }
            }

            // At least one copied item is enough to keep the row.
            if (sampleMenuList.Count > 0)
            {
                availSampleMenu = true;

            }
            else
            {
                availSampleMenu = false;
            }

            // Looked up again because this part runs after the await, outside OnCreate's local
            // variables.
            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.trSampleMenu);
            if (availSampleMenu)
            {
                trSampleMenu.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent objMenu = new Intent();
                        // Starts a loading indicator before launching GeneralServices.
                        new loadingAsyncClass(this, "Loading..").Execute();
                        objMenu.SetClass(this, typeof(GeneralServices));
                        objMenu.AddFlags(ActivityFlags.NewTask);
                        // GeneralServices receives this listing's ID, its name, its type and the
                        // fixed "Digital Media" subtype.
                        objMenu.PutExtra("restrID", cID);
                        objMenu.PutExtra("restrName", restrName);
                        objMenu.PutExtra("eoType", this.contype);
                        objMenu.PutExtra("eoSubType", "Digital Media");

                        StartActivity(objMenu);
                    }
                };
            }
            else
            {
                // tl is the detail table passed in from OnCreate.
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Loads the banner from the file server's AppDigitalMedia folder, sizing it with the same
        /// screen test as the logo, or collapses the banner when bannerPath has no file name. A
        /// non-empty link makes the banner open that URL in advtWebBrowser.
        /// </summary>
        void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            String myFilename = System.IO.Path.GetFileName(bannerPath);
            // As with the logo, a null or folder-only bannerPath leaves imgPath equal to the bare
            // folder.
            String imgPath = "/images/AppDigitalMedia/" + myFilename;

            ImageView adBannerImage = FindViewById<ImageView>(Resource.Id.bannerImage);
            if (imgPath != "/images/AppDigitalMedia/")
            {
                adBannerImage.SetUrlDrawable(splashActivity.fileServerURL + imgPath);
                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels;
                int heightInPx = metrics.HeightPixels;

                // Same screen test as the logo in OnCreate: 400 px tall on large low-density
                // screens, otherwise capped at 200 px.
                if ((this.Resources.DisplayMetrics.Density < 1.5 && widthInPx >= 700 && heightInPx >= 950))
                {
                    adBannerImage.LayoutParameters.Height = 400;
                    adBannerImage.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    adBannerImage.SetMaxHeight(200);
                    adBannerImage.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (imgPath == "/images/AppDigitalMedia/")
            {
                // With no banner file, both the image and its container get zero height so they
                // take no space, while staying in the layout.
                adBannerImage.LayoutParameters.Height = 0;
                LinearLayout adBanner = FindViewById<LinearLayout>(Resource.Id.linAdvtBanner);

                adBanner.LayoutParameters.Height = 0;
            }

            // The click handler is attached whenever a link exists, even if the image was
            // collapsed above.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                adBannerImage.Click += delegate
                {
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(advtWebBrowser));
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.PutExtra("url", bannerLinkURL);

                    StartActivity(intent);
                };
            }
        }

        /// <summary>
        /// Each lifecycle override calls the base method first, then forwards the event to a new
        /// resumeService bound to this activity.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            resumeService rs = new resumeService(this);
            rs.onPause();
        }


        protected override void OnStop()
        {
            base.OnStop();
            resumeService rs = new resumeService(this);
            rs.onStop();
        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService rs = new resumeService(this);
            rs.onResume();
        }

        public override void OnBackPressed()
        {
            // base.OnBackPressed finishes this activity before the list activity is started
            // explicitly below.
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
            Intent intent = new Intent();
            // Resets the list's static paging and its area and alpha filters, and passes back this
            // page's type and heading, so the list reopens unfiltered for the same category.
            listCount.startCount = 0;
            listCount.endCount = 0;
            digitalMediaList.area = "";
            digitalMediaList.alpha = "";
            digitalMediaList.contype = contype;
            digitalMediaList.Heading = Heading;
            intent.SetClass(this, typeof(digitalMediaList));
            // NewTask is added to the explicit Intent used to reopen digitalMediaList.
            intent.AddFlags(ActivityFlags.NewTask);
            this.StartActivity(intent);
        }
    }


}
