/*
 * Shows a paged list of vehicle classifieds of one kind, fetched from the "cfautoapi" Mobile
 * Services API using filters read from the Intent extras. OnCreate checks connectivity and calls
 * getList. getList copies each returned record into a seller_car_details, appends the page to the
 * static _azureCarDetailList or replaces it, and then calls displayList. displayList rebuilds the
 * ListView adapter from that whole accumulated list. Scrolling to the last row of the current
 * window moves the paging window in listCount forward and fetches again, and tapping a row opens
 * the detail activity with the row's car number. Each lifecycle override calls the base method and
 * then the matching call on a new resumeService.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Content.PM;
using System.Net.Http;
using System.Globalization;
using Microsoft.WindowsAzure.MobileServices;


namespace mitaVo
{
    [Activity(Label = "Cars", ScreenOrientation = ScreenOrientation.Portrait)]
    public class classifiedAutoCarList : Activity 
    {
        /// <summary>
        /// Filters taken from the Intent extras in OnCreate; getList turns a null or empty value
        /// into an empty string before sending it.
        /// </summary>
        public string searchType;
        public string searchMake;
        public string searchMakeYear;
        public string autoType;
        private int storeCount;
        private ProgressDialog _progDialog;
        public List<seller_car_details> _carDetailsList;
        /// <summary>
        /// Static, so the accumulated pages outlive this activity instance and are shared by every
        /// instance; getList replaces it on a first page and appends to it on later ones, and
        /// displayList reads from it.
        /// </summary>
        public static List<seller_car_details> _azureCarDetailList;
        /// <summary>
        /// Display rows built by displayList, one per entry of the accumulated list and in the same
        /// order, so a clicked position maps straight to its car.
        /// </summary>
        public List<autoCarList> _contentName;
        private customAutoCarList listAdapter;
        /// <summary>
        /// Image used for any car whose car_photo is the empty string.
        /// </summary>
        public string naAutoImage;

        protected override void OnCreate(Bundle bundle) 
		{
			base.OnCreate(bundle);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.activityListing_autoCar);

            // The dialog stays up until displayList finishes, the fetch fails, or the offline
            // branch hides it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            //Resume Service
            resumeService myResumeService = new resumeService(this);
            myResumeService.onCreate();
                                    
            searchType = Intent.GetStringExtra("searchType");
            searchMake = Intent.GetStringExtra("searchMake");
            searchMakeYear = Intent.GetStringExtra("searchMakeYear");
            autoType = Intent.GetStringExtra("autoType");

            // Only the codes "ca", "mo" and "tr" change the title; any other value keeps the
            // activity label "Cars".
            if (autoType == "ca")
                Title = "Cars";
            if (autoType == "mo")
                Title = "Motorcycles";
            if (autoType == "tr")
                Title = "Trucks";

            //Create your application here
            //Set actionbar
            actionBarHandler dalteRenGlobalActionBar = new actionBarHandler(this);

            checkInternet wichInternetCheck = new checkInternet();

            // Without connectivity no fetch is made, so the list stays empty and only the message
            // is shown.
            if (wichInternetCheck.isInetPerfect(this, "connectivity"))
            {
                getList();
            }
            else
            {
                _progDialog.Hide();
                wichInternetCheck.showMsgInternet(this);
            }

		}

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService myResumeService = new resumeService(this);
            myResumeService.onBack();
        }

        protected override void OnResume()
        {
            base.OnResume();

            //Resume Service
            resumeService myResumeService = new resumeService(this);
            myResumeService.onResume();           

        }


        protected override void OnPause()
        {
            base.OnPause();

            resumeService myResumeService = new resumeService(this);
            myResumeService.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();

            resumeService myResumeService = new resumeService(this);
            myResumeService.onStop();
        }

        private async void getList()
        {
            // Null extras become empty strings, so the Replace calls below always have a string to
            // work on and the API receives an empty filter instead.
            if (string.IsNullOrEmpty(autoType))
                autoType = "";
            if (string.IsNullOrEmpty(searchType))
                searchType = "";
            if (string.IsNullOrEmpty(searchMake))
                searchMake = "";
            if (string.IsNullOrEmpty(searchMakeYear))
                searchMakeYear = "";

            // Set up our REST API parameters to pass along to the service, as required by the dynamic script we wish to call
            var parameters = new Dictionary<string, string>
            {
                { "startno", listCount.startCount.ToString()},
                { "endno", listCount.endCount.ToString()},
                { "autoType", autoType.Replace("'","''")},
                { "searchType", searchType.Replace("'","''")},
                { "searchMake", searchMake.Replace("'","''")},
                { "searchMakeYear", searchMakeYear.Replace("'","''")}
            };

            // The request carries the current paging window from listCount plus the filters, each
            // with its single quotes doubled, so O'Neil goes out as O''Neil.
            IEnumerable<seller_car_details_json> dr;
            try
            {
                // Any failure of the call hides the dialog and returns, leaving the earlier list
                // and adapter as they were.
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<seller_car_details_json>>("cfautoapi", HttpMethod.Post, parameters);
            }
            catch (Exception)
            {
                _progDialog.Hide();
                return;
            }

            // An empty page turns off further auto-loading, so listView_Scroll stops requesting
            // pages; any non-empty page turns it back on.
            if (dr.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _carDetailsList = new List<seller_car_details>();

            // At most incCount records are copied. ElementAt throws once i passes the end of a
            // shorter result, and the catch ends the loop, so a page of 7 with incCount 10 yields
            // 7 entries.
            for (int i = 0; i < listCount.incCount; i++)
             {
                 try
                 {
                     seller_car_details seller_car_detail = new seller_car_details();
                     seller_car_detail.id = dr.ElementAt(i).id;
                     seller_car_detail.carno = dr.ElementAt(i).carno;
                     seller_car_detail.auto_type = dr.ElementAt(i).auto_type;
                     seller_car_detail.make = dr.ElementAt(i).make;
                     seller_car_detail.model = dr.ElementAt(i).model;
                     seller_car_detail.type = dr.ElementAt(i).type;
                     seller_car_detail.color = dr.ElementAt(i).color;
                     seller_car_detail.year = dr.ElementAt(i).year;
                     seller_car_detail.engine = dr.ElementAt(i).engine;
                     seller_car_detail.price = dr.ElementAt(i).price;
                     seller_car_detail.kilometer = dr.ElementAt(i).kilometer;
                     seller_car_detail.equipment = dr.ElementAt(i).equipment;
                     seller_car_detail.otherequipment = dr.ElementAt(i).otherequipment;
                     seller_car_detail.description = dr.ElementAt(i).description;
                     seller_car_detail.car_photo = dr.ElementAt(i).car_photo;
                     seller_car_detail.posted_date = dr.ElementAt(i).posted_date;
                     seller_car_detail.flag = dr.ElementAt(i).flag;
                     seller_car_detail.email = dr.ElementAt(i).email;
                     seller_car_detail.comments = dr.ElementAt(i).comments;
                     seller_car_detail.fromdate = dr.ElementAt(i).fromdate;
                     seller_car_detail.todate = dr.ElementAt(i).todate;
                     seller_car_detail.more_details = dr.ElementAt(i).more_details;
                     seller_car_detail.more_img = dr.ElementAt(i).more_img;
                     seller_car_detail.more_html = dr.ElementAt(i).more_html;
                     seller_car_detail.priority = dr.ElementAt(i).priority;
                     seller_car_detail.status = dr.ElementAt(i).status;
                     seller_car_detail.location = dr.ElementAt(i).location;
                     seller_car_detail.mobileNo = dr.ElementAt(i).mobileNo;
                     seller_car_detail.telNo = dr.ElementAt(i).telNo;
                     seller_car_detail.batchNo = dr.ElementAt(i).batchNo;
                     seller_car_detail.recordchangedate = dr.ElementAt(i).recordchangedate;
                     seller_car_detail.sponsername = dr.ElementAt(i).sponsername;
                     seller_car_detail.isPreOwned = dr.ElementAt(i).isPreOwned;
                     seller_car_detail.poCompName = dr.ElementAt(i).poCompName;
                     seller_car_detail.poCompID = dr.ElementAt(i).poCompID;
                     seller_car_detail.poCompLogo = dr.ElementAt(i).poCompLogo;
                     seller_car_detail.carKeyword = dr.ElementAt(i).carKeyword;
                     seller_car_detail.carDescription = dr.ElementAt(i).carDescription;
                     
                     _carDetailsList.Add(seller_car_detail);
                 }
                 catch
                 {
                     break;
                 }
             }

            // A startCount above zero means a later page, which is appended to the static list;
            // otherwise the page replaces it, which resets the list on a fresh first load.
            if (listCount.startCount > 0)
             {
                 _azureCarDetailList.AddRange(_carDetailsList);
             }
             else
             {
                 _azureCarDetailList = _carDetailsList;
             }

             // Detaches the field from the list object just stored in _azureCarDetailList;
             // displayList points it back at the static list straight away.
             _carDetailsList = new List<seller_car_details>();

            displayList();
        }

        /// <summary>
        /// Rebuilds every row from the full accumulated list, not only the latest page. It then
        /// installs a new adapter, wires the handlers, jumps to the new page, sets up the ad banner
        /// and hides the dialog.
        /// </summary>
        private void displayList()
        {
            _carDetailsList = _azureCarDetailList;

            //Currency Setup
            NumberFormatInfo ni = new CultureInfo("en-US").NumberFormat;
            // Works on a copy of the en-US number format with no currency symbol and no decimals,
            // so a price of 12500 formatted with "c" reads "12,500".
            ni = (NumberFormatInfo)ni.Clone();
            ni.CurrencySymbol = "";
            ni.CurrencyDecimalDigits = 0;
            ni.CurrencyNegativePattern = ni.CurrencyNegativePattern;
            ni.CurrencyPositivePattern = ni.CurrencyPositivePattern;


            _contentName = new List<autoCarList>();

            foreach (seller_car_details autoDetails in _carDetailsList)
            {
                autoCarList autoDetailsList = new autoCarList();

                // AutoID carries carno, which is later sent as the "carno" extra when the row is
                // tapped.
                autoDetailsList.AutoID = (Convert.ToString(autoDetails.carno));
                autoDetailsList.AutoMake = autoDetails.make;
                autoDetailsList.AutoModelType = autoDetails.model + " - " + autoDetails.type;

                // A price or year whose string form is "0" shows as "NA". Otherwise the price is
                // localCurrency, a space, and the formatted amount, such as "12,500".
                if (Convert.ToString(autoDetails.price) == "0")
                {
                    autoDetailsList.AutoPrice = "NA";
                }
                else
                {
                    autoDetailsList.AutoPrice = splashActivity.localCurrency + " " + Convert.ToDecimal(autoDetails.price).ToString("c", ni);
                }

                if (Convert.ToString(autoDetails.year) == "0")
                {
                    autoDetailsList.AutoYear = "NA";
                }
                else
                {
                    autoDetailsList.AutoYear = Convert.ToString(autoDetails.year);
                }


                // An empty car_photo uses naAutoImage, and an absolute URI is used as is. Anything
                // else is treated as a file name under the file server, so "a.jpg" becomes
                // fileServerURL + "/classifiedsImages/a.jpg".
                if (autoDetails.car_photo == "")
                {
                    autoDetailsList.AutoImage = naAutoImage;
                }
                else
                {
                    if (chkValidURL(autoDetails.car_photo))
                    {
                        autoDetailsList.AutoImage = autoDetails.car_photo;
                    }
                    else
                    {
                        autoDetailsList.AutoImage = (splashActivity.fileServerURL + "/classifiedsImages/" + autoDetails.car_photo);
                    }
                }
               autoDetailsList.SponserImage = "";

               _contentName.Add(autoDetailsList);
            }

            listAdapter = new customAutoCarList(this, _contentName);

            ListView lvAutoCars = FindViewById<ListView>(Resource.Id.lvClassifieAutoCarListing);
            lvAutoCars.Adapter = listAdapter;

            // displayList runs again for every page on the same ListView, so each handler is
            // removed before it is added. Delegates over the same method and instance compare
            // equal, which leaves exactly one subscription each.
            lvAutoCars.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            lvAutoCars.Scroll -= new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);
            lvAutoCars.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            lvAutoCars.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);

            // After a non-empty page the view jumps to zero-based position startCount - 1, so with
            // startCount 11 it shows position 10.
            if (listCount.enableAutoScrollLoad)
            {
                lvAutoCars.SetSelection(listCount.startCount - 1);
            }


            /* Ad Banner Settings */

            string placementid="cfautolistbanner";

            bool ifTab = false;
            WebView web = FindViewById<WebView>(Resource.Id.wvClassifiedAutoCarListingAdBanner);

            DisplayMetrics display = this.Resources.DisplayMetrics;
            int width = display.WidthPixels;
            int height = display.HeightPixels;
            float density = this.Resources.DisplayMetrics.Density;

            // The banner height is 90 density-independent pixels converted to pixels: at density
            // 2.0 that is 180.5, truncated to 180.
            web.LayoutParameters.Height = (int)(90 * density + 0.5f);

            // A screen below density 1.5 that is at least 700 by 950 pixels is treated as a
            // tablet: it gets a fixed 160-pixel banner and the tablet banner call.
            if ((density < 1.5) && (width >= 700 && height >= 950))
            {
                ifTab = true;
                web.LayoutParameters.Height = 160;
            }

            adBannerHandler dalteRenGlobalAdBanner = new adBannerHandler();

            dalteRenGlobalAdBanner.getAdbannerlink(placementid);

            String weblink = adBannerHandler.bannerLinkURL;

            if (ifTab)
            {
                dalteRenGlobalAdBanner.showTabAdBanner(this, web, placementid);
            }
            else
            {
                dalteRenGlobalAdBanner.showAdBanner(this, web, placementid);
            }
            /* End of Ad Banner Settings */

            _progDialog.Hide();

        }


        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // Fires only when the zero-based last visible position is the last row of the current
            // window, for example position 19 with endCount 20.
            if ((e.View.LastVisiblePosition) + 1 == listCount.endCount)
            {
                if (listCount.enableAutoScrollLoad)
                {
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

                    // The window moves forward one page: with endCount 20 and incCount 10, the
                    // next request asks for 21 to 30.
                    listCount.startCount = listCount.endCount + 1;
                    listCount.endCount = listCount.startCount + (listCount.incCount - 1);

                    getList();
                }
            }
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);


            // The position indexes _contentName through the adapter, which keeps the order of the
            // accumulated list.
            autoCarList item = listAdapter.GetItemAtPosition(e.Position);

            Intent myIntent = new Intent();

            myIntent.SetClass(this, typeof(classifiedsAutoCarView));
            myIntent.AddFlags(ActivityFlags.NewTask);

            myIntent.PutExtra("autoType", autoType);
            myIntent.PutExtra("carno", item.AutoID);

            StartActivity(myIntent);

            _progDialog.Hide();

        }


        /// <summary>
        /// True for any string that parses as an absolute URI; a bare file name such as "a.jpg"
        /// gives false.
        /// </summary>
        private bool chkValidURL(string url)
        {
            Uri uriResult;
            bool result = Uri.TryCreate(url, UriKind.Absolute, out uriResult);

            return result;
        }



	}
}
