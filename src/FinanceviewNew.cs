/*
 * Shows a detail screen for one bank or finance entry chosen from FinanceList's static _bankList,
 * matched by the contentID and passcontentType intent extras. OnCreate fills the text fields and
 * loads the image from splashActivity.fileServerURL. It sizes the image from screen metrics and
 * wires handlers for dialing, offers, map and sharing, all closing over the selected record. Each
 * lifecycle override forwards its event to a fresh resumeService, and the back button resets
 * listCount and reopens FinanceList. The two menu classes only hold data, one of them annotated
 * for data-contract serialization.
 */
namespace mitaVo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Util;
    using Android.Views;
    using Android.Widget;
    using System.IO;
    using Microsoft.WindowsAzure.MobileServices;
    using Newtonsoft.Json;
    using Android.Graphics;
    using System.Web;
    using System.Linq.Expressions;
    using System.Diagnostics;
    using Android.Provider;
    using Android.Graphics.Drawables;
    using System.Runtime.Serialization;
    using UrlImageViewHelper;

    /// <summary>
    /// Has the same members as T_MAS_BANKS_MENU_JSON but no serialization attributes; nothing in
    /// this activity reads it.
    /// </summary>
    public class T_MAS_BANKS_MENU
    {
        public string id { get; set; }

        public string contentID { get; set; }

        public string type { get; set; }

        public string services { get; set; }

        public int servicePriority { get; set; }

        public string serviceTitle { get; set; }
    }

    /// <summary>
    /// The serialized contract name comes from the attribute rather than the class name, and each
    /// DataMember name equals its property name, so member names when serialized match the C#
    /// names.
    /// </summary>
    [DataContract(Name = "samplemenuapiairlinetravelrent")]
    public class T_MAS_BANKS_MENU_JSON
    {
        [DataMember(Name = "id")]
        public string id { get; set; }
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }
        [DataMember(Name = "type")]
        public string type { get; set; }
        [DataMember(Name = "services")]
        public string services { get; set; }
        [DataMember(Name = "servicePriority")]
        public int servicePriority { get; set; }
        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }
    }

    [Activity(Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class FinanceviewNew : Activity
    {
        /// <summary>
        /// Shown at the start of OnCreate and hidden at the end of either branch; if OnCreate
        /// throws in between, it stays on screen.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Holds the result of filtering FinanceList._bankList; only its first element is
        /// displayed.
        /// </summary>
        private List<T_MAS_BANKS> financeViewList;
        public AlertDialog dialog;
        private string cID;
        private bool availSampleMenu;
        private string email;
        private string conType;
        private string Heading;
        private string webaddr;

        /// <summary>
        /// The layout must be set before the FindViewById calls below, which return null for views
        /// that are not in the current content view.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            CurrentPlatform.Init();

            SetContentView(Resource.Layout.financeview);

            // Variable Values Passed
            string cID = Intent.GetStringExtra("contentID");
            // The extras are read into locals, which the handlers below capture; the fields of the
            // same names are not assigned here.
            string conType = Intent.GetStringExtra("passcontentType");
            string Heading = Intent.GetStringExtra("Heading");
            Title = (Heading);

            actionBarHandler actionhandler = new actionBarHandler(this);

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // resumeService's onCreate is called once the progress dialog is showing, matching the
            // other lifecycle overrides.
            resumeService eventResume = new resumeService(this);
            eventResume.onCreate();

            checkInternet ci = new checkInternet();
            // Everything that fills the screen runs only when the connectivity check passes;
            // otherwise the dialog is hidden and an internet message is shown.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                // A record matches only if its bankId text equals the contentID extra, it is
                // verified and a mobile client, and its Type equals the content type; string
                // comparisons here are exact and case-sensitive.
                financeViewList = FinanceList._bankList.Where(x => x.bankId.ToString() == cID && x.IsVerified == true && x.IsMobClient == true && x.Type == conType).ToList();

                // With no match the list is empty and indexing it throws
                // ArgumentOutOfRangeException; with several matches only the first is used.
                T_MAS_BANKS tmr = financeViewList[0];

                TextView txtname = FindViewById<TextView>(Resource.Id.txtName);
                TextView txtadd = FindViewById<TextView>(Resource.Id.txtadd);
                TextView txtTiming = FindViewById<TextView>(Resource.Id.txtTiming);
                TextView txtDetails = FindViewById<TextView>(Resource.Id.txtDetails);

                adBannerHandler adHand = new adBannerHandler();

                // The name goes through stripADTxt, while location, hours and description go
                // through stripTags.
                txtname.Text = adHand.stripADTxt(tmr.bankName);
                txtadd.Text = (adHand.stripTags(tmr.bankLocation));
                txtTiming.Text = (adHand.stripTags(tmr.bankHours));
                txtDetails.Text = (adHand.stripTags(tmr.bankDescription));

                webaddr = adHand.stripTags(tmr.Bank);

                // GetFileName keeps only the last path segment, so uploads/banks/logo.png becomes
                // logo.png and the request goes to fileServerURL plus /images/logo.png. A null or
                // empty image URL leaves just /images/, which selects the default detail icon
                // instead.
                string imgurl = System.IO.Path.GetFileName(tmr.Mob_BankImageURL);
                string imgRealUrl = @"/images/" + imgurl;

                ImageView checkOutImageView = FindViewById<ImageView>(Resource.Id.checkOutImageView);

                if (imgRealUrl != @"/images/")
                {
                    checkOutImageView.SetUrlDrawable(splashActivity.fileServerURL + imgRealUrl);
                }
                else if (imgRealUrl == @"/images/")
                {
                    checkOutImageView.SetUrlDrawable(splashActivity.fileServerURL + @"/images/appdetailviewicon.png");
                }

                //Density
                DisplayMetrics dm = Resources.DisplayMetrics;
                int screenWidth = dm.WidthPixels;
                int screenHeight = dm.HeightPixels;
                float density = Resources.DisplayMetrics.Density;

                // Low-density screens at least 700 by 950 pixels take this formula. Integer
                // division truncates both quotients: for a 1280-pixel-high screen, 1280/100 is 12,
                // times 70 is 840, and 1280/800 is 1, minus 0.5 gives 0.5, so the height is 420.
                if (density < 1.5 && screenWidth >= 700 && screenHeight >= 950)
                {
                    checkOutImageView.LayoutParameters.Height = (int)((((screenHeight / 100) * 70) * ((screenHeight / 800) - 0.5f)));
                    // The cap is 400 pixels here and 200 in the other branch, and both branches
                    // stretch the image to the view with FitXy.
                    checkOutImageView.SetMaxHeight(400);
                    checkOutImageView.SetScaleType(ImageView.ScaleType.FitXy);
                }
                else
                {
                    // For an 800-pixel-high screen at density 1.5, 800/100 is 8, times 25 is 200,
                    // and times 1.5 is 300. Adding 0.5 rounds before the int cast truncates,
                    // giving 300 pixels.
                    checkOutImageView.LayoutParameters.Height = (int)((((screenHeight / 100) * 25) * density + 0.5f));
                    checkOutImageView.SetMaxHeight(200);
                    checkOutImageView.SetScaleType(ImageView.ScaleType.FitXy);
                }

                TableLayout rl2 = FindViewById<TableLayout>(Resource.Id.rl2);

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                TableRow trTiming = FindViewById<TableRow>(Resource.Id.trTiming);
                TableRow trdistance = FindViewById<TableRow>(Resource.Id.trdistance);
                TableRow trabtapp = FindViewById<TableRow>(Resource.Id.trabtapp);
                View tvshare = FindViewById<View>(Resource.Id.tvshare);
                View ascendigDivider = FindViewById<View>(Resource.Id.ascendigDivider);
                View offersbottomDivider = FindViewById<View>(Resource.Id.offersbottomDivider);

                // Down tints the row green; Up restores it and opens the dialer for the record's
                // Tel_no through an ActionView intent on a tel: URI.
                trPhone.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Color.Transparent);
                        var uri = Android.Net.Uri.Parse("tel:" + tmr.Tel_no);
                        var intent01 = new Intent(Intent.ActionView, uri);
                        StartActivity(intent01);
                    }
                };

                TableRow troffers = FindViewById<TableRow>(Resource.Id.troffers);
                // For the CC type the offers row gets a handler, and unless contentID is 50 the
                // phone, timing, about, share and divider views are all hidden. Other types make
                // the divider row and offers row invisible, which keeps their space in the layout.
                if (conType == "CC")
                {
                    TableRow ascendigDividerTR = FindViewById<TableRow>(Resource.Id.ascendigDividerTR);

                    if (cID != "50")
                    {
                        ascendigDividerTR.Visibility = Android.Views.ViewStates.Gone;
                        rl2.Visibility = Android.Views.ViewStates.Gone;
                        trPhone.Visibility = Android.Views.ViewStates.Gone;
                        trTiming.Visibility = Android.Views.ViewStates.Gone;
                        trabtapp.Visibility = Android.Views.ViewStates.Gone;
                        tvshare.Visibility = Android.Views.ViewStates.Gone;
                        ascendigDivider.Visibility = Android.Views.ViewStates.Gone;
                        offersbottomDivider.Visibility = Android.Views.ViewStates.Gone;
                    }

                    troffers.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            troffers.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            troffers.SetBackgroundColor(Color.Transparent);
                            Intent intentAct = new Intent();
                            intentAct.SetClass(this, typeof(advtWebBrowser));
                            intentAct.AddFlags(ActivityFlags.NewTask);
                            // advtWebBrowser receives the record's bankDeals value under the url
                            // extra.
                            intentAct.PutExtra("url", tmr.bankDeals);
                            StartActivity(intentAct);
                        }
                    };

                }
                else
                {
                    TableRow ascendigDividerTR = FindViewById<TableRow>(Resource.Id.ascendigDividerTR);
                    ascendigDividerTR.Visibility = Android.Views.ViewStates.Invisible;
                    troffers.Visibility = Android.Views.ViewStates.Invisible;
                }

                // Whichever branch ran above, the offers row ends up Gone and takes no space.
                troffers.Visibility = Android.Views.ViewStates.Gone;

                DisplayMetrics dm1 = Resources.DisplayMetrics;
                int screenWidth1 = dm1.WidthPixels;
                int screenHeight1 = dm1.HeightPixels;
                float density1 = Resources.DisplayMetrics.Density;

                TableLayout rl3 = FindViewById<TableLayout>(Resource.Id.rl3);

                Button btnshare = FindViewById<Button>(Resource.Id.btnShare);
                Button btngmap = FindViewById<Button>(Resource.Id.btngmap);

                // Each button gets half the screen width minus 15 pixels, for example 345 on a
                // 720-pixel-wide screen.
                int _buttonWidthCalc = ((screenWidth1 / 2) - 15);

                gradientBG grdBGProp = new gradientBG();
                btnshare.SetBackgroundDrawable(grdBGProp.getGradienBGCurved("#e5e5e5", "#d4d4d4", grdBGProp.ToPBottom, 10));
                btngmap.SetBackgroundDrawable(grdBGProp.getGradienBGCurved("#e5e5e5", "#d4d4d4", grdBGProp.ToPBottom, 10));


                btngmap.LayoutParameters.Width = _buttonWidthCalc;
                btnshare.LayoutParameters.Width = _buttonWidthCalc;

                // To hide distance and map
                calculateDistance calDist = new calculateDistance(tmr.loclat, tmr.loclong);
                // A return of 1111 from intDistance removes the distance row from rl3; any other
                // value shows strDistance in txtdistance.
                if (calDist.intDistance() == 1111)
                {
                    rl3.RemoveView(trdistance);
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.txtdistance).SetText(calDist.strDistance(), TextView.BufferType.Normal);
                }

                btngmap.Click += (e, o) =>
                {
                    // The map opens only when availMap reports true; otherwise an alert with a
                    // single OK button is shown.
                    if (!calDist.availMap())
                    {
                        new AlertDialog.Builder(this).SetPositiveButton("OK", (x, y) =>
                        {

                        }).SetMessage("Sorry! Map currently not available.").Show();
                    }
                    else
                    {
                        string mapTitle = FindViewById<TextView>(Resource.Id.txtName).Text;
                        // Coordinates and title are handed over through mapView's static members,
                        // set before the activity starts; the title is the name already shown in
                        // txtName.
                        mapView.nlati = tmr.loclat;
                        mapView.nlongi = tmr.loclong;
                        mapView.mapName = (mapTitle);

                        StartActivity(typeof(mapView));
                    }
                    
                };

                // Each click inflates a new shareOptions layout and builds a fresh dialog, so the
                // handlers below attach to new buttons every time.
                btnshare.Click += (e, o) =>
                {

                    AlertDialog.Builder builder = new AlertDialog.Builder(this);

                    View layout = this.LayoutInflater.Inflate(Resource.Layout.shareOptions, null);
                    LinearLayout rlholder = layout.FindViewById<LinearLayout>(Resource.Id.rlholder);

                    Button shareFb = layout.FindViewById<Button>(Resource.Id.btnfb);
                    Button shareTw = layout.FindViewById<Button>(Resource.Id.btntwt);
                    Button shareMail = layout.FindViewById<Button>(Resource.Id.btnmail);
                    Button shareWhats = layout.FindViewById<Button>(Resource.Id.btnwhats);

                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.checkOutImageView);
                    string nameCheckout = tmr.bankName;

                    shareController sc = new shareController();

                    // Facebook and Twitter only show a Coming Soon message; email passes the name
                    // and the header image view, and WhatsApp passes only the name.
                    shareFb.Click += (x, y) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    shareTw.Click += (dr, dt) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };

                    shareMail.Click += (ep, id) =>
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };

                    shareWhats.Click += (sender, args) =>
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
            }//end of else
        }

        /// <summary>
        /// Each lifecycle override calls the base first and then forwards the event to a new
        /// resumeService bound to this activity.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            resumeService eventResume = new resumeService(this);
            eventResume.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService eventResume = new resumeService(this);
            eventResume.onStop();
        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService eventResume = new resumeService(this);
            eventResume.onResume();
        }

        /// <summary>
        /// After the base call finishes this activity, the paging counters in listCount are reset
        /// to zero. FinanceList is then started again with empty searchArea, searchCuisine and
        /// searchAlpha extras and the NewTask flag.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService eventResume = new resumeService(this);
            eventResume.onBack();

            Intent i = new Intent();
            listCount.startCount = 0;
            listCount.endCount = 0;
            i.SetClass(this, typeof(FinanceList));
            i.AddFlags(ActivityFlags.NewTask);
            i.PutExtra("searchArea", "");
            i.PutExtra("searchCuisine", "");
            i.PutExtra("searchAlpha", "");
            StartActivity(i);
        }
    }
}
