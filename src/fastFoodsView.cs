/*
 * Shows the detail page for one fast food entry from fastFoodsDesign._azureList, chosen by the
 * contentID and Rowid intent extras. OnCreate fills in texts and images, removes table rows whose
 * data is missing, and wires handlers for the website, phone, map, share and banner actions. It
 * then starts chkMenu without waiting for it. chkMenu posts to the eosamplemenuapi custom API,
 * stores the reply in the static sampleMenuList, and then wires or removes the sample menu and
 * order online rows. The cID field carries the content id from OnCreate to chkMenu.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using UrlImageViewHelper;
using Android.Graphics.Drawables;
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.Serialization;
using System.IO;
using System.Net.Http;

namespace mitaVo
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Label = "Fast Foods")]
    public class fastFoodsView : Activity
    {
        /// <summary>
        /// Spinner shown while OnCreate builds the page. It is hidden at the end of either OnCreate
        /// branch, not when chkMenu finishes.
        /// </summary>
        private ProgressDialog _progDialog;
        private List<t_mas_fast_foods> fastFoodsViewList;
       
        /// <summary>
        /// Replaced with a fresh list on each chkMenu call. Being public and static, it outlives
        /// this activity and holds whichever restaurant's menu loaded last.
        /// </summary>
        public static List<T_MAS_FAST_FOODS_MENU> sampleMenuList;
        
        /// <summary>
        /// Set by chkMenu to true only when at least one menu item was copied.
        /// </summary>
        bool availSampleMenu;
        /// <summary>
        /// Content id from the contentID extra. It is kept as a field because chkMenu sends it as
        /// compid and passes it on to the menu and order screens.
        /// </summary>
        string cID;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();
            new actionBarHandler(this);
            SetContentView(Resource.Layout.app_fastFood_View);

            // The two extras together pick the record: cID is compared with restrID as text, and
            // rID with id.
            cID = Intent.GetStringExtra("contentID");
            string rID = Intent.GetStringExtra("Rowid");

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            resumeService rs = new resumeService(this);
            rs.onCreate();
            var ci = new checkInternet();
            // Without connectivity nothing is filled in; the else branch only hides the spinner
            // and shows the no-internet message.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                adBannerHandler abh = new adBannerHandler();
                TextView titleFastFoodTxt = FindViewById<TextView>(Resource.Id.fastFoodTitleTxt);
                TextView locationTxt = FindViewById<TextView>(Resource.Id.fastFoodLocTxt);
                TextView timingTxt = FindViewById<TextView>(Resource.Id.fastFoodTimingTxt);
                TextView descTxt = FindViewById<TextView>(Resource.Id.fastFoodDescTxt);
                TextView restCountTxt = FindViewById<TextView>(Resource.Id.restCountTopBarTextview);
                TextView reservationTxt = FindViewById<TextView>(Resource.Id.proceedTablelBookTxt);
                TextView arealbl = FindViewById<TextView>(Resource.Id.restAreaTxt);
                TextView websitebl = FindViewById<TextView>(Resource.Id.websiteTxt);
                TextView telNoTxt = FindViewById<TextView>(Resource.Id.telephoneFastFoodTxt);
                telNoTxt.SetTextColor(Constants.telNoBackColor);
                TextView tipstxt = FindViewById<TextView>(Resource.Id.fastfoodTipstxt);
                // Only verified mobile-client records qualify, and restrID as a string must equal
                // cID while id must equal rID. The page expects at least one match and uses the
                // first.
                fastFoodsViewList = fastFoodsDesign._azureList.Where(x => x.restrID.ToString() == cID && x.id == rID && x.IsVerified == true && x.IsMobClient == true).ToList();
                t_mas_fast_foods tmff = fastFoodsViewList[0];

                // Counts every entry in the full list with the same restrName, without the
                // verified, mobile-client or id filters. The top bar can therefore show a number
                // above one even though a single record is displayed.
                int counter = (fastFoodsDesign._azureList.Where(x => x.restrName == tmff.restrName).Count());
                restCountTxt.Text = counter.ToString();

                titleFastFoodTxt.Text = abh.stripADTxt(tmff.restrName);
                locationTxt.Text = abh.stripTags(tmff.restLocation);
                arealbl.Text = tmff.restArea;
                websitebl.Text = tmff.restWebsite;
                // Appends the title to whatever text the layout gave this view. On large
                // low-density screens it is overwritten with the phone number further down.
                reservationTxt.Text = reservationTxt.Text + " " + titleFastFoodTxt.Text;
                reservationTxt.SetTextColor(Constants.telNoBackColor);
                telNoTxt.SetTextColor(Constants.telNoBackColor);
                string openHrs = abh.castconvert(tmff.restHours);
                openHrs = abh.stripTags(openHrs);
                timingTxt.Text = openHrs;
                descTxt.Text = abh.stripTags(tmff.restDescription);

                // Only the file name of restImageURL is kept, re-rooted under the AppFastFood
                // folder of the file server; for example a/b/pic.jpg becomes
                // /images/AppFastFood/pic.jpg. An empty name leaves just the folder prefix, which
                // selects the generic detail icon instead.
                string path = System.IO.Path.GetFileName(tmff.restImageURL);
                string imgpath = "/images/AppFastFood/" + path;
                ImageView iv = FindViewById<ImageView>(Resource.Id.fastFoodImage);
                if (imgpath != "/images/AppFastFood/")
                {
                    iv.SetUrlDrawable(splashActivity.fileServerURL + imgpath);
                }
                else if (imgpath == "/images/AppFastFood/")
                {
                    iv.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                DisplayMetrics metrics = this.Resources.DisplayMetrics;
                int width = metrics.WidthPixels;
                int height = metrics.HeightPixels;

                // Screens below density 1.5 that are at least 700 by 950 pixels get a fixed 400
                // pixel image and show the phone number in the reservation text. All other screens
                // cap the image at 200 pixels. For example, 800 by 1280 at density 1.0 takes the
                // first branch, while the same size at density 2.0 takes the second.
                if (this.Resources.DisplayMetrics.Density < 1.5 && width >= 700 && height >= 950)
                {
                    iv.LayoutParameters.Height = 400;
                    iv.SetScaleType(ImageView.ScaleType.CenterCrop);

                    reservationTxt.Text = abh.stripTags(tmff.Tel_No);
                }

                else
                {
                    iv.SetMaxHeight(200);
                    iv.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                // The banner follows the same file name rule. An empty banner name collapses the
                // banner and deal views to zero height inside showAdBanner.
                showAdBanner(tmff.bannerImage, tmff.bannerLinkURL);

                TableLayout tl = FindViewById<TableLayout>(Resource.Id.fastfoodDealsAdv);
                TableRow dealsTablerow = FindViewById<TableRow>(Resource.Id.fastfoodDealsTableRow);
                View dealView = FindViewById<View>(Resource.Id.fastfoodDeal);

                // Only an exact empty string removes the deals row and view from the table here;
                // any other value, null included, leaves them in place.
                if (tmff.bannerImage == "")
                {
                    tl.RemoveView(dealsTablerow);
                    tl.RemoveView(dealView);
                }
                tipstxt.Text = "See what your friends are saying about us by clicking to Tips above";
                TableRow trPhone = FindViewById<TableRow>(Resource.Id.fastfoodServicetelTableRow);
                TableRow trbookTable = FindViewById<TableRow>(Resource.Id.fastfoodBookTableRow);
                TableRow trDeals = FindViewById<TableRow>(Resource.Id.getDeal);
                TableRow trExclusive = FindViewById<TableRow>(Resource.Id.fastfoodExcusive);
                TableRow trbookSpaTable = FindViewById<TableRow>(Resource.Id.fastfoodOrderOnLine);
                TableRow trRaise = FindViewById<TableRow>(Resource.Id.fRaiseTable);
                TableLayout adv = FindViewById<TableLayout>(Resource.Id.fastfoodDealsAdv);
                TableRow trAdv = FindViewById<TableRow>(Resource.Id.fastfoodTableRowAdv);
                TableRow trview_photos_aboutus = FindViewById<TableRow>(Resource.Id.view_photos_aboutus);

                // The book table and raise rows are removed on every load of this screen.
                tl.RemoveView(trbookTable);
                tl.RemoveView(trRaise);

                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.fastfoodWebsiteTableRow);
                // The website row is removed when there is no address. Otherwise its label is
                // cleared, and the address is read from tmff.restWebsite when the row is released.
                if (websitebl.Text == "" || websitebl.Text == null)
                {
                    tl.RemoveView(trwebsite);
                }
                else
                {
                    websitebl.Text = "";
                    // Only the Down and Up actions are handled. Down highlights the row; Up resets
                    // it and opens advtWebBrowser with the address in the url extra. The phone row
                    // and the menu rows use the same pattern.
                    trwebsite.Touch += (object sender, View.TouchEventArgs e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent intent = new Intent();
                            intent.SetClass(this, typeof(advtWebBrowser));
                            intent.AddFlags(ActivityFlags.NewTask);
                            intent.PutExtra("url", tmff.restWebsite);
                            this.StartActivity(intent);
                        }
                    };
                }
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
                        // A tel: URI with ActionView opens the dialer with the number filled in,
                        // rather than placing the call.
                        var uri = Android.Net.Uri.Parse("tel:" + tmff.Tel_No);
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                };

                // chkMenu is async void and is not awaited, so OnCreate carries on and hides the
                // spinner while the menu request is still out. The sample menu and order rows
                // change only after the reply arrives.
                chkMenu(tl, tmff.restrName);

                // This is the same table as tl, looked up again by the same id; trMap is the same
                // row as trview_photos_aboutus.
                TableLayout detailTable = FindViewById<TableLayout>(Resource.Id.fastfoodDealsAdv);
                TableRow trMap = FindViewById<TableRow>(Resource.Id.view_photos_aboutus);
                Button btnlike = FindViewById<Button>(Resource.Id.btnLike);
                Button btndislike = FindViewById<Button>(Resource.Id.btnDislike);

                // Each of the two buttons takes half the screen width less 15 pixels; a 720 pixel
                // wide screen gives 345 each.
                int btnWidth = (width / 2) - 15;
                gradientBG gBG = new gradientBG();
                btnlike.SetBackgroundDrawable(gBG.getGradienBGCurved("#e5e5e5", "#d4d4d4", gBG.ToPBottom, 10));
                btndislike.SetBackgroundDrawable(gBG.getGradienBGCurved("#e5e5e5", "#d4d4d4", gBG.ToPBottom, 10));

                btndislike.LayoutParameters.Width = btnWidth;
                btnlike.LayoutParameters.Width = btnWidth;

                calculateDistance cd = new calculateDistance(tmff.loclat, tmff.loclong);
                // A return of 1111 from intDistance removes the map row; any other value shows the
                // text from strDistance.
                if (cd.intDistance() == 1111)
                {
                    detailTable.RemoveView(trMap);
                }
                else
                {
                    TextView distanceTxt = FindViewById<TextView>(Resource.Id.distanceFastFoodTxt);
                    distanceTxt.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                // btndislike opens the map. When availMap is false, only an alert is shown.
                // Otherwise the coordinates and title are handed to mapView through its static
                // fields, which are set before the activity starts.
                btndislike.Click += (sender, e) =>
                {
                    if (!cd.availMap())
                    {
                        AlertDialog.Builder alertDialog1 = new AlertDialog.Builder(this);
                        alertDialog1.SetPositiveButton("OK", (senderAlert, args) =>
                        {
                        });
                        alertDialog1.SetMessage("Sorry! Map currently not available.");
                        alertDialog1.Show();
                    }
                    else
                    {
                        string namemap = FindViewById<TextView>(Resource.Id.fastFoodTitleTxt).Text;
                        mapView.nlati = tmff.loclat;
                        mapView.nlongi = tmff.loclong;
                        mapView.mapName = namemap;
                        this.StartActivity(typeof(mapView));
                    }
                };

                // btnlike builds a new dialog from app_exclusive_view on every click. Its like and
                // dislike buttons only show a coming-soon message. Follow calls shareinEmail with
                // the name and this page's main image, and share calls shareinWhatssApp with the
                // name.
                btnlike.Click += (sender, e) =>
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);

                    View exclusiveView = LayoutInflater.Inflate(Resource.Layout.app_exclusive_view, null);
                    LinearLayout exLayout = exclusiveView.FindViewById<LinearLayout>(Resource.Id.exDetailLayout);
                    Button exclLike = exclusiveView.FindViewById<Button>(Resource.Id.btnLike);
                    Button exclDislike = exclusiveView.FindViewById<Button>(Resource.Id.btnDislike);
                    Button exclFollow = exclusiveView.FindViewById<Button>(Resource.Id.btnFollow);
                    Button exclShare = exclusiveView.FindViewById<Button>(Resource.Id.btnShare);
                    // Looked up on the activity rather than the dialog view, so this is the main
                    // image of the detail page.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.fastFoodImage);
                    String nameCheckout = tmff.restrName;

                    shareController sc = new shareController();

                    exclLike.Click += (_sender, _e) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    exclDislike.Click += (_sender, _e) =>
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    exclFollow.Click += (_sender, _e) =>
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    exclShare.Click += (_sender, _e) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };
                    alert.SetView(exclusiveView);
                    alert.Show();
                };

                // Reached once all handlers are wired; chkMenu may still be running.
                _progDialog.Hide();
            }

            else
            {
                
				_progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        private async void chkMenu(TableLayout tl,string restrName)
        {
            // The API receives section set to fastfood and compid set to this page's content id.
            Dictionary<string, string> queryParam = new Dictionary<string, string>();
            queryParam.Add("section", "fastfood");
            queryParam.Add("compid", cID);

            IEnumerable<T_MAS_FAST_FOODS_MENU_JSON> jdata;
            // Any failure of the call, including network or deserialisation errors, becomes an
            // empty result. The page then simply ends up without menu rows.
            try
            {
                jdata = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FAST_FOODS_MENU_JSON>>("eosamplemenuapi", HttpMethod.Post, queryParam);
            }
            catch (Exception)
            {
                jdata = Enumerable.Empty<T_MAS_FAST_FOODS_MENU_JSON>();
            }

            sampleMenuList = new List<T_MAS_FAST_FOODS_MENU>();

            // Each JSON item is copied field by field into the model list. An exception while
            // copying stops the loop and keeps the items copied so far.
            for (int i = 0; i < jdata.Count(); i++)
            {
                try
                {
                    T_MAS_FAST_FOODS_MENU tmfm = new T_MAS_FAST_FOODS_MENU();
                    {
                        tmfm.ID = jdata.ElementAt(i).ID;
                        tmfm.restrID = jdata.ElementAt(i).restrID;
                        tmfm.menuTitle = jdata.ElementAt(i).menuTitle;
                        tmfm.menuName = jdata.ElementAt(i).menuName;
                        tmfm.menuPrice = jdata.ElementAt(i).menuPrice;
                        tmfm.priority = jdata.ElementAt(i).priority;
                        tmfm.menuDesc = jdata.ElementAt(i).menuDesc;
                        tmfm.menuSecDesc = jdata.ElementAt(i).menuSecDesc;
                        tmfm.menuType = jdata.ElementAt(i).menuType;
                        tmfm.menuTypePriority = jdata.ElementAt(i).menuTypePriority;
                        tmfm.menuItemPriority = jdata.ElementAt(i).menuItemPriority;

                        sampleMenuList.Add(tmfm);
                    }
                }
                catch(Exception)
                {
                    break;
                }
            }
            
            // Whether the menu rows appear depends on the number of copied items, not on the size
            // of the raw reply.
            if (sampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.fastfoodStarterTableRow);
            TableRow trOrderOnline = FindViewById<TableRow>(Resource.Id.fastfoodOrderOnLine);

            // With a menu, both rows get touch handlers; without one, both are removed from the
            // table passed in by OnCreate.
            if (availSampleMenu)
            {
               
                trSampleMenu.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent intent = new Intent();
                        // The loading task is started before eoSampleMenu, which receives the
                        // restaurant id, the name and an eoType of fastfood as extras.
                        new loadingAsyncClass(this, "Loading..").Execute();

                        intent.SetClass(this, typeof(eoSampleMenu));
                        intent.AddFlags(ActivityFlags.NewTask);

                        intent.PutExtra("restrID", cID);
                        intent.PutExtra("restrName", restrName);
                        intent.PutExtra("eoType", "fastfood");
                        this.StartActivity(intent);
                    }
                };

                
                trOrderOnline.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trOrderOnline.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trOrderOnline.SetBackgroundColor(Android.Graphics.Color.Transparent);

                        // generalOrderOnline takes its inputs through static fields, so they are
                        // set just before it starts: the id, the type fastfood, order online true
                        // and reserved false.
                        generalOrderOnline.restrID = cID;
                        generalOrderOnline.restrType = "fastfood";
                        generalOrderOnline.isOrderOnline = true;
                        generalOrderOnline.isRestReserved = false;
                        this.StartActivity(typeof(generalOrderOnline));
                    }
                };
            }

            else
            {
                tl.RemoveView(trSampleMenu);
                tl.RemoveView(trOrderOnline);
            }
        }

        /// <summary>
        /// Each lifecycle callback calls the base method first and then forwards to a new
        /// resumeService instance; OnPause, OnResume, OnBackPressed and OnStop all follow this
        /// order.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            resumeService rs = new resumeService(this);
            rs.onPause();
        }

        protected override void OnResume()
        {
            base.OnResume();
            resumeService rs = new resumeService(this);
            rs.onResume();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService rs = new resumeService(this);
            rs.onStop();
        }

        /// <summary>
        /// Applies the detail image's file name and size rules to the banner view. With no file
        /// name, the banner and the fastfoodDeal view are collapsed to zero height rather than
        /// removed. A click handler opening advtWebBrowser is attached only when a link URL is
        /// present, so a banner without a link does nothing when tapped.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            string path = System.IO.Path.GetFileName(bannerPath);
            string imgpath = "/images/AppFastFood/" + path;
            ImageView iv = FindViewById<ImageView>(Resource.Id.adbannerFastFood);
            if (imgpath != "/images/AppFastFood/")
            {
                iv.SetUrlDrawable(splashActivity.fileServerURL + imgpath);
                DisplayMetrics metrics = this.Resources.DisplayMetrics;
                int width = metrics.WidthPixels;
                int height = metrics.HeightPixels;
                if (this.Resources.DisplayMetrics.Density < 1.5 && width >= 700 && height >= 950)
                {
                    iv.LayoutParameters.Height = 400;
                    iv.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    iv.SetMaxHeight(200);
                    iv.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (imgpath == "/images/AppFastFood/")
            {
                iv.LayoutParameters.Height = 0;
                FindViewById(Resource.Id.fastfoodDeal).LayoutParameters.Height = 0;
            }
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                iv.Click += (e, o) =>
                {
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(advtWebBrowser));
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.PutExtra("url", bannerLinkURL);
                    this.StartActivity(intent);
                };
            }
        }
    }

    /// <summary>
    /// Menu item model that chkMenu fills from T_MAS_FAST_FOODS_MENU_JSON and holds in
    /// sampleMenuList.
    /// </summary>
    public class T_MAS_FAST_FOODS_MENU
    {
        public string ID { get; set; }
        public int restrID { get; set; }
        public string menuTitle { get; set; }
        public string menuName { get; set; }
        public string menuPrice { get; set; }
        public int priority { get; set; }
        public string menuDesc { get; set; }
        public string menuSecDesc { get; set; }
        public string menuType { get; set; }
        public int menuTypePriority { get; set; }
        public int menuItemPriority { get; set; }
    }

    /// <summary>
    /// Shape of the eosamplemenuapi reply for deserialisation. Each DataMember name matches its
    /// property, and chkMenu copies every one of them into T_MAS_FAST_FOODS_MENU.
    /// </summary>
    [DataContract(Name = "eosamplemenuapi")]
    public class T_MAS_FAST_FOODS_MENU_JSON
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }
        [DataMember(Name = "restrID")]
        public int restrID { get; set; }
        [DataMember(Name = "menuTitle")]
        public string menuTitle { get; set; }
        [DataMember(Name = "menuName")]
        public string menuName { get; set; }
        [DataMember(Name = "menuPrice")]
        public string menuPrice { get; set; }
        [DataMember(Name = "priority")]
        public int priority { get; set; }
        [DataMember(Name = "menuDesc")]
        public string menuDesc { get; set; }
        [DataMember(Name = "menuSecDesc")]
        public string menuSecDesc { get; set; }
        [DataMember(Name = "menuType")]
        public string menuType { get; set; }
        [DataMember(Name = "menuTypePriority")]
        public int menuTypePriority { get; set; }
        [DataMember(Name = "menuItemPriority")]
        public int menuItemPriority { get; set; }
    }
}
