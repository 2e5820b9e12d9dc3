/*
 * Shows the detail screen for one fine-dining restaurant and wires up its actions. The restaurant
 * is picked by the "contentID" extra from the list that eoFineDining._azureList already holds.
 * OnCreate fills the text fields, the photo and the ad banner, then removes table rows for
 * features the record leaves empty or "0", so the TableLayout mtm keeps only the rows that apply.
 * Touching a row starts a call, a web view, a reservation dialog or the sample menu; the
 * reservation dialog validates its input, emails the restaurant and inserts a row through
 * splashActivity.MobileService. chkMenu runs asynchronously after OnCreate has moved on and fills
 * the static sampleMenuList, and each lifecycle override forwards to a new resumeService.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using UrlImageViewHelper;

using Java.Util;
using Android.Content.Res;
using Android.Content.PM;
using Android.Util;
using Android.Views;
using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    [Activity(Label = "Fine Dining", ScreenOrientation = ScreenOrientation.Portrait)]
    public class fineDiningView : Activity
    {
        /// <summary>
        /// Shown at the start of OnCreate and hidden either when the connectivity check fails or
        /// after all views are wired; the asynchronous work that OnCreate starts is not covered by
        /// it.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Records from eoFineDining._azureList whose restrID matches cID and that are both
        /// verified and mobile clients; only the first element is used.
        /// </summary>
        List<T_MAS_RESTAURANTS> fineDiningViewList;
        /// <summary>
        /// Rebuilt by each chkMenu call from the API result; because it is static, the list
        /// outlives this activity instance and is shared by every instance.
        /// </summary>
        public static List<T_MAS_RESTAURANT_SAMPLE_MENU> sampleMenuList;
        /// <summary>
        /// Holds the reservation dialog so the RESERVE NOW handler can cancel it after sending, or
        /// show it again after a validation error; each touch on the enquiry row replaces it.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Restaurant id text from the "contentID" intent extra; it is compared against
        /// restrID.ToString() and sent to the menu API and to eoSampleMenu.
        /// </summary>
        string cID;
        /// <summary>
        /// Set by chkMenu once the API result has been copied; true when at least one menu item was
        /// read.
        /// </summary>
        bool availSampleMenu;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initialises the Azure Mobile Services platform support before any call through
            // splashActivity.MobileService in this activity.
            CurrentPlatform.Init();

            actionBarHandler a = new actionBarHandler(this);

            

            // Create your application here
            SetContentView(Resource.Layout.fineDiningView);
            // Read here, before the filter and chkMenu use it.
            cID = Intent.GetStringExtra("contentID");

            // Indeterminate spinner that covers the synchronous setup below; its title and text
            // come from activitySpinner.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService rs = new resumeService(this);
            // resumeService is created and told onCreate before the connectivity check, so this
            // step runs even when the screen stops early.
            rs.onCreate();

            checkInternet ci = new checkInternet();
            // Without a usable connection the screen stops here: the spinner is hidden, a message
            // is shown and no field is filled, so the layout keeps its default contents.
            if (!ci.isInetPerfect(this,"connectivity"))
            {
                _progDialog.Hide();

                ci.showMsgInternet(this);
                return;
            }
                       

            TextView txtRestName = FindViewById<TextView>(Resource.Id.txtRestName);
            TextView txtCuisine = FindViewById<TextView>(Resource.Id.txtCuisine);            
            TextView txtLocation = FindViewById<TextView>(Resource.Id.txtLocation);
            TextView txtHours = FindViewById<TextView>(Resource.Id.hrs);
            
            TextView txtrestPrice = FindViewById<TextView>(Resource.Id.txtPriceRange);
            TextView txttelNo = FindViewById<TextView>(Resource.Id.Phone);
            TextView txtArea = FindViewById<TextView>(Resource.Id.txtArea);
            TextView txtwebsite = FindViewById<TextView>(Resource.Id.website);
            TextView txtDescription=FindViewById<TextView>(Resource.Id.RestaurantDetailsView);


            txtCuisine.SetTextColor(Constants.cuisineNameBackColor);
            txttelNo.SetTextColor(Constants.telNoBackColor);
            
            //this is for people say
            TextView txtpeplSay = FindViewById<TextView>(Resource.Id.txtPeopleSay);
            

            // Filters the list loaded by eoFineDining, and the next line takes the first match, so
            // OnCreate expects that list to already hold a verified, mobile-client record with
            // this id.
            fineDiningViewList = eoFineDining._azureList.Where(x => x.restrID.ToString() == cID && x.IsVerified == true && x.IsMobClient == true).ToList();

            T_MAS_RESTAURANTS tmr = fineDiningViewList[0];

            adBannerHandler adb = new adBannerHandler();

            // The displayed name passes through stripADTxt, while the other texts use stripTags;
            // the price line below reuses this displayed name.
            txtRestName.Text = adb.stripADTxt(tmr.restrName);
            // Appends the restaurant name, after a space, to whatever text the layout gives this
            // view; on the large-screen branch below, this text is replaced by the phone number.
            txtrestPrice.Text = txtrestPrice.Text + " " + txtRestName.Text;
            txtrestPrice.SetTextColor(Constants.telNoBackColor);
            
            txtCuisine.Text = adb.stripTags(tmr.restCuisine);
            txtLocation.Text = adb.stripTags(tmr.restLocation);
            txtArea.Text = tmr.restArea;
            txtwebsite.Text = tmr.restwebsite;

            string hrs="";
            // The hours go through castconvert and then stripTags, in that order, before they are
            // displayed.
            hrs = adb.castconvert(tmr.restHours);

            hrs = adb.stripTags(hrs);

            txtHours.Text = hrs;
            
            txtDescription.Text = adb.stripTags(tmr.restDescription);


            // Keeps only the file name of the stored URL and rebases it under the fine-dining
            // image folder on splashActivity.fileServerURL; for example "any/dir/photo.jpg"
            // becomes "/images/AppFineDining/photo.jpg". An empty or null URL yields no file name,
            // so the path equals the bare folder.
            string restImageURL = Path.GetFileName(tmr.restImageURL);
            string restImagePath = "/images/AppFineDining/" + restImageURL;

            ImageView imgRestaurant = FindViewById<ImageView>(Resource.Id.RestaurantListImageView);

            // A path equal to the bare folder means there is no photo, so a generic detail icon
            // from the same server is loaded instead.
            if (restImagePath != "/images/AppFineDining/")
            {
                imgRestaurant.SetUrlDrawable(splashActivity.fileServerURL+restImagePath);
            }
            else if (restImagePath == "/images/AppFineDining/")
            {
                imgRestaurant.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
            }


            DisplayMetrics metricsB = this.Resources.DisplayMetrics;
            int widthInPx = metricsB.WidthPixels;
            int heightInPx = metricsB.HeightPixels;
            float displayDensity = this.Resources.DisplayMetrics.Density;
            // Screens with density under 1.5 and at least 700 by 950 pixels get a fixed 400-pixel
            // photo and show the phone number in the price view; all other screens cap the photo
            // at 200 pixels. Both branches crop the image to fill.
            if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
            {
                //nexus 7 2 gen
                imgRestaurant.LayoutParameters.Height = 400;
                imgRestaurant.SetScaleType(ImageView.ScaleType.CenterCrop);
                txtrestPrice.Text = adb.stripTags(tmr.Tel_no);
                
            } 
            else 
            {
                imgRestaurant.SetMaxHeight(200);
                imgRestaurant.SetScaleType(ImageView.ScaleType.CenterCrop);
            }

            // Runs before the banner row and divider1 are removed below, because showAdBanner
            // looks up divider1 and sets its height.
            showAdBanner(tmr.bannerImage, tmr.bannerLinkURL);
            // The table that holds every removable row; the blocks below remove rows from it
            // directly.
            TableLayout mtm = FindViewById<TableLayout>(Resource.Id.mytablelayout);
            TableRow banner = FindViewById<TableRow>(Resource.Id.myTableRow1);
            View banner1 = FindViewById<View>(Resource.Id.divider1);
            // Only an empty string removes the banner row and its divider; a null bannerImage
            // keeps both rows, and showAdBanner then collapses them to zero height instead.
            if (tmr.bannerImage == "")
            {
                mtm.RemoveView(banner);
                mtm.RemoveView(banner1);
            }

            txtpeplSay.Text = "See what your friends are saying about us by clicking to Tips above";

            TableRow trPhone = FindViewById<TableRow>(Resource.Id.tableRow8);            
            trPhone.SetBackgroundColor(Constants.callBackColor);
            // Down tints the row green; only Up restores the colour and opens the number in the
            // phone app through a "tel:" URI with ActionView.
            trPhone.Touch += (sender, e) =>
            {
                if (e.Event.Action == MotionEventActions.Down)
                {
                    trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                }
                else if (e.Event.Action == MotionEventActions.Up)
                {
                    trPhone.SetBackgroundColor(Constants.callBackColor);
                    Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + tmr.Tel_no);

                    Intent callIntent = new Intent(Intent.ActionView, uri);
                    StartActivity(callIntent);

                }
            };

            // Rows, text views and dividers for the feature list. Each feature block below pairs
            // one row, one text view and one divider by position, and the paired ids need not
            // match by name: for example, trbrkft goes with brkftDivider and tvAC.
            TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.onlinen);            
            TableRow trweekdays = FindViewById<TableRow>(Resource.Id.weekdays);
            trweekdays.SetBackgroundColor(Constants.cuisineBackColor);
            TableRow trbrkft = FindViewById<TableRow>(Resource.Id.brkft);
            TableRow tresident = FindViewById<TableRow>(Resource.Id.resident);
            TableRow tlateTable = FindViewById<TableRow>(Resource.Id.lateTable);
            TableRow trSBBO = FindViewById<TableRow>(Resource.Id.SBBO);

            TableRow trLunches = FindViewById<TableRow>(Resource.Id.lunches); 
            TableRow trTakeout = FindViewById<TableRow>(Resource.Id.takeout);
            TableRow trSundayBrunch = FindViewById<TableRow>(Resource.Id.SundayBrunch);

            TableRow trDinners = FindViewById<TableRow>(Resource.Id.dinners);

            TableRow trProposalDinner = FindViewById<TableRow>(Resource.Id.PrivateDinnerArrangement);

            TableRow trTheatre = FindViewById<TableRow>(Resource.Id.theatre);
            TableRow trUnderTheBudget = FindViewById<TableRow>(Resource.Id.underbudget);
            TableRow trInterestView = FindViewById<TableRow>(Resource.Id.interestview);


            TextView tvAC = FindViewById<TextView>(Resource.Id.ac);
            TextView tvTakeout = FindViewById<TextView>(Resource.Id.takeout_text);
            TextView tvVegText = FindViewById<TextView>(Resource.Id.vegtext);
            TextView tvWineText = FindViewById<TextView>(Resource.Id.winetext);
            TextView tvBooking = FindViewById<TextView>(Resource.Id.bookingtext);
            TextView tvLate = FindViewById<TextView>(Resource.Id.latetext);
            TextView tvSunday = FindViewById<TextView>(Resource.Id.sundaytext);
            TextView tvBarAva = FindViewById<TextView>(Resource.Id.barAva);
            TextView tvTheatreAva = FindViewById<TextView>(Resource.Id.theatreAva);
            TextView tvPriDinVa = FindViewById<TextView>(Resource.Id.priDinVa);
            TextView tvUnderVa = FindViewById<TextView>(Resource.Id.underVa);
            TextView tvInterVa = FindViewById<TextView>(Resource.Id.interVa);


            View viewAC = FindViewById<View>(Resource.Id.brkftDivider);
            View viewTakeout = FindViewById<View>(Resource.Id.TakeoutDivider);
            View viewVeg = FindViewById<View>(Resource.Id.vegDivider);
            View viewWine = FindViewById<View>(Resource.Id.wineDivider);
            View viewBook = FindViewById<View>(Resource.Id.bookDivider);
            View viewLate = FindViewById<View>(Resource.Id.lateDivider);
            View viewSun = FindViewById<View>(Resource.Id.sunDivider);
            View viewBar = FindViewById<View>(Resource.Id.barDivider);
            View viewTheatre = FindViewById<View>(Resource.Id.theatreDivider);
            View viewPri = FindViewById<View>(Resource.Id.priDivider);
            View viewUnder = FindViewById<View>(Resource.Id.underDivider);
            View viewInter = FindViewById<View>(Resource.Id.interDivider);


            //this is the website click for getting into the webview
            TableRow trwebsite = FindViewById<TableRow>(Resource.Id.tableRow10);
            // With no website the row is removed; otherwise the URL text is cleared so the row
            // shows only its label, and the URL is read from tmr.restwebsite when the row is
            // touched.
            if(txtwebsite.Text==""||txtwebsite.Text==null){
                mtm.RemoveView( trwebsite);
            }else
            {    txtwebsite.Text = "";
                // Only the Up event opens advtWebBrowser, passing the site in the "url" extra;
                // NewTask is added to the intent.
                trwebsite.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);


                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {

                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent i = new Intent();
                            i.SetClass(this, typeof(advtWebBrowser));
                            i.AddFlags(ActivityFlags.NewTask);
                            i.PutExtra("url", tmr.restwebsite);
                            this.StartActivity(i);


                        }
                    };
            }



            //for breakfast
            
          string   breakf = tmr.breakfast;
            // Every feature block below applies the same rule to its string field: "" or "0"
            // removes the row and its divider, "1" removes only the text view so the row shows as
            // a plain yes, and any other value is shown as the row's text. A null value fails all
            // three tests and ends in SetText.
            if(breakf=="" || breakf=="0"){
                mtm.RemoveView(trbrkft);
                mtm.RemoveView(viewAC);
            } else if(breakf=="1"){
                mtm.RemoveView(tvAC);
            }else 
            {
                
            tvAC.SetText(breakf,TextView.BufferType.Normal);
            }


            // Same rule; the outside-dining value controls the resident row, the takeout divider
            // and the takeout text.
            string outd = tmr.outsidedinning;
            if (outd == "" || outd == "0")
            {
                mtm.RemoveView(tresident);
                mtm.RemoveView(viewTakeout);
            }
            else if (outd == "1")
            {
                mtm.RemoveView(tvTakeout);
            }
            else
            {

                tvTakeout.SetText(outd, TextView.BufferType.Normal);
            }


            // Same rule; Veg drives the takeout row together with the veg divider and veg text.
            string veg = tmr.Veg;
            if (veg == "" || veg == "0")
            {
                mtm.RemoveView(trTakeout);
                mtm.RemoveView(viewVeg);
            }
            else if (veg == "1")
            {
                mtm.RemoveView(tvVegText);
            }
            else
            {

                tvVegText.SetText(veg, TextView.BufferType.Normal);
            }


            // Same rule; Wine drives the lateTable row.
            string win = tmr.Wine;
            if (win == "" || win == "0" )
            {
                mtm.RemoveView(tlateTable);
                mtm.RemoveView(viewWine);
            }
            else if (win == "1" )
            {
                mtm.RemoveView(tvWineText);
            }
            else
            {

                tvWineText.SetText(win, TextView.BufferType.Normal);
            }
            
            
            // Same rule; the booking field drives the SBBO row.
            string book = tmr.bookessential;
            if (book == "" || book == "0" )
            {
                mtm.RemoveView(trSBBO);
                mtm.RemoveView(viewBook);
            }
            else if (book == "1" )
            {
                mtm.RemoveView(tvBooking);
            }
            else
            {

                tvBooking.SetText(book, TextView.BufferType.Normal);
            }
            
            
            // Same rule; Latehrs drives the lunches row.
            string late = tmr.Latehrs;
            if (late == "" || late == "0" )
            {
                mtm.RemoveView(trLunches);
                mtm.RemoveView(viewLate);
            }
            else if (late == "1" )
            {
                mtm.RemoveView(tvLate);
            }
            else
            {

                tvLate.SetText(late, TextView.BufferType.Normal);
            }
            
            
            // Same rule; SundayOpen drives the Sunday brunch row.
            string sun = tmr.SundayOpen;
            if (sun == "" || sun == "0" )
            {
                mtm.RemoveView(trSundayBrunch);
                mtm.RemoveView(viewSun);
            }
            else if (sun == "1" )
            {
                mtm.RemoveView(tvSunday);
            }
            else
            {

                tvSunday.SetText(sun, TextView.BufferType.Normal);
            }


            // Same rule; ACAva drives the dinners row, the bar divider and the bar text.
            string bar = tmr.ACAva;
            if (bar == "" || bar == "0" )
            {
                mtm.RemoveView(trDinners);
                mtm.RemoveView(viewBar);
            }
            else if (bar == "1" )
            {
                mtm.RemoveView(tvBarAva);
            }
            else
            {

                tvBarAva.SetText(bar, TextView.BufferType.Normal);
            }
            
            
            // Same rule; the theatre field drives the theatre row.
            string theatre = tmr.TheatreAva;
            if (theatre == "" || theatre == "0" )
            {
                mtm.RemoveView(trTheatre);
                mtm.RemoveView(viewTheatre);
            }
            else if (theatre == "1" )
            {
                mtm.RemoveView(tvTheatreAva);
            }
            else
            {
                
                tvTheatreAva.SetText(theatre, TextView.BufferType.Normal);
            }


            // Same rule; PriDinAVa drives the private dinner arrangement row.
            string pri = tmr.PriDinAVa;
            if (pri == "" || pri == "0" )
            {
                mtm.RemoveView(trProposalDinner);
                mtm.RemoveView(viewPri);
            }
            else if (pri == "1" )
            {
                mtm.RemoveView(tvPriDinVa);
            }
            else
            {

                tvPriDinVa.SetText(pri, TextView.BufferType.Normal);
            }


            // Unlike the blocks above, "1" also removes this row, so the under-budget row appears
            // only when the field holds display text.
            string under = tmr.UnderAVa;
            if (under == "" || under == "0" || under == "1")
            {
                mtm.RemoveView(trUnderTheBudget);
                mtm.RemoveView(viewUnder);
            }
          
            else
            {

                tvUnderVa.SetText(under, TextView.BufferType.Normal);
            }

            // Convert.ToString renders a boolean as "True" or "False", so these tests accept both
            // the boolean and the "0"/"1" text forms; "True" or "1" keeps the row without text.
            string inter = Convert.ToString(tmr.interestview);
            if (inter == "False" || inter == "0"||inter=="")
            {
                mtm.RemoveView(trInterestView);
                mtm.RemoveView(viewInter);
            }
            else if (inter == "1" || inter == "True")
            {
                mtm.RemoveView(tvInterVa);
            }
            else
            {

                tvInterVa.SetText(inter, TextView.BufferType.Normal);
            }


            // A non-empty email enables the online enquiry row, and only an exactly empty string
            // removes it. dbID is the restaurant id as text, used for the reservation record.
            string dbEmail = tmr.restEmail;
            string dbID = System.Convert.ToString(tmr.restrID);
            if (dbEmail != "")
            {


                // The row turns yellow on Down. On Up a new reservation dialog is built from
                // eoreserve_popup each time, so earlier entries are not kept between touches.
                trOnlineEnquiry.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);


                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {

                         trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);

                        AlertDialog.Builder builder = new AlertDialog.Builder(this);
                         Android.Views.View layout = LayoutInflater.Inflate(Resource.Layout.eoreserve_popup, null);

                        LinearLayout l1 = layout.FindViewById<LinearLayout>(Resource.Id.myLinearLayout);
                        // The dialog body is about 80 percent of the screen width, with integer
                        // division done first: 1080 pixels gives 1080/100 = 10, times 80 = 800,
                        // and 1079 pixels also gives 800.
                        l1.LayoutParameters.Width = (int)(((widthInPx / 100) * 80 ) + 0.5f);
                        //add text boxes

                        EditText txtFirstName = layout.FindViewById<EditText>(Resource.Id.txtFirstName);
                        EditText txtLastName = layout.FindViewById<EditText>(Resource.Id.txtLastName);
                        EditText txtPhone = layout.FindViewById<EditText>(Resource.Id.txtPhone);
                        EditText txtEmail = layout.FindViewById<EditText>(Resource.Id.txtEmail);
                        DatePicker dpReserve = layout.FindViewById<DatePicker>(Resource.Id.dpResetrvation);
                        Spinner ddlNOP = layout.FindViewById<Spinner>(Resource.Id.spinner1);
                        Spinner ddlTime = layout.FindViewById<Spinner>(Resource.Id.spTime);
                        EditText txtcomments = layout.FindViewById<EditText>(Resource.Id.suggtxt);



                        // Party-size choices from 1 to 10; selection index 1 makes "2" the
                        // default.
                        string[] items = new string[] {"1", "2",
                                    "3", "4", "5","6","7","8","9","10"};
                        var adapter = new ArrayAdapter<string>(this,  Android.Resource.Layout.SimpleSpinnerDropDownItem , items);
                        ddlNOP.Adapter = adapter;
                        ddlNOP.Prompt = "No of People";
                        ddlNOP.SetSelection(1);


                        // Half-hour slots shown as labels; the chosen label text is copied
                        // unchanged into the email and the reservation record.
                        string[] time1 = new string[] {"10:00 AM", "10:30 AM", "11:00 AM",
                                "11:30 AM","12:00 PM", "12:30 PM","01:00 PM","01:30PM","02:00 PM", "02:30 PM",
                                "03:00 PM", "03:30 PM", "04:00 PM","04:30 PM","05:00 PM",
                                "05:30 PM", "06:00 PM", "06:30 PM","07:00 PM", "07:30 PM",
                                "08:00 PM","08:30 PM","09:00 PM", "09:30 PM", "10:00 PM",
                                "10:30 PM", "11:00 PM"
                                    };

                        var adapter1 = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, time1);
                        ddlTime.Adapter = adapter1;
                       ddlTime.Prompt = "Time";



                        int day = System.DateTime.Now.Day;
                        // DatePicker months count from zero, so the current month is lowered by
                        // one here and raised by one again when the date string is built; the
                        // picker opens on today's date.
                        int month = System.DateTime.Now.Month - 1;
                        int year = System.DateTime.Now.Year;
                        dpReserve.Init(year, month, day, null);


                        // Set by the RESERVE NOW handler; all four must be true for the request to
                        // be sent.
                        bool validFirstName = false;
                        bool validLastName = false;
                        bool validPhone = false;
                        bool validEmail = false;

                        builder.SetPositiveButton("RESERVE NOW", (cc, ee) =>
                        {

                            // The date text is day/month/year with no zero padding; for example,
                            // day 5 with month index 2 gives "5/3/" followed by the year.
                            string dt = Convert.ToString(dpReserve.DayOfMonth) + "/" + Convert.ToString(dpReserve.Month + 1) + "/" + Convert.ToString(dpReserve.Year);
                            // User-typed values and the restaurant name are HTML-encoded before
                            // they go into the table markup; the date, time and party size come
                            // from the pickers and are inserted as they are.
                            string emailBody = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                       "<tr><td colspan='2' align='left'></td></tr>" +
                                       "<tr><td colspan='2' align='left'>To " + Android.Text.TextUtils.HtmlEncode(txtRestName.Text) + ",<br/><br/></td></tr>" +
                                       "<tr><td colspan='2' align='left'>I will appreciate if you could reserve a table for me as per my details below.</td></tr>" +
                                       "<tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr>" +
                                       "<tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtLastName.Text) + "</td></tr>" +
                                        "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>" +
                                        "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr>" +
                                        "<tr><td align='left' style='font-weight:bold;'>Date:&nbsp;</td><td align='left'>" + dt + "</td></tr>" +
                                        "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>" +
                                        "<tr><td align='left' style='font-weight:bold;'>No. of People:&nbsp;</td><td align='left'>" + ddlNOP.SelectedItem.ToString() + "</td></tr>" +
                                        "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr>" +
                                        "</table>";
                            // Each failed check appends its own CRLF-terminated line, so all
                            // problems are listed together in one message.
                            string errorMsg = "";

                            if (txtFirstName.Text.Length > 0)
                            {
                                validFirstName = true;
                            }
                            else
                            {
                                errorMsg = errorMsg + "First Name is required\r\n";
                            }
                            if (txtLastName.Text.Length > 0)
                            {
                                validLastName = true;
                            }
                            else
                            {
                                errorMsg = errorMsg + "Last Name is required\r\n";
                            }
                            if (txtPhone.Text.Length > 0)
                            {
                                validPhone = true;
                            }
                            else
                            {
                                errorMsg = errorMsg + "Phone is required\r\n";
                            }


                            if (txtEmail.Text.Length > 0)
                            {

                                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");

                                System.Text.RegularExpressions.Match match = regex.Match(txtEmail.Text);

                                if (!match.Success)
                                {
                                    validEmail = false;
                                    errorMsg = errorMsg + "Invalid Email Address\r\n";
                                }
                                else
                                {
                                    validEmail = true;
                                }


                            }
                            else
                            {
                                errorMsg = errorMsg + "Email is required\r\n";
                            }


                            if (validFirstName && validLastName && validPhone && validEmail)
                            {
                                // Constructs emailAsyncClass with the restaurant's address as
                                // recipient, a subject built from the customer's name, the HTML
                                // body, the status texts and the customer's details.
                                new emailAsyncClass(this, dbEmail, "Reservation from " + txtFirstName.Text + " " + txtLastName.Text, emailBody, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text, "", "");


                                // Stores the same details through insertReservation, which runs
                                // asynchronously and reports its own failure as a toast.
                                insertReservation(dbID, txtRestName.Text, dbEmail, txtFirstName.Text, txtLastName.Text, txtEmail.Text, txtPhone.Text, dt, ddlNOP.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());

                                // Closes the reservation dialog once the request has been handed
                                // off.
                                dialog.Cancel();
                            }
                            else
                            {

                                // The positive button closes the dialog, so it is shown again here
                                // and from the OK of the error alert; the same inflated layout is
                                // reused, so the typed values remain.
                                new AlertDialog.Builder(this).SetPositiveButton("OK", (sender1, args1) =>
                                {
                                    dialog.Show();
                                }).SetMessage(errorMsg + "\r\nUnable to send.").Show();

                                dialog.Show();
                            }
                        });
                        // Cancel has an empty handler; the dialog closes and nothing is sent or
                        // stored.
                        builder.SetNegativeButton("CANCEL", (id, e1) =>
                        {

                        });
                        builder.SetTitle("RESERVE");
                        builder.SetView(layout);
                        dialog = builder.Create();
                        dialog.Show();
                    }
                };
            }else
            {
                mtm.RemoveView(trOnlineEnquiry);
            }


            // Convert.ToString again lets the bar flag be boolean or numeric; unlike the feature
            // blocks, any value other than "False" or "0" keeps the row, and no text is set.
            string todayBar = Convert.ToString(tmr.bar);
            TableRow trTodayBar = FindViewById<TableRow>(Resource.Id.trdrinn);
            if (todayBar == "False" || todayBar == "0")
            {
                mtm.RemoveView(trTodayBar);
            }

            // chkMenu is async void and is not awaited, so it keeps running after OnCreate
            // finishes; the sample menu row is wired or removed only when the API call completes.
            chkMenu(mtm, txtRestName.Text);

            // The same table as mtm, looked up again by id.
            TableLayout myTableLayout = FindViewById<TableLayout>(Resource.Id.mytablelayout);
            
            TableRow tableRowDistance = FindViewById<TableRow>(Resource.Id.tableRow1);
            Android.Views.View btnShare = FindViewById<Button>(Resource.Id.btnLocation);
            Button btnMap = FindViewById<Button>(Resource.Id.btnNotify);
            // Each of the two buttons gets half the screen width less 15 pixels; a 1080-pixel
            // screen gives 525 each.
            int btnWidth = widthInPx / 2 - 15;

            gradientBG gBG = new gradientBG();
            // Both buttons get the same curved gradient between two grey colours.
            btnShare.SetBackgroundDrawable(gBG.getGradienBGCurved("#" + "e5e5e5", "#" + "d4d4d4", gBG.ToPBottom, 10f));
            btnMap.SetBackgroundDrawable(gBG.getGradienBGCurved("#" + "e5e5e5", "#" + "d4d4d4", gBG.ToPBottom, 10f));

            btnMap.LayoutParameters.Width = btnWidth;
            btnShare.LayoutParameters.Width = btnWidth;


            // When intDistance returns 1111 the distance row is removed; any other value shows
            // strDistance in that row.
            calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
            if (cd.intDistance() == 1111)
            {

                myTableLayout.RemoveView(tableRowDistance);

            }
            else
            {
                TextView txtDistance = FindViewById<TextView>(Resource.Id.txtDistance);
                txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);
            }

            btnMap.Click += delegate
            {
                // Shows a message and stops when availMap is false.
                if (!cd.availMap())
                {
                    new AlertDialog.Builder(this).SetPositiveButton("OK", (sender1, args1) =>
                    {
                    }).SetMessage("Sorry! Map currently not available.").Show();
                    return;
                }

                string StrRestName = FindViewById<TextView>(Resource.Id.txtRestName).Text;
                // The coordinates and name reach mapView through its static fields, which must be
                // set before StartActivity so the map screen can read them.
                mapView.nlati = tmr.locLat;
                mapView.nlongi = tmr.locLong;
                mapView.mapName = StrRestName;

                StartActivity(typeof(mapView));
            };

            btnShare.Click += delegate
            {

                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                Android.Views.View layout = LayoutInflater.Inflate(Resource.Layout.eoShareView, null);
                LinearLayout middle = layout.FindViewById<LinearLayout>(Resource.Id.middle);
                Button btnFacebook = layout.FindViewById<Button>(Resource.Id.btnFacebook);
                Button btnTwitter = layout.FindViewById<Button>(Resource.Id.btnTwitter);
                Button btnMail = layout.FindViewById<Button>(Resource.Id.btnMail);
                Button btnWhatApp = layout.FindViewById<Button>(Resource.Id.btnWhatsApp);
                // Facebook and Twitter only show a "Coming Soon" message; mail and WhatsApp go
                // through shareController with the restaurant name, and mail also receives the
                // photo view.
                btnFacebook.Click += (o, args) =>
                {
                    ci.showMsg(this, "Coming Soon");

                };
                btnTwitter.Click += (o, args) =>
                {
                    ci.showMsg(this, "Coming Soon");
                };
                ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.RestaurantListImageView);
                string nameCheckout = tmr.restrName;
                shareController sc = new shareController();
                btnMail.Click += (e, o) => sc.shareinEmail(this, nameCheckout, imgCheckout);
                btnWhatApp.Click += (e, o) => sc.shareinWhatssApp(this, nameCheckout);
                builder.SetView(layout);
                builder.Show();

            };
            // Hides the spinner at the end of the synchronous setup.
            _progDialog.Hide();

        }

        /// <summary>
        /// Builds a reservation record from the dialog values, all as strings, and inserts it into
        /// the Azure table; any exception is caught and shown as a short toast. It is async void,
        /// so callers cannot wait for or observe the result.
        /// </summary>
        private async void insertReservation(string restid, string restName,string restEmail, string cusFirstName, string cusLastName, string cusEmail, string cusPhone, string resDate, string resNOPL, string resTime)
        {
            var insertReservation = new T_MAS_RESTAURANTS_RESERVATIONS
            {
                restID = restid,
                restName = restName,
                restEmail = restEmail,
                cusFirstName = cusFirstName,
                cusLastName = cusLastName,
                cusEmail = cusEmail,
                cusPhoneL = cusPhone,
                resDate = resDate,
                resNOPL = resNOPL,
                resTime = resTime
            };
            try
            {
                await splashActivity.MobileService.GetTable<T_MAS_RESTAURANTS_RESERVATIONS>().InsertAsync(insertReservation);
            }
            catch (Exception)
            {
                Toast.MakeText(this, "Unable to save reservation.", ToastLength.Short).Show();
            }
        }


        /// <summary>
        /// Posts section "finedining" and cID to the eosamplemenuapi API and copies the returned
        /// items into sampleMenuList. It then either wires the sample menu row to open eoSampleMenu
        /// or removes that row from tl. A failed call is treated as an empty result, so the row is
        /// removed.
        /// </summary>
        private async void chkMenu(TableLayout tl, string restrName)
        {
            var parms = new Dictionary<string, string>();
            parms.Add("section", "finedining");
            parms.Add("compid", cID);
            
            IEnumerable<T_MAS_RESTAURANT_SAMPLE_MENU_JSON> sampleMenus;
            try
            {
                // Called with POST and the two parameters as a dictionary; the result is
                // deserialised directly into the JSON menu type.
                sampleMenus = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_RESTAURANT_SAMPLE_MENU_JSON>>("eosamplemenuapi", System.Net.Http.HttpMethod.Post, parms);
            }
            catch (Exception)
            {
                sampleMenus = Enumerable.Empty<T_MAS_RESTAURANT_SAMPLE_MENU_JSON>();
            }


            sampleMenuList = new List<T_MAS_RESTAURANT_SAMPLE_MENU>();
            // ElementAt walks the sequence again for each index; a copy that throws stops the loop
            // but keeps the items already added.
            for (int i = 0; i < sampleMenus.Count(); i++)
            {
                try
                {
                    T_MAS_RESTAURANT_SAMPLE_MENU sm = new T_MAS_RESTAURANT_SAMPLE_MENU();
                    sm.ID               = sampleMenus.ElementAt(i).ID;
                    sm.restrID          = sampleMenus.ElementAt(i).restrID;
                    sm.menuTitle        = sampleMenus.ElementAt(i).menuTitle;
                    sm.menuName         = sampleMenus.ElementAt(i).menuName;
                    sm.menuPrice        = sampleMenus.ElementAt(i).menuPrice;
                    sm.priority         = sampleMenus.ElementAt(i).priority;
                    sm.menuDesc         = sampleMenus.ElementAt(i).menuDesc;
                    sm.menuSecDesc      = sampleMenus.ElementAt(i).menuSecDesc;
                    sm.menuType         = sampleMenus.ElementAt(i).menuType;
                    sm.menuTypePriority = sampleMenus.ElementAt(i).menuTypePriority;
                    sm.menuItemPriority = sampleMenus.ElementAt(i).menuItemPriority;

                    sampleMenuList.Add(sm);
                }
                catch{
                    break;
                }
            }
                
            // Decided from the copied list rather than the raw result, so items lost to the break
            // above do not count.
            if (sampleMenuList.Count > 0) { availSampleMenu = true; } else { availSampleMenu = false; }
            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.sampleMenu);
            if (availSampleMenu == true)
            {
                // On Up the loading indicator is started and eoSampleMenu opens with the
                // restaurant id, the name and "finedining" as eoType.
                trSampleMenu.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);


                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {

                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent i = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        i.SetClass(this, typeof(eoSampleMenu));
                        i.AddFlags(ActivityFlags.NewTask);
                        i.PutExtra("restrID", cID);
                        i.PutExtra("restrName", restrName);
                        i.PutExtra("eoType", "finedining");
                        this.StartActivity(i);
                    }
                };
            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Shows the ad banner image
        /// </summary>
        /// <param name="bannerPath">Path of the image</param>
        /// <param name="bannerLinkURL">LInk URL that should redirect to a site when click on the image</param>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {

            // The banner uses the same rebasing as the photo: only the file name is kept under the
            // fine-dining image folder, and an empty name leaves the bare folder path.
            string restImageURL = Path.GetFileName(bannerPath);
            string restImagePath = "/images/AppFineDining/" + restImageURL;

            ImageView bannerADImage = FindViewById<ImageView>(Resource.Id.imgview);

            if (restImagePath != "/images/AppFineDining/")
            {
                bannerADImage.SetUrlDrawable(splashActivity.fileServerURL + restImagePath);

                DisplayMetrics metricsB = this.Resources.DisplayMetrics;
                int widthInPx = metricsB.WidthPixels;
                int heightInPx = metricsB.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;
                // Same screen-size split as the photo: a fixed 400-pixel height on large
                // low-density screens, otherwise a 200-pixel cap.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    //nexus 7 2 gen
                    bannerADImage.LayoutParameters.Height = 400;
                    bannerADImage.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    bannerADImage.SetMaxHeight(200);
                    bannerADImage.SetScaleType(ImageView.ScaleType.CenterCrop);

                }
            }
            else if (restImagePath == "/images/AppFineDining/")
            {
                // With no banner file, the image and divider1 are collapsed to zero height rather
                // than removed; OnCreate removes them only when bannerImage is exactly empty.
                bannerADImage.LayoutParameters.Height= 0;
                FindViewById(Resource.Id.divider1).LayoutParameters.Height = 0;
            }
            // A click handler is added only for a non-empty link; it opens advtWebBrowser with
            // that link even when no image was loaded.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                bannerADImage.Click += (o, e) =>
                {
                    Intent i = new Intent();
                    i.SetClass(this, typeof(advtWebBrowser));
                    i.AddFlags(ActivityFlags.NewTask);
                    i.PutExtra("url", bannerLinkURL);
                    this.StartActivity(i);
                };
            }

        }



        /// <summary>
        /// Each lifecycle override calls the base method first and then the matching method on a
        /// new resumeService instance.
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
        

        /// <summary>
        /// base.OnBackPressed finishes this activity. The list counters are then reset to zero and
        /// eoFineDining is started with empty area, cuisine and alpha search extras.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();

            
            Intent intention = new Intent();
            listCount.startCount = 0;
            listCount.endCount = 0;
            intention.SetClass(this, typeof(eoFineDining));
            intention.AddFlags(ActivityFlags.NewTask);

            intention.PutExtra("searchArea", "");
            intention.PutExtra("searchCuisine", "");
            intention.PutExtra("searchAlpha", "");
            this.StartActivity(intention);
        }
       
}
}
