/*
 * Lists the number plates for sale that have the digit count passed in the "npDigit" extra.
 * OnCreate initializes the Mobile Services platform, checks connectivity and calls getList.
 * getList posts the digit count to the "cfnumberplateapi" API and copies up to incCount returned
 * records into t_trn_numberplate_classifieds, storing the result in both the instance and the
 * static list. displayList then turns each record into a plate row for the ListView, and tapping a
 * row opens the plate view with the record's id. The lifecycle overrides call the base method and
 * then a new resumeService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Microsoft.WindowsAzure.MobileServices;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content.PM;

namespace mitaVo
{
    [Activity(Label = "Number Plates", ScreenOrientation = ScreenOrientation.Portrait)]
    public class classifiedAutoNoPlateList : Activity 
    {
        private ProgressDialog _progDialog;
        private string npDigit;
        private customNumberPlateList listAdapter;
        public List<t_trn_numberplate_classifieds> _numberPlatesList;
        /// <summary>
        /// Static reference to the latest fetched list, replaced on every fetch and shared across
        /// instances.
        /// </summary>
        public static List<t_trn_numberplate_classifieds> _staticNumberPlatesList;

        protected override void OnCreate(Bundle bundle) 
        {
            base.OnCreate(bundle);

            // Initializes the Mobile Services client platform before this activity makes any API
            // call.
            CurrentPlatform.Init();

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.activityListingAutoNoPlates);

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            //Resume Service
            resumeService myResumeService = new resumeService(this);
            myResumeService.onCreate();

            // Digit count chosen on the search screen; it is sent to the API and shown in every
            // row title.
            npDigit = Intent.GetStringExtra("npDigit");

            Title = "Number Plates";

            //Create your application here
            //Set actionbar
            actionBarHandler dalteRenGlobalActionBar = new actionBarHandler(this);

            checkInternet wichInternetCheck = new checkInternet();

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
            // Set up our REST API parameters to pass along to the service, as required by the dynamic script we wish to call
            var parameters = new Dictionary<string, string>
            {
                { "npDigit", npDigit.Replace("'","''")}
            };

            // npDigit is sent with each single quote doubled. If the call fails, the dialog is
            // hidden and the screen stays empty.
            IEnumerable<t_trn_numberplate_classifieds_json> dr;
            try
            {
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_trn_numberplate_classifieds_json>>("cfnumberplateapi", HttpMethod.Post, parameters);
            }
            catch (Exception)
            {
                _progDialog.Hide();
                return;
            }


                _numberPlatesList = new List<t_trn_numberplate_classifieds>();

                // There is no paging here: only the first incCount records are kept, and a shorter
                // result ends the loop when ElementAt throws past its end.
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        t_trn_numberplate_classifieds seller_numberplate = new t_trn_numberplate_classifieds();
                        seller_numberplate.id = dr.ElementAt(i).id;
                        seller_numberplate.vehicle_char = dr.ElementAt(i).vehicle_char;
                        seller_numberplate.vehicle_number = dr.ElementAt(i).vehicle_number;
                        seller_numberplate.price = dr.ElementAt(i).price;
                        seller_numberplate.location = dr.ElementAt(i).location;
                        seller_numberplate.numberplate_photo = dr.ElementAt(i).numberplate_photo;
                        seller_numberplate.email = dr.ElementAt(i).email;
                        seller_numberplate.description = dr.ElementAt(i).description;
                        seller_numberplate.fromdate = dr.ElementAt(i).fromdate;
                        seller_numberplate.todate = dr.ElementAt(i).todate;
                        seller_numberplate.posted_date = dr.ElementAt(i).posted_date;
                        seller_numberplate.vehicle_digits = dr.ElementAt(i).vehicle_digits;
                        seller_numberplate.vehicle_char_eng = dr.ElementAt(i).vehicle_char_eng;
                        seller_numberplate.status = dr.ElementAt(i).status;
                        seller_numberplate.mobileNo = dr.ElementAt(i).mobileNo;
                        seller_numberplate.telNo = dr.ElementAt(i).telNo;
                        seller_numberplate.npImage = dr.ElementAt(i).npImage;
                        seller_numberplate.digitNo = dr.ElementAt(i).digitNo;
                        seller_numberplate.cnt = dr.ElementAt(i).cnt;
                        seller_numberplate.charLen = dr.ElementAt(i).charLen;

                        _numberPlatesList.Add(seller_numberplate);
                    }
                    catch (Exception)
                    {
                        break;
                    }
                }

                // The static field now refers to the same list object as _numberPlatesList.
                _staticNumberPlatesList = _numberPlatesList;

                displayList();

        }

        private void displayList()
        {          
            // One display row per fetched record, in the order the API returned them, so a clicked
            // position maps to its record.
            List<numberPlateViewList> numberPlateItems = new List<numberPlateViewList>();

            foreach (t_trn_numberplate_classifieds numberplateSearchDetails in _numberPlatesList)
            {
                numberPlateViewList npitems = new numberPlateViewList();

                npitems.contentID = Convert.ToString(numberplateSearchDetails.id);
                // Every row title repeats the requested digit count, such as "4 Digit", and the
                // subtitle is the listing's location.
                npitems.contentName = npDigit + " Digit";
                npitems.contentSubName = numberplateSearchDetails.location;

                npitems.npNumber = numberplateSearchDetails.vehicle_number;
                npitems.npArAplha = numberplateSearchDetails.vehicle_char;
                npitems.npEnAlpha = numberplateSearchDetails.vehicle_char_eng;

                // Every row uses the same plate background image from the file server.
                npitems.npOmanImage = splashActivity.fileServerURL + "/images/android/noPlateOmanArabic.png";
                  
                numberPlateItems.Add(npitems);
            }

            listAdapter = new customNumberPlateList(this, numberPlateItems);

            ListView lvAutoCars = FindViewById<ListView>(Resource.Id.lvClassifieAutoNoPlateListing);
            lvAutoCars.Adapter = listAdapter;
            // displayList runs once per getList, and getList runs once from OnCreate, so this adds
            // a single subscription.
            lvAutoCars.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(lvAutoCars_ItemClick);


            _progDialog.Hide();
        }


        /// <summary>
        /// Opens the plate view with the record id as a string in the "id" extra.
        /// </summary>
        void lvAutoCars_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            numberPlateViewList item = listAdapter.GetItemAtPosition(e.Position);

            Intent myIntent = new Intent();

            myIntent.SetClass(this, typeof(classifiedsAutoNoPlateView));
            myIntent.AddFlags(ActivityFlags.NewTask);

            myIntent.PutExtra("id", item.contentID);

            StartActivity(myIntent);
        }

      
	}

}
