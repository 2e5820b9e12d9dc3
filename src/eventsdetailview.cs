/*
 * Shows one event picked in the events list. OnCreate reads the "contentID" extra, finds the
 * matching entry in the static events._azureList by Event_Id, fills the text views with
 * tag-stripped fields, and loads an image. It then wires tap handlers on the phone and website
 * rows, or removes those rows when the field is empty. Several table rows are removed on every
 * view. Lifecycle callbacks forward to a new resumeService after the base call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Newtonsoft.Json.Linq;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using UrlImageViewHelper;

namespace mitaVo
{
    [Activity(Label = "Event Details", ScreenOrientation = ScreenOrientation.Portrait)]
    public class eventsdetailview : Activity
    {
        /// <summary>
        /// Items from events._azureList whose Event_Id, as a string, equals the passed contentID;
        /// only the first one is shown.
        /// </summary>
        List<tEvents> eventsViewList;
        ProgressDialog _progDialog;
        protected override void OnCreate(Bundle bundle)
        {
            
            base.OnCreate(bundle);
            actionBarHandler ABHandler = new actionBarHandler(this);

            SetContentView(Resource.Layout.eventsdetailview);

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
           
            resumeService rs = new resumeService(this);
            rs.onCreate();

            checkInternet inetPerfect = new checkInternet();
            // Without a connection nothing is looked up or filled in; the spinner hides and a
            // message is shown.
            if (inetPerfect.isInetPerfect(this, "connectivity") == false)
            {
                _progDialog.Hide();
                inetPerfect.showMsgInternet(this);
            }
            else
            {
                String cID = Intent.GetStringExtra("contentID");

                TextView title = FindViewById<TextView>(Resource.Id.evdtitle);
                TextView title2 = FindViewById<TextView>(Resource.Id.evdtitle2);

                TextView desc = FindViewById<TextView>(Resource.Id.evddesc);
                TextView addr = FindViewById<TextView>(Resource.Id.evdaddress);
                TextView hrs = FindViewById<TextView>(Resource.Id.evdhours);

                TextView tel = FindViewById<TextView>(Resource.Id.evdtel);
                TextView website = FindViewById<TextView>(Resource.Id.evdwebsite);
                TextView telet = FindViewById<TextView>(Resource.Id.evdtextView8);

                TextView dim1 = FindViewById<TextView>(Resource.Id.dim1);
                TextView dim2 = FindViewById<TextView>(Resource.Id.dim2);
                TextView opentx = FindViewById<TextView>(Resource.Id.evdopen);

                // When whattodo.Type is "SportsBar", no lookup runs, and the fields below are read
                // from this fresh object with default values. Otherwise the first match from
                // events._azureList is used; events sets Type to an empty string before loading
                // its list.
                tEvents tEventsDetails = new tEvents();
                if (whattodo.Type != "SportsBar")
                {
                    eventsViewList = events._azureList.Where(x => x.Event_Id.ToString() == cID).ToList();
                    tEventsDetails = eventsViewList[0];
                }


                adBannerHandler adbanners = new adBannerHandler();

                title.Text = adbanners.stripTags(tEventsDetails.Event_Title_short);

                title2.Text = "";
                 // The phone label gets the short title appended; on the large-screen branch below
                 // it is replaced by ContentTelNo.
                 tel.Text = tel.Text + " " + title.Text;
                 tel.SetTextColor(Constants.telNoBackColor);

                  telet.SetTextColor(Constants.telNoBackColor);

                  dim1.Text = adbanners.stripTags(tEventsDetails.contentarea);
                  // dim2 holds contentweb only so the website-row check below can test it; it is
                  // cleared again before display when non-empty.
                  dim2.Text = tEventsDetails.contentweb;
                // Only the non-"SportsBar" path fills the address, from Event_Title and Location;
                // the label reads TIME: or OPEN: to match.
                if (whattodo.Type == "SportsBar")
                {
                    opentx.Text = "TIME:";
                }
                else
                {
                   addr.Text = adbanners.stripTags(tEventsDetails.Event_Title + ", " + tEventsDetails.Location);
                   opentx.Text = "OPEN:";
                }
                
                hrs.Text = adbanners.stripTags(tEventsDetails.hours);
                website.Text = adbanners.stripTags(tEventsDetails.Deals);


                desc.Text = adbanners.stripTags(tEventsDetails.Event_Details);

                
                
                ImageView image = FindViewById<ImageView>(Resource.Id.evdimage);

                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthPixels = metrics.WidthPixels;
                int heightPixels = metrics.HeightPixels;

                if ((Resources.DisplayMetrics.Density < 1.5) && (widthPixels >= 700) && (heightPixels >= 950)) // 1024x600 nook hd tab
                {
                    // Height scales with screen height, with integer division in both factors. For
                    // 1024 pixels: 1024/100 is 10, times 50 is 500; 1024/800 is 1, minus 0.5 is
                    // 0.5; the result is 250 pixels.
                    image.LayoutParameters.Height = (int)(((heightPixels / 100) * 50) * ((heightPixels / 800) - 0.5f));
                    image.SetScaleType(ImageView.ScaleType.FitXy);
                    tel.Text = adbanners.stripTags(tEventsDetails.ContentTelNo);
                }
                else
                {
                    image.SetMaxHeight(200);
                    image.SetScaleType(ImageView.ScaleType.CenterCrop);
                }


                // An empty Event_Logo shows a default image; otherwise the file name is appended
                // to the events image folder on the file server.
                if (tEventsDetails.Event_Logo == "")
                {
                    image.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }
                else
                {
                    image.SetUrlDrawable(splashActivity.fileServerURL + "/images/eventsImage/" + tEventsDetails.Event_Logo);
                }

                TableLayout dt = FindViewById<TableLayout>(Resource.Id.evd);
                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                // A non-empty number makes the row tappable: pressing turns it green, and
                // releasing restores the colour and opens the tel: URI with ActionView. An empty
                // string removes the row; only the empty string is tested here.
                if (tEventsDetails.ContentTelNo != "")
                {

                    trPhone.SetBackgroundColor(Constants.callBackColor);
                    trPhone.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trPhone.SetBackgroundColor(Constants.callBackColor);
                            Android.Net.Uri call = Android.Net.Uri.Parse("tel:" + tEventsDetails.ContentTelNo);
                            Intent callIntent = new Intent(Intent.ActionView, call);
                            StartActivity(callIntent);
                        }
                    };
                }
                else
                {
                    dt.RemoveView(trPhone);
                }

                

                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trwebsite);
                // dim2.Text was set from contentweb above. An empty website removes the row;
                // otherwise the text is cleared, and a release on the row opens advtWebBrowser
                // with contentweb in the "url" extra.
                if (dim2.Text == "" || dim2.Text == null)
                {
                    dt.RemoveView(trwebsite);
                }

                else
                {
                    dim2.Text = "";
                    trwebsite.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);


                            Intent webintent = new Intent();
                            webintent.SetClass(this, typeof(advtWebBrowser));
                            webintent.AddFlags(ActivityFlags.NewTask);
                            webintent.PutExtra("url", tEventsDetails.contentweb);
                            StartActivity(webintent);

                        }

                    };
                }



                // These rows and tableRow3 below are removed on every view, whatever the data.
                TableRow r4 = FindViewById<TableRow>(Resource.Id.row4);
                dt.RemoveView(r4);
                TableRow r3 = FindViewById<TableRow>(Resource.Id.row3);
                dt.RemoveView(r3);

                TableRow r7 = FindViewById<TableRow>(Resource.Id.row7);
                dt.RemoveView(r7);
                TableRow r5 = FindViewById<TableRow>(Resource.Id.row5);
                dt.RemoveView(r5);
               

                TableLayout dt1 = FindViewById<TableLayout>(Resource.Id.TableLayout1);
                TableRow tr1 = FindViewById<TableRow>(Resource.Id.tableRow3);
                dt1.RemoveView(tr1);


                // Hidden only after all views are filled; on the no-connection path it was hidden
                // earlier.
                _progDialog.Hide();
            }



        }


        // event onPause start
        protected override void OnPause()
        {
            base.OnPause();
            resumeService rs = new resumeService(this);
            rs.onPause();
        }
        // event onPause end


        // event Onstop
        protected override void OnStop()
        {
            base.OnStop();
            resumeService rs = new resumeService(this);
            rs.onStop();
        }


        // event Onresume
        protected override void OnResume()
        {
            base.OnResume();
            resumeService rs = new resumeService(this);
            rs.onResume();
        }

        // event backpress start
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
        }
        // event backpress end




    }
}
