/*
 * Shows the detail screen for one gift shop record and wires its actions: open its website, dial
 * it, show its distance or a map, share it, open its sample menu and send an online enquiry.
 * OnCreate reads the contentID, giftShopType and Heading extras, picks the matching cached list in
 * giftShop by giftShopType, takes the first verified mobile-client record with that ID, copies its
 * fields into the giftShop layout and removes rows whose data is missing. Each type branch then
 * starts one async chkMenu method, which asks the generalservicesapi endpoint for sample menu
 * items, stores them in a public static list and either attaches a touch handler to the sample row
 * or removes it. The branch also sets dbEmail, which the code after the branch reads to keep or
 * remove the enquiry row; a submitted enquiry is mailed through emailAsyncClass and recorded by
 * insertReservation in a mobile service table. The lifecycle overrides hand each pause, stop,
 * resume and back press to a new resumeService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.WindowsAzure.MobileServices;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using UrlImageViewHelper;
using Android.OS;
using Android.Graphics;
using Newtonsoft.Json;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.IO;
using Android.Content.PM;

namespace mitaVo
{
    /// <summary>
    /// Registers the screen with an empty label and locks it to portrait, so the pixel width and
    /// height read in OnCreate and showAdBanner are the portrait dimensions that drive button
    /// widths and image heights.
    /// </summary>
    [Activity(Label = "", ScreenOrientation=ScreenOrientation.Portrait)]
    public class giftShopView : Activity
    {
        /// <summary>
        /// Indeterminate progress dialog shown near the start of OnCreate; each of the eight type
        /// branches hides it as its last step, and the no-internet path hides it before showing the
        /// connectivity message.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Records from giftShop._FlowerazureList that match the requested ID and type; only
        /// element 0 is read. Each of the eight view lists is filled by exactly one OnCreate
        /// branch, chosen by giftShopType, and the other seven stay null for the life of the
        /// activity.
        /// </summary>
        private List<T_MAS_FLORISTS> flowersViewList;
        /// <summary>
        /// Filled only in the Phones branch, from giftShop._phonesazureList.
        /// </summary>
        private List<T_MAS_PHONES> phonesViewList;
        /// <summary>
        /// Filled for both Perfumes and COSMETICS, so it holds records of whichever of the two
        /// content types was passed in the extra.
        /// </summary>
        private List<T_MAS_PERFUMES> perfumesViewList;
        /// <summary>
        /// Filled only when giftShopType is exactly Confectionary; the comparison is
        /// case-sensitive, so any other spelling falls through to the common gifts branch.
        /// </summary>
        private List<T_MAS_CONFECTIONERY> confectionaryViewList;
        private List<T_MAS_TOYS> toysViewList;
        /// <summary>
        /// Filled only in the Pets branch, from giftShop._petsazureList.
        /// </summary>
        private List<T_MAS_Gifts_pet> petsViewList;
        /// <summary>
        /// Jewellery records are matched on compID and, unlike every other list, without a
        /// contentType condition.
        /// </summary>
        private List<shop_Jewellry> jewellryViewList;
        /// <summary>
        /// Fallback list: any giftShopType not matched by an earlier branch is looked up in
        /// giftShop._commongiftsazureList, with the type string itself as the contentType filter.
        /// </summary>
        private List<T_MAS_GIFTS_COMMON> commongiftsViewList;
        /// <summary>
        /// The sample menu lists are public static, so they outlive this activity instance and are
        /// reachable through the class name. Each chkMenu method replaces only its own list with a
        /// new one after a successful API call; a failed call returns before that assignment, so
        /// the list keeps whatever value it had before.
        /// </summary>
        public static List<T_MAS_Confectionary_SERVICES_MENU> consampleMenuList;
        public static List<T_MAS_FLORISTS_SERVICES_MENU> flosampleMenuList;
        /// <summary>
        /// Filled by jewellerychkMenu; its request sends giftShopType as contype like the other
        /// menu requests, although the jewellery record itself was selected without any type test.
        /// </summary>
        public static List<T_MAS_JEWELLERY_PRODUCT_MENU> jewsampleMenuList;
        public static List<T_MAS_Toys_SERVICES_MENU> toyssampleMenuList;
        public static List<T_MAS_Gifts_pet_SERVICES_MENU> petsampleMenuList;
        public static List<T_MAS_PERFUMES_SERVICES_MENU> perfumesampleMenuList;
        public static List<T_MAS_Phones_SERVICES_MENU> phonesampleMenuList;
        /// <summary>
        /// Filled by commongiftchkMenu, which serves every type that reaches the fallback branch,
        /// so the list's content type depends on the extra that opened this screen.
        /// </summary>
        public static List<T_MAS_GIFTS_PRODUCTS_MENU> commongiftssampleMenuList;
        /// <summary>
        /// The online enquiry dialog created most recently; the SUBMIT handler reads this field to
        /// cancel it after a valid send or to show it again after a failed check, so
        /// builder.Create() must assign it before the dialog is first shown.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// contentID extra as text. Each record's ID is converted with ToString() and compared with
        /// it exactly, so for example an ID of 42 matches "42" but not " 42". The same value is
        /// sent to the menu API, to GeneralServices as restrID and to the reservation row.
        /// </summary>
        string cID;
        /// <summary>
        /// Chooses the OnCreate branch, filters records by contentType, is sent as contype to the
        /// menu API and is stored as ContentHead in the reservation. A missing extra leaves it
        /// null, and no named branch matches null, so control reaches the fallback branch.
        /// </summary>
        string giftShopType;
        /// <summary>
        /// Heading extra; used only as the activity title.
        /// </summary>
        string Heading;
        /// <summary>
        /// Set by whichever chkMenu method runs, true when its freshly built list holds at least
        /// one item, then read once in that same method to decide between attaching the sample
        /// row's touch handler and removing the row.
        /// </summary>
        bool availSampleMenu;
        /// <summary>
        /// Telephone number of the shown record. Only an exactly empty string removes the phone
        /// row; null is not equal to "", so a null number keeps the row and the dial URI becomes
        /// just "tel:".
        /// </summary>
        string phoneNo;
        /// <summary>
        /// Contact email of the shown record; read after the type branch to keep or remove the
        /// online enquiry row, and used as the recipient of an enquiry mail and as ContentEmail of
        /// the reservation.
        /// </summary>
        string dbEmail;
        /// <summary>
        /// Record ID as text, set in every branch from contentID or, for jewellery, from compID.
        /// </summary>
        string dbID;

        /// <summary>
        /// Builds the whole screen in one pass. Order matters here: the layout must be set before
        /// any FindViewById, the extras must be stored before the branch that uses them, and the
        /// progress dialog is shown before the connectivity test so both outcomes can hide it.
        /// Network work started here, such as the chkMenu request and the image and banner loads,
        /// completes after OnCreate has returned.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // initialize azure mobile apps
            CurrentPlatform.Init();
            // Inflates giftShop; every view and row looked up below comes from this layout, so
            // this call must precede all FindViewById calls.
            SetContentView(Resource.Layout.giftShop);

            // The three extras are kept in fields rather than locals because the async chkMenu
            // methods, the touch handlers and the enquiry handler read cID and giftShopType after
            // OnCreate has returned.
            cID = Intent.GetStringExtra("contentID");
            giftShopType = Intent.GetStringExtra("giftShopType");
            Heading = Intent.GetStringExtra("Heading");
            Title = Heading;

            new actionBarHandler(this);

            // Progress dialog with the title and text held by activitySpinner; it covers the
            // synchronous building of one branch, and it is hidden at the branch's end even if
            // that branch's chkMenu request is still running.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // A fresh resumeService is created for each lifecycle callback; this one receives
            // onCreate, and the overrides at the end of the class do the same for pause, stop,
            // resume and back.
            resumeService rs = new resumeService(this);
            rs.onCreate();

            // Everything below depends on isInetPerfect with "connectivity" returning true;
            // otherwise no record is looked up and only showMsgInternet is called. The same ci
            // instance is captured by every share dialog for its "Coming Soon" buttons.
            var ci = new checkInternet();
            if (ci.isInetPerfect(this, "connectivity") == true)
            {
                // Views written by every branch; since exactly one branch runs, each view receives
                // its text once, from the chosen record.
                var txtGSName = FindViewById<TextView>(Resource.Id.txtGiftShopName);
                var txtContentHead = FindViewById<TextView>(Resource.Id.txtGiftsShopHeading);
                var txtGSAddr = FindViewById<TextView>(Resource.Id.txtGiftShopAddr);
                var txtGSTiming = FindViewById<TextView>(Resource.Id.txtGiftShopTiming);
                var txtCompDesc = FindViewById<TextView>(Resource.Id.txtGiftShopFullText);

                // trOnlineEnquiry is kept or removed after the branch depending on dbEmail;
                // trphone (rowMobilePhonePhone) is removed in every branch, and trcompwebsite
                // refers to the same rowGiftSample row that the chkMenu methods handle later.
                var trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.tableOnlineEnqGS);
                var trphone = FindViewById<TableRow>(Resource.Id.rowMobilePhonePhone);
                var trcompwebsite = FindViewById<TableRow>(Resource.Id.rowGiftSample);
                var txtwebsite = FindViewById<TextView>(Resource.Id.txtWebsite);
                var txtbuilding = FindViewById<TextView>(Resource.Id.txtBuilding);
                var txtlocation = FindViewById<TextView>(Resource.Id.txtLocation);
                var txtarea = FindViewById<TextView>(Resource.Id.txtArea);

                //Get screen aspect ratio
                Android.Util.DisplayMetrics dm = this.Resources.DisplayMetrics;
                // Raw pixel size and density drive the layout choices below: density under 1.5
                // together with at least 700 by 950 pixels gives a 400 pixel tall image, any other
                // screen a 200 pixel cap. For example 800x1280 at density 1.0 qualifies, while
                // 1080x1920 at density 3.0 does not.
                int widthInPx = dm.WidthPixels;
                int heightInPx = dm.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;

                // tableGiftShop, the table from which every branch removes the rows that do not
                // apply to the record.
                TableLayout tableGSMain = FindViewById<TableLayout>(Resource.Id.tableGiftShop);

                // Exact, case-sensitive match; "flowers" would not enter this branch and would be
                // treated by the fallback as a common gift type.
                if (giftShopType == "Flowers")
                {
                    // Keeps only records whose contentID in text form equals cID, whose IsVerified
                    // and IsMobClient are both true and whose contentType equals giftShopType; all
                    // four conditions must hold. ToList runs the query once, so later edits to the
                    // cache do not change this result.
                    flowersViewList = (from eo in giftShop._FlowerazureList
                                       where eo.contentID.ToString() == cID && eo.IsVerified == true && eo.IsMobClient == true && eo.contentType == giftShopType.ToString()
                                       select eo).ToList();

                    // Only the first match is shown and any duplicates are ignored. The query must
                    // return at least one record, because indexing an empty list throws
                    // ArgumentOutOfRangeException before any view is filled.
                    T_MAS_FLORISTS tmr = flowersViewList[0];
                    // adBannerHandler supplies the text clean-ups used below: stripADTxt for the
                    // name, stripTags for fields that may carry markup, and castconvert ahead of
                    // stripTags for the opening hours.
                    adBannerHandler abh = new adBannerHandler();
                    txtGSName.Text = abh.stripADTxt(tmr.contentName);
                    // Appends to whatever text the layout gives txtGiftsShopHeading, separated by
                    // one space, so the heading reads as the layout text followed by the cleaned
                    // name.
                    txtContentHead.Text = txtContentHead.Text + " " + txtGSName.Text;
                    txtContentHead.SetTextColor(Constants.telNoBackColor);
                    txtwebsite.SetTextColor(Constants.telNoBackColor);
                    // txtBuilding receives contentArea and txtGiftShopAddr receives
                    // contentLocation; view IDs and field names do not line up one to one, so
                    // check both sides before moving a field.
                    txtbuilding.Text = abh.stripTags(tmr.contentArea);
                    // contentWeb is stored raw, without stripTags, because the view only serves as
                    // an emptiness test below and the value itself is handed to the browser as a
                    // URL.
                    txtlocation.Text = tmr.contentWeb;
                    txtGSAddr.Text = abh.stripTags(tmr.contentLocation);
                    String timings = "";
                    // Hours pass through castconvert first and stripTags second, so the tag
                    // stripping works on castconvert's output rather than on the stored text.
                    timings = abh.castconvert(tmr.contentHours);
                    timings = abh.stripTags(timings);
                    txtGSTiming.Text = timings;
                    txtCompDesc.Text = abh.stripTags(tmr.contentDescription);

                    //image
                    string _imageNameServer = System.IO.Path.GetFileName(tmr.contentImageURL);
                    // Only the file name of contentImageURL is kept and re-rooted under
                    // /images/AppGifts/ on splashActivity.fileServerURL; a stored URL ending in
                    // folder/shop.jpg becomes /images/AppGifts/shop.jpg. A null or empty URL
                    // leaves no file name, the path equals the bare folder, and
                    // appdetailviewicon.png is loaded instead.
                    string serverImgPath = "/images/AppGifts/" + _imageNameServer;
                    var pic = FindViewById<ImageView>(Resource.Id.imgGiftShop);
                    if (serverImgPath != "/images/AppGifts/")
                    {
                        // SetUrlDrawable comes from UrlImageViewHelper and loads the image from
                        // the URL into the view after OnCreate continues.
                        pic.SetUrlDrawable(splashActivity.fileServerURL + serverImgPath);
                    }
                    else if (serverImgPath == "/images/AppGifts/")
                    {
                        //show default image
                        pic.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                    }

                    //ad banner
                    this.showAdBanner(tmr.bannerimage, tmr.bannerlinkURL);

                    // On a qualifying large low-density screen the image gets a fixed 400 pixel
                    // height and the heading text is replaced by the cleaned telephone number,
                    // discarding the name appended above; on other screens only a 200 pixel
                    // maximum height is set and the heading keeps the name.
                    if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                    {
                        pic.LayoutParameters.Height = 400;
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                        txtContentHead.Text = abh.stripTags(tmr.contentTelNo);
                    }
                    else
                    {
                        //set device visual preferences
                        pic.SetMaxHeight(200);
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                    }

                    // The website row survives only when contentWeb has text; an empty or null
                    // value removes it from tableGSMain.
                    var trWebsite = FindViewById<TableRow>(Resource.Id.tableGSWeb);
                    if (txtlocation.Text == "" || txtlocation.Text == null)
                    {
                        tableGSMain.RemoveView(trWebsite);
                    }
                    else
                    {
                        // Once the row is kept, the URL text is cleared so it is not displayed;
                        // the touch handler reads tmr.contentWeb from the captured record, not
                        // from the view.
                        txtlocation.Text = "";
                        // Press feedback: green on Down, transparent on Up, and only Up opens
                        // advtWebBrowser with the URL in the url extra. Any other action, such as
                        // Move, leaves the row as it is.
                        trWebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                                var web = new Intent();
                                web.SetClass(this, typeof(advtWebBrowser));
                                web.AddFlags(ActivityFlags.NewTask);
                                web.PutExtra("url", tmr.contentWeb);
                                StartActivity(web);
                            }
                        };
                    }

                    var trPhone = FindViewById<TableRow>(Resource.Id.tableGSPhone);
                    phoneNo = tmr.contentTelNo;
                    // An exactly empty telephone string removes the phone row; any other value
                    // keeps it with a touch handler.
                    if (phoneNo == "")
                    {
                        tableGSMain.RemoveView(trPhone);
                    }
                    else
                    {
                        // The kept phone row starts in Constants.callBackColor, turns green while
                        // pressed and returns to callBackColor, not transparent, on release.
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trPhone.SetBackgroundColor(Constants.callBackColor);
                                // Builds the tel: URI from the raw contentTelNo, not from the
                                // stripTags version that may be shown in the heading. ACTION_VIEW
                                // on a tel: URI opens the dialer with the number filled in rather
                                // than placing the call.
                                var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                                var intent = new Intent(Intent.ActionView, uri);
                                StartActivity(intent);
                            }
                        };
                    }

                    // The cupid and pop-up shop rows and the rowMobilePhonePhone row are removed;
                    // every one of the eight branches removes these same three rows.
                    TableRow rowCupid = FindViewById<TableRow>(Resource.Id.rowGiftsCupid);
                    TableRow rowPopUp = FindViewById<TableRow>(Resource.Id.rowGiftsPopupShops);
                    tableGSMain.RemoveView(rowCupid);
                    tableGSMain.RemoveView(rowPopUp);
                    tableGSMain.RemoveView(trphone);
                    TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.rowGiftSample);
                    // Starts the sample menu lookup without waiting for it, since flowerchkMenu is
                    // async void; OnCreate carries on at once, and the sample row is given its
                    // handler or removed only when the API answers. The cleaned shop name is
                    // passed on for the services screen.
                    flowerchkMenu(tableGSMain, txtGSName.Text);

                    // dbEmail must be set inside the branch because the enquiry block after the
                    // branch reads it; dbID takes the record's contentID as text.
                    dbEmail = tmr.contentEmail;
                    dbID = Convert.ToString(tmr.contentID);
                    // tableLinksMain is looked up with the same tableGiftShop ID, so it is the
                    // same table as tableGSMain.
                    TableLayout tableLinksMain = FindViewById<TableLayout>(Resource.Id.tableGiftShop);
                    TableRow trLocLinks = FindViewById<TableRow>(Resource.Id.rowGiftsLinkLocation);
                    Button btnGetDirection = FindViewById<Button>(Resource.Id.btnGiftsGetDirection);
                    Button btnDistance = FindViewById<Button>(Resource.Id.btnGiftsDistance);

                    // Each of the two link buttons gets half the screen width minus 15 pixels; on
                    // a 720 pixel wide screen that is 720 / 2 - 15 = 345 pixels.
                    int btnWidth = (widthInPx / 2) - 15;
                    gradientBG g = new gradientBG();
                    // Both buttons share one style: a curved gradient from #e5e5e5 to #d4d4d4
                    // built by gradientBG with its ToPBottom value and 10 as the last argument.
                    btnGetDirection.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.LayoutParameters.Width = btnWidth;
                    btnGetDirection.LayoutParameters.Width = btnWidth;

                    //compute distance between current location and the contact location
                    calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
                    // calculateDistance is given the record's coordinates. An intDistance() result
                    // of 1111 removes the whole location row with both buttons; any other result
                    // puts strDistance() into txtGSDistance. The Click handlers below are attached
                    // in both cases.
                    if (cd.intDistance() == 1111)
                    {
                        tableLinksMain.RemoveView(trLocLinks);
                        // no need to show anything
                    }
                    else
                    {
                        TextView txtDistance = FindViewById<TextView>(Resource.Id.txtGSDistance);
                        txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);

                    }
                    //General distance calculation

                    btnDistance.Click += delegate
                    {
                        //check if map availability
                        if (cd.availMap() == false)
                        {
                            // When availMap() is false an OK alert is shown and nothing else
                            // happens; the OK handler stays empty because a dialog button closes
                            // the alert without any code.
                            AlertDialog.Builder alert1 = new AlertDialog.Builder(this);
                            alert1.SetPositiveButton("OK", (senderAlert, args) =>
                            {
                                //not available
                            });
                            alert1.SetMessage("Sorry! Map currently not available.");
                            alert1.Show();
                        }
                        else
                        {
                            // The map title is read back from txtGiftShopName at click time, so it
                            // is the stripADTxt-cleaned name rather than the raw contentName.
                            var txtTitle = FindViewById<TextView>(Resource.Id.txtGiftShopName);
                            String mapName = txtTitle.Text;
                            // Coordinates and title reach mapView through its static fields, which
                            // are assigned before StartActivity so they hold this record's values
                            // when the map screen starts; another screen opening mapView later
                            // overwrites them.
                            mapView.nlati = tmr.locLat;
                            mapView.nlongi = tmr.locLong;
                            mapView.mapName = mapName;
                            StartActivity(typeof(mapView));
                        }
                    };


                    //Sharing Feature
                    btnGetDirection.Click += delegate
                    {
                        // btnGetDirection opens the share dialog. The dialog is inflated anew on
                        // each click, so its buttons and their handlers belong to that one dialog
                        // and do not pile up across clicks.
                        AlertDialog.Builder alert2 = new AlertDialog.Builder(this);
                        var dialogView = this.LayoutInflater.Inflate(Resource.Layout.shareLayout, null);
                        LinearLayout llMain = dialogView.FindViewById<LinearLayout>(Resource.Id.llEventCalendarLayout);
                        Button btnFb = dialogView.FindViewById<Button>(Resource.Id.btnShareFB);
                        Button btnTwitter = dialogView.FindViewById<Button>(Resource.Id.btnShareTwitter);
                        Button btnEmail = dialogView.FindViewById<Button>(Resource.Id.btnShareEmail);
                        Button btnWhatssApp = dialogView.FindViewById<Button>(Resource.Id.btnShareWhatssApp);

                        //share parameter
                        ImageView imgCheckout = this.FindViewById<ImageView>(Resource.Id.imgCommon);
                        // The shared text is the raw contentName, unlike the map title, which uses
                        // the cleaned name.
                        String nameCheckout = tmr.contentName;

                        //Social media integration
                        shareController sc = new shareController();
                        // Two of the four buttons only pass "Coming Soon" to ci.showMsg; btnEmail
                        // passes the name and the activity's imgCommon view to sc.shareinEmail,
                        // and btnWhatssApp passes the name to sc.shareinWhatssApp.
                        btnFb.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnTwitter.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnEmail.Click += delegate
                        {
                            sc.shareinEmail(this, nameCheckout, imgCheckout);
                        };
                        btnWhatssApp.Click += delegate
                        {
                            sc.shareinWhatssApp(this, nameCheckout);
                        };
                        alert2.SetView(dialogView);
                        alert2.Show();
                        //Social code ends here here
                    };
                    // Hidden only after all synchronous view setup of this branch has finished.
                    _progDialog.Hide();
                }
                else if (giftShopType == "Phones")
                {
                    // Same steps as the Flowers branch, driven by giftShop._phonesazureList and
                    // T_MAS_PHONES; a record must match cID, be verified, be a mobile client and
                    // have contentType Phones.
                    phonesViewList = (from eo in giftShop._phonesazureList
                                      where eo.contentID.ToString() == cID && eo.IsVerified == true && eo.IsMobClient == true && eo.contentType == giftShopType.ToString()
                                      select eo).ToList();

                    // First match only; as in every branch, an empty result makes this indexer
                    // throw before the screen is filled.
                    T_MAS_PHONES tmr = phonesViewList[0];
                    adBannerHandler abh = new adBannerHandler();
                    txtGSName.Text = abh.stripADTxt(tmr.contentName);
                    txtContentHead.Text = txtContentHead.Text + " " + txtGSName.Text;
                    txtContentHead.SetTextColor(Constants.telNoBackColor);
                    txtwebsite.SetTextColor(Constants.telNoBackColor);
                    txtbuilding.Text = abh.stripTags(tmr.contentArea);
                    txtlocation.Text = tmr.contentWeb;
                    txtGSAddr.Text = abh.stripTags(tmr.contentLocation);
                    String timings = "";
                    timings = abh.castconvert(tmr.contentHours);
                    timings = abh.stripTags(timings);
                    txtGSTiming.Text = timings;
                    txtCompDesc.Text = abh.stripTags(tmr.contentDescription);

                    //image
                    string _imageNameServer = System.IO.Path.GetFileName(tmr.contentImageURL);
                    // Image path is rebuilt as in the Flowers branch: file name only, placed under
                    // /images/AppGifts/, with appdetailviewicon.png when no file name is left.
                    string serverImgPath = "/images/AppGifts/" + _imageNameServer;
                    var pic = FindViewById<ImageView>(Resource.Id.imgGiftShop);
                    if (serverImgPath != "/images/AppGifts/")
                    {
                        pic.SetUrlDrawable(splashActivity.fileServerURL + serverImgPath);
                    }
                    else if (serverImgPath == "/images/AppGifts/")
                    {
                        //show default image
                        pic.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                    }

                    //ad banner
                    this.showAdBanner(tmr.bannerimage, tmr.bannerlinkURL);

                    // Same 400 versus 200 pixel rule; a 768x1024 screen at density 1.0 qualifies,
                    // so it shows the telephone number in the heading instead of the name.
                    if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                    {
                        pic.LayoutParameters.Height = 400;
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                        txtContentHead.Text = abh.stripTags(tmr.contentTelNo);
                    }
                    else
                    {
                        //set device visual preferences
                        pic.SetMaxHeight(200);
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                    }

                    var trWebsite = FindViewById<TableRow>(Resource.Id.tableGSWeb);
                    // The website row is removed when contentWeb is empty or null; otherwise it
                    // opens advtWebBrowser with contentWeb on release.
                    if (txtlocation.Text == "" || txtlocation.Text == null)
                    {
                        tableGSMain.RemoveView(trWebsite);
                    }
                    else
                    {
                        txtlocation.Text = "";
                        trWebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                                var web = new Intent();
                                web.SetClass(this, typeof(advtWebBrowser));
                                web.AddFlags(ActivityFlags.NewTask);
                                web.PutExtra("url", tmr.contentWeb);
                                StartActivity(web);
                            }
                        };
                    }

                    var trPhone = FindViewById<TableRow>(Resource.Id.tableGSPhone);
                    phoneNo = tmr.contentTelNo;
                    // Only an exactly empty phone string removes the row; any other value keeps a
                    // row that dials tel: plus contentTelNo.
                    if (phoneNo == "")
                    {
                        tableGSMain.RemoveView(trPhone);
                    }
                    else
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trPhone.SetBackgroundColor(Constants.callBackColor);
                                var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                                var intent = new Intent(Intent.ActionView, uri);
                                StartActivity(intent);
                            }
                        };
                    }

                    TableRow rowCupid = FindViewById<TableRow>(Resource.Id.rowGiftsCupid);
                    TableRow rowPopUp = FindViewById<TableRow>(Resource.Id.rowGiftsPopupShops);
                    tableGSMain.RemoveView(rowCupid);
                    tableGSMain.RemoveView(rowPopUp);
                    tableGSMain.RemoveView(trphone);
                    TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.rowGiftSample);
                    // phoneschkMenu fills phonesampleMenuList and, when it has items, makes the
                    // sample row open GeneralServices with eoType Phones.
                    phoneschkMenu(tableGSMain, txtGSName.Text);

                    dbEmail = tmr.contentEmail;
                    dbID = Convert.ToString(tmr.contentID);
                    TableLayout tableLinksMain = FindViewById<TableLayout>(Resource.Id.tableGiftShop);
                    TableRow trLocLinks = FindViewById<TableRow>(Resource.Id.rowGiftsLinkLocation);
                    Button btnGetDirection = FindViewById<Button>(Resource.Id.btnGiftsGetDirection);
                    Button btnDistance = FindViewById<Button>(Resource.Id.btnGiftsDistance);

                    // On a 1080 pixel wide screen each button is 1080 / 2 - 15 = 525 pixels wide.
                    int btnWidth = (widthInPx / 2) - 15;
                    gradientBG g = new gradientBG();
                    btnGetDirection.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.LayoutParameters.Width = btnWidth;
                    btnGetDirection.LayoutParameters.Width = btnWidth;

                    //compute distance between current location and the contact location
                    calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
                    // The distance text or the removal of the location row follows the same 1111
                    // test as in the Flowers branch.
                    if (cd.intDistance() == 1111)
                    {
                        tableLinksMain.RemoveView(trLocLinks);
                        // no need to show anything
                    }
                    else
                    {
                        TextView txtDistance = FindViewById<TextView>(Resource.Id.txtGSDistance);
                        txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);

                    }
                    //General distance calculation


                    btnDistance.Click += delegate
                    {
                        //check if map availability
                        if (cd.availMap() == false)
                        {
                            AlertDialog.Builder alert1 = new AlertDialog.Builder(this);
                            alert1.SetPositiveButton("OK", (senderAlert, args) =>
                            {
                                //not available
                            });
                            alert1.SetMessage("Sorry! Map currently not available.");
                            alert1.Show();
                        }
                        else
                        {
                            // Title from the cleaned name in txtGiftShopName, coordinates from the
                            // phone record, passed through mapView's static fields.
                            var txtTitle = FindViewById<TextView>(Resource.Id.txtGiftShopName);
                            String mapName = txtTitle.Text;
                            mapView.nlati = tmr.locLat;
                            mapView.nlongi = tmr.locLong;
                            mapView.mapName = mapName;
                            StartActivity(typeof(mapView));
                        }
                    };


                    //Sharing Feature
                    btnGetDirection.Click += delegate
                    {
                        // Share dialog built fresh per click, with the raw contentName as the
                        // shared text.
                        AlertDialog.Builder alert2 = new AlertDialog.Builder(this);
                        var dialogView = this.LayoutInflater.Inflate(Resource.Layout.shareLayout, null);
                        LinearLayout llMain = dialogView.FindViewById<LinearLayout>(Resource.Id.llEventCalendarLayout);
                        Button btnFb = dialogView.FindViewById<Button>(Resource.Id.btnShareFB);
                        Button btnTwitter = dialogView.FindViewById<Button>(Resource.Id.btnShareTwitter);
                        Button btnEmail = dialogView.FindViewById<Button>(Resource.Id.btnShareEmail);
                        Button btnWhatssApp = dialogView.FindViewById<Button>(Resource.Id.btnShareWhatssApp);

                        //share parameter
                        ImageView imgCheckout = this.FindViewById<ImageView>(Resource.Id.imgCommon);
                        String nameCheckout = tmr.contentName;

                        //Social media integration
                        shareController sc = new shareController();
                        btnFb.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnTwitter.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnEmail.Click += delegate
                        {
                            sc.shareinEmail(this, nameCheckout, imgCheckout);
                        };
                        btnWhatssApp.Click += delegate
                        {
                            sc.shareinWhatssApp(this, nameCheckout);
                        };
                        alert2.SetView(dialogView);
                        alert2.Show();
                        //Social code ends here here
                    };
                    // Progress dialog hidden at the end of the Phones branch.
                    _progDialog.Hide();
                }
                else if (giftShopType == "Perfumes" || giftShopType == "COSMETICS")
                {
                    // One branch serves both Perfumes and COSMETICS from the same cache; the
                    // contentType filter uses the extra as received, so a COSMETICS request finds
                    // only records typed COSMETICS.
                    perfumesViewList = (from eo in giftShop._perfumesazureList
                                        where eo.contentID.ToString() == cID && eo.IsVerified == true && eo.IsMobClient == true && eo.contentType == giftShopType.ToString()
                                        select eo).ToList();

                    // The first matching perfume or cosmetics record supplies every field shown
                    // below.
                    T_MAS_PERFUMES tmr = perfumesViewList[0];
                    adBannerHandler abh = new adBannerHandler();
                    txtGSName.Text = abh.stripADTxt(tmr.contentName);
                    txtContentHead.Text = txtContentHead.Text + " " + txtGSName.Text;
                    txtContentHead.SetTextColor(Constants.telNoBackColor);
                    txtwebsite.SetTextColor(Constants.telNoBackColor);
                    txtbuilding.Text = abh.stripTags(tmr.contentArea);
                    txtlocation.Text = tmr.contentWeb;
                    txtGSAddr.Text = abh.stripTags(tmr.contentLocation);
                    String timings = "";
                    timings = abh.castconvert(tmr.contentHours);
                    timings = abh.stripTags(timings);
                    txtGSTiming.Text = timings;
                    txtCompDesc.Text = abh.stripTags(tmr.contentDescription);

                    //image
                    string _imageNameServer = System.IO.Path.GetFileName(tmr.contentImageURL);
                    string serverImgPath = "/images/AppGifts/" + _imageNameServer;
                    var pic = FindViewById<ImageView>(Resource.Id.imgGiftShop);
                    if (serverImgPath != "/images/AppGifts/")
                    {
                        pic.SetUrlDrawable(splashActivity.fileServerURL + serverImgPath);
                    }
                    else if (serverImgPath == "/images/AppGifts/")
                    {
                        //show default image
                        pic.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                    }

                    //ad banner
                    this.showAdBanner(tmr.bannerimage, tmr.bannerlinkURL);

                    if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                    {
                        pic.LayoutParameters.Height = 400;
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                        // On a qualifying screen the heading becomes the cleaned telephone number,
                        // replacing the name appended earlier.
                        txtContentHead.Text = abh.stripTags(tmr.contentTelNo);
                    }
                    else
                    {
                        //set device visual preferences
                        pic.SetMaxHeight(200);
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                    }

                    var trWebsite = FindViewById<TableRow>(Resource.Id.tableGSWeb);
                    if (txtlocation.Text == "" || txtlocation.Text == null)
                    {
                        // Website row removed when contentWeb is empty or null.
                        tableGSMain.RemoveView(trWebsite);
                    }
                    else
                    {
                        txtlocation.Text = "";
                        trWebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                                var web = new Intent();
                                web.SetClass(this, typeof(advtWebBrowser));
                                web.AddFlags(ActivityFlags.NewTask);
                                web.PutExtra("url", tmr.contentWeb);
                                StartActivity(web);
                            }
                        };
                    }

                    var trPhone = FindViewById<TableRow>(Resource.Id.tableGSPhone);
                    phoneNo = tmr.contentTelNo;
                    // Phone row removed only for an exactly empty contentTelNo.
                    if (phoneNo == "")
                    {
                        tableGSMain.RemoveView(trPhone);
                    }
                    else
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trPhone.SetBackgroundColor(Constants.callBackColor);
                                var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                                var intent = new Intent(Intent.ActionView, uri);
                                StartActivity(intent);
                            }
                        };
                    }

                    TableRow rowCupid = FindViewById<TableRow>(Resource.Id.rowGiftsCupid);
                    TableRow rowPopUp = FindViewById<TableRow>(Resource.Id.rowGiftsPopupShops);
                    tableGSMain.RemoveView(rowCupid);
                    tableGSMain.RemoveView(rowPopUp);
                    tableGSMain.RemoveView(trphone);
                    TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.rowGiftSample);
                    // perfumeschkMenu forwards giftShopType itself as eoType, so GeneralServices
                    // receives Perfumes or COSMETICS exactly as this screen did.
                    perfumeschkMenu(tableGSMain, txtGSName.Text);

                    dbEmail = tmr.contentEmail;
                    dbID = Convert.ToString(tmr.contentID);
                    TableLayout tableLinksMain = FindViewById<TableLayout>(Resource.Id.tableGiftShop);
                    TableRow trLocLinks = FindViewById<TableRow>(Resource.Id.rowGiftsLinkLocation);
                    Button btnGetDirection = FindViewById<Button>(Resource.Id.btnGiftsGetDirection);
                    Button btnDistance = FindViewById<Button>(Resource.Id.btnGiftsDistance);

                    // On a 600 pixel wide screen each button is 600 / 2 - 15 = 285 pixels wide.
                    int btnWidth = (widthInPx / 2) - 15;
                    gradientBG g = new gradientBG();
                    btnGetDirection.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.LayoutParameters.Width = btnWidth;
                    btnGetDirection.LayoutParameters.Width = btnWidth;

                    //compute distance between current location and the contact location
                    calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
                    // A 1111 result removes the location row with both buttons; the handlers below
                    // are still attached to the detached buttons.
                    if (cd.intDistance() == 1111)
                    {
                        tableLinksMain.RemoveView(trLocLinks);
                        // no need to show anything
                    }
                    else
                    {
                        TextView txtDistance = FindViewById<TextView>(Resource.Id.txtGSDistance);
                        txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);

                    }
                    //General distance calculation

                    btnDistance.Click += delegate
                    {
                        //check if map availability
                        if (cd.availMap() == false)
                        {
                            AlertDialog.Builder alert1 = new AlertDialog.Builder(this);
                            alert1.SetPositiveButton("OK", (senderAlert, args) =>
                            {
                                //not available
                            });
                            alert1.SetMessage("Sorry! Map currently not available.");
                            alert1.Show();
                        }
                        else
                        {
                            var txtTitle = FindViewById<TextView>(Resource.Id.txtGiftShopName);
                            String mapName = txtTitle.Text;
                            mapView.nlati = tmr.locLat;
                            mapView.nlongi = tmr.locLong;
                            mapView.mapName = mapName;
                            // Map opens only when availMap() is true, with this record's
                            // coordinates and the cleaned name.
                            StartActivity(typeof(mapView));
                        }
                    };


                    //Sharing Feature
                    btnGetDirection.Click += delegate
                    {
                        AlertDialog.Builder alert2 = new AlertDialog.Builder(this);
                        var dialogView = this.LayoutInflater.Inflate(Resource.Layout.shareLayout, null);
                        LinearLayout llMain = dialogView.FindViewById<LinearLayout>(Resource.Id.llEventCalendarLayout);
                        Button btnFb = dialogView.FindViewById<Button>(Resource.Id.btnShareFB);
                        Button btnTwitter = dialogView.FindViewById<Button>(Resource.Id.btnShareTwitter);
                        Button btnEmail = dialogView.FindViewById<Button>(Resource.Id.btnShareEmail);
                        Button btnWhatssApp = dialogView.FindViewById<Button>(Resource.Id.btnShareWhatssApp);

                        //share parameter
                        ImageView imgCheckout = this.FindViewById<ImageView>(Resource.Id.imgCommon);
                        // Share text is the raw contentName of the perfume or cosmetics record.
                        String nameCheckout = tmr.contentName;

                        //Social media integration
                        shareController sc = new shareController();
                        btnFb.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnTwitter.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnEmail.Click += delegate
                        {
                            sc.shareinEmail(this, nameCheckout, imgCheckout);
                        };
                        btnWhatssApp.Click += delegate
                        {
                            sc.shareinWhatssApp(this, nameCheckout);
                        };
                        alert2.SetView(dialogView);
                        alert2.Show();
                        //Social code ends here here
                    };
                    // Progress dialog hidden at the end of the Perfumes and COSMETICS branch.
                    _progDialog.Hide();
                }
                else if (giftShopType == "Confectionary")
                {
                    // Confectionary records come from giftShop._confectioneryazureList and must
                    // have contentType Confectionary, spelled as in the extra.
                    confectionaryViewList = (from eo in giftShop._confectioneryazureList
                                             where eo.contentID.ToString() == cID && eo.IsVerified == true && eo.IsMobClient == true && eo.contentType == giftShopType.ToString()
                                             select eo).ToList();

                    // First matching T_MAS_CONFECTIONERY record; an empty match makes the indexer
                    // throw.
                    T_MAS_CONFECTIONERY tmr = confectionaryViewList[0];
                    adBannerHandler abh = new adBannerHandler();
                    txtGSName.Text = abh.stripADTxt(tmr.contentName);
                    txtContentHead.Text = txtContentHead.Text + " " + txtGSName.Text;
                    txtContentHead.SetTextColor(Constants.telNoBackColor);
                    txtwebsite.SetTextColor(Constants.telNoBackColor);
                    txtbuilding.Text = abh.stripTags(tmr.contentArea);
                    txtlocation.Text = tmr.contentWeb;
                    txtGSAddr.Text = abh.stripTags(tmr.contentLocation);
                    String timings = "";
                    timings = abh.castconvert(tmr.contentHours);
                    timings = abh.stripTags(timings);
                    txtGSTiming.Text = timings;
                    txtCompDesc.Text = abh.stripTags(tmr.contentDescription);

                    //image
                    string _imageNameServer = System.IO.Path.GetFileName(tmr.contentImageURL);
                    string serverImgPath = "/images/AppGifts/" + _imageNameServer;
                    var pic = FindViewById<ImageView>(Resource.Id.imgGiftShop);
                    if (serverImgPath != "/images/AppGifts/")
                    {
                        pic.SetUrlDrawable(splashActivity.fileServerURL + serverImgPath);
                    }
                    else if (serverImgPath == "/images/AppGifts/")
                    {
                        //show default image
                        pic.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                    }

                    //ad banner
                    this.showAdBanner(tmr.bannerimage, tmr.bannerlinkURL);

                    if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                    {
                        pic.LayoutParameters.Height = 400;
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                        // On a qualifying screen the heading is replaced by the cleaned telephone
                        // number.
                        txtContentHead.Text = abh.stripTags(tmr.contentTelNo);
                    }
                    else
                    {
                        //set device visual preferences
                        pic.SetMaxHeight(200);
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                    }

                    var trWebsite = FindViewById<TableRow>(Resource.Id.tableGSWeb);
                    if (txtlocation.Text == "" || txtlocation.Text == null)
                    {
                        // Website row kept only when contentWeb has text.
                        tableGSMain.RemoveView(trWebsite);
                    }
                    else
                    {
                        txtlocation.Text = "";
                        trWebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                                var web = new Intent();
                                web.SetClass(this, typeof(advtWebBrowser));
                                web.AddFlags(ActivityFlags.NewTask);
                                web.PutExtra("url", tmr.contentWeb);
                                StartActivity(web);
                            }
                        };
                    }

                    var trPhone = FindViewById<TableRow>(Resource.Id.tableGSPhone);
                    phoneNo = tmr.contentTelNo;
                    // Phone row removed only for an exactly empty number.
                    if (phoneNo == "")
                    {
                        tableGSMain.RemoveView(trPhone);
                    }
                    else
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trPhone.SetBackgroundColor(Constants.callBackColor);
                                var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                                var intent = new Intent(Intent.ActionView, uri);
                                StartActivity(intent);
                            }
                        };
                    }

                    TableRow rowCupid = FindViewById<TableRow>(Resource.Id.rowGiftsCupid);
                    TableRow rowPopUp = FindViewById<TableRow>(Resource.Id.rowGiftsPopupShops);
                    tableGSMain.RemoveView(rowCupid);
                    tableGSMain.RemoveView(rowPopUp);
                    tableGSMain.RemoveView(trphone);
                    TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.rowGiftSample);
                    // conchkMenu fills consampleMenuList and, when it has items, opens
                    // GeneralServices with eoType Confectionary.
                    conchkMenu(tableGSMain, txtGSName.Text);

                    dbEmail = tmr.contentEmail;
                    dbID = Convert.ToString(tmr.contentID);
                    TableLayout tableLinksMain = FindViewById<TableLayout>(Resource.Id.tableGiftShop);
                    TableRow trLocLinks = FindViewById<TableRow>(Resource.Id.rowGiftsLinkLocation);
                    Button btnGetDirection = FindViewById<Button>(Resource.Id.btnGiftsGetDirection);
                    Button btnDistance = FindViewById<Button>(Resource.Id.btnGiftsDistance);

                    // On a 480 pixel wide screen each button is 480 / 2 - 15 = 225 pixels wide.
                    int btnWidth = (widthInPx / 2) - 15;
                    gradientBG g = new gradientBG();
                    btnGetDirection.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.LayoutParameters.Width = btnWidth;
                    btnGetDirection.LayoutParameters.Width = btnWidth;

                    //compute distance between current location and the contact location
                    calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
                    // Same 1111 test decides between showing the distance text and removing the
                    // location row.
                    if (cd.intDistance() == 1111)
                    {
                        tableLinksMain.RemoveView(trLocLinks);
                        // no need to show anything
                    }
                    else
                    {
                        TextView txtDistance = FindViewById<TextView>(Resource.Id.txtGSDistance);
                        txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);

                    }
                    //General distance calculation

                    btnDistance.Click += delegate
                    {
                        //check if map availability
                        if (cd.availMap() == false)
                        {
                            AlertDialog.Builder alert1 = new AlertDialog.Builder(this);
                            alert1.SetPositiveButton("OK", (senderAlert, args) =>
                            {
                                //not available
                            });
                            alert1.SetMessage("Sorry! Map currently not available.");
                            alert1.Show();
                        }
                        else
                        {
                            var txtTitle = FindViewById<TextView>(Resource.Id.txtGiftShopName);
                            String mapName = txtTitle.Text;
                            mapView.nlati = tmr.locLat;
                            mapView.nlongi = tmr.locLong;
                            mapView.mapName = mapName;
                            // Map activity started after mapView's static coordinates and title
                            // are set.
                            StartActivity(typeof(mapView));
                        }
                    };


                    //Sharing Feature
                    btnGetDirection.Click += delegate
                    {
                        AlertDialog.Builder alert2 = new AlertDialog.Builder(this);
                        var dialogView = this.LayoutInflater.Inflate(Resource.Layout.shareLayout, null);
                        LinearLayout llMain = dialogView.FindViewById<LinearLayout>(Resource.Id.llEventCalendarLayout);
                        Button btnFb = dialogView.FindViewById<Button>(Resource.Id.btnShareFB);
                        Button btnTwitter = dialogView.FindViewById<Button>(Resource.Id.btnShareTwitter);
                        Button btnEmail = dialogView.FindViewById<Button>(Resource.Id.btnShareEmail);
                        Button btnWhatssApp = dialogView.FindViewById<Button>(Resource.Id.btnShareWhatssApp);

                        //share parameter
                        ImageView imgCheckout = this.FindViewById<ImageView>(Resource.Id.imgCommon);
                        // Share text is the raw contentName of the confectionary record.
                        String nameCheckout = tmr.contentName;

                        //Social media integration
                        shareController sc = new shareController();
                        btnFb.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnTwitter.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnEmail.Click += delegate
                        {
                            sc.shareinEmail(this, nameCheckout, imgCheckout);
                        };
                        btnWhatssApp.Click += delegate
                        {
                            sc.shareinWhatssApp(this, nameCheckout);
                        };
                        alert2.SetView(dialogView);
                        alert2.Show();
                        //Social code ends here here
                    };
                    // Progress dialog hidden at the end of the Confectionary branch.
                    _progDialog.Hide();
                }
                else if (giftShopType == "Toys")
                {
                    // Toys records come from giftShop._toysazureList and must have contentType
                    // Toys.
                    toysViewList = (from eo in giftShop._toysazureList
                                    where eo.contentID.ToString() == cID && eo.IsVerified == true && eo.IsMobClient == true && eo.contentType == giftShopType.ToString()
                                    select eo).ToList();

                    // First matching T_MAS_TOYS record supplies every field shown below.
                    T_MAS_TOYS tmr = toysViewList[0];
                    adBannerHandler abh = new adBannerHandler();
                    txtGSName.Text = abh.stripADTxt(tmr.contentName);
                    txtContentHead.Text = txtContentHead.Text + " " + txtGSName.Text;
                    txtContentHead.SetTextColor(Constants.telNoBackColor);
                    txtwebsite.SetTextColor(Constants.telNoBackColor);
                    txtbuilding.Text = abh.stripTags(tmr.contentArea);
                    txtlocation.Text = tmr.contentWeb;
                    txtGSAddr.Text = abh.stripTags(tmr.contentLocation);
                    String timings = "";
                    timings = abh.castconvert(tmr.contentHours);
                    timings = abh.stripTags(timings);
                    txtGSTiming.Text = timings;
                    txtCompDesc.Text = abh.stripTags(tmr.contentDescription);

                    //image
                    string _imageNameServer = System.IO.Path.GetFileName(tmr.contentImageURL);
                    string serverImgPath = "/images/AppGifts/" + _imageNameServer;
                    var pic = FindViewById<ImageView>(Resource.Id.imgGiftShop);
                    if (serverImgPath != "/images/AppGifts/")
                    {
                        pic.SetUrlDrawable(splashActivity.fileServerURL + serverImgPath);
                    }
                    else if (serverImgPath == "/images/AppGifts/")
                    {
                        //show default image
                        pic.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                    }

                    //ad banner
                    this.showAdBanner(tmr.bannerimage, tmr.bannerlinkURL);

                    if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                    {
                        pic.LayoutParameters.Height = 400;
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                        // On a qualifying screen the heading shows the cleaned telephone number.
                        txtContentHead.Text = abh.stripTags(tmr.contentTelNo);
                    }
                    else
                    {
                        //set device visual preferences
                        pic.SetMaxHeight(200);
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                    }

                    var trWebsite = FindViewById<TableRow>(Resource.Id.tableGSWeb);
                    if (txtlocation.Text == "" || txtlocation.Text == null)
                    {
                        // Website row removed when contentWeb is empty or null.
                        tableGSMain.RemoveView(trWebsite);
                    }
                    else
                    {
                        txtlocation.Text = "";
                        trWebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                                var web = new Intent();
                                web.SetClass(this, typeof(advtWebBrowser));
                                web.AddFlags(ActivityFlags.NewTask);
                                web.PutExtra("url", tmr.contentWeb);
                                StartActivity(web);
                            }
                        };
                    }

                    var trPhone = FindViewById<TableRow>(Resource.Id.tableGSPhone);
                    phoneNo = tmr.contentTelNo;
                    // Phone row removed only for an exactly empty number.
                    if (phoneNo == "")
                    {
                        tableGSMain.RemoveView(trPhone);
                    }
                    else
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trPhone.SetBackgroundColor(Constants.callBackColor);
                                var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                                var intent = new Intent(Intent.ActionView, uri);
                                StartActivity(intent);
                            }
                        };
                    }

                    TableRow rowCupid = FindViewById<TableRow>(Resource.Id.rowGiftsCupid);
                    TableRow rowPopUp = FindViewById<TableRow>(Resource.Id.rowGiftsPopupShops);
                    tableGSMain.RemoveView(rowCupid);
                    tableGSMain.RemoveView(rowPopUp);
                    tableGSMain.RemoveView(trphone);
                    TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.rowGiftSample);
                    // toyschkMenu fills toyssampleMenuList and, when it has items, opens
                    // GeneralServices with eoType Toys.
                    toyschkMenu(tableGSMain, txtGSName.Text);

                    dbEmail = tmr.contentEmail;
                    dbID = Convert.ToString(tmr.contentID);
                    TableLayout tableLinksMain = FindViewById<TableLayout>(Resource.Id.tableGiftShop);
                    TableRow trLocLinks = FindViewById<TableRow>(Resource.Id.rowGiftsLinkLocation);
                    Button btnGetDirection = FindViewById<Button>(Resource.Id.btnGiftsGetDirection);
                    Button btnDistance = FindViewById<Button>(Resource.Id.btnGiftsDistance);

                    // On a 1440 pixel wide screen each button is 1440 / 2 - 15 = 705 pixels wide.
                    int btnWidth = (widthInPx / 2) - 15;
                    gradientBG g = new gradientBG();
                    btnGetDirection.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.LayoutParameters.Width = btnWidth;
                    btnGetDirection.LayoutParameters.Width = btnWidth;

                    //compute distance between current location and the contact location
                    calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
                    // Same 1111 test for the toy record's coordinates.
                    if (cd.intDistance() == 1111)
                    {
                        tableLinksMain.RemoveView(trLocLinks);
                        // no need to show anything
                    }
                    else
                    {
                        TextView txtDistance = FindViewById<TextView>(Resource.Id.txtGSDistance);
                        txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);

                    }
                    //General distance calculation

                    btnDistance.Click += delegate
                    {
                        //check if map availability
                        if (cd.availMap() == false)
                        {
                            AlertDialog.Builder alert1 = new AlertDialog.Builder(this);
                            alert1.SetPositiveButton("OK", (senderAlert, args) =>
                            {
                                //not available
                            });
                            alert1.SetMessage("Sorry! Map currently not available.");
                            alert1.Show();
                        }
                        else
                        {
                            var txtTitle = FindViewById<TextView>(Resource.Id.txtGiftShopName);
                            String mapName = txtTitle.Text;
                            mapView.nlati = tmr.locLat;
                            mapView.nlongi = tmr.locLong;
                            mapView.mapName = mapName;
                            // Map activity started after mapView's static fields are set from the
                            // toy record.
                            StartActivity(typeof(mapView));
                        }
                    };


                    //Sharing Feature
                    btnGetDirection.Click += delegate
                    {
                        AlertDialog.Builder alert2 = new AlertDialog.Builder(this);
                        var dialogView = this.LayoutInflater.Inflate(Resource.Layout.shareLayout, null);
                        LinearLayout llMain = dialogView.FindViewById<LinearLayout>(Resource.Id.llEventCalendarLayout);
                        Button btnFb = dialogView.FindViewById<Button>(Resource.Id.btnShareFB);
                        Button btnTwitter = dialogView.FindViewById<Button>(Resource.Id.btnShareTwitter);
                        Button btnEmail = dialogView.FindViewById<Button>(Resource.Id.btnShareEmail);
                        Button btnWhatssApp = dialogView.FindViewById<Button>(Resource.Id.btnShareWhatssApp);

                        //share parameter
                        ImageView imgCheckout = this.FindViewById<ImageView>(Resource.Id.imgCommon);
                        // Share text is the raw contentName of the toy record.
                        String nameCheckout = tmr.contentName;

                        //Social media integration
                        shareController sc = new shareController();
                        btnFb.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnTwitter.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnEmail.Click += delegate
                        {
                            sc.shareinEmail(this, nameCheckout, imgCheckout);
                        };
                        btnWhatssApp.Click += delegate
                        {
                            sc.shareinWhatssApp(this, nameCheckout);
                        };
                        alert2.SetView(dialogView);
                        alert2.Show();
                        //Social code ends here here
                    };
                    // Progress dialog hidden at the end of the Toys branch.
                    _progDialog.Hide();
                }
                else if (giftShopType == "Pets")
                {
                    // Pet records come from giftShop._petsazureList and must have contentType
                    // Pets.
                    petsViewList = (from eo in giftShop._petsazureList
                                    where eo.contentID.ToString() == cID && eo.IsVerified == true && eo.IsMobClient == true && eo.contentType == giftShopType.ToString()
                                    select eo).ToList();

                    // First matching T_MAS_Gifts_pet record supplies every field shown below.
                    T_MAS_Gifts_pet tmr = petsViewList[0];
                    adBannerHandler abh = new adBannerHandler();
                    txtGSName.Text = abh.stripADTxt(tmr.contentName);
                    txtContentHead.Text = txtContentHead.Text + " " + txtGSName.Text;
                    txtContentHead.SetTextColor(Constants.telNoBackColor);
                    txtwebsite.SetTextColor(Constants.telNoBackColor);
                    txtbuilding.Text = abh.stripTags(tmr.contentArea);
                    txtlocation.Text = tmr.contentWeb;
                    txtGSAddr.Text = abh.stripTags(tmr.contentLocation);
                    String timings = "";
                    timings = abh.castconvert(tmr.contentHours);
                    timings = abh.stripTags(timings);
                    txtGSTiming.Text = timings;
                    txtCompDesc.Text = abh.stripTags(tmr.contentDescription);

                    //image
                    string _imageNameServer = System.IO.Path.GetFileName(tmr.contentImageURL);
                    string serverImgPath = "/images/AppGifts/" + _imageNameServer;
                    var pic = FindViewById<ImageView>(Resource.Id.imgGiftShop);
                    if (serverImgPath != "/images/AppGifts/")
                    {
                        pic.SetUrlDrawable(splashActivity.fileServerURL + serverImgPath);
                    }
                    else if (serverImgPath == "/images/AppGifts/")
                    {
                        //show default image
                        pic.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                    }

                    //ad banner
                    this.showAdBanner(tmr.bannerimage, tmr.bannerlinkURL);

                    if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                    {
                        pic.LayoutParameters.Height = 400;
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                        // On a qualifying screen the heading shows the cleaned telephone number.
                        txtContentHead.Text = abh.stripTags(tmr.contentTelNo);
                    }
                    else
                    {
                        //set device visual preferences
                        pic.SetMaxHeight(200);
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                    }

                    var trWebsite = FindViewById<TableRow>(Resource.Id.tableGSWeb);
                    if (txtlocation.Text == "" || txtlocation.Text == null)
                    {
                        // Website row removed when contentWeb is empty or null.
                        tableGSMain.RemoveView(trWebsite);
                    }
                    else
                    {
                        txtlocation.Text = "";
                        trWebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                                var web = new Intent();
                                web.SetClass(this, typeof(advtWebBrowser));
                                web.AddFlags(ActivityFlags.NewTask);
                                web.PutExtra("url", tmr.contentWeb);
                                StartActivity(web);
                            }
                        };
                    }

                    var trPhone = FindViewById<TableRow>(Resource.Id.tableGSPhone);
                    phoneNo = tmr.contentTelNo;
                    // Phone row removed only for an exactly empty number.
                    if (phoneNo == "")
                    {
                        tableGSMain.RemoveView(trPhone);
                    }
                    else
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trPhone.SetBackgroundColor(Constants.callBackColor);
                                var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                                var intent = new Intent(Intent.ActionView, uri);
                                StartActivity(intent);
                            }
                        };
                    }

                    TableRow rowCupid = FindViewById<TableRow>(Resource.Id.rowGiftsCupid);
                    TableRow rowPopUp = FindViewById<TableRow>(Resource.Id.rowGiftsPopupShops);
                    tableGSMain.RemoveView(rowCupid);
                    tableGSMain.RemoveView(rowPopUp);
                    tableGSMain.RemoveView(trphone);
                    TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.rowGiftSample);
                    // petschkMenu fills petsampleMenuList and, when it has items, opens
                    // GeneralServices with eoType Pets.
                    petschkMenu(tableGSMain, txtGSName.Text);

                    dbEmail = tmr.contentEmail;
                    dbID = Convert.ToString(tmr.contentID);
                    TableLayout tableLinksMain = FindViewById<TableLayout>(Resource.Id.tableGiftShop);
                    TableRow trLocLinks = FindViewById<TableRow>(Resource.Id.rowGiftsLinkLocation);
                    Button btnGetDirection = FindViewById<Button>(Resource.Id.btnGiftsGetDirection);
                    Button btnDistance = FindViewById<Button>(Resource.Id.btnGiftsDistance);

                    int btnWidth = (widthInPx / 2) - 15;
                    gradientBG g = new gradientBG();
                    btnGetDirection.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.LayoutParameters.Width = btnWidth;
                    btnGetDirection.LayoutParameters.Width = btnWidth;

                    //compute distance between current location and the contact location
                    calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
                    // Same 1111 test for the pet record's coordinates.
                    if (cd.intDistance() == 1111)
                    {
                        tableLinksMain.RemoveView(trLocLinks);
                        // no need to show anything
                    }
                    else
                    {
                        TextView txtDistance = FindViewById<TextView>(Resource.Id.txtGSDistance);
                        txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);

                    }
                    //General distance calculation

                    btnDistance.Click += delegate
                    {
                        //check if map availability
                        if (cd.availMap() == false)
                        {
                            AlertDialog.Builder alert1 = new AlertDialog.Builder(this);
                            alert1.SetPositiveButton("OK", (senderAlert, args) =>
                            {
                                //not available
                            });
                            alert1.SetMessage("Sorry! Map currently not available.");
                            alert1.Show();
                        }
                        else
                        {
                            var txtTitle = FindViewById<TextView>(Resource.Id.txtGiftShopName);
                            String mapName = txtTitle.Text;
                            mapView.nlati = tmr.locLat;
                            mapView.nlongi = tmr.locLong;
                            mapView.mapName = mapName;
                            // Map activity started after mapView's static fields are set from the
                            // pet record.
                            StartActivity(typeof(mapView));
                        }
                    };


                    //Sharing Feature
                    btnGetDirection.Click += delegate
                    {
                        AlertDialog.Builder alert2 = new AlertDialog.Builder(this);
                        var dialogView = this.LayoutInflater.Inflate(Resource.Layout.shareLayout, null);
                        LinearLayout llMain = dialogView.FindViewById<LinearLayout>(Resource.Id.llEventCalendarLayout);
                        Button btnFb = dialogView.FindViewById<Button>(Resource.Id.btnShareFB);
                        Button btnTwitter = dialogView.FindViewById<Button>(Resource.Id.btnShareTwitter);
                        Button btnEmail = dialogView.FindViewById<Button>(Resource.Id.btnShareEmail);
                        Button btnWhatssApp = dialogView.FindViewById<Button>(Resource.Id.btnShareWhatssApp);

                        //share parameter
                        ImageView imgCheckout = this.FindViewById<ImageView>(Resource.Id.imgCommon);
                        // Share text is the raw contentName of the pet record.
                        String nameCheckout = tmr.contentName;

                        //Social media integration
                        shareController sc = new shareController();
                        btnFb.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnTwitter.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnEmail.Click += delegate
                        {
                            sc.shareinEmail(this, nameCheckout, imgCheckout);
                        };
                        btnWhatssApp.Click += delegate
                        {
                            sc.shareinWhatssApp(this, nameCheckout);
                        };
                        alert2.SetView(dialogView);
                        alert2.Show();
                        //Social code ends here here
                    };
                    // Progress dialog hidden at the end of the Pets branch.
                    _progDialog.Hide();
                }
                else if (giftShopType == "Jewellery")
                {
                    // Jewellery records are matched on compID in text form plus the verified and
                    // mobile-client flags; there is no contentType condition, so any jewellery
                    // record with that ID qualifies.
                    jewellryViewList = (from eo in giftShop._jewelleryazureList
                                        where eo.compID.ToString() == cID && eo.IsVerified == true && eo.IsMobClient == true
                                        select eo).ToList();

                    // shop_Jewellry uses its own field names; the lines below map
                    // shopJewelleryTitle, shoparea, contentweb, Location, hours and
                    // shopDescription onto the same views the other branches fill.
                    shop_Jewellry tmr = jewellryViewList[0];
                    adBannerHandler abh = new adBannerHandler();
                    // The name shown and used as map title is stripADTxt applied to
                    // shopJewelleryTitle.
                    txtGSName.Text = abh.stripADTxt(tmr.shopJewelleryTitle);
                    txtContentHead.Text = txtContentHead.Text + " " + txtGSName.Text;
                    txtContentHead.SetTextColor(Constants.telNoBackColor);
                    txtwebsite.SetTextColor(Constants.telNoBackColor);
                    // shoparea goes to txtBuilding and Location to txtGiftShopAddr, mirroring
                    // contentArea and contentLocation in the other branches.
                    txtbuilding.Text = abh.stripTags(tmr.shoparea);
                    txtlocation.Text = tmr.contentweb;
                    txtGSAddr.Text = abh.stripTags(tmr.Location);
                    String timings = "";
                    // Hours come from the hours field, again through castconvert before stripTags.
                    timings = abh.castconvert(tmr.hours);
                    timings = abh.stripTags(timings);
                    txtGSTiming.Text = timings;
                    txtCompDesc.Text = abh.stripTags(tmr.shopDescription);

                    //image
                    string _imageNameServer = System.IO.Path.GetFileName(tmr.shopJewelleryLogo);
                    // The logo path comes from shopJewelleryLogo and is rebuilt under
                    // /images/AppGifts/ like the other images; the banner is taken from adimage
                    // and bannerLinkURL.
                    string serverImgPath = "/images/AppGifts/" + _imageNameServer;
                    var pic = FindViewById<ImageView>(Resource.Id.imgGiftShop);
                    if (serverImgPath != "/images/AppGifts/")
                    {
                        pic.SetUrlDrawable(splashActivity.fileServerURL + serverImgPath);
                    }
                    else if (serverImgPath == "/images/AppGifts/")
                    {
                        //show default image
                        pic.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                    }

                    //ad banner
                    this.showAdBanner(tmr.adimage, tmr.bannerLinkURL);

                    if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                    {
                        pic.LayoutParameters.Height = 400;
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                        // On a qualifying screen the heading shows the cleaned shopJewelleyTel
                        // value.
                        txtContentHead.Text = abh.stripTags(tmr.shopJewelleyTel);
                    }
                    else
                    {
                        //set device visual preferences
                        pic.SetMaxHeight(200);
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                    }

                    var trWebsite = FindViewById<TableRow>(Resource.Id.tableGSWeb);
                    if (txtlocation.Text == "" || txtlocation.Text == null)
                    {
                        // Website row removed when contentweb is empty or null; otherwise it opens
                        // contentweb in advtWebBrowser.
                        tableGSMain.RemoveView(trWebsite);
                    }
                    else
                    {
                        txtlocation.Text = "";
                        trWebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                                var web = new Intent();
                                web.SetClass(this, typeof(advtWebBrowser));
                                web.AddFlags(ActivityFlags.NewTask);
                                web.PutExtra("url", tmr.contentweb);
                                StartActivity(web);
                            }
                        };
                    }

                    var trPhone = FindViewById<TableRow>(Resource.Id.tableGSPhone);
                    // phoneNo comes from shopJewelleyTel; only an exactly empty string removes the
                    // phone row, and the dial URI uses the raw value.
                    phoneNo = tmr.shopJewelleyTel;
                    if (phoneNo == "")
                    {
                        tableGSMain.RemoveView(trPhone);
                    }
                    else
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trPhone.SetBackgroundColor(Constants.callBackColor);
                                var uri = Android.Net.Uri.Parse("tel:" + tmr.shopJewelleyTel);
                                var intent = new Intent(Intent.ActionView, uri);
                                StartActivity(intent);
                            }
                        };
                    }

                    TableRow rowCupid = FindViewById<TableRow>(Resource.Id.rowGiftsCupid);
                    TableRow rowPopUp = FindViewById<TableRow>(Resource.Id.rowGiftsPopupShops);
                    tableGSMain.RemoveView(rowCupid);
                    tableGSMain.RemoveView(rowPopUp);
                    tableGSMain.RemoveView(trphone);
                    TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.rowGiftSample);
                    // jewellerychkMenu fills jewsampleMenuList and, when it has items, opens
                    // GeneralServices with eoType Jewellery.
                    jewellerychkMenu(tableGSMain, txtGSName.Text);

                    dbEmail = tmr.contentEmail;
                    // dbID is taken from compID, the same field used to match the record.
                    dbID = Convert.ToString(tmr.compID);
                    TableLayout tableLinksMain = FindViewById<TableLayout>(Resource.Id.tableGiftShop);
                    TableRow trLocLinks = FindViewById<TableRow>(Resource.Id.rowGiftsLinkLocation);
                    Button btnGetDirection = FindViewById<Button>(Resource.Id.btnGiftsGetDirection);
                    Button btnDistance = FindViewById<Button>(Resource.Id.btnGiftsDistance);

                    int btnWidth = (widthInPx / 2) - 15;
                    gradientBG g = new gradientBG();
                    btnGetDirection.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.LayoutParameters.Width = btnWidth;
                    btnGetDirection.LayoutParameters.Width = btnWidth;

                    //compute distance between current location and the contact location
                    calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
                    // Same 1111 test for the jewellery record's coordinates.
                    if (cd.intDistance() == 1111)
                    {
                        tableLinksMain.RemoveView(trLocLinks);
                        // no need to show anything
                    }
                    else
                    {
                        TextView txtDistance = FindViewById<TextView>(Resource.Id.txtGSDistance);
                        txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);

                    }
                    //General distance calculation

                    btnDistance.Click += delegate
                    {
                        //check if map availability
                        if (cd.availMap() == false)
                        {
                            AlertDialog.Builder alert1 = new AlertDialog.Builder(this);
                            alert1.SetPositiveButton("OK", (senderAlert, args) =>
                            {
                                //not available
                            });
                            alert1.SetMessage("Sorry! Map currently not available.");
                            alert1.Show();
                        }
                        else
                        {
                            var txtTitle = FindViewById<TextView>(Resource.Id.txtGiftShopName);
                            String mapName = txtTitle.Text;
                            mapView.nlati = tmr.locLat;
                            mapView.nlongi = tmr.locLong;
                            mapView.mapName = mapName;
                            StartActivity(typeof(mapView));
                        }
                    };


                    //Sharing Feature
                    btnGetDirection.Click += delegate
                    {
                        AlertDialog.Builder alert2 = new AlertDialog.Builder(this);
                        var dialogView = this.LayoutInflater.Inflate(Resource.Layout.shareLayout, null);
                        LinearLayout llMain = dialogView.FindViewById<LinearLayout>(Resource.Id.llEventCalendarLayout);
                        Button btnFb = dialogView.FindViewById<Button>(Resource.Id.btnShareFB);
                        Button btnTwitter = dialogView.FindViewById<Button>(Resource.Id.btnShareTwitter);
                        Button btnEmail = dialogView.FindViewById<Button>(Resource.Id.btnShareEmail);
                        Button btnWhatssApp = dialogView.FindViewById<Button>(Resource.Id.btnShareWhatssApp);

                        //share parameter
                        ImageView imgCheckout = this.FindViewById<ImageView>(Resource.Id.imgCommon);
                        // Share text is the raw shopJewelleryTitle.
                        String nameCheckout = tmr.shopJewelleryTitle;

                        //Social media integration
                        shareController sc = new shareController();
                        btnFb.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnTwitter.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnEmail.Click += delegate
                        {
                            sc.shareinEmail(this, nameCheckout, imgCheckout);
                        };
                        btnWhatssApp.Click += delegate
                        {
                            sc.shareinWhatssApp(this, nameCheckout);
                        };
                        alert2.SetView(dialogView);
                        alert2.Show();
                        //Social code ends here here
                    };
                    // Progress dialog hidden at the end of the Jewellery branch.
                    _progDialog.Hide();
                }
                else
                {
                    // Fallback for every other giftShopType: records come from
                    // giftShop._commongiftsazureList and must carry that exact type as
                    // contentType, so one cache serves any number of type strings.
                    commongiftsViewList = (from eo in giftShop._commongiftsazureList
                                           where eo.contentID.ToString() == cID && eo.IsVerified == true && eo.IsMobClient == true && eo.contentType == giftShopType.ToString()
                                           select eo).ToList();

                    // First matching T_MAS_GIFTS_COMMON record; an unknown type with no records
                    // makes the indexer throw.
                    T_MAS_GIFTS_COMMON tmr = commongiftsViewList[0];
                    adBannerHandler abh = new adBannerHandler();
                    txtGSName.Text = abh.stripADTxt(tmr.contentName);
                    txtContentHead.Text = txtContentHead.Text + " " + txtGSName.Text;
                    txtContentHead.SetTextColor(Constants.telNoBackColor);
                    txtwebsite.SetTextColor(Constants.telNoBackColor);
                    txtbuilding.Text = abh.stripTags(tmr.contentArea);
                    txtlocation.Text = tmr.contentWeb;
                    txtGSAddr.Text = abh.stripTags(tmr.contentLocation);
                    String timings = "";
                    timings = abh.castconvert(tmr.contentHours);
                    timings = abh.stripTags(timings);
                    txtGSTiming.Text = timings;
                    txtCompDesc.Text = abh.stripTags(tmr.contentDescription);

                    //image
                    string _imageNameServer = System.IO.Path.GetFileName(tmr.contentImageURL);
                    string serverImgPath = "/images/AppGifts/" + _imageNameServer;
                    var pic = FindViewById<ImageView>(Resource.Id.imgGiftShop);
                    if (serverImgPath != "/images/AppGifts/")
                    {
                        pic.SetUrlDrawable(splashActivity.fileServerURL + serverImgPath);
                    }
                    else if (serverImgPath == "/images/AppGifts/")
                    {
                        //show default image
                        pic.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                    }

                    //ad banner
                    this.showAdBanner(tmr.bannerimage, tmr.bannerlinkURL);

                    if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                    {
                        pic.LayoutParameters.Height = 400;
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                        // On a qualifying screen the heading shows the cleaned telephone number.
                        txtContentHead.Text = abh.stripTags(tmr.contentTelNo);
                    }
                    else
                    {
                        //set device visual preferences
                        pic.SetMaxHeight(200);
                        pic.SetScaleType(ImageView.ScaleType.CenterCrop);
                    }

                    var trWebsite = FindViewById<TableRow>(Resource.Id.tableGSWeb);
                    if (txtlocation.Text == "" || txtlocation.Text == null)
                    {
                        // Website row removed when contentWeb is empty or null.
                        tableGSMain.RemoveView(trWebsite);
                    }
                    else
                    {
                        txtlocation.Text = "";
                        trWebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trWebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                                var web = new Intent();
                                web.SetClass(this, typeof(advtWebBrowser));
                                web.AddFlags(ActivityFlags.NewTask);
                                web.PutExtra("url", tmr.contentWeb);
                                StartActivity(web);
                            }
                        };
                    }

                    var trPhone = FindViewById<TableRow>(Resource.Id.tableGSPhone);
                    phoneNo = tmr.contentTelNo;
                    // Phone row removed only for an exactly empty number.
                    if (phoneNo == "")
                    {
                        tableGSMain.RemoveView(trPhone);
                    }
                    else
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trPhone.SetBackgroundColor(Constants.callBackColor);
                                var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
                                var intent = new Intent(Intent.ActionView, uri);
                                StartActivity(intent);
                            }
                        };
                    }

                    TableRow rowCupid = FindViewById<TableRow>(Resource.Id.rowGiftsCupid);
                    TableRow rowPopUp = FindViewById<TableRow>(Resource.Id.rowGiftsPopupShops);
                    tableGSMain.RemoveView(rowCupid);
                    tableGSMain.RemoveView(rowPopUp);
                    tableGSMain.RemoveView(trphone);
                    TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.rowGiftSample);
                    // commongiftchkMenu fills commongiftssampleMenuList and forwards giftShopType
                    // itself as eoType to GeneralServices.
                    commongiftchkMenu(tableGSMain, txtGSName.Text);

                    dbEmail = tmr.contentEmail;
                    dbID = Convert.ToString(tmr.contentID);
                    TableLayout tableLinksMain = FindViewById<TableLayout>(Resource.Id.tableGiftShop);
                    TableRow trLocLinks = FindViewById<TableRow>(Resource.Id.rowGiftsLinkLocation);
                    Button btnGetDirection = FindViewById<Button>(Resource.Id.btnGiftsGetDirection);
                    Button btnDistance = FindViewById<Button>(Resource.Id.btnGiftsDistance);

                    // Same width rule as the other branches: half the screen width minus 15 pixels
                    // per button.
                    int btnWidth = (widthInPx / 2) - 15;
                    gradientBG g = new gradientBG();
                    btnGetDirection.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.SetBackgroundDrawable(g.getGradienBGCurved("#e5e5e5", "#d4d4d4", g.ToPBottom, 10));
                    btnDistance.LayoutParameters.Width = btnWidth;
                    btnGetDirection.LayoutParameters.Width = btnWidth;

                    //compute distance between current location and the contact location
                    calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
                    // Same 1111 test for the common gift record's coordinates.
                    if (cd.intDistance() == 1111)
                    {
                        tableLinksMain.RemoveView(trLocLinks);
                        // no need to show anything
                    }
                    else
                    {
                        TextView txtDistance = FindViewById<TextView>(Resource.Id.txtGSDistance);
                        txtDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);

                    }
                    //General distance calculation

                    btnDistance.Click += delegate
                    {
                        //check if map availability
                        if (cd.availMap() == false)
                        {
                            AlertDialog.Builder alert1 = new AlertDialog.Builder(this);
                            alert1.SetPositiveButton("OK", (senderAlert, args) =>
                            {
                                //not available
                            });
                            alert1.SetMessage("Sorry! Map currently not available.");
                            alert1.Show();
                        }
                        else
                        {
                            var txtTitle = FindViewById<TextView>(Resource.Id.txtGiftShopName);
                            String mapName = txtTitle.Text;
                            mapView.nlati = tmr.locLat;
                            mapView.nlongi = tmr.locLong;
                            mapView.mapName = mapName;
                            StartActivity(typeof(mapView));
                        }
                    };


                    //Sharing Feature
                    btnGetDirection.Click += delegate
                    {
                        AlertDialog.Builder alert2 = new AlertDialog.Builder(this);
                        var dialogView = this.LayoutInflater.Inflate(Resource.Layout.shareLayout, null);
                        LinearLayout llMain = dialogView.FindViewById<LinearLayout>(Resource.Id.llEventCalendarLayout);
                        Button btnFb = dialogView.FindViewById<Button>(Resource.Id.btnShareFB);
                        Button btnTwitter = dialogView.FindViewById<Button>(Resource.Id.btnShareTwitter);
                        Button btnEmail = dialogView.FindViewById<Button>(Resource.Id.btnShareEmail);
                        Button btnWhatssApp = dialogView.FindViewById<Button>(Resource.Id.btnShareWhatssApp);

                        //share parameter
                        ImageView imgCheckout = this.FindViewById<ImageView>(Resource.Id.imgCommon);
                        // Share text is the raw contentName of the common gift record.
                        String nameCheckout = tmr.contentName;

                        //Social media integration
                        shareController sc = new shareController();
                        btnFb.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnTwitter.Click += delegate
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnEmail.Click += delegate
                        {
                            sc.shareinEmail(this, nameCheckout, imgCheckout);
                        };
                        btnWhatssApp.Click += delegate
                        {
                            sc.shareinWhatssApp(this, nameCheckout);
                        };
                        alert2.SetView(dialogView);
                        alert2.Show();
                        //Social code ends here here
                    };
                    // Progress dialog hidden at the end of the fallback branch.
                    _progDialog.Hide();
                }

                // Runs after whichever branch executed and reads the dbEmail it set. Only an
                // exactly empty string removes the enquiry row; a null email is not equal to ""
                // and keeps it.
                if (dbEmail != "")
                {
                    // Each release on the enquiry row builds a new dialog with new views, spinners
                    // and validation flags; the row is yellow while pressed and transparent after
                    // release.
                    trOnlineEnquiry.Touch += delegate(object sender, View.TouchEventArgs e)
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);

                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            // The enquiry form comes from emailAsyncClass's partner layout
                            // emailAlertDialog and is placed in the dialog with SetView below.
                            var dialogView = this.LayoutInflater.Inflate(Resource.Layout.emailAlertDialog, null);

                            LinearLayout el = dialogView.FindViewById<LinearLayout>(Resource.Id.emailLayout);

                            // The form width is 80 percent of the screen width, computed with
                            // integer division first: 720 gives 720 / 100 = 7, times 80 is 560,
                            // plus 0.5 truncates to 560; 1080 gives 10 times 80, so 800.
                            int wit = (int)(((widthInPx / 100) * 80) + 0.5f);
                            el.LayoutParameters.Width = wit;

                            EditText txtFirstName = dialogView.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtPhone = dialogView.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = dialogView.FindViewById<EditText>(Resource.Id.txtEmail);
                            Spinner ddlday = dialogView.FindViewById<Spinner>(Resource.Id.ddlOLRDay);
                            EditText txtcomments = dialogView.FindViewById<EditText>(Resource.Id.txtComments);
                            Spinner ddlTime = dialogView.FindViewById<Spinner>(Resource.Id.ddlOLRTo);



                            // Twenty-seven half-hour slots from 08:00 AM to 09:00 PM; the chosen
                            // string goes verbatim into the mail body and the reservation's
                            // resTime.
                            String[] CustomerType_list_array1 = {"08:00 AM", "08:30 AM", "09:00 AM", 
                                                                    "09:30 AM", "10:00 AM", "10:30 AM",
                                                                    "11:00 AM", "11:30 AM", "12:00 PM",
                                                                    "12:30 PM", "01:00 PM", "01:30PM",
                                                                    "02:00 PM", "02:30 PM", "03:00 PM",
                                                                    "03:30 PM", "04:00 PM", "04:30 PM",
                                                                    "05:00 PM", "05:30 PM", "06:00 PM",
                                                                    "06:30 PM", "07:00 PM", "07:30 PM",
                                                                    "08:00 PM", "08:30 PM", "09:00 PM"};

                            // The adapter binds the slot array with the platform's
                            // SimpleSpinnerItem layout; Prompt sets the spinner's title text.
                            var adapter1 = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, CustomerType_list_array1);

                            ddlTime.Adapter = adapter1;
                            ddlTime.Prompt = "Time";

                            // Seven day names, Sunday first; the chosen name goes verbatim into
                            // the mail and the reservation's resDate.
                            String[] day_list = {"Sunday",
                                                            "Monday",
                                                            "Tuesday",
                                                            "Wednesday",
                                                            "Thursday",
                                                            "Friday",
                                                            "Saturday"};

                            var ddlDayAdapter = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, day_list);

                            ddlday.Adapter = ddlDayAdapter;
                            ddlday.Prompt = "Day";

                            // Flags start false and are captured by the SUBMIT lambda; the name
                            // and phone checks only ever set their flag to true, while the email
                            // check sets its flag in both outcomes.
                            bool validFirstName = false, validPhone = false, validEmail = false;


                            // Runs when SUBMIT is tapped; the platform closes the dialog after a
                            // positive-button click, which is why the failure path below shows it
                            // again.
                            builder.SetPositiveButton("SUBMIT", (senderAlert, args) =>
                            {
                                // Builds the HTML mail body as a table with Name, Email, Phone,
                                // Time, Day and Comments rows. Each user value passes through
                                // WebUtility.HtmlEncode first, so a name typed as A<b> is written
                                // as A&lt;b&gt; and appears as text. The body is built before
                                // validation and used only when every check passes.
                                String comments = "<table cellpadding='0' cellspacing='5' border='0'><tr><td colspan='2' align='left'></td></tr><tr><td colspan='2' align='left'>Gifts & Flowers Enquiry through dalteren.com.</td></tr><tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtFirstName.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtEmail.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtPhone.Text) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(ddlTime.SelectedItem.ToString()) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(ddlday.SelectedItem.ToString()) + "</td></tr><tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + System.Net.WebUtility.HtmlEncode(txtcomments.Text) + "</td></tr></table>";
                                //gift and flowers
                                String chkInputErr = "";
                                // Name and phone only need non-empty text; any characters count,
                                // so a single space passes.
                                if (txtFirstName.Text.Length != 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    chkInputErr += "Name is required\r\n";
                                }

                                if (txtPhone.Text.Length != 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    chkInputErr += "Phone is required\r\n";
                                }

                                if (txtEmail.Text.Length != 0)
                                {
                                    Regex r = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                    Match m = r.Match(txtEmail.Text);
                                    if (m.Success != true)
                                    {
                                        validEmail = false;
                                        chkInputErr += "Invalid Email Address\r\n";
                                    }
                                    else
                                    {
                                        validEmail = true;
                                    }

                                }
                                else
                                {
                                    chkInputErr += "Email is required\r\n";
                                }

                                // All three flags must be true. The mail goes to dbEmail with the
                                // subject Enquiry from plus the name, and emailAsyncClass also
                                // receives the Sent! and Sending.. texts, the customer's email and
                                // name and the shop name.
                                if (validFirstName && validPhone && validEmail)
                                {
                                    new emailAsyncClass(this, dbEmail, "Enquiry from " + txtFirstName.Text, comments, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtGSName.Text, "", "");

                                    // Records the same enquiry with Gifts & Flowers as pptyType;
                                    // insertReservation is async void, so the next line runs
                                    // before the insert has finished.
                                    insertReservation("Gifts & Flowers", giftShopType, cID, txtGSName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text, ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());
                                    // Closes the enquiry dialog once the mail and the insert have
                                    // been started.
                                    dialog.Cancel();
                                }
                                else
                                {
                                    // On failure an alert lists every missing or invalid field
                                    // followed by Unable to send.; the enquiry dialog is shown
                                    // again at once and again from the alert's OK, so the typed
                                    // values stay for correction.
                                    new AlertDialog.Builder(this).SetPositiveButton("OK", (senderAlert, args2) =>
                                    {
                                        dialog.Show();
                                        //not available
                                    }).SetMessage(chkInputErr + "\r\nUnable to send.").Show();
                                    dialog.Show();
                                }

                            });
                            // Empty CANCEL handler: the negative button closes the dialog by
                            // itself and nothing is sent or stored.
                            builder.SetNegativeButton("CANCEL", (senderAlert, args) =>
                            {

                            });
                            builder.SetTitle("ONLINE ENQUIRY");
                            builder.SetView(dialogView);
                            // Create() fills the dialog field that the SUBMIT lambda reads; the
                            // lambda can only run after Show, so the field is always assigned by
                            // then.
                            dialog = builder.Create();
                            dialog.Show();
                        }
                    };
                }
                else
                {
                    // With an exactly empty dbEmail there is no recipient, so the enquiry row is
                    // removed from the table.
                    tableGSMain.RemoveView(trOnlineEnquiry);
                }
            }
            else
            {
                // No connection: no record is read, the progress dialog is hidden and
                // showMsgInternet is called; every row keeps its layout default.
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Writes one General_RESERVATION row through splashActivity.MobileService. Mapping:
        /// pptyType is the section label, ContentHead the gift type, ContentID the cID, ContentName
        /// the shop name, ContentEmail the shop email, then the customer's name, email and phone,
        /// with the chosen day as resDate and the time as resTime. As async void it cannot be
        /// awaited by the caller.
        /// </summary>
        private async void insertReservation(String pptyType, String ContentHead, String restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime)
        {
            GeneralReservation.General_RESERVATION resTable = new GeneralReservation.General_RESERVATION { pptyType = pptyType, ContentHead = ContentHead, ContentID = restid, ContentName = restName, ContentEmail = restEmail, cusFirstName = cusFirstName, cusEmail = cusEmail, cusPhone = cusPhone, resDate = resDate, resTime = resTime };
            try
            {
                // Awaiting inside the try is what lets the catch below see a failed insert; the
                // exception is only written to the console and the user gets no message.
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(resTable);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Loads the record's banner image into imgBanner using the same /images/AppGifts/ path
        /// rule as the shop image, sizes it with the same screen rule, hides the banner area when
        /// there is no file name, and makes a non-empty link open advtWebBrowser.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            //Ad banner
            string _imageurl = System.IO.Path.GetFileName(bannerPath);
            // A banner path ending in promo/ad.png becomes /images/AppGifts/ad.png; a null or
            // empty path leaves the bare folder and takes the hide branch.
            string serverImgurl = "/images/AppGifts/" + _imageurl;
            var banner = FindViewById<ImageView>(Resource.Id.imgBanner);
            if (serverImgurl != "/images/AppGifts/")
            {
                banner.SetUrlDrawable(splashActivity.fileServerURL + serverImgurl);

                Android.Util.DisplayMetrics dm = this.Resources.DisplayMetrics;
                int widthInPxbanner = dm.WidthPixels;
                int heightInPxbanner = dm.HeightPixels;
                float displayDensitybanner = this.Resources.DisplayMetrics.Density;

                // Same screen test as OnCreate: density under 1.5 and at least 700 by 950 pixels
                // gives a 400 pixel banner, any other screen a 200 pixel cap.
                if (displayDensitybanner < 1.5 && widthInPxbanner >= 700 && heightInPxbanner >= 950)
                {
                    banner.LayoutParameters.Height = 400;
                    banner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    //set device visual preferences
                    banner.SetMaxHeight(200);
                    banner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (serverImgurl == "/images/AppGifts/")
            {
                //hide Ad banner
                banner.LayoutParameters.Height = 0;
                // Hiding sets zero heights on the banner and its tableRow12 container instead of
                // removing them, so both views stay in the layout.
                View bannerLayout = FindViewById(Resource.Id.tableRow12);
                bannerLayout.LayoutParameters.Height = 0;
            }

            //if user has provided link
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                // The click handler is attached whenever a link exists, whether or not a banner
                // image was found; it opens advtWebBrowser with the link in the url extra.
                banner.Click += (sender, e) =>
                {
                    var web = new Intent();
                    web.SetClass(this, typeof(advtWebBrowser));
                    web.AddFlags(ActivityFlags.NewTask);
                    web.PutExtra("url", bannerLinkURL);
                    StartActivity(web);
                };
            }
            //ends Ad Banner View
        }

        /// <summary>
        /// Asks generalservicesapi for the flower shop's sample menu, copies the reply into
        /// flosampleMenuList and then wires or removes the sample row. Being async void, it returns
        /// to OnCreate at the first await and finishes on its own; a failed call exits before the
        /// row is touched, leaving it visible without a touch handler.
        /// </summary>
        private async void flowerchkMenu(TableLayout tl, string restrName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("section", "Gifts");
            parameters.Add("contentid", cID);
            // Only this variant doubles single quotes in contype, so a type such as Mother's Day
            // would be sent as Mother''s Day; it is called only with Flowers, which has no quote,
            // so the value sent is unchanged.
            parameters.Add("contype", giftShopType.Replace("'", "''"));

            // Every chkMenu method reads the reply as T_MAS_FURNITURES_MENU_JSON items and copies
            // them field by field into its own menu type.
            IEnumerable<T_MAS_FURNITURES_MENU_JSON> items;
            try
            {
                // POST call to the generalservicesapi custom API with section Gifts, the content
                // ID and the type; the reply is deserialized into the item sequence.
                items = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                // Any failure of the call is written to the console and the method returns, so
                // flosampleMenuList keeps its previous value and availSampleMenu is not changed.
                Console.WriteLine(ex.ToString());
                return;
            }
            // A new list replaces the static one only after the call succeeded.
            flosampleMenuList = new List<T_MAS_FLORISTS_SERVICES_MENU>();
            for (int i = 0; i < items.Count(); i++)
            {
                try
                {
                    // restrID becomes contentid, contype becomes contentType and each menu field
                    // becomes the matching service field, for example menuPrice into servicePrice;
                    // priority keeps its name.
                    T_MAS_FLORISTS_SERVICES_MENU ssm = new T_MAS_FLORISTS_SERVICES_MENU();
                    ssm.ID = items.ElementAt(i).ID;
                    ssm.contentid = items.ElementAt(i).restrID;
                    ssm.contentType = items.ElementAt(i).contype;
                    ssm.serviceTitle = items.ElementAt(i).menuTitle;
                    ssm.serviceName = items.ElementAt(i).menuName;
                    ssm.servicePrice = items.ElementAt(i).menuPrice;
                    ssm.priority = items.ElementAt(i).priority;
                    ssm.serviceDesc = items.ElementAt(i).menuDesc;
                    ssm.serviceSecDesc = items.ElementAt(i).menuSecDesc;
                    ssm.serviceType = items.ElementAt(i).menuType;
                    ssm.serviceTypePriority = items.ElementAt(i).menuTypePriority;
                    ssm.serviceitempriority = items.ElementAt(i).menuItemPriority;
                    flosampleMenuList.Add(ssm);
                }
                catch
                {
                    // An exception while copying an item ends the loop but keeps the items already
                    // added; with five items where the third fails, the list holds two and the
                    // sample row is still shown.
                    break;
                }
            }

            // At least one copied item counts as an available sample menu.
            if (flosampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            // Looked up after the await; the continuation of an async method started on the UI
            // thread resumes there, so changing views here is allowed.
            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.rowGiftSample);
            if (availSampleMenu == true)
            {
                // Yellow while pressed; on release the row turns transparent, a loadingAsyncClass
                // with Loading.. is executed, and GeneralServices starts with the shop ID, the
                // cleaned name, eoType Flowers and eoSubType Gifts.
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        var services = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        services.SetClass(this, typeof(GeneralServices));
                        services.AddFlags(ActivityFlags.NewTask);
                        services.PutExtra("restrID", cID);
                        services.PutExtra("restrName", restrName);
                        services.PutExtra("eoType", "Flowers");
                        services.PutExtra("eoSubType", "Gifts");
                        StartActivity(services);
                    }
                };
            }
            else
            {
                // An empty menu removes the sample row from the table passed in, which is
                // tableGSMain.
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Same request and copy steps as flowerchkMenu for the Phones type, filling
        /// phonesampleMenuList; contype is sent unchanged, and the sample row is looked up before
        /// the count check rather than after.
        /// </summary>
        private async void phoneschkMenu(TableLayout tl, string restrName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("section", "Gifts");
            parameters.Add("contentid", cID);
            // giftShopType is Phones whenever this method runs, so the API is asked for that
            // content type.
            parameters.Add("contype", giftShopType);

            IEnumerable<T_MAS_FURNITURES_MENU_JSON> items;
            try
            {
                items = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }
            // Replaces the static phones list only after a successful call; a failed call has
            // already returned.
            phonesampleMenuList = new List<T_MAS_Phones_SERVICES_MENU>();
            for (int i = 0; i < items.Count(); i++)
            {
                try
                {
                    T_MAS_Phones_SERVICES_MENU ssm = new T_MAS_Phones_SERVICES_MENU();
                    ssm.ID = items.ElementAt(i).ID;
                    ssm.contentid = items.ElementAt(i).restrID;
                    ssm.contentType = items.ElementAt(i).contype;
                    ssm.serviceTitle = items.ElementAt(i).menuTitle;
                    ssm.serviceName = items.ElementAt(i).menuName;
                    ssm.servicePrice = items.ElementAt(i).menuPrice;
                    ssm.priority = items.ElementAt(i).priority;
                    ssm.serviceDesc = items.ElementAt(i).menuDesc;
                    ssm.serviceSecDesc = items.ElementAt(i).menuSecDesc;
                    ssm.serviceType = items.ElementAt(i).menuType;
                    ssm.serviceTypePriority = items.ElementAt(i).menuTypePriority;
                    ssm.serviceitempriority = items.ElementAt(i).menuItemPriority;
                    phonesampleMenuList.Add(ssm);
                }
                catch
                {
                    // A failing item stops the copy, keeping the items before it.
                    break;
                }
            }

            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.rowGiftSample);
            View rowLinksP2 = this.FindViewById<View>(Resource.Id.rowAllGiftsList2);

            // Any copied item makes the sample row active.
            if (phonesampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            if (availSampleMenu == true)
            {
                // Yellow while pressed; release starts the loading task and opens GeneralServices
                // for this shop.
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        var services = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        services.SetClass(this, typeof(GeneralServices));
                        services.AddFlags(ActivityFlags.NewTask);
                        services.PutExtra("restrID", cID);
                        services.PutExtra("restrName", restrName);
                        // eoType is the literal Phones, matching the branch that called this
                        // method.
                        services.PutExtra("eoType", "Phones");
                        services.PutExtra("eoSubType", "Gifts");
                        StartActivity(services);
                    }
                };
            }
            else
            {
                // No items: the sample row is removed from tableGSMain.
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Sample menu lookup for the Perfumes and COSMETICS branch; same request, copy and row
        /// handling as the other chkMenu methods, filling perfumesampleMenuList.
        /// </summary>
        private async void perfumeschkMenu(TableLayout tl, string restrName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("section", "Gifts");
            parameters.Add("contentid", cID);
            // contype is whichever of Perfumes or COSMETICS opened the screen, so the two types
            // get separate menus.
            parameters.Add("contype", giftShopType);

            IEnumerable<T_MAS_FURNITURES_MENU_JSON> items;
            try
            {
                items = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }
            // New list assigned only after the API call succeeded.
            perfumesampleMenuList = new List<T_MAS_PERFUMES_SERVICES_MENU>();
            for (int i = 0; i < items.Count(); i++)
            {
                try
                {
                    T_MAS_PERFUMES_SERVICES_MENU ssm = new T_MAS_PERFUMES_SERVICES_MENU();
                    ssm.ID = items.ElementAt(i).ID;
                    ssm.contentid = items.ElementAt(i).restrID;
                    ssm.contentType = items.ElementAt(i).contype;
                    ssm.serviceTitle = items.ElementAt(i).menuTitle;
                    ssm.serviceName = items.ElementAt(i).menuName;
                    ssm.servicePrice = items.ElementAt(i).menuPrice;
                    ssm.priority = items.ElementAt(i).priority;
                    ssm.serviceDesc = items.ElementAt(i).menuDesc;
                    ssm.serviceSecDesc = items.ElementAt(i).menuSecDesc;
                    ssm.serviceType = items.ElementAt(i).menuType;
                    ssm.serviceTypePriority = items.ElementAt(i).menuTypePriority;
                    ssm.serviceitempriority = items.ElementAt(i).menuItemPriority;
                    perfumesampleMenuList.Add(ssm);
                }
                catch
                {
                    // The first failing item ends the copy; earlier items are kept.
                    break;
                }
            }

            // One or more items make the sample row active.
            if (perfumesampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.rowGiftSample);
            if (availSampleMenu == true)
            {
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        var services = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        services.SetClass(this, typeof(GeneralServices));
                        services.AddFlags(ActivityFlags.NewTask);
                        services.PutExtra("restrID", cID);
                        services.PutExtra("restrName", restrName);
                        // eoType forwards giftShopType itself, so GeneralServices sees Perfumes or
                        // COSMETICS as received.
                        services.PutExtra("eoType", giftShopType);
                        services.PutExtra("eoSubType", "Gifts");
                        StartActivity(services);
                    }
                };
            }
            else
            {
                // No items: the sample row is removed.
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Sample menu lookup for the Confectionary branch, filling consampleMenuList and handling
        /// the sample row like the other chkMenu methods.
        /// </summary>
        private async void conchkMenu(TableLayout tl, string restrName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("section", "Gifts");
            parameters.Add("contentid", cID);
            // contype is Confectionary, the only value that reaches this method.
            parameters.Add("contype", giftShopType);


            IEnumerable<T_MAS_FURNITURES_MENU_JSON> items;
            try
            {
                items = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }
            // New list assigned only after the API call succeeded.
            consampleMenuList = new List<T_MAS_Confectionary_SERVICES_MENU>();
            for (int i = 0; i < items.Count(); i++)
            {
                try
                {
                    T_MAS_Confectionary_SERVICES_MENU ssm = new T_MAS_Confectionary_SERVICES_MENU();
                    ssm.ID = items.ElementAt(i).ID;
                    ssm.contentid = items.ElementAt(i).restrID;
                    ssm.contentType = items.ElementAt(i).contype;
                    ssm.serviceTitle = items.ElementAt(i).menuTitle;
                    ssm.serviceName = items.ElementAt(i).menuName;
                    ssm.servicePrice = items.ElementAt(i).menuPrice;
                    ssm.priority = items.ElementAt(i).priority;
                    ssm.serviceDesc = items.ElementAt(i).menuDesc;
                    ssm.serviceSecDesc = items.ElementAt(i).menuSecDesc;
                    ssm.serviceType = items.ElementAt(i).menuType;
                    ssm.serviceTypePriority = items.ElementAt(i).menuTypePriority;
                    ssm.serviceitempriority = items.ElementAt(i).menuItemPriority;
                    consampleMenuList.Add(ssm);
                }
                catch
                {
                    // The first failing item ends the copy; earlier items are kept.
                    break;
                }
            }
            // One or more items make the sample row active.
            if (consampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.rowGiftSample);
            if (availSampleMenu == true)
            {
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        var services = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        services.SetClass(this, typeof(GeneralServices));
                        services.AddFlags(ActivityFlags.NewTask);
                        services.PutExtra("restrID", cID);
                        services.PutExtra("restrName", restrName);
                        // eoType is the literal Confectionary; eoSubType Gifts is shared by every
                        // chkMenu method.
                        services.PutExtra("eoType", "Confectionary");
                        services.PutExtra("eoSubType", "Gifts");

                        StartActivity(services);
                    }
                };
            }
            else
            {
                // No items: the sample row is removed.
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Sample menu lookup for the Toys branch, filling toyssampleMenuList and handling the
        /// sample row like the other chkMenu methods.
        /// </summary>
        private async void toyschkMenu(TableLayout tl, string restrName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("section", "Gifts");
            parameters.Add("contentid", cID);
            // contype is Toys, the only value that reaches this method.
            parameters.Add("contype", giftShopType);


            IEnumerable<T_MAS_FURNITURES_MENU_JSON> items;
            try
            {
                items = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }
            // New list assigned only after the API call succeeded.
            toyssampleMenuList = new List<T_MAS_Toys_SERVICES_MENU>();
            for (int i = 0; i < items.Count(); i++)
            {
                try
                {
                    T_MAS_Toys_SERVICES_MENU ssm = new T_MAS_Toys_SERVICES_MENU();
                    ssm.ID = items.ElementAt(i).ID;
                    ssm.contentid = items.ElementAt(i).restrID;
                    ssm.contentType = items.ElementAt(i).contype;
                    ssm.serviceTitle = items.ElementAt(i).menuTitle;
                    ssm.serviceName = items.ElementAt(i).menuName;
                    ssm.servicePrice = items.ElementAt(i).menuPrice;
                    ssm.priority = items.ElementAt(i).priority;
                    ssm.serviceDesc = items.ElementAt(i).menuDesc;
                    ssm.serviceSecDesc = items.ElementAt(i).menuSecDesc;
                    ssm.serviceType = items.ElementAt(i).menuType;
                    ssm.serviceTypePriority = items.ElementAt(i).menuTypePriority;
                    ssm.serviceitempriority = items.ElementAt(i).menuItemPriority;
                    toyssampleMenuList.Add(ssm);
                }
                catch
                {
                    // The first failing item ends the copy; earlier items are kept.
                    break;
                }
            }
            // One or more items make the sample row active.
            if (toyssampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.rowGiftSample);
            if (availSampleMenu == true)
            {
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        var services = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        services.SetClass(this, typeof(GeneralServices));
                        services.AddFlags(ActivityFlags.NewTask);
                        services.PutExtra("restrID", cID);
                        services.PutExtra("restrName", restrName);
                        // eoType is the literal Toys.
                        services.PutExtra("eoType", "Toys");
                        services.PutExtra("eoSubType", "Gifts");
                        StartActivity(services);
                    }
                };
            }
            else
            {
                // No items: the sample row is removed.
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Sample menu lookup for every fallback type, filling commongiftssampleMenuList and
        /// handling the sample row like the other chkMenu methods.
        /// </summary>
        private async void commongiftchkMenu(TableLayout tl, string restrName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("section", "Gifts");
            parameters.Add("contentid", cID);
            // contype is the fallback type string as received, so each fallback type gets its own
            // menu.
            parameters.Add("contype", giftShopType);


            IEnumerable<T_MAS_FURNITURES_MENU_JSON> items;
            try
            {
                items = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }
            // New list assigned only after the API call succeeded.
            commongiftssampleMenuList = new List<T_MAS_GIFTS_PRODUCTS_MENU>();
            for (int i = 0; i < items.Count(); i++)
            {
                try
                {
                    T_MAS_GIFTS_PRODUCTS_MENU ssm = new T_MAS_GIFTS_PRODUCTS_MENU();
                    ssm.ID = items.ElementAt(i).ID;
                    ssm.contentid = items.ElementAt(i).restrID;
                    ssm.contentType = items.ElementAt(i).contype;
                    ssm.serviceTitle = items.ElementAt(i).menuTitle;
                    ssm.serviceName = items.ElementAt(i).menuName;
                    ssm.servicePrice = items.ElementAt(i).menuPrice;
                    ssm.priority = items.ElementAt(i).priority;
                    ssm.serviceDesc = items.ElementAt(i).menuDesc;
                    ssm.serviceSecDesc = items.ElementAt(i).menuSecDesc;
                    ssm.serviceType = items.ElementAt(i).menuType;
                    ssm.serviceTypePriority = items.ElementAt(i).menuTypePriority;
                    ssm.serviceitempriority = items.ElementAt(i).menuItemPriority;
                    commongiftssampleMenuList.Add(ssm);
                }
                catch
                {
                    // The first failing item ends the copy; earlier items are kept.
                    break;
                }
            }
            if (commongiftssampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.rowGiftSample);
            if (availSampleMenu == true)
            {
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        var services = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        services.SetClass(this, typeof(GeneralServices));
                        services.AddFlags(ActivityFlags.NewTask);
                        services.PutExtra("restrID", cID);
                        services.PutExtra("restrName", restrName);
                        // eoType forwards giftShopType, since the fallback covers many type
                        // strings.
                        services.PutExtra("eoType", giftShopType);
                        services.PutExtra("eoSubType", "Gifts");
                        StartActivity(services);
                    }
                };
            }
            else
            {
                // No items: the sample row is removed.
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Sample menu lookup for the Jewellery branch, filling jewsampleMenuList and handling the
        /// sample row like the other chkMenu methods.
        /// </summary>
        private async void jewellerychkMenu(TableLayout tl, string restrName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("section", "Gifts");
            parameters.Add("contentid", cID);
            // contype is Jewellery, and contentid is cID, which for jewellery was matched against
            // compID.
            parameters.Add("contype", giftShopType);


            IEnumerable<T_MAS_FURNITURES_MENU_JSON> items;
            try
            {
                items = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }
            // New list assigned only after the API call succeeded.
            jewsampleMenuList = new List<T_MAS_JEWELLERY_PRODUCT_MENU>();
            for (int i = 0; i < items.Count(); i++)
            {
                try
                {
                    T_MAS_JEWELLERY_PRODUCT_MENU ssm = new T_MAS_JEWELLERY_PRODUCT_MENU();
                    ssm.ID = items.ElementAt(i).ID;
                    ssm.contentid = items.ElementAt(i).restrID;
                    ssm.contentType = items.ElementAt(i).contype;
                    ssm.serviceTitle = items.ElementAt(i).menuTitle;
                    ssm.serviceName = items.ElementAt(i).menuName;
                    ssm.servicePrice = items.ElementAt(i).menuPrice;
                    ssm.priority = items.ElementAt(i).priority;
                    ssm.serviceDesc = items.ElementAt(i).menuDesc;
                    ssm.serviceSecDesc = items.ElementAt(i).menuSecDesc;
                    ssm.serviceType = items.ElementAt(i).menuType;
                    ssm.serviceTypePriority = items.ElementAt(i).menuTypePriority;
                    ssm.serviceitempriority = items.ElementAt(i).menuItemPriority;
                    jewsampleMenuList.Add(ssm);
                }
                catch
                {
                    // The first failing item ends the copy; earlier items are kept.
                    break;
                }
            }
            if (jewsampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.rowGiftSample);
            if (availSampleMenu == true)
            {
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        var services = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        services.SetClass(this, typeof(GeneralServices));
                        services.AddFlags(ActivityFlags.NewTask);
                        services.PutExtra("restrID", cID);
                        services.PutExtra("restrName", restrName);
                        // eoType is the literal Jewellery.
                        services.PutExtra("eoType", "Jewellery");
                        services.PutExtra("eoSubType", "Gifts");
                        StartActivity(services);
                    }
                };
            }
            else
            {
                // No items: the sample row is removed.
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Sample menu lookup for the Pets branch, filling petsampleMenuList and handling the
        /// sample row like the other chkMenu methods.
        /// </summary>
        private async void petschkMenu(TableLayout tl, string restrName)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("section", "Gifts");
            parameters.Add("contentid", cID);
            // contype is Pets, the only value that reaches this method.
            parameters.Add("contype", giftShopType);


            IEnumerable<T_MAS_FURNITURES_MENU_JSON> items;
            try
            {
                items = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return;
            }
            // New list assigned only after the API call succeeded.
            petsampleMenuList = new List<T_MAS_Gifts_pet_SERVICES_MENU>();
            for (int i = 0; i < items.Count(); i++)
            {
                try
                {
                    T_MAS_Gifts_pet_SERVICES_MENU ssm = new T_MAS_Gifts_pet_SERVICES_MENU();
                    ssm.ID = items.ElementAt(i).ID;
                    ssm.contentid = items.ElementAt(i).restrID;
                    ssm.contentType = items.ElementAt(i).contype;
                    ssm.serviceTitle = items.ElementAt(i).menuTitle;
                    ssm.serviceName = items.ElementAt(i).menuName;
                    ssm.servicePrice = items.ElementAt(i).menuPrice;
                    ssm.priority = items.ElementAt(i).priority;
                    ssm.serviceDesc = items.ElementAt(i).menuDesc;
                    ssm.serviceSecDesc = items.ElementAt(i).menuSecDesc;
                    ssm.serviceType = items.ElementAt(i).menuType;
                    ssm.serviceTypePriority = items.ElementAt(i).menuTypePriority;
                    ssm.serviceitempriority = items.ElementAt(i).menuItemPriority;
                    petsampleMenuList.Add(ssm);
                }
                catch
                {
                    // The first failing item ends the copy; earlier items are kept.
                    break;
                }
            }
            if (petsampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.rowGiftSample);
            if (availSampleMenu == true)
            {
                trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        var services = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        services.SetClass(this, typeof(GeneralServices));
                        services.AddFlags(ActivityFlags.NewTask);
                        services.PutExtra("restrID", cID);
                        services.PutExtra("restrName", restrName);
                        // eoType is the literal Pets.
                        services.PutExtra("eoType", "Pets");
                        services.PutExtra("eoSubType", "Gifts");
                        StartActivity(services);
                    }
                };
            }
            else
            {
                // No items: the sample row is removed.
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Calls the base first, then hands the pause to a new resumeService created for this call.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            resumeService rs = new resumeService(this);
            rs.onPause();
        }

        /// <summary>
        /// Calls the base first, then hands the stop to a new resumeService.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            resumeService rs = new resumeService(this);
            rs.onStop();
        }

        /// <summary>
        /// Calls the base first, then hands the resume to a new resumeService; it runs on the first
        /// start too, after the onCreate call in OnCreate.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            resumeService rs = new resumeService(this);
            rs.onResume();
        }

        /// <summary>
        /// base.OnBackPressed finishes the activity before resumeService.onBack is called on a new
        /// instance.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
        }
    }
}
