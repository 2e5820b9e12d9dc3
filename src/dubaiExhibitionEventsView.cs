/*
 * Shows the detail screen for one exhibition record. OnCreate shows a progress dialog and checks
 * connectivity. When online, it takes the record whose id equals the "eventID" intent extra from
 * the shared list dubaiExhibitionEventsAll._azureList and copies its tag-stripped fields into the
 * layout. It removes each table row whose value is blank or "NULL", and wires touch handlers on
 * the link, booking and phone rows plus two buttons for the map and a share menu. The dialog is
 * hidden on both the online and offline branches. Each lifecycle override calls the base method
 * first and then the matching method on a new resumeService.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Microsoft.WindowsAzure.MobileServices;

using UrlImageViewHelper;

namespace mitaVo
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Label = "Dubai Exhibition")]
    public class dubaiExhibitionEventsView : Activity
    {
        /// <summary>
        /// Spinner shown at the start of OnCreate; both the online and offline branches hide it
        /// before returning.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Result of the id lookup; only its first element is used.
        /// </summary>
        private List<Dubai_Exhibition> showsViewList;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            new actionBarHandler(this);
            SetContentView(Resource.Layout.dubaiExhibitionEvents);

            //progress dialog
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // Id of the record to show, compared against each record's id in the shared list.
            string evntID = Intent.GetStringExtra("eventID");

            // Runs before the connectivity check, so it also runs when the device is offline.
            new resumeService(this).onCreate();

            checkInternet ci = new checkInternet();
            if (ci.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                ImageView logoImage = FindViewById<ImageView>(Resource.Id.viewLogo);
                TextView headerText = FindViewById<TextView>(Resource.Id.viewHTitle);
                TextView dateText = FindViewById<TextView>(Resource.Id.viewFdate);
                TextView cntntime = FindViewById<TextView>(Resource.Id.viewFtime);
                TextView venue = FindViewById<TextView>(Resource.Id.viewFVenue);
                TextView organiser = FindViewById<TextView>(Resource.Id.viewForgname);
                TextView contactname = FindViewById<TextView>(Resource.Id.viewFcname);
                TextView contactmail = FindViewById<TextView>(Resource.Id.cmail_dubaiExhi);
                TextView admissionFee = FindViewById<TextView>(Resource.Id.viewFadmnfee);
                TextView admissiontext = FindViewById<TextView>(Resource.Id.contactUtxt);
                TextView duration = FindViewById<TextView>(Resource.Id.viewFDuration);
                TextView audience = FindViewById<TextView>(Resource.Id.viewFAudience);
                TextView category = FindViewById<TextView>(Resource.Id.viewFCategory);
                // This lookup uses the same view id as dateText, so showdetail and dateText refer
                // to one TextView.
                TextView showdetail = FindViewById<TextView>(Resource.Id.viewFdate);
                TextView eventdesc = FindViewById<TextView>(Resource.Id.viewEventdesc);

                TableRow trAdmission = FindViewById<TableRow>(Resource.Id.admissionRow);
                TableRow trAudience = FindViewById<TableRow>(Resource.Id.audienceRow);
                TableRow trCategory = FindViewById<TableRow>(Resource.Id.categoryRow);
                TableRow trShowDetail = FindViewById<TableRow>(Resource.Id.detailRow);
                TableRow trDuration = FindViewById<TableRow>(Resource.Id.durationRow);
                TableRow trVenue = FindViewById<TableRow>(Resource.Id.venueRow);
                TableRow trTime = FindViewById<TableRow>(Resource.Id.timeRow);
                TableRow trOrganizer = FindViewById<TableRow>(Resource.Id.organizerRow);
                TableRow trDescription = FindViewById<TableRow>(Resource.Id.descriptionRow);

                // Filters the list filled by the events list screen down to records with the
                // requested id.
                showsViewList = (from readContent in dubaiExhibitionEventsAll._azureList
                                 where readContent.id == evntID
                                 select readContent).ToList();

                // The first match is used, so the requested id must be present in the shared list.
                Dubai_Exhibition showsV = showsViewList[0];

                adBannerHandler objadbannerhandler = new adBannerHandler();

                string logoUrl = showsV.ContentImageUrl;

                // An empty image name falls back to the generic detail icon; any other value is
                // resolved under the exhibition images folder on the file server.
                if (logoUrl == "")
                {
                    logoImage.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }
                else
                {
                    logoImage.SetUrlDrawable(splashActivity.fileServerURL + "/images/exhibition/" + logoUrl);
                }

                Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
                int width = metrics.WidthPixels;
                int height = metrics.HeightPixels;
                float density = Resources.DisplayMetrics.Density;

                // Tablet test: a low-density screen that is at least 700 by 950 pixels, such as
                // 800x1280 at density 1.0. A 1080x1920 phone at density 3.0 takes the else branch.
                if (density < 1.5 && width >= 700 && height >= 950)
                {
                    // The tablet branch fixes the logo height at 400 pixels and is the only place
                    // the contact mail view gets text.
                    logoImage.LayoutParameters.Height = 400;
                    logoImage.SetScaleType(ImageView.ScaleType.CenterCrop);
                    contactmail.Text = objadbannerhandler.stripTags(showsV.ContentContact);
                }
                else
                {
                    logoImage.SetMaxHeight(200);
                    logoImage.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                // These fields are first set from tag-stripped values. The checks below may then
                // overwrite some of them with the raw value.
                headerText.Text = objadbannerhandler.stripTags(showsV.ContentName);
                dateText.Text = objadbannerhandler.stripTags(showsV.showDate);
                cntntime.Text = objadbannerhandler.stripTags(showsV.ContentTime);
                eventdesc.Text = objadbannerhandler.stripTags(showsV.ContentDescription);
                admissiontext.Text = objadbannerhandler.stripTags(showsV.ContentEntry);

                TableLayout mainLayout = FindViewById<TableLayout>(Resource.Id.tableLayout1);
                TableRow trBookNow = FindViewById<TableRow>(Resource.Id.bookRow);

                String Entry = showsV.ContentEntry;
                // A field counts as missing when it is a single space, the literal text "NULL" or
                // empty. Missing values remove their table row instead of showing blank text. This
                // check is repeated below for time, venue, duration, admission, audience,
                // category, date and organiser.
                if (Entry != " " && Entry != "NULL" && Entry != "")
                {
                    admissiontext.SetText(Entry, TextView.BufferType.Normal);
                }
                else
                {
                    // The row removed here is the one held in trDescription, not trAdmission.
                    mainLayout.RemoveView(trDescription);
                }
                String Time = showsV.ContentTime;
                if (Time != " " && Time != "NULL" && Time != "")
                {
                    cntntime.SetText(Time, TextView.BufferType.Normal);
                }
                else
                {
                    mainLayout.RemoveView(trTime);
                }

                String Venue = showsV.Venue;
                if (Venue != " " && Venue != "NULL" && Venue != "")
                {
                    venue.SetText(Venue, TextView.BufferType.Normal);
                }
                else
                {
                    mainLayout.RemoveView(trVenue);
                }
                String Duration = showsV.Duration;
                if (Duration != " " && Duration != "NULL" && Duration != "")
                {
                    duration.SetText(Duration, TextView.BufferType.Normal);
                }
                else
                {
                    mainLayout.RemoveView(trDuration);
                }
                String contentAdmission = showsV.Admission;
                if (contentAdmission != " " && contentAdmission != "NULL" && contentAdmission != "")
                {
                    admissionFee.SetText(contentAdmission, TextView.BufferType.Normal);
                }
                else
                {
                    mainLayout.RemoveView(trAdmission);
                }
                String Audience = showsV.Audience;
                if (Audience != " " && Audience != "NULL" && Audience != "")
                {
                    audience.SetText(Audience, TextView.BufferType.Normal);
                }
                else
                {
                    mainLayout.RemoveView(trAudience);
                }
                String Category = showsV.ContentCategory;
                if (Category != " " && Category != "NULL" && Category != "")
                {
                    category.SetText(Category, TextView.BufferType.Normal);
                }
                else
                {
                    mainLayout.RemoveView(trCategory);
                }
                String ShowDate = showsV.showDate;
                if (ShowDate != " " && ShowDate != "NULL" && ShowDate != "")
                {
                    showdetail.SetText(ShowDate, TextView.BufferType.Normal);
                }
                else
                {
                    mainLayout.RemoveView(trShowDetail);
                }



                String ontganizer = showsV.OrganizerName;
                if (ontganizer != " " && ontganizer != "NULL" && ontganizer != "")
                {
                    organiser.SetText(ontganizer, TextView.BufferType.Normal);
                }
                else
                {
                    mainLayout.RemoveView(trOrganizer);
                }

                // The tag-stripped contact_email value is used as the link target for the book-now
                // row. If it is empty, the row is removed and no handler is attached.
                string siteUrl = objadbannerhandler.stripTags(showsV.contact_email);
                if (siteUrl == "")
                {
                    mainLayout.RemoveView(trBookNow);
                }
                else
                {
                    // Down only colours the row. Up hands the parsed URI to the system with a view
                    // intent. Other touch actions such as move or cancel are ignored.
                    trBookNow.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trBookNow.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            Android.Net.Uri uri = Android.Net.Uri.Parse(siteUrl);
                            Intent i = new Intent(Intent.ActionView, uri);
                            StartActivity(i);
                        }
                    };
                }

                //Book Online
                TableRow trbookonline = FindViewById<TableRow>(Resource.Id.bookonline);
                // Same pattern for the online booking row. On Up, the highlight is cleared and the
                // URL is passed as the "url" extra to the in-app browser activity.
                if (showsV.bookingURL == "")
                {
                    mainLayout.RemoveView(trbookonline);
                }
                else
                {
                    trbookonline.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trbookonline.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trbookonline.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent nextn = new Intent();
                            nextn.SetClass(this, typeof(advtWebBrowser));
                            nextn.AddFlags(ActivityFlags.NewTask);
                            nextn.PutExtra("url", showsV.bookingURL);
                            StartActivity(nextn);
                        }
                    };
                }

                //Call Us To Book
                TableRow trPhone = FindViewById<TableRow>(Resource.Id.contactRow);
                // The phone row appears only when ContentContact is non-empty. The number is sent
                // unstripped as a tel: URI with a view intent.
                if (showsV.ContentContact == "")
                {
                    mainLayout.RemoveView(trPhone);
                }
                else
                {
                    trPhone.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trPhone.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + showsV.ContentContact);
                            Intent i = new Intent(Intent.ActionView, uri);
                            StartActivity(i);
                        }
                    };
                }

                Button btnLookAround = FindViewById<Button>(Resource.Id.btnLook_dubaiExhi);
                Button btnLook = FindViewById<Button>(Resource.Id.btn1_dubaiExhi);

                // Each of the two buttons gets half the screen width less 15 pixels. For example,
                // a 720-pixel screen gives 720 / 2 - 15 = 345.
                int btnWidth = width / 2 - 15;

                gradientBG gradient = new gradientBG();
                btnLookAround.SetBackgroundDrawable(gradient.getGradienBGCurved("#e5e5e5", "#d4d4d4", gradient.ToPBottom, 10));
                btnLook.SetBackgroundDrawable(gradient.getGradienBGCurved("#e5e5e5", "#d4d4d4", gradient.ToPBottom, 10));

                btnLook.LayoutParameters.Width = btnWidth;
                btnLookAround.LayoutParameters.Width = btnWidth;
                // Built once from the record's coordinates and reused by every map button click.
                calculateDistance cd = new calculateDistance(showsV.locLat, showsV.loclong);

                btnLook.Click += (sender, e) =>
                {
                    // The map opens only when intDistance() returns something other than 1111.
                    // Otherwise a simple alert is shown.
                    if (cd.intDistance() != 1111)
                    {
                        // The map title comes from the header view, which holds the tag-stripped
                        // name.
                        string placeName = FindViewById<TextView>(Resource.Id.viewHTitle).Text;

                        // Coordinates and title are passed through static fields on mapView, so
                        // they must be set before the activity starts.
                        mapView.nlati = showsV.locLat;
                        mapView.nlongi = showsV.loclong;
                        mapView.mapName = placeName;
                        StartActivity(typeof(mapView));
                    }
                    else
                    {
                        new AlertDialog.Builder(this)
                            .SetMessage("Sorry! Map currently not available.")
                            .SetPositiveButton("OK", delegate { })
                            .Show();
                    }
                };


                // Each click inflates a fresh action menu layout and builds a new dialog. The
                // handlers below attach to new button instances each time, so they do not pile up.
                btnLookAround.Click += delegate
                {
                    //Action Menu
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    View layout = this.LayoutInflater.Inflate(Resource.Layout.actionMenu, null);
                    LinearLayout actionLayout = layout.FindViewById<LinearLayout>(Resource.Id.actionMenuBack);

                    Button shareBtn = layout.FindViewById<Button>(Resource.Id.shareBtn);
                    Button feedbackBtn = layout.FindViewById<Button>(Resource.Id.feedbackBtn);
                    Button shareMailBtn = layout.FindViewById<Button>(Resource.Id.shareMailBtn);
                    Button shareWhatsappBtn = layout.FindViewById<Button>(Resource.Id.shareWhatsappBtn);

                    // The logo view is passed to the mail share, so whatever image it currently
                    // shows goes with the record name.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.viewLogo);
                    string nameCheckout = showsV.ContentName;
                    shareController sc = new shareController();

                    // The share and feedback buttons only show a "Coming Soon" message.
                    shareBtn.Click += (sender1, e1) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    feedbackBtn.Click += (sender1, e1) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    shareMailBtn.Click += (sender1, e1) =>
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    // The WhatsApp share receives only the record name.
                    shareWhatsappBtn.Click += (sender1, e1) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };

                    builder.SetView(layout);
                    builder.Show();
                };
                // All views are populated at this point, so the spinner is dismissed before
                // leaving the online branch.
                _progDialog.Hide();
                return;
            }
            else
            {
                // Offline path: no views are filled; the user only sees the connectivity message.
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        //Handle the back button
        public override void OnBackPressed()
        {
            // The base handling runs before resumeService is told about the back press.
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
}
