/*
 * Shows the details of one opera event chosen on the list screen. OnCreate reads the eventID extra
 * and, when the connection check passes, takes the first event with that id from
 * royalOperaEventsHAll._azureList, so it relies on that list having been filled earlier in the
 * same process. It fills the logo, title, date and tag-stripped descriptions. It then wires touch
 * rows for calling the contact number and booking, plus two buttons: operaShare opens mapView with
 * the event's coordinates and operaDir opens a sharing dialog. Lifecycle events are forwarded to
 * resumeService as on the list screen.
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
using Android.Content.PM;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using Android.Util;
using Android.Text;
using UrlImageViewHelper;
namespace mitaVo
{
    [Activity(Label = "Opera Events", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class royalOperaEventsView : Activity
    {
        ProgressDialog _progDialog;
        /// <summary>
        /// Holds the events matching the requested id; only its first element is used.
        /// </summary>
        List<tEvents_opera> operaEvnetsViewList;

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            actionBarHandler _actionBar = new actionBarHandler(this);
            SetContentView(Resource.Layout.royalOperaEventsView);
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle,
                              activitySpinner._loadingText, true);
            string evntID = Intent.GetStringExtra("eventID");
            resumeService _rs = new resumeService(this);
            _rs.onCreate();
            checkInternet _ci = new checkInternet();
            if (_ci.isInetPerfect(this, Context.ConnectivityService))
            {
                ImageView imgViewLogo = FindViewById<ImageView>(Resource.Id.imgViewLogo);
                TextView txtRohTitle = FindViewById<TextView>(Resource.Id.txtRohTitle);
                TextView txtRohDateTpoe = FindViewById<TextView>(Resource.Id.txtRohDateTpoe);
                TextView txtRohDesc = FindViewById<TextView>(Resource.Id.txtRohDesc);
                TextView txtRohDescMain = FindViewById<TextView>(Resource.Id.txtRohDescMain);
                TextView txtRohAbout = FindViewById<TextView>(Resource.Id.txtRohAbout);
                TextView roInfoContent = FindViewById<TextView>(Resource.Id.roInfoContent);
                // Filters the static list by string id. The event shown is whichever match comes
                // first, so with duplicate ids the earliest one in the list is displayed.
                operaEvnetsViewList = royalOperaEventsHAll._azureList.Where(x => x.id == evntID).ToList();
                tEvents_opera operaEvent = operaEvnetsViewList[0];
                // Its stripTags is run over each text field before the text is assigned to a view.
                adBannerHandler _tagHandler = new adBannerHandler();
                string _loge = operaEvent.Event_Logo;
                // Uses the same logo rule as the list rows: empty falls back to the default icon,
                // otherwise the value is a file name under /images/eventsImage/.
                if (_loge == "")
                {
                    imgViewLogo.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }
                else
                {
                    imgViewLogo.SetUrlDrawable(splashActivity.fileServerURL + "/images/eventsImage/" + _loge);
                }
                DisplayMetrics metrics = Resources.DisplayMetrics;
                int width = metrics.WidthPixels;
                int height = metrics.HeightPixels;
                float scrnLogoDenisity = this.Resources.DisplayMetrics.Density;
                // Uses the same screen test as the list. Low-density screens of at least 700 by
                // 950 pixels get a 400-pixel cropped logo and also show the Contact text in
                // roInfoContent. Other screens cap the logo at 200 pixels and leave roInfoContent
                // unset.
                if (scrnLogoDenisity < 1.5 && width >= 700 && height >= 950)
                {
                    imgViewLogo.LayoutParameters.Height = 400;
                    imgViewLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                    roInfoContent.Text = _tagHandler.stripTags(operaEvent.Contact);
                }
                else
                {
                    imgViewLogo.SetMaxHeight(200);
                    imgViewLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                txtRohTitle.Text = _tagHandler.stripTags(operaEvent.Event_Title_short);
                DateTime startDate = operaEvent.Start_date;
                // Builds a day/abbreviated-month/year string, such as 07/Mar/ plus the year under
                // an English culture. MMM follows the current culture's month names.
                string resStrtDate = System.Convert.ToString(startDate.Date.ToString("dd"));
                string resStrtMonth = System.Convert.ToString(startDate.Date.ToString("MMM"));
                string resStrtYear = System.Convert.ToString(startDate.Date.ToString("yyyy"));
                txtRohDateTpoe.Text = resStrtDate + "/" + resStrtMonth + "/" + resStrtYear;
                txtRohDesc.Text = _tagHandler.stripTags(operaEvent.EventSDetails);
                txtRohDescMain.Text = _tagHandler.stripTags(operaEvent.Event_Details);
                TableLayout trBlock = FindViewById<TableLayout>(Resource.Id.tableHead);
                TableRow trBookNow = FindViewById<TableRow>(Resource.Id.Bookrow);
                TableRow trPhone = FindViewById<TableRow>(Resource.Id.phonerow);
                // An empty Contact removes the phone row from the table. Otherwise the row is
                // coloured and made touchable.
                if (operaEvent.Contact == "")
                {
                    trBlock.RemoveView(trPhone);
                }
                else
                {
                    trPhone.SetBackgroundColor(Constants.callBackColor);
                    // Highlights the row green on press and acts on release. It restores the row
                    // colour, then opens a tel: URI for Contact with ActionView, so the number is
                    // handed to a viewer rather than called directly.
                    trPhone.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trPhone.SetBackgroundColor(Constants.callBackColor);
                            Android.Net.Uri number = Android.Net.Uri.Parse("tel:" + operaEvent.Contact);
                            Android.Content.Intent callIntent = new Android.Content.Intent(Android.Content.Intent.ActionView, number);
                            StartActivity(callIntent);
                        }
                    };
                }
                // The booking row turns green on press and, on release, opens a fixed booking web
                // address with ActionView.
                trBookNow.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trBookNow.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        Android.Net.Uri number = Android.Net.Uri.Parse("http://www.tickets.example/book-now/purchase-tickets");
                        Android.Content.Intent callIntent = new Android.Content.Intent(Android.Content.Intent.ActionView, number);
                        StartActivity(callIntent);
                    }
                };
                Button operaDir = FindViewById<Button>(Resource.Id.operaDir);
                Button operaShare = FindViewById<Button>(Resource.Id.operaShare);
                // Each button gets half the screen width less 15 pixels; for example, 1080 / 2 -
                // 15 = 525.
                int halfScreen = (width / 2) - 15;
                gradientBG gBg = new gradientBG();
                operaDir.SetBackgroundDrawable(gBg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gBg.ToPBottom, 10));
                operaShare.SetBackgroundDrawable(gBg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gBg.ToPBottom, 10));
                operaShare.LayoutParameters.Width = halfScreen;
                operaDir.LayoutParameters.Width = halfScreen;
                // Built once from the event's coordinates, then consulted by the map button on
                // each click.
                calculateDistance cd = new calculateDistance(operaEvent.locLat, operaEvent.locLong);
                operaShare.Click += (e, o) =>
                {
                    // An intDistance result of 1111 shows an alert instead of the map. Otherwise
                    // the title text and coordinates are passed through mapView's static fields,
                    // which are set before StartActivity.
                    if (cd.intDistance() == 1111)
                    {
                        new Android.App.AlertDialog.Builder(this).SetPositiveButton("OK", (x, y) => { }).SetMessage("Sorry! Map currently not available.").Show();
                    }
                    else
                    {
                        string mapName = FindViewById<TextView>(Resource.Id.txtRohTitle).Text;
                        mapView.nlati = operaEvent.locLat;
                        mapView.nlongi = operaEvent.locLong;
                        mapView.mapName = mapName;
                        StartActivity(typeof(mapView));
                    }
                };
                // Each click inflates a new OperaHouseSocialMedia layout and attaches fresh
                // handlers. The Facebook and Twitter buttons only show Coming Soon, the email
                // button shares the short title with the logo ImageView, and the WhatsApp button
                // shares the title.
                operaDir.Click += (e, o) =>
                {
                    Android.App.AlertDialog.Builder customerDialog = new Android.App.AlertDialog.Builder(this);
                    View SMSlayout = this.LayoutInflater.Inflate(Resource.Layout.OperaHouseSocialMedia, null);
                    LinearLayout lineContainer = SMSlayout.FindViewById<LinearLayout>(Resource.Id.share);
                    Button opFBShare = SMSlayout.FindViewById<Button>(Resource.Id.opFBShare);
                    Button opTweetShare = SMSlayout.FindViewById<Button>(Resource.Id.opTweetShare);
                    Button emailShare = SMSlayout.FindViewById<Button>(Resource.Id.emailShare);
                    Button whatssAppShare = SMSlayout.FindViewById<Button>(Resource.Id.whatssAppShare);
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgViewLogo);
                    string nameCheckout = operaEvent.Event_Title_short;
                    shareController sc = new shareController();
                    opFBShare.Click += (fbSender, fbArgs) =>
                    {
                        _ci.showMsg(this, "Coming Soon");
                    };
                    opTweetShare.Click += (tweetSender, tweetArgs) =>
                    {
                        _ci.showMsg(this, "Coming Soon");
                    };
                    emailShare.Click += (mailSender, mailArgs) =>
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    whatssAppShare.Click += (chatSender, chatArgs) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };
                    customerDialog.SetView(SMSlayout);
                    customerDialog.Show();
                };
                // Hidden once all views and handlers are set up. The no-connection branch also
                // hides it, before showing the message.
                _progDialog.Hide();
            }
            else
            {
                _progDialog.Hide();
                _ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Lifecycle overrides match the list screen: base call first, then the matching
        /// resumeService notification.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService _rs = new resumeService(this);
            _rs.onBack();
        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService _rs = new resumeService(this);
            _rs.onResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
            resumeService _rs = new resumeService(this);
            _rs.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService _rs = new resumeService(this);
            _rs.onStop();
        }
    }
}
