/*
 * Lists interior design entries fetched one page at a time from a mobile-service API, with the
 * distance to each entry, Area, Reset and A - Z search buttons, and an advertising banner.
 * OnCreate reads the filters from the intent and, when a connection is available, calls getList.
 * getList posts the filters and the paging window from the static listCount fields, copies up to
 * incCount results, and either replaces or extends the static _azureList before calling
 * displayList. displayList rebuilds the adapter from the whole of _azureList and wires the click
 * and scroll handlers. Reaching the last row advances the window and fetches again, while the
 * search and Reset buttons change the same listCount fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;


using Android.Webkit;

using System.Net.Http;
using Microsoft.WindowsAzure.MobileServices;
using System.Security.Cryptography;
using Android.Graphics;
using Android.Util;
using Android.Gms.Common;

namespace mitaVo
{
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class InteriorDesignList : Activity
    {
        /// <summary>
        /// A single handle is reused: each Show replaces the reference, and the offline path, the
        /// failed call in getList or the end of displayList hides the dialog most recently shown.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Holds only the page being copied while getList runs; displayList later points it at the
        /// full _azureList.
        /// </summary>
        public List<T_MAS_INTERIOR_ARCHITECTURE> _interiorDesignList; //Handles the list which the hotel needs to be found                                                                     
        /// <summary>
        /// Static, so the values outlive this instance; area and alpha are stored as empty strings
        /// when no filter is chosen.
        /// </summary>
        public static string area, conType, Heading, apiCall, alpha;
        /// <summary>
        /// Button captions are kept apart from area and alpha because those two are blanked for the
        /// query while the buttons still need a label.
        /// </summary>
        string btnAreaText, btnAlphaText;
        public List<IntDesigncontentList> _contentName;
        InteriorDesignDefault listAdapter;
        /// <summary>
        /// Set after the first displayList so later pages don't attach the button Click delegates
        /// again, which would make one tap run its delegate several times.
        /// </summary>
        bool _buttonClicksBound;




        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Prepares the Azure Mobile Services client on Android before any InvokeApiAsync call.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.InteriorDesignList);

            area = Intent.GetStringExtra("searchArea");
            alpha = Intent.GetStringExtra("searchAlpha");
            conType = Intent.GetStringExtra("passcontentType");
            Heading = Intent.GetStringExtra("Heading");
            this.Title = Heading;
            new actionBarHandler(this);

            // "Area - All" means no filter: the button shows "Area" and the query gets an empty
            // area, while any other value is both sent and shown.
            if (area == "" || area == "Area - All")
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }
            if (alpha == "" || alpha == "A - Z")
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            //added for resume
            new resumeService(this).onCreate();
            checkInternet checkinetconnection = new checkInternet();

            // Without a connection no fetch is made, and only the message is shown.
            if (checkinetconnection.isInetPerfect(this, "connectivity"))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                checkinetconnection.showMsgInternet(this);
            }
        }


        /// <summary>
        /// async void, so OnCreate and the scroll handler return at once and the list updates when
        /// the API answers. It posts the current position, the startno to endno window and the
        /// filters to InteriorDesignAPI.
        /// </summary>
        private async void getList()
        {
            var parameters = new Dictionary<string, string>();

            parameters.Add("curlat", main._currentLatitude.ToString());
            parameters.Add("curlong", main._currentLongitude.ToString());
            parameters.Add("startno",listCount.startCount.ToString());
            parameters.Add("endno", listCount.endCount.ToString());

            // Single quotes are doubled before the text goes to the server, so O'Neil is sent as
            // O''Neil.
            parameters.Add("contentType", conType.Replace("'", "''"));
            parameters.Add("searchArea", area.Replace("'", "''"));
            parameters.Add("searchAlpha", alpha.Replace("'", "''"));

            IEnumerable<T_MAS_INTERIOR_ARCHITECTURE> dr;
            try
            {
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_INTERIOR_ARCHITECTURE>>("InteriorDesignAPI", System.Net.Http.HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                // On any failure the dialog is hidden and nothing is redrawn; _azureList and the
                // paging counters stay as they were.
                System.Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            // An empty page turns off scroll loading so reaching the end stops requesting more,
            // and any results turn it back on.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }
            _interiorDesignList = new List<T_MAS_INTERIOR_ARCHITECTURE>();


            // Copies at most incCount records. If the server returns fewer, ElementAt throws past
            // the end and the break keeps the records gathered so far.
            for (Int32 loop = 0; loop < listCount.incCount; loop++)
            {
                try
                {

                    var item = new T_MAS_INTERIOR_ARCHITECTURE();
                    item.ID = dr.ElementAt(loop).ID;
                    item.contentID = dr.ElementAt(loop).contentID;
                    item.contentName = dr.ElementAt(loop).contentName;
                    item.contentType = dr.ElementAt(loop).contentType;
                    item.contentDescription = dr.ElementAt(loop).contentDescription;
                    item.contentImageURL = dr.ElementAt(loop).contentImageURL;
                    item.contentHours = dr.ElementAt(loop).contentHours;
                    item.contentLogoImageURL = dr.ElementAt(loop).contentLogoImageURL;
                    item.contentDeals = dr.ElementAt(loop).contentDeals;
                    item.contentAltEmail = dr.ElementAt(loop).contentAltEmail;
                    item.contentEmail = dr.ElementAt(loop).contentEmail;
                    item.contentTelNo = dr.ElementAt(loop).contentTelNo;
                    item.contentFaxNo = dr.ElementAt(loop).contentFaxNo;
                    item.contentTelNo2 = dr.ElementAt(loop).contentTelNo2;
                    item.contentArea = dr.ElementAt(loop).contentArea;
                    item.contentLocation = dr.ElementAt(loop).contentLocation;
                    item.contentGMapIframe = dr.ElementAt(loop).contentGMapIframe;
                    item.priorityNo = dr.ElementAt(loop).priorityNo;
                    item.appcontentImageURL = dr.ElementAt(loop).appcontentImageURL;
                    item.adimage = dr.ElementAt(loop).adimage;
                    item.Advtimage_link = dr.ElementAt(loop).Advtimage_link;
                    item.IsVerified = dr.ElementAt(loop).IsVerified;
                    item.IsClient = dr.ElementAt(loop).IsClient;
                    item.IsMobClient = dr.ElementAt(loop).IsMobClient;
                    item.Mob_priorityNo = dr.ElementAt(loop).Mob_priorityNo;
                    item.locLat = dr.ElementAt(loop).locLat;
                    item.locLong = dr.ElementAt(loop).locLong;
                    item.contentwebsite = dr.ElementAt(loop).contentwebsite;

                    _interiorDesignList.Add(item);
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.ToString());
                    break;
                }
            }



            // The first page (startCount 0) replaces the static list, and each later page is
            // appended, so _azureList grows with every scroll load.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_interiorDesignList);
            }
            else
            {
                _azureList = _interiorDesignList;
            }
            //RELEASE the memory usage for old variable
            _interiorDesignList = new List<T_MAS_INTERIOR_ARCHITECTURE>();

            displayList();
        }

        public static List<T_MAS_INTERIOR_ARCHITECTURE> _azureList;
        public static int totalListCount;



        /// <summary>
        /// Maps every item in _azureList to a row, not just the new page, and gives the ListView a
        /// fresh adapter each time.
        /// </summary>
        private void displayList()
        {
            _interiorDesignList = _azureList;

            //We need to perform the Location Cal here.
            //RELEASE resources for old list
            _contentName = new List<IntDesigncontentList>();
            foreach (var item in _interiorDesignList)
            {
                IntDesigncontentList itd = new IntDesigncontentList();
                itd.contentName = item.contentName;
                itd.contentID = Convert.ToString(item.contentID);
                itd.cuisineName = item.contentArea;
                // The icon URL is the file server base plus appcontentImageURL, which falls back
                // to a default path when empty.
                itd.restIcon = splashActivity.fileServerURL + item.appcontentImageURL;
                itd.restComment = "lanmenix";

                // Gives both a display string and a numeric distance from the item's coordinates.
                calculateDistance Dist2pt = new calculateDistance(item.locLat, item.locLong);
                itd.contentKms = Dist2pt.strDistance();
                itd.contentNoKms = Dist2pt.intDistance();
                _contentName.Add(itd);
            }

            listAdapter = new InteriorDesignDefault(this, _contentName);	//Handles the list details on the screen
            var listView = FindViewById<ListView> (Resource.Id.listViewMain);
            listView.Adapter = listAdapter;
            // Removing before adding leaves one subscription per handler even though displayList
            // runs once per page.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs> (listView_ItemClick);
            listView.Scroll -= listView_Scroll;
            listView.Scroll += new EventHandler<AbsListView.ScrollEventArgs> (listView_Scroll);
            // After a page load, jumps to the row just before the new page, so startCount 21
            // selects position 20 and the user stays where loading began.
            if (listCount.enableAutoScrollLoad)
            {
                listView.SetSelection(listCount.startCount - 1);
            }


            //get the advtbanner link
            string bannerID = "LakBAN9"; //static notification URL
            bool isTablet = false;
            WebView webAdbanner = FindViewById<WebView>(Resource.Id.webviewAds);
            DisplayMetrics metrics = Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float density = Resources.DisplayMetrics.Density;
            // Converts 90 dp to pixels with rounding: at density 2.0 this is (int)180.5, or 180.
            webAdbanner.LayoutParameters.Height = (int)(90 * (density) + 0.5f);
            // The device counts as a tablet when density is below 1.5 and the screen is at least
            // 700 by 950 pixels; the banner then gets a fixed 160 pixel height and the tablet
            // banner call.
            if (density < 1.5 && width >= 700 && height >= 950)
            {
                isTablet = true;
                webAdbanner.LayoutParameters.Height = 160;
            }


            //lets call the Adbanner part here
            adBannerHandler AdBanhand = new adBannerHandler();
            AdBanhand.getAdbannerlink(bannerID);
            string bannerLink = adBannerHandler.bannerLinkURL;
            if (isTablet) //TABLET
            {
                AdBanhand.showTabAdBanner(this, webAdbanner, bannerID);
            }
            else //MOBILE
            {
                AdBanhand.showAdBanner(this, webAdbanner, bannerID);
            }


            //Code for New Button - Area
            Button btnArea = FindViewById<Button>(Resource.Id.btnHotelArea);
            btnArea.Text = btnAreaText;
            // The division happens first, so width 1080 gives 1080 / 100 = 10, times 28 = 280
            // pixels, a little under 28 percent.
            btnArea.LayoutParameters.Width = width / 100 * 28;
            if (!_buttonClicksBound)
            btnArea.Click += delegate
            {
                // Turns off scroll loading before opening the search screen, whose static fields
                // tell it which list to search and which field to search by.
                listCount.enableAutoScrollLoad = false;
                homeNGardenSearch.searchType = "homeNgarden";
                homeNGardenSearch.searchsubType = "InteriorDesign";
                homeNGardenSearch.searchField = "area";
                StartActivity(typeof(homeNGardenSearch));
            };

            //Code for New Button - Reset
            View btnReset = FindViewById<Button>(Resource.Id.btnHotelReset);
            btnReset.LayoutParameters.Width = width / 100 * 28;
            if (!_buttonClicksBound)
            btnReset.Click += delegate
            { 
                
                // Zeroes the paging window and reopens this activity with empty filters, so its
                // OnCreate fetches the first page with no area or letter.
                listCount.startCount = 0;
                listCount.endCount = 0;
                //added for setting the count
                listCount.enableAutoScrollLoad = true;
                var studIntent = new Intent();
                studIntent.SetClass(this, typeof(InteriorDesignList));
                studIntent.AddFlags(ActivityFlags.NewTask);
                studIntent.PutExtra("searchArea", "");
                studIntent.PutExtra("searchAlpha", "");
                studIntent.PutExtra("passcontentType", conType);
                studIntent.PutExtra("Heading", Title);
                this.StartActivity(studIntent);

            };


            //Code for New Button - A to Z
            Button btnAZ = FindViewById<Button>(Resource.Id.btnHotelAZ);
            btnAZ.Text = btnAlphaText;
            btnAZ.LayoutParameters.Width = width / 100 * 28;
            if (!_buttonClicksBound)
            btnAZ.Click += delegate
            {
                listCount.enableAutoScrollLoad = false;
                homeNGardenSearch.searchType = "homeNgarden";
                homeNGardenSearch.searchsubType = "InteriorDesign";
                homeNGardenSearch.searchField = "alpha";
                StartActivity(typeof(homeNGardenSearch));
            };
            // From here on, only the captions and widths are refreshed on later pages.
            _buttonClicksBound = true;

            _progDialog.Hide();
        }

        /// <summary>
        /// LastVisiblePosition is zero-based, hence the + 1 when comparing with endCount. With
        /// endCount 20 and incCount 20, startCount becomes 21 and endCount 40. endCount changes
        /// before the asynchronous fetch, so further scroll events during the load no longer match.
        /// </summary>
        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            if (e.View.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad)
            {
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                    listCount.startCount = listCount.endCount + 1;
                    listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                    getList();//go for next give scroll
            }
        }

        /// <summary>
        /// Opens InteriorDesignview for the tapped entry, passing its contentID, the content type
        /// and the current title.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            IntDesigncontentList it = listAdapter.GetItemAtPosition(e.Position); // Get the selected item


            Intent studIntent = new Intent();
            studIntent.SetClass(this, typeof(InteriorDesignview));
            studIntent.AddFlags(ActivityFlags.NewTask);
            studIntent.PutExtra("contentID", it.contentID);
            studIntent.PutExtra("passcontentType", conType);
            studIntent.PutExtra("Heading", this.Title);
            this.StartActivity(studIntent);
            _progDialog.Hide();

        }
        /// <summary>
        /// After the default back handling, opens commonHome on its "Home and Garden" section.
        /// </summary>
        public override void OnBackPressed() 
		{
			base.OnBackPressed();
			//added for resume
			new resumeService(this).onBack();
			 Intent studIntent = new Intent();
			 studIntent.SetClass(this, typeof(commonHome));
			 studIntent.AddFlags(ActivityFlags.NewTask);
			 studIntent.PutExtra("sectionType","Home and Garden");
			 this.StartActivity(studIntent);
		}
		//added for resume
		protected override void OnResume()
		{	
            // Each lifecycle step runs the base call first, then a new resumeService for this
            // activity.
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
