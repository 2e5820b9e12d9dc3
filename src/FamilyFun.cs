/*
 * Shows the detail screen for one family-fun entry, picked from the in-memory
 * commonlist._FamFunList by the content id passed in the launching intent. OnCreate does the work:
 * after a connectivity check it fills the text views, loads the poster and banner images from
 * splashActivity.fileServerURL, and wires touch rows for calling, the website, the booking link
 * and a reservation dialog. That dialog validates input, then hands an HTML email to
 * emailAsyncClass and inserts a reservation row through the mobile service. The coordinates and
 * name stored in fields by the entry branch are read later by the distance, map and share code.
 * The lifecycle overrides forward each event to resumeService.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Locations;
using Newtonsoft.Json;
using System.Net.Http;
using System.IO;
using UrlImageViewHelper;
using Android.Util;
using Android.Graphics.Drawables;
using Android.Graphics;
using System.Linq;

using Microsoft.WindowsAzure.MobileServices;
using System.Text.RegularExpressions;

namespace mitaVo
{
	/// <summary>
	/// The label is a single space; OnCreate replaces the visible title with the "Heading" intent
	/// extra.
	/// </summary>
	[Activity (Label = " ")]			
    public class FamilyFun : Activity
    {
        /// <summary>
        /// Shown at the start of OnCreate and hidden at the end of either connectivity branch.
        /// </summary>
        private ProgressDialog _progDialog;
        private List<Family_Fun> FamilyFunViewList;
        /// <summary>
        /// Holds the reservation dialog so its own button handler can cancel it after sending or
        /// show it again after a failed validation.
        /// </summary>
        public AlertDialog dialog;
        public string cID;
        string strsql;
        string Heading, contentname;

        /// <summary>
        /// Set from the selected entry and read later by calculateDistance and the map button;
        /// outside the "Family Fun" branch they keep their default 0.
        /// </summary>
        double loclat;
        double loclong;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initializes the mobile services client library on this platform before
            // insertReservation uses splashActivity.MobileService.
            CurrentPlatform.Init();

            SetContentView(Resource.Layout.Family_Fun);
            String cID = Intent.GetStringExtra("contentID");
            String ac = Intent.GetStringExtra("eoType");

            // Opened before the connectivity check so that both branches below can hide it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            new resumeService(this).onCreate();
            checkInternet ci = new checkInternet();
            // Everything on the screen is built only when this check passes; otherwise the user
            // just gets the internet message.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                TableLayout layout_list = FindViewById<TableLayout>(Resource.Id.tableLayout1);
                TextView txtRestName = FindViewById<TextView>(Resource.Id.txtRestName);
                TextView txtRestArea = FindViewById<TextView>(Resource.Id.txtRestArea);
                TextView txtRestLoc = FindViewById<TextView>(Resource.Id.txtRestLocation);
                TextView txtRestHours = FindViewById<TextView>(Resource.Id.txtRestHours);
                TextView txtRestDetails = FindViewById<TextView>(Resource.Id.txtRestDetails);
                TextView txtRestTeleno = FindViewById<TextView>(Resource.Id.txtRestTelephone);
                TextView txtValidtodate = FindViewById<TextView>(Resource.Id.txtValidtodate);
                TextView txtRestWebsiteurl = FindViewById<TextView>(Resource.Id.txtRestWebsiteurl);

                Heading = Intent.GetStringExtra("Heading");
                Title = Heading;
                new actionBarHandler(this);

                if (ac == "Family Fun")
                {
                    // Matches by comparing contentId as a string with the extra and keeps only
                    // verified, mobile-client entries. At least one entry must match, since the
                    // first element is read without a check.
                    FamilyFunViewList = (from x in commonlist._FamFunList where (x.contentId).ToString() == cID && x.IsVerified && x.isMobClient select x).ToList();

                    Family_Fun FamFun = FamilyFunViewList[0];
                   
                   
                    adBannerHandler ab1 = new adBannerHandler();

                    loclat = FamFun.locLat;
                    loclong = FamFun.locLong;
                    contentname = FamFun.contentName; 
                    
               
                    // The name is stored raw in contentname for sharing, but shown after
                    // stripADTxt; the map button later reads this displayed text.
                    txtRestName.Text = ab1.stripADTxt(FamFun.contentName);

                    // Appends the shown name to whatever text the layout gave this view; on large
                    // low-density screens the branch below replaces it with the phone number.
                    txtValidtodate.Text = txtValidtodate.Text + " " + txtRestName.Text;

                    txtValidtodate.SetTextColor(Color.White);
                    txtRestTeleno.SetTextColor(Color.White);



                    txtRestArea.Text = ab1.stripTags(FamFun.contentArea);
                    txtRestLoc.Text = ab1.stripTags(FamFun.contentLocation);

                    string _hours = "";

                    // Hours go through castconvert and then stripTags, in that order, before
                    // display.
                    _hours = ab1.castconvert(FamFun.contentHours);
                    _hours = ab1.stripTags(_hours);
                    txtRestHours.Text = _hours;
                    txtRestDetails.Text = ab1.stripTags(FamFun.contentDescription);

                    // Keeps only the file name, so an image path such as "a/b/pic.jpg" becomes
                    // "/images/AppFineDining/pic.jpg" on the file server. A null, empty or
                    // separator-ending path leaves just the prefix, which selects the fallback
                    // icon below.
                    string _imgPath = Path.GetFileName(FamFun.contentImageUrl);

                    string posterFULLPath = "/images/AppFineDining/" + _imgPath;
                    
                    ImageView _img = FindViewById<ImageView>(Resource.Id.imgv1);
                    
                    if (posterFULLPath != "/images/AppFineDining/")
                    {
                         UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(_img, splashActivity.fileServerURL + posterFULLPath); 
                       
                    }
                    else if (posterFULLPath == "/images/AppFineDining/")
                    {
                        UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(_img, splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                    }

                    txtRestWebsiteurl.Text = FamFun.contentWebsite;

                    DisplayMetrics dm1 = Resources.DisplayMetrics;
                    int widthInPx = dm1.WidthPixels;
                    int heightInPx = dm1.HeightPixels;
                    float displayDensity = this.Resources.DisplayMetrics.Density;

                    // Large low-density screens get a fixed 400 px image; for example density 1.0
                    // at 800x1280 px takes this branch, while density 2.0 at the same size gets a
                    // maximum height of 200 instead.
                    if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
                    {
                        _img.LayoutParameters.Height = 400;
                        _img.SetScaleType(ImageView.ScaleType.CenterCrop);
                        txtValidtodate.Text = ab1.stripTags(FamFun.Tel_no);
                    }
                    else
                    {
                        _img.SetMaxHeight(200);
                        _img.SetScaleType(ImageView.ScaleType.CenterCrop);
                    }


                    // The banner uses the same file-name and screen-size rules as the poster.
                    showAdBanner(FamFun.bannerImage, FamFun.appImageurl);
                    
                    TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                    trPhone.SetBackgroundColor(Color.Rgb(153, 153, 153)); 
                    // Down tints the row green; Up restores the grey and opens a tel: URI with
                    // ACTION_VIEW, which hands the number to the dialer. Other touch actions are
                    // ignored.
                    trPhone.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trPhone.SetBackgroundColor(Color.Green);

                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trPhone.SetBackgroundColor(Color.Rgb(153, 153, 153)); 
                            Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + FamFun.Tel_no);
                            Intent sendIntent = new Intent(Intent.ActionView, uri);
                            StartActivity(sendIntent);
                        }

                    };



                    TableRow trwebsite = FindViewById<TableRow>(Resource.Id.trWebSite);
                    // The row is removed when the entry has no website. Otherwise the text is
                    // blanked so the row shows no raw URL, and touching it opens the address in
                    // advtWebBrowser.
                    if (txtRestWebsiteurl.Text == "" || txtRestWebsiteurl.Text == null)
                    {
                        layout_list.RemoveView(trwebsite);
                    }
                    else
                    {
                        txtRestWebsiteurl.Text = "";
                        trwebsite.Touch += (sender, e) =>
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trwebsite.SetBackgroundColor(Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trwebsite.SetBackgroundColor(Color.Transparent);
                                Intent intentWebviewLink = new Intent();
                                intentWebviewLink.SetClass(this, typeof(advtWebBrowser));
                                // NewTask is added to the intent, matching the other browser
                                // launches in this file.
                                intentWebviewLink.AddFlags(ActivityFlags.NewTask);
                                intentWebviewLink.PutExtra("url", FamFun.contentWebsite);
                                StartActivity(intentWebviewLink);
                            }

                        };
                    }
                    TableRow troffers = FindViewById<TableRow>(Resource.Id.trOffers);
                    // Only an empty string removes the booking row; any other value, null
                    // included, keeps it and attaches the browser handler.
                    if (FamFun.bookonline != "")
                    {
                        troffers.Touch += (sender, e) =>
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                troffers.SetBackgroundColor(Color.Green);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                troffers.SetBackgroundColor(Color.Transparent);
                                Intent intentWebviewLink = new Intent();
                                intentWebviewLink.SetClass(this, typeof(advtWebBrowser));
                                intentWebviewLink.AddFlags(ActivityFlags.NewTask);
                                intentWebviewLink.PutExtra("url", FamFun.bookonline);
                                StartActivity(intentWebviewLink);
                            }

                        };
                    }
                    else
                    {
                        layout_list.RemoveView(troffers);
                    }
                    TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                    // Captured by the enquiry handler: the email is the recipient of the
                    // reservation mail and the id is stored with the inserted row.
                    String dbEmail = FamFun.contentEmail;
                    String dbID = FamFun.contentId;
                    // An entry with an empty email loses the enquiry row; otherwise a touch builds
                    // a fresh reservation dialog on every release.
                    if (dbEmail != "")
                    {
                        trOnlineEnquiry.Touch += (sender, e) =>
                        {
                            if (e.Event.Action == MotionEventActions.Down)
                            {
                                trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
                            }
                            else if (e.Event.Action == MotionEventActions.Up)
                            {
                                trOnlineEnquiry.SetBackgroundColor(Color.Transparent);
                                AlertDialog.Builder _builder = new AlertDialog.Builder(this);
                                View alertView = LayoutInflater.Inflate(Resource.Layout.customOnlineEnquiry, null);
                                LinearLayout innerLayout = alertView.FindViewById<LinearLayout>(Resource.Id.lin11);
                                // Integer arithmetic divides first, so a 1080 px screen gives
                                // (1080/100)*80 = 10*80 = 800 px, not 864.
                                innerLayout.LayoutParameters.Width = (widthInPx / 100) * 80;
                                EditText txtFirstName = alertView.FindViewById<EditText>(Resource.Id.txtReservationFirstName);
                                EditText txtLastName = alertView.FindViewById<EditText>(Resource.Id.txtReservationLastName);
                                EditText txtPhone = alertView.FindViewById<EditText>(Resource.Id.txtReservationPhone);
                                EditText txtEmail = alertView.FindViewById<EditText>(Resource.Id.txtReservationEmail);
                                DatePicker dpReserve = alertView.FindViewById<DatePicker>(Resource.Id.datReserveDate);

                                Spinner ddlNOP = alertView.FindViewById<Spinner>(Resource.Id.ddlNOP);
                                Spinner ddlTime = alertView.FindViewById<Spinner>(Resource.Id.ddlReserveTime);
                                EditText txtcomments = alertView.FindViewById<EditText>(Resource.Id.txtComments);
                                string[] itemsNOP = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
                                ArrayAdapter<string> NOP = new ArrayAdapter<string>(this, Android.R.Layout.SimpleSpinnerItem, itemsNOP);
                                ddlNOP.Adapter = NOP;
                                ddlNOP.Prompt = "No of People";
                                // Index 1 preselects "2" people.
                                ddlNOP.SetSelection(1);
                                string[] itemsTime = new string[] { "10:00 AM","10:30 AM","11:00 AM","11:30 AM","12:00 PM","12:30 PM",
                                                                    "01:00 PM","01:30PM","02:00 PM","02:30 PM","03:00 PM","03:30 PM",
                                                                    "04:00 PM","04:30 PM","05:00 PM","05:30 PM","06:00 PM","06:30 PM",
                                                                    "07:00 PM","07:30 PM","08:00 PM","08:30 PM","09:00 PM","09:30 PM",
                                                                    "10:00 PM","10:30 PM","11:00 PM"};
                                ArrayAdapter<string> ResTime = new ArrayAdapter<string>(this, Android.R.Layout.SimpleSpinnerItem, itemsTime);
                                ddlTime.Adapter = ResTime;
                                ddlTime.Prompt = "Time";
                                // DatePicker.Init takes a zero-based month, so the current month
                                // minus one is passed; January gives 0. The picker therefore opens
                                // on today's date.
                                int _selectDay = DateTime.Now.Day;
                                int _selectMonth;
                                if (DateTime.Now.Month != 1)
                                {
                                    _selectMonth = DateTime.Now.Month - 1;
                                }
                                else
                                {
                                    _selectMonth = DateTime.Now.Month - 1;
                                }
                                Int32 _selectYear = DateTime.Now.Year;

                                dpReserve.Init(_selectYear, _selectMonth, _selectDay, null);
                                // These flags are locals of this touch handler, shared by every
                                // press of the positive button in this dialog instance.
                                bool validFirstName = false;
                                bool validLastName = false;
                                bool validPhone = false;
                                bool validEmail = false;

                                _builder.SetPositiveButton("RESERVE NOW", delegate (object id, DialogClickEventArgs o)
                                {
                                    // Adds one back to the zero-based picker month; day 5 with
                                    // picker month 2 gives "5/3/" followed by the year, without
                                    // zero padding.
                                    String _date = (System.Convert.ToString(dpReserve.DayOfMonth) + "/" + System.Convert.ToString(dpReserve.Month + 1) + "/" + System.Convert.ToString(dpReserve.Year));
                                    // Each user-supplied value and the displayed name pass through
                                    // htmlText, so characters like < or & are encoded and cannot
                                    // alter the table markup.
                                    String emailbody = @"<table cellpadding='0' cellspacing='5' border='0'><tr><td colspan='2' align='left'></td></tr><tr><td colspan='2' align='left'>To " + htmlText(txtRestName.Text) + @",<br/><br/></td></tr><tr><td colspan='2' align='left'>I will appreciate if you could reserve a table for me as per my details below.</td></tr><tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + htmlText(txtFirstName.Text) + @"</td></tr><tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + htmlText(txtLastName.Text) + @"</td></tr><tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + htmlText(txtEmail.Text) + @"</td></tr><tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + htmlText(txtPhone.Text) + @"</td></tr><tr><td align='left' style='font-weight:bold;'>Date:&nbsp;</td><td align='left'>" + _date + @"</td></tr><tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + htmlText(ddlTime.SelectedItem.ToString()) + @"</td></tr><tr><td align='left' style='font-weight:bold;'>No. of People:&nbsp;</td><td align='left'>" + htmlText(ddlNOP.SelectedItem.ToString()) + @"</td></tr><tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + htmlText(txtcomments.Text) + @"</td></tr></table>";
                                    // Collects one line per failed check, so several problems are
                                    // reported in a single alert.
                                    String _message = "";
                                    if (txtFirstName.Text.Length != 0)
                                    {
                                        validFirstName = true;
                                    }
                                    else
                                    {
                                        _message = _message + "First Name is required\r\n";
                                    }
                                    if (txtLastName.Text.Length != 0)
                                    {
                                        validLastName = true;
                                    }
                                    else
                                    {
                                        _message = _message + "Last Name is required\r\n";
                                    }
                                    if (txtPhone.Text.Length != 0)
                                    {
                                        validPhone = true;
                                    }
                                    else
                                    {
                                        _message = _message + "Phone is required\r\n";
                                    }
                                    if (txtEmail.Text.Length != 0)
                                    {
                                        Regex regex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                        Match match = regex.Match(txtEmail.Text);
                                        if (match.Success)
                                        {
                                            validEmail = true;
                                        }
                                        else
                                        {
                                            validEmail = false;
                                            _message = _message + "Invalid Email Address\r\n";
                                        }

                                    }
                                    else
                                    {
                                        _message = _message + "Email is required\r\n";
                                    }


                                    // The send path runs only when all four flags are true.
                                    if (validFirstName == true && validLastName == true && validPhone == true && validEmail == true)
                                    {
                                        // Passes the business address as recipient, a subject
                                        // built from the customer's first and last names, the HTML
                                        // body, and status texts plus the customer's email, first
                                        // name and the displayed name.
                                        new emailAsyncClass(this, dbEmail, "Reservation from " + txtFirstName.Text + " " + txtLastName.Text, emailbody, "Sent!", "Sending..",txtEmail.Text,"Your Enquiry",txtFirstName.Text,txtRestName.Text,"","");
                                        // insertReservation is async void, so the dialog is
                                        // cancelled right away without waiting for the insert; a
                                        // failed insert only shows a toast.
                                        insertReservation(dbID, txtRestName.Text, dbEmail, txtFirstName.Text, txtLastName.Text, txtEmail.Text, txtPhone.Text, _date, ddlNOP.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());

                                        dialog.Cancel();
                                    }
                                    else
                                    {
                                        // AlertDialog dismisses itself when a button is pressed,
                                        // so the reservation dialog is shown again both here and
                                        // from the error alert's OK button. This lets the user
                                        // correct the fields that were typed.
                                        new AlertDialog.Builder(this).SetPositiveButton("OK", delegate (object am, DialogClickEventArgs @as)
                                        {
                                            dialog.Show();
                                        }).SetMessage(_message + "\r\nUnable to send.").Show();

                                        dialog.Show();
                                    }



                                });
                                // The empty handler still lets the button dismiss the dialog.
                                _builder.SetNegativeButton("CANCEL", delegate (object la, DialogClickEventArgs o)
                                {
                                });
                                _builder.SetTitle("RESERVE");
                                _builder.SetView(alertView);
                                // Stored in the field before showing, because the positive-button
                                // handler calls dialog.Cancel and dialog.Show on it.
                                dialog = _builder.Create();
                                dialog.Show();
                            }

                        };
                    }
                    else
                    {
                        layout_list.RemoveView(trOnlineEnquiry);
                    }
                }







                // The author row is removed for every entry once the connection check passes.
                TableRow trauthor = FindViewById<TableRow>(Resource.Id.trAuthorName);
                
                layout_list.RemoveView(trauthor);

                DisplayMetrics dm = Resources.DisplayMetrics;
                int screenWidthPx = dm.WidthPixels;
                int screenHeightPx = dm.HeightPixels;
                float displayDensity1 = Resources.DisplayMetrics.Density;


                TableLayout layout_aboutlist = FindViewById<TableLayout>(Resource.Id.tableLayout1);

                TableRow tr = FindViewById<TableRow>(Resource.Id.trCallnav);

                Button btCall =  FindViewById<Button>(Resource.Id.btnCall1);
                Button m_button1 = FindViewById<Button>(Resource.Id.btnmap1);

                // Splits the screen between the two buttons; for example a 1080 px width gives
                // each button 1080/2 - 15 = 525 px.
                int txtwid = screenWidthPx / 2 - 15;
                gradientBG gb1 = new gradientBG();
                btCall.SetBackgroundDrawable(gb1.getGradienBGCurved("#e5e5e5", "#d4d4d4", gb1.ToPBottom, 10));
                m_button1.SetBackgroundDrawable(gb1.getGradienBGCurved("#e5e5e5", "#d4d4d4", gb1.ToPBottom, 10));
                m_button1.LayoutParameters.Width = txtwid;
                btCall.LayoutParameters.Width = txtwid;

                // Built from the stored coordinates. When intDistance returns 1111 the whole
                // call/navigation row is removed; any other value shows strDistance in
                // txtDistance.
                calculateDistance cd1 = new calculateDistance(loclat, loclong);
                if (cd1.intDistance() == 1111)
                {
                    layout_aboutlist.RemoveView(tr);
                }
                else
                {
                    TextView txt5 = FindViewById<TextView>(Resource.Id.txtDistance);
                    txt5.SetText(cd1.strDistance(), TextView.BufferType.Normal);
                }




                m_button1.Click += (e, o) =>
                {
                    // The map activity receives the coordinates and the displayed name through
                    // static fields on mapView, which must be set before StartActivity.
                    if (cd1.availMap())
                    {
                        String txt = FindViewById<TextView>(Resource.Id.txtRestName).Text;


                        mapView.nlati = loclat;
                        mapView.nlongi = loclong;
                        mapView.mapName = txt;
                        StartActivity(typeof(mapView));
                    }
                    else
                    {
                        new AlertDialog.Builder(this).SetPositiveButton("OK", delegate (object x, DialogClickEventArgs y)
                        {
                        }).SetMessage("Sorry! Map currently not available.").Show();
                    }

                };
                // Opens a share dialog. Two of its buttons only show "Coming Soon"; the email
                // button passes the raw content name and the activity's detail image view, and the
                // last passes the name alone.
                btCall.Click += delegate
                {
                    AlertDialog.Builder _builder = new AlertDialog.Builder(this);
                    View alertView = LayoutInflater.Inflate(Resource.Layout.mySocial_share, null);
                    LinearLayout innerLayout = alertView.FindViewById<LinearLayout>(Resource.Id.lin1);

                    Button btnFacebook = alertView.FindViewById<Button>(Resource.Id.btnShareFacebook);
                    Button btnTwitter = alertView.FindViewById<Button>(Resource.Id.btnShareTwitter);
                    Button btnEmail = alertView.FindViewById<Button>(Resource.Id.btnShareEmail);
                    Button btnWhatsApp = alertView.FindViewById<Button>(Resource.Id.btnShareWhatsApp);
                    // Looked up on the activity rather than on the inflated share view, so this is
                    // the poster image already loaded above.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgv1);
                    String nameCheckout = contentname;

                    shareController sc = new shareController();

                    btnFacebook.Click += delegate
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    btnTwitter.Click += delegate
                    {
                        ci.showMsg(this, "Coming Soon");
                    };
                    btnEmail.Click += delegate
                    {
                        sc.shareinEmail(this,nameCheckout,imgCheckout);
                    };

                    btnWhatsApp.Click += delegate
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };

                    _builder.SetView(alertView);
                    _builder.Show();
                };
                // Hides the spinner once every view and handler is set up.
                _progDialog.Hide();
            }
            else
            {
                _progDialog.Hide();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Builds "/images/AppFineDining/" plus the file name of bannerPath. A missing file name
        /// collapses both the banner image and its container to zero height; otherwise it loads the
        /// image with the same 400 px or max-200 px sizing as the poster.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            string _imgPath = Path.GetFileName(bannerPath);
            string posterFULLPath = "/images/AppFineDining/" + _imgPath;

            ImageView _bannerimg = FindViewById<ImageView>(Resource.Id.imgbannerad);

            if (posterFULLPath != "/images/AppFineDining/")
            {
                UrlImageViewHelper.ExtensionMethods.SetUrlDrawable(_bannerimg, splashActivity.fileServerURL + posterFULLPath);
                DisplayMetrics dm1 = Resources.DisplayMetrics;
                int screenWidthPx = dm1.WidthPixels;
                int screenHeightPx = dm1.HeightPixels;
                float displayDensity1 = Resources.DisplayMetrics.Density;

                if (displayDensity1 < 1.5 && screenWidthPx >= 700 && screenHeightPx >= 950)
                {
                    _bannerimg.LayoutParameters.Height = 400;
                    _bannerimg.SetScaleType(ImageView.ScaleType.CenterCrop);

                }
                else
                {
                    _bannerimg.SetMaxHeight(200);
                    _bannerimg.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (posterFULLPath == "/images/AppFineDining/")
            {
                _bannerimg.LayoutParameters.Height = 0;
                FindViewById(Resource.Id.bannerad).LayoutParameters.Height = 0;
            }

            // The click handler depends only on a non-empty link, so it is attached even when the
            // image was collapsed to zero height.
            if (!String.IsNullOrEmpty(bannerLinkURL))
            {
                _bannerimg.Click += delegate
                {
                    Intent intentWebviewLink = new Intent();
                    intentWebviewLink.SetClass(this, typeof(advtWebBrowser));
                    intentWebviewLink.AddFlags(ActivityFlags.NewTask);
                    intentWebviewLink.PutExtra("url", bannerLinkURL);
                    StartActivity(intentWebviewLink);
                };
            }
        }




        /// <summary>
        /// Null or empty input becomes an empty string; anything else is HTML-encoded by Android's
        /// TextUtils before it is placed in the email body.
        /// </summary>
        private static string htmlText(string value)
        {
            return String.IsNullOrEmpty(value) ? "" : Android.Text.TextUtils.HtmlEncode(value);
        }

        /// <summary>
        /// Maps the reservation values onto a T_MAS_RESTAURANTS_RESERVATIONS row and inserts it
        /// into the mobile service table. Any exception from the insert is caught and reported with
        /// a short toast, so nothing propagates to the caller.
        /// </summary>
        private async void insertReservation(String restid, String restName, String restEmail, String cusFirstName, String cusLastName, String cusEmail, String cusPhone, String resDate, String resNOPL, String resTime) {
            var row = new T_MAS_RESTAURANTS_RESERVATIONS() { restID=restid,restName = restName, restEmail = restEmail, cusFirstName = cusFirstName, cusLastName = cusLastName, cusEmail = cusEmail, cusPhoneL = cusPhone, resDate = resDate, resNOPL = resNOPL, resTime = resTime };
            try
            {
                await splashActivity.MobileService.GetTable<T_MAS_RESTAURANTS_RESERVATIONS>().InsertAsync(row);
            }
            catch (Exception)
            {
                Toast.MakeText(this, "Unable to save reservation.", ToastLength.Short).Show();
            }
        }



        /// <summary>
        /// Each lifecycle override runs the base method first, then forwards the event to a new
        /// resumeService instance for this activity.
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
        /// Forwards to resumeService after the base call has already started finishing the
        /// activity.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
        }
	}		
}
