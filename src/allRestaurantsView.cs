/*
 * Shows the detail screen for one restaurant picked from a list and wires up its actions. OnCreate
 * finds the matching record in the in-memory allRestaurantsList._azureList, fills the header,
 * images and a table of feature rows, and removes rows whose values say the feature is absent.
 * Touch and click handlers then open the website, dialer, reservation form, order-online flow, map
 * and share dialog. Static fields on generalOrderOnline, mapView, resumeService and
 * casualDiningView carry data to the next screen. Two async helpers talk to the mobile service:
 * one loads the sample menu, and one inserts a reservation record after the form is sent.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Widget;
using Android.Net;
using Android.Util;
using System.Text.RegularExpressions;
using System;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Newtonsoft.Json;
using System.IO;
using System.Net.Http;
using Microsoft.WindowsAzure.MobileServices;
using Android.Views;
using Android.Graphics;
using UrlImageViewHelper;

namespace mitaVo
{
    [Activity(Label = "All Restaurants", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]

    public class allRestaurantsView : Activity
    {
        /// <summary>
        /// Spinner shown while OnCreate builds the screen; it is hidden at the end of both the
        /// online and offline branches.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Holds the reservation dialog so the RESERVE NOW handler can cancel it or show it again
        /// after a failed validation.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Filled by chkMenu each time the screen loads; the list is replaced, not appended to, so
        /// it reflects only the current restaurant.
        /// </summary>
        public static List<t_mas_casual_dining_sample_menu> sampleMenuList;
        List<t_mas_casual_dining> casualDiningViewList;
        /// <summary>
        /// Restaurant id from the "contentID" extra, compared as a string against each record's
        /// restrID and later passed to the menu API, reservation insert and order-online flow.
        /// </summary>
        private string cID;
        /// <summary>
        /// Either "FD" or "CD" in the branches below; it picks the image folder and the menu API
        /// section. Any other value leaves both empty.
        /// </summary>
        private string eoMainType;
        /// <summary>
        /// Set by chkMenu from whether any sample menu items were copied; it decides whether the
        /// sample menu row stays or is removed.
        /// </summary>
        private bool availSampleMenu;


        /// <summary>
        /// Runs the whole screen setup in one pass: progress dialog, intent extras, the
        /// connectivity check, then either the populated detail view or an internet warning. The
        /// sample menu check runs asynchronously and may finish after this method returns.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle); 
            CurrentPlatform.Init();
            new actionBarHandler(this);

            SetContentView(Resource.Layout.layoutAllRestaurants);


            // Shown before any lookups so the user sees a loading state; with the last argument
            // true the dialog shows an indeterminate spinner.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();

            eoMainType = Intent.GetStringExtra("eoMainType");

            cID = Intent.GetStringExtra("contentID");
            string clickedRowid = Intent.GetStringExtra("Rowid");

            //Check internet connection
            checkInternet ci = new checkInternet();

            // All view setup and handlers live inside this branch, so without connectivity the
            // layout stays unpopulated and only the message is shown.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                TextView txtRestName = FindViewById<TextView>(Resource.Id.txtRestaurant),
                    txtCuisine = FindViewById<TextView>(Resource.Id.txtCuisine),
                    txtLocation = FindViewById<TextView>(Resource.Id.txtLocation),
                    txtHours = FindViewById<TextView>(Resource.Id.txtHours),
                    txtdesc = FindViewById<TextView>(Resource.Id.txtDesc),
                    txtWebsite = FindViewById<TextView>(Resource.Id.txtWebsite),
                    txtArea = FindViewById<TextView>(Resource.Id.txtArea),
                    txtTelNo = FindViewById<TextView>(Resource.Id.txtPhone),
                    txtShare = FindViewById<TextView>(Resource.Id.txtShare);
                // Colors come from the shared Constants class so this screen matches the cuisine
                // and phone styling used elsewhere.
                txtCuisine.SetTextColor(Constants.cuisineNameBackColor);
                txtTelNo.SetTextColor(Constants.telNoBackColor);

                // get all restaurants from Azure table
                casualDiningViewList =
                (
                    from casualDining in allRestaurantsList._azureList
                    where casualDining.restrID.ToString() == cID && casualDining.eoMainType == eoMainType
                    select casualDining
                ).ToList<t_mas_casual_dining>();


                // Takes the first record matching both id and type, so the filtered list must
                // contain at least one entry for the screen to load.
                t_mas_casual_dining tmr = casualDiningViewList[0];
                
                adBannerHandler abh = new adBannerHandler(); 

                // Kept in a local because the order-online row is removed below when this is
                // false; the touch handler reads the static copies set next.
                bool isOrderOnlinePossible = tmr.OrderOnline;

                // These static fields are read by the order-online touch handler later and by the
                // generalOrderOnline activity, so they must be set before that row can be tapped.
                generalOrderOnline.isOrderOnline = tmr.OrderOnline;
                generalOrderOnline.isRestReserved = tmr.isrestreserved;
                generalOrderOnline.restReservedName = tmr.restReservedName;

                txtRestName.Text = abh.stripADTxt(tmr.restrName);
                txtCuisine.Text = abh.stripTags(tmr.restCuisine);
                txtLocation.Text = abh.stripTags(tmr.restLocation);
                txtArea.Text = tmr.restArea;

                txtWebsite.Text = tmr.restWebsite;
                // Appends the restaurant name to the label text that comes from the layout, giving
                // a single share caption.
                txtShare.Text = txtShare.Text + " " + txtRestName.Text;
                txtShare.SetTextColor(Constants.telNoBackColor);
                txtTelNo.SetTextColor(Constants.telNoBackColor);
                string s = "";
                // Opening hours pass through castconvert and then stripTags, in that order, before
                // display.
                s = abh.castconvert(tmr.restHours);
                s = abh.stripTags(s);
                txtHours.Text = s;
                txtdesc.Text = abh.stripTags(tmr.restDescription);

                //for image
                string img = "";
                // The folder is chosen by type; for example, "CD" with appviewimage "x/y/pic.jpg"
                // gives "/images/AppCasualDining/pic.jpg". The same folder is passed to
                // showAdBanner for the banner image.
                if (eoMainType == "FD")
                {
                    img = "/images/AppFineDining/";
                }
                else if (eoMainType == "CD")
                {
                    img = "/images/AppCasualDining/";
                }
                string appImagePath = tmr.appviewimage;
                // Path.GetFileName keeps only the last path segment, so any folder stored in the
                // record is discarded and replaced by the folder chosen above.
                var appImg = System.IO.Path.GetFileName(appImagePath);


                string appImageUrl = img + appImg;
                var _imgAppView = FindViewById<ImageView>(Resource.Id.appimageview);
                // When the record has no file name, appImageUrl equals the bare folder, so the
                // comparison selects the generic detail icon instead.
                if (appImageUrl != img)
                {
                    _imgAppView.SetUrlDrawable(splashActivity.fileServerURL + appImageUrl);
                }
                else if (appImageUrl == img)
                {
                    _imgAppView.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                DisplayMetrics displayMetrics = Resources.DisplayMetrics;
                int widthInPx = displayMetrics.WidthPixels;
                int heightInPx = displayMetrics.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;
                // for Horizontal tablets
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    _imgAppView.LayoutParameters.Height = 400;
                    _imgAppView.SetScaleType(ImageView.ScaleType.CenterCrop);
                    txtShare.Text = abh.stripTags(tmr.Tel_no);
                }
                else
                {
                    _imgAppView.SetMaxHeight(200);
                    _imgAppView.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                //for displaying AD Banner
                showAdBanner(tmr.bannerImage, tmr.bannerLinkURL, img);

                // declare views
                TableRow trHoursOpen = FindViewById<TableRow>(Resource.Id.trHoursOpen),
                    trWebsite = FindViewById<TableRow>(Resource.Id.trWebsite),
                    trRestTiming = FindViewById<TableRow>(Resource.Id.trRestTiming),
                    trDetailsText = FindViewById<TableRow>(Resource.Id.detailsheaderview),
                    trShare = FindViewById<TableRow>(Resource.Id.trShare),
                    trCuisineBack = FindViewById<TableRow>(Resource.Id.trCuisineBack);

                // The cuisine and phone rows get their backgrounds from Constants; the phone color
                // is restored briefly on touch-up in the phone handler.
                trCuisineBack.SetBackgroundColor(Constants.cuisineBackColor);

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                trPhone.SetBackgroundColor(Constants.callBackColor);

                TableLayout tl = FindViewById<TableLayout>(Resource.Id.detailsTable);

                TableRow trLastDiv1 = FindViewById<TableRow>(Resource.Id.trLastDiv1);
                TableRow trBar = FindViewById<TableRow>(Resource.Id.trBar);

                View details1 = FindViewById<View>(Resource.Id.view6);
                //remove the divider below Timing
                TableRow trMeal1 = FindViewById<TableRow>(Resource.Id.trMeal1);
                TableRow trMeal3 = FindViewById<TableRow>(Resource.Id.trMeal3);
                TableRow trMeal5 = FindViewById<TableRow>(Resource.Id.trMeal5);

                // These two meal rows are always removed from the table regardless of the record's
                // data.
                tl.RemoveView(trMeal3);
                tl.RemoveView(trMeal1);

                // Convert.ToString turns a bool into "True"/"False" and a number into digits, so
                // both stored forms are checked; "False" or "0" removes the bar row.
                string barAva = Convert.ToString(tmr.bar);
                if (barAva == "False" || barAva == "0")
                {
                    tl.RemoveView(trMeal5);

                }




                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trWebsite);




                // An empty website removes its row. Otherwise the visible text is cleared and the
                // whole row becomes a link to the address in tmr.restWebsite.
                if (txtWebsite.Text == "" || txtWebsite.Text == null)
                {
                    tl.RemoveView(trwebsite);
                }
                else
                {
                    txtWebsite.Text = "";
                    // Down and Up are handled separately so the row flashes green while pressed
                    // and opens the in-app browser only on release.
                    trwebsite.Touch += new EventHandler<View.TouchEventArgs>((object sender, View.TouchEventArgs e) =>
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
                            // NewTask is added to the intent before the browser activity starts.
                            intent.AddFlags(ActivityFlags.NewTask);
                            intent.PutExtra("url", tmr.restWebsite);
                            StartActivity(intent);

                        }
                    });
                }
                // details-data-table
                TableRow trBreakfast = FindViewById<TableRow>(Resource.Id.trBreakfast),
                    trOutside = FindViewById<TableRow>(Resource.Id.trOutside),
                    trVeg = FindViewById<TableRow>(Resource.Id.trVeg),
                    trWine = FindViewById<TableRow>(Resource.Id.trWine),
                    trReservation = FindViewById<TableRow>(Resource.Id.trReservation),
                    trLate = FindViewById<TableRow>(Resource.Id.trLate),
                    trSunday = FindViewById<TableRow>(Resource.Id.trSunday),
                    trAC = FindViewById<TableRow>(Resource.Id.trAC),
                    trTheatre = FindViewById<TableRow>(Resource.Id.trTheatre),
                    trPrivateDin = FindViewById<TableRow>(Resource.Id.trPrivateDin),
                    trUnder = FindViewById<TableRow>(Resource.Id.trUnder),
                    trBring = FindViewById<TableRow>(Resource.Id.trBring);



                TextView breakfast = FindViewById<TextView>(Resource.Id.txtBreakfast),
                    outside = FindViewById<TextView>(Resource.Id.txtOutside),
                    veg = FindViewById<TextView>(Resource.Id.txtVeg),
                    wine = FindViewById<TextView>(Resource.Id.txtWine),
                    reservation = FindViewById<TextView>(Resource.Id.txtReservation),
                    late = FindViewById<TextView>(Resource.Id.txtLate),
                    sunday = FindViewById<TextView>(Resource.Id.txtSunday),
                    AC = FindViewById<TextView>(Resource.Id.txtAc),
                    theatre = FindViewById<TextView>(Resource.Id.txtTheatre),
                    privatedin = FindViewById<TextView>(Resource.Id.txtpri),
                    under = FindViewById<TextView>(Resource.Id.txtUnder),
                    drinks = FindViewById<TextView>(Resource.Id.txtBringDrinks);

                View details2 = FindViewById<View>(Resource.Id.view7);
                View details3 = FindViewById<View>(Resource.Id.view3);
                View details4 = FindViewById<View>(Resource.Id.view9);
                View details5 = FindViewById<View>(Resource.Id.view11);
                View details6 = FindViewById<View>(Resource.Id.view13);
                View details7 = FindViewById<View>(Resource.Id.view15);
                View details8 = FindViewById<View>(Resource.Id.view17);
                View details9 = FindViewById<View>(Resource.Id.view19);
                View details10 = FindViewById<View>(Resource.Id.view21);
                View details11 = FindViewById<View>(Resource.Id.view23);
                View details12 = FindViewById<View>(Resource.Id.view25);
                View details13 = FindViewById<View>(Resource.Id.view27);

                // Each feature field below follows the same rule: "" or "0" removes the row and
                // its divider view, "1" removes only the value text so the row label alone shows
                // the feature, and any other text is shown as the value. For example, Wine
                // "Imported only" keeps the row and displays that text.
                string breakfastAva = tmr.breakfast;
                if (breakfastAva == "" || breakfastAva == "0")
                {
                    tl.RemoveView(trBreakfast);
                    // Each row is paired with a specific divider view (details4 here), so removing
                    // a feature also removes its separator line; the pairings do not follow the
                    // view numbering order.
                    tl.RemoveView(details4);
                }
                else if (breakfastAva == "1")
                {
                    tl.RemoveView(breakfast);
                }
                else
                {
                    breakfast.SetText(breakfastAva, TextView.BufferType.Normal);
                }
                string outdoorAva = tmr.outsidedinning;
                if (outdoorAva == "" || outdoorAva == "0")
                {
                    tl.RemoveView(trOutside);
                    tl.RemoveView(details6);
                }
                else if (outdoorAva == "1")
                {
                    tl.RemoveView(outside);
                }
                else
                {
                    outside.SetText(outdoorAva, TextView.BufferType.Normal);
                }
                string vegAva = tmr.Veg;
                if (vegAva == "" || vegAva == "0")
                {
                    tl.RemoveView(trVeg);
                    tl.RemoveView(details2);
                }
                else if (vegAva == "1")
                {
                    tl.RemoveView(veg);
                }
                else
                {
                    veg.SetText(vegAva, TextView.BufferType.Normal);
                }
                string wineAva = tmr.Wine;
                if (wineAva == "" || wineAva == "0")
                {
                    tl.RemoveView(trWine);
                    tl.RemoveView(details7);
                }
                else if (wineAva == "1")
                {
                    tl.RemoveView(wine);
                }
                else
                {
                    wine.SetText(wineAva, TextView.BufferType.Normal);
                }
                string resAva = tmr.bookessential;
                if (resAva == "" || resAva == "0")
                {
                    tl.RemoveView(trReservation);
                    tl.RemoveView(details11);
                }
                else if (resAva == "1")
                {
                    tl.RemoveView(reservation);
                }
                else
                {
                    reservation.SetText(resAva, TextView.BufferType.Normal);
                }
                string latehrAva = tmr.Latehrs;
                if (latehrAva == "" || latehrAva == "0")
                {
                    tl.RemoveView(trLate);
                    tl.RemoveView(details8);
                }
                else if (latehrAva == "1")
                {
                    tl.RemoveView(late);
                }
                else
                {
                    late.SetText(latehrAva, TextView.BufferType.Normal);
                }
                string sundayAva = tmr.SundayOpen;
                if (sundayAva == "" || sundayAva == "0")
                {
                    tl.RemoveView(trSunday);
                    tl.RemoveView(details3);
                }
                else if (sundayAva == "1")
                {
                    tl.RemoveView(sunday);
                }
                else
                {
                    sunday.SetText(sundayAva, TextView.BufferType.Normal);
                }
                string acAva = tmr.ACAva;
                if (acAva == "" || acAva == "0")
                {
                    tl.RemoveView(trAC);
                    tl.RemoveView(details5);
                }
                else if (acAva == "1")
                {
                    tl.RemoveView(AC);
                }
                else
                {
                    AC.SetText(acAva, TextView.BufferType.Normal);
                }
                string theatreAva = tmr.TheatreAva;
                if (theatreAva == "" || theatreAva == "0")
                {
                    tl.RemoveView(trTheatre);
                    tl.RemoveView(details9);
                }
                else if (theatreAva == "1")
                {
                    tl.RemoveView(theatre);
                }
                else
                {
                    theatre.SetText(theatreAva, TextView.BufferType.Normal);
                }
                string priDinAva = tmr.PriDinAVa;
                if (priDinAva == "" || priDinAva == "0")
                {
                    tl.RemoveView(trPrivateDin);
                    tl.RemoveView(details10);
                }
                else if (priDinAva == "1")
                {
                    tl.RemoveView(privatedin);
                }
                else
                {
                    privatedin.SetText(priDinAva, TextView.BufferType.Normal);
                }
                string underAva = tmr.UnderAVa;
                // Unlike the other fields, "1" is grouped with "" and "0" here, so this row
                // appears only when the field holds descriptive text.
                if (underAva == "" || underAva == "0" || underAva == "1")
                {
                    tl.RemoveView(trUnder);
                    tl.RemoveView(details12);
                }
                else
                {
                    under.SetText(underAva, TextView.BufferType.Normal);
                }
                // interestview may hold a bool or a number, so "True" is treated like "1" and
                // "False" like "0"; any other text is displayed as the value.
                string interestAva = Convert.ToString(tmr.interestview);
                if (interestAva == "False" || interestAva == "0" || interestAva == "")
                {
                    tl.RemoveView(trBring);
                    tl.RemoveView(details13);
                }
                else if (interestAva == "1" || interestAva == "True")
                {
                    tl.RemoveView(drinks);
                }
                else
                {
                    drinks.SetText(interestAva, TextView.BufferType.Normal);
                }
                // footer area
                //Call
                trPhone.Touch += new EventHandler<View.TouchEventArgs>((object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        // The call color is set and then immediately replaced by transparent, so
                        // after release the row ends up transparent.
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        resumeService.backClass = this;
                        trPhone.SetBackgroundColor(Color.Transparent);

                        var uri = Android.Net.Uri.Parse("tel:" + tmr.Tel_no);
                        var intent1 = new Intent(Intent.ActionView, uri);
                        StartActivity(intent1);
                    }
                });


                // Reservation
                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                // Captured for the reservation handler: the email is the destination for the
                // request, and the id is stored with the reservation record.
                string dbEmail = tmr.restEmail;
                string dbID = cID;
                // Only an empty string removes the enquiry row; any other value wires the
                // reservation form.
                if (dbEmail != "")
                {
                    // Each touch-up builds a new dialog from the reservation layout, so the form
                    // starts empty every time it is opened.
                    trOnlineEnquiry.Touch += new EventHandler<View.TouchEventArgs>((object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Color.Transparent);
                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            View view = LayoutInflater.Inflate(Resource.Layout.layoutReservetaion, null);
                            LinearLayout linearLayout = view.FindViewById<LinearLayout>(Resource.Id.layoutReservation);
                            // Sets the form to about 80 percent of screen width using integer
                            // division first; for a width of 1080, 1080 / 100 = 10, times 80 gives
                            // 800 pixels.
                            linearLayout.LayoutParameters.Width = (int)(((widthInPx / 100) * 80) + 0.5f);
                            DatePicker dpReserve = view.FindViewById<DatePicker>(Resource.Id.dpReserve);
                            EditText txtFirstName = view.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtLastName = view.FindViewById<EditText>(Resource.Id.txtLastName);
                            EditText txtPhone = view.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = view.FindViewById<EditText>(Resource.Id.txtEmail);
                            Spinner ddlNOP = view.FindViewById<Spinner>(Resource.Id.ddlNOP);
                            Spinner ddlTime = view.FindViewById<Spinner>(Resource.Id.ddlTime);
                            EditText txtcomments = view.FindViewById<EditText>(Resource.Id.txtMessage);
                            string[] numberOfPeople = new string[]{"1","2","3","4","5","6","7","8","9","10"};
                            var numberOfPeopleAdapter = new ArrayAdapter<string>(this,Android.Resource.Layout.SimpleSpinnerItem,numberOfPeople);
                            ddlNOP.Adapter = numberOfPeopleAdapter;
                            ddlNOP.Prompt = "No of People";
                            // Index 1 preselects "2" people; the time spinner keeps its default
                            // first entry, "10:00 AM".
                            ddlNOP.SetSelection(1);
                            string[] Times = new string[]{"10:00 AM","10:30 AM","11:00 AM","11:30 AM","12:00 PM","12:30 PM","01:00 PM","01:30PM","02:00 PM","02:30 PM","03:00 PM","03:30 PM","04:00 PM","04:30 PM","05:00 PM","05:30 PM","06:00 PM","06:30 PM","07:00 PM","07:30 PM","08:00 PM","08:30 PM","09:00 PM","09:30 PM","10:00 PM","10:30 PM","11:00 PM"};
                            var numTimesAdapter = new ArrayAdapter<string>(this,Android.Resource.Layout.SimpleSpinnerItem,Times);
                            ddlTime.Adapter = numTimesAdapter;
                            ddlTime.Prompt = "Time";
                            //for setting current date in calendar
                            int mDay = System.DateTime.Now.Day;
                            int mMonth;
                            // Android's DatePicker uses zero-based months, so the current month is
                            // reduced by one; both branches give the same result.
                            if (System.DateTime.Now.Month != 1) mMonth = System.DateTime.Now.Month - 1;
                            else mMonth = 0;
                            int mYear = System.DateTime.Now.Year;
                            dpReserve.Init(mYear, mMonth, mDay, null);

                            bool validFirstName = false;
                            bool validLastName = false;
                            bool validPhone = false;
                            bool validEmail = false;


                            // The handler builds the email body first, validates the four required
                            // fields, and then either sends and saves the reservation or shows the
                            // error list and reopens the form.
                            builder.SetPositiveButton("RESERVE NOW", delegate {
                                // Formats as day/month/year with the zero-based picker month
                                // shifted back, so day 5 with Month 2 becomes "5/3/" followed by
                                // the year.
                                string resDate = Convert.ToString(dpReserve.DayOfMonth) + "/" + Convert.ToString(dpReserve.Month + 1) + "/" + Convert.ToString(dpReserve.Year);
                                // All user-typed fields and the restaurant name are HTML-encoded
                                // before being placed in the table markup; the date, time and
                                // party size come from controls with fixed values.
                                string message = "<table cellpadding='0' cellspacing='5' border='0'>"
                                    + "<tr><td colspan='2' align='left'></td></tr>"
                                    + "<tr><td colspan='2' align='left'>To " + Android.Text.TextUtils.HtmlEncode(txtRestName.Text) + ",<br/><br/></td></tr>"
                                    + "<tr><td colspan='2' align='left'>I will appreciate if you could reserve a table for me as per my details below.</td></tr>"
                                    + "<tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td>"
                                    + "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(((TextView)txtFirstName).Text) + "</td></tr>"
                                    + "<tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td>"
                                    + "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(((TextView)txtLastName).Text) + "</td></tr>"
                                    + "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td>"
                                    + "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(((TextView)txtEmail).Text) + "</td></tr>"
                                    + "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td>"
                                    + "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(((TextView)txtPhone).Text) + "</td></tr>"
                                    + "<tr><td align='left' style='font-weight:bold;'>Date:&nbsp;</td>"
                                    + "<td align='left'>" + resDate + "</td></tr>"
                                    + "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td>"
                                    + "<td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>"
                                    + "<tr><td align='left' style='font-weight:bold;'>No. of People:&nbsp;</td>"
                                    + "<td align='left'>" + ddlNOP.SelectedItem.ToString() + "</td></tr>"
                                    + "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td>"
                                    + "<td align='left'>" + Android.Text.TextUtils.HtmlEncode(((TextView)txtcomments).Text) + "</td></tr></table>";
                                // Collects one line per failed check, so several missing fields
                                // are reported together in a single alert.
                                string alertMSg = "";
                                if (((TextView)txtFirstName).Text.Length != 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    alertMSg += "First Name is required\r\n";
                                }

                                if (((TextView)txtLastName).Text.Length != 0)
                                {
                                    validLastName = true;
                                }
                                else
                                {
                                    alertMSg += "Last Name is required\r\n";
                                }



                                if (((TextView)txtPhone).Text.Length != 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    alertMSg += "Phone is required\r\n";
                                }

                                //Validating Email
                                if (((TextView)txtEmail).Text.Length != 0)
                                {
                                    if (!(new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$").Match(((TextView)txtEmail).Text).Success))
                                    {
                                        validEmail = false;
                                        alertMSg += "Invalid Email Address\r\n";
                                    }
                                    else
                                    {
                                        validEmail = true;
                                    }

                                }
                                else
                                {
                                    alertMSg += "Email is required\r\n";
                                }

                                // All four flags must be true; these flags are declared outside
                                // the handler, so each check sets them again on each press.
                                if ((validFirstName == true) && (validLastName == true) && (validPhone == true) && (validEmail == true))
                                {
                                    // Passes the restaurant's email as recipient, a subject built
                                    // from the customer's name, the HTML body, status texts for
                                    // sent and sending, and the customer's email and name with the
                                    // restaurant name.
                                    var send = new emailAsyncClass(
                                      this, dbEmail, "Reservation from " + ((TextView)txtFirstName).Text + " " + ((TextView)txtLastName).Text,
                                      message, "Sent!", "Sending..", ((TextView)txtEmail).Text, "Your Reservation", ((TextView)txtFirstName).Text,
                                      txtRestName.Text, "", ""
                                    );

                                    // The insert is async void and is not awaited, so the dialog
                                    // closes right away and insert failures are only logged by
                                    // insertReservation.
                                    this.insertReservation(dbID, txtRestName.Text, dbEmail, ((TextView)txtFirstName).Text,
                                    ((TextView)txtLastName).Text, ((TextView)txtEmail).Text, ((TextView)txtPhone).Text, resDate, ddlNOP.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());

                                    dialog.Cancel();
                                }
                                else
                                {
                                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                                    // AlertDialog buttons dismiss their dialog, so the form is
                                    // shown again both now and when the alert's OK is pressed,
                                    // keeping the typed values.
                                    alert.SetPositiveButton("OK", delegate
                                    {
                                        dialog.Show();

                                    });
                                    alert.SetMessage(alertMSg + "\r\nUnable to send.");
                                    alert.Show();
                                    dialog.Show();


                                }

                            });
                            builder.SetNegativeButton("CANCEL", delegate {
                            });

                            builder.SetTitle("RESERVE");
                            builder.SetView(view);
                            // The built dialog is stored in the field so the RESERVE NOW handler
                            // above can reach it when it runs later.
                            this.dialog = builder.Create();
                            dialog.Show();
                        }
                    });
                }
                else
                {
                    tl.RemoveView(trOnlineEnquiry);
                }


                // Runs without awaiting; the sample menu row is removed or wired once the API call
                // finishes, possibly after the progress dialog has closed.
                chkMenu(tl, txtRestName.Text);

                //Order Online
                TableRow trOrderOnline = FindViewById<TableRow>(Resource.Id.trOrderOnline);
                // The row is removed from the table when ordering is off, but the touch handler
                // below is still attached to it.
                if (isOrderOnlinePossible == false)
                {
                    tl.RemoveView(trOrderOnline);
                }
                trOrderOnline.Touch += new EventHandler<View.TouchEventArgs>((object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trOrderOnline.SetBackgroundColor(Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        // Both static flags must be true to show a confirmation that names the
                        // required residence; otherwise the order screen opens directly.
                        if (generalOrderOnline.isOrderOnline == true && generalOrderOnline.isRestReserved == true)
                        {
                            var tmp = new AlertDialog.Builder(this)
                                        .SetPositiveButton("Yes", delegate {
                                            resumeService.backClass = this;
                                            trOrderOnline.SetBackgroundColor(Color.Transparent);

                                            generalOrderOnline.restrID = this.cID;
                                            // The type passed to the order screen is always
                                            // "casualdining", whatever eoMainType this screen was
                                            // opened with.
                                            generalOrderOnline.restrType = "casualdining";
                                            StartActivity(typeof(generalOrderOnline));
                                        })
                                        .SetNegativeButton("No", delegate {

                                        })
                                        .SetMessage("In order to order online from this restaurant, you need to be a resident of " + generalOrderOnline.restReservedName + ". Would you like to continue?")
                                        .Show();
                        }
                        else
                        {
                            resumeService.backClass = this;
                            trOrderOnline.SetBackgroundColor(Color.Transparent);

                            generalOrderOnline.restrID = this.cID;
                            generalOrderOnline.restrType = "casualdining";
                            StartActivity(typeof(generalOrderOnline));
                        }
                    }
                });

                TableLayout trReserveTable = FindViewById<TableLayout>(Resource.Id.detailsTable);
                TableRow trDistance = FindViewById<TableRow>(Resource.Id.trDistance);
                Android.Views.View btnMap = FindViewById<Button>(Resource.Id.btnMap);
                Button btnLeaveReview = FindViewById<Button>(Resource.Id.btnLeaveReview);

                // Two buttons share a row, so each gets half the screen width minus 15 pixels; on
                // a 1080-pixel screen each is 525 pixels.
                int buttonWidth = (widthInPx / 2) - 15;

                gradientBG btnbg = new gradientBG();
                // Both buttons share the same gradient colors, direction and 10f corner radius
                // from gradientBG.
                btnMap.SetBackgroundDrawable(btnbg.getGradienBGCurved(
                            "#e5e5e5", "#d4d4d4", btnbg.ToPBottom, 10f));
                btnLeaveReview.SetBackgroundDrawable(btnbg.getGradienBGCurved(
                            "#e5e5e5", "#d4d4d4", btnbg.ToPBottom, 10f));
                btnLeaveReview.LayoutParameters.Width = buttonWidth;
                btnMap.LayoutParameters.Width = buttonWidth;


                calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
                // The distance row is removed when intDistance returns 1111; otherwise the text
                // from strDistance is shown.
                if (cd.intDistance() == 1111)
                {
                    trReserveTable.RemoveView(trDistance);
                }
                else
                {
                    TextView txtDistance = FindViewById<TextView>(Resource.Id.txtDistance);
                    txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                // Each click inflates a new share dialog and attaches fresh handlers to its
                // buttons, so handlers do not accumulate across clicks.
                btnLeaveReview.Click += delegate {
                    var builder = new AlertDialog.Builder(this);
                    Android.Views.View socialAlert = LayoutInflater.Inflate(Resource.Layout.layoutCheckoutSocial, null);
                    var LayoutSocialAlert = socialAlert.FindViewById<LinearLayout>(Resource.Id.layoutCheckoutAsSocialWrapper);
                    var socialTwitter = socialAlert.FindViewById<Button>(Resource.Id.btnSocialTwitter);
                    var socialFacebook = socialAlert.FindViewById<Button>(Resource.Id.btnSocialFacebook);
                    var socialMail = socialAlert.FindViewById<Button>(Resource.Id.btnSocialMail);
                    var socialWhatsApp = socialAlert.FindViewById<Button>(Resource.Id.btnSocialWhatssapp);
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.appimageview);
                    string nameCheckout = abh.stripADTxt(tmr.restrName);
                    shareController sc = new shareController();


                    // Twitter and Facebook only show a placeholder message; mail shares the name
                    // and the detail image view, and WhatsApp shares the name only.
                    socialTwitter.Click += delegate {
                        ci.showMsg(this, "Coming Soon");
                    };
                    socialFacebook.Click += delegate {
                        ci.showMsg(this, "Coming Soon");
                    };
                    socialMail.Click += delegate {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    socialWhatsApp.Click += delegate {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };
                    builder.SetView(socialAlert);
                    builder.Show();

                };
                // for map button
                btnMap.Click += delegate {

                    // When availMap is false the user sees a message; otherwise the static mapView
                    // fields are set before the map activity starts, since that screen reads them.
                    if (cd.availMap() == false)
                    {
                        new AlertDialog.Builder(this)
                            .SetPositiveButton("OK", delegate { })
                            .SetMessage("Sorry! Map currently not available.")
                            .Show();
                    }
                    else
                    {
                        resumeService.backClass = this;
                        // The name is read back from the on-screen text view, which already went
                        // through stripADTxt, rather than from the record.
                        string restName = FindViewById<TextView>(Resource.Id.txtRestaurant).Text;
                        mapView.nlati = tmr.locLat;
                        mapView.nlongi = tmr.locLong;
                        mapView.mapName = restName;
                        StartActivity(typeof(mapView));
                    }
                };
                _progDialog.Hide();
            }
            else
            {
                _progDialog.Hide();
                // Without connectivity nothing is populated, and checkInternet shows its internet
                // message on this activity.
                ci.showMsgInternet((Activity)this);
            }
        }


        /// <summary>
        /// Builds one reservation record from the form values and inserts it into the mobile
        /// service table. As async void it cannot be awaited by the caller, and any exception is
        /// caught and logged as a warning instead of reaching the UI.
        /// </summary>
        private async void insertReservation(string restid, string restName, string restEmail, string cusFirstName, string cusLastName, string cusEmail, string cusPhone,
            string resDate, string resNOPL, string resTime)
        {

            // resNOPL from the spinner is stored in the resNOP column; every value is a string,
            // including the date formatted by the caller.
            T_MAS_CASUAL_DINING_RESERVATIONS item = new T_MAS_CASUAL_DINING_RESERVATIONS
            {
                restID = restid,
                restName = restName,
                restEmail = restEmail,
                cusFirstName = cusFirstName,
                cusLastName = cusLastName,
                cusEmail = cusEmail,
                cusPhone = cusPhone,
                resDate = resDate,
                resNOP = resNOPL,
                resTime = resTime

            };

            try
            {
                await splashActivity.MobileService.GetTable<T_MAS_CASUAL_DINING_RESERVATIONS>().InsertAsync(item);
            }
            catch (Exception ex)
            {
                Log.Warn("allRestaurantsView", ex.Message);
            }
        }


        /// <summary>
        /// Posts the section and company id to the "eosamplemenuapi" API, copies the returned items
        /// into sampleMenuList, and then either wires the sample menu row to open eoSampleMenu or
        /// removes the row. Being async void, it finishes after OnCreate's caller has moved on.
        /// </summary>
        private async void chkMenu(TableLayout tl, string restrName)
        {

            Dictionary<string, string> apiParams = new Dictionary<string, string>();
            // Neither parameter is added when eoMainType is something other than "FD" or "CD", so
            // the API is called with an empty dictionary.
            if (eoMainType == "FD")
            {
                apiParams.Add("section", "finedining");
                apiParams.Add("compid", cID);
            }
            else if (eoMainType == "CD")
            {
                apiParams.Add("section", "casualdining");
                apiParams.Add("compid", cID);
            }

            // Get Sample Menu from API Controller - EOSampleMenuApi
            IEnumerable<t_mas_casual_dining_sample_menu_json> EOSampleMenus;
            try
            {
                // A failed call is logged and replaced with an empty list, which leads to the row
                // being removed below rather than an exception.
                EOSampleMenus = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_casual_dining_sample_menu_json>>("eosamplemenuapi", HttpMethod.Post, apiParams);
            }
            catch (Exception ex)
            {
                Log.Warn("allRestaurantsView", ex.Message);
                EOSampleMenus = new List<t_mas_casual_dining_sample_menu_json>();
            }

            sampleMenuList = new List<t_mas_casual_dining_sample_menu>();

            // Count and ElementAt are used on the IEnumerable for each index; a failure while
            // copying an item stops the loop, keeping the items already added.
            for (int mCount = 0; mCount < EOSampleMenus.Count(); mCount++)
            {
                try
                {
                    t_mas_casual_dining_sample_menu mnData = new t_mas_casual_dining_sample_menu();
                    mnData.ID = EOSampleMenus.ElementAt(mCount).ID;
                    mnData.restrID = EOSampleMenus.ElementAt(mCount).restrID;
                    mnData.menuTitle = EOSampleMenus.ElementAt(mCount).menuTitle;
                    mnData.menuName = EOSampleMenus.ElementAt(mCount).menuName;
                    mnData.menuPrice = EOSampleMenus.ElementAt(mCount).menuPrice;
                    mnData.priority = EOSampleMenus.ElementAt(mCount).priority;
                    mnData.menuDesc = EOSampleMenus.ElementAt(mCount).menuDesc;
                    mnData.menuSecDesc = EOSampleMenus.ElementAt(mCount).menuSecDesc;
                    mnData.menuType = EOSampleMenus.ElementAt(mCount).menuType;
                    mnData.menuTypePriority = EOSampleMenus.ElementAt(mCount).menuTypePriority;

                    sampleMenuList.Add(mnData);

                }
                catch
                {
                    break;
                }

            }
            // Any copied item, even one, is enough to keep the sample menu row.
            if (sampleMenuList.Count > 0)
                availSampleMenu = true;
            else
                availSampleMenu = false;

            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);
            // check sameple menu availability
            if (availSampleMenu == true)
            {

                // On release the id, name and a fixed "casualdining" type go into the intent, and
                // the list is handed over through casualDiningView's static field for the next
                // screen to read.
                trSampleMenu.Touch += new EventHandler<View.TouchEventArgs>((object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {

                        resumeService.backClass = this;
                        trSampleMenu.SetBackgroundColor(Color.Transparent);

                        Intent intent = new Intent();
                        intent.SetClass(this, typeof(eoSampleMenu));
                        intent.PutExtra("restrID", cID);
                        intent.PutExtra("restrName", restrName);
                        intent.PutExtra("eoType", "casualdining");
                        casualDiningView.sampleMenuList = sampleMenuList;
                        StartActivity(intent);

                    }
                });

            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }

        }

        /// <summary>
        /// Loads the advertising banner from the same image folder as the detail image and, when a
        /// link URL exists, makes the banner open it in the in-app browser. With no banner file,
        /// the image and its container are collapsed to zero height.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL, string _appImagePath)
        {


            var imgPath = System.IO.Path.GetFileName(bannerPath);
            // As with the detail image, an empty file name leaves bImg equal to the folder, which
            // selects the collapse branch below.
            var bImg = _appImagePath + imgPath;


            ImageView _bannerImage = FindViewById<ImageView>(Resource.Id.adv_view);
            if (bImg != _appImagePath)
            {
                _bannerImage.SetUrlDrawable(splashActivity.fileServerURL + bImg);

                DisplayMetrics displayMetrics = Resources.DisplayMetrics;
                int widthInPx = displayMetrics.WidthPixels;
                int heightInPx = displayMetrics.HeightPixels;
                // for Horizontal tablets

                if (Resources.DisplayMetrics.Density < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    _bannerImage.LayoutParameters.Height = 400;
                    _bannerImage.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    _bannerImage.SetMaxHeight(200);
                    _bannerImage.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (bImg == _appImagePath)
            {
                _bannerImage.LayoutParameters.Height = 0;
                // Both the image and its parent layout are set to zero height so no empty space
                // remains where the banner would be.
                FindViewById(Resource.Id.adv_layout).LayoutParameters.Height = 0;
            }
            // The click handler depends only on the link URL, so it is attached even when the
            // banner was collapsed.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                _bannerImage.Click += delegate
                {

                    // Records this activity as the back target before the browser opens.
                    resumeService.backClass = this;
                    Intent myIntent = new Intent();
                    myIntent.SetClass(this, typeof(advtWebBrowser));
                    myIntent.PutExtra("url", bannerLinkURL);
                    StartActivity(myIntent);


                };
            }
        }
        //to resume service
        protected override void OnPause()
        {
            // Each lifecycle override calls the base first and then forwards the event to a new
            // resumeService instance for this activity.
            base.OnPause();
            new resumeService(this).onPause();
        }

        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
        }

        protected override void OnStop()
        {
            base.OnStop();
            new resumeService(this).onStop();
        }
    }
}
