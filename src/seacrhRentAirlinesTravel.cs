/*
 * Lists the area or alpha values returned by the API for one directory section and sends the
 * chosen value back to that section's list screen. The section, field and sub-type come from
 * static fields that callers set before starting the activity. getList picks the current area and
 * alpha filters from the matching list activity, posts them to "seacrhrentairlinestravelapi" and
 * hands the results to displayList. displayList adds a header row, binds the adapter and loads a
 * bottom banner, and the item click writes the choice into the target activity's static fields and
 * starts it. The paging counters in listCount are saved and zeroed on entry and restored on Back.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using System.Net.Http;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Android.Webkit;
using Android.Util;


namespace mitaVo
{
    [Activity(Label = "Search")]
    public class seacrhRentAirlinesTravel : Activity
    {
        /// <summary>
        /// Results of the last API call, reduced to their searchItem strings.
        /// </summary>
        List<RentAirlinesTravelseacrh> searchList;
        ProgressDialog _progDialog;
        
        eoSearchCustomLayout listAdapter;
        /// <summary>
        /// Rows shown in the list. It is created once in OnCreate, and displayList only appends to
        /// it.
        /// </summary>
        List<eoSearchList> _contentList;
        /// <summary>
        /// Saved values of listCount.startCount and endCount, which OnBackPressed puts back.
        /// </summary>
        public static int lastStartCount;
        public static int lastEndCount;
        /// <summary>
        /// The filters sent with the last request, stored by getList.
        /// </summary>
        public static string lastArea;
        public static string lastCuisine;
        public static string lastAlpha;
        public static string lastType;
        /// <summary>
        /// Set by the caller before this activity starts. searchType names the section and is
        /// compared against the exact strings below. searchField is "area" or "alpha" and picks the
        /// list mode. searchsubType and TravelHeading are passed on to some target lists.
        /// </summary>
        public static string searchType;
        public static string searchsubType;
        public static string searchField;
        public static string TravelHeading;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            new actionBarHandler(this);
            SetContentView(Resource.Layout.eoSearch);


            // Shown before the request and hidden either by displayList or by the failure path of
            // getList.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();
            // The caller's paging counters are saved before being zeroed, and OnBackPressed puts
            // them back.
            lastStartCount = listCount.startCount;
            lastEndCount = listCount.endCount;

            listCount.startCount = 0;
            listCount.endCount = 0;
            _contentList = new List<eoSearchList>();

            getList();
        }

        /// <summary>
        /// Runs as async void, so OnCreate returns at once while the request runs with the progress
        /// dialog showing.
        /// </summary>
        private async void getList()
        {
            string area = "";
            string alpha = "";
            string type = "";
            // The current area and alpha filters come from the static fields of the list activity
            // for this section. An unmatched or null searchType leaves both empty.
            if (searchType == "Rent a car")
            {
                area = rentacarHome.area;
                alpha = rentacarHome.alpha;
            }
            else if (searchType == "Travel")
            {
                area = TravelList.area;
                alpha = TravelList.alpha;
            }
            else if (searchType == "Book Your Flight")
            {
                area = boyoflightList.area;
                alpha = boyoflightList.alpha;
            }
             else if (searchType == "Ammusment")
            {
                area = Museums.area;
                alpha = Museums.alpha;
            }
            else if (searchType == "Day Nursery")
            {
                area = dayNurseries.area;
                alpha = dayNurseries.alpha;
            }
            else if (searchType == "Financial Legal Services")
            {
                area = finlegserList.area;
                alpha = finlegserList.alpha;
            }
            else if (searchType == "Insurance Services")
            {
                area = insurancesAll.area;
                alpha = insurancesAll.alpha;
            }
            else if (searchType == "Banking")
            {
                area = FinanceList.area;
                alpha = FinanceList.alpha;
            }
            else if (searchType == "HairNBeauty")
            {
                area = HairNbeauty_List.area;
                alpha = HairNbeauty_List.alpha;
            }
         
            
            // Null values become empty strings so the Replace calls below cannot throw a
            // NullReferenceException. type is never assigned in this method and is always empty
            // here.
            if (string.IsNullOrEmpty(searchType))
            {
                searchType = "";
            }
            if (string.IsNullOrEmpty(searchsubType))
            {
                searchsubType = "";
            }
            if (string.IsNullOrEmpty(searchField))
            {
                searchField = "";
            }
            if (string.IsNullOrEmpty(area))
            {
                area = "";
            }
            if (string.IsNullOrEmpty(alpha))
            {
                alpha = "";
            }
            if (string.IsNullOrEmpty(type))
            {
                type = "";
            }
            lastArea = area;
            lastAlpha = alpha;
            lastType = type;
            Dictionary<string, string> myValues = new Dictionary<string, string>();
            // Every value has each single quote doubled before sending, e.g. "a'b" becomes "a''b".
            // The section and field are sent as section and searchtype, and the sub-type as
            // subsection.
            myValues.Add("searchArea", area.Replace("'", "''"));
            myValues.Add("searchAlpha", alpha.Replace("'", "''"));
            myValues.Add("section", searchType.Replace("'", "''"));
            myValues.Add("searchtype", searchField.Replace("'", "''"));
            myValues.Add("subsection", searchsubType.Replace("'", "''"));
            IEnumerable<RentAirlinesTravelseacrhS> searchListAzure;
            try
            {
                searchListAzure = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<RentAirlinesTravelseacrhS>>("seacrhrentairlinestravelapi",HttpMethod.Post,myValues);
            }
            catch (Exception)
            {
                // On failure the dialog is hidden and displayList never runs, so the list stays
                // empty.
                _progDialog.Hide();
                return;
            }
            searchList = new List<RentAirlinesTravelseacrh>();
            // Only searchItem is kept from each result.
            for (int s = 0; s < searchListAzure.Count(); s++)
            {
                RentAirlinesTravelseacrh _myAzureList1Item = new RentAirlinesTravelseacrh();
                _myAzureList1Item.searchItem = searchListAzure.ElementAt(s).searchItem;
                searchList.Add(_myAzureList1Item);
            }
            displayList();
        }

        /// <summary>
        /// Builds rows only when searchField is "area" or "alpha". Any other value gives an empty
        /// list, though the adapter, click handler and banner are still set up.
        /// </summary>
        private void displayList()
        {

            if (searchField == "area")
            {
                // The first row is a fixed header entry, "Area - All" here and "A - Z" in alpha
                // mode. The click handler writes its text into the target filter like any other
                // row.
                eoSearchList navigationAll = new eoSearchList();
                navigationAll.contentName = "Area - All";
                _contentList.Add(navigationAll);
                foreach (RentAirlinesTravelseacrh searchItem in searchList)
                {
                    navigationAll = new eoSearchList();
                    navigationAll.contentName = searchItem.searchItem;
                    _contentList.Add(navigationAll);
                }
            }
            else if (searchField == "alpha")
            {
                eoSearchList navigationAll = new eoSearchList();
                navigationAll.contentName = "A - Z";
                _contentList.Add(navigationAll);
                foreach (RentAirlinesTravelseacrh searchItem in searchList)
                {
                    navigationAll = new eoSearchList();
                    navigationAll.contentName = searchItem.searchItem;
                    _contentList.Add(navigationAll);
                }
            }
            
            listAdapter = new eoSearchCustomLayout(this, _contentList);
            var listView = FindViewById<ListView>(Resource.Id.listViewEOSearch);
            listView.Adapter = listAdapter;
            // ItemClick is attached with +=, once for each displayList call.
            listView.ItemClick += _listView_ItemClick;

            /* BANNER */
            string key = "eosearch";
            bool isTabDevice = false;
            WebView wvBanner = FindViewById<WebView>(Resource.Id.wvBottomBanner);
            DisplayMetrics metricsm = Resources.DisplayMetrics;
            int widthm = metricsm.WidthPixels;
            int heightm = metricsm.HeightPixels;
            float denstym = Resources.DisplayMetrics.Density;
            // The banner height of 90 density-independent pixels is converted to pixels with
            // rounding. At density 2.0, 90 * 2.0 + 0.5 = 180.5, which the cast turns into 180.
            wvBanner.LayoutParameters.Height = (int)(90 * denstym + 0.5f);
             // Large low-density screens are those under 1.5 density with at least 700 by 950
             // pixels. They get a fixed 160-pixel banner and the tablet banner call.
             if (denstym < 1.5 && widthm >= 700 && heightm >= 950)
            {
                isTabDevice = true;
                wvBanner.LayoutParameters.Height = 160;
            }
            adBannerHandler abhm = new adBannerHandler();
            // getAdbannerlink is called with the same key before either show call.
            abhm.getAdbannerlink(key);
            string bannerLinkURLm = adBannerHandler.bannerLinkURL;
            if (isTabDevice)
            {
                abhm.showTabAdBanner(this,wvBanner, key);
            }
            else
            {
                abhm.showAdBanner(this, wvBanner, key);
            }
             // The dialog is hidden only after the list and banner are set up.
             _progDialog.Hide();

        }

        /// <summary>
        /// Writes the tapped row's text into the area or alpha field of the current section's list
        /// activity and starts it. Travel, Financial Legal Services, Insurance Services, Banking
        /// and HairNBeauty also pass searchsubType as conType and TravelHeading as Heading.
        /// Ammusment sets a fixed conType, while Rent a car, Book Your Flight and Day Nursery pass
        /// only the filter. An unmatched searchType starts nothing.
        /// </summary>
        void _listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The adapter maps the clicked position back to its eoSearchList row.
            eoSearchList itemSelectArea = listAdapter.GetItemAtPosition(e.Position);
            Intent intent = new Intent();
            if (searchType == "Rent a car")
            {
                if (searchField == "area")
                {
                    rentacarHome.area = itemSelectArea.contentName;
                }
                else if (searchField == "alpha")
                {
                    rentacarHome.alpha = itemSelectArea.contentName;
                }
                this.StartActivity(typeof(rentacarHome));
            }

            else if (searchType == "Book Your Flight")
            {
                if (searchField == "area")
                {
                    boyoflightList.area = itemSelectArea.contentName;
                }
                else if (searchField == "alpha")
                {
                    boyoflightList.alpha = itemSelectArea.contentName;
                }
                this.StartActivity(typeof(boyoflightList));
            }
            else if (searchType == "Travel")
            { 
              if (searchField == "area")
                {
                    TravelList.area = itemSelectArea.contentName;
                    // ToString on a null searchsubType would throw, but getList has already
                    // replaced null with an empty string.
                    TravelList.conType = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    TravelList.alpha = itemSelectArea.contentName;
                    TravelList.conType = searchsubType.ToString();
                }
                TravelList.Heading = TravelHeading;
                this.StartActivity(typeof(TravelList));
            }
            else if (searchType == "Ammusment")
            {
                if (searchField == "area")
                {
                    Museums.area = itemSelectArea.contentName;
                    // Amusement searches use this fixed content type instead of searchsubType.
                    Museums.conType = "Amusment Center";
                }
                else if (searchField == "alpha")
                {
                    Museums.alpha = itemSelectArea.contentName;
                    Museums.conType = "Amusment Center";
                }
               

                this.StartActivity(typeof(Museums));
            }
            else if (searchType == "Day Nursery")
            {
                if (searchField == "area")
                {
                    dayNurseries.area = itemSelectArea.contentName;
                }
                else if (searchField == "alpha")
                {
                    dayNurseries.alpha = itemSelectArea.contentName;
                }
                this.StartActivity(typeof(dayNurseries));
            }
            else if (searchType == "Financial Legal Services")
          {
              if (searchField == "area")
                {
                  finlegserList.area = itemSelectArea.contentName;
                  finlegserList.conType = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                  finlegserList.alpha = itemSelectArea.contentName;
                  finlegserList.conType = searchsubType.ToString();
                }
              finlegserList.Heading = TravelHeading;
              this.StartActivity(typeof(finlegserList));
            }

            else if (searchType == "Insurance Services")
            {
                if (searchField == "area")
                {
                    insurancesAll.area = itemSelectArea.contentName;
                    insurancesAll.conType = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    insurancesAll.alpha = itemSelectArea.contentName;
                    insurancesAll.conType = searchsubType.ToString();
                }
                insurancesAll.Heading = TravelHeading;
                this.StartActivity(typeof(insurancesAll));
            }
            else if (searchType == "Banking")
            {
                if (searchField == "area")
                {
                    FinanceList.area = itemSelectArea.contentName;
                    FinanceList.conType = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    FinanceList.alpha = itemSelectArea.contentName;
                    FinanceList.conType = searchsubType.ToString();
                }
                FinanceList.Heading = TravelHeading;
                this.StartActivity(typeof(FinanceList));
            }
            else if (searchType == "HairNBeauty")
            {
                if (searchField == "area")
                {
                    HairNbeauty_List.area = itemSelectArea.contentName;
                    HairNbeauty_List.conType = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    HairNbeauty_List.alpha = itemSelectArea.contentName;
                    HairNbeauty_List.conType = searchsubType.ToString();
                }
                HairNbeauty_List.Heading = TravelHeading;
                this.StartActivity(typeof(HairNbeauty_List));
            }
         }
        /// <summary>
        /// Lifecycle events go to a new resumeService instance for this activity.
        /// </summary>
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
        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }
        /// <summary>
        /// Restores the caller's paging counters saved in OnCreate and sets automatic scroll
        /// loading back to true, whatever it was before.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
            listCount.startCount = lastStartCount;
            listCount.endCount = lastEndCount;
            listCount.enableAutoScrollLoad = true;
        }
    }
    /// <summary>
    /// Json.NET honours DataContract and DataMember, so this field is filled from the JSON property
    /// searchItem in each API result.
    /// </summary>
    [DataContract(Name = "seacrhrentairlinestravelapi")]
    public class RentAirlinesTravelseacrhS
    {
        [DataMember(Name = "searchItem")]
        public string searchItem;
    }
    /// <summary>
    /// Plain copy of a result's searchItem, used to build the displayed list.
    /// </summary>
    public class RentAirlinesTravelseacrh
    {

        public string searchItem;
        
    }
}
