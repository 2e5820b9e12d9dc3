/*
 * Shows the detail page for one show, picked from the in-memory list
 * exhibitionEventsAll._azureList by the "eventID" intent extra. OnCreate does all the work in one
 * pass: it shows a progress dialog and checks connectivity. It then fills the layout's text views
 * from the matching t_mas_shows record and removes table rows whose field is blank. It also wires
 * touch and click handlers that open the browser, dialer, booking page, map or share dialog. Each
 * lifecycle override calls base first and then forwards to a fresh resumeService.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json.Linq;
using Android.Util;
using Android.Runtime;
using Android.Content.Res;
using System.Linq;
using Android.Views;
using UrlImageViewHelper;




namespace mitaVo
{
    /// <summary>
    /// Locked to portrait, so the screen-size test in OnCreate only has to deal with one
    /// orientation.
    /// </summary>
    [Activity(Label = "Dubai Shows", ScreenOrientation = ScreenOrientation.Portrait)]
    public class exhibitionEventsView : Activity
    {
        /// <summary>
        /// Created at the start of OnCreate and hidden on both the online and offline paths.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Holds every entry of the shared list whose id equals the requested event id; only the
        /// first is shown.
        /// </summary>
        List<t_mas_shows> showsViewList;
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            // Built before SetContentView, and its reference is not kept.
            actionBarHandler actionbar = new actionBarHandler(this);
            SetContentView(Resource.Layout.exhibitionEventsLayout);
            // Shown before the connectivity check so the user sees a spinner while views are
            // filled and images start loading.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // Null if the starting intent carried no "eventID" extra, in which case no entry's id
            // is likely to match.
            string evntID = Intent.GetStringExtra("eventID");
            resumeService rs = new resumeService(this);
            rs.onCreate();

            checkInternet ci = new checkInternet();
            // Only when this check passes are views filled and handlers attached; otherwise the
            // layout stays empty and a message is shown.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                //************ DATA INPUT FEEDING
                ImageView SCimage = FindViewById<ImageView>(Resource.Id.SCimage);
                TextView txtSCname = FindViewById<TextView>(Resource.Id.txtSCname);
                TextView txtSCvenue = FindViewById<TextView>(Resource.Id.txtSCvenue);
                TextView txtSCtime = FindViewById<TextView>(Resource.Id.txtSCtime);
                TextView txtSCsummary = FindViewById<TextView>(Resource.Id.txtSCsummary);
                // The ticket text view is looked up by the txtSCphno id, not by a tickets id.
                TextView txtSCtickets = FindViewById<TextView>(Resource.Id.txtSCphno);
                TextView txtSCphone = FindViewById<TextView>(Resource.Id.txtSCphone);
                TextView txtSCdate = FindViewById<TextView>(Resource.Id.txtSCdate);
                TextView txtSCadmission = FindViewById<TextView>(Resource.Id.txtSCadmission);
                TextView txtSCduration = FindViewById<TextView>(Resource.Id.txtSCduration);
                TextView txtSCaudience = FindViewById<TextView>(Resource.Id.txtSCaudience);
                TextView txtSCclassic = FindViewById<TextView>(Resource.Id.txtSCclassic);
                TextView txtSCjazz = FindViewById<TextView>(Resource.Id.txtSCjazz);
                TableRow trClassic = FindViewById<TableRow>(Resource.Id.trClassic);
                TableRow trSoft = FindViewById<TableRow>(Resource.Id.trSoft);
                TableRow trRock = FindViewById<TableRow>(Resource.Id.trRock);
                TableRow trJazz = FindViewById<TableRow>(Resource.Id.trJazz);
                TableRow trVenue = FindViewById<TableRow>(Resource.Id.trVenue);
                TextView txtSCdate2 = FindViewById<TextView>(Resource.Id.txtSCdate2);
                TableRow trDate = FindViewById<TableRow>(Resource.Id.trDate);
                TableRow trOrganizer = FindViewById<TableRow>(Resource.Id.trOrganizer);
                TextView txtSCorganizer = FindViewById<TextView>(Resource.Id.txtSCorganizer);
                TableRow trTime = FindViewById<TableRow>(Resource.Id.trTime);
                TableRow trEntry = FindViewById<TableRow>(Resource.Id.trEntry);

                // Filters the list filled elsewhere by id; the page relies on at least one match,
                // since the next line reads index 0 without a count check.
                showsViewList = exhibitionEventsAll._azureList.Where(x => x.id == evntID).ToList();

                t_mas_shows tmr = showsViewList[0];
                adBannerHandler abh = new adBannerHandler();
                string sgImage = tmr.ContentImageUrl;
                // An empty image name falls back to a generic icon; any other value is appended to
                // the shows image folder on the file server.
                if (sgImage == "")
                {
                    SCimage.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }
                else
                {
                    SCimage.SetUrlDrawable(splashActivity.fileServerURL + "/images/shows/" + sgImage);
                }
                DisplayMetrics d = Resources.DisplayMetrics;
                int screenWidth = d.WidthPixels;
                int screenHeight = d.HeightPixels;
                // Only low-density screens of at least 700x950 pixels get the tall image and the
                // phone text. For example, 800x1280 at density 1.0 takes this branch, while the
                // same size at density 2.0 does not.
                if ((this.Resources.DisplayMetrics.Density < 1.5) && (screenWidth >= 700 && screenHeight >= 950))
                {
                    // A fixed 400 pixels, not scaled by density.
                    SCimage.LayoutParameters.Height = 400;
                    SCimage.SetScaleType(ImageView.ScaleType.CenterCrop);
                    // The phone text is filled only in this branch, so smaller or denser screens
                    // leave it at its layout default.
                    txtSCphone.Text = abh.stripTags(tmr.ContentContact);
                }
                else
                {
                    SCimage.SetMaxHeight(200);
                    SCimage.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                txtSCname.Text = abh.stripTags(tmr.ContentName);
                txtSCdate.Text = abh.stripTags(tmr.showDate);
                txtSCtime.Text = abh.stripTags(tmr.ContentTime);
                txtSCsummary.Text = abh.stripTags(tmr.ContentDescription);
                // Entry and time text set here with tags stripped are replaced below by the raw
                // field values whenever those fields are not blank.
                txtSCtickets.Text = abh.stripTags(tmr.ContentEntry);
                TableLayout tl = FindViewById<TableLayout>(Resource.Id.tablelayout4);

                TableRow trBookNow = FindViewById<TableRow>(Resource.Id.tblrowBookNow);

                string entryCk = tmr.ContentEntry;
                // Each field below uses the same blank test, a single space, the literal "NULL" or
                // an empty string, and removes that field's row from tl. A null value fails all
                // three comparisons and takes the else branch.
                if (entryCk == " " || entryCk == "NULL" || entryCk == "")
                {
                    tl.RemoveView(trEntry);
                }
                else
                {
                    txtSCtickets.SetText(entryCk, TextView.BufferType.Normal);
                }

                string timeCk = tmr.ContentTime;
                if (timeCk == " " || timeCk == "NULL" || timeCk == "")
                {
                    tl.RemoveView(trTime);
                }
                else
                {
                    txtSCtime.SetText(timeCk, TextView.BufferType.Normal);
                }

                string venueCk = tmr.Venue;
                if (venueCk == " " || venueCk == "NULL" || venueCk == "")
                {
                    tl.RemoveView(trVenue);
                }
                else
                {
                    txtSCvenue.SetText(venueCk, TextView.BufferType.Normal);
                }

                string durCk = tmr.Duration;
                // The duration value controls the row named trRock.
                if (durCk == " " || durCk == "NULL" || durCk == "")
                {
                    tl.RemoveView(trRock);
                }
                else
                {
                    txtSCduration.SetText(durCk, TextView.BufferType.Normal);
                }

                string admCk = tmr.Admission;
                // The admission value controls the row named trClassic.
                if (admCk == " " || admCk == "NULL" || admCk == "")
                {
                    tl.RemoveView(trClassic);
                }
                else
                {
                    txtSCadmission.SetText(admCk, TextView.BufferType.Normal);
                }

                string audCk = tmr.Audience;
                // The audience value controls the row named trJazz.
                if (audCk == " " || audCk == "NULL" || audCk == "")
                {
                    tl.RemoveView(trJazz);
                }
                else
                {
                    txtSCaudience.SetText(audCk, TextView.BufferType.Normal);
                }

                string catCk = tmr.ContentCategory;
                // The category value controls the row named trSoft and fills txtSCclassic.
                if (catCk == " " || catCk == "NULL" || catCk == "")
                {
                    tl.RemoveView(trSoft);
                }
                else
                {
                    txtSCclassic.SetText(catCk, TextView.BufferType.Normal);
                }

                string date2Ck = tmr.showDate;
                if (date2Ck == " " || date2Ck == "NULL" || date2Ck == "")
                {
                    tl.RemoveView(trDate);
                }
                else
                {
                    txtSCdate2.SetText(date2Ck, TextView.BufferType.Normal);
                }

                string contactCk = tmr.OrganizerName;
                if (contactCk == " " || contactCk == "NULL" || contactCk == "")
                {
                    tl.RemoveView(trOrganizer);
                }
                else
                {
                    txtSCorganizer.SetText(contactCk, TextView.BufferType.Normal);
                }

                // The contact_email field, tags stripped, serves as the address the Book Now row
                // opens.
                string siteUrl = abh.stripTags(tmr.contact_email);
                if (siteUrl == "")
                {
                    tl.RemoveView(trBookNow);
                }
                else
                {
                    // The row reacts on release, not on a click event. Down tints it green and Up
                    // opens the address with a view intent, while other motion actions do nothing.
                    trBookNow.Touch += delegate (object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trBookNow.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            // Captured in the closure, so the stripped value computed above is the
                            // one opened.
                            Android.Net.Uri uriUrl = Android.Net.Uri.Parse(siteUrl);
                            Intent launchBrowser = new Intent(Intent.ActionView, uriUrl);
                            StartActivity(launchBrowser);
                        }
                    };
                }

                TableRow trbookonline = FindViewById<TableRow>(Resource.Id.trbookonline);
                // Only an exact empty string removes the row; blank-looking values such as " "
                // keep it.
                if (tmr.bookingURL == "")
                {
                    tl.RemoveView(trbookonline);
                }
                else
                {
                    // Down tints the row yellow. Up clears the tint and opens advtWebBrowser with
                    // the booking address in the "url" extra.
                    trbookonline.Touch += delegate (object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trbookonline.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trbookonline.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent intentAllpurpose = new Intent();
                            intentAllpurpose.SetClass(this, typeof(advtWebBrowser));
                            // NewTask is added even though this is started from an activity
                            // context.
                            intentAllpurpose.AddFlags(ActivityFlags.NewTask);
                            intentAllpurpose.PutExtra("url", tmr.bookingURL);
                            StartActivity(intentAllpurpose);
                        }
                    };
                }

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                // The raw ContentContact value, without tag stripping, is what gets dialed below.
                if (tmr.ContentContact == "")
                {
                    tl.RemoveView(trPhone);
                }
                else
                {
                    // Up builds a "tel:" URI from the contact and opens it with a view intent,
                    // which shows the number in the dialer rather than calling it directly.
                    trPhone.Touch += delegate (object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trPhone.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Android.Net.Uri uriCall = Android.Net.Uri.Parse("tel:" + tmr.ContentContact);
                            Intent callIntent = new Intent(global::Android.Content.Intent.ActionView, uriCall);
                            StartActivity(callIntent);
                        }
                    };
                }
                Button btnMap = FindViewById<Button>(Resource.Id.btnMap);
                Button btnShare = FindViewById<Button>(Resource.Id.btnShare);
                // Each of the two buttons gets half the screen width minus 15 pixels; for a
                // 720-pixel-wide screen that is 345.
                int _w = (screenWidth/2)-15;
                gradientBG gradientb = new gradientBG();
                // Each button gets its own drawable from a separate call, both with the same two
                // grey stops and corner radius 10.
                btnShare.SetBackgroundDrawable(gradientb.getGradienBGCurved("#e5e5e5", "#d4d4d4", gradientb.ToPBottom, 10f));
                btnMap.SetBackgroundDrawable(gradientb.getGradienBGCurved("#e5e5e5", "#d4d4d4", gradientb.ToPBottom, 10f));
                btnShare.LayoutParameters.Width = _w;
                btnMap.LayoutParameters.Width = _w;

                // Built once from the show's coordinates and reused on every map click.
                calculateDistance cd = new calculateDistance(tmr.locLat, tmr.loclong);

                btnMap.Click += delegate
                {
                    // A result of exactly 1111 shows the "map not available" dialog instead of
                    // opening the map.
                    if (cd.intDistance() == 1111)
                    {
                        AlertDialog.Builder dlgMBV = new AlertDialog.Builder(this);
                        dlgMBV.SetPositiveButton("OK", delegate { });
                        dlgMBV.SetMessage("Sorry! Map currently not available.");
                        dlgMBV.Show();
                    }
                    else
                    {
                        // Reads the title back from the view, so the map gets the tag-stripped
                        // name.
                        string evtname = FindViewById<TextView>(Resource.Id.txtSCname).Text;
                        // The location and name reach mapView through static fields set before the
                        // activity starts; no intent extras are added.
                        mapView.nlati = tmr.locLat;
                        mapView.nlongi = tmr.loclong;
                        mapView.mapName = evtname;
                        StartActivity(typeof(mapView));
                    }
                };

                // Each click inflates a new share layout, so the four button handlers are attached
                // to fresh views and do not pile up across clicks.
                btnShare.Click += delegate
                {

                    AlertDialog.Builder dlgMBV = new AlertDialog.Builder(this);
                    View view = this.LayoutInflater.Inflate(Resource.Layout.twitter_facebook, null);
                    LinearLayout lnTwitFb = view.FindViewById<LinearLayout>(Resource.Id.linearLayoutSocial);
                    Button btnFB = view.FindViewById<Button>(Resource.Id.btnFB);
                    Button btnTW = view.FindViewById<Button>(Resource.Id.btnTW);
                    Button btnEmail = view.FindViewById<Button>(Resource.Id.btnEmail);
                    Button btnWhatsApp = view.FindViewById<Button>(Resource.Id.btnWhatsApp);

                    // Looked up on the activity, not on the inflated share view, so email sharing
                    // gets the show's header image.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.SCimage);
                    // Uses the raw name, not the tag-stripped text shown in the title view.
                    string nameCheckout = tmr.ContentName;

                    shareController sc = new shareController();
                    btnFB.Click += delegate
                    {
                        // The Facebook and Twitter buttons only show a "Coming Soon" message.
                        ci.showMsg(this, "Coming Soon");
                    };
                    btnTW.Click += delegate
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
                    dlgMBV.SetView(view);
                    dlgMBV.Show();
                };

                // Hidden once all handlers are attached; remote images set above may still be
                // loading.
                _progDialog.Hide();
            }
            else
            {
                _progDialog.Hide();
                // On the offline path, no views are filled and no handlers are attached.
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Each lifecycle override calls base first, then creates a new resumeService for this
        /// activity and calls its matching method, so no service state is kept between calls.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService rs = new resumeService(this);
            rs.onResume();
        }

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
    }
}
