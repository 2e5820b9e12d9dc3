/*
 * Shows the detail page for one supermarket chosen on the list screen, plus the enquiry, share,
 * directions, website and call actions for it. OnCreate finds the entry in the list screen's
 * static result list by the "contentID" extra and fills the layout from it. It then removes rows
 * whose data is missing and attaches touch or click handlers to the rest. checkMenu runs
 * alongside: it posts to a mobile service API and then either wires or removes the sample-menu
 * row. Static fields on other screens carry data between activities: list filters, map coordinates
 * and the downloaded menu list. Every lifecycle override also forwards to a new resumeService
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.WindowsAzure.MobileServices;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using mitaVo;
using UrlImageViewHelper;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.IO;
namespace mitaVo
{
    [Activity(Label = "Shopping")]
    public class shopSuperMktView : Activity
    {
        /// <summary>
        /// Shown while OnCreate fills the page; it is hidden in both the online and offline
        /// branches.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Entries from the list screen whose compid matches cID; only element 0 is shown.
        /// </summary>
        public List<shop_brand> deptStoreViewList;
        /// <summary>
        /// Holds the online-enquiry dialog so its submit handler can cancel it after a send or show
        /// it again after a failed check.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Text of the "contentID" intent extra; it is matched against compid as a string and sent
        /// to the API in checkMenu.
        /// </summary>
        string cID;
        string conType;
        /// <summary>
        /// Set by checkMenu once the API reply is read; it decides whether the sample-menu row
        /// stays in the layout.
        /// </summary>
        bool availSampleMenu;
        /// <summary>
        /// Static, so every call to checkMenu replaces it and code outside this activity can read
        /// the latest menu.
        /// </summary>
        public static List<T_MAS_SuperMarket_SERVICES_MENU> consampleMenuList;
        /// <summary>
        /// Builds the page in a fixed order: platform init, layout, progress dialog, connectivity
        /// check, data binding, row pruning, then handlers. Without a connection it only hides the
        /// progress dialog, leaving the layout at its defaults.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            // Initialises the Azure Mobile Services client platform before checkMenu calls
            // splashActivity.MobileService.
            CurrentPlatform.Init();
            actionBarHandler ah = new actionBarHandler(this);
            SetContentView(Resource.Layout.shopSuperMktView);
            cID = Intent.GetStringExtra("contentID");
            conType = "Super Markets";

            // Shown before any lookup so the user sees loading while fields are filled; it is
            // hidden at the end of either branch.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            resumeService pc = new resumeService(this);
            pc.onCreate();

            checkInternet ci = new checkInternet();
            var tmr = new shop_brand();

            if (ci.isInetPerfect(this, "connectivity"))
            {
                TextView txtRestName = FindViewById<TextView>(Resource.Id.textRestName);
                TextView txtArea = FindViewById<TextView>(Resource.Id.textArea);
                TextView txtHours = FindViewById<TextView>(Resource.Id.textHours);
                TextView txtDesc = FindViewById<TextView>(Resource.Id.textDesc);
                TextView txtPhoneInfo = FindViewById<TextView>(Resource.Id.textPhone);
                TextView txtEmailInfo = FindViewById<TextView>(Resource.Id.textEmail);
                TextView txtLocation = FindViewById<TextView>(Resource.Id.locationText);
                TextView txtwebsite = FindViewById<TextView>(Resource.Id.websitetext);

                // Needs the list screen to have loaded _azureList already; a match must also be
                // verified and flagged as a mobile client.
                deptStoreViewList = (from x in shopSuperMktList._azureList where x.compid.ToString() == cID && x.isverified == true && x.ismobclient == true select x).ToList();
                // Expects at least one match: the indexer on an empty list throws, so cID must
                // come from an entry in the list.
                tmr = deptStoreViewList[0];

                // Set to 1 here and never changed, so the button-setup block further down always
                // runs.
                int checkfnDone = 1;
                adBannerHandler ah1 = new adBannerHandler();
                txtRestName.Text = ah1.stripADTxt(tmr.shopBrandShoptitle);
                txtArea.Text = ah1.stripTags(tmr.location);
                txtLocation.Text = tmr.shoparea; ;
                // Appends the shop name to the label text already in the layout; on large
                // low-density screens this is replaced below by the phone number.
                txtPhoneInfo.Text = txtPhoneInfo.Text + " " + txtRestName.Text ;
                txtPhoneInfo.SetTextColor(Constants.telNoBackColor);
                txtEmailInfo.SetTextColor(Constants.telNoBackColor);
                txtwebsite.Text = tmr.shopweb;

                string hourscastconvert = "";
                hourscastconvert = ah1.castconvert(tmr.hours);
                hourscastconvert = ah1.stripTags(hourscastconvert);
                txtHours.Text = hourscastconvert;
                txtDesc.Text = ah1.stripTags(tmr.shopBrandShopdesc);
                //image
                var strlogo1 = System.IO.Path.GetFileName(tmr.shopBrandShoplogo);
                var photourl = "/images/AppShopImages/" + strlogo1;
                ImageView imgTravel = FindViewById<ImageView>(Resource.Id.imgShopDeatil9);
                // GetFileName of an empty or null logo path leaves only the folder prefix, so the
                // generic detail icon is loaded instead. Example: "x/y/abc.png" gives
                // "/images/AppShopImages/abc.png" on the file server.
                if (photourl != "/images/AppShopImages/")
                    imgTravel.SetUrlDrawable(splashActivity.fileServerURL + photourl);
                else if (photourl == "/images/AppShopImages/")
                    imgTravel.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                DisplayMetrics outMetrics = Resources.DisplayMetrics;
                int widthInPx = outMetrics.WidthPixels;
                int heightInPx = outMetrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;
                // Low-density large screens get a taller fixed image and the plain phone number.
                // Example: density 1.0 at 800x1280 passes and the image height becomes 400.
                // Density 2.0 at 1080x1920 fails and keeps a 200 max height with the label plus
                // name.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    imgTravel.LayoutParameters.Height = 400;
                    imgTravel.SetScaleType(ImageView.ScaleType.CenterCrop);
                    txtPhoneInfo.Text = ah1.stripTags(tmr.contenttelno);

                }
                else
                {
                    imgTravel.SetMaxHeight(200);
                    imgTravel.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // Touch handlers colour the row on Down and act on Up, so a press that never lifts
                // inside the row does nothing.
                trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                        trPhone.SetBackgroundColor(Android.Graphics.Color.Green); 
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        // Builds a tel: URI from the raw contact number; ActionView opens the
                        // dialer with it filled in rather than placing the call.
                        var uri = Android.Net.Uri.Parse("tel:" + tmr.contenttelno);

                        Intent intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }

                };




                TableRow trShopTaxi = FindViewById<TableRow>(Resource.Id.trShopTaxi);
                TableRow trShopShare = FindViewById<TableRow>(Resource.Id.trShopShare);
                TableRow trDin = FindViewById<TableRow>(Resource.Id.trShopCheckout);
                TableRow trConMail = FindViewById<TableRow>(Resource.Id.trConMail);




                TableRow trShopCab = FindViewById<TableRow>(Resource.Id.trShopTaxi);

                TableLayout tlMain = FindViewById<TableLayout>(Resource.Id.groupShopDetail);
                // checkMenu is async void. It returns at its first await, so OnCreate goes on
                // while the menu row is decided later on the UI thread.
                checkMenu(tlMain, txtRestName.Text);

                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                var email = tmr.shopemail;
                // Only an exact empty string hides the enquiry row; any other value, null
                // included, gets the enquiry handler.
                if (email == "")
                {
                    TableLayout tl1 = FindViewById<TableLayout>(Resource.Id.groupShopDetail);

                    tl1.RemoveView(trOnlineEnquiry);
                }

                else
                {
                    trOnlineEnquiry.Touch += delegate(object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);

                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            View view = this.LayoutInflater.Inflate(Resource.Layout.ContactUs, null);

                            // make layout responsive
                            // the inflated layout should be 80% of total width
                            int widthPx = (int)(widthInPx / 100 * 80 + 0.5f);
                            LinearLayout lay = view.FindViewById<LinearLayout>(Resource.Id.LinearLayoutContUs);
                            lay.LayoutParameters.Width = widthPx;


                            EditText txtFirstName = view.FindViewById<EditText>(Resource.Id.txtContactFirstName);
                            EditText txtPhone = view.FindViewById<EditText>(Resource.Id.txtContactPhone);
                            EditText txtEmail = view.FindViewById<EditText>(Resource.Id.txtContactEmail);
                            DatePicker datePicker1 = view.FindViewById<DatePicker>(Resource.Id.datePicker1);
                            Spinner ddlday = view.FindViewById<Spinner>(Resource.Id.ddldayContact);
                            EditText txtcomments = view.FindViewById<EditText>(Resource.Id.txtContactComments);
                            Spinner ddlTime = view.FindViewById<Spinner>(Resource.Id.ddlTime);

                            // 27 half-hour slots from 08:00 AM to 09:00 PM for the preferred
                            // contact time.
                            var source1 =
                                         new string[]{
                    "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM",
                    "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM",
                    "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM",
                    "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM",
                    "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM",
                    "08:30 PM", "09:00 PM"

                                        };
                            // A not so simple spinner with some default values
                            var adapter = new ArrayAdapter<string>(
                                this,
                               
                                        Android.Resource.Layout.SimpleSpinnerItem, source1);
                            ddlTime.Adapter = adapter;
                            ddlTime.Prompt = "Time";

                            // Day names start from Sunday; the chosen item is copied into the
                            // message as text.
                            var source = new String[] {"Sunday", "Monday", "Tuesday", "Wednesday",  "Thursday", "Friday", "Saturday"};

                            var adapter1 = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, source);

                            ddlday.Adapter = adapter1;
                            ddlday.Prompt = "Day";
                            // adding anonymous event handler :-)

                            bool validFirstName = false;
                            // The flags are locals captured by the submit handler, so they live as
                            // long as this dialog's handlers.
                            bool validPhone = false;
                            bool validEmail = false;

                            builder.SetPositiveButton("SUBMIT",
                                delegate(object sender1, DialogClickEventArgs e1)
                                {

                                    // The HTML body is built before validation from the raw field
                                    // texts and both spinners' selected items.
                                    string body1 = "<table cellpadding='0' cellspacing='5' border='0'>" + "<tr><td colspan='2' align='left'></td></tr>" +
                                                    "<tr><td colspan='2' align='left'>Shopping Enquiry through dalteren.com.</td></tr>" +
                                        "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + txtFirstName.Text + "</td></tr>" +
                                     "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + txtEmail.Text + "</td></tr>" +
                         "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + txtPhone.Text + "</td></tr>" +
                         "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>" +
                    "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem.ToString() + "</td></tr>" +

                        "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + txtcomments.Text + "</td></tr>" +

                        "</table>";
                                    // Each failed check adds its own line, so the alert lists
                                    // every problem at once.
                                    string message = "";
                                    if (txtFirstName.Text.Length > 0)
                                    {
                                        validFirstName = true;

                                    }
                                    else
                                    {
                                        message = message + "Name is required" + "\r\n";

                                    }

                                    if (txtPhone.Text.Length > 0)
                                    {
                                        validPhone = true;

                                    }
                                    else
                                    {
                                        message = message + "Phone is required" + "\r\n";

                                    }

                                    if (txtEmail.Text.Length > 0)
                                    {
                                        String patterEMail = @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$";
                                        if (!System.Text.RegularExpressions.Regex.Match(txtEmail.Text, patterEMail).Success)
                                        {

                                            validEmail = false;
                                            message = message + "Invalid Email Address" + "\r\n";

                                        }
                                        else
                                        {
                                            validEmail = true;

                                        }

                                    }
                                    else
                                    {
                                        message = message + "Email is required" + "\r\n";


                                    }

                                    // Creating emailAsyncClass is the only send step here; it gets
                                    // the shop address from email, a subject starting "Enquiry
                                    // from", the HTML body and the sender's details.
                                    if (validFirstName && validPhone && validEmail)
                                    {
                                        emailAsyncClass email1 = new emailAsyncClass(this, email, "Enquiry from " + txtFirstName.Text, body1, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text, "", "");
                                        this.dialog.Cancel();
                                    }
                                    else
                                    {
                                        AlertDialog.Builder builder1 = new AlertDialog.Builder(this);

                                        builder1.SetPositiveButton("OK",
                                            delegate(object sender11, DialogClickEventArgs e11)
                                            {
                                                return;
                                            }
                                        );
                                        // The form was dismissed by its button press, so after the
                                        // error alert it is shown again with the typed values
                                        // kept.
                                        builder1.SetMessage(message + "\r\nUnable to send.").Show();
                                        this.dialog.Show();

                                    }

                                }
                            );


                            builder.SetNegativeButton("CANCEL",
                                delegate(object sender1, DialogClickEventArgs e1)
                                {


                                    return;
                                }
                            );
                            builder.SetTitle("ONLINE ENQUIRY");
                            builder.SetView(view);

                            // Stored in the field before Show so the submit handler, which runs
                            // later, can reach this instance.
                            this.dialog = builder.Create();
                            this.dialog.Show();
                        }


                    };
                }


                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trWebsite);
                // Rows without a website are removed from the table rather than hidden, so they
                // take no space.
                if (txtwebsite.Text == "" || txtwebsite.Text == null)
                {
                    TableLayout tl1 = FindViewById<TableLayout>(Resource.Id.groupShopDetail);

                    tl1.RemoveView(trwebsite);
                }
                else
                {

                   
                    // The URL text is cleared once the row is kept; the handler still opens
                    // tmr.shopweb, which is unchanged.
                    txtwebsite.Text = "";
                    trwebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);

                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent ad = new Intent();

                            ad.SetClass(this, typeof(advtWebBrowser));
                            // NewTask is added to the intent before starting the in-app browser
                            // with the shop URL as the "url" extra.
                            ad.AddFlags(ActivityFlags.NewTask);
                            ad.PutExtra("url", tmr.shopweb);
                            StartActivity(ad);
                        }

                    };
                }

                if (checkfnDone == 1)
                {
                    TableLayout tl1 = FindViewById<TableLayout>(Resource.Id.groupShopDetail);
                    // The mail and checkout rows are removed every time this block runs.
                    tl1.RemoveView(trConMail);
                    tl1.RemoveView(trDin);


                    DisplayMetrics outMetrics1 = Resources.DisplayMetrics;

                    int widthInPx1 = outMetrics1.WidthPixels;
                    int heightInPx1 = outMetrics1.HeightPixels;
                    float displayDensity1 = Resources.DisplayMetrics.Density;

                    TableLayout tl = FindViewById<TableLayout>(Resource.Id.groupShopDetail);
                    View vw = FindViewById<Button>(Resource.Id.btnDirections);
                    Button btShare = FindViewById<Button>(Resource.Id.btnShare);
                    //set a border view
                    int finalWidth = widthInPx / 2 - 15;

                    gradientBG g = new gradientBG();
                    vw.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btShare.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));

                    btShare.LayoutParameters.Width = finalWidth;
                    vw.LayoutParameters.Width = finalWidth;

                    // Built from the shop's stored coordinates; the same instance serves the
                    // distance text and the map check in the directions handler.
                    calculateDistance cd = new calculateDistance(tmr.loclat, tmr.loclong);

                    // A distance result of 1111 removes the share row; any other value is shown as
                    // the formatted distance text.
                    if (cd.intDistance() == 1111)
                    {
                        tl.RemoveView(trShopShare);
                    }
                    else
                    {
                        TextView tx3 = FindViewById<TextView>(Resource.Id.txtDistastance);
                        tx3.SetText(cd.strDistance(), TextView.BufferType.Normal);
                    }

                    // Each click inflates a new share dialog with fresh handlers, so handlers do
                    // not pile up across clicks.
                    btShare.Click += delegate
                    {
                        AlertDialog.Builder builder = new AlertDialog.Builder(this);
                        View view = this.LayoutInflater.Inflate(Resource.Layout.Share_Home, null);
                        LinearLayout lay = view.FindViewById<LinearLayout>(Resource.Id.LinearLayout1);

                        Button btnSocial = view.FindViewById<Button>(Resource.Id.btnSocial);
                        Button btnSMS = view.FindViewById<Button>(Resource.Id.btnSMS);
                        Button btnEmail = view.FindViewById<Button>(Resource.Id.btnEmail);
                        Button btnWhatsApp = view.FindViewById<Button>(Resource.Id.btnWhatsApp);
                        // Looked up on the activity, not the dialog view, so the email share gets
                        // the detail image already loaded above.
                        ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgShopDeatil9);
                        string nameCheckout = tmr.shopBrandShoptitle;
                        shareController sc = new shareController();
                        // Social and SMS only show a notice; email and WhatsApp are passed to
                        // shareController with the shop title.
                        btnSocial.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };


                        btnSMS.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };

                        btnEmail.Click += delegate
                        {
                            sc.shareinEmail(this, nameCheckout, imgCheckout);
                        };

                        btnWhatsApp.Click += delegate
                        {
                            sc.shareinWhatssApp(this, nameCheckout);
                        };


                        builder.SetView(view);
                        builder.Show();
                    };
                    // When a map is available, the coordinates and name go to mapView through its
                    // static fields, set just before the activity starts.
                    vw.Click += delegate
                    {
                        if (cd.availMap() == false)
                        {
                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            builder.SetPositiveButton("OK", delegate { return; });
                            builder.SetMessage("Sorry! Map currently not available.").Show();
                        }
                        else
                        {
                            // Reads the name back from the view, so it is the stripped title
                            // rather than the raw shopBrandShoptitle.
                            var restaurant = FindViewById<TextView>(Resource.Id.textRestName).Text;
                            mapView.nlati = tmr.loclat;
                            mapView.nlongi = tmr.loclong;
                            mapView.mapName = restaurant;
                            StartActivity(typeof(mapView));
                        }
                    };



                }

                // Hide, not Dismiss, is called here and in the offline branch.
                _progDialog.Hide();


            }
            else
                _progDialog.Hide();
        }

        /// <summary>
        /// Posts section, content id and type to the "generalservicesapi" custom API, copies the
        /// reply into consampleMenuList, then keeps or removes the sample-menu row. When the call
        /// throws, the error is logged and the method returns with the row left in place and no
        /// handler.
        /// </summary>
        private async void checkMenu(TableLayout tl, string restrName)
        {
            var sampleMenuData = new Dictionary<string, string>
            {
               
                {"section", "SUPER MARKETS"},
                {"contentid", cID},
                {"contype", conType.Replace("'","''")},

            };
            IEnumerable<T_MAS_FURNITURES_MENU_JSON> sampleMenuItems;
            try
            {
                sampleMenuItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", HttpMethod.Post, sampleMenuData);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }

            consampleMenuList = new List<T_MAS_SuperMarket_SERVICES_MENU>();
            // Count() and ElementAt(i) walk the reply's sequence again on each use, which costs
            // more as the reply grows.
            for (var i = 0; i < sampleMenuItems.Count(); i++)
            {
                try
                {
                    var addSampleMenu = new T_MAS_SuperMarket_SERVICES_MENU();
                    addSampleMenu.ID = sampleMenuItems.ElementAt(i).ID;
                    // The reply's restrID goes into contentid; the field names differ between the
                    // two types.
                    addSampleMenu.contentid = sampleMenuItems.ElementAt(i).restrID;
                    addSampleMenu.contentType = sampleMenuItems.ElementAt(i).contype;

                    addSampleMenu.serviceTitle = sampleMenuItems.ElementAt(i).menuTitle;
                    addSampleMenu.serviceName = sampleMenuItems.ElementAt(i).menuName;
                    addSampleMenu.servicePrice = sampleMenuItems.ElementAt(i).menuPrice;
                    addSampleMenu.priority = sampleMenuItems.ElementAt(i).priority;
                     
                    addSampleMenu.serviceDesc = sampleMenuItems.ElementAt(i).menuDesc;
                    addSampleMenu.serviceSecDesc = sampleMenuItems.ElementAt(i).menuSecDesc;
                    addSampleMenu.serviceType = sampleMenuItems.ElementAt(i).menuType;
                    addSampleMenu.serviceTypePriority = sampleMenuItems.ElementAt(i).menuTypePriority;
                    addSampleMenu.serviceitempriority = sampleMenuItems.ElementAt(i).menuItemPriority;

                    consampleMenuList.Add(addSampleMenu);
                }
                catch
                {
                    // A row that fails to copy stops the loop; earlier rows stay in the list and
                    // later ones are skipped.
                    break;
                }

            }
            // An empty reply, or a failure on the first row, leaves availSampleMenu false and the
            // row is removed.
            if (consampleMenuList.Count > 0)
            {

                availSampleMenu = true;
            }

            else
            {

                availSampleMenu = false;

            }
            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleSpaMenu1);

            if (availSampleMenu == true)
            {
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);

                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent myIntent = new Intent();
                        // A loading notice starts before the services screen launches with the
                        // shop id, name and fixed type strings as extras.
                        new loadingAsyncClass(this, "Loading..").Execute();
                        myIntent.SetClass(this, typeof(GeneralServices));
                        myIntent.AddFlags(ActivityFlags.NewTask);
                        myIntent.PutExtra("restrID", cID);
                        myIntent.PutExtra("restrName", restrName);
                        myIntent.PutExtra("eoType", "SUPER MARKETS");
                        myIntent.PutExtra("eoSubType", "Super Markets");

                        StartActivity(myIntent);
                    }
                };
            }
            else
            {

                tl.RemoveView(trSampleMenu);
            }

        }

        /// <summary>
        /// base.OnBackPressed finishes this page; the list screen is then restarted with its paging
        /// counters and area and alpha filters reset, so it opens unfiltered from the start.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService pc = new resumeService(this);
            pc.onBack();
            Intent myIntent = new Intent();
            listCount.startCount = 0;
            listCount.endCount = 0;
            myIntent.SetClass(this, typeof(shopSuperMktList));
            myIntent.AddFlags(ActivityFlags.NewTask);
            shopSuperMktList.area = "";
            shopSuperMktList.alpha = "";
            this.StartActivity(myIntent);
        }

        /// <summary>
        /// Each lifecycle override calls the base method first, then passes the event to a new
        /// resumeService for this activity.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            resumeService pc = new resumeService(this);
            pc.onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            resumeService pc = new resumeService(this);
            pc.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService pc = new resumeService(this);
            pc.onStop();
        }
    }

    /// <summary>
    /// Holds one sample-menu or services row as read from the API reply in checkMenu; the three int
    /// priority fields order items, types and entries within a type.
    /// </summary>
    public class T_MAS_SuperMarket_SERVICES_MENU
    {
        public string ID { get; set; }
        public int contentid { get; set; }
        public string contentType { get; set; }
        public string serviceTitle { get; set; }
        public string serviceName { get; set; }
        public string servicePrice { get; set; }
        public int priority { get; set; }
       
        public string serviceDesc { get; set; }
        public string serviceSecDesc { get; set; }
        public string serviceType { get; set; }
        public int serviceTypePriority { get; set; }
        public int serviceitempriority { get; set; }
    }
}
