/*
 * Shows one directory section as a tappable list of its subsections, then opens the right screen
 * for the row the user taps. OnCreate reads the "sectionType" extra, sets the title, checks
 * connectivity and starts the async getList. getList posts the section name to the "commonhomeapi"
 * mobile-service API, turns each returned row into an ElectcontentList for the ElectronicDefault
 * adapter, wires up row clicks and loads an ad banner into the bottom WebView. listView_ItemClick
 * routes on the pair (sectionType, row subsecType) and passes data to the next screen through
 * intent extras and static fields on the target classes. OnBackPressed picks the parent screen
 * from the same section value, and for "Banking" also from the static FinanceList.Caller.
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
using Android.Preferences;
using Android.Graphics;
using Android.Webkit;
using Android.Provider;
using mitaVo;
using Java.IO;
using Android.Content.PM;
using Android.Util;
using Microsoft.WindowsAzure.MobileServices;

namespace mitaVo
{
    /// <summary>
    /// Portrait-only activity with an empty label, so the title stays blank unless OnCreate matches
    /// a known section name. The same class is reused for every section and even reopens itself for
    /// nested sections such as "PTSHOTELS", "Digital Media", "Banking" and "Insurance Services".
    /// </summary>
    [Activity(Label = "",ScreenOrientation = ScreenOrientation.Portrait)]
    public class commonHome : Activity
    {
        /// <summary>
        /// Calls the base first, as Android requires, then builds a new resumeService bound to this
        /// activity and forwards the resume event. No resumeService instance is kept between
        /// callbacks; each lifecycle method creates its own.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            resumeService resume = new resumeService(this);
            resume.onResume();
        }

        /// <summary>
        /// Mirrors OnResume: the base call comes first, then a fresh resumeService is told about
        /// the pause.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            resumeService resume = new resumeService(this);
            resume.onPause();
        }
        /// <summary>
        /// Section key taken from the launching intent. It drives the title, the API query, the
        /// click routing and the back navigation. The comparisons are exact and case-sensitive, so
        /// "Night Life" and "night life" select different paths.
        /// </summary>
        string sectionType;
        /// <summary>
        /// Adapter built in getList. The click handler reads rows back through its
        /// GetItemAtPosition, so it must be assigned before the first tap is possible, which is
        /// true because ItemClick is attached only after this assignment.
        /// </summary>
        ElectronicDefault listAdapter;
        /// <summary>
        /// Rows shown in the list, one per API result, in the order the service returned them. It
        /// is rebuilt from scratch on each getList call.
        /// </summary>
        public List<ElectcontentList> _contentName;
        public List <T_MAS_SUB_SECTIONS> _azureList;
        /// <summary>
        /// Loading spinner shown at the start of OnCreate. Every exit path of OnCreate and getList
        /// hides it: offline, exception, or a completed load. Some click branches show a new dialog
        /// and store it here, replacing the earlier reference.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Banner id copied from the first API row. The ad banner handler uses it, so an empty
        /// result never reaches the banner code.
        /// </summary>
        string bannerID;

        /// <summary>
        /// Startup order matters. The mobile-service platform is initialised and the layout
        /// inflated before any FindViewById or API call. The spinner appears before network work
        /// begins. getList is async void, so OnCreate returns while the request is still running,
        /// and the list, click handler and banner appear only when the await completes.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initialises the Azure Mobile Services client platform for Android. This must run
            // before splashActivity.MobileService is used in getList.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.commonHome);

            // Title and text come from static strings on activitySpinner. The final true makes the
            // dialog indeterminate, a spinner with no progress value.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            resumeService resume = new resumeService(this);
            resume.onCreate();
            try { 

                // GetStringExtra returns null when the extra is missing. In that case no title
                // branch matches and no click branch matches. getList would then throw on
                // sectionType.Replace, and its catch only logs the error and hides the spinner.
                sectionType = Intent.GetStringExtra("sectionType");
              // Clears static origin markers on two other screens each time a section opens. The
              // Shopping "ELECTRONICS" and "HOUSEHOLD APPLIANCES" rows and the Electronics rows
              // set them again just before launching those screens, so stale values from an
              // earlier visit do not carry over.
              homeappliHome.isFrom = "";
            homeappliList.isFrom = "";
                // Maps the internal section key to a display title. Several keys differ from their
                // titles: "PTS" shows "Places To Stay", "quicklinks" shows "ATM, Fuel Stations,
                // Pharmacy" and "Important Numbers" shows "Local & Emergency NOS". A key with no
                // branch here, such as "Local-Services", keeps the empty label from the Activity
                // attribute.
                if(sectionType== "Eating Out")
                {
                    Title = "Eating Out";
                }
                else if(sectionType == "Shopping")
                {
                    Title= "Shopping";
                }
                
                else if(sectionType == "PTS")
                {
                    Title = "Places To Stay";
                }
                else if (sectionType == "PTSHOTELS")
                {
                    Title = "Dubai Hotels";
                }
                else if (sectionType == "Transport Services")
                {
                    Title = "Transport Services";
                }
                else if (sectionType == "Gifts")
                {
                    Title = "Gifts & Flowers";
                }
                else if (sectionType == "Home and Garden")
                {
                    Title = "Home and Garden";
                }
                else if (sectionType == "Important Numbers")
                {
                    Title = "Local & Emergency NOS";
                }
                else if (sectionType == "Business Services")
                {
                    Title = "Business Services";
                }
                else if (sectionType == "Banqueting")
                {
                    Title = "Banqueting & Caterers";
                }
                else if (sectionType == "quicklinks")
                {
                    Title = "ATM, Fuel Stations, Pharmacy";
                }
                else if (sectionType == "Automotives")
                {
                    Title = "Automotives";
                }
                else if (sectionType == "Furniture")
                {
                    Title = "Furniture & Home Decorating";
                }
                else if (sectionType == "Sports")
                {
                    Title = "Sports";
                }
                else if (sectionType == "Night Life")
                {
                    Title = "Night Life";
                }
                else if (sectionType == "PUB / BARS")
                {
                    Title = "PUB / BARS";
                }
                else if (sectionType == "Attractions")
                {
                    Title = "Attractions";
                }
                else if (sectionType == "Travel Tours")
                {
                    Title = "Travel & Tours";
                }
                else if (sectionType == "Kids Corner")
                {
                    Title = "Kids Corner";
                }
                else if (sectionType == "Education")
                {
                    Title = "Education";
                }
                else if (sectionType == "Financial Services")
                {
                    Title = "Financial & Legal Services";
                }
                else if (sectionType == "Insurance Services")
                {
                    Title = "Insurance Services";
                }
                else if (sectionType == "Banking")
                {
                    Title = "Banking";
                }
                else if (sectionType == "Classifieds")
                {
                    Title = "Classifieds";
                }
                else if (sectionType == "Medical Services")
                {
                    Title = "Medical Services";
                }
                else if (sectionType == "Hair and Beauty")
                {
                    Title = "Hair and Beauty";
                }
                else if (sectionType == "Spa and Fitness")
                {
                    Title = "Spa and Fitness";
                }
                else if (sectionType == "Electronics")
                {
                    Title = "Electronics and Phones";
                }
                else if (sectionType == "Digital Media")
                {
                    Title = "Digital Media";
                }
                     

                // Constructs the action bar handler with this activity before the connectivity
                // check, so it runs even when the device is offline. The local reference is not
                // used afterwards.
                actionBarHandler ah = new actionBarHandler(this);

                // The "connectivity" argument is the string value of Android's
                // Context.ConnectivityService. When the check passes, getList loads the list;
                // otherwise the spinner is hidden and checkInternet shows its no-connection
                // message, leaving the list empty.
                checkInternet ci = new checkInternet();
                if (ci.isInetPerfect(this, "connectivity"))
                {
                    // Fire-and-forget call to an async void method. OnCreate returns here and the
                    // try/catch around it does not see failures inside getList after its first
                    // await, so getList handles its own exceptions.
                    getList(sectionType);
                }
                else
                {
                    // Hidden before the message is shown, so the spinner does not sit over the
                    // no-internet prompt.
                    _progDialog.Hide();
                    ci.showMsgInternet(this);
                }
            }
            catch (Exception exp)
        {
                // Any exception from reading extras, setting the title or starting getList ends up
                // here. It is written to the console between hash markers and the spinner is
                // hidden, so the screen stays open with whatever was already set up.
                System.Console.WriteLine("################" + exp.Message.ToString() + "#####################");
                _progDialog.Hide();
            }
        }

        /// <summary>
        /// Loads this section's subsections and builds the UI from them. The steps run in a fixed
        /// order: API call, row mapping, adapter and click wiring, banner sizing, banner load, then
        /// hiding the spinner. If any step throws, the rest are skipped, but the spinner is still
        /// hidden in the catch. For example, an empty result still gets an empty adapter, but
        /// ElementAt(0) then throws, so no banner loads.
        /// </summary>
        private async void getList(string sectionType)
        {
            try
            {
                var parameters = new Dictionary<string, string>();
                // Doubles every apostrophe before sending the section name. For example "Kid's"
                // would become "Kid''s". None of the section keys routed in this class contain an
                // apostrophe, so for them the value is sent unchanged.
                parameters.Add("section", sectionType.Replace("'", "''"));
                // POSTs the single "section" parameter to the custom API "commonhomeapi" and
                // deserialises the JSON reply into T_MAS_SUB_SECTIONS rows. The await resumes on
                // the UI thread's context, which is why the code below can touch views directly.
                IEnumerable<T_MAS_SUB_SECTIONS> result = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_SUB_SECTIONS>>("commonhomeapi", System.Net.Http.HttpMethod.Post, parameters);

                //Populate the list with the category names to be populated in the list

                _contentName = new List<ElectcontentList>();

                // Rows are read by index with Count() and ElementAt(i) on the IEnumerable, so each
                // row is fetched by position from the deserialised sequence. The list order
                // matches the API order, and the adapter position used in the click handler is the
                // same index.
                for (int i = 0; i < result.Count(); i++)
                {
                    try {
                        ElectcontentList conList = new ElectcontentList();
                        // Field mapping used by the click handler. The visible name comes from
                        // subsectiontype, the routing key subsecType from subseckeyword, and
                        // contentID from mob_priorityno as a string. For example, a row with
                        // subseckeyword "FINE DINING" is later matched by the Eating Out branch.
                        conList.contentName = result.ElementAt(i).subsectiontype;
                        conList.contentID = result.ElementAt(i).mob_priorityno.ToString();
                        conList.subsecType = result.ElementAt(i).subseckeyword;
                        conList.restIcon = splashActivity.fileServerURL + result.ElementAt(i).mobrestimageurl;
                        conList.restComment = "lanmenix";
                        conList.isurl = result.ElementAt(i).isurl;
                        conList.url = result.ElementAt(i).url;
                        _contentName.Add(conList);
                    }
                    catch
                    {
                        // A row that throws while being mapped stops the loop. The rows already
                        // added stay in the list, and the rows after it are dropped rather than
                        // skipped one by one.
                        break;
                    }
                }
                // The adapter receives the list just built. The ListView is looked up only after
                // the await, so the layout set in OnCreate is already in place.
                listAdapter = new ElectronicDefault(this, _contentName);
                var listView1 = FindViewById<ListView>(Resource.Id.listView1);
                listView1.Adapter = listAdapter;
                // Subscribed once per getList call. getList runs once per OnCreate, so each
                // activity instance has a single handler.
                listView1.ItemClick += listView_ItemClick;

                // ElementAt(0) throws on an empty result. Control then jumps to the catch, which
                // leaves the already-attached empty list on screen and skips the banner.
                bannerID = result.ElementAt(0).topbannerid;

                var isTabScreen = false;
                var wv = this.FindViewById<WebView>(Resource.Id.webView_Bootom);
                int tempHeight = 90;

                DisplayMetrics metrics = Resources.DisplayMetrics;
                int width = metrics.WidthPixels;
                int height = metrics.HeightPixels;
                var ydensity = Resources.DisplayMetrics.Density;
                // Converts the 90 dp banner height to pixels with rounding: height = 90 × density
                // + 0.5, truncated. For example, density 2.0 gives 180.5, which becomes 180 px,
                // and density 1.5 gives 135.5, which becomes 135 px.
                wv.LayoutParameters.Height = (int)(tempHeight * ydensity + 0.5f);

                //for tab  width = 800;height = 1298
                if ((ydensity < 1.5) && (width >= 700) && (height >= 950))
                {
                    isTabScreen = true;
                    // Low-density large screens count as tablets. A device at density 1.0 with 800
                    // × 1280 pixels passes all three tests (density below 1.5, width at least 700,
                    // height at least 950), so the banner gets a fixed 160 px instead of the
                    // density-scaled value. A phone at density 2.0 fails the first test and keeps
                    // its scaled height.
                    wv.LayoutParameters.Height = 160;
                }
                // getAdbannerlink is called with the banner id before either show method. The
                // tablet flag then chooses between showTabAdBanner and showAdBanner, both of which
                // receive this activity, the bottom WebView and the same id.
                adBannerHandler ab = new adBannerHandler();
                ab.getAdbannerlink(bannerID);
                if (isTabScreen)
                    ab.showTabAdBanner(this, wv, bannerID);
                else
                    ab.showAdBanner(this, wv, bannerID);

                // Reached only after the list and banner calls return without an exception. This
                // is the success path's single hide.
                _progDialog.Hide();
            }
            catch(Exception exp)
            {
                // The catch covers the API call, the mapping, the view wiring and the banner.
                // Whatever has been attached by that point stays on screen, and the spinner is
                // hidden so the user is not blocked.
                System.Console.WriteLine("/////ERROR:" + exp.Message.ToString());
                _progDialog.Hide();

            }
        }
        /// <summary>
        /// Routes a tapped row to its detail screen. A row with isurl set always opens
        /// advtWebBrowser with its url, whatever the section. Otherwise the outer chain matches
        /// sectionType and the inner chain matches the row's subsecType. Sections with no branch
        /// here, such as "Important Numbers" and "PUB / BARS", only respond to isurl rows. Most
        /// targets are configured through static fields set just before StartActivity, so those
        /// assignments must stay ahead of the launch call.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Reads the row back from the adapter by the tapped position. This is the same
            // ElectcontentList object built in getList, so subsecType, contentName, contentID,
            // isurl and url carry the API values.
            var t = listAdapter.GetItemAtPosition(e.Position);
            Intent con = new Intent();

            // The URL check runs before any section test, so a server row flagged as a link never
            // reaches the section-specific routing below.
            if(t.isurl)
            {
                Intent adv = new Intent();
                adv.SetClass(this, typeof(advtWebBrowser));
                adv.AddFlags(ActivityFlags.NewTask);
                adv.PutExtra("url",t.url);
                StartActivity(adv);
            }
            else if (sectionType == "Eating Out")
            {
                // Eating Out keys are matched exactly as the server sends them, in mixed case:
                // "FINE DINING" but "Trendy", "setPrice" and "allDayBrunch". Fine dining, casual
                // dining, theme nights, fast food and coffee shops each have a dedicated screen.
                // Before launch, each branch resets listCount to 0/0 and clears that screen's
                // static area, alpha and cuisine filters, where it has them.
                if (t.subsecType == "FINE DINING")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    eoFineDining.area = "";
                    eoFineDining.alpha = "";
                    eoFineDining.cuisine = "";
                    StartActivity(typeof(eoFineDining));
                }
                else if (t.subsecType == "CASUAL DINING")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    casualDiningDesign.area = "";
                    casualDiningDesign.alpha = "";
                    casualDiningDesign.cuisine = "";
                    StartActivity(typeof(casualDiningDesign));
                }

                else if (t.subsecType == "THEME NIGHTS")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    StartActivity(typeof(thNighDayDesign));
                }
                else if (t.subsecType == "FAST FOOD")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    fastFoodsDesign.area = "";
                    fastFoodsDesign.alpha = "";
                    
                    StartActivity(typeof(fastFoodsDesign));
                }
                else if (t.subsecType == "COFFEE SHOPS")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    coffeeShopsDesign.area = "";
                    coffeeShopsDesign.alpha = "";
                    StartActivity(typeof(coffeeShopsDesign));
                }
                else if (t.subsecType == "BUSINESS DINING")
                {
                    // Business dining and the thirteen keys after it, up to "allDayBrunch", all
                    // open commonRestaurantsList. The only difference between them is
                    // searchEOType, which gets the raw subsecType. Adding another key of this kind
                    // means another branch of the same shape, and it must come before the final
                    // else.
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "LATE DINING")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "Trendy")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "WITH A VIEW")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "CHILD FRIENDLY")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "FRIDAY BRUNCH")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "DUBAI BREAKFAST")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "setPrice")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "celebrityChef")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "romantic")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "entertainment")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "burger")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "pizza")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "alFresco")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "private")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if (t.subsecType == "allDayBrunch")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    commonRestaurantsList.area = "";
                    commonRestaurantsList.alpha = "";
                    commonRestaurantsList.cuisine = "";
                    commonRestaurantsList.searchEOType = t.subsecType;
                    StartActivity(typeof(commonRestaurantsList));
                }
                else if ((t.subsecType == "ALL RESTAURANTS") )
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    allRestaurantsList.area = "";
                    allRestaurantsList.alpha = "";
                    allRestaurantsList.cuisine = "";
                    StartActivity(typeof(allRestaurantsList));
                }
                
                else
                {
                    // Any Eating Out key not listed above falls through to eoCommonList. It
                    // receives the key as resType and the display name as resTitle, so new
                    // server-side subsections still open a screen without a code change.
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    eoCommonList.area = "";
                    eoCommonList.alpha = "";
                    eoCommonList.cuisine = "";
                    eoCommonList.resType = t.subsecType;
                    eoCommonList.resTitle = t.contentName;

                    StartActivity(typeof(eoCommonList));
                }
                 
                
            }
            else if (sectionType == "PTS")
            {
                // HOTELS does not open a list directly. It starts a new commonHome with
                // "PTSHOTELS", which fetches its own subsections under the title "Dubai Hotels".
                // Back from that instance returns to "PTS", as handled in OnBackPressed.
                if (t.subsecType == "HOTELS")
                {
                    Intent com = new Intent();
                    com.SetClass(this, typeof(commonHome));
                    com.AddFlags(ActivityFlags.NewTask);
                    com.PutExtra("sectionType", "PTSHOTELS");
                    StartActivity(com);
                }
                else
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    placesToStayList.area = "";
                    placesToStayList.alpha = "";
                    placesToStayList.activityTitle = t.contentName;
                    placesToStayList.ptstype = t.subsecType;
                    StartActivity(typeof(placesToStayList));
                    // isfrom is assigned after StartActivity. The launch is queued and the
                    // target's OnCreate runs later on this same UI thread, after this handler
                    // returns, so it still sees "PTS" here or "PTSHOTELS" in the next branch.
                    placesToStayList.isfrom = "PTS";
                }
                

            }
            else if (sectionType == "PTSHOTELS")
            {
                // Rows inside the hotels sub-section all open placesToStayList with the row's name
                // and key. This is the same target as the non-hotel PTS rows, told apart only by
                // isfrom.
                listCount.startCount = 0;
                listCount.endCount = 0;
                placesToStayList.area = "";
                placesToStayList.alpha = "";
                placesToStayList.activityTitle = t.contentName;
                placesToStayList.ptstype = t.subsecType;
                StartActivity(typeof(placesToStayList));
                placesToStayList.isfrom = "PTSHOTELS";

            }
            else if (sectionType == "Classifieds")
            {
                
                // Classifieds keys map to fixed screens. Four of them share classifiedsGeneralHome
                // and differ only in the "generalType" extra ("sal", "pets", "ser", "computers")
                // or ("sports"). A Classifieds key not listed here starts nothing.
                if (t.subsecType == "AUTOS")
                {
                    StartActivity(typeof(classifiedsAutoHome));
                }
                else if (t.subsecType == "PROPERTIES")
                {
                    StartActivity(typeof(classifiedsPropertiesHome));
                }
                else if (t.subsecType == "FOR SALE")
                {
                    con.SetClass(this, typeof(classifiedsGeneralHome));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("generalType", "sal");
                    StartActivity(con);
                }
                else if (t.subsecType == "PETS")
                {
                    con.SetClass(this, typeof(classifiedsGeneralHome));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("generalType", "pets");
                    StartActivity(con);
                }

                else if (t.subsecType == "SERVICES")
                {
                    con.SetClass(this, typeof(classifiedsGeneralHome));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("generalType", "ser");
                    StartActivity(con);
                }

                else if (t.subsecType == "SITUATION VACANT")
                {
                    con.SetClass(this, typeof(classifiedsSituationvacant));
                    con.AddFlags(ActivityFlags.NewTask);
                    StartActivity(con);
                }

                else if (t.subsecType == "SPORTS EQUIPMENT")
                {
                    con.SetClass(this, typeof(classifiedsGeneralHome));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("generalType", "sports");
                    StartActivity(con);
                }

                else if (t.subsecType == "COMPUTERS")
                {
                    con.SetClass(this, typeof(classifiedsGeneralHome));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("generalType", "computers");
                    StartActivity(con);
                }
            }
            else if (sectionType == "Shopping")
            { 
                // Shopping screens get their filters twice: as "searchArea", "searchCuisine" and
                // "searchAlpha" extras set to "" and, for most targets, as static area and alpha
                // fields also cleared to "". Both sets are reset so that neither channel carries
                // an earlier search into the new screen.
                if(t.subsecType == "DEPARTMENT STORES")
                {
                        con.SetClass(this, typeof(shopDeptStore));
                        con.AddFlags(ActivityFlags.NewTask);
                        con.PutExtra("searchArea", "");
                        con.PutExtra("searchCuisine", "");
                        con.PutExtra("searchAlpha", "");
                    shopDeptStore.area = "";
                    shopDeptStore.alpha = "";
                    StartActivity(con);
                }

                else if (t.subsecType == "MALLS")
                {
                        con.SetClass(this, typeof(shopMallList));
                        con.AddFlags(ActivityFlags.NewTask);
                        con.PutExtra("searchArea", "");
                        con.PutExtra("searchCuisine", "");
                        con.PutExtra("searchAlpha", "");
                    shopMallList.area = "";
                    shopMallList.alpha = "";
                    StartActivity(con);
                }
                else if (t.subsecType == "Top-Shopping")
                {
                    con.SetClass(this, typeof(shopCommonList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchCuisine", "");
                    con.PutExtra("searchAlpha", "");
                    con.PutExtra("filterType", t.subsecType);
                    shopCommonList.area = "";
                   shopCommonList.alpha = "";
                    shopCommonList.filterType = t.subsecType;
                   StartActivity(con);
                }
                else if (t.subsecType == "FASHION BOULEVARD")
                {
                    // Clears the static result list on shopCommonCategoryList before reopening it,
                    // so rows from the previous category are not shown under the new filter.
                    // "FASHION BOULEVARD" passes filterType "Fashion" and "MORE SHOPPING" passes
                    // "Moreshop"; these fixed values are sent instead of the row key.
                    if (shopCommonCategoryList._azureList != null)
                    {
                        shopCommonCategoryList._azureList.Clear();
                    }
                    con.SetClass(this, typeof(shopCommonCategoryList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchCuisine", "");
                    con.PutExtra("searchAlpha", "");
                    con.PutExtra("filterType", "Fashion");
                    StartActivity(con);
                    
                }
                else if(t.subsecType == "SUPER MARKETS")
                {
                        con.SetClass(this, typeof(shopSuperMktList));
                        con.AddFlags(ActivityFlags.NewTask);
                        con.PutExtra("searchArea", "");
                        con.PutExtra("searchAlpha", "");
                       shopSuperMktList.area = "";
                       shopSuperMktList.alpha = "";
                    StartActivity(con);
                }
                else if (t.subsecType == "MORE SHOPPING")
                {
                    if (shopCommonCategoryList._azureList != null)
                    {
                        shopCommonCategoryList._azureList.Clear();
                    }
                    con.SetClass(this, typeof(shopCommonCategoryList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchCuisine", "");
                    con.PutExtra("searchAlpha", "");
                    con.PutExtra("filterType", "Moreshop");
                    StartActivity(con);
                }
                else if(t.subsecType== "SMART PHONES")
                {
                    // Smart phones and books reuse shopCommonList with a fixed filterType
                    // ("SMARTPHONE" or "Books"). It is sent both as an extra and as a static,
                    // after clearing the screen's static list.
                    if (shopCommonList._azureList != null)
                    {
                        shopCommonList._azureList.Clear();
                    }
                        con.SetClass(this, typeof(shopCommonList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchCuisine", "");
                    con.PutExtra("filterType", "SMARTPHONE");
                    shopCommonList.area = "";
                    shopCommonList.alpha = "";
                    shopCommonList.filterType = "SMARTPHONE";
                    StartActivity(con);
                }

                else if(t.subsecType == "Books")
                {
                    if (shopCommonList._azureList != null)
                    {
                        shopCommonList._azureList.Clear();
                    }
                        con.SetClass(this, typeof(shopCommonList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchCuisine", "");
                    con.PutExtra("filterType", "Books");
                    shopCommonList.area = "";
                       shopCommonList.alpha = "";
                       shopCommonList.filterType = "Books";
                    StartActivity(con);
                }

                else if(t.subsecType == "JEWELRY SHOPS")
                {
                    // The shopping jewellery row maps to giftShopType "Jewellery", a fixed value
                    // rather than the row key. It also clears giftShop's jewellery list.
                    // fromshopping "Shopping" tells giftShop which path opened it, as opposed to
                    // "gifts" from the Gifts section or "Kids" from Kids Corner.
                    if (giftShop._jewelleryazureList != null)
                    {
                        giftShop._jewelleryazureList.Clear();
                    }
                        con.SetClass(this, typeof(giftShop));
                        con.AddFlags(ActivityFlags.NewTask);
                        con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    giftShop.area = "";
                    giftShop.alpha = "";
                    giftShop.giftShopType = "Jewellery";
                       giftShop.fromshopping = "Shopping";
                    StartActivity(con);

                }
                else if(t.subsecType == "Toys")
                {
                    if (giftShop._toysazureList != null)
                    {
                        giftShop._toysazureList.Clear();
                    }
                    con.SetClass(this, typeof(giftShop));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    giftShop.area = "";
                    giftShop.alpha = "";
                    giftShop.giftShopType = "Toys";
                    giftShop.fromshopping = "Shopping";
                    con.PutExtra("Heading", t.contentName);
                    StartActivity(con);
                }
                else if (t.subsecType == "Pets")
                {
                    // Shows a new spinner and stores it in _progDialog before starting
                    // petservices. The same pattern appears for "Central Heating" and for Gifts
                    // "Pets".
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                    con.SetClass(this, typeof(petservices));
                    con.AddFlags(ActivityFlags.NewTask);
                    giftShop.fromshopping = "Shopping";
                    con.PutExtra("sectionType", "Pets");
                    StartActivity(con);
                }
                else if (t.subsecType == "COSMETICS")
                {
                    if (giftShop._toysazureList != null)
                    {
                        giftShop._toysazureList.Clear();
                    }
                    con.SetClass(this, typeof(giftShop));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    giftShop.area = "";
                    giftShop.alpha = "";
                    giftShop.giftShopType = "COSMETICS";
                    giftShop.fromshopping = "Shopping";
                    con.PutExtra("Heading", t.contentName);
                    StartActivity(con);
                }
                else if (t.subsecType == "HOUSEHOLD APPLIANCES")
                {
                    // Household appliances go to shoppingElectronicsHome with two origin markers
                    // set. The spelling "Shopping Elecronics" is the exact value written to
                    // homeappliList.isFrom and must match whatever that screen compares against.
                    shoppingElectronicsHome.isFrom = "Shopping";
                    homeappliList.isFrom = "Shopping Elecronics";
                    con.SetClass(this,typeof(shoppingElectronicsHome));
                    con.AddFlags(ActivityFlags.NewTask);
                    StartActivity(con);
                }
                else if (t.subsecType == "ELECTRONICS")
                {
                    homeappliHome.isFrom = "Shopping";
                    con.SetClass(this, typeof(homeappliHome));
                    con.AddFlags(ActivityFlags.NewTask);
                    StartActivity(con);
                }
                else
                { 
                    // Fallback for every other shopping key. The intent carries the row key as
                    // "filterType", while the static filterType is set to the fixed "shopcommon"
                    // and the key goes to stype instead. The extra and the static therefore hold
                    // different values on this path.
                    con.SetClass(this, typeof(shopCommonList));
                    con.AddFlags(ActivityFlags.NewTask);
                     con.PutExtra("shopType", t.contentName);
                    con.PutExtra("filterType",t.subsecType);
                    con.PutExtra("area", "");
                    shopCommonList.stype = t.subsecType;
                    shopCommonList.filterType = "shopcommon";
                    shopCommonList.area = "";
                    shopCommonList.alpha = "";
                        StartActivity(con);

                    }
            }
             else if (sectionType == "Night Life")
            {

                // Most Night Life keys open nightLifeList with the raw key used as both
                // nightLifeType and Heading. The heading therefore shows the key, such as
                // "PUB-BARS", not the display name from contentName.
                if (t.subsecType == "PUB-BARS")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    nightLifeList.alpha = "";
                    nightLifeList.area = "";
                    nightLifeList.nightLifeType = t.subsecType;
                    nightLifeList.Heading = t.subsecType;
                    con.SetClass(this, typeof(nightLifeList));
                    con.AddFlags(ActivityFlags.NewTask);
                    StartActivity(con);
                }
                else if (t.subsecType == "NIGHTCLUB")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    nightLifeList.alpha = "";
                    nightLifeList.area = "";
                    nightLifeList.nightLifeType = t.subsecType;
                    nightLifeList.Heading = t.subsecType;
                    con.SetClass(this, typeof(nightLifeList));
                    con.AddFlags(ActivityFlags.NewTask);
                    StartActivity(con);
                }
                else if (t.subsecType == "OUTDOOR BARS")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    nightLifeList.alpha = "";
                    nightLifeList.area = "";
                    nightLifeList.nightLifeType = t.subsecType;
                    nightLifeList.Heading = t.subsecType;
                    con.SetClass(this, typeof(nightLifeList));
                    con.AddFlags(ActivityFlags.NewTask);
                    StartActivity(con);
                }
                else if (t.subsecType == "DAILY DEALS")
                {

                    // An empty contentID means the row has no priority value. The tap is ignored
                    // apart from hiding the spinner, and the deals screen is not opened.
                    if (t.contentID == "")
                    {
                        _progDialog.Hide();
                        return;
                    }
                    con.SetClass(this, typeof(dealsview));
                    con.AddFlags(ActivityFlags.NewTask);
                    // The deals screen receives the fixed tag "PubBar" as both contentID and
                    // contentName, not the row's own values. The row's display name travels only
                    // as "Heading", and "isSale" is sent empty.
                    con.PutExtra("contentID", "PubBar");
                    con.PutExtra("contentName", "PubBar");
                    nightLifeList.isfrom = "Night Life";
                     con.PutExtra("Heading", t.contentName);
                    con.PutExtra("isSale", "");
                    StartActivity(con);
                    _progDialog.Hide();

                }
                else if (t.subsecType == "LADIESNIGHT")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    nightLifeList.alpha = "";
                    nightLifeList.area = "";
                    nightLifeList.nightLifeType = t.subsecType;
                    nightLifeList.Heading = t.subsecType;
                    con.SetClass(this, typeof(nightLifeList));
                    con.AddFlags(ActivityFlags.NewTask);
                    StartActivity(con);
                }
                else if (t.subsecType == "CONCERT")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    nightLifeList.alpha = "";
                    nightLifeList.area = "";
                    nightLifeList.nightLifeType = t.subsecType;
                    nightLifeList.Heading = t.subsecType;
                    con.SetClass(this, typeof(nightLifeList));
                    con.AddFlags(ActivityFlags.NewTask);
                    StartActivity(con);
                }
                else if (t.subsecType == "CINEMA")
                {
                    // Cinema opens newCinemasHome with no extras and without the NewTask flag used
                    // by the other Night Life branches.
                    con.SetClass(this, typeof(newCinemasHome));
                    StartActivity(con);
                }
                else if (t.subsecType == "SPORTS BAR")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    nightLifeList.alpha = "";
                    nightLifeList.area = "";
                    nightLifeList.nightLifeType = t.subsecType;
                    nightLifeList.Heading = t.subsecType;
                    con.SetClass(this, typeof(nightLifeList));
                    con.AddFlags(ActivityFlags.NewTask);
                    StartActivity(con);
                }
            }

            else if (sectionType == "Spa and Fitness")
            {
                // In Spa and Fitness the paging counters are reset once for every branch, before
                // the subsection test.
                listCount.startCount = 0;
                listCount.endCount = 0;
                if (t.subsecType == "DAILY DEALS")
                {

                    if (t.contentID == "")
                    {
                        _progDialog.Hide();
                        return;
                    }
                    con.SetClass(this, typeof(dealsview));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("contentID", "HealthBeauty");
                    con.PutExtra("contentName", "HealthBeauty");
                    con.PutExtra("Heading", t.contentName);
                    con.PutExtra("isSale", "");
                    StartActivity(con);
                    _progDialog.Hide();

                }
                else if (t.subsecType == "MANI & PEDICURE")
                {
                    con.SetClass(this, typeof(HairNbeauty_List));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    // Two Spa rows reuse the Hair and Beauty list with fixed types: "MANI &
                    // PEDICURE" becomes conType "Manicure" and "BEAUTY" becomes "hairbeauty". Any
                    // other Spa key goes to spaFitList below.
                    HairNbeauty_List.conType = "Manicure";
                    HairNbeauty_List.Heading = t.contentName;
                    HairNbeauty_List.area = "";
                    HairNbeauty_List.alpha = "";
                    StartActivity(con);
                }
                else if (t.subsecType == "BEAUTY")
                {
                    con.SetClass(this, typeof(HairNbeauty_List));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    HairNbeauty_List.conType = "hairbeauty";
                    HairNbeauty_List.Heading = t.contentName;
                    HairNbeauty_List.area = "";
                    HairNbeauty_List.alpha = "";
                    StartActivity(con);
                }
                else
                {
                    // The static result list is emptied before launch. The row key goes to the
                    // screen only as the "Type" extra, while hoteltype and Heading both take the
                    // display name.
                    if (spaFitList._azureList != null)
                    {
                        spaFitList._azureList.Clear();
                    }
                    con.SetClass(this, typeof(spaFitList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    con.PutExtra("Type", t.subsecType);
                    con.PutExtra("Heading", t.contentName);
                    spaFitList.hoteltype = t.contentName;
                    spaFitList.Heading = t.contentName;
                    spaFitList.area = "";
                    spaFitList.alpha = "";
                    StartActivity(con);
                }

            }
            else if (sectionType == "quicklinks")
            {
                // Quick links split two ways. Pharmacies reuse MedicalServicesList with the fixed
                // type "Pharmacies" and isfrom "Fuel", which the Medical Services branch sets to
                // "Medical" instead. Every other quick-link key, such as ATMs or fuel, opens
                // fuelstations with the raw key as contype.
                if (t.subsecType == "PHARMACIES")
                {
                    con.SetClass(this,typeof(MedicalServicesList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("Heading", t.contentName);
                    con.PutExtra("passcontentType", "Pharmacies");
                    con.PutExtra("searchAlpha", "");
                    con.PutExtra("searchArea", "");
                    MedicalServicesList.isfrom = "Fuel";
                    StartActivity(con);
                }
                else
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    fuelstations.area = "";
                    fuelstations.alpha = "";
                    fuelstations.Heading = t.contentName;
                    fuelstations.contype = t.subsecType;
                    StartActivity(typeof(fuelstations));
                }
            }
            else if (sectionType == "Home and Garden")
            {
                // Interior design and architects share InteriorDesignList, with the key passed
                // through "passcontentType". homeNgardenList.isfrom is set even on paths that open
                // other screens: "CONSTRUCTION" for construction and "Home and Garden" otherwise.
                if (t.subsecType == "INTDESIGN" || t.subsecType == "ARCHITECT")
                {
                    con.SetClass(this, typeof(InteriorDesignList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("passcontentType", t.subsecType);
                    con.PutExtra("Heading",t.contentName);
                    con.PutExtra("searchAlpha", "");
                   StartActivity(con);
                    homeNgardenList.isfrom = "Home and Garden";
                }
                else if (t.subsecType == "CONSTRUCTION")
                {
                    con.SetClass(this, typeof(ConstructionMaintenance));
                    con.AddFlags(ActivityFlags.NewTask);
                    StartActivity(con);
                    homeNgardenList.isfrom = "CONSTRUCTION";
                }
                else if (t.subsecType == "Central Heating")
                {
                    // Central heating shows a spinner and opens centralHeadingsubdivision with a
                    // fixed "sectionType" extra rather than the row key.
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                    con.SetClass(this,typeof(centralHeadingsubdivision));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("sectionType", "Central Heating");
                    StartActivity(con);
                }
                else if (t.subsecType == "HOME APPLIANCE")
                {
                    con.SetClass(this, typeof(homeappliHome));
                    con.AddFlags(ActivityFlags.NewTask);
                    StartActivity(con);
                    homeNgardenList.isfrom = "Home and Garden";
                }
                else
                {
                    con.SetClass(this, typeof(homeNgardenList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("passcontentType", t.subsecType);
                    con.PutExtra("Heading", t.contentName);
                    con.PutExtra("searchAlpha", "");
                    homeNgardenList.isfrom = "Home and Garden";
                    StartActivity(con);
                }
            }

            else if (sectionType == "Transport Services")
            {
                // Every Transport Services row opens TransportList. The key and display name are
                // passed both as extras and as statics (contype, Heading), and the filters are
                // cleared in both forms.
                con.SetClass(this, typeof(TransportList));
                con.AddFlags(ActivityFlags.NewTask);
                con.PutExtra("Heading", t.contentName);
                con.PutExtra("passcontentType", t.subsecType);
                con.PutExtra("searchArea", "");
                con.PutExtra("searchAlpha", "");
                TransportList.contype = t.subsecType;
                TransportList.Heading = t.contentName;
                TransportList.area = "";
                TransportList.alpha = "";
                StartActivity(con);
                
            }

           else if(sectionType == "Gifts")
            {
                // Gifts rows, apart from "Pets", all open giftShop with giftShopType set to the
                // raw key and fromshopping set to "gifts". The named branches and the final else
                // set the same fields, so a new key already works through the else.
                if(t.subsecType == "Confectionary")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    giftShop.area = "";
                    giftShop.alpha = "";
                    giftShop.Heading = t.contentName;
                    giftShop.giftShopType = t.subsecType;
                    giftShop.fromshopping = "gifts";
                    StartActivity(typeof(giftShop));
                }
               
                else if(t.subsecType == "Flowers")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    giftShop.area = "";
                    giftShop.alpha = "";
                    giftShop.Heading = t.contentName;
                    giftShop.giftShopType = t.subsecType;
                    giftShop.fromshopping = "gifts";
                    StartActivity(typeof(giftShop));
                }
                else if (t.subsecType == "Jewellery")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    giftShop.area = "";
                    giftShop.alpha = "";
                    giftShop.Heading = t.contentName;
                    
                    giftShop.giftShopType = t.subsecType;
                    giftShop.fromshopping = "gifts";
                    StartActivity(typeof(giftShop));
                }
                else if (t.subsecType == "Toys")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    giftShop.area = "";
                    giftShop.alpha = "";
                    giftShop.Heading = t.contentName;
                    giftShop.giftShopType = t.subsecType;
                    giftShop.fromshopping = "gifts";
                    StartActivity(typeof(giftShop));
                }
                else if (t.subsecType ==  "Perfumes")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    giftShop.area = "";
                    giftShop.alpha = "";
                    giftShop.Heading = t.contentName;
                    giftShop.giftShopType = t.subsecType;
                    giftShop.fromshopping = "gifts";
                    StartActivity(typeof(giftShop));
                }
                else if (t.subsecType == "Phones")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    giftShop.area = "";
                    giftShop.alpha = "";
                    giftShop.Heading = t.contentName;
                    giftShop.giftShopType = t.subsecType;
                    giftShop.fromshopping = "gifts";
                    StartActivity(typeof(giftShop));
                }
                else if (t.subsecType == "Pets")
                {
                    // Gifts "Pets" mirrors Shopping "Pets": a new spinner, then petservices with
                    // "sectionType" "Pets". This branch does not set giftShop.fromshopping, while
                    // the Shopping one sets it to "Shopping".
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                    con.SetClass(this, typeof(petservices));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("sectionType", "Pets");
                    StartActivity(con);
                }
                else
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    giftShop.area = "";
                    giftShop.alpha = "";
                    giftShop.Heading = t.contentName;
                    giftShop.giftShopType = t.subsecType;
                    giftShop.fromshopping = "gifts";
                    StartActivity(typeof(giftShop));
                }

                
            }
            else if (sectionType == "Local-Services")
            {
                // "Local-Services" has no title branch in OnCreate, but its rows are still routed
                // here to TelNos with the key and display name as extras.
                con.SetClass(this, typeof(TelNos));
                con.AddFlags(ActivityFlags.NewTask);
                con.PutExtra("passcontentType", t.subsecType);
                con.PutExtra("Heading", t.contentName);
                con.PutExtra("searchAlpha", "");
                StartActivity(con);
            }

            else if (sectionType == "Business Services")
            {
                // The Digital Media row reopens commonHome for the "Digital Media" section instead
                // of a list. That nested instance routes its own taps to digitalMediaList, and its
                // back press returns to "Business Services".
                if(t.subsecType == "Digital Media")
                {
                    con.SetClass(this, typeof(commonHome));
                    con.PutExtra("sectionType", "Digital Media");
                    StartActivity(con);

                }
                else
                {
                    con.SetClass(this, typeof(BusinessServicesList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("passcontentType", t.subsecType);
                    con.PutExtra("Heading", t.contentName);
                    con.PutExtra("searchAlpha", "");
                    con.PutExtra("searchArea", "");
                    BusinessServicesList.isfrom = "BusinessServices";
                    StartActivity(con);
                }
            }
            else if (sectionType == "Banqueting")
            {
                con.SetClass(this, typeof(BanquetsList));
                con.AddFlags(ActivityFlags.NewTask);
                con.PutExtra("passcontentType", t.subsecType);
                con.PutExtra("Heading", t.contentName);
                con.PutExtra("searchAlpha", "");
                con.PutExtra("searchArea", "");
                StartActivity(con);
            }
            else if (sectionType == "Automotives")
            {
                // Pre-owned dealers open preownedcarList without clearing area or alpha. Only the
                // paging counters, Heading and contype are set.
                if (t.subsecType == "Pre-Owned Car Dealers")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    preownedcarList.Heading = t.contentName;
                    preownedcarList.contype = t.subsecType;
                    StartActivity(typeof(preownedcarList));
                }
                else if (t.subsecType == "Auto Dealers, Car Dealers" || t.subsecType == "Bike Dealers" ||
                    t.subsecType == "ATV Dealers" || t.subsecType == "Boat Dealers" || t.subsecType == "Jet Ski Dealer"
                    || t.subsecType == "Bicycle")
                {
                    // Six dealer keys share newcarview and must match one of the listed strings
                    // exactly, including "Auto Dealers, Car Dealers" with its comma. Every other
                    // Automotives key goes to autocarelist.
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    newcarview.area = "";
                    newcarview.alpha = "";
                    newcarview.Heading = t.contentName;
                    newcarview.contype = t.subsecType;
                    StartActivity(typeof(newcarview));
                }
                else
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    autocarelist.area = "";
                    autocarelist.alpha = "";
                    autocarelist.Heading = t.contentName;
                    autocarelist.contype = t.subsecType;
                    StartActivity(typeof(autocarelist));
                }
            }
            else if (sectionType == "Furniture")
            {
                listCount.startCount = 0;
                listCount.endCount = 0;
                FurnitureList.area = "";
                FurnitureList.alpha = "";
                FurnitureList.Heading = t.contentName;
                FurnitureList.contype = t.subsecType;
                StartActivity(typeof(FurnitureList));
            }
            else if (sectionType == "Sports")
            {
                listCount.startCount = 0;
                listCount.endCount = 0;
                SportsClubList.area = "";
                SportsClubList.alpha = "";
                SportsClubList.Heading = t.contentName;
                SportsClubList.contype = t.subsecType;
                StartActivity(typeof(SportsClubList));
            }
            else if (sectionType == "Attractions")
            {
                con.SetClass(this, typeof(artAndCulture));
                con.AddFlags(ActivityFlags.NewTask);
                con.PutExtra("passcontentType", t.subsecType);
                con.PutExtra("Heading", t.contentName);
                con.PutExtra("searchAlpha", "");
                con.PutExtra("searchArea", "");
                StartActivity(con);
            }
            else if (sectionType == "Education")
            {
                // Education's day-nursery row passes its origin as the "caller" extra "Education".
                // Kids Corner's "DN" row reaches the same dayNurseries screen by setting the
                // static dayNurseries.Caller instead.
                if(t.subsecType == "daynursery")
                {
                    con.SetClass(this, typeof(dayNurseries));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("caller", "Education");
                    StartActivity(con);

                }
                else
                {
                    con.SetClass(this, typeof(educationInstitute));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("passcontentType", t.subsecType);
                    con.PutExtra("Heading", t.contentName);
                    con.PutExtra("searchAlpha", "");
                    con.PutExtra("searchArea", "");
                    StartActivity(con);
                }
            }
            else if (sectionType == "Medical Services")
            {
                // isfrom is set to "Medical" before launch. This overwrites the "Fuel" value that
                // the quick-links pharmacy path stores in the same static.
                MedicalServicesList.isfrom = "Medical";
                con.SetClass(this, typeof(MedicalServicesList));
                con.AddFlags(ActivityFlags.NewTask);
                con.PutExtra("passcontentType", t.subsecType);
                con.PutExtra("Heading", t.contentName);
                con.PutExtra("searchAlpha", "");
                con.PutExtra("searchArea", "");
                StartActivity(con);
            }
            else if (sectionType == "Travel Tours")
            {
                con.SetClass(this, typeof(TravelList));
                con.AddFlags(ActivityFlags.NewTask);
                con.PutExtra("passcontentType", t.subsecType);
                TravelList.conType = t.subsecType;
                TravelList.Heading = t.contentName;
                TravelList.area = "";
                TravelList.alpha = "";
                con.PutExtra("searchArea", "");
                con.PutExtra("searchAlpha", "");
                StartActivity(con);
            }

            else if (sectionType == "Hair and Beauty")
            {
                con.SetClass(this, typeof(HairNbeauty_List));
                con.AddFlags(ActivityFlags.NewTask);
                con.PutExtra("searchArea", "");
                con.PutExtra("searchAlpha", "");
                HairNbeauty_List.conType = t.subsecType;
                HairNbeauty_List.Heading = t.contentName;
                HairNbeauty_List.area = "";
                HairNbeauty_List.alpha = "";
                StartActivity(con);
            }
            else if (sectionType == "Kids Corner")
            {
                // Kids Corner uses short codes from the server: AC for art classes and MD for
                // music classes, both sent to TelNos with fixed type names; JS for junior sports
                // (whattodo); DN for day nurseries; AM for the amusement centre (Museums); and
                // "Phones". Any other code starts nothing.
                if (t.subsecType == "AC")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    con.SetClass(this, typeof(TelNos));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("passcontentType", "Art Classes");
                    con.PutExtra("Heading", t.contentName);
                    con.PutExtra("searchAlpha", "");
                    StartActivity(con);

                }
                else if (t.subsecType == "JS")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    con.SetClass(this, typeof(whattodo));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("passcontentType", "JUNIOR SPORTS");
                    StartActivity(con);

                }
                else if (t.subsecType == "MD")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    con.SetClass(this, typeof(TelNos));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("passcontentType", "Music Classes");
                    con.PutExtra("Heading", t.contentName);
                    con.PutExtra("searchAlpha", "");
                    StartActivity(con);
                }
                else if (t.subsecType == "DN")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    con.SetClass(this, typeof(dayNurseries));
                    con.AddFlags(ActivityFlags.NewTask);
                    dayNurseries.Caller = "Kids Corner";
                    StartActivity(con);
                }
                else if(t.subsecType == "AM")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    con.SetClass(this, typeof(Museums));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    // "Amusment Center" is passed with this exact spelling, both as the static
                    // conType and as the "passcontentType" extra.
                    Museums.conType = "Amusment Center";
                    con.PutExtra("passcontentType", "Amusment Center");
                    StartActivity(con);
                }
                else if (t.subsecType == "Phones")
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    giftShop.area = "";
                    giftShop.alpha = "";
                    giftShop.Heading = t.contentName;
                    // This row opens giftShop with the fixed type "Toys" and fromshopping "Kids",
                    // whatever its key. The screen is started by type, so only the statics reach
                    // it, and the "caller" extra placed on con just before is not part of this
                    // launch.
                    giftShop.giftShopType = "Toys";
                    giftShop.fromshopping = "Kids";
                    con.PutExtra("caller", "Kids");
                    StartActivity(typeof(giftShop));
                }
            }

            else if (sectionType == "Insurance Services")
            {
                {
                    con.SetClass(this, typeof(insurancesAll));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    insurancesAll.conType = t.subsecType;
                    insurancesAll.Heading = t.contentName;
                    insurancesAll.area = "";
                    insurancesAll.alpha = "";
                    StartActivity(con);
                }
            }

            else if (sectionType == "Electronics")
            {
                // Five Electronics keys share homeappliList, with isFrom "Electronics" and the key
                // as "passcontentType". Every other key opens ElectronicComplist through statics
                // after resetting the paging counters.
                if (t.subsecType == "MOBILE")
                {
                    homeappliList.isFrom = "Electronics";
                    con.SetClass(this, typeof(homeappliList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("passcontentType", t.subsecType);
                    con.PutExtra("Heading", t.contentName);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    StartActivity(con);
                }
                else if (t.subsecType == "TELEVISION")
                {
                    homeappliList.isFrom = "Electronics";
                    con.SetClass(this, typeof(homeappliList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("passcontentType", t.subsecType);
                    con.PutExtra("Heading", t.contentName);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    StartActivity(con);
                }
                else if (t.subsecType == "COMPUTERS")
                {
                    homeappliList.isFrom = "Electronics";
                    con.SetClass(this, typeof(homeappliList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("passcontentType", t.subsecType);
                    con.PutExtra("Heading", t.contentName);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    StartActivity(con);
                }
                else if (t.subsecType == "LAPTOPS")
                {
                    homeappliList.isFrom = "Electronics";
                    con.SetClass(this, typeof(homeappliList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("passcontentType", t.subsecType);
                    con.PutExtra("Heading", t.contentName);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    StartActivity(con);
                }
                else if (t.subsecType == "TELECOM PROVIDERS")
                {
                    homeappliList.isFrom = "Electronics";
                    con.SetClass(this, typeof(homeappliList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("passcontentType", t.subsecType);
                    con.PutExtra("Heading", t.contentName);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    StartActivity(con);
                }
                else
                {
                    listCount.startCount = 0;
                    listCount.endCount = 0;
                    ElectronicComplist.area = "";
                    ElectronicComplist.alpha = "";
                    ElectronicComplist.Heading   = t.contentName;
                    ElectronicComplist.contype = t.subsecType;
                    StartActivity(typeof(ElectronicComplist));
                }
            }

            else if (sectionType == "Digital Media")
            {
                // Reached in a commonHome instance opened with "Digital Media". Every row there
                // goes to digitalMediaList with the key as contype.
                listCount.startCount = 0;
                listCount.endCount = 0;
                digitalMediaList.area = "";
                digitalMediaList.alpha = "";
                digitalMediaList.Heading = t.contentName;
                digitalMediaList.contype = t.subsecType;
                StartActivity(typeof(digitalMediaList));
            }
            else if (sectionType == "Banking")
            {
                {
                    con.SetClass(this, typeof(FinanceList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    FinanceList.conType = t.subsecType;
                    FinanceList.Heading = t.contentName;
                    FinanceList.area = "";
                    FinanceList.alpha = "";
                    // Records that Banking rows were opened from a Banking section. OnBackPressed
                    // reads this static, so the latest value decides where back from Banking goes.
                    FinanceList.Caller = "BANK";
                    StartActivity(con);
                }
            }
            else if (sectionType == "Financial Services")
            {
                // Banking and Insurance rows here open nested commonHome sections instead of
                // lists, and set FinanceList.Caller to "FS" first. For example: Financial
                // Services, then Banking, sets "FS", and back from that Banking screen returns to
                // Financial Services. Tapping a bank row there sets "BANK", so a later back goes
                // to main instead.
                if (t.subsecType == "Banking")
                {
                    con.SetClass(this, typeof(commonHome));
                    con.PutExtra("sectionType", "Banking");
                    FinanceList.Caller = "FS";
                    StartActivity(con);
                }
                else if (t.subsecType == "Insurance")
                {
                    con.SetClass(this, typeof(commonHome));
                    con.PutExtra("sectionType", "Insurance Services");
                    FinanceList.Caller = "FS";
                    StartActivity(con);
                }
                else
                {
                    // Every other Financial Services key opens finlegserList with the key as
                    // conType and the display name as Heading, after clearing its static filters.
                    con.SetClass(this, typeof(finlegserList));
                    con.AddFlags(ActivityFlags.NewTask);
                    con.PutExtra("searchArea", "");
                    con.PutExtra("searchAlpha", "");
                    finlegserList.conType = t.subsecType;
                    finlegserList.Heading = t.contentName;
                    finlegserList.area = "";
                    finlegserList.alpha = "";
                    StartActivity(con);
                }
            }

        }

         /// <summary>
         /// Back navigation is explicit rather than relying on the task stack. Many screens are
         /// started with NewTask, so the previous screen may not be underneath. The base call
         /// finishes this activity and resumeService is told, then the first matching rule starts
         /// the parent screen and returns. Any section not listed falls through to main.
         /// </summary>
         public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService resume = new resumeService(this);
            resume.onBack();

            // Nested sections return to the section that opened them: "PUB / BARS" to "Night
            // Life", "PTSHOTELS" to "PTS", and Kids Corner to commonlist with "Family Fun".
            if (sectionType == "PUB / BARS")
            {
                Intent homeI = new Intent();
                homeI.SetClass(this, typeof(commonHome));
                homeI.AddFlags(ActivityFlags.NewTask);
                homeI.PutExtra("sectionType", "Night Life");
                StartActivity(homeI);
                return;
            }
            if (sectionType == "PTSHOTELS")
            {
                Intent homeI = new Intent();
                homeI.SetClass(this, typeof(commonHome));
                homeI.AddFlags(ActivityFlags.NewTask);
                homeI.PutExtra("sectionType", "PTS");
                StartActivity(homeI);
                return;
            }
            if (sectionType == "Kids Corner")
            {
                Intent comList = new Intent();
                comList.AddFlags(ActivityFlags.NewTask);
                comList.SetClass(this, typeof(commonlist));
                comList.PutExtra("passcontentType", "Family Fun");
                StartActivity(comList);
                return;
            }
            // Back from Banking depends on the static FinanceList.Caller. "FS" returns to
            // Financial Services and "BANK" goes to main. Any other value, including a value left
            // by an unrelated screen, falls through to the default main at the end, which has the
            // same effect as "BANK".
            if(FinanceList.Caller == "FS" && sectionType == "Banking")
            {
                Intent homeI = new Intent();
                homeI.SetClass(this, typeof(commonHome));
                homeI.AddFlags(ActivityFlags.NewTask);
                homeI.PutExtra("sectionType", "Financial Services");
                StartActivity(homeI);
                return;
            }
            if (FinanceList.Caller == "BANK" && sectionType == "Banking")
            {
                Intent homeI = new Intent();
                homeI.SetClass(this, typeof(main));
                homeI.AddFlags(ActivityFlags.ClearTop);
                homeI.AddFlags(ActivityFlags.NewTask);
                StartActivity(homeI);
                return;
            }
            if (sectionType == "Digital Media")
            {
                Intent homeI = new Intent();
                homeI.SetClass(this, typeof(commonHome));
                homeI.PutExtra("sectionType", "Business Services");
                StartActivity(homeI);
                return;
            }
            // Default parent for every other section. ClearTop together with NewTask brings main
            // forward and removes any activities above an existing main instance in that task.
            Intent mMain = new Intent();
            mMain.SetClass(this, typeof(main));
            mMain.AddFlags(ActivityFlags.ClearTop);
            mMain.AddFlags(ActivityFlags.NewTask);
            StartActivity(mMain);

        }
        /// <summary>
        /// Mirrors the other lifecycle hooks: the base call first, then a fresh resumeService
        /// receives the stop event.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            resumeService resume = new resumeService(this);
            resume.onStop();
        }
        
    }
    
}
