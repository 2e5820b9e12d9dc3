/*
 * Shows the detail screen for one transport service picked on the previous screen, found by the
 * content ID and type intent extras in TransportList._azureList. OnCreate fills the text fields
 * and images, sizes them from the screen metrics, and wires touch rows for website, phone, sample
 * menu and online enquiry, removing rows whose data is empty. The sample-menu check is an async
 * mobile service API call that finishes after OnCreate returns, so that row is wired or removed
 * later. The enquiry row opens a validated form whose submit sends an email and starts a
 * reservation insert without awaiting it. The lifecycle overrides pass each event to a new
 * resumeService.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using Android.Graphics;
using Android.Net;
using Android.Graphics.Drawables;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using Java.Util;
using Java.IO;
using System.IO;
using System.Collections.Generic;
using UrlImageViewHelper;
using System.Linq;
using System.Net.Http;

namespace mitaVo
{
    [Activity(Label = "Transport Services", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class TransportDetailView : Activity
    {
        /// <summary>
        /// Shown at the start of OnCreate and hidden either once the synchronous setup is done or
        /// right away when there is no connection.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Holds the services that match the intent extras; element 0 is the record shown, and the
        /// website and phone handlers read it again when tapped.
        /// </summary>
        private List<t_mas_transportServices> tranSerViewList;
        /// <summary>
        /// Static, so it outlives this activity instance and other classes can read it; chkMenu
        /// replaces it with a new list on each successful API call.
        /// </summary>
        public static List<t_mas_transportServices_menu> sampleMenuList;
        /// <summary>
        /// The enquiry dialog currently open; the submit lambda reads this field when it runs, so
        /// it must be assigned before the dialog is shown.
        /// </summary>
        public AlertDialog dialog;
        string cID;
        string contype, phoneNo;
        /// <summary>
        /// Set by chkMenu once the API reply is copied; it decides whether the sample-menu row is
        /// wired or removed.
        /// </summary>
        Boolean availSampleMenu;
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initialises the Azure Mobile Services platform support before
            // splashActivity.MobileService is used by chkMenu or insertReservation.
            CurrentPlatform.Init();

            actionBarHandler abh = new actionBarHandler(this);
            SetContentView(Resource.Layout.TransportDetailView);
            
            // Get the Values passed from the Previous Page
            cID = Intent.GetStringExtra("contentID");
            // Must not be null: the filter below calls contype.ToString() and chkMenu calls
            // contype.Replace, and either throws on null.
            contype = Intent.GetStringExtra("passcontentType");

            // The spinner is modal and indeterminate; every branch below hides it again.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            resumeService rs = new resumeService(this);
            rs.onCreate();

            checkInternet ci = new checkInternet();
            // Without a connection nothing is bound, so the layout keeps its default texts and
            // only the internet message is shown.
            if (ci.isInetPerfect(this, "connectivity")) 
            {
                var txtRestName = FindViewById<TextView>(Resource.Id.txtRestName);
                var txtDistance = FindViewById<TextView>(Resource.Id.txtDistance);
                var txtRestTimings = FindViewById<TextView>(Resource.Id.txtRestTimings);
                var txtRestDesc = FindViewById<TextView>(Resource.Id.txtRestDesc);
                var txtphoneno = FindViewById<TextView>(Resource.Id.txtphoneno);
                var txtwebsite = FindViewById<TextView>(Resource.Id.txtwebsite);
                var txtEmailAddress = FindViewById<TextView>(Resource.Id.txtEmailAddress);
                var txtZone = FindViewById<TextView>(Resource.Id.txtZone);
                
                // Keeps only verified mobile-client records whose ID and type match the extras;
                // the indexing below needs at least one match and throws on an empty list.
                tranSerViewList = TransportList._azureList.Where(x => x.contentID.ToString() == cID  && x.IsVerified == true && x.IsMobClient == true && x.contentType==contype.ToString()).ToList();

                t_mas_transportServices tmr = tranSerViewList[0];

				adBannerHandler abhh = new adBannerHandler ();
				// The name is set first because later steps reuse txtRestName.Text: the phone row
				// label, the enquiry handler and chkMenu all read it.
				txtRestName.Text = abhh.stripADTxt(tmr.contentName);
				
				// Adds the service name to whatever label text the layout gives the phone row;
				// large screens overwrite this further down with the phone number.
				txtphoneno.Text = txtphoneno.Text + " "+txtRestName.Text;
				txtphoneno.SetTextColor (Constants.telNoBackColor);
				txtwebsite.SetTextColor (Constants.telNoBackColor);
				txtEmailAddress.Text = abhh.stripTags (tmr.contentArea);
				
				// txtZone holds the website only so the emptiness test further down can read it;
				// that test then blanks the field again.
				txtZone.Text = tmr.contentWeb;

                txtDistance.Text = abhh.stripTags(tmr.contentArea + ", " + tmr.contentLocation);

                string restHours = "";
                restHours = abhh.castconvert(tmr.contentHours);
                restHours = abhh.stripTags(restHours);
                txtRestTimings.Text = restHours;

				txtRestDesc.Text = abhh.stripTags (tmr.contentDescription);
				//  Get Image //
				string fileName = System.IO.Path.GetFileName(tmr.contentImageURL);
                string filePath = "/images/AppTransport/" + fileName;

                var imgResable = FindViewById<ImageView>(Resource.Id.imgViewTransport);
                if (filePath != "/images/AppTransport/")
                {
                    imgResable.SetUrlDrawable(splashActivity.fileServerURL + filePath);
                }
                else if (filePath == "/images/AppTransport/")
                {
                    imgResable.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }

                // Declare 
                var screenSizeMetrics = this.Resources.DisplayMetrics;
                int widthInPx = screenSizeMetrics.WidthPixels;
                int heightInPx = screenSizeMetrics.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;
                // Large low-density screens get a fixed 400 px image height and the stripped phone
                // number as the phone row text. Example: density 1.0 at 800x1280 takes this
                // branch, while density 2.0 at 1080x1920 gets the 200 px cap.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {
                    imgResable.LayoutParameters.Height = 400;
                    imgResable.SetScaleType(ImageView.ScaleType.CenterCrop);
					txtphoneno.Text = abhh.stripTags (tmr.contentTelNo);
                }
                else
                {
                    // SetMaxHeight only caps the height, unlike the fixed height set for large
                    // screens.
                    imgResable.SetMaxHeight(200);
                    imgResable.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                //Ad Banner Activate
                showAdBanner(tmr.adimage, tmr.Advtimage_link);
				
				//Website Button Event
				TableLayout tl = FindViewById<TableLayout>(Resource.Id.TLContainer);
				var trwebsite = FindViewById<TableRow>(Resource.Id.trwebsite);

				// When a website exists the field is blanked and tapping the row opens the
				// address, which Trwebsite_Touch reads from tranSerViewList[0].contentWeb.
				if (txtZone.Text == null || txtZone.Text == "") {
					tl.RemoveView (trwebsite);
				} else {
					txtZone.Text = "";
					trwebsite.Touch += Trwebsite_Touch;
				}
	            //End Website Button Event

                //Phone Button Event
                phoneNo = tmr.contentTelNo;
                var trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // Only an empty string removes the row; a null number is not equal to "" so the
                // row stays and is wired.
                if (phoneNo == "")
                {
                    tl.RemoveView(trPhone);
                }
                else
                {
                    trPhone.Touch += TrPhone_Touch;

                }
                //End Phone Button Event

                var trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);

                // chkMenu is async void and is not awaited: OnCreate keeps going, and the
                // sample-menu row is wired or removed only when the API reply arrives, after the
                // spinner is already hidden.
                chkMenu(tl,txtRestName.Text);

                //Online Enquiry Button Event
                var trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                string dbEmail = tmr.contentEmail;
                string dbcontent = Convert.ToString(tmr.contentID);
                // The lambda captures the row, recipient address, name and screen metrics so
                // Trenquiry_Touch can colour the row and size the popup without looking them up
                // again.
                if (dbEmail != "")
                {
                    trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) => Trenquiry_Touch(sender, e, trOnlineEnquiry, dbEmail, txtRestName.Text, widthInPx, displayDensity);
                }
                else
                {
                    tl.RemoveView(trOnlineEnquiry);
                }

                // This is the same TLContainer table as tl, so rows can be removed through either
                // reference.
                TableLayout tblButtons = FindViewById<TableLayout>(Resource.Id.TLContainer);
                TableRow trbtnBookmark = FindViewById<TableRow>(Resource.Id.trbtnBookmark);

                View btnShare = FindViewById<Button>(Resource.Id.btnShare);
                Button btnMap = FindViewById<Button>(Resource.Id.btnMap);

                
                // Each of the two buttons gets half the screen width less 15 px. Example: 1080 px
                // wide gives 540 - 15 = 525 px per button.
                int shareWidth = ((widthInPx/2) -15);

                gradientBG gbg = new gradientBG();
                btnShare.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10));
                btnMap.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10));
                btnMap.LayoutParameters.Width = shareWidth;
                btnShare.LayoutParameters.Width = shareWidth;

                //Distance
                calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
                // A distance of 1111 from calculateDistance removes the row holding the distance
                // text; any other value shows cd.strDistance() in that row.
                if (cd.intDistance() == 1111)
                {
                    tblButtons.RemoveView(trbtnBookmark);
                }
                else
                {
                    var txtViewForistrDistance = FindViewById<TextView>(Resource.Id.txtrDistance);
                    txtViewForistrDistance.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                //map btn
                btnMap.Click += delegate
                {
                    // The coordinates and name go into static mapView fields before StartActivity,
                    // because mapView reads them from there rather than from intent extras.
                    if (cd.availMap())
                    {
                        String restNameofMap = FindViewById<TextView>(Resource.Id.txtRestName).Text;

                        mapView.nlati = tmr.locLat;
                        mapView.nlongi = tmr.locLong;
                        mapView.mapName = restNameofMap;
                        StartActivity(typeof(mapView));
                    }
                    else
                    {
                        new AlertDialog.Builder(this)
                        .SetPositiveButton("OK", (sender2, args) =>
                        {
                        })
                        .SetMessage(Resource.String.strMapNotAvail)
                        .Show();
                    }
                };


                // Every tap inflates a fresh share layout and attaches new handlers, so no state
                // carries over between share dialogs.
                btnShare.Click += delegate
                {
                    AlertDialog.Builder shareBuilder = new AlertDialog.Builder(this);
                    View viewShare = this.LayoutInflater.Inflate(Resource.Layout.shareLayout, null);

                    LinearLayout shareInFacebook = viewShare.FindViewById<LinearLayout>(Resource.Id.lnrfacebook);
                    Button btnFacebook = viewShare.FindViewById<Button>(Resource.Id.btn_facebook);
                    Button btnTwitter = viewShare.FindViewById<Button>(Resource.Id.btn_twitter);
                    Button btnEmail = viewShare.FindViewById<Button>(Resource.Id.btn_email);
                    Button btnWhatsApp = viewShare.FindViewById<Button>(Resource.Id.btn_whatsapp);

                    // The detail image view is passed so shareinEmail can use the image already
                    // shown, not a fresh download.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgViewTransport);
                    string nameCheckout = tmr.contentName;
                    shareController sc = new shareController();

                    // Facebook and Twitter only show a placeholder message; email and WhatsApp go
                    // through shareController.
                    btnFacebook.Click += delegate
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    btnTwitter.Click += delegate
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    btnEmail.Click += (e, o) => 
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    btnWhatsApp.Click += (e, o) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };
                    shareBuilder.SetView(viewShare);
                    shareBuilder.Show();
                };

                // Runs after all the synchronous binding; the chkMenu call started above may still
                // be waiting on the network.
                _progDialog.Hide();
                
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
            

            
        }

        /// <summary>
        /// Async void, so the caller cannot await it or learn the result; the submit handler calls
        /// it after starting the email and goes on to close the dialog right away.
        /// </summary>
        async void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail,
                                    string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime)
        {
            // Insert New Record to General_RESERVATION
            var genResev = new GeneralReservation.General_RESERVATION
            {
                pptyType = pptyType,
                ContentHead = ContentHead,
                ContentID = restid,
                ContentName = restName,
                ContentEmail = restEmail,
                cusFirstName = cusFirstName,
                cusEmail = cusEmail,
                cusPhone = cusPhone,
                resDate = resDate,
                resTime = resTime
                
            };
            try
            {
                // Inserts one row into the General_RESERVATION table of the mobile service; the
                // day and time spinner values go into resDate and resTime.
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(genResev);
            }
            catch (Exception ex)
            {
                // A failed insert is only written to the console; the user sees no error, and the
                // enquiry email is sent separately.
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Asks the mobile service API whether this service has sample-menu items, copies them into
        /// sampleMenuList, then wires or removes the sample-menu row to match.
        /// </summary>
        async void chkMenu(TableLayout tl, string restrName)
        {

            var parameters = new Dictionary<string, string> {
                 { "section", "Transport Services" },
                { "contentid", cID },
                { "contype", contype.Replace("'","''") }
            
            };

            IEnumerable<T_MAS_FURNITURES_MENU_JSON> list;
            try
            {
                // Posts the section, content ID and escaped type to the generalservicesapi
                // endpoint and parses the reply as menu JSON records.
                list = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", HttpMethod.Post, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // On a failed call the method returns early: sampleMenuList stays as it was,
                // availSampleMenu is not set, and the row stays on screen with no touch handler.
                return;
            }

            sampleMenuList = new List<t_mas_transportServices_menu>();
            for (int i = 0; i < list.Count(); i++)
            {
                try
                {
                    t_mas_transportServices_menu sm = new t_mas_transportServices_menu();
                    // Field names map from the menu JSON to the service model: restrID becomes
                    // contentid, contype becomes contentType, and each menu* value becomes the
                    // matching service* value.
                    sm.ID = list.ElementAt<T_MAS_FURNITURES_MENU_JSON>(i).ID;
                    sm.contentid = list.ElementAt<T_MAS_FURNITURES_MENU_JSON>(i).restrID;
                    sm.contentType = list.ElementAt<T_MAS_FURNITURES_MENU_JSON>(i).contype;
                    sm.serviceTitle = list.ElementAt<T_MAS_FURNITURES_MENU_JSON>(i).menuTitle;
                    sm.serviceName = list.ElementAt<T_MAS_FURNITURES_MENU_JSON>(i).menuName;
                    sm.servicePrice = list.ElementAt<T_MAS_FURNITURES_MENU_JSON>(i).menuPrice;
                    sm.priority = list.ElementAt<T_MAS_FURNITURES_MENU_JSON>(i).priority;
                    sm.serviceDesc = list.ElementAt<T_MAS_FURNITURES_MENU_JSON>(i).menuDesc;
                    sm.serviceSecDesc = list.ElementAt<T_MAS_FURNITURES_MENU_JSON>(i).menuSecDesc;
                    sm.serviceType = list.ElementAt<T_MAS_FURNITURES_MENU_JSON>(i).menuType;
                    sm.serviceTypePriority = list.ElementAt<T_MAS_FURNITURES_MENU_JSON>(i).menuTypePriority;
                    sm.serviceitempriority = list.ElementAt<T_MAS_FURNITURES_MENU_JSON>(i).menuItemPriority;


                    sampleMenuList.Add(sm);

                }
                catch
                {
                    // Any exception while copying one item stops the loop; items already copied
                    // are kept and decide whether the row is shown.
                    break;
                }
            }
            if (sampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }

            var trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);

            if (availSampleMenu)
            {
                // Down highlights the row in yellow; Up clears the highlight and opens
                // GeneralServices. Other actions such as Cancel match neither branch, so the
                // highlight stays.
                trSampleMenu.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);

                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {

                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        Intent i = new Intent();
                        // Starts the loading spinner before launching GeneralServices so something
                        // is shown while the next screen opens.
                        loadingAsyncClass asynca = new loadingAsyncClass(this, "Loading..");
                        asynca.Execute();
                        i.SetClass(this, typeof(GeneralServices));
                        i.AddFlags(ActivityFlags.NewTask);
                        // GeneralServices gets the service ID, the display name passed in from
                        // OnCreate, the type, and the fixed section name as its sub-type.
                        i.PutExtra("restrID", cID);
                        i.PutExtra("restrName", restrName);
                        i.PutExtra("eoType", contype);
                        i.PutExtra("eoSubType", "Transport Services");
                        StartActivity(i);

                    }
                };
            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }


        }
        /// <summary>
        /// Shows the advert image from the file server when a banner path has a file name,
        /// otherwise collapses the banner, and makes the image open the advert link when one is
        /// given.
        /// </summary>
        void showAdBanner(string bannerPath, string bannerLinkURL)
        {

            string fileName = System.IO.Path.GetFileName(bannerPath);
            // Uses the same empty-name test as the detail image: a null, empty or separator-ending
            // path leaves only the bare folder.
            string filePath = "/images/AppTransport/" + fileName;

            var imgBanner = FindViewById<ImageView>(Resource.Id.imgBannerAd);
            if (filePath != "/images/AppTransport/")
            {
                imgBanner.SetUrlDrawable(splashActivity.fileServerURL + filePath);

                var screenSizeMetrics = this.Resources.DisplayMetrics;
                int widthInPx = screenSizeMetrics.WidthPixels;
                int heightInPx = screenSizeMetrics.HeightPixels;
                float displayDensity = this.Resources.DisplayMetrics.Density;
                // Same screen test and sizes as the detail image, so the banner and the photo
                // scale alike.
                if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                {

                    imgBanner.LayoutParameters.Height = 400;
                    imgBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else
                {
                    imgBanner.SetMaxHeight(200);
                    imgBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (filePath == "/images/AppTransport/")
            {
                // Setting both the image and its row to zero height hides the banner without
                // removing the row from the table.
                imgBanner.LayoutParameters.Height = 0;
                var imgBannerRow = FindViewById<TableRow>(Resource.Id.imgBannerAdv);
                imgBannerRow.LayoutParameters.Height = 0;

            }

            // The click handler depends only on the link, so it is attached even when the banner
            // has been collapsed to zero height.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                imgBanner.Click += (sender2, args) =>
                {
                    Intent intentBA = new Intent();
                    intentBA.SetClass(this, typeof(advtWebBrowser));
                    intentBA.AddFlags(ActivityFlags.NewTask);
                    intentBA.PutExtra("url", bannerLinkURL);
                    StartActivity(intentBA);

                };
            }

        }


        /// <summary>
        /// Highlights the website row in green on Down; on Up it clears the highlight and opens the
        /// service website in advtWebBrowser.
        /// </summary>
        private void Trwebsite_Touch(object sender, View.TouchEventArgs e)
        {
            var trWebsite = FindViewById<TableRow>(Resource.Id.trwebsite);
            if (e.Event.Action == MotionEventActions.Down)
            {
                trWebsite.SetBackgroundColor(Android.Graphics.Color.Green);

            }
            else if (e.Event.Action == MotionEventActions.Up)
            {
                
                trWebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                Intent intentwebsite = new Intent();
                intentwebsite.SetClass(this, typeof(advtWebBrowser));
                intentwebsite.AddFlags(ActivityFlags.NewTask);
                // Reads the address from the record, not from txtZone, because OnCreate blanked
                // that field after the emptiness test.
                intentwebsite.PutExtra("url", tranSerViewList[0].contentWeb);
                StartActivity(intentwebsite);

            }
        }
        /// <summary>
        /// Highlights the phone row in green on Down; on Up it restores the call colour and opens
        /// the dialler with the record's number.
        /// </summary>
        private void TrPhone_Touch(object sender, View.TouchEventArgs e)
        {
            var trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
            if (e.Event.Action == MotionEventActions.Down)
            {
                trPhone.SetBackgroundColor(Android.Graphics.Color.Green);

            }
            else if (e.Event.Action == MotionEventActions.Up)
            {
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // The tel: URI is passed with ActionView, so the dialler opens with the number
                // filled in and the user still has to place the call.
                Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + tranSerViewList[0].contentTelNo);
                Intent intent = new Intent(Intent.ActionView,uri);
                StartActivity(intent);

            }
        }
        /// <summary>
        /// Colours the row on Down; on Up it builds the enquiry form, sets up the day and time
        /// spinners, and shows the dialog whose submit validates, emails and records the request.
        /// </summary>
        private void Trenquiry_Touch(object sender, View.TouchEventArgs e, TableRow trOnlineEnquiry, string dbEmail, string restname, int widthInPx, float displayDensity)
        {
            EditText txtFirstName, txtEmail, txtPhone, txtcomments;
            Spinner ddlTime, ddlday;

            if (e.Event.Action == MotionEventActions.Down)
            {
                trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);

            }
            else if (e.Event.Action == MotionEventActions.Up)
            {
                
                trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                View view = this.LayoutInflater.Inflate(Resource.Layout.popupFitnessEnquiry, null);

                LinearLayout panelWidth = view.FindViewById<LinearLayout>(Resource.Id.panelWidth);

                // The popup width is 80 percent of the screen in whole hundreds of pixels, because
                // widthInPx / 100 uses integer division first. Example: 1080 px gives 10 * 80 =
                // 800 px, and the + 0.5f does not change it.
                panelWidth.LayoutParameters.Width = (int)(((widthInPx / 100) * 80) + 0.5f);

                txtFirstName = view.FindViewById<EditText>(Resource.Id.txtFirst);
                txtPhone = view.FindViewById<EditText>(Resource.Id.txtPhone);
                txtEmail = view.FindViewById<EditText>(Resource.Id.txtEmail);
                ddlday = view.FindViewById<Spinner>(Resource.Id.ddlday);
                txtcomments = view.FindViewById<EditText>(Resource.Id.txtcomments);
                ddlTime = view.FindViewById<Spinner>(Resource.Id.ddlTime);

                // Half-hour slots from morning to evening; the chosen text is used as is in both
                // the email body and the reservation record.
                string[] arrTime = { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM",
                "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM" };

                ArrayAdapter<string> adaptertime = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, arrTime);
                ddlTime.Adapter = adaptertime;
                ddlTime.Prompt = "Time";

                string[] arrday = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

                ArrayAdapter<string> adapterday = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, arrday);
                ddlday.Adapter = adapterday;
                ddlday.Prompt = "Day";


                // These flags are declared outside the submit lambda and start false; each check
                // below sets its flag true only on valid input.
                Boolean validFirstName = false;
                Boolean validPhone = false;
                Boolean validEmail = false;
                // The body is built before validation, using the spinner selections and the
                // HTML-encoded text fields, and is used only when every check passes.
                alert.SetPositiveButton("SUBMIT", (senderSubmit, argsSubmit) =>
                {
                    //  Send E-Mail Code Start //
                    string body = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                    "<tr>" +
                                        "<td colspan='2' align='left'>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td colspan='2' align='left'>" +
                                            "Transport Services Enquiry through cityguide.example." +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td align='left' style='font-weight:bold;'>" +
                                            "Name:&nbsp;" +
                                        "</td>" +
                                        "<td align='left'>" +
                                            Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td align='left' style='font-weight:bold;'>" +
                                            "Email:&nbsp;" +
                                        "</td>" +
                                        "<td align='left'>" +
                                            Android.Text.TextUtils.HtmlEncode(txtEmail.Text) +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td align='left' style='font-weight:bold;'>" +
                                            "Phone:&nbsp;" +
                                        "</td>" +
                                        "<td align='left'>" +
                                            Android.Text.TextUtils.HtmlEncode(txtPhone.Text) +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td align='left' style='font-weight:bold;'>" +
                                            "Time:&nbsp;" +
                                        "</td>" +
                                        "<td align='left'>" +
                                            ddlTime.SelectedItem.ToString() +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td align='left' style='font-weight:bold;'>" +
                                            "Day:&nbsp;" +
                                        "</td>" +
                                        "<td align='left'>" +
                                            ddlday.SelectedItem.ToString() +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td align='left' style='font-weight:bold;'>" +
                                            "Comments:&nbsp;" +
                                        "</td>" +
                                        "<td align='left'>" +
                                            Android.Text.TextUtils.HtmlEncode(txtcomments.Text) +
                                        "</td>" +
                                    "</tr>" +
                                    "</table>";

                    // Each failed check adds its own line here, so a single alert lists every
                    // problem at once.
                    string strvalidMsg = "";
                    
                    if (txtFirstName.Text.Length != 0)
                    {
                        validFirstName = true;
                    }
                    else
                    {
                        strvalidMsg += "Name is required\r\n";
                    }
                    if (txtPhone.Text.Length != 0)
                    {
                        validPhone = true;
                       
                    }
                    else
                    {
                        strvalidMsg += "Phone is required\r\n";
                    }
                    if (txtEmail.Text.Length != 0)
                    {
                        Regex reEmail1 = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                        Match emailMatch = reEmail1.Match(txtEmail.Text);
                        bool isValidEmail = emailMatch.Success;

                        if (!isValidEmail)
                        {
                            validEmail = false;
                            strvalidMsg += "Invalid Email Address\r\n";

                        }
                        else
                        {
                            validEmail = true;
                        }
                    }
                    else
                    {
                        strvalidMsg += "Email is required\r\n";
                    }

                    // The email is sent and the reservation recorded only when all three flags are
                    // true.
                    if (validFirstName == true && validPhone==true && validEmail == true)
                    {
                        loadingAsyncClass asynca = new loadingAsyncClass(this, Constants.activitySpinner._loadingText);
                        asynca.Execute();
                        // Defining Email
                        emailAsyncClass email = new emailAsyncClass(this
                                                , dbEmail
                                                , "Enquiry from " + txtFirstName.Text
                                                , body
                                                , "Sent!"
                                                , "Sending.."
                                                , txtEmail.Text
                                                , "Your Enquiry"
                                                , txtFirstName.Text
                                                , restname
                                                , ""
                                                , "");
                        email.Execute();

                        //  Insert To Azure SQL
                        insertReservation("Transport Services",//pptyType
                                           contype,//ContentHead
                                           cID,//ContentID
                                           restname,//ContentName
                                           dbEmail,//ContentEmail
                                           txtFirstName.Text,//cusFirstName
                                           txtEmail.Text,//cusEmail
                                           txtPhone.Text,//cusPhone
                                           ddlday.SelectedItem.ToString(),//resDate
                                           ddlTime.SelectedItem.ToString()//resTime
                                                       );

                        // Closes the enquiry dialog after the email and insert are started;
                        // neither is awaited, so closing does not depend on whether they succeed.
                        dialog.Cancel();
                    }
                    else
                    {
                        // An AlertDialog's positive button closes it, so on failed validation the
                        // code calls dialog.Show() to bring the same form back with its typed
                        // values while the error alert is on screen.
                        new AlertDialog.Builder(this)
                        .SetPositiveButton("OK", (sender2, args) =>
                        {
                            dialog.Show();
                        })
                        .SetMessage(strvalidMsg + "\r\nUnable to send.")
                        .Show();

                        dialog.Show();
                    }
                       
                    
                   
        //  Send E-Mail Code End //
                    
                   
                });
               
                
                alert.SetNegativeButton("CANCEL", (s, a) =>
                {
                });

                alert.SetTitle("ONLINE ENQUIRY");
                alert.SetView(view);
                // Assigned before Show so the submit lambda, which reads the dialog field, can
                // close or reshow this dialog.
                dialog = alert.Create();
                dialog.Show();
            }
        }

        /// <summary>
        /// Each lifecycle override calls the base method first and then passes the event to a new
        /// resumeService bound to this activity.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            resumeService rs = new resumeService(this);
            rs.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            resumeService rs = new resumeService(this);
            rs.onStop();
        }
        protected override void OnResume()
        {
            base.OnResume();
            resumeService rs = new resumeService(this);
            rs.onResume();
        }
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
        }

    }

    /// <summary>
    /// Model for one sample-menu item of a transport service; chkMenu fills one per API record and
    /// collects them in TransportDetailView.sampleMenuList.
    /// </summary>
    public class t_mas_transportServices_menu
    {

        public string ID { get; set; }
        /// <summary>
        /// Filled from the JSON restrID, so it holds the ID of the service the item belongs to.
        /// </summary>
        public Int32 contentid { get; set; }
        public string contentType { get; set; }
        public string serviceTitle { get; set; }
        public string serviceName { get; set; }
        public string servicePrice { get; set; }
        public Int32 priority { get; set; }
        public string serviceDesc { get; set; }
        public string serviceSecDesc { get; set; }

        public string serviceType { get; set; }
        /// <summary>
        /// Filled from menuTypePriority; serviceitempriority below comes from menuItemPriority and
        /// priority from the record's own priority.
        /// </summary>
        public Int32 serviceTypePriority { get; set; }

        public Int32 serviceitempriority { get; set; }

        public t_mas_transportServices_menu()
        {
        }

    
    }
}
