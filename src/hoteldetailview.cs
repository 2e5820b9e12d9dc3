/*
 * Shows the details of one place-to-stay record picked from placesToStayList._azureList by the
 * list's current type and the "contentID" intent extra. OnCreate does all the work, and only when
 * connectivity is confirmed. It fills the text views and loads the logo and ad banner from
 * splashActivity.fileServerURL. It removes contact-table rows whose data is empty and attaches
 * handlers that dial, open URLs in advtWebBrowser, start mapView, open the share dialog, or open
 * an email enquiry dialog. Submitting a valid enquiry builds an HTML message and inserts a
 * reservation row through the Azure mobile service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Graphics;
using System.IO;
using Android.Text;
using System.Security.Cryptography.X509Certificates;
using Microsoft.WindowsAzure.MobileServices;
using UrlImageViewHelper;

namespace mitaVo
{
    [Activity(Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]


    public class hoteldetailview : Activity
    {
        string strsql;
        /// <summary>
        /// Holds the email enquiry dialog built on each tap of the email row; the Submit handler
        /// reads this field to cancel or re-show it, which works because it is assigned before the
        /// dialog is first shown.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Shown at the start of OnCreate and hidden at the end of whichever connectivity branch
        /// runs.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Records matching the chosen type and content ID; shareViewButton reads element 0, and
        /// the share button is only wired after this list is filled.
        /// </summary>
        List<places_to_stay> _placesToStayList;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Create your application here
            SetContentView(Resource.Layout.hoteldetailview);

            // Shown before the connectivity check so the user sees progress while the view is
            // filled; both branches below hide it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService rs = new resumeService(this);
            rs.onCreate();

            checkInternet ci = new checkInternet();
            // Only this branch fills the layout; when offline the views keep their layout defaults
            // and only a connectivity message appears.
            if (ci.isInetPerfect(this, "connectivity"))
            {

                // Matched against compID in the query below and later stored as the reservation's
                // restID.
                string cID = Intent.GetStringExtra("contentID");
                string strHeding = Intent.GetStringExtra("Heading");


                Title = placesToStayList.activityTitle;



                actionBarHandler abh = new actionBarHandler(this);

                TextView txtRestName = FindViewById<TextView>(Resource.Id.txtPlaceToStayName);
                TextView txtSNippet = FindViewById<TextView>(Resource.Id.hotelSnippet);

                TextView txtLocation = FindViewById<TextView>(Resource.Id.txtLocation);
                TextView txtHomePage = FindViewById<TextView>(Resource.Id.hotelWebSite);
                TextView txtDisplayTel = FindViewById<TextView>(Resource.Id.hotelphone);
                TextView txtDescription = FindViewById<TextView>(Resource.Id.txtDescriptionNew);

                TextView txtContactEmail = FindViewById<TextView>(Resource.Id.hotelEmail);


                TextView txtRoomRates = FindViewById<TextView>(Resource.Id.txtReservation);
                TextView txtBookOnLine = FindViewById<TextView>(Resource.Id.txtBook);




                // The query is deferred and only runs when ToList is called on the next statement.
                IEnumerable<places_to_stay> placesToStay = from gen in placesToStayList._azureList
                                                           where gen.PTSType == placesToStayList.ptstype && gen.compID == cID
                                                           select gen;

                _placesToStayList = placesToStay.ToList<places_to_stay>();
                //-------------------------------

                TableLayout table1 = FindViewById<TableLayout>(Resource.Id.TableContactInfo);

                //-------------------

                places_to_stay pts;
                // Assumes at least one record matched; an empty list makes this index throw
                // ArgumentOutOfRangeException.
                pts = _placesToStayList[0];

                adBannerHandler abBH = new adBannerHandler();

                //------------------
                txtRestName.Text = abBH.stripADTxt(pts.PTSTitle);
                // Appends the name to whatever text the snippet view already has from the layout,
                // separated by one space.
                txtSNippet.Text = txtSNippet.Text + " " + txtRestName.Text;

                //----------------------

                txtSNippet.SetTextColor(Constants.telNoBackColor);
                txtRoomRates.SetTextColor(Constants.telNoBackColor);

                // The email view is filled from contentArea rather than contact_email, and the
                // same contentArea is also handed to mapView as its address.
                txtContactEmail.Text = abBH.stripTags(pts.contentArea);
                txtHomePage.Text = pts.PTSwebsite;
                // The phone number is not displayed; it is only used when the call row is tapped.
                txtDisplayTel.Text = "";
                txtLocation.Text = abBH.stripTags(pts.PTSLocation);

                //set attributes to map markwer
                mapView.Addr = pts.contentArea;

                txtDescription.Text = "";

                // PTSDesc is parsed as HTML, so its tags become text formatting instead of showing
                // literally.
                ISpanned txtAbout1 = Html.FromHtml(pts.PTSDesc);
                txtDescription.TextFormatted = txtAbout1;


                //-----------------------------

                string thisFileName = System.IO.Path.GetFileName(pts.PTSLogo);
                // GetFileName keeps only the last path segment, so "a/b/logo.jpg" becomes
                // "/images/AppPlacesToStayImages/logo.jpg"; a null, empty or slash-ended logo path
                // leaves just the folder prefix.
                string imageToLoad = "/images/AppPlacesToStayImages/" + thisFileName;



                ImageView theSheetLogo = FindViewById<ImageView>(Resource.Id.restImage);
                // A result equal to the bare prefix means there is no file name, so the else
                // branch loads the generic detail icon instead.
                if (imageToLoad != "/images/AppPlacesToStayImages/")
                {

                    theSheetLogo.SetUrlDrawable(splashActivity.fileServerURL + imageToLoad);

                }
                else if (imageToLoad == "/images/AppPlacesToStayImages/")
                {
                    theSheetLogo.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");

                }


                DisplayMetrics dm = Resources.DisplayMetrics;
                int widthInPx = dm.WidthPixels;
                int heightInPx = dm.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;

                // Low-density screens of at least 700x950 px get a fixed 400 px image height; for
                // example 800x1280 at density 1.0 takes this branch, while 1080x1920 at density
                // 3.0 falls to the 200 px maximum below.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    theSheetLogo.LayoutParameters.Height = 400;
                    theSheetLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    theSheetLogo.SetMaxHeight(200);
                    theSheetLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                //-----------------------------
                //load banner

                showAdBanner(pts.bannerImage, pts.bannerLinkURL);

                // The call row is never removed, unlike the website, email, rates and booking
                // rows.
                TableRow trCall = FindViewById<TableRow>(Resource.Id.TrCall);
                trCall.SetBackgroundColor(Constants.callBackColor);
                // Press turns the row green; release restores its color and launches a VIEW intent
                // on a tel: URI, which opens the dialer with the number instead of placing the
                // call.
                trCall.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trCall.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trCall.SetBackgroundColor(Constants.callBackColor);
                        // pts is captured by the lambda, so the number used is the one loaded when
                        // OnCreate ran.
                        var uri = Android.Net.Uri.Parse("tel:" + pts.Tel_no);
                        var intent = new Intent("android.intent.action.VIEW", uri);
                        StartActivity(intent);

                    }

                };



                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trwebsite);
                // The row is removed when there is no website; otherwise its text is cleared, and
                // tapping the row opens the URL.
                if (txtHomePage.Text == "" || txtHomePage.Text == null)
                {
                    table1.RemoveView(trwebsite);
                }
                else
                {
                    txtHomePage.Text = "";
                    // Opens the website in advtWebBrowser, passing the URL in the "url" extra and
                    // starting it with the NewTask flag.
                    trwebsite.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);

                            var intent = new Intent();
                            intent.SetClass(this, typeof(advtWebBrowser));
                            intent.AddFlags(ActivityFlags.NewTask);
                            intent.PutExtra("url", pts.PTSwebsite);
                            this.StartActivity(intent);


                        }

                    };
                }


                TableRow tremail = FindViewById<TableRow>(Resource.Id.tremail);
                // This address is both the test for showing the email row and the recipient passed
                // to emailAsyncClass and insertReservation.
                string email = pts.contact_email;

                // An empty contact_email removes the row; otherwise tapping it opens the enquiry
                // dialog.
                if (email == "")
                {
                    table1.RemoveView(tremail);
                }
                else
                {
                    tremail.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            tremail.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            tremail.SetBackgroundColor(Android.Graphics.Color.Transparent);

                            // The dialog and all its views are rebuilt on every tap, so fields
                            // start empty each time it is opened.
                            LayoutInflater li = LayoutInflater.From(this);
                            View promptsView = li.Inflate(Resource.Layout.emailexperiences, null);

                            AlertDialog.Builder alertDialogBuilder = new AlertDialog.Builder(this);
                            alertDialogBuilder.SetView(promptsView);

                            LinearLayout ll = promptsView.FindViewById<LinearLayout>(Resource.Id.requesterdetailsbar);
                            // Integer division runs first, so the width rounds down to whole
                            // percent steps: 1080 px gives 1080/100 = 10, then 10*80 = 800 rather
                            // than 864.
                            ll.LayoutParameters.Width = (int)((widthInPx / 100) * 80 + 0.5f);


                            EditText txtFirstName = promptsView.FindViewById<EditText>(Resource.Id.CFirstName);
                            EditText txtPhone = promptsView.FindViewById<EditText>(Resource.Id.CPhoneNumber);
                            EditText txtEmail = promptsView.FindViewById<EditText>(Resource.Id.CEmail);

                            DatePicker datePicker1 = promptsView.FindViewById<DatePicker>(Resource.Id.Date);


                            Spinner ddlday = promptsView.FindViewById<Spinner>(Resource.Id.ddlday);

                            EditText txtcomments = promptsView.FindViewById<EditText>(Resource.Id.idComments);

                            //---------------------------------------------

                            Spinner ddlTime = promptsView.FindViewById<Spinner>(Resource.Id.ddlTime);



                            // Half-hour slots from 8 AM to 9 PM, 27 entries; the selected text
                            // goes into both the email body and the reservation's resTime.
                            string[] timeArray = { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM" };
                            ArrayAdapter<string> timeArrayAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, timeArray);
                            ddlTime.Adapter = timeArrayAdapter;
                            ddlTime.Prompt = "Time";

                            //---------------------------------------------
                            string[] daysOftheWeekArray = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
                            // The chosen weekday name is what is later stored as the reservation's
                            // resDate.
                            ArrayAdapter<string> daysOftheWeek = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, daysOftheWeekArray);
                            ddlday.Adapter = daysOftheWeek;
                            ddlday.Prompt = "Day";

                            //------------------


                            bool validFirstName = false;
                            // These flags live outside the Submit lambda, so they belong to this
                            // dialog instance and carry over between submits of the same dialog.
                            bool validPhone = false;
                            bool validEmail = false;
                            string strerrors;


                            // The HTML body is built before validation runs, so it is assembled
                            // even for submissions that fail the checks.
                            alertDialogBuilder.SetPositiveButton("SUBMIT", (e1, i) =>
                            {

                                // Typed fields are HTML-encoded before being placed in the table,
                                // while spinner values go in as-is because they come from the
                                // fixed arrays above.
                                String emailString = "<table cellpadding='0' cellspacing='5' border='0'><tr><td colspan='2' align='left'></td></tr><tr><td colspan='2' align='left'>Places to Stay Enquiry through travelguide.example.</td></tr><tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr><tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem.ToString()  + "</td></tr><tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr></table>";

                                // Errors are cleared on each submit so only the current problems
                                // are listed.
                                strerrors = "";

                                //-------------------------------------

                                if (txtFirstName.Text.Length != 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    strerrors += "Name is required";
                                    strerrors += "\r\n";
                                }

                                if (txtPhone.Text.Length != 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    strerrors += "Phone is required";
                                    strerrors += "\r\n";
                                }

                                if (txtEmail.Text.Length != 0)
                                {
                                    if (!Regex.Match(txtEmail.Text, "^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$").Success)
                                    {
                                        validEmail = false;
                                        strerrors += "Invalid Email Address";
                                        strerrors += "\r\n";
                                    }
                                    else
                                    {
                                        validEmail = true;
                                    }
                                }
                                else
                                {
                                    strerrors += "Email is required";
                                    strerrors += "\r\n";
                                }


                                //--==============================================
                                if (validFirstName == true && validPhone == true && validEmail == true)
                                {

                                    // Runs only when all three fields pass; the enquiry goes to
                                    // the place's contact email, with the customer's name, email
                                    // and the place name as further arguments.
                                    emailAsyncClass updatersp = new emailAsyncClass(this, email, "Enquiry from " + txtFirstName.Text, emailString,
                                           "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text, "", "");



                                    // Last name and party count are sent empty, and the weekday
                                    // name fills the date field; the insert is not awaited here.
                                    insertReservation(cID, txtRestName.Text, email, txtFirstName.Text, "",
                                        txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), "",
                                        ddlTime.SelectedItem.ToString());

                                    // Closes the enquiry dialog right after starting the send and
                                    // the insert, without waiting for either to finish.
                                    dialog.Cancel();
                                }
                                else
                                {
                                    // Lists the errors in a separate alert whose OK shows the
                                    // enquiry dialog again with the user's input still in it.
                                    new AlertDialog.Builder(this).SetMessage(strerrors + "\r\nUnable to send.").SetPositiveButton(Html.FromHtml("<font color='#000000'>" + "OK" + "</font>"), (sender1, args) =>
                                    {
                                        dialog.Show();
                                    }).Show();

                                    // Because pressing a positive button dismisses the dialog, it
                                    // is shown again at once so the form stays open under the
                                    // error alert.
                                    dialog.Show();

                                }





                            });


                            // The empty handler leaves the button's default dismissal as the only
                            // effect.
                            alertDialogBuilder.SetNegativeButton("CANCEL", (e1, i) =>
                            {
                            });

                            alertDialogBuilder.SetTitle("EMAIL TO RESERVE");
                            // Stored in the field before showing so the Submit lambda, which runs
                            // later, can reach this instance.
                            dialog = alertDialogBuilder.Create();
                            dialog.Show();
                        }
                    };
                }


                //===================================My Stuff - Room Reservation=========================================

                TableRow trreserve = FindViewById<TableRow>(Resource.Id.trreserve);
                // PTSRoomRates holds a URL; an empty value removes the row, otherwise tapping
                // opens that URL in advtWebBrowser.
                if (pts.PTSRoomRates == "")
                {
                    table1.RemoveView(trreserve);
                }
                else
                {
                    trreserve.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trreserve.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trreserve.SetBackgroundColor(Android.Graphics.Color.Transparent);

                            var intent = new Intent();
                            intent.SetClass(this, typeof(advtWebBrowser));
                            intent.AddFlags(ActivityFlags.NewTask);
                            intent.PutExtra("url", pts.PTSRoomRates);
                            this.StartActivity(intent);

                        }

                    };
                }

                //===================================My Stuff - Book On Line=========================================

                TableRow trbookonline = FindViewById<TableRow>(Resource.Id.trbookonline);
                // Same pattern for the booking link: an empty bookingURL removes the row,
                // otherwise tapping opens it in advtWebBrowser.
                if (pts.bookingURL == "")
                {
                    table1.RemoveView(trbookonline);
                }
                else
                {
                    trbookonline.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trbookonline.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trbookonline.SetBackgroundColor(Android.Graphics.Color.Transparent);

                            var intent = new Intent();
                            intent.SetClass(this, typeof(advtWebBrowser));
                            intent.AddFlags(ActivityFlags.NewTask);
                            intent.PutExtra("url", pts.bookingURL);
                            this.StartActivity(intent);

                        }

                    };
                }



                //===================================Get Distance=========================================

                TableLayout tblDist = FindViewById<TableLayout>(Resource.Id.TableContactInfo);

                // The distance row is looked up in the same contact table that the other rows were
                // removed from.
                TableRow trDistance = FindViewById<TableRow>(Resource.Id.trDistance);


                //===================Distance======

                calculateDistance cd = new calculateDistance(pts.locLat, pts.locLong);
                // When intDistance returns 1111 the row is removed; any other value shows the text
                // from strDistance.
                if (cd.intDistance() == 1111)
                {
                    tblDist.RemoveView(trDistance);
                }
                else
                {
                    TextView txtDistance = FindViewById<TextView>(Resource.Id.hotelDistance);
                    txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);

                }



                Button leftButton = FindViewById<Button>(Resource.Id.shareButtonLeft);
                Button rightButton = FindViewById<Button>(Resource.Id.shareButtonRight);

                // Each button takes half the screen minus 15 px, so 1080 px gives 525 px per
                // button.
                int widthForButton = (widthInPx / 2) - 15;


                gradientBG gBG = new gradientBG();

                // Each button gets its own drawable instance, with the same two colors and a 10.0
                // corner radius.
                var draw1 = gBG.getGradienBGCurved("#e5e5e5", "#d4d4d4", gBG.ToPBottom, 10.0f);
                leftButton.SetBackgroundDrawable(draw1);
                leftButton.LayoutParameters.Width = widthForButton;

                var draw2 = gBG.getGradienBGCurved("#e5e5e5", "#d4d4d4", gBG.ToPBottom, 10.0f);
                rightButton.SetBackgroundDrawable(draw2);
                rightButton.LayoutParameters.Width = widthForButton;

                //===================goToMapBtn======

                rightButton.Click += delegate
                {
                    // When availMap is false the else branch only shows a "not available" message
                    // and mapView is not started.
                    if (cd.availMap())
                    {
                        // Uses the displayed name, which has already been passed through
                        // stripADTxt, rather than the raw PTSTitle.
                        string thePlaceForMap = FindViewById<TextView>(Resource.Id.txtPlaceToStayName).Text;

                        Log.Debug("Debuging", "PLACE FOR MAP : " + thePlaceForMap);

                        // Coordinates and name are handed over through static members of mapView
                        // set just before the activity starts, not through intent extras.
                        mapView.nlati = pts.locLat;
                        mapView.nlongi = pts.locLong;
                        mapView.mapName = thePlaceForMap;

                        this.StartActivity(typeof(mapView));
                    }
                    else if (!cd.availMap())
                    {
                        new AlertDialog.Builder(this).SetPositiveButton("OK", (sender1, args) =>
                        {
                        }).SetMessage("Sorry! Map currently not available.").Show();
                    }


                };
                leftButton.Click += shareViewButton;




                // Hidden rather than dismissed once the whole view and its handlers are set up.
                _progDialog.Hide();

            }
            else
            {
                _progDialog.Hide();
                // The offline message appears only after the progress dialog is hidden.
                ci.showMsgInternet(this);

            }







            //-------------------------------End of Window Layout-----------------
        }

        /// <summary>
        /// Builds a share dialog from share_listitem_btn each time the left button is clicked,
        /// attaching fresh handlers to its buttons. Facebook and Twitter only show "Coming Soon".
        /// Email passes the title and the logo view to shareController.shareinEmail, and the SMS
        /// button calls shareinWhatssApp with the title.
        /// </summary>
        void shareViewButton(object e, EventArgs a)
        {




            LayoutInflater li = LayoutInflater.From(this);
            View promptsView = li.Inflate(Resource.Layout.share_listitem_btn, null);



            LinearLayout _ll = promptsView.FindViewById<LinearLayout>(Resource.Id.the_ll);
            Button fbutton = promptsView.FindViewById<Button>(Resource.Id.fbutton);
            Button twitterbtn = promptsView.FindViewById<Button>(Resource.Id.twitterbtn);
            Button btnemail = promptsView.FindViewById<Button>(Resource.Id.btnemail);
            Button btnsms = promptsView.FindViewById<Button>(Resource.Id.btnsms);

            // The logo view comes from the activity layout, not the inflated share view, so the
            // image loaded in OnCreate is what gets shared.
            ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.restImage);
            // Uses the raw PTSTitle, which, unlike the header text, has not been passed through
            // stripADTxt.
            String nameCheckout = _placesToStayList[0].PTSTitle;


            shareController sc = new shareController();

            fbutton.Click += delegate
            {
                checkInternet ci = new checkInternet();
                ci.showMsg(this, "Coming Soon");

            };
            twitterbtn.Click += delegate
            {
                checkInternet ci = new checkInternet();
                ci.showMsg(this, "Coming Soon");
            };

            btnemail.Click += delegate
            {
                sc.shareinEmail(this, nameCheckout, imgCheckout);
            };

            btnsms.Click += delegate
            {
                sc.shareinWhatssApp(this, nameCheckout);
            };


            AlertDialog.Builder alertDialogBuilder = new AlertDialog.Builder(this);
            alertDialogBuilder.SetView(promptsView);
            // Builder.Show creates and shows the dialog in one call; no reference is kept, so
            // nothing closes it from code.
            alertDialogBuilder.Show();




        }

        /// <summary>
        /// Loads the ad banner using the same path rule as the logo. When the banner path has no
        /// file name, the banner and the Maintableparams container are collapsed to zero height.
        /// The click handler depends only on the link URL, so a link can be attached to a collapsed
        /// banner.
        /// </summary>
        void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            string thisFileName = System.IO.Path.GetFileName(bannerPath);
            string imageToLoad = "/images/AppPlacesToStayImages/" + thisFileName;


            ImageView adimgview = FindViewById<ImageView>(Resource.Id.hotelAdBanner);
            if (imageToLoad != "/images/AppPlacesToStayImages/")
            {
                adimgview.SetUrlDrawable(splashActivity.fileServerURL + imageToLoad);

                DisplayMetrics dm = Resources.DisplayMetrics;
                int widthInPx = dm.WidthPixels;
                int heightInPx = dm.HeightPixels;
                float displayDensity = Resources.DisplayMetrics.Density;

                // Same sizing rule as the logo: density below 1.5 with at least 700x950 px gives a
                // fixed 400 px height, otherwise a 200 px maximum.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    adimgview.LayoutParameters.Height = 400;
                    adimgview.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    adimgview.SetMaxHeight(200);
                    adimgview.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (imageToLoad == "/images/AppPlacesToStayImages/")
            {
                // Zeroing both heights hides the banner area without removing the views from the
                // layout.
                adimgview.LayoutParameters.Height = 0;
                FindViewById(Resource.Id.Maintableparams).LayoutParameters.Height = 0; 

            }

            // Only a non-null, non-empty link makes the banner clickable; it opens in
            // advtWebBrowser with the NewTask flag.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {

                adimgview.Click += new EventHandler((object sender, EventArgs e) =>
                {
                    Intent i = new Intent();
                    i.SetClass(this, typeof(advtWebBrowser));
                    i.AddFlags(ActivityFlags.NewTask);
                    i.PutExtra("url", bannerLinkURL);
                    this.StartActivity(i);

                });

            }
        }


        //Insert to database
        private async void insertReservation(string restid, string restName, string restEmail, string cusFirstName, string cusLastName,
            string cusEmail, string cusPhone, string resDate, string resNOPL, string resTime)
        {
            // Being async void, the caller cannot await this method or see its exceptions; the
            // Submit handler carries on and closes the dialog straight away. restAltEmail is left
            // unset, and the id comes back from its getter as an empty string.
            places_to_stay_RESERVATIONS resRequest = new places_to_stay_RESERVATIONS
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
                // InsertAsync sends the row to the places_to_stay_RESERVATIONS table of the mobile
                // service client held by splashActivity.
                await splashActivity.MobileService.GetTable<places_to_stay_RESERVATIONS>().InsertAsync(resRequest);
            }
            catch (Exception ex)
            {
                // Any failure is only written to the console; the user gets no message, and the
                // enquiry created just before the insert is unaffected.
                Console.WriteLine(ex.ToString());
            }


        }




        //----------------------------------------------
        //activity state functions

        protected override void OnPause()
        {
            // Each lifecycle method creates a new resumeService for the call, so this activity
            // keeps no resumeService state between callbacks.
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

        /// <summary>
        /// The base call runs first, as Android requires, before resumeService is told the activity
        /// resumed.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            resumeService rs = new resumeService(this);
            rs.onResume();


        }

        /// <summary>
        /// The base call finishes this activity by default. The list counters are then reset to 0,
        /// and placesToStayList is started with the NewTask flag instead of just returning to the
        /// previous screen.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();

            listCount.startCount = 0;
            listCount.endCount = 0;

            Intent intent = new Intent();
            intent.SetClass(this, typeof(placesToStayList));
            intent.AddFlags(ActivityFlags.NewTask);
            this.StartActivity(intent);

        }
    }
}
