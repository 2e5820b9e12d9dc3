/*
 * Shows a grid of number plate categories, one per digit count, fetched from the
 * "cfnumberplatesearchapi" API with no parameters. OnCreate checks connectivity and calls getList,
 * which copies each returned record's count, digit number and image into a numberPlateSearch and
 * then calls displayList. displayList sets the title and action bar and builds one grid cell per
 * record, with a sample plate for digit counts 1 to 5. It also paints the gradient background and
 * wires the grid and the post-ad button. Tapping a cell opens the number plate list for that digit
 * count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content.PM;


namespace mitaVo
{
    [Activity(Label = "Search Number Plates", ScreenOrientation = ScreenOrientation.Portrait)]
    public class classifiedNumberPlateSearch : Activity 
    {

        private ProgressDialog _progDialog;
        public List<numberPlateSearch> _numberPlatesList;
        private string searchMake;
        private string searchMakeYear;
        private string autoType;
        /// <summary>
        /// Kept so the click handler can map a grid position back to its cell data.
        /// </summary>
        private customNumberPlateGridItem autoGridListAdapter;

        protected override void OnCreate(Bundle bundle) 
        {
            base.OnCreate(bundle);

            // Set our view from the "main" layout resource
            SetContentView (Resource.Layout.activityListing_autoNoPlateSearch);

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            
            //Resume Service
            resumeService myResumeService = new resumeService(this);
            myResumeService.onCreate();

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
            IEnumerable<numberPlateSearch_json> dr;
            try
            {
                // Any failure hides the dialog and returns before displayList, so the title,
                // action bar and grid are never set up.
                dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<numberPlateSearch_json>>("cfnumberplatesearchapi");
            }
            catch (Exception)
            {
                _progDialog.Hide();
                return;
            }

                _numberPlatesList = new List<numberPlateSearch>();

                // Every returned record is copied, with no incCount limit; the catch ends the loop
                // if an element cannot be read.
                for (int i = 0; i < dr.Count(); i++)
                {
                    try
                    {
                        numberPlateSearch npSearchDetails = new numberPlateSearch();

                        npSearchDetails.cnt = dr.ElementAt(i).cnt;
                        npSearchDetails.digitNo = dr.ElementAt(i).digitNo;
                        npSearchDetails.npImage = dr.ElementAt(i).npImage;
                        _numberPlatesList.Add(npSearchDetails);

                    }
                    catch (Exception)
                    {
                        break;
                    }
                }


            displayList();
        }

        private void displayList()
        {
            DisplayMetrics display = this.Resources.DisplayMetrics;
            int width = display.WidthPixels;
            int height = display.HeightPixels;
            float density = this.Resources.DisplayMetrics.Density;

            // The title and action bar are set here rather than in OnCreate, so they appear only
            // after a successful fetch.
            Title = "Search Number Plates";

            //Set actionbar
            actionBarHandler dalteRenGlobalActionBar = new actionBarHandler(this);

            List<numberPlateList> autoItems = new List<numberPlateList>();

            foreach (numberPlateSearch npSearchDetails in _numberPlatesList)
            {
                numberPlateList npitems = new numberPlateList();

                // The count shows in parentheses after the name: cnt 42 with digitNo "3" gives "3
                // Digit" and " (42)".
                npitems.contentCount = " (" + (Convert.ToString(npSearchDetails.cnt)) + ")";
                npitems.contentName = npSearchDetails.digitNo + " Digit";
                // npImage is appended to fileServerURL with no separator added, so any slash has
                // to come from npImage itself.
                npitems.contentImageURL = (splashActivity.fileServerURL + npSearchDetails.npImage);
                npitems.contentID = npSearchDetails.digitNo;

                // Digit counts "1" to "5" get a sample plate whose number has that many digits, so
                // "3" shows 123, with the letter A in English and Arabic. Any other digitNo leaves
                // these sample fields unset.
                if (npSearchDetails.digitNo == "1")
                {
                    npitems.npNumber = "1";
                    npitems.npEnAlpha = "A";
                    npitems.npOmanImage = splashActivity.fileServerURL + "/images/android/noPlateOmanArabic.png";
                    npitems.npArAplha = "أ";
                }
                else if (npSearchDetails.digitNo == "2")
                {
                    npitems.npNumber = "12";
                    npitems.npEnAlpha = "A";
                    npitems.npOmanImage = splashActivity.fileServerURL + "/images/android/noPlateOmanArabic.png";
                    npitems.npArAplha = "أ";
                }
                else if (npSearchDetails.digitNo == "3")
                {
                    npitems.npNumber = "123";
                    npitems.npEnAlpha = "A";
                    npitems.npOmanImage = splashActivity.fileServerURL + "/images/android/noPlateOmanArabic.png";
                    npitems.npArAplha = "أ";
                }
                else if (npSearchDetails.digitNo == "4")
                {
                    npitems.npNumber = "1234";
                    npitems.npEnAlpha = "A";
                    npitems.npOmanImage = splashActivity.fileServerURL + "/images/android/noPlateOmanArabic.png";
                    npitems.npArAplha = "أ";
                }
                else if (npSearchDetails.digitNo == "5")
                {
                    npitems.npNumber = "12345";
                    npitems.npEnAlpha = "A";
                    npitems.npOmanImage = splashActivity.fileServerURL + "/images/android/noPlateOmanArabic.png";
                    npitems.npArAplha = "أ";
                }



                
                autoItems.Add(npitems);
            }

            //Gradient Settings
            LinearLayout ll_autoMake = FindViewById<LinearLayout>(Resource.Id.llNoPlateSearch);
            gradientBG dalterenGradient = new gradientBG();

            // The background runs from light grey on the left to white on the right.
            ll_autoMake.SetBackgroundDrawable(dalterenGradient.getGradienBG("#E3E3E3", "#FFFFFF", dalterenGradient.LeftRight));
            //End of Settings


            GridView gvAutoMake = FindViewById<GridView>(Resource.Id.gvNoPlatesSearch);

            autoGridListAdapter = new customNumberPlateGridItem(this, autoItems);
            gvAutoMake.Adapter = autoGridListAdapter;
            gvAutoMake.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(gvAutoMake_ItemClick);


            // The button does not post anything: it only shows a dialog pointing to appWebsite,
            // and OK just closes it.
            Button btnAutoPostAd = FindViewById<Button>(Resource.Id.btnNPSearchPostSearch);
            btnAutoPostAd.Click += delegate
            {                                
                Android.App.AlertDialog.Builder message = new Android.App.AlertDialog.Builder(this);
                message.SetMessage("Visit " + splashActivity.appWebsite + " to post your classifieds.");
                message.SetPositiveButton("OK", delegate
                {           
                    return;
                });
                message.Show();
                
                return;
                
            };
                
            _progDialog.Hide();

        }

        void gvAutoMake_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // A cell's contentID is its digitNo, which becomes the "npDigit" extra read by
            // classifiedAutoNoPlateList.
            numberPlateList item = autoGridListAdapter.GetItemAtPosition(e.Position);

            searchMake = item.contentID;

            Intent myIntent = new Intent();

            myIntent.SetClass(this, typeof(classifiedAutoNoPlateList));
            myIntent.AddFlags(ActivityFlags.NewTask);

            myIntent.PutExtra("npDigit", item.contentID);

            StartActivity(myIntent);


        }
	}
}
