/*
 * Shows the details of one department store in an Android activity and lets the user call it, open
 * its website, send an online enquiry, view its service menu, open a map or share it. OnCreate
 * picks the store whose compID matches the "contentID" extra from the list already held in
 * shopDeptStore._azureList, fills the text and image views, and removes table rows that have no
 * data. It wires a touch or click handler to each remaining row and button. The service menu is
 * fetched separately by checkMenu, which runs without being awaited and shows or removes the menu
 * row once the mobile service answers. Enquiries are both passed to emailAsyncClass and stored
 * through insertReservation.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Support.V4.App;
using Android.Text;
using System.Collections.Generic;
using UrlImageViewHelper;
using System.Net.Http;
using System.Windows.Input;
using Android.Views.InputMethods;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http.Headers;
using Android.Graphics.Drawables;
using Android.Util;

namespace mitaVo
{
    /// <summary>
    /// Detail screen for a single department store; every lifecycle override forwards to a fresh
    /// resumeService after calling the base method.
    /// </summary>
    [Activity(Label = "Department Stores")]
    public class shoppingDeptStoresView : Activity
    {

        /// <summary>
        /// Loading spinner shown at the start of OnCreate and hidden at the end of either
        /// connectivity branch.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Stores from the cached list that match cID and are flagged both verified and mobile
        /// clients; only the first entry is displayed.
        /// </summary>
        public        List<shop_DepartmentStores> deptStoreViewList;
        /// <summary>
        /// The online enquiry dialog, kept in a field so the SUBMIT handler can close it on success
        /// or show it again after a validation error.
        /// </summary>
        public AlertDialog dialog;

        /// <summary>
        /// Store id taken from the "contentID" intent extra, compared as a string with compID and
        /// sent to the menu API, the enquiry record and the menu activity.
        /// </summary>
        string cID;
        /// <summary>
        /// Set by checkMenu to whether any menu items were copied; decides whether the menu row
        /// gets a handler or is removed.
        /// </summary>
        bool availSampleMenu;

        /// <summary>
        /// Static, so it stays reachable from other screens; checkMenu replaces it with a new list
        /// each time it runs.
        /// </summary>
        public static List<T_MAS_MoreShopping_SERVICES_MENU> consampleMenuList;
        /// <summary>
        /// email holds the store's enquiry address read from shopemail and is the recipient of the
        /// enquiry.
        /// </summary>
        string phoneNo, email;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initialises the Azure Mobile Services platform before splashActivity.MobileService
            // is used by checkMenu and insertReservation.
            CurrentPlatform.Init();

            new actionBarHandler(this);
            
            SetContentView(Resource.Layout.shoppingDeptStoresView);           
            // If the extra is missing, cID is null and no store's compID string will match it.
            cID = Intent.GetStringExtra("contentID");        
            
            // The spinner is shown before the connectivity check, which is why both branches below
            // hide it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);    
            
            new resumeService(this).onCreate();

            checkInternet ci = new checkInternet();
            
            // All view setup happens only with a working connection; otherwise the layout stays
            // unfilled and only a message is shown.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                TextView txtRestName = FindViewById<TextView>(Resource.Id.txtRestName),
                descTime = FindViewById<TextView>(Resource.Id.txtTime);
              
                TextView descAdd = FindViewById<TextView>(Resource.Id.descAddress);
                TextView txtdescs = FindViewById<TextView>(Resource.Id.txtdesc);
                TextView txtPhone = FindViewById<TextView>(Resource.Id.txtPhone);
                TextView txtArea = FindViewById<TextView>(Resource.Id.txtArea);
                TextView txtEmail = FindViewById<TextView>(Resource.Id.txtEmail);
                TextView txtweb = FindViewById<TextView>(Resource.Id.txtwebiste);

                txtEmail.SetTextColor(Constants.telNoBackColor);
                // Requires at least one matching store, because the next line reads element 0
                // without checking the count.
                deptStoreViewList = shopDeptStore._azureList.Where(x => x.compID.ToString() == cID && x.IsVerified == true && x.IsMobClient == true).ToList();

                //FOR FULLDETAILS FUNCTION
                shop_DepartmentStores tmr = deptStoreViewList[0];
                // Fixed at 1, so the stay and reservation rows are always removed further down.
                int itemlistvisible = 1;

                adBannerHandler _adObject = new adBannerHandler();
                txtRestName.Text = _adObject.stripADTxt(tmr.shopDepartmentStoreTitle);
                descAdd.Text = _adObject.stripTags(tmr.Location);
                txtArea.Text = tmr.shoparea;
                // Appends the cleaned store title to whatever text the layout gives the phone
                // view; on large low-density screens this is replaced with the phone number below.
                txtPhone.Text = txtPhone.Text + " " + txtRestName.Text;
                txtPhone.SetTextColor(Constants.telNoBackColor);
                txtEmail.SetTextColor(Constants.telNoBackColor);
                txtweb.Text = tmr.shopweb;
                string hoursText = "";

                // Hours go through castconvert and then stripTags before display.
                hoursText = _adObject.castconvert(tmr.hours);
                hoursText = _adObject.stripTags(hoursText);

                descTime.Text = hoursText;
                              

                txtdescs.Text = _adObject.stripTags(tmr.shopDepartmentStore);
             
                // Only the file name of the logo is kept and placed under the fixed server folder;
                // an empty or null name leaves path equal to the bare folder.
                string restimage = System.IO.Path.GetFileName(tmr.shopDepartmentStoreLogo);


                string path = "/images/AppShopImages/" + restimage;
                ImageView image = FindViewById<ImageView>(Resource.Id.imgRest);
            
                // With a real file name the logo is loaded from the file server; with the bare
                // folder path the generic detail icon is used instead.
                if (path != "/images/AppShopImages/")
                {

                    image.SetUrlDrawable(splashActivity.fileServerURL + path);

                }
                else if (path == "/images/AppShopImages/")
                {

                    image.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                DisplayMetrics metrics = this.Resources.DisplayMetrics;
                int widthInPx = metrics.WidthPixels; //width of device
                int heightInPx = metrics.HeightPixels; //height of device
                float displayDensity = this.Resources.DisplayMetrics.Density; //density of device
                // Taken only on screens below 1.5 density that are at least 700 by 950 pixels, for
                // example 800 x 1280 at density 1.0: the image gets a fixed 400-pixel height and
                // the phone view shows the cleaned phone number. Other screens cap the image at
                // 200 pixels and keep the appended title.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    image.LayoutParameters.Height = 400;
                    image.SetScaleType(ImageView.ScaleType.CenterCrop);
                    txtPhone.Text = _adObject.stripTags(tmr.contenttelno);
                }
                else
                {

                    image.SetMaxHeight(200);
                    image.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
               

                //CALL TEL NO EVENT
                var trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // Press turns the row green; on release the colour is restored and a tel: URI with
                // the raw contenttelno is opened with ActionView, which shows the dialer rather
                // than calling directly.
                trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                {

                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Color.Green);
                    }

                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        var uri = Android.Net.Uri.Parse("tel:" + tmr.contenttelno);
                        var i = new Intent(Intent.ActionView, uri);
                        StartActivity(i);
                    }
                };
               
    
                TableRow webReservation = FindViewById<TableRow>(Resource.Id.webRes);
                TableRow webTicket = FindViewById<TableRow>(Resource.Id.webTick);
                TableRow webMenu = FindViewById<TableRow>(Resource.Id.trWebMenu);
                TableRow webOffers = FindViewById<TableRow>(Resource.Id.trOffers);
                TableRow webStay = FindViewById<TableRow>(Resource.Id.trStay);




                TableLayout tablePhone = FindViewById<TableLayout>(Resource.Id.tabphone);




       // Removes the stay and reservation rows from the details table; with itemlistvisible fixed
       // at 1 this always runs.
       if (itemlistvisible == 1)
       {
        
        tablePhone.RemoveView(webStay);
        tablePhone.RemoveView(webReservation);

      
       }

       var trwebsite = FindViewById<TableRow>(Resource.Id.trweb);
       // With no website the row is removed; otherwise the view's text is cleared and the row
       // opens the address from the store record, so clearing the text does not change the URL.
       if (txtweb.Text == "" || txtweb.Text == null)
       {
           tablePhone.RemoveView(trwebsite);
       }
       else
       {
            txtweb.Text = "";
            trwebsite.Touch += delegate(object sender, View.TouchEventArgs e)
            {

                if (e.Event.Action == MotionEventActions.Down)
                {
                    trwebsite.SetBackgroundColor(Color.Green);
                }

                if (e.Event.Action == MotionEventActions.Up)
                {
                    trwebsite.SetBackgroundColor(Color.Transparent);
                    Intent intent = new Intent();
                    // Opens the in-app advtWebBrowser with the store's web address in the "url"
                    // extra, using NewTask.
                    intent.SetClass(this, typeof(advtWebBrowser));
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.PutExtra("url", tmr.shopweb);
                    this.StartActivity(intent);
                }
            };
        }
                
                //Online Enquiry
                var trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                email = tmr.shopemail;

                // Only an empty string removes the enquiry row; a null address keeps the row and
                // its handler.
                if (email == "")
                    tablePhone.RemoveView(trOnlineEnquiry);
                else
                {

                    trOnlineEnquiry.Touch += delegate(object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
                        }

                        if (e.Event.Action == MotionEventActions.Up)
                        {
                                                                                 
                            trOnlineEnquiry.SetBackgroundColor(Color.Transparent);
                            // A new enquiry dialog is built on each release of the row, so its
                            // fields start empty each time.
                            var builder = new AlertDialog.Builder(this);
                            View alertView = LayoutInflater.Inflate(Resource.Layout.OnlineEnquiry, null);
                            var linearLayout1 = alertView.FindViewById<LinearLayout>(Resource.Id.linearLayout1);
                            // The form width is 80 percent of the screen width in pixels with
                            // integer division first; for 1080 pixels: 1080/100 = 10, times 80 =
                            // 800, plus 0.5 truncated back to 800.
                            linearLayout1.LayoutParameters.Width = (int)(((widthInPx / 100) * 80) + 0.5f);

                            var txtFirstName = alertView.FindViewById<EditText>(Resource.Id.txtFirstName);
                            var txtCusPhone = alertView.FindViewById<EditText>(Resource.Id.txtPhone);
                            var txtCusEmail = alertView.FindViewById<EditText>(Resource.Id.txtEmail);
                            var CalandarWidget = alertView.FindViewById<DatePicker>(Resource.Id.dateTime);
                            var ddlday = alertView.FindViewById<Spinner>(Resource.Id.day);
                            var txtcomments = alertView.FindViewById<EditText>(Resource.Id.comments);
                            var ddlTime = alertView.FindViewById<Spinner>(Resource.Id.time);

                            
                            // Fixed half-hour choices from 08:00 AM to 09:00 PM; the chosen string
                            // is sent unchanged in the email body and stored as resTime.
                            var itemsTime = new string[] { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM" };
                            var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, itemsTime);


                            ddlTime.Adapter = adapter;
                            ddlTime.Prompt = "Time";
                            var itemsDay = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
                            var dayadapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, itemsDay);
                          
                            ddlday.Adapter = dayadapter;
                            ddlday.Prompt = "Day";

                            // Declared outside the SUBMIT delegate, so their values carry over
                            // between submit attempts on the same dialog.
                            bool validFirstName = false, validPhone = false, validEmail = false;

                            


                            builder.SetPositiveButton("SUBMIT", delegate
                            {

                                // User-typed fields are HTML-encoded before going into the table
                                // markup; the day and time come from the fixed arrays above and
                                // are inserted as they are.
                                string emailbody = "<table cellpadding='0' cellspacing='5' border='0'><tr><td colspan='2' align='left'></td></tr><tr><td colspan='2' align='left'>Department Store Enquiry through dalteren.com.</td></tr><tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtFirstName.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtCusEmail.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtCusPhone.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem + "</td></tr><tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem + "</td></tr><tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtcomments.Text) + "</td></tr></table>";

                                // Collects one line per failed check so that every problem is
                                // reported in a single message.
                                string emailerror = "";
                                if (txtFirstName.Text.Length != 0) { validFirstName = true; }
                                else { emailerror += "Name is required\r\n"; }

                                if (txtCusPhone.Text.Length != 0) { validPhone = true; }
                                else { emailerror += "Phone is required\r\n"; }


                                if (txtCusEmail.Text.Length != 0)
                                {
                                    if (!(new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$").Match(txtCusEmail.Text).Success))
                                    {
                                        validEmail = false;
                                        emailerror += "Invalid Email Address\r\n";
                                    }
                                    else { validEmail = true; }

                                }
                                else { emailerror += "Email is required\r\n"; }




                                // Only when name, phone and a valid email are all present is the
                                // enquiry sent and stored; otherwise the errors are listed.
                                if (validFirstName == true && validPhone == true && validEmail == true)
                                {


                                    // Passes the store address as recipient, a subject built from
                                    // the customer's name, the HTML body, the status texts and the
                                    // customer's details to emailAsyncClass.
                                    new emailAsyncClass(this, email, "Enquiry from " + txtFirstName.Text, emailbody, "Sent!", "Sending..", txtCusEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text,"","");
                                    // Stores the same enquiry through the mobile service; the
                                    // selected day and time are saved in the resDate and resTime
                                    // fields.
                                    insertReservation("Shopping", "Department Stores", cID, txtRestName.Text, email, txtFirstName.Text, txtCusEmail.Text, txtCusPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());

                                    dialog.Cancel();
                                }
                                else
                                {
                                    // The button click has already closed the form, so it is shown
                                    // again straight away and again when the error box's OK is
                                    // pressed, keeping what the user typed.
                                    emailerror = emailerror + "\r\n" + "Unable to send.";
                                    // This local builder hides the dialog field, which is why the
                                    // form is reached through this.dialog in the next lines.
                                    AlertDialog.Builder dialog = new AlertDialog.Builder(this);
                                    dialog.SetPositiveButton("OK", delegate { this.dialog.Show(); });
                                    dialog.SetMessage(emailerror);
                                    dialog.Show();
                                    this.dialog.Show();

                                }
                            });

                            // Create A Cancel Button On The Alert Dialog
                            builder.SetNegativeButton("CANCEL", delegate
                            {
                                // Closes the form with nothing sent or saved.
                                return;

                            });
                        
                            builder.SetTitle("ONLINE ENQUIRY");
                            builder.SetView(alertView);

                             // The created dialog is stored in the field before it is shown, so
                             // the SUBMIT handler can reach it.
                             dialog = builder.Create();
                            dialog.Show();
                            
                        }

                    };
                }
               

                var trMenu = FindViewById<TableRow>(Resource.Id.trMenu);
                var trBanner = FindViewById<TableRow>(Resource.Id.bannerads);
               

                //switch to service menu
                checkMenu(tablePhone, txtRestName.Text);

                var trGallery = FindViewById<TableLayout>(Resource.Id.tableGallery);
                // Same table as tablePhone, looked up again by the same resource id.
                var tlDetails = FindViewById<TableLayout>(Resource.Id.tabphone);
                var btnFullDetails = FindViewById<Button>(Resource.Id.btnFullDetails);
                Button btnMap = FindViewById<Button>(Resource.Id.btnMap);

                // Each of the two buttons takes half the screen width less 15 pixels, for example
                // 1080/2 - 15 = 525.
                int btnWidth = (widthInPx / 2) - 15;
                gradientBG llGradientBG = new gradientBG();
                btnFullDetails.SetBackgroundDrawable(llGradientBG.getGradienBGCurved("#e5e5e5", "#d4d4d4", llGradientBG.ToPBottom,10.0f));
                btnMap.SetBackgroundDrawable(llGradientBG.getGradienBGCurved("#e5e5e5", "#d4d4d4", llGradientBG.ToPBottom, 10.0f));
                btnMap.LayoutParameters.Width = btnWidth;
                btnFullDetails.LayoutParameters.Width = btnWidth;
                calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
                // When intDistance returns 1111 the banner row is removed; for any other value the
                // distance text is shown.
                if (cd.intDistance() == 1111)
                {
                    tlDetails.RemoveView(trBanner);

                }
                else
                {
                    var _txtDist = FindViewById<TextView>(Resource.Id.txtDistance);
                    _txtDist.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                //map event
                btnMap.Click += delegate
                {
                    TextView txtName = this.FindViewById<TextView>(Resource.Id.txtRestName);

                    String mapName = txtName.Text;
                    // The map opens only when calculateDistance reports it available; otherwise a
                    // one-button message is shown.
                    if (!cd.availMap())
                    {
                        AlertDialog.Builder dialog = new AlertDialog.Builder(this);
                        dialog.SetPositiveButton("OK", delegate { return; });
                        dialog.SetMessage("Sorry! Map currently not available.");
                        dialog.Show();
                    }
                    else
                    {
                        // Name and coordinates are passed through mapView's static fields, not
                        // intent extras, just before the activity starts.
                        mapView.mapName = mapName;
                        mapView.nlati = tmr.locLat;
                        mapView.nlongi = tmr.locLong;
                        this.StartActivity(typeof(mapView));


                    }

                };

                //SHARE
                btnFullDetails.Click += delegate
                {

                    // Builds a new share popup on each click, with handlers that use the store's
                    // full title and the on-screen logo.
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    View alertView = LayoutInflater.Inflate(Resource.Layout.sharepopup, null);

                    var linearLay = alertView.FindViewById<LinearLayout>(Resource.Id.sharelayout);

                    var btnCheckinSms = alertView.FindViewById<Button>(Resource.Id.sms);
                    var btnCheckinShare = alertView.FindViewById<Button>(Resource.Id.share);
                    var btnCheckinEmail = alertView.FindViewById<Button>(Resource.Id.email);
                    var btnCheckinfB = alertView.FindViewById<Button>(Resource.Id.fb);


                    ImageView imgCheckout = this.FindViewById<ImageView>(Resource.Id.imgRest);
                    string nameCheckout = tmr.shopDepartmentStoreTitle;

                    shareController sc = new shareController();


                    btnCheckinSms.Click += delegate
                    {
                        // SMS and the general share button only show a "Coming Soon" message.
                        ci.showMsg(this, "Coming Soon");

                    };
           

                    btnCheckinShare.Click += delegate
                    {
                        ci.showMsg(this, "Coming Soon");

                    };

                    btnCheckinEmail.Click += delegate
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);

                    };

                    btnCheckinfB.Click += delegate
                    {
                        // The fb button calls shareinWhatssApp with the store title.
                        sc.shareinWhatssApp(this, nameCheckout);
                    };



                    builder.SetView(alertView);
                    builder.Show();
                };
                
                // Hidden once the handlers are set up, which can happen before checkMenu has
                // finished.
                _progDialog.Hide();
            }
            else
            {
                _progDialog.Hide();
                // Without a connection nothing is loaded and only the connectivity message is
                // shown.
                ci.showMsgInternet(this);
            }

        }

        /// <summary>
        /// Asks the shopmenuapi endpoint for this store's menu, copies the results into
        /// consampleMenuList, and then either gives the menu row a handler or removes it from the
        /// table tl.
        /// </summary>
        private async void checkMenu(TableLayout tl,string restrName)
        {

            Dictionary<string, string> param = new Dictionary<string, string>();

            param.Add("section", "Shopping");

            param.Add("contentid", cID);
            param.Add("contype", "DeptStore");
            IEnumerable<T_MAS_MoreShopping_SERVICES_MENU> query;
            try
            {
                // Posts section, contentid and contype as parameters; any failure is logged and
                // treated as an empty result, so the menu row is removed.
                query = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_MoreShopping_SERVICES_MENU>>("shopmenuapi", HttpMethod.Post, param);
            }
            catch (Exception ex)
            {
                Log.Warn("shoppingDeptStoresView", ex.Message);
                query = Enumerable.Empty<T_MAS_MoreShopping_SERVICES_MENU>();
            }
            // Replaced on every call, so leftover items from an earlier store never remain.
            consampleMenuList = new List<T_MAS_MoreShopping_SERVICES_MENU>();
            // Count and ElementAt go back through the result for each item; an exception while
            // copying stops the loop and keeps the items already copied.
            for (int i = 0; i < query.Count(); i++)
            {
                try
                {
                    T_MAS_MoreShopping_SERVICES_MENU menuItem = new T_MAS_MoreShopping_SERVICES_MENU();
                    menuItem.ID = query.ElementAt(i).ID;
                    menuItem.contentid = query.ElementAt(i).contentid;
                    menuItem.contentType = query.ElementAt(i).contentType;
                    menuItem.serviceTitle = query.ElementAt(i).serviceTitle;
                    menuItem.serviceName = query.ElementAt(i).serviceName;
                    menuItem.servicePrice = query.ElementAt(i).servicePrice;
                    menuItem.priority = query.ElementAt(i).priority;
                    menuItem.serviceDesc = query.ElementAt(i).serviceDesc;
                    menuItem.serviceSecDesc = query.ElementAt(i).serviceSecDesc;
                    menuItem.Type = query.ElementAt(i).Type;
                    menuItem.serviceTypePriority = query.ElementAt(i).serviceTypePriority;
                    menuItem.serviceitempriority = query.ElementAt(i).serviceitempriority;
                    consampleMenuList.Add(menuItem);

                }
                catch
                {
                    break;
                }
            }

            // Any copied item makes the menu available; zero items makes it unavailable.
            if (consampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }


            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.trMenu);
            if (availSampleMenu == true)
            {
                // Press highlights the row in yellow; on release it shows a loading indicator and
                // opens menuProdServices with the store id, name and the "DeptStore" type and
                // subtype.
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {

                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Yellow);
                    }

                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Transparent);

                        Intent intent = new Intent();
                        loadingAsyncClass loading = new loadingAsyncClass(this, "Loading..");
                        loading.Execute();
                        intent.SetClass(this, typeof(menuProdServices));
                        intent.AddFlags(ActivityFlags.NewTask);
                        intent.PutExtra("restrID", cID);
                        intent.PutExtra("restrName", restrName);
                        intent.PutExtra("eoType", "DeptStore");
                        intent.PutExtra("eoSubType", "DeptStore");
                        this.StartActivity(intent);


                    }
                };
            }
            else
                tl.RemoveView(trSampleMenu);

        }


        /// <summary>
        /// Saves one enquiry as a General_RESERVATION row through the mobile service table; it is
        /// not awaited by the caller, and any failure is only logged.
        /// </summary>
        private async void insertReservation(String pptyType, String ContentHead, String restid, String restName, String restEmail, String cusFirstName, String cusEmail, String cusPhone, String resDate, String resTime)
        {

            GeneralReservation.General_RESERVATION gen = new GeneralReservation.General_RESERVATION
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
                // Insert errors are caught and logged, so the user still sees the enquiry as
                // submitted.
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(gen);
            }
            catch (Exception ex)
            {
                Log.Warn("shoppingDeptStoresView", ex.Message);
            }


        }





        public override void OnBackPressed()
        {
            // The base call runs first, so the activity is already finishing when resumeService is
            // told.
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

    }
    /// <summary>
    /// Shape of each item returned by shopmenuapi; checkMenu copies every property into a new
    /// instance for consampleMenuList.
    /// </summary>
    public class T_MAS_MoreShopping_SERVICES_MENU
    {
        public string ID { get; set; }
        public int contentid { get; set; }
        public string contentType { get; set; }
        public string serviceTitle { get; set; }
        public string serviceName { get; set; }
        public string servicePrice { get; set; }
        /// <summary>
        /// priority, serviceTypePriority and serviceitempriority are copied but not used for
        /// ordering in this activity.
        /// </summary>
        public int priority { get; set; }
        public string serviceDesc { get; set; }
        public string serviceSecDesc { get; set; }
        public string Type { get; set; }
        public int serviceTypePriority { get; set; }
        public int serviceitempriority { get; set; }
    }
}
