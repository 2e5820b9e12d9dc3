/*
 * Shows the detail screen for one eating-out venue. OnCreate uses the contentID and Rowid intent
 * extras to pick the matching verified record out of eoCommonList._azureList. It fills the text
 * and image views from that record and removes the table rows whose data is empty or switched off.
 * Touch and click handlers wired near the end of OnCreate later read the same record, kept in tmr,
 * to open the dialer, browser, reservation form, online ordering, map and share dialog. chkMenu
 * runs asynchronously against the mobile service and then decides whether the sample-menu row
 * stays, while order-online and map details reach the next screens through static fields.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.OS;

using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using System.IO;
using Android.Net;
using Android.Provider;
using Android.Graphics.Drawables;
using UrlImageViewHelper;

namespace mitaVo
{
    /// <summary>
    /// Portrait-locked activity; the fields below hold the chosen record and the rows and sizes
    /// that OnCreate stores for touch handlers that run later.
    /// </summary>
    [Activity(Label = "Eating Out", ScreenOrientation = ScreenOrientation.Portrait)]
    public class eoCommonView : Activity
    {
        /// <summary>
        /// Spinner dialog shown on entry and hidden at the end of whichever OnCreate branch runs,
        /// online or offline.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Reservation form created in onlineEnquiryBtn_Touch; its own RESERVE NOW handler cancels
        /// it on success or shows it again after a validation error.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Static, so the list filled by chkMenu outlives this activity; each chkMenu call that
        /// gets a reply replaces it with a new list.
        /// </summary>
        public static List<t_mas_eo_common_menu> sampleMenuList;
        /// <summary>
        /// All records matching both intent extras; only index 0 is displayed.
        /// </summary>
        List<t_mas_eo_common> eoCommonViewList;
        /// <summary>
        /// Restaurant id from the contentID extra; reused as the menu API compid, the sample menu
        /// restrID extra and the order-online restrID.
        /// </summary>
        string cID;
        /// <summary>
        /// Set by chkMenu after copying the reply: true when at least one menu item was copied.
        /// </summary>
        Boolean availSampleMenu;
        TableRow trwebsite;
        /// <summary>
        /// The displayed record; handlers read its phone number, website and name from here, so it
        /// is set before any of them is attached.
        /// </summary>
        t_mas_eo_common tmr;
        TableRow trPhone;
        TableRow trOnlineEnquiry;
        /// <summary>
        /// Screen width in pixels, also used to size the map and share buttons and the reservation
        /// form.
        /// </summary>
        int widthInPx;
        float displayDensity;
        TextView txtRestName;
        /// <summary>
        /// Recipient of reservation mail, copied from tmr.restEmail.
        /// </summary>
        string dbEmail;
        /// <summary>
        /// Copy of cID passed as the restaurant id when a reservation is stored.
        /// </summary>
        string dbID;
        TableRow trOrderOnline;

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);

			// Initialises the mobile services client before chkMenu or insertReservation use
			// splashActivity.MobileService later in this activity.
			Microsoft.WindowsAzure.MobileServices.CurrentPlatform.Init ();
			new actionBarHandler (this);
            SetContentView(Resource.Layout.casualDiningView);

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
           new resumeService(this).onCreate();
            // Both extras are needed: contentID is compared with restrID as a string and Rowid
            // with the record id in the query below.
            cID = Intent.GetStringExtra("contentID");
			string rID = Intent.GetStringExtra ("Rowid");
			checkInternet ci = new checkInternet ();
			// Everything that fills the layout and attaches handlers sits behind this connectivity
			// check; offline, only the spinner is hidden and a message shown.
			if (ci.isInetPerfect (this, "connectivity"))
			{
				txtRestName = FindViewById<TextView> (Resource.Id.claName);
				TextView txtCuisine = FindViewById<TextView> (Resource.Id.claCuisine);
				TextView txtLocation = FindViewById<TextView> (Resource.Id.claLocation);
				TextView txtHours = FindViewById<TextView> (Resource.Id.claHours);
				TextView txtDescription = FindViewById<TextView> (Resource.Id.claDescription);
				TextView txtTelephone = FindViewById<TextView> (Resource.Id.txtclaTelephone);
				TextView txtRestArea = FindViewById<TextView> (Resource.Id.casualDiningViewclaArea);
				TextView txtRestWebsite = FindViewById<TextView> (Resource.Id.clrWebsite);

				txtCuisine.SetTextColor (Constants.cuisineNameBackColor);
				TextView txtTelNo = FindViewById<TextView> (Resource.Id.claTelNo);
				txtTelNo.SetTextColor (Constants.telNoBackColor);
				TextView txtNoPicture = FindViewById<TextView> (Resource.Id.txtNoPicture);

				// populates the table with the results from the azure table view
				eoCommonViewList =
					(from item in eoCommonList._azureList
						where (item.restrID.ToString () == cID)
						where (item.id == rID)
						where (item.IsVerified == true && item.IsMobClient == true)
						select item).ToList ();

				// need to resolve with temporary table to allow for additional fields.
				// until then we only show the first row returned
				tmr = new t_mas_eo_common ();
				// The query must match at least one record; indexing an empty list throws
				// ArgumentOutOfRangeException here.
				tmr = eoCommonViewList [0];

				adBannerHandler aBH = new adBannerHandler ();
				bool orderOnline = tmr.OrderOnline;

				// Copied into static fields because orderOnlineBtn_Touch reads these values back
				// from generalOrderOnline, not from tmr, when the row is tapped.
				generalOrderOnline.isOrderOnline = tmr.OrderOnline;
				generalOrderOnline.isRestReserved = tmr.isrestreserved;
				generalOrderOnline.restReservedName = tmr.restReservedName;

				txtRestName.Text = aBH.stripADTxt (tmr.restrName);
				txtCuisine.Text = aBH.stripTags (tmr.restCuisine);
				txtLocation.Text = aBH.stripTags (tmr.restLocation);
				txtRestArea.Text = tmr.restArea;
				txtRestWebsite.Text = tmr.restwebsite;
				// Appends the restaurant name to the text the telephone label already holds from
				// the layout; the large-screen branch below replaces it with the phone number.
				txtTelephone.Text = txtTelephone.Text + " " + txtRestName.Text;

				txtTelephone.SetTextColor (Constants.telNoBackColor);
				txtTelNo.SetTextColor (Constants.telNoBackColor);

				String hrs = "";
				// Hours pass through castconvert first and then stripTags before display.
				hrs = aBH.castconvert (tmr.restHours);
				hrs = aBH.stripTags (hrs);
				txtHours.Text = hrs;


				txtDescription.Text = aBH.stripTags (tmr.restDescription);

                ImageView appviewimg = FindViewById<ImageView>(Resource.Id.casualDiningViewimg);
                if (!string.IsNullOrEmpty(tmr.restImageURL))
                {
                    // Image paths are relative to splashActivity.fileServerURL; without one, a
                    // default icon from the same server is loaded.
                    appviewimg.SetUrlDrawable(splashActivity.fileServerURL + tmr.restImageURL);
                }
                else
                {
                    appviewimg.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
                }


				//image control
				// to make the image portrait on MDPI phones
				DisplayMetrics displayMetrics = this.Resources.DisplayMetrics;
				// widthInPx and displayDensity are kept in fields for later handlers; heightInPx
				// is used only for the test below.
				widthInPx = displayMetrics.WidthPixels;
				int heightInPx = displayMetrics.HeightPixels;
				displayDensity = this.Resources.DisplayMetrics.Density;
				// An 800 x 1280 screen at density 1.0 passes all three tests and gets a fixed 400
				// px image; a 1080 x 1920 screen at density 3.0 fails the density test and is
				// capped at 200 px.
				if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950) {
					appviewimg.LayoutParameters.Height = 400;
					appviewimg.SetScaleType (ImageView.ScaleType.CenterCrop);
					// make the screen a bit better to read
					txtTelephone.Text = aBH.stripTags (tmr.Tel_no);
				} else {
					appviewimg.SetMaxHeight (200);
					appviewimg.SetScaleType (ImageView.ScaleType.CenterCrop);
				}

				// showAdBanner collapses the banner to zero height for a null or empty path; the
				// removal below only runs for exactly "", so a null path leaves the collapsed rows
				// in the table.
				showAdBanner (tmr.bannerImage,tmr.bannerLinkURL);

				TableLayout table = FindViewById<TableLayout> (Resource.Id.claTableLayout);
				TableRow trAd = FindViewById<TableRow> (Resource.Id.trAd);
				View viewAd = FindViewById<View> (Resource.Id.view1);
				if (tmr.bannerImage == "") {
					table.RemoveView (trAd);
					table.RemoveView (viewAd);
				}

				txtNoPicture.Text = "See what your friends are saying about us by clicking to Tips above";

				TableRow trNoPicture2 = FindViewById<TableRow> (Resource.Id.trNoPicture);
				TableRow cuisineMenu = FindViewById<TableRow> (Resource.Id.trcasualDiningCuisine);
				cuisineMenu.SetBackgroundColor (Constants.cuisineBackColor);


				//Add the feature for call button
				trPhone = FindViewById<TableRow> (Resource.Id.trTelephone);
				trPhone.SetBackgroundColor (Constants.callBackColor);

				TableRow trBar = FindViewById<TableRow> (Resource.Id.trBar);
				TableRow trOldSampleMenu = FindViewById<TableRow> (Resource.Id.trOldSampleMenu);
				// The old sample menu row and the no-picture row are always removed; the sample
				// menu row in use is handled later by chkMenu.
				table.RemoveView (trOldSampleMenu);
				table.RemoveView (trNoPicture2);
				// Convert.ToString lets bar be a bool or a number: false gives "False" and 0 gives
				// "0", and either removes the bar row.
				String bar = Convert.ToString (tmr.bar);
				if (bar == "False" || bar == "0") {
					table.RemoveView (trBar);
				}

				trwebsite = FindViewById<TableRow> (Resource.Id.trWebsite);
				// Without a website the row is removed; otherwise the label is blanked and the
				// whole row becomes the link, with websiteBtn_Touch reading the address from
				// tmr.restwebsite.
				if (txtRestWebsite.Text == "" || txtRestWebsite.Text == null) {
					table.RemoveView (trwebsite);
				} else {
					txtRestWebsite.Text = "";
					trwebsite.Touch += websiteBtn_Touch;
				}

				TableRow trbreakfast = FindViewById<TableRow> (Resource.Id.trbreakfast);
				TableRow troutsidedinning = FindViewById<TableRow> (Resource.Id.troutsidedinning);
				TableRow trVeg = FindViewById<TableRow> (Resource.Id.trVeg);
				TableRow trWine = FindViewById<TableRow> (Resource.Id.trWine);
				TableRow trBookEssential = FindViewById<TableRow> (Resource.Id.trbookEssential);
				TableRow trLateHrs = FindViewById<TableRow> (Resource.Id.trLateHrs);
				TableRow trSundayOpen = FindViewById<TableRow> (Resource.Id.trSundayOpen);
				TableRow trACAvaible = FindViewById<TableRow> (Resource.Id.trCloseHelpAC);
				TableRow trTheatreAva = FindViewById<TableRow> (Resource.Id.trTheatreAva);
				TableRow trPriDinAVa = FindViewById<TableRow> (Resource.Id.trPriDinAVa);
				TableRow trUnderAVa = FindViewById<TableRow> (Resource.Id.trUnderAVa);						
				TableRow trInterestView = FindViewById<TableRow> (Resource.Id.trinterestview);
                TextView txtBreakfast = FindViewById<TextView>(Resource.Id.txtbreakfast);
                TextView txtOutsideDinning = FindViewById<TextView>(Resource.Id.txtoutsidedinning);
                TextView txtVeg = FindViewById<TextView>(Resource.Id.txtVeg);
                TextView txtWine = FindViewById<TextView>(Resource.Id.txtWine);
                TextView txtBookEssential = FindViewById<TextView>(Resource.Id.txtbookEssential);
                TextView txtLateHrs = FindViewById<TextView>(Resource.Id.txtLateHrs);
                TextView txtSundayOpen = FindViewById<TextView>(Resource.Id.txtSundayOpen);
                TextView txtACAvaible = FindViewById<TextView>(Resource.Id.txtCloseHelpAC);
                TextView txtTheatreAva = FindViewById<TextView>(Resource.Id.txtTheatreAva);
                TextView txtPriDinAva = FindViewById<TextView>(Resource.Id.txtPriDinAva);
                TextView txtUnderAva = FindViewById<TextView>(Resource.Id.txtUnderAva);
                TextView txtInterestview = FindViewById<TextView>(Resource.Id.txtinterestview);
				// Each feature has a row, a text view inside it and a divider view; the blocks
				// below use the three together.
				View viewBfast = FindViewById<View> (Resource.Id.viewbreakfast);
				View viewOD = FindViewById<View> (Resource.Id.viewDinning);
				View viewVEG = FindViewById<View> (Resource.Id.viewVeg);
				View viewWine = FindViewById<View> (Resource.Id.viewWine);
				View viewBEss = FindViewById<View> (Resource.Id.viewbookEssential);
				View viewLateHrs = FindViewById<View> (Resource.Id.viewLateHrs);
				View viewSunOp = FindViewById<View> (Resource.Id.viewSundayOpen);
				View viewACOp = FindViewById<View> (Resource.Id.viewACAvaible);
				View viewTOp = FindViewById<View> (Resource.Id.viewTheatreAva);
				View viewDAva = FindViewById<View> (Resource.Id.viewPriDinAva);
				View viewUAva = FindViewById<View> (Resource.Id.viewUnderAva);
				View viewIOp = FindViewById<View> (Resource.Id.viewinterestview);

				//Breakfast
                String breakfast = tmr.breakfast;
				if (breakfast == "" || breakfast == "0") {
					table.RemoveView (trbreakfast);
					table.RemoveView (viewBfast);
				} else if (breakfast == "1") {
					table.RemoveView (txtBreakfast);
				} else {
					txtBreakfast.SetText (breakfast, TextView.BufferType.Normal);
				}

                //OutDoorDinning
                String outsidedinning = tmr.outsidedinning;
				if (outsidedinning == "" || outsidedinning == "0") {
					table.RemoveView (troutsidedinning);
					table.RemoveView (viewOD);
				} else if (outsidedinning == "1") {
					table.RemoveView (txtOutsideDinning);
				} else {
					txtOutsideDinning.SetText (outsidedinning, TextView.BufferType.Normal);
				}
				//Vegetarian
                String veg = tmr.Veg;
				if (veg == "" || veg == "0") {
					table.RemoveView (trVeg);
					table.RemoveView (viewVEG);
				} else if (veg == "1") {
					table.RemoveView (txtVeg);
				} else {
					txtVeg.SetText (veg, TextView.BufferType.Normal);
				}

				//Wine
                String wine = tmr.Wine;
				if (wine == "" || wine == "0") {
					table.RemoveView (trWine);
					table.RemoveView (viewWine);
				} else if (wine == "1") {
					table.RemoveView (txtWine);
				} else {
					txtWine.SetText (wine, TextView.BufferType.Normal);
				}

				//Book
                String book = tmr.bookessential;
				if (book == "" || book == "0") {
					table.RemoveView (trBookEssential);
					table.RemoveView (viewBEss);
				} else if (book == "1") {
					table.RemoveView (txtBookEssential);
				} else {
					txtBookEssential.SetText (book, TextView.BufferType.Normal);
				}

				//Late Hours
                String lateHrs = tmr.Latehrs;
				if (lateHrs == "" || lateHrs == "0") {
					table.RemoveView (trLateHrs);
					table.RemoveView (viewLateHrs);
				} else if (lateHrs == "1") {
					table.RemoveView (txtLateHrs);
				} else {
					txtLateHrs.SetText (lateHrs, TextView.BufferType.Normal);
				}
				//SundayOpen
                String SunOpen = tmr.SundayOpen;
				if (SunOpen == "" || SunOpen == "0") {
					table.RemoveView (trSundayOpen);
					table.RemoveView (viewSunOp);
				} else if (SunOpen == "1") {
					table.RemoveView (txtSundayOpen);
				} else {
					txtSundayOpen.SetText (SunOpen, TextView.BufferType.Normal);
				}
				//AC Available
                String ACAvailable = tmr.ACAva;
				if (ACAvailable == "" || ACAvailable == "0") {
					table.RemoveView (trACAvaible);
					table.RemoveView (viewACOp);
				} else if (ACAvailable == "1") {
					table.RemoveView (txtACAvaible);
				} else {
					txtACAvaible.SetText (ACAvailable, TextView.BufferType.Normal);
				}

				//Theatre Available
                String Theatre = tmr.TheatreAva;
				if (Theatre == "" || Theatre == "0") {
					table.RemoveView (trTheatreAva);
					table.RemoveView (viewTOp);
				} else if (Theatre == "1") {
					table.RemoveView (txtTheatreAva);
				} else {
					txtTheatreAva.SetText (Theatre, TextView.BufferType.Normal);
				}

				//PriDinAva Availabe
                String PriDinAva = tmr.PriDinAVa;
				if (PriDinAva == "" || PriDinAva == "0") {
					table.RemoveView (trPriDinAVa);
					table.RemoveView (viewDAva);
				} else if (PriDinAva == "1") {
					table.RemoveView (txtPriDinAva);
				} else {
					txtPriDinAva.SetText (PriDinAva, TextView.BufferType.Normal);
				}

				//Under Available
                String Under = tmr.UnderAVa;
				// Unlike the blocks above, "1" also removes the row and divider here, so this row
				// appears only for values other than "", "0" and "1", which are shown as text.
				if (Under == "" || Under == "0"||Under=="1") {
					table.RemoveView (trUnderAVa);
					table.RemoveView (viewUAva);
				} else {
					txtUnderAva.SetText (Under, TextView.BufferType.Normal);
				}

                //Interest Available
                String Interest = Convert.ToString(tmr.interestview);
                // Converting the field to a string accepts a bool or a string: false, "0" or ""
                // removes the row, true or "1" keeps it without text, and anything else becomes
                // the text.
                if (Interest == "False" || Interest == "0" || Interest=="") {
                    table.RemoveView(trInterestView);
                    table.RemoveView(viewIOp);
                } else if (Interest == "1" || Interest == "True") {
                    table.RemoveView(txtInterestview);
                } else {
                    txtInterestview.SetText(Interest, TextView.BufferType.Normal);
                }

				// First Populate the layout //
				// then share button actions //
				trPhone.Touch += callBtn_Touch;

                trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                dbEmail = tmr.restEmail;
                dbID = cID;
                // Only an exact empty string removes the enquiry row; a null restEmail keeps the
                // row and attaches the handler.
                if (dbEmail != "")
                {
                    trOnlineEnquiry.Touch += onlineEnquiryBtn_Touch;
                }
                else
                {
                    table.RemoveView(trOnlineEnquiry);
                }

				// chkMenu is async void and not awaited, so OnCreate carries on while the menu
				// request is in flight; the sample menu row is kept or removed only when the reply
				// arrives.
				chkMenu (table,txtRestName.Text);

				trOrderOnline = FindViewById<TableRow> (Resource.Id.trOrderOnline);
			
				// Without order-online the row leaves the table; the touch handler is attached in
				// either case.
				if (!orderOnline) {
					table.RemoveView (trOrderOnline);
				}
				trOrderOnline.Touch += orderOnlineBtn_Touch;




				// trMap distance
				TableLayout tblDistance = FindViewById<TableLayout>(Resource.Id.claTableLayout);
				TableRow trDistance = FindViewById<TableRow>(Resource.Id.trDistance);
				View btnLeft = FindViewById<Button>(Resource.Id.btnLeft);
				Button btnRight = FindViewById<Button>(Resource.Id.btnRight);
				int variableWidth;
				// Each button gets half the screen less 15 px: on a 1080 px wide screen both are
				// 525 px.
				variableWidth = (widthInPx / 2) - 15;

				// set the colours of the buttons to add a bit of shine for whoever knows..
				gradientBG gBG = new gradientBG();
				btnLeft.SetBackgroundDrawable(gBG.getGradienBGCurved("#e5e5e5", "#d4d4d4",gBG.ToPBottom,10.0f));
				btnRight.SetBackgroundDrawable(gBG.getGradienBGCurved("#e5e5e5", "#d4d4d4",gBG.ToPBottom,10.0f));

				//Set btnRight Width
				btnRight.LayoutParameters.Width = variableWidth;
				btnLeft.LayoutParameters.Width = variableWidth;


				// check for any online GPS coordinates available on the database
				// if none available, remove the view of the distance row
				calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
				if (cd.intDistance() == 1111)
				{
					tblDistance.RemoveView(trDistance);
				}
				else
				{
					TextView txtDisplayDistance = FindViewById<TextView> (Resource.Id.txtDisplayDistance);
					// The calculateDistance instance that produced this text is also captured by
					// the map button handler below.
					txtDisplayDistance.SetText (cd.strDistance(), TextView.BufferType.Normal);
				}

				// availMap chooses between a plain notice and the map screen; coordinates and name
				// go to mapView through its static fields, set before StartActivity.
				btnRight.Click += (e, o) => {
					if (!cd.availMap())
					{
						new AlertDialog.Builder(this) 
						.SetPositiveButton("OK", 
							delegate(object sender, DialogClickEventArgs args) 
							{

							} 
						)
						.SetMessage("Sorry! Map currently not available.") 
						.Show(); 

					}
					else
					{
						String cuisineName  = txtRestName.Text;
						mitaVo.mapView.nlati = tmr.locLat;
						mitaVo.mapView.nlongi = tmr.locLong;
						mitaVo.mapView.mapName  = cuisineName;

						StartActivity (typeof(mapView));
					}
				};

				// Each click inflates a fresh share layout and builds a new dialog, so the button
				// handlers below are attached once per dialog.
				btnLeft.Click += (e, o) => {
					AlertDialog.Builder shareAlert = new AlertDialog.Builder(this);
					View shareView = LayoutInflater.Inflate(Resource.Layout.dlgShare, null);
					Button btnShareFacebook = shareView.FindViewById<Button>(Resource.Id.btnShareFacebook);
					Button btnShareTwitter = shareView.FindViewById<Button>(Resource.Id.btnShareTwitter);
					Button btnShareEmail = shareView.FindViewById<Button>(Resource.Id.btnShareEmail);
					Button btnShareWhatsApp = shareView.FindViewById<Button>(Resource.Id.btnShareWhatsApp);
					// Email sharing receives the image view from this activity's layout together
					// with the raw restaurant name.
					ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.casualDiningViewimg);
					String nameCheckout = tmr.restrName;
					shareController sc = new shareController();

					// Facebook and Twitter only show a placeholder message through the
					// checkInternet instance.
					btnShareFacebook.Click += (s, a) => ci.showMsg(this, "Coming Soon");
					btnShareTwitter.Click += (s, a) => ci.showMsg(this, "Coming Soon");
					btnShareEmail.Click += (s, a) => sc.shareinEmail(this, nameCheckout, imgCheckout);
					btnShareWhatsApp.Click += (s, a) => sc.shareinWhatssApp(this, nameCheckout);

					shareAlert.SetView(shareView);
					shareAlert.Show();
				};

				// Reached only if every step above completes; the offline branch hides the spinner
				// on its own.
				_progDialog.Hide();

			}
			else
			{
				_progDialog.Hide ();
				ci.showMsgInternet (this);
			}
        }



        /// <summary>
        /// Stores one reservation record through the mobile service table, mapping each argument to
        /// the field of the same meaning. Being async void, callers cannot await it, and any
        /// failure is only written to the console.
        /// </summary>
        async void insertReservation(string restid, string restName,string restEmail,
            string cusFirstName,string cusLastName, string cusEmail,
            string cusPhone, string resDate, string resNOPL, string resTime)
        {
            T_MAS_EO_COMMON_RESERVATIONS item = new T_MAS_EO_COMMON_RESERVATIONS
            {
                restID = restid,
                restName=restName,
                restEmail=restEmail,
                cusFirstName=cusFirstName,
                cusLastName=cusLastName,
                cusEmail=cusEmail,
                cusPhone=cusPhone,
                resDate=resDate,
                resNOP=resNOPL,
                resTime=resTime
            };
            try
            {
                await splashActivity.MobileService.GetTable<T_MAS_EO_COMMON_RESERVATIONS>().InsertAsync(item);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

		/// <summary>
		/// Posts section "eocommon" and compid cID to the eosamplemenuapi custom API, copies the
		/// reply into the static sampleMenuList, then keeps the sample-menu row with a touch
		/// handler when at least one item came back, or removes it otherwise.
		/// </summary>
		private async void chkMenu(TableLayout tl,string restrName)
		{
			Dictionary<string,string> AppParameters = new Dictionary<string, string>();

			AppParameters.Add("section", "eocommon");
			AppParameters.Add("compid", cID);

			IEnumerable<t_mas_eo_common_menu_json> menuItems;
			try
			{
				menuItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_eo_common_menu_json>>("eosamplemenuapi", System.Net.Http.HttpMethod.Post, AppParameters);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
				// A failed call returns before the row is looked up, so the row keeps its layout
				// state with no handler, and sampleMenuList keeps whatever an earlier call left in
				// it.
				return;
			}
            // The static list is replaced before copying, so an empty reply leaves it empty and
            // the row is removed below.
            sampleMenuList = new List<t_mas_eo_common_menu>();
            // Items are copied by index with ElementAt; an exception while copying any item ends
            // the loop and keeps those already added, so a reply of 5 whose third item fails
            // leaves 2.
            for (int j = 0; j < menuItems.Count(); j++)
            {
                try
                {
                    t_mas_eo_common_menu sampleMenuItem = new t_mas_eo_common_menu();
                    sampleMenuItem.ID = menuItems.ElementAt(j).ID;
                    sampleMenuItem.restrID = menuItems.ElementAt(j).restrID;
                    sampleMenuItem.menuTitle = menuItems.ElementAt(j).menuTitle;
                    sampleMenuItem.menuName = menuItems.ElementAt(j).menuName;
                    sampleMenuItem.menuPrice = menuItems.ElementAt(j).menuPrice;
                    sampleMenuItem.priority = menuItems.ElementAt(j).priority;
                    sampleMenuItem.menuDesc = menuItems.ElementAt(j).menuDesc;
                    sampleMenuItem.menuSecDesc = menuItems.ElementAt(j).menuSecDesc;
                    sampleMenuItem.menuType = menuItems.ElementAt(j).menuType;
                    sampleMenuItem.menuTypePriority = menuItems.ElementAt(j).menuTypePriority;
                    sampleMenuItem.menuItemPriority = menuItems.ElementAt(j).menuItemPriority;
                    
                    sampleMenuList.Add(sampleMenuItem);
                }
                catch
                {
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

            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);
            
            if (availSampleMenu)
            {
                // Down highlights the row yellow; Up restores it and opens eoSampleMenu with the
                // restaurant id, name and type "eocommon" as extras.
                trSampleMenu.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);

						Intent sampleMenuActivity = new Intent();
						
						new loadingAsyncClass(this, "Loading..").Execute();
						sampleMenuActivity.SetClass(this, typeof(eoSampleMenu));
						sampleMenuActivity.AddFlags(ActivityFlags.NewTask);
						sampleMenuActivity.PutExtra("restrID", cID);
						sampleMenuActivity.PutExtra("restrName", restrName);
						sampleMenuActivity.PutExtra("eoType", "eocommon");
						this.StartActivity(sampleMenuActivity);
						
                    }
                };
            }
            else {
                tl.RemoveView(trSampleMenu);
            
            }
            
            
		}


        /// <summary>
        /// Loads the banner from the file server when a path is given, sized by the same density
        /// and screen test as the main image; with no path the banner and its divider view1 are
        /// shrunk to zero height rather than removed. The click handler opening the link in
        /// advtWebBrowser depends only on the link URL, not on the image.
        /// </summary>
        private void showAdBanner(String bannerPath,String bannerLinkURL)
        {
			ImageView adBannerView = FindViewById<ImageView>(Resource.Id.clrimage);
			if (!string.IsNullOrEmpty(bannerPath))
			{
                adBannerView.SetUrlDrawable(splashActivity.fileServerURL + bannerPath);
				
				// These locals shadow the widthInPx and displayDensity fields; the fields are not
				// changed here.
				DisplayMetrics displayMetrics = this.Resources.DisplayMetrics;
				int widthInPx = displayMetrics.WidthPixels;
				int heightInPx = displayMetrics.HeightPixels;
				float displayDensity = this.Resources.DisplayMetrics.Density;
				if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950) {
					adBannerView.LayoutParameters.Height=400;
					adBannerView.SetScaleType (ImageView.ScaleType.CenterCrop);
				} else {
					adBannerView.SetMaxHeight (200);
					adBannerView.SetScaleType (ImageView.ScaleType.CenterCrop);
				}
			}
			else
			{
                adBannerView.LayoutParameters.Height = 0;
				View viewTble = FindViewById<View> (Resource.Id.view1);
                viewTble.LayoutParameters.Height = 0;
			}

			if (!string.IsNullOrEmpty(bannerLinkURL))
			{
				// add handler here
                adBannerView.Click+= (e, o) =>
				{
					Intent adBrowser = new Intent();
					adBrowser.SetClass(this, typeof(advtWebBrowser));
					adBrowser.AddFlags(ActivityFlags.NewTask);
					adBrowser.PutExtra("url", bannerLinkURL);
					this.StartActivity(adBrowser);

				};
			}
		}

        
		/// <summary>
		/// Green while pressed; on release the colour returns to callBackColor and a tel: URI built
		/// from tmr.Tel_no is opened with ActionView, which shows the dialer rather than placing
		/// the call.
		/// </summary>
		private void callBtn_Touch(object sender, View.TouchEventArgs e)
		{
			if (e.Event.Action == MotionEventActions.Down)
			{
				trPhone.SetBackgroundColor (Android.Graphics.Color.Green);
			}
			else if (e.Event.Action == MotionEventActions.Up)
			{

				trPhone.SetBackgroundColor(Constants.callBackColor);
				Android.Net.Uri uri = Android.Net.Uri.Parse ("tel:"+tmr.Tel_no);
				Intent intent = new Intent(Intent.ActionView, uri);
				StartActivity (intent);
			}
		}

        /// <summary>
        /// On release builds the reservation form: party-size and time spinners, a date picker set
        /// to today, and a RESERVE NOW handler that checks the inputs, sends the mail through
        /// emailAsyncClass and records the lead via insertReservation.
        /// </summary>
        private void onlineEnquiryBtn_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
            }
            else if (e.Event.Action == MotionEventActions.Up)
            {
                trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);

                //Create a new alert dialog form to take user details
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                View view = LayoutInflater.Inflate(Resource.Layout.dlgRestReservation, null);

                LinearLayout layout = view.FindViewById<LinearLayout>(Resource.Id.dlgreslayout);
                // Integer division runs first: a 1080 px screen gives 1080/100 = 10, times 80 =
                // 800, plus 0.5 cast back to 800, so the form is 800 px wide.
                layout.LayoutParameters.Width = (int)(((widthInPx/100)*80) + 0.5f);

                EditText txtFirstName = view.FindViewById<EditText>(Resource.Id.txtRestFirstName);
                EditText txtLastName = view.FindViewById<EditText>(Resource.Id.txtRestLastName);
                EditText txtPhone = view.FindViewById<EditText>(Resource.Id.txtRestPhone);
                EditText txtEmail = view.FindViewById<EditText>(Resource.Id.txtRestEmail);
                DatePicker dpReserve = view.FindViewById<DatePicker>(Resource.Id.dprestresDate);
                Spinner ddlNOP = view.FindViewById<Spinner>(Resource.Id.ddlrestresNOP);
                Spinner ddlTime = view.FindViewById<Spinner>(Resource.Id.ddlrestresTime);
				EditText txtcomments = view.FindViewById<EditText>(Resource.Id.txtrestresComments);
                string[] arrayNOP = { "1", "2", "3","4","5","6","7","8","9","10"};
                ArrayAdapter<String> adapterNOP = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, arrayNOP);
                ddlNOP.Adapter = adapterNOP;
                ddlNOP.Prompt = "No of People";
                // Index 1 pre-selects "2" people.
                ddlNOP.SetSelection(1);
                
                string[] arraytime = { "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM","12:00 PM","12:30 PM","01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM","04:00 PM","04:30 PM","05:00 PM",
                                       "05:30 PM","06:00 PM","06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM", "09:30 PM", "10:00 PM", "10:30 PM", "11:00 PM"};
                ArrayAdapter<String> adapterTime = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, arraytime);
                ddlTime.Adapter = adapterTime;
                ddlTime.Prompt = "Time";

                int day = DateTime.Now.Day;
                // DatePicker months are zero-based, so the month is lowered by one here and raised
                // by one again when resDate is built.
                int month = DateTime.Now.Month - 1;
                int year = DateTime.Now.Year;
                dpReserve.Init(year, month, day, null);


                // Declared outside the button lambda and captured by it; each new form starts them
                // at false.
                bool validFirstName = false;
                bool validLastName = false;
                bool validPhone = false;
                bool validEmail = false;

    
                alert.SetPositiveButton("RESERVE NOW", (senderAlert, args) =>
                {

                    // Day, month and year are joined without padding, so the fifth day of the
                    // third month gives "5/3/" followed by the year.
                    String resDate = (Convert.ToString(dpReserve.DayOfMonth) + "/" + Convert.ToString(dpReserve.Month + 1) + "/" + Convert.ToString(dpReserve.Year));
                    
                    // Typed text and the restaurant name are HTML-encoded before entering the mail
                    // body; date, time and party size come from the picker and fixed spinner lists
                    // and are inserted as they are.
                    String eMailMessage = "<table cellpadding='0' cellspacing='5' border='0'>" +
                        "<tr><td colspan='2' align='left'></td></tr>" +
                        "<tr><td colspan='2' align='left'>To "+TextUtils.HtmlEncode(txtRestName.Text ?? "")+",<br/><br/></td></tr>" +
                        "<tr><td colspan='2' align='left'>I will appreciate if you could reserve a table for me as per my details below.</td></tr>" +
                        "<tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>"+TextUtils.HtmlEncode(txtFirstName.Text ?? "")+"</td></tr>" +
                        "<tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>"+TextUtils.HtmlEncode(txtLastName.Text ?? "")+"</td></tr>" +
                        "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtEmail.Text ?? "") + "</td></tr>" +
                        "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtPhone.Text ?? "") + "</td></tr>" +
                        "<tr><td align='left' style='font-weight:bold;'>Date:&nbsp;</td><td align='left'>" + resDate + "</td></tr>" +
                        "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>" +
                        "<tr><td align='left' style='font-weight:bold;'>No. of People:&nbsp;</td><td align='left'>" + ddlNOP.SelectedItem.ToString() + "</td></tr>" +
                        "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtcomments.Text ?? "") + "</td></tr>" +
                        "</table>";
                    // Collects one line per failed check so every problem is reported in a single
                    // notice.
                    String strResponse="";
                    if (txtFirstName.Text.Length > 0 )
                    {
                        validFirstName = true;
                    }
                    else
                    {
                        strResponse += "First Name is required\r\n";
                    }

                    if (txtLastName.Text.Length > 0)
                    {
                        validLastName = true;
                    }
                    else
                    {
                        strResponse += "Last Name is required\r\n";
                    }

                    if (txtPhone.Text.Length > 0)
                    {
                        validPhone = true;
                    }
                    else
                    {
                        strResponse += "Phone is required\r\n";
                    }

                    if (txtEmail.Text.Length > 0)
                    {
                        // Needs a local part of word characters, dots or hyphens, an @, one domain
                        // label and at least one dot suffix of two or more word characters; a
                        // domain with no dot fails.
                        string strRegex = @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$";
                        System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(strRegex); 
                        if (re.Match(txtEmail.Text).Success)
                        {
                            validEmail = true;
                        }
                        else
                        {
                            validEmail = false;
                            strResponse += "Invalid Email Address\r\n";
                        }
                    }
                    else
                    {
                        strResponse += "Email is required\r\n";
                    }

                    // Mail, stored reservation and closing the form happen only when all four
                    // checks pass.
                    if (validFirstName & validLastName & validPhone & validEmail)
                    {

                        new emailAsyncClass(this, dbEmail, "Reservation from " + txtFirstName.Text + " " + txtLastName.Text,
                            eMailMessage, "Sent!", "Sending..", txtEmail.Text, "Your Reservation", txtFirstName.Text, txtRestName.Text, "", "");

						// lead generation
						insertReservation (dbID,txtRestName.Text,dbEmail,txtFirstName.Text,txtLastName.Text,txtEmail.Text,
							txtPhone.Text,resDate,ddlNOP.SelectedItem.ToString(),ddlTime.SelectedItem.ToString());

                        dialog.Cancel();
                    }
                    else
                    {
                        // AlertDialog buttons dismiss the form when pressed, so it is shown again
                        // here and from the OK of the error notice, keeping the typed values for
                        // correction.
                        new AlertDialog.Builder(this)
                        .SetPositiveButton("OK",
                            delegate(object s, DialogClickEventArgs sargs)
                            {
                                dialog.Show();

                            }
                        )
                        .SetMessage(strResponse+"\r\nUnable to send.")
                        .Show();
                        dialog.Show();
                    }
                   

                });
                // Cancel only closes the form; nothing is sent or stored.
                alert.SetNegativeButton("CANCEL", delegate {
                });
                alert.SetTitle("RESERVE");
                
                alert.SetView(view);

                dialog = alert.Create();
                dialog.Show();
            }
        }


		/// <summary>
		/// On release starts generalOrderOnline with restrID and restrType set through its static
		/// fields. When the static flags show online ordering limited to residents, a Yes/No prompt
		/// naming restReservedName comes first; the highlight is cleared only on Yes, so No leaves
		/// the row yellow.
		/// </summary>
		private void orderOnlineBtn_Touch(object sender, View.TouchEventArgs e)
        {
			if (e.Event.Action == MotionEventActions.Down)
			{
				trOrderOnline.SetBackgroundColor (Android.Graphics.Color.Yellow);
			}
			else if (e.Event.Action == MotionEventActions.Up)
			{

                if (generalOrderOnline.isOrderOnline && generalOrderOnline.isRestReserved)
                {

                    new AlertDialog.Builder(this)
                        .SetPositiveButton("Yes",(EventHandler<DialogClickEventArgs>)delegate
                            {
                                trOrderOnline.SetBackgroundColor(Android.Graphics.Color.Transparent);
                                generalOrderOnline.restrID = cID;
                                generalOrderOnline.restrType = "eocommon";
                                this.StartActivity(typeof(generalOrderOnline));
                            }
                        )
                        .SetNegativeButton("No", delegate
                            {

                            }
                        )
                        .SetMessage("In order to order online from this restaurant, you need to be a resident of "+ generalOrderOnline.restReservedName + ". Would you like to continue?")
                        .Show();
         
                }
                else
                {

                    trOrderOnline.SetBackgroundColor(Android.Graphics.Color.Transparent);
                    generalOrderOnline.restrID = cID;
                    generalOrderOnline.restrType = "eocommon";
                    this.StartActivity(typeof(generalOrderOnline));
                }
			}
		}


		/// <summary>
		/// Green while pressed; on release opens tmr.restwebsite in advtWebBrowser with NewTask, in
		/// the same way as the banner link.
		/// </summary>
		private void websiteBtn_Touch(object sender, View.TouchEventArgs e)
		{
			if (e.Event.Action == MotionEventActions.Down)
			{
				trwebsite.SetBackgroundColor (Android.Graphics.Color.Green);
			}
			else if (e.Event.Action == MotionEventActions.Up)
			{
				trwebsite.SetBackgroundColor (Android.Graphics.Color.Transparent);
				Intent adBrowser = new Intent();
				adBrowser.SetClass(this, typeof(advtWebBrowser));
				adBrowser.AddFlags(ActivityFlags.NewTask);
				adBrowser.PutExtra("url", tmr.restwebsite);
				this.StartActivity(adBrowser);
			}
		}

		/// <summary>
		/// Each lifecycle override calls the base method first and then a new resumeService with
		/// the matching step; no resumeService instance is kept between calls.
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
        public override void OnBackPressed()
		{
			base.OnBackPressed();
			// Runs after base.OnBackPressed has already started finishing the activity.
			new resumeService(this).onBack();
		}
        protected override void OnStop()
        {
            base.OnStop();
            new resumeService(this).onStop();
        }
    }
}
