/*
 * Shows one opera house venue fetched from the mobile-service API "royaloperahouseapi", posting
 * the device's current latitude and longitude. OnCreate checks connectivity and, if it is
 * available, hides the scroll view and calls getList. getList awaits the API, copies up to
 * listCount.incCount results into the static _azureList and hands over to displayAll. displayAll
 * takes only the last entry of _azureList, fills the layout's views and wires handlers for the
 * phone row, the calendar row, the map button and the share dialog. The lifecycle overrides each
 * forward to a new resumeService, and Back returns to main.
 */
using Android.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using UrlImageViewHelper;
using Android.Content.PM;
using Android.Content;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Android.Support.V4.App;
using Object = Java.Lang.Object;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using Android.Graphics;


namespace mitaVo
{
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class royalOperaHouse : Activity
    {

        private ProgressDialog _progDialog;
        private ScrollView svMain;
        /// <summary>
        /// Static, so it outlives this activity instance. getList appends to it when
        /// listCount.startCount is above zero and replaces it otherwise, and displayAll reads it
        /// back.
        /// </summary>
        public static List<OperaHouse> _azureList;

        /// <summary>
        /// Working list filled by getList; displayAll later points it at the same list object as
        /// _azureList.
        /// </summary>
        public List<OperaHouse> _operahomeList;
        /// <summary>
        /// Used only for its stripTags helper on the description and telephone text.
        /// </summary>
        adBannerHandler abh = new adBannerHandler();

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            // Initialises the Azure Mobile Services client platform before getList makes any call
            // through splashActivity.MobileService.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.royalOperaHouse);

            svMain = FindViewById<ScrollView>(Resource.Id.svMain);
            // Title comes from the "Heading" extra of the starting intent; a missing extra gives a
            // null string.
            string heading = Intent.GetStringExtra("Heading");
            Title = heading;
            new actionBarHandler(this);
            new resumeService(this).onCreate();
            checkInternet ci = new checkInternet();
            if (ci.isInetPerfect(this, "connectivity") == true)
            {
                // Content stays transparent until displayAll sets Alpha again, so if getList
                // returns early the content stays hidden.
                svMain.Alpha = 0;
                getList();
            }
            else
            {
                if (_progDialog != null)
                {
                    _progDialog.Hide();
                }
                // Without connectivity no request is made, and checkInternet shows its own message
                // instead.
                ci.showMsgInternet(this);
            }
           
        }

        /// <summary>
        /// Runs as async void, so OnCreate returns before the API answers, and the rest of this
        /// method continues on the UI thread after the await.
        /// </summary>
        private async void getList()
        {
            
            // The request body carries the current coordinates from main's static fields,
            // converted with ToString, under the keys curlat and curlong.
            Dictionary<string, string> myValues = new Dictionary<string, string>();
            myValues.Add("curlat", main._currentLatitude.ToString());
            myValues.Add("curlong", main._currentLongitude.ToString());
            IEnumerable<OperaHouse> operahomeListAzure;
            try
            {
                operahomeListAzure = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<OperaHouse>>("royaloperahouseapi",HttpMethod.Post, myValues);
            }
            catch (Exception er)
            {
                // On any failure the error is logged and the method ends before displayAll, so the
                // screen keeps Alpha 0.
                Console.WriteLine(er.ToString());
                return;
            }


           // An empty result switches off listCount.enableAutoScrollLoad, and any non-empty result
           // turns it back on.
           if (operahomeListAzure.Count() == 0)
           {
               listCount.enableAutoScrollLoad = false;
           }
           else
           {
               listCount.enableAutoScrollLoad = true;
           }

            _operahomeList = new List<OperaHouse>();
           
            // Copies at most listCount.incCount items. ElementAt past the end throws, and the
            // catch logs it and breaks the loop. For example, with incCount 10 and 3 results,
            // items 0 to 2 are copied and the throw at index 3 ends the loop.
            for (int q = 0; q < listCount.incCount; q++)
            {
                try
                {
                    // Each result is copied field by field into a new OperaHouse, so only id,
                    // OName, OImage, OTel, ODescription, loclat and loclong carry over.
                    OperaHouse _myAzureList1Item = new OperaHouse();
                   
                    _myAzureList1Item.id = operahomeListAzure.ElementAt(q).id;
                   
                    _myAzureList1Item.OName = operahomeListAzure.ElementAt(q).OName;
                    _myAzureList1Item.OImage = operahomeListAzure.ElementAt(q).OImage;
                    _myAzureList1Item.OTel = operahomeListAzure.ElementAt(q).OTel;
                  
                    _myAzureList1Item.ODescription = operahomeListAzure.ElementAt(q).ODescription;
                    _myAzureList1Item.loclat = operahomeListAzure.ElementAt(q).loclat;
                    _myAzureList1Item.loclong = operahomeListAzure.ElementAt(q).loclong;
                  
                    _operahomeList.Add(_myAzureList1Item);

                }
                catch (Exception er)
                {
                    Console.WriteLine(er.ToString());
                    break;
                }


            }
            
          
            // A startCount above zero appends this batch to the existing static list; zero starts
            // the list over with this batch.
            if (listCount.startCount > 0)
            {
                _azureList.AddRange(_operahomeList);
            }
            else
            {
                _azureList = _operahomeList;
            }

            // A fresh empty list is assigned so _operahomeList no longer refers to the list that
            // _azureList may now hold.
            _operahomeList = new List<OperaHouse>();

            displayAll();
            
        }

        /// <summary>
        /// Renders one venue and hooks up its interactions. Each call attaches handlers with += to
        /// the same views, so calling it again adds handlers rather than replacing them.
        /// </summary>
        private void displayAll()
        {


            checkInternet ci = new checkInternet();
                // Points at the same list object as _azureList, not a copy.
                _operahomeList = _azureList;
                
                // Skip(Count - 1) leaves only the last element: with 5 venues it skips 4. With an
                // empty list Skip(-1) skips nothing, and the loop body does not run.
                foreach (OperaHouse dr in _operahomeList.Skip(_operahomeList.Count - 1))
                {

                    TextView txtCatName = FindViewById<TextView>(Resource.Id.txtCatName);
                    TextView txtTel = FindViewById<TextView>(Resource.Id.txtTel);
                    TextView txtAreaText = FindViewById<TextView>(Resource.Id.txtAreaText);
                    TextView txtDescription = FindViewById<TextView>(Resource.Id.txtDescription);
                    TextView txtDistanceText = FindViewById<TextView>(Resource.Id.txtDistanceText);
                    txtCatName.Text = dr.OName;
                    // The area line is a fixed text, not taken from the record.
                    txtAreaText.Text = "Shatti Al Qurum";
                    txtDescription.Text = abh.stripTags(dr.ODescription);
                    // Only the file name of OImage is kept and joined to the file server's images
                    // folder. For example, "a/b/pic.jpg" gives fileServerURL + "/images/pic.jpg".
                    string innm = System.IO.Path.GetFileName(dr.OImage);
                    string myImageUrl = splashActivity.fileServerURL + "/images/" + innm;
					ImageView imgEvents = FindViewById<ImageView>(Resource.Id.imgEvents);
                    imgEvents.SetUrlDrawable(myImageUrl);
                    imgEvents.SetUrlDrawable(splashActivity.fileServerURL+"/images/"+innm);
                    
                    DisplayMetrics metrics = Resources.DisplayMetrics;
                    int width = metrics.WidthPixels;
                    int height = metrics.HeightPixels;
                    // The screen counts as large and low-density when density is under 1.5 and the
                    // display is at least 700 by 950 pixels. Only this branch sets the image to
                    // 400 pixels high and fills txtTel. The other branch caps the image at 200
                    // pixels and leaves txtTel as the layout has it.
                    if (Resources.DisplayMetrics.Density < 1.5 && width >= 700 && height >= 950)
                    {
						imgEvents.LayoutParameters.Height = 400;
                        imgEvents.SetScaleType(ImageView.ScaleType.CenterCrop);
                        txtTel.Text = abh.stripTags(dr.OTel);
                    }
                    else
                    {
						imgEvents.SetMaxHeight(200);
                        imgEvents.SetScaleType(ImageView.ScaleType.CenterCrop);
                       
                    }


                    TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                    trPhone.SetBackgroundColor(Constants.callBackColor);
                    TableRow trPE = FindViewById<TableRow>(Resource.Id.trPE);
                    // Down turns the row green as touch feedback. Up restores its colour and sends
                    // a tel: URI built from OTel with ActionView, which opens the dialer with the
                    // number rather than placing the call.
                    trPhone.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trPhone.SetBackgroundColor(Constants.callBackColor);
                            var uri = Android.Net.Uri.Parse("tel:" + dr.OTel);
                            var intent = new Intent(Intent.ActionView, uri);
                            StartActivity(intent);

                        }
                    };//Phone


                    // Uses the same feedback pattern, but Up resets the row to Transparent rather
                    // than Constants.callBackColor and opens royalOperaCalendar.
                    trPE.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trPE.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trPE.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent intent = new Intent(this, typeof(royalOperaCalendar));
                            this.StartActivity(intent);
                        }
                    };//PE

                   
                    #region distance
                    DisplayMetrics metricsD = Resources.DisplayMetrics;
                    int widthD = metricsD.WidthPixels;
                    int heightD = metricsD.HeightPixels;
                    float denstyD = Resources.DisplayMetrics.Density;
                    TableLayout tblMain = FindViewById<TableLayout>(Resource.Id.tblMain);
                    TableRow trDist = FindViewById<TableRow>(Resource.Id.trDist);
                    var btnMap = FindViewById<Button>(Resource.Id.btnMap);
                    var btnSandR = FindViewById<Button>(Resource.Id.btnSandR);
                    // Each button gets half the screen width minus 15 pixels, e.g. 345 on a
                    // 720-pixel-wide screen.
                    int btnWid = (widthD / 2) - 15;
                    gradientBG gbg = new gradientBG();
                    btnMap.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10));
                    btnSandR.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10));
                    btnSandR.LayoutParameters.Width = btnWid;
                    btnMap.LayoutParameters.Width = btnWid;
                    // Distance is computed from the venue's stored coordinates. When intDistance
                    // returns 1111, no text is shown and the distance row is removed from the
                    // table instead.
                    calculateDistance cd = new calculateDistance(dr.loclat, dr.loclong);
                    if (cd.intDistance() != 1111)
                    {
                        txtDistanceText.SetText(cd.strDistance(), TextView.BufferType.Normal);
                    }
                    else
                    {
                        tblMain.RemoveView(trDist);
                    }
                    // btnSandR opens the map view; if availMap is false, only an alert is shown.
                    btnSandR.Click += delegate
                    {
                        if (!cd.availMap())
                        {
                            new Android.App.AlertDialog.Builder(this)
                             .SetPositiveButton("OK", (x, args) =>
                             {
                             })
                             .SetMessage("Sorry! Map currently not available.")
                            .Show();
                        }
                        else
                        {
                            string strMapName = txtCatName.Text;
                            Intent intentMap = new Intent();
                            intentMap.SetClass(this, typeof(mapView));
                            intentMap.AddFlags(ActivityFlags.NewTask);
                            // Coordinates and name reach mapView through its static fields, so
                            // they are set before StartActivity.
                            mapView.nlati = dr.loclat;
                            mapView.nlongi = dr.loclong;
                            mapView.mapName = strMapName;
                            StartActivity(intentMap);
                        }

                    };
                    #endregion

                    
                    #region clickshare
                    // btnMap opens a sharing dialog built from the rac_social layout, not a map.
                    // Call and SMS only show "Coming Soon", while email and WhatsApp go through
                    // shareController with the venue name.
                    btnMap.Click += delegate
                    {

                        AlertDialog.Builder builder = new AlertDialog.Builder(this);
                        View mView = this.LayoutInflater.Inflate(Resource.Layout.rac_social, null);
                        LinearLayout llMain = mView.FindViewById<LinearLayout>(Resource.Id.scrollView2);
                        Button btnCall = mView.FindViewById<Button>(Resource.Id.btnCall);
                        Button btnSms = mView.FindViewById<Button>(Resource.Id.btnSms);
                        Button btnEmail = mView.FindViewById<Button>(Resource.Id.btnEmail);
                        Button btnWhatss = mView.FindViewById<Button>(Resource.Id.btnWhatss);
                        // Looked up in this activity's layout, not in the inflated dialog view,
                        // and passed to the email share.
                        var imgCheckout = FindViewById<ImageView>(Resource.Id.image);
                        string nameCheckout = dr.OName;
                        shareController sc = new shareController();
                        btnCall.Click += (s, arg) =>
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnSms.Click += (s, arg) =>
                        {
                            ci.showMsg(this, "Coming Soon");
                        };
                        btnEmail.Click += (s, arg) =>
                        {
                            sc.shareinEmail(this, nameCheckout, imgCheckout);
                        };
                        btnWhatss.Click += (s, arg) =>
                        {
                            sc.shareinWhatssApp(this, nameCheckout);
                        };



                        builder.SetView(mView);
                        builder.Show();
                    };

                   
                   
                   
                    #endregion
                    // Makes the content visible again after OnCreate set Alpha to 0.
                    svMain.Alpha = 50;

                }
                

            
           
          

        }

        /// <summary>
        /// Each lifecycle event is forwarded to a new resumeService instance bound to this
        /// activity.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            new resumeService(this).onPause();
        }

        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }
        /// <summary>
        /// After the default Back handling and resumeService.onBack, main is started with ClearTop
        /// and NewTask. An existing main instance in the task is brought forward, and the
        /// activities above it are cleared.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();

            Intent intent = new Intent();
            intent.SetClass(this, typeof(main));
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.AddFlags(ActivityFlags.NewTask);
            this.StartActivity(intent);
        }
        protected override void OnStop()
        {
            base.OnStop();
            new resumeService(this).onStop();
        }
    }
}
