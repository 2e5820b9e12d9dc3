/*
 * Two Android activities make up a classifieds browser. classifiedsGeneralHome shows a fixed menu
 * of categories for one of three section codes ("pets", "sal", "ser") taken from the "generalType"
 * extra, and passes the chosen category ID onward. classifiedsGeneralList takes a section and
 * category, posts them with a row window to the "cfgenerallistapi" Mobile Services API, and shows
 * the rows as a scrolling list that fetches the next window when the user scrolls to its end.
 * Paging state lives in the static listCount counters and the static staticGeneralList, so each
 * fetched page either replaces or extends what earlier pages loaded. API rows are deserialized
 * into seller_accom_details_jsonGeneral, copied into seller_accom_details, then reduced to
 * cfGeneralList rows for the adapter, while both activities forward each lifecycle step to
 * resumeService.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq;
using System.Net.Http;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Webkit;

using Microsoft.WindowsAzure.MobileServices;

using Debug = System.Diagnostics.Debug;


namespace mitaVo
{
    /// <summary>
    /// Menu screen, locked to portrait, whose title, banner and rows depend entirely on the
    /// "generalType" extra read in OnCreate.
    /// </summary>
    [Activity(Label = "General", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class classifiedsGeneralHome : Activity
    {
        /// <summary>
        /// Holds the rows built in OnCreate; the click handler reads the tapped row back from it,
        /// which works because each branch sets the adapter before subscribing the handler.
        /// </summary>
        customClassifiedsAdapter listAdapter;
        /// <summary>
        /// Kept in a field because the click handler forwards it with the category, and the same
        /// category ID ("Household") exists under both "sal" and "ser", so the ID alone does not
        /// identify the section.
        /// </summary>
        string generalType;
        /// <summary>
        /// Shown at the start of OnCreate and hidden on both the connected path and the offline
        /// path, so no branch leaves it on screen.
        /// </summary>
        private ProgressDialog
            _progDialog;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Create layout
            SetContentView(Resource.Layout.classifiedsGeneralHome);

            //Start progress dialog
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            //Get data from previous activity
            resumeService appService = new resumeService(this);
            // Runs before the connectivity check, so the resumeService create hook fires even when
            // the device is offline.
            appService.onCreate();

            //Check Internet Connection
            checkInternet chkInternetConnection = new checkInternet();

            // Title, banner and list are set up only when this check passes; offline, the layout
            // stays empty apart from the message shown in the else branch.
            if (chkInternetConnection.isInetPerfect(this, "connectivity"))
            {
                //Get previous activity data
                generalType = Intent.GetStringExtra("generalType");

                //Pets
                List<classifiedsList> sortList;

                // Exactly three section codes are handled; any other value, including null when
                // the extra is missing, matches no branch, so no list or banner is set, yet the
                // action bar is still created and the dialog hidden.
                if (generalType == "pets")
                {
                    this.Title = "Pets";

                    //Show adBanner
                    WebView adBanner = FindViewById<WebView>(Resource.Id.adBanner);

                    adBannerHandler adbanner = new adBannerHandler();
                    // The phone banner is always requested first; on a tablet-sized screen the
                    // block below fixes the height and requests the tablet banner as well, so both
                    // calls run there.
                    adbanner.showAdBanner(this, adBanner, "BAN12");

                    //Get Tab Dimension
                    var tabDimension = Resources.DisplayMetrics;
                    var widthPixels = tabDimension.WidthPixels;
                    var heightPixels = tabDimension.HeightPixels;

                    var displaydensity = Resources.DisplayMetrics.Density;

                    // Tablet test: density below 1.5 and at least 700 by 950 pixels. For example
                    // 800x1280 at density 1.0 passes, while 1080x1920 at density 3.0 fails on
                    // density alone. The 160 height is in raw pixels, not dp.
                    if (displaydensity < 1.5 && widthPixels >= 700 && heightPixels >= 950)
                    {
                        adBanner.LayoutParameters.Height = 160;
                        adbanner.showTabAdBanner(this, adBanner, "BAN12");
                    }

                    //Set List
                    sortList = new List<classifiedsList>();

                    // Every row gets the same icon from fileServerURL, a display name and an ID.
                    // The ID, not the name, goes to the next screen and is the value
                    // classifiedsGeneralList matches to choose its title, so the two places must
                    // keep the same spellings (here the name "Dogs" pairs with the ID "Dog").
                    classifiedsList petsList = new classifiedsList();
                    petsList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    petsList.contentName = "Bird";
                    petsList.contentID = "Bird";
                    petsList.tempVar1 = "";
                    petsList.subContentName = "For Sale";
                    // Rows appear in the order they are added; the tap position indexes this list
                    // through the adapter.
                    sortList.Add(petsList);

                    petsList = new classifiedsList();
                    petsList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    petsList.contentName = "Dogs";
                    petsList.contentID = "Dog";
                    petsList.tempVar1 = "";
                    petsList.subContentName = "For Sale";
                    sortList.Add(petsList);

                    petsList = new classifiedsList();
                    petsList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    petsList.contentName = "Cats";
                    petsList.contentID = "Cat";
                    petsList.tempVar1 = "";
                    petsList.subContentName = "For Sale";
                    sortList.Add(petsList);

                    petsList = new classifiedsList();
                    petsList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    petsList.contentName = "Rabbits";
                    petsList.contentID = "Rabbit";
                    petsList.tempVar1 = "";
                    petsList.subContentName = "For Sale";
                    sortList.Add(petsList);

                    petsList = new classifiedsList();
                    petsList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    petsList.contentName = "Hamsters";
                    petsList.contentID = "Hamster";
                    petsList.tempVar1 = "";
                    petsList.subContentName = "For Sale";
                    sortList.Add(petsList);

                    petsList = new classifiedsList();
                    petsList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    petsList.contentName = "Fishes";
                    petsList.contentID = "Fish";
                    petsList.tempVar1 = "";
                    petsList.subContentName = "For Sale";
                    sortList.Add(petsList);

                    petsList = new classifiedsList();
                    petsList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    petsList.contentName = "Pet Supplies";
                    // The underscore form "Pet_Supplies" is the ID classifiedsGeneralList checks
                    // for, unlike the display name with a space.
                    petsList.contentID = "Pet_Supplies";
                    petsList.tempVar1 = "";
                    petsList.subContentName = "For Sale";
                    sortList.Add(petsList);

                    // The adapter and item click handler are attached inside each branch; OnCreate
                    // runs once per activity instance, so the handler is subscribed only once.
                    listAdapter = new customClassifiedsAdapter(this, sortList);
                    ListView listView = FindViewById<ListView>(Resource.Id.classifiedsGeneralHome_listView);
                    listView.Adapter = listAdapter;
                    listView.ItemClick += listView_ItemClick;
                }

                //For sale
                else if (generalType == "sal")
                {
                    this.Title = "For Sale";

                    //Show adBanner
                    WebView adBanner = FindViewById<WebView>(Resource.Id.adBanner);

                    adBannerHandler adbanner = new adBannerHandler();
                    // Same banner flow as the pets branch, with a different banner link ID for
                    // this section.
                    adbanner.showAdBanner(this, adBanner, "BAN13");

                    //Get Tab Dimension
                    var tabDimension = Resources.DisplayMetrics;
                    var widthPixels = tabDimension.WidthPixels;
                    var heightPixels = tabDimension.HeightPixels;

                    var displaydensity = Resources.DisplayMetrics.Density;

                    // Same tablet test and fixed 160 pixel height as the pets branch.
                    if (displaydensity < 1.5 && widthPixels >= 700 && heightPixels >= 950)
                    {
                        adBanner.LayoutParameters.Height = 160;
                        adbanner.showTabAdBanner(this, adBanner, "BAN13");
                    }

                    //Set List
                    sortList = new List<classifiedsList>();

                    // For Sale rows share the pets row shape; IDs such as "Baby/Kids Item" and
                    // "CDs/DVDs" contain slashes and are passed through unchanged as the category
                    // extra.
                    classifiedsList saleAllList = new classifiedsList();
                    saleAllList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    saleAllList.contentName = "Electronics";
                    saleAllList.contentID = "Electronics";
                    saleAllList.tempVar1 = "";
                    saleAllList.subContentName = "For Sale";
                    sortList.Add(saleAllList);

                    saleAllList = new classifiedsList();
                    saleAllList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    saleAllList.contentName = "Furnitures";
                    saleAllList.contentID = "Furniture";
                    saleAllList.tempVar1 = "";
                    saleAllList.subContentName = "For Sale";
                    sortList.Add(saleAllList);

                    saleAllList = new classifiedsList();
                    saleAllList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    saleAllList.contentName = "Households";
                    saleAllList.contentID = "Household";
                    saleAllList.tempVar1 = "";
                    saleAllList.subContentName = "For Sale";
                    sortList.Add(saleAllList);

                    saleAllList = new classifiedsList();
                    saleAllList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    saleAllList.contentName = "Baby/Kids Items";
                    saleAllList.contentID = "Baby/Kids Item";
                    saleAllList.tempVar1 = "";
                    saleAllList.subContentName = "For Sale";
                    sortList.Add(saleAllList);

                    saleAllList = new classifiedsList();
                    saleAllList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    saleAllList.contentName = "Computers";
                    saleAllList.contentID = "Computer";
                    saleAllList.tempVar1 = "";
                    saleAllList.subContentName = "For Sale";
                    sortList.Add(saleAllList);

                    saleAllList = new classifiedsList();
                    saleAllList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    // Name and ID are both "Mobile" here, while classifiedsGeneralList turns the
                    // ID into the title "Mobiles".
                    saleAllList.contentName = "Mobile";
                    saleAllList.contentID = "Mobile";
                    saleAllList.tempVar1 = "";
                    saleAllList.subContentName = "For Sale";
                    sortList.Add(saleAllList);

                    saleAllList = new classifiedsList();
                    saleAllList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    saleAllList.contentName = "CDs/DVDs";
                    saleAllList.contentID = "CDs/DVDs";
                    saleAllList.tempVar1 = "";
                    saleAllList.subContentName = "For Sale";
                    sortList.Add(saleAllList);

                    saleAllList = new classifiedsList();
                    saleAllList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    saleAllList.contentName = "Books";
                    saleAllList.contentID = "Books";
                    saleAllList.tempVar1 = "";
                    saleAllList.subContentName = "For Sale";
                    sortList.Add(saleAllList);

                    saleAllList = new classifiedsList();
                    saleAllList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    saleAllList.contentName = "Clothing";
                    saleAllList.contentID = "Clothing";
                    saleAllList.tempVar1 = "";
                    saleAllList.subContentName = "For Sale";
                    sortList.Add(saleAllList);

                    saleAllList = new classifiedsList();
                    saleAllList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    saleAllList.contentName = "General";
                    saleAllList.contentID = "General";
                    saleAllList.tempVar1 = "";
                    saleAllList.subContentName = "For Sale";
                    sortList.Add(saleAllList);

                    listAdapter = new customClassifiedsAdapter(this, sortList);
                    ListView listView = FindViewById<ListView>(Resource.Id.classifiedsGeneralHome_listView);
                    listView.Adapter = listAdapter;
                    listView.ItemClick += listView_ItemClick;
                }

                //Services
                else if (generalType == "ser")
                {
                    this.Title = "Services";

                    //Show adBanner
                    WebView adBanner = FindViewById<WebView>(Resource.Id.adBanner);

                    adBannerHandler adbanner = new adBannerHandler();
                    // Same banner flow again, with the services banner link ID.
                    adbanner.showAdBanner(this, adBanner, "BAN14");

                    //Get Tab Dimension
                    var tabDimension = Resources.DisplayMetrics;
                    var widthPixels = tabDimension.WidthPixels;
                    var heightPixels = tabDimension.HeightPixels;

                    var displaydensity = Resources.DisplayMetrics.Density;

                    if (displaydensity < 1.5 && widthPixels >= 700 && heightPixels >= 950)
                    {
                        adBanner.LayoutParameters.Height = 160;
                        adbanner.showTabAdBanner(this, adBanner, "BAN14");
                    }

                    //Set List
                    sortList = new List<classifiedsList>();

                    // Service rows leave subContentName empty, unlike the "For Sale" label on pets
                    // and sale rows.
                    classifiedsList serAllList = new classifiedsList();
                    serAllList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    serAllList.contentName = "Household Services";
                    // "Household" is also a For Sale ID; the forwarded generalType is what lets
                    // the list screen title it "Household Services" instead of "Households".
                    serAllList.contentID = "Household";
                    serAllList.tempVar1 = "";
                    serAllList.subContentName = "";
                    sortList.Add(serAllList);

                    serAllList = new classifiedsList();
                    serAllList.contentIcon = splashActivity.fileServerURL + "/images/applisticon.png";
                    serAllList.contentName = "Health & Beauty";
                    serAllList.contentID = "Health";
                    serAllList.tempVar1 = "";
                    serAllList.subContentName = "";
                    sortList.Add(serAllList);

                    // Only two service rows exist, but the adapter and handler are wired the same
                    // way as in the other branches.
                    listAdapter = new customClassifiedsAdapter(this, sortList);
                    ListView listView = FindViewById<ListView>(Resource.Id.classifiedsGeneralHome_listView);
                    listView.Adapter = listAdapter;
                    listView.ItemClick += listView_ItemClick;
                }

                //Set actionBar
                actionBarHandler actionbar = new actionBarHandler(this);

                //Close progress dialog
                _progDialog.Hide();
            }

            //If there is not connection
            else
            {
                //Close progress dialog
                _progDialog.Hide();

                //Show connection erro message
                chkInternetConnection.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Each lifecycle override calls the base method first, then builds a fresh resumeService
        /// bound to this activity and calls its matching hook; no service instance is kept between
        /// calls.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();

            //Do somethings
            resumeService service = new resumeService(this);
            // Called after base.OnBackPressed, so the hook runs once the activity has already
            // started finishing.
            service.onBack();
        }

        protected override void OnResume()
        {
            base.OnResume();

            //Do somethings
            resumeService service = new resumeService(this);
            // Same pattern as OnBackPressed, for the resume hook.
            service.onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            //Do somethings
            resumeService service = new resumeService(this);
            // Same pattern, for the pause hook.
            service.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            //Do somethings
            resumeService service = new resumeService(this);
            // Same pattern, for the stop hook.
            service.onStop();
        }

        /// <summary>
        /// Maps the tapped position to its adapter row and starts classifiedsGeneralSearch with
        /// both the section code and that row's contentID as extras.
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            classifiedsList clickedListView = listAdapter.GetItemAtPosition(e.Position);

            //Pass data to next actiiity
            Intent intent = new Intent();
            intent.SetClass(this, typeof(classifiedsGeneralSearch));
            // NewTask is added to the intent's flags before start; both extras must be set before
            // StartActivity reads the intent.
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("generalType", generalType);
            intent.PutExtra("category", clickedListView.contentID);
            this.StartActivity(intent);
        }
    }


    ////////////////////////////////////////////////////////////////////////////////////////////
    //classifiedsGeneralList
    [Activity(Label = "")]
    public class classifiedsGeneralList : Activity
    {
        /// <summary>
        /// Category ID from the previous screen; it picks the title and is sent to the API on every
        /// page fetch.
        /// </summary>
        string category;
        /// <summary>
        /// Section code sent to the API with the category; it also decides which category table is
        /// used for the title.
        /// </summary>
        string generalType;
        /// <summary>
        /// Read from the extras and sent to the API as the "title" parameter on each fetch; it does
        /// not set the screen title.
        /// </summary>
        string title;
        /// <summary>
        /// Replaced by a new dialog on each scroll load and item click; displayList or the failure
        /// path of getList hides the one showing.
        /// </summary>
        private ProgressDialog
            _progDialog;

        /// <summary>
        /// Scratch list: getList fills it with the page just fetched, then displayList points it at
        /// the whole accumulated list.
        /// </summary>
        public List<seller_accom_details> generalList;
        /// <summary>
        /// Static, so rows loaded by earlier pages survive across instances of this activity; it is
        /// replaced only when a fetch runs with startCount 0 or below, and extended otherwise.
        /// </summary>
        public static List<seller_accom_details> staticGeneralList;

        /// <summary>
        /// Rebuilt on every displayList call, so it always covers all accumulated rows, not just
        /// the latest page.
        /// </summary>
        customClassifiedsGeneralList listAdapter;

        protected override void OnCreate(Bundle bundle)
        {
            // The base call runs first, then Mobile Services platform setup, layout, and the
            // extras that getList needs.
            base.OnCreate(bundle);

            //Create New Instance
            CurrentPlatform.Init();

            // Create layout
            SetContentView(Resource.Layout.classifiedsGeneralList);
            //Get list
            category = Intent.GetStringExtra("category");
            generalType = Intent.GetStringExtra("generalType");
            title = Intent.GetStringExtra("title");

            //Start progress dialog
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            //Get data from previous activity
            resumeService appService = new resumeService(this);
            // Runs the resumeService create hook before the title and connectivity checks, so it
            // fires whether or not data is fetched.
            appService.onCreate();

            //Pets
            if (generalType == "pets")
            {
                // Title lookup keyed by the section code, then the category ID, using the IDs set
                // on the home menu; an ID with no match leaves the empty label from the Activity
                // attribute as the title.
                if (category == "Bird")
                {
                    this.Title = "Birds";
                }

                else if (category == "Dog")
                {
                    this.Title = "Dogs";
                }

                else if (category == "Cat")
                {
                    this.Title = "Cats";
                }

                else if (category == "Rabbit")
                {
                    this.Title = "Rabbits";
                }

                else if (category == "Hamster")
                {
                    this.Title = "Hamsters";
                }

                else if (category == "Fish")
                {
                    this.Title = "Fishes";
                }

                else if (category == "Pet_Supplies")
                {
                    this.Title = "Pet Supplies";
                }
            }

            //Services
            else if (generalType == "ser")
            {
                // The same "Household" ID produces "Household Services" here and "Households"
                // under "sal", so the section check must come before the category check.
                if (category == "Household")
                {
                    this.Title = "Household Services";
                }

                else if (category == "Health")
                {
                    this.Title = "Health & Beauty";
                }
            }

            //For Sale
            else if (generalType == "sal")
            {
                // For Sale titles mostly echo the ID; "Furniture", "Computer" and "Mobile" gain an
                // "s", and "Baby/Kids Item" becomes plural.
                if (category == "Electronics")
                {
                    this.Title = "Electronics";
                }

                else if (category == "Furniture")
                {
                    this.Title = "Furnitures";
                }

                else if (category == "Household")
                {
                    this.Title = "Households";
                }

                else if (category == "Baby/Kids Item")
                {
                    this.Title = "Baby/Kids Items";
                }

                else if (category == "Computer")
                {
                    this.Title = "Computers";
                }

                else if (category == "Mobile")
                {
                    this.Title = "Mobiles";
                }

                else if (category == "CDs/DVDs")
                {
                    this.Title = "CDs/DVDs";
                }

                else if (category == "Books")
                {
                    this.Title = "Books";
                }

                else if (category == "Clothing")
                {
                    this.Title = "Clothing";
                }

                else if (category == "General")
                {
                    this.Title = "General";
                }
            }

            //Set menu
            actionBarHandler actionbar = new actionBarHandler(this);

            //Check Internet Connection
            checkInternet chkInternetConnection = new checkInternet();

            // getList is async void, so OnCreate returns before data arrives, and the dialog stays
            // up until displayList or the failure path in getList hides it.
            if (chkInternetConnection.isInetPerfect(this, "connectivity"))
            {
                getList();
            }

            //If there is not connection
            else
            {
                //Close progress dialog
                _progDialog.Hide();

                //Show connection erro message
                chkInternetConnection.showMsgInternet(this);
            }
        }


        /// <summary>
        /// Fetches one page for the current listCount window, merges it into the static list, then
        /// calls displayList. Awaiting on the UI thread resumes there, which lets displayList touch
        /// views directly.
        /// </summary>
        private async void getList()
        {
            //Add input values.
            Dictionary<string, string> values = new Dictionary<string, string>
                {
                    { "category" , category.Replace("'", "''")},
                    { "generalType" , generalType.Replace("'", "''")},
                    { "title" , title.Replace("'", "''")},
                    { "startno" , listCount.startCount.ToString()},
                    { "endno" , listCount.endCount.ToString()}
                };
            //Get data
            IEnumerable<seller_accom_details_jsonGeneral> dataValues;
            // Each single quote in the three text values is doubled before sending, e.g. "Kid's"
            // becomes "Kid''s"; startno and endno carry the current window bounds.
            try
            {
                // POST to the "cfgenerallistapi" custom API with the dictionary as request
                // parameters; the response is deserialized into seller_accom_details_jsonGeneral
                // items using their DataMember names.
                dataValues = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<seller_accom_details_jsonGeneral>>("cfgenerallistapi", System.Net.Http.HttpMethod.Post, values);
            }
            catch (Exception ex)
            {
                // On a failed call the error is only logged and the dialog hidden; the static
                // list, the window counters and the auto-load flag stay as they were, so the
                // screen keeps whatever was shown before.
                Debug.WriteLine(ex.Message);

                //Close progress dialog
                _progDialog.Hide();
                return;
            }

            //Handle more data loading
            if (dataValues.Count() == 0)
            {
                // An empty page switches scroll loading off, so reaching the end again fetches
                // nothing more; any non-empty page, even a partial one, switches it back on.
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            //insert values into list
            generalList = new List<seller_accom_details>();

            // Copies at most incCount rows; rows beyond that in the response are ignored. With
            // incCount 10 and 4 rows returned, ElementAt(4) throws and the loop ends with 4 items.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    //insert list from yonder api
                    seller_accom_details propList = new seller_accom_details();

                    // Every field of the API type is copied by name; a field added to
                    // seller_accom_details_jsonGeneral only reaches the list if it is also copied
                    // here.
                    propList.id = dataValues.ElementAt(i).id;
                    propList.accomid = dataValues.ElementAt(i).accomid;
                    propList.category = dataValues.ElementAt(i).category;
                    propList.title = dataValues.ElementAt(i).title;
                    propList.price = dataValues.ElementAt(i).price;
                    propList.description = dataValues.ElementAt(i).description;
                    propList.email = dataValues.ElementAt(i).email;
                    propList.posted_date = dataValues.ElementAt(i).posted_date;
                    propList.field1 = dataValues.ElementAt(i).field1;
                    propList.field2 = dataValues.ElementAt(i).field2;
                    propList.flag = dataValues.ElementAt(i).flag;
                    propList.type = dataValues.ElementAt(i).type;
                    propList.comments = dataValues.ElementAt(i).comments;
                    propList.main_category = dataValues.ElementAt(i).main_category;
                    propList.fromdate = dataValues.ElementAt(i).fromdate;
                    propList.todate = dataValues.ElementAt(i).todate;
                    propList.post_time = dataValues.ElementAt(i).post_time;
                    propList.more_details = dataValues.ElementAt(i).more_details;
                    propList.more_img = dataValues.ElementAt(i).more_img;
                    propList.more_html = dataValues.ElementAt(i).more_html;
                    propList.priority = dataValues.ElementAt(i).priority;
                    propList.status = dataValues.ElementAt(i).status;
                    propList.telNo = dataValues.ElementAt(i).telNo;
                    propList.mobileNo = dataValues.ElementAt(i).mobileNo;
                    propList.isCommercial = dataValues.ElementAt(i).isCommercial;
                    propList.isSale = dataValues.ElementAt(i).isSale;
                    propList.location = dataValues.ElementAt(i).location;
                    propList.accom_type = dataValues.ElementAt(i).accom_type;
                    propList.bedroom = dataValues.ElementAt(i).bedroom;
                    propList.sponserName = dataValues.ElementAt(i).sponserName;
                    propList.sponserImageURL = dataValues.ElementAt(i).sponserImageURL;
                    propList.propImage1URL = dataValues.ElementAt(i).propImage1URL;
                    propList.propImage2URL = dataValues.ElementAt(i).propImage2URL;
                    propList.propImage3URL = dataValues.ElementAt(i).propImage3URL;
                    propList.recordChangeDate = dataValues.ElementAt(i).recordChangeDate;
                    generalList.Add(propList);
                }
                catch (Exception)
                {
                    // The throw from ElementAt past the last returned row is the loop's normal
                    // stop for a short page; rows already added are kept.
                    break;
                }
            }

            //Add item to staticList
            if (listCount.startCount > 0)
            {
                // A later window (startCount above 0) appends its rows after those already loaded;
                // the first window replaces the static list outright, dropping rows from any
                // earlier browsing.
                staticGeneralList.AddRange(generalList);
            }
            else
            {
                staticGeneralList = generalList;
            }

            // Reset here because displayList immediately repoints generalList at the full static
            // list.
            generalList = new List<seller_accom_details>();

            //Display List
            displayList();
        }

        /// <summary>
        /// Rebuilds the whole display list from every accumulated row, not just the newest page,
        /// then reattaches the adapter, restores the scroll position, loads the banner and hides
        /// the dialog.
        /// </summary>
        private void displayList()
        {
            //More Data.
            generalList = staticGeneralList;

            //Get final list
            List<cfGeneralList> finalClassifiedsGeneral = new List<cfGeneralList>();

            // en-US currency format is cloned so the changes below apply only to this copy: no
            // symbol and no decimal places.
            System.Globalization.NumberFormatInfo nfi = new System.Globalization.CultureInfo("en-US").NumberFormat;
            nfi = (System.Globalization.NumberFormatInfo)nfi.Clone();
            nfi.CurrencySymbol = "";
            nfi.CurrencyDecimalDigits = 0;
            nfi.CurrencyNegativePattern = nfi.CurrencyNegativePattern;
            nfi.CurrencyPositivePattern = nfi.CurrencyPositivePattern;

            //Set datas into list
            foreach (var selectedGeneral in generalList)
            {
                cfGeneralList cfSetGeneralList = new cfGeneralList();
                cfSetGeneralList.generalTitle = selectedGeneral.title;
                cfSetGeneralList.generalLocation = selectedGeneral.location;


                //Change currency
                if (Convert.ToString(selectedGeneral.price) != "")
                {
                    // Price text is the local currency, a period and a space, then the en-US
                    // grouped amount with no decimals, e.g. 2500 becomes "<localCurrency>. 2,500",
                    // and 1234.56 is rounded to "1,235".
                    cfSetGeneralList.generalPrice = splashActivity.localCurrency + ". " + Convert.ToDecimal(selectedGeneral.price).ToString("c", nfi);
                }
                else
                {
                    cfSetGeneralList.generalPrice = "";
                }

                // An empty more_img gives an empty image value; otherwise the path is appended to
                // fileServerURL with no separator added.
                if (selectedGeneral.more_img == "")
                {
                    cfSetGeneralList.generalImage = "";
                }
                else
                {
                    cfSetGeneralList.generalImage = splashActivity.fileServerURL + selectedGeneral.more_img;
                }



                // The integer accomid is stored as text; the item click handler passes it on as
                // the "accomid" extra.
                cfSetGeneralList.generalID = Convert.ToString(selectedGeneral.accomid);

                finalClassifiedsGeneral.Add(cfSetGeneralList);
            }

            // A new adapter replaces the old one on every page, which is why the scroll position
            // is restored explicitly below.
            listAdapter = new customClassifiedsGeneralList(this, finalClassifiedsGeneral);
            ListView listView = FindViewById<ListView>(Resource.Id.classifiedsGeneralList_listView);
            listView.Adapter = listAdapter;
            // Removing before adding keeps exactly one subscription per handler, since displayList
            // runs again for each page on the same ListView.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;

            //Focus on last visible position
            if (listCount.enableAutoScrollLoad)
            {
                // Moves the list back near where the new rows begin instead of the top; with
                // startCount 11, the selection moves to position 10.
                listView.SetSelection(listCount.startCount - 1);
            }

            //Show adBanner
            string bannerLinkID = "BAN12";
            // Chooses which single handler call loads the banner; unlike the home screen, a tablet
            // gets only the tablet call, not both.
            bool isTabDevice = false;
            WebView adBanner = FindViewById<WebView>(Resource.Id.adBanner);

            //Set links
            var mainScreenDimension = Resources.DisplayMetrics;
            var mainAppWidthPixels = mainScreenDimension.WidthPixels;
            var mainAppHeightPixels = mainScreenDimension.HeightPixels;
            var mainAppDensity = Resources.DisplayMetrics.Density;

            //Phone
            adBanner.LayoutParameters.Height = (int)(90f * mainAppDensity + 0.5f);
            // Phone height is 90 dp converted to pixels with rounding: density 2.0 gives 180.5,
            // cast to 180. Tablets, by the same test as the home screen, get a fixed 160 pixels
            // instead.
            if (mainAppDensity < 1.5 && mainAppWidthPixels >= 700 && mainAppHeightPixels >= 950)
            {
                isTabDevice = true;
                adBanner.LayoutParameters.Height = 160;
            }

            adBannerHandler bannerHandler = new adBannerHandler();
            // This call is made with the banner ID, and the static adBannerHandler.bannerLinkURL
            // is read right after it.
            bannerHandler.getAdbannerlink(bannerLinkID);
            var bannerlink = adBannerHandler.bannerLinkURL;

            //Set Ad Banner
            if (isTabDevice)
            {
                bannerHandler.showTabAdBanner(this, adBanner, bannerLinkID);
            }
            else
            {
                bannerHandler.showAdBanner(this, adBanner, bannerLinkID);
            }

            //Close progress dialog
            _progDialog.Hide();
        }

        /// <summary>
        /// Loads the next window when the last visible row reaches endCount, e.g. last visible
        /// index 19 with endCount 20. With endCount 20 and incCount 10, the new window becomes 21
        /// to 30. Advancing endCount right away stops later scroll events at the same spot from
        /// matching and fetching again.
        /// </summary>
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            //Handle OnScroll Load more
            if (e.View.LastVisiblePosition + 1 == listCount.endCount)
            {
                // Off after an empty page, so scrolling past the end does not keep calling the
                // API.
                if (listCount.enableAutoScrollLoad)
                {
                    //Start progress dialog
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

                    //Modify start and endcount
                    listCount.startCount = listCount.endCount + 1;
                    // The window is moved before getList runs because getList reads both counters
                    // when building its request and decides between append and replace from
                    // startCount.
                    listCount.endCount = listCount.startCount + (listCount.incCount - 1);

                    // run a second query and create a new list.
                    getList();
                }
            }
        }

        /// <summary>
        /// Starts classifiedsGeneralView with the tapped row's accomid text as the "accomid" extra;
        /// the dialog is shown and hidden around the start call within this handler.
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            //Start progress dialog
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // The position indexes the adapter's cfGeneralList rows, which follow the order of the
            // accumulated static list.
            cfGeneralList clickedListView = listAdapter.GetItemAtPosition(e.Position);
            //Pass data to next actiiity
            Intent intent = new Intent();
            intent.SetClass(this, typeof(classifiedsGeneralView));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("accomid", clickedListView.generalID);
            this.StartActivity(intent);

            //Close progress dialog
            _progDialog.Hide();
        }

        /// <summary>
        /// Same lifecycle forwarding as the home screen: base call first, then a fresh
        /// resumeService and its back hook.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();

            //Do somethings
            resumeService service = new resumeService(this);
            service.onBack();
        }

        protected override void OnResume()
        {
            base.OnResume();

            //Do somethings
            resumeService service = new resumeService(this);
            // Resume hook, same pattern.
            service.onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            //Do somethings
            resumeService service = new resumeService(this);
            // Pause hook, same pattern.
            service.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            //Do somethings
            resumeService service = new resumeService(this);
            // Stop hook, same pattern.
            service.onStop();
        }
    }

    ///////////////////////////////////////////////////////////////
    [DataContract(Name = "cfgenerallistapi")]
    public class seller_accom_details_jsonGeneral
    {
        //Var
        [DataMember(Name = "id")]
        public string id { get; set; }

        /// <summary>
        /// Each property here is bound by its DataMember name, which matches the JSON key of the
        /// same spelling in the API response; getList copies every one of them into
        /// seller_accom_details.
        /// </summary>
        [DataMember(Name = "accomid")]
        public int accomid { get; set; }

        [DataMember(Name = "category")]
        public string category { get; set; }

        [DataMember(Name = "title")]
        public string title { get; set; }

        /// <summary>
        /// Decimal here, so displayList formats the copied value with Convert.ToDecimal and the
        /// en-US currency format.
        /// </summary>
        [DataMember(Name = "price")]
        public decimal price { get; set; }

        [DataMember(Name = "description")]
        public string description { get; set; }

        [DataMember(Name = "email")]
        public string email { get; set; }

        /// <summary>
        /// Date fields such as this are non-nullable DateTime, as are fromdate, todate, post_time
        /// and recordChangeDate.
        /// </summary>
        [DataMember(Name = "posted_date")]
        public DateTime posted_date { get; set; }

        [DataMember(Name = "field1")]
        public string field1 { get; set; }

        [DataMember(Name = "field2")]
        public string field2 { get; set; }

        [DataMember(Name = "flag")]
        public string flag { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "comments")]
        public string comments { get; set; }

        [DataMember(Name = "main_category")]
        public string main_category { get; set; }

        [DataMember(Name = "fromdate")]
        public DateTime fromdate { get; set; }

        [DataMember(Name = "todate")]
        public DateTime todate { get; set; }

        [DataMember(Name = "post_time")]
        public DateTime post_time { get; set; }

        [DataMember(Name = "more_details")]
        public string more_details { get; set; }

        /// <summary>
        /// Relative image path; displayList joins it to fileServerURL unless it is empty.
        /// </summary>
        [DataMember(Name = "more_img")]
        public string more_img { get; set; }

        [DataMember(Name = "more_html")]
        public string more_html { get; set; }

        [DataMember(Name = "priority")]
        public string priority { get; set; }

        [DataMember(Name = "status")]
        public string status { get; set; }

        [DataMember(Name = "telNo")]
        public string telNo { get; set; }

        [DataMember(Name = "mobileNo")]
        public string mobileNo { get; set; }

        /// <summary>
        /// Booleans are non-nullable, as are accomid and price.
        /// </summary>
        [DataMember(Name = "isCommercial")]
        public bool isCommercial { get; set; }

        [DataMember(Name = "isSale")]
        public bool isSale { get; set; }

        [DataMember(Name = "location")]
        public string location { get; set; }

        [DataMember(Name = "accom_type")]
        public string accom_type { get; set; }

        [DataMember(Name = "bedroom")]
        public string bedroom { get; set; }

        [DataMember(Name = "sponserName")]
        public string sponserName { get; set; }

        [DataMember(Name = "sponserImageURL")]
        public string sponserImageURL { get; set; }

        [DataMember(Name = "propImage1URL")]
        public string propImage1URL { get; set; }

        [DataMember(Name = "propImage2URL")]
        public string propImage2URL { get; set; }

        [DataMember(Name = "propImage3URL")]
        public string propImage3URL { get; set; }

        /// <summary>
        /// Last field copied in getList's field-by-field copy.
        /// </summary>
        [DataMember(Name = "recordChangeDate")]
        public DateTime recordChangeDate { get; set; }
    }
}
