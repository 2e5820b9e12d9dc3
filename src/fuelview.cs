/*
 * Shows the detail screen for one fuel or ATM service record, picked from
 * fuelstations._generalazureList by the content ID and content type passed in the intent extras.
 * When the connectivity check passes, OnCreate fills the text and image views and the ad banner,
 * and wires touch handlers on the website, call, menu and enquiry table rows; a row whose data is
 * empty is removed from the table. chkMenu runs without being awaited: it calls the
 * generalservicesapi endpoint, fills the static sampleMenuList, and then keeps or removes the menu
 * row. The enquiry dialog validates its form, sends an email through emailAsyncClass and stores a
 * reservation row through insertReservation. Back navigation resets fuelstations' static filters
 * and starts that list activity again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Widget;
using Android.Views;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
using System.IO;
using Android.Graphics;
using Android.Views.Animations;
using Android.Content;
using System.Text.RegularExpressions;
using UrlImageViewHelper;

namespace mitaVo
{
	[Activity (Label = "Fuel & ATM Services", ScreenOrientation = ScreenOrientation.Portrait)]
	public class fuelview : Activity
	{
		/// <summary>
		/// Shown at the start of OnCreate and hidden at the end of both the online and the offline
		/// branch.
		/// </summary>
		private ProgressDialog _progDialog;
		/// <summary>
		/// Records that match the incoming ID and type; OnCreate only ever reads element 0.
		/// </summary>
		private List<t_mas_common_Fuel> generalViewList;
		/// <summary>
		/// Static, so its contents outlive this activity; each chkMenu call replaces it with a new
		/// list before filling it.
		/// </summary>
		public static List<t_mas_common_Fuel_menu> sampleMenuList;
		/// <summary>
		/// Holds the enquiry dialog so the SUBMIT handler can cancel it after sending or show it
		/// again after a validation error.
		/// </summary>
		public AlertDialog dialog;
		/// <summary>
		/// Both come from the intent extras and feed the record filter, the API parameters, the
		/// reservation row and the back navigation.
		/// </summary>
		private string cID, contype;
		/// <summary>
		/// Set by chkMenu once the API reply has been copied; true only when at least one menu item
		/// was copied.
		/// </summary>
		private bool availSampleMenu;

		/// <summary>
		/// Decides only whether the call row stays; the dial intent reads tmr.contentTelNo again
		/// when the row is tapped.
		/// </summary>
		private string phoneNo;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Initializes the Azure Mobile Services platform layer before any MobileService call,
			// including the ones chkMenu and insertReservation make later.
			CurrentPlatform.Init ();
			new actionBarHandler (this);
			// Create your application here
			SetContentView (Resource.Layout.Restrviewdetail);	

			//To Check whether internet connection available or not.
			cID = Intent.GetStringExtra ("contentID");
			// A missing extra leaves this null, and the filter below calls ToString on it.
			contype=Intent.GetStringExtra ("contype");
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			// Runs before the connectivity check, so the resume bookkeeping happens even when the
			// screen ends up showing the no-internet message.
			new resumeService(this).onCreate();
			
			checkInternet ci = new checkInternet ();
			if (ci.isInetPerfect (this, "connectivity")) {
				// Filters the list kept by the fuelstations screen; contentID is compared as a
				// string, and the record must be verified, a mobile client and of the requested
				// content type.
				generalViewList = (from x in fuelstations._generalazureList
				                   where x.contentID.ToString () == cID && x.IsVerified && x.IsMobClient && x.contentType == contype.ToString ()
				                   select x).ToList ();
				
				// txtNoEoRes receives the cleaned name, and the map button and the enquiry email
				// read it back later.
				TextView txtRestName = FindViewById<TextView> (Resource.Id.txtNoEoRes);
				TextView txtOpenStatus = FindViewById<TextView> (Resource.Id.txtOpenStatus);
				TextView txtOpenTime = FindViewById<TextView> (Resource.Id.txtOpenTime);
				TextView txtOfferPromotion = FindViewById<TextView> (Resource.Id.txtOfferPromotion);
				// A different view from txtRestName; the name is appended to whatever text its
				// layout already holds.
				TextView txtRestNAme = FindViewById<TextView> (Resource.Id.txtRestName);
				TextView txtCuisine = FindViewById<TextView> (Resource.Id.txtCuisine);
				TextView txtPhoneNo = FindViewById<TextView> (Resource.Id.txtPhoneNo);
				TextView txtRestWebsite = FindViewById<TextView> (Resource.Id.txtRestWebsite);

							
				
				// Index 0 is read without a count check, so at least one record must match the
				// filter.
				t_mas_common_Fuel tmr = generalViewList [0];
				
				adBannerHandler ca = new adBannerHandler();
				txtRestName.Text = ca.stripADTxt (tmr.contentName);
				// With a layout text of "Name:" and a name "Station A", this yields "Name: Station
				// A".
				txtRestNAme.Text = txtRestNAme.Text +" "+ txtRestName.Text;
				txtRestNAme.SetTextColor(Constants.telNoBackColor);
				txtPhoneNo.SetTextColor(Constants.telNoBackColor);
				txtCuisine.Text = ca.stripTags (tmr.contentArea);
				txtRestWebsite.Text = tmr.contentWeb;
				txtOpenStatus.Text = ca.stripTags (tmr.contentLocation);
							
				string openHours = "";
				// The opening hours pass through castconvert and then stripTags before they are
				// displayed.
				openHours = ca.castconvert(tmr.contentHours);
				openHours = ca.stripTags (openHours);
				txtOpenTime.Text = openHours;
				txtOfferPromotion.Text = ca.stripTags (tmr.contentDescription);

				string imgPath = System.IO.Path.GetFileName (tmr.contentImageURL);
				string imgPathURL = "/images/AppFuel/" + imgPath;
				ImageView imgRests = FindViewById<ImageView> (Resource.Id.imgRests);
				// When only the folder path remains there is no file name, so a default detail
				// icon is loaded from the same file server instead.
				if (imgPathURL != "/images/AppFuel/") {
					imgRests.SetUrlDrawable (splashActivity.fileServerURL + imgPathURL);
				} else if (imgPathURL == "/images/AppFuel/") {
					imgRests.SetUrlDrawable (splashActivity.fileServerURL + "/images/appdetailviewicon.png");
				}
						
				DisplayMetrics displaymetrics = Resources.DisplayMetrics;
				int widthInPx = displaymetrics.WidthPixels;
				int intHeight = displaymetrics.HeightPixels;
				float displayDensity = Resources.DisplayMetrics.Density;
				
				//get the screen height and width
				//simple adjustment to the layout used here

				if (displayDensity < 1.5) {
					// Only low-density screens of at least 700x950 pixels, e.g. 800x1280 at
					// density 1.0, get a fixed 400-pixel image and the phone number in
					// txtRestNAme, replacing the name set above. A 1080x1920 screen at density 3.0
					// takes the 200-pixel branch.
					if(widthInPx >= 700 && intHeight >= 950){
						imgRests.LayoutParameters.Height=400;
						imgRests.SetScaleType (ImageView.ScaleType.CenterCrop);
						txtRestNAme.Text = ca.stripTags(tmr.contentTelNo);
					}else{
						imgRests.SetMaxHeight (200);
						imgRests.SetScaleType (ImageView.ScaleType.CenterCrop);
					}
				
				} else {
					imgRests.SetMaxHeight (200);
					imgRests.SetScaleType (ImageView.ScaleType.CenterCrop);
				}
				
				//Call the AD Banner 
				showAdBanner (tmr.bannerimage, tmr.bannerlinkURL);
						
						
				TableLayout tl = FindViewById<TableLayout> (Resource.Id.tableLayout2);
						
				//Call Restaurant websiteRow
				TableRow trwebsite = FindViewById<TableRow> (Resource.Id.trwebsite);
				// An empty website removes the row from the table so no blank entry is shown.
				if (txtRestWebsite.Text == "" || txtRestWebsite.Text == null) {
					tl.RemoveView (trwebsite);
				} else {
					// The URL is cleared from the view after the check, so the row shows only its
					// label and opens the stored tmr.contentWeb when tapped.
					txtRestWebsite.Text = "";
					trwebsite.Touch += (object sender, View.TouchEventArgs e) => {
						// Down only highlights the row; the browser starts on Up, so a touch that
						// never lifts opens nothing.
						if (e.Event.Action == MotionEventActions.Down) {
							trwebsite.SetBackgroundColor (Android.Graphics.Color.Green);
						}		
						if (e.Event.Action == MotionEventActions.Up) {
							trwebsite.SetBackgroundColor (Android.Graphics.Color.Transparent);
														
							Intent intent = new Intent ();
							intent.SetClass (this, typeof(advtWebBrowser));
							intent.AddFlags (ActivityFlags.NewTask);
							intent.PutExtra ("url", tmr.contentWeb);
							StartActivity (intent);
						}
					};						
				}
						
				//Restaurant Phone Call
				TableRow trPhone = FindViewById<TableRow> (Resource.Id.trPhone);
				phoneNo = tmr.contentTelNo;
				// Only an exact empty string removes the row.
				if(phoneNo == ""){
					tl.RemoveView(trPhone);
				}else{
					trPhone.SetBackgroundColor (Constants.callBackColor);
					trPhone.Touch += (object sender, View.TouchEventArgs e) => {
										
						if (e.Event.Action == MotionEventActions.Down) {
							trPhone.SetBackgroundColor (Android.Graphics.Color.Green);
						}		
						if (e.Event.Action == MotionEventActions.Up) {
							trPhone.SetBackgroundColor (Constants.callBackColor);
							// A tel: URI with ActionView opens the dialer with the number filled
							// in rather than placing the call.
							Android.Net.Uri uri = Android.Net.Uri.Parse ("tel:" + tmr.contentTelNo);
							Intent intent = new Intent (Intent.ActionView, uri);
							StartActivity (intent);
						}
					};	
				}
				
				//Restaurant Offer 'Sample Menu'
				TableRow trSampleMenu = FindViewById<TableRow> (Resource.Id.trMenu);
				// Not awaited, so OnCreate carries on while the API call runs; the menu row stays
				// visible with no handler until chkMenu removes it or wires it.
				chkMenu (tl, txtRestName.Text);
						
				//Online Enquiry
				TableRow trOnlineEnquiry = FindViewById<TableRow> (Resource.Id.trOnlineEnquiry);
				string dbEmail = tmr.contentEmail;
				string restrID = Convert.ToString(tmr.contentID);
				
				// The enquiry row is wired only when the record has an email to send to; otherwise
				// it is removed.
				if (dbEmail != "") {
					trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) => {
										
						if (e.Event.Action == MotionEventActions.Down) {
							trOnlineEnquiry.SetBackgroundColor (Android.Graphics.Color.Yellow);
						}		
						if (e.Event.Action == MotionEventActions.Up) {
							trOnlineEnquiry.SetBackgroundColor (Android.Graphics.Color.Transparent);
							
							// A new builder, layout and set of spinners is created on every tap,
							// so each enquiry starts with an empty form.
							AlertDialog.Builder builder = new AlertDialog.Builder (this); 
							View viewContent = LayoutInflater.Inflate (Resource.Layout.RestrOnlineRsv, null);

							LinearLayout ll = viewContent.FindViewById<LinearLayout> (Resource.Id.llViewMenu);
							// Integer division happens first, so the width steps in whole percent:
							// 720 px gives 720/100 = 7, times 80 = 560, plus 0.5 truncates back to
							// 560.
							ll.LayoutParameters.Width = (int)((widthInPx / 100) * 80 + 0.5f);

							EditText txtFirstName = viewContent.FindViewById<EditText> (Resource.Id.txtFirstName);
							EditText txtPhone = viewContent.FindViewById<EditText> (Resource.Id.txtPhone);
							EditText txtEmail = viewContent.FindViewById<EditText> (Resource.Id.txtEmail);
							Spinner ddlday = viewContent.FindViewById<Spinner>(Resource.Id.ddlday);
							EditText txtcomments = viewContent.FindViewById<EditText> (Resource.Id.txtcomments);
							Spinner ddlTime = viewContent.FindViewById<Spinner> (Resource.Id.ddlTime);
							//----------dropdown(Spinners) list inputs----------: Days & Time
							
							//Open Hour Time Fill
							string[] restrEvtTime = {"08:00 AM",
													"08:30 AM",
							
													"09:00 AM",
													"09:30 AM",
													
													"10:00 AM",
													"10:30 AM",
													
													"11:00 AM",
													"11:30 AM",
													
													"12:00 PM",
													"12:30 PM",
													
													"01:00 PM",
													"01:30PM",
													
													"02:00 PM",
													"02:30 PM",
													
													"03:00 PM",
													"03:30 PM",
													
													"04:00 PM",
													"04:30 PM",
													
													"05:00 PM",
													"05:30 PM",
													
													"06:00 PM",
													"06:30 PM",
													
													"07:00 PM",
													"07:30 PM",
													
													"08:00 PM",
													"08:30 PM",
													
													"09:00 PM"
														};
							// The spinner shows the fixed half-hour slots from 08:00 AM to 09:00
							// PM, and the selected text goes straight into the email and the
							// reservation row.
							ArrayAdapter<string> adapterTime = new ArrayAdapter<string> (this, 
			                                                                              Android.Resource.Layout.SimpleSpinnerItem, restrEvtTime);
							ddlTime.Adapter = adapterTime;
							ddlTime.Prompt = "Time";
		
							//Open Hour Day Fill --------------------------
							string[] restrEvtday = {"Sunday",
													"Monday",
													"Tuesday",
													"Wednesday",
													"Thursday",
													"Friday",
													"Saturday"};

							ArrayAdapter<string> adapterDay = new ArrayAdapter<string> (this, 
			                                                                            Android.Resource.Layout.SimpleSpinnerItem, restrEvtday);
							ddlday.Adapter = adapterDay;
							ddlday.Prompt = "Day";
										
							// Declared outside the SUBMIT lambda, so they keep their values across
							// repeated presses on the same dialog.
							bool validFirstName = false;
							bool validPhone = false;
							bool validEmail = false;
							
							builder.SetPositiveButton ("SUBMIT", (d, a) => {
															
								// The free-text fields are HTML-encoded before being put into the
								// table; the day and time come from the fixed spinner arrays and
								// are inserted as they are.
								string emailMessage = "<table cellpadding='0' cellspacing='5' border='0'>" +
									"<tr><td colspan='2' align='left'>" +
								                                                                                    "</td></tr>" +
								                                                                                    "<tr><td colspan='2' align='left'>Enquiry through dalteren.com.</td></tr>" +
								                                                                                    "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode (txtFirstName.Text) + "</td></tr>" +
								                                                                                    "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode (txtEmail.Text) + "</td></tr>" +
								                                                                                    "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode (txtPhone.Text) + "</td></tr>" +
								                                                                                    "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString () + "</td></tr>" +
								                                                                                    "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem.ToString () + "</td></tr>" +
								                                                                                    "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode (txtcomments.Text) + "</td></tr>" +
								"</table>";
								
								string strErrorMsg = "";
								if (txtFirstName.Text.Length != 0) {
									validFirstName = true;
								} else {
									strErrorMsg += "Name is required\r\n";
								}
								
								if (txtPhone.Text.Length != 0) {
									validPhone = true;
								} else {
									strErrorMsg += "Phone is required\r\n";
								}
								
								if (txtEmail.Text.Length != 0) {
									Regex em = new Regex (@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
									if (!em.Match (txtEmail.Text).Success) {
										validEmail = false;
										strErrorMsg += "Invalid Email Address\r\n";
									} else {
										validEmail = true;
									}
								} else {
									strErrorMsg += "Email is required\r\n";
								}

								// Sending and storing happen only when all three checks pass; the
								// reservation uses "General Services" as its type and contype as
								// its heading.
								if (validFirstName && validPhone && validEmail) {
									emailAsyncClass emailing = new emailAsyncClass (this, dbEmail, 
																	"Enquiry from " + txtFirstName.Text,
								                                    emailMessage, 
								                                    "Sent!",
								                                    "Sending..", 
								                                    txtEmail.Text, 
								                                    "Your Enquiry",
								                                    txtFirstName.Text, 
								                                    txtRestName.Text,
													"", "");
									
									// Not awaited, so the dialog is cancelled right away and a
									// failed insert is only written to the console.
									insertReservation ("General Services", contype, cID, txtRestName.Text, dbEmail, 
									           txtFirstName.Text, txtEmail.Text, txtPhone.Text,
									           ddlday.SelectedItem.ToString (),
									           ddlTime.SelectedItem.ToString ());
									
									// Reads the dialog field, which was assigned when the dialog
									// was created, before any button press.
									dialog.Cancel ();
									
								} else {
									// Pressing an AlertDialog button dismisses the dialog, so it
									// is shown again here, and again from the error box's OK,
									// keeping what the user typed.
									new AlertDialog.Builder (this).
										SetPositiveButton ("OK", (o, s) => { dialog.Show(); }).
										SetMessage (strErrorMsg + "\r\nUnable to send.").Show ();
									dialog.Show ();
								}

							});
									
							builder.SetNegativeButton ("CANCEL", (d, a) => {});
							builder.SetTitle ("ONLINE ENQUIRY");
							builder.SetView (viewContent);
							// The field is assigned before Show so the SUBMIT handler can reach
							// this dialog instance.
							dialog = builder.Create ();
							dialog.Show ();
						}
					};
				}else{
					tl.RemoveView(trOnlineEnquiry);
				}

				//Restaurant Location Mapview
				TableLayout tl2 = FindViewById<TableLayout> (Resource.Id.tableLayout2);	
				TableRow trDistance = FindViewById<TableRow> (Resource.Id.trDistance);
				Button btnViewMap = FindViewById<Button> (Resource.Id.btnViewMap);
				Button btnShare = FindViewById<Button> (Resource.Id.btnShare);
				
				//set button width and color
				int widthInButton = ((widthInPx / 2) - 15);
				gradientBG gBC = new gradientBG ();
				
				btnViewMap.SetBackgroundDrawable (gBC.getGradienBGCurved ("#e5e5e5", "#d4d4d4", gBC.ToPBottom, 10));
				btnShare.SetBackgroundDrawable (gBC.getGradienBGCurved ("#e5e5e5", "#d4d4d4", gBC.ToPBottom, 10));
				
				btnShare.LayoutParameters.Width = widthInButton;
				btnViewMap.LayoutParameters.Width = widthInButton;
				
				calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);
				// When intDistance returns 1111 the distance row is removed; any other value shows
				// strDistance as the caption.
				if(cd.intDistance () == 1111){
					tl2.RemoveView(trDistance);
				}else{
					TextView txtCaption = FindViewById<TextView> (Resource.Id.txtCaption);
					txtCaption.SetText (cd.strDistance (),TextView.BufferType.Normal);
				}
				//MAP
				btnViewMap.Click += (object sender, System.EventArgs e2) => {
					// The map screen reads its coordinates and title from static mapView fields,
					// so they are set before StartActivity.
					if (cd.availMap ()) {
										
						// Registers this activity as the screen resumeService goes back to.
						resumeService.backClass = this;
						string restrName = this.FindViewById<TextView>(Resource.Id.txtNoEoRes).Text;
						mapView.nlati = tmr.locLat;
						mapView.nlongi = tmr.locLong;
						mapView.mapName = restrName;
						StartActivity (typeof(mapView));
					} else {
						new AlertDialog.Builder (this).
							SetPositiveButton ("OK", (o, s) => {}).
							SetMessage ("Sorry! Map currently not available.").Show ();
					}
										
				}; 
				
				//Share Functionality
				btnShare.Click += (object sender, System.EventArgs e2) => {
					// A new share dialog is built on every click, with fresh button handlers each
					// time.
					LayoutInflater layoutInflater;
					layoutInflater = LayoutInflater.From (this);
					View view = layoutInflater.Inflate (Resource.Layout.ShareContent, null);
					AlertDialog.Builder builder = new AlertDialog.Builder (this);
					
					LinearLayout llShare = view.FindViewById<LinearLayout> (Resource.Id.llShare);
					
					Button btnFb = view.FindViewById<Button> (Resource.Id.btnFacebook);
					Button btnTweet = view.FindViewById<Button> (Resource.Id.btnTweeter);
					Button btnEmail = view.FindViewById<Button> (Resource.Id.btnEmail);
					Button btnWhatsApp = view.FindViewById<Button> (Resource.Id.btnWhatsApp);
					
					ImageView imgCheckout = FindViewById<ImageView> (Resource.Id.imgRests);
					// The share uses the raw content name, not the cleaned text shown on screen.
					string nameCheckout = tmr.contentName;
					shareController sc = new shareController ();

					btnFb.Click += (object e, EventArgs o) => {
						// Facebook and Twitter only show a placeholder message.
						ci.showMsg (this, "Coming Soon");
					};

					btnTweet.Click += (object e, EventArgs o) => {
						ci.showMsg (this, "Coming Soon");
					};
										
					btnEmail.Click += (object e, EventArgs o) => {
						// The email share gets the detail image view itself, along with the name.
						sc.shareinEmail (this, nameCheckout, imgCheckout);
					};
										
					btnWhatsApp.Click += (object e, EventArgs o) => {
						sc.shareinWhatssApp (this, nameCheckout);
					};
					
					builder.SetView (view);
					builder.Show ();
										
				};
				
				// Hidden once the layout is wired; chkMenu may still be waiting for its API reply
				// at this point.
				_progDialog.Hide ();
						
			} else {
				// Without a connection no view is filled and only the no-internet message is
				// shown.
				_progDialog.Hide ();
				ci.showMsgInternet (this);
			}
		}
			
		//  ########################################
		//  #############Insert Restaurant Reservation SP
		async void insertReservation(string pptyType,
		                             string ContentHead,
		                             string restid,
		                             string restName,
		                             string restEmail,
		                             string cusFirstName,
		                             string cusEmail,
		                             string cusPhone,
		                             string resDate,
		                             string resTime
		                             ){
			
			// Copies the parameters one to one into a General_RESERVATION row; the enquiry passes
			// contype as ContentHead and cID as ContentID.
			GeneralReservation.General_RESERVATION resv = new GeneralReservation.General_RESERVATION{
				pptyType = pptyType,
				ContentHead=ContentHead,
				ContentID = restid,
				ContentName=restName,
				ContentEmail=restEmail,
				cusFirstName = cusFirstName,
				cusEmail = cusEmail,
				cusPhone = cusPhone,
				resDate = resDate,
				resTime = resTime
			};
			try {
				// async void, so the caller cannot await it; any failure of the insert is caught
				// and only logged.
				await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(resv);
			} catch (Exception ex) {
				Console.WriteLine(ex.ToString());
			}
		}
		
		
		
		
		/// <summary>
		/// Decides whether the menu row stays by asking the generalservicesapi endpoint for
		/// quicklinks items for this ID and content type.
		/// </summary>
		async void chkMenu(TableLayout tl,string restrName){

			//v1
			Dictionary<string,string> featureParams = new Dictionary<string, string>();
			featureParams.Add("section","quicklinks"); 
			featureParams.Add("contentid",cID);
			// Single quotes are doubled before the type is sent, e.g. "ATM's" becomes "ATM''s".
			featureParams.Add("contype",contype.Replace("'","''"));
			
			//v2
			IEnumerable<T_MAS_FURNITURES_MENU_JSON> output;
			try {
				output = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi", 
				                                                                                                         System.Net.Http.HttpMethod.Post, 
				                                                                                                         featureParams);
			} catch (Exception ex) {
				Console.WriteLine(ex.ToString());
				// On an API failure the method returns before touching the table, so the menu row
				// stays visible with no touch handler.
				return;
			}
			
			// Replaced before the loop, so readers of the static list never see items from an
			// earlier record.
			sampleMenuList = new List<t_mas_common_Fuel_menu>(); 
			// ElementAt and Count walk the sequence by index; each item's fields are copied, with
			// restrID becoming contentid and the menu fields becoming service fields.
			for (int i = 0; i < output.Count(); i++) {
				//Get Menu ItemS
				try {
					t_mas_common_Fuel_menu psm = new t_mas_common_Fuel_menu();
					
					psm.ID = output.ElementAt(i).ID;
					psm.contentid = output.ElementAt(i).restrID;
					psm.contentType = output.ElementAt(i).contype;
					psm.serviceTitle = output.ElementAt(i).menuTitle;
					psm.serviceName = output.ElementAt(i).menuName;
					psm.servicePrice = output.ElementAt(i).menuPrice;
					psm.priority = output.ElementAt(i).priority;
					psm.serviceDesc = output.ElementAt(i).menuDesc;
					psm.serviceSecDesc = output.ElementAt(i).menuSecDesc;
					psm.serviceType = output.ElementAt(i).menuType;
					psm.serviceTypePriority = output.ElementAt(i).menuTypePriority;
					psm.serviceitempriority = output.ElementAt (i).menuItemPriority;
				
					sampleMenuList.Add (psm);
				
					
				} catch {
					// A failing item stops the copy, so only the items before it end up in the
					// list.
					break;
				}
			}
			
			
			if (sampleMenuList.Count > 0) { 
				availSampleMenu = true;
			} else {
				availSampleMenu = false;
			}

			TableRow trSampleMenu = FindViewById<TableRow> (Resource.Id.trMenu);
			if (availSampleMenu) {
				trSampleMenu.Touch += (object sender, View.TouchEventArgs e) => {
					if (e.Event.Action == MotionEventActions.Down) {
						trSampleMenu.SetBackgroundColor (Android.Graphics.Color.Yellow);
					}		
					if (e.Event.Action == MotionEventActions.Up) {
						trSampleMenu.SetBackgroundColor (Color.Transparent);
						Intent intent = new Intent ();
						// The loading dialog is started before GeneralServices is launched with
						// the ID, name, type and the "quicklinks" subtype.
						loadingAsyncClass loading = new loadingAsyncClass (this, "Loading..");
						loading.Execute (new Java.Lang.String[]{ });
						//view properties
						intent.SetClass (this, typeof(GeneralServices));
						intent.AddFlags (ActivityFlags.NewTask);
						intent.PutExtra ("restrID", cID);
						intent.PutExtra ("restrName",restrName);
						intent.PutExtra("eoType",contype);
						intent.PutExtra("eoSubType","quicklinks");
						StartActivity (intent);
					}
				};	
			} else {
				// An empty reply removes the row, the same as a record with no menu.
				tl.RemoveView (trSampleMenu);
			}
				

		}
		
		//  ########################################
		//  #############advertisement_banner
		private void showAdBanner(string bannerPath, string bannerLinkURL){
			
			
			//Display Image from DB Path
			string imgPath = System.IO.Path.GetFileName (bannerPath);
			// Uses the same file-name rule as the main image: when no file name remains, the
			// banner is collapsed instead of loaded.
			string imgPathURL = "/images/AppFuel/" + imgPath;
			
			ImageView imgAdBanner = FindViewById<ImageView> (Resource.Id.imgAdBanner);
			if (imgPathURL != "/images/AppFuel/") {
				imgAdBanner.SetUrlDrawable (splashActivity.fileServerURL + imgPathURL);
						
				DisplayMetrics displaymetrics = Resources.DisplayMetrics;
				int widthInPx = displaymetrics.WidthPixels;
				int intHeight = displaymetrics.HeightPixels;
				
				// Uses the same size rule as the main image: 400 pixels on low-density screens of
				// at least 700x950, otherwise a 200-pixel maximum.
				if (this.Resources.DisplayMetrics.Density < 1.5 && widthInPx >= 700 && intHeight >= 950) {
					imgAdBanner.LayoutParameters.Height=400;
					imgAdBanner.SetScaleType (ImageView.ScaleType.CenterCrop);
				} else {
					imgAdBanner.SetMaxHeight (200);
					imgAdBanner.SetScaleType (ImageView.ScaleType.CenterCrop);
				}
				
			} else if (imgPathURL == "/images/AppFuel/") {
				// Both the image and its relAds container get zero height so the empty banner
				// takes no space.
				imgAdBanner.LayoutParameters.Height= 0;
				View relAds = FindViewById (Resource.Id.relAds);
				relAds.LayoutParameters.Height= 0;
			}
					
			//On Image Click	
			if(!string.IsNullOrEmpty(bannerLinkURL)){
				// Wired whenever a link exists, even if the image itself was collapsed above.
				imgAdBanner.Click += (object e, EventArgs o) => {
					Intent intent = new Intent ();
					intent.SetClass (this, typeof(advtWebBrowser));
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("url", bannerLinkURL);
					StartActivity (intent);
				};
			}
		}
		
		//Resume Service
		protected override void OnPause(){
			base.OnPause ();
			// Each lifecycle hook makes a new resumeService; this class keeps no reference to it
			// between calls.
			new resumeService(this).onPause();
		}
				
		protected override void OnStop(){
			base.OnStop ();
			new resumeService(this).onStop();
		}
		
		protected override void OnResume(){
			base.OnResume ();
			new resumeService(this).onResume();
		}
		
		public override void OnBackPressed ()
		{
			// The base call finishes this activity first; the rest then restarts the station list.
			base.OnBackPressed ();
			new resumeService(this).onBack();
			
			Intent intent = new Intent ();
			// The list counters and the fuelstations filters are reset before StartActivity, and
			// type and heading are set back to this screen's contype.
			listCount.startCount = 0;
			listCount.endCount = 0;
			fuelstations.area = "";
			fuelstations.alpha = "";
			fuelstations.contype = contype;
			fuelstations.Heading = contype;
			intent.SetClass (this, typeof(fuelstations));
			intent.AddFlags (ActivityFlags.NewTask);
			StartActivity (intent);
		}
	}

	
	/// <summary>
	/// A plain holder that chkMenu fills from each T_MAS_FURNITURES_MENU_JSON item and stores in
	/// sampleMenuList.
	/// </summary>
	public class t_mas_common_Fuel_menu{
		
		public string ID {get;set;}
		/// <summary>
		/// Filled from the reply's restrID field.
		/// </summary>
		public int contentid {get;set;}
		public string contentType {get;set;}
		public string serviceTitle {get;set;}
		public string serviceName {get;set;}	
		public string servicePrice {get;set;}
		/// <summary>
		/// The three priority fields are copied as they arrive; chkMenu does no sorting.
		/// </summary>
		public int priority {get;set;}
		public string serviceDesc {get;set;}
		public string serviceSecDesc {get;set;}
		public string serviceType {get;set;}
		public int serviceTypePriority {get;set;}
		public int serviceitempriority {get;set;}
		
		
	}

}
