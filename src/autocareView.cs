/*
 * Shows the detail screen for one auto-care listing, chosen by the "contentID" and "contype"
 * intent extras, from the list already loaded in autocarelist._generalazureList. OnCreate fills
 * the text fields, main image and ad banner. It then removes each table row whose data is empty
 * and wires handlers that open the website, the dialer, an enquiry popup, a map or a share popup.
 * chkMenu runs without being awaited, queries the "generalservicesapi" endpoint and either links
 * or removes the sample-services row. Enquiry submissions go to emailAsyncClass and to a
 * reservation table, and lifecycle callbacks forward to resumeService.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using Android.Util;
using Android.Net;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Provider;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Runtime;
using Android.OS;
using Newtonsoft.Json;
using UrlImageViewHelper;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace mitaVo
{
	[Activity (Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class autocareView : Activity
	{
		/// <summary>
		/// Spinner dialog shown at the start of OnCreate and hidden at the end of both the online
		/// and the offline branch.
		/// </summary>
		ProgressDialog _progDialog;

		/// <summary>
		/// Records matching this screen's extras; only element 0 is ever read.
		/// </summary>
		List<t_mas_auto_care> generalViewList = new List<t_mas_auto_care>();

		/// <summary>
		/// Static, so it is shared by all instances. Each chkMenu call that reaches the API
		/// replaces it, and it holds the service items behind the sample-services row.
		/// </summary>
		public static List<T_MAS_AUTOCARE_SERVICES> sampleMenuList;

		/// <summary>
		/// Holds the most recently created enquiry popup. The SUBMIT handler uses this field rather
		/// than a local, so it acts on whichever popup was created last.
		/// </summary>
		public AlertDialog dialog;

		/// <summary>
		/// Value of the contentID extra, compared as a string against each record's contentID and
		/// sent to the API as "contentid".
		/// </summary>
		string cID;

		string contype;

		/// <summary>
		/// Set by chkMenu once the service list is built; it is true only when the list has at
		/// least one item.
		/// </summary>
		bool availSampleMenu = false;

		string phoneNo;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// Prepares the Azure Mobile Services client before chkMenu and insertReservation use
			// splashActivity.MobileService.
			CurrentPlatform.Init ();

			actionBarHandler ab = new actionBarHandler (this);

			SetContentView (Resource.Layout.autocarileft);

			cID = this.Intent.GetStringExtra ("contentID");

			contype = this.Intent.GetStringExtra ("contype");

			// Get your spinner
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true); 

			// Lets resumeService run its create step for this activity; the lifecycle overrides
			// below do the same for their own events.
			resumeService rs = new resumeService (this);
			rs.onCreate ();

			checkInternet ci = new checkInternet ();
			// When offline, no views are filled and only a connectivity message is shown.
			if (ci.isInetPerfect (this, "connectivity")) {

				TextView txtRestName = FindViewById<TextView> (Resource.Id.adtessadetails);
				TextView txtDesc = FindViewById<TextView> (Resource.Id.adessdesc);
				TextView txtHours = FindViewById<TextView> (Resource.Id.adoThrs);
				TextView ad_oPhone = FindViewById<TextView> (Resource.Id.ad_oPhone);
				TextView ad_tab_Phone = FindViewById<TextView> (Resource.Id.ad_tab_Phone);
				TextView ad_Cuisine = FindViewById<TextView> (Resource.Id.ad_oCuisine);
				TextView ad_tab_Location = FindViewById<TextView> (Resource.Id.ad_tab_Location);
				TextView ad_tab_webSite = FindViewById<TextView> (Resource.Id.ad_tab_webSite);

				// Keeps records whose contentID as a string equals cID, that are verified and
				// flagged as mobile clients, and whose contentType equals contype. The next line
				// assumes at least one record matches.
				generalViewList = autocarelist._generalazureList.Where (x => x.contentID.ToString() == cID && x.IsVerified == true && x.IsMobClient == true && x.contentType == contype.ToString ()).ToList ();
				t_mas_auto_care tmr = generalViewList [0];

				var ab_dt = new adBannerHandler ();
				txtRestName.Text = ab_dt.stripADTxt (tmr.contentName);

				// Appends the stripped name to the row's layout text; on tablet-sized screens this
				// text is overwritten with the phone number below.
				ad_oPhone.Text = ad_oPhone.Text + " " + txtRestName.Text;
				ad_oPhone.SetTextColor (Constants.telNoBackColor);
				ad_tab_Phone.SetTextColor (Constants.telNoBackColor);

				ad_Cuisine.Text = ab_dt.stripTags (tmr.contentArea);
				ad_tab_webSite.Text = tmr.contentWeb;
				ad_tab_Location.Text = ab_dt.stripTags (tmr.contentLocation);
				var cHrs = ab_dt.castconvert (tmr.contentHours);
				cHrs = ab_dt.stripTags (cHrs);
				txtHours.Text = cHrs;
				txtDesc.Text = ab_dt.stripTags (tmr.contentDescription);

				// Set ImageView resource
				string imgurl = Path.GetFileName (tmr.contentImageURL);
				// If contentImageURL is null or ends in a separator, GetFileName yields null or
				// "". The concatenation then leaves only the folder prefix, and the generic detail
				// icon is loaded instead.
				string imgServerPath = "/images/AppAutomotives/" + imgurl;
				ImageView imgBig = FindViewById<ImageView> (Resource.Id.ad_rest_Image);

				if (imgServerPath != "/images/AppAutomotives/") {
					imgBig.SetUrlDrawable (splashActivity.fileServerURL + imgServerPath); 
				} else if (imgServerPath == "/images/AppAutomotives/") {
					imgBig.SetUrlDrawable (splashActivity.fileServerURL + "/images/appdetailviewicon.png");
				}

				//Get Width and Height 
				DisplayMetrics metrics = Resources.DisplayMetrics;
				int deviceWidth = metrics.WidthPixels;
				int deviceHeight = metrics.HeightPixels;

				float displayDensity = this.Resources.DisplayMetrics.Density;

				//resizing imageview for tablet
				if (displayDensity < 1.5 && deviceWidth >= 700 && deviceHeight >= 950) {
					imgBig.LayoutParameters.Height = 400;
					imgBig.SetScaleType (ImageView.ScaleType.CenterCrop);

					ad_oPhone.Text = ab_dt.stripTags (tmr.contentTelNo);
				} else {
					imgBig.SetMaxHeight (200);
					imgBig.SetScaleType (ImageView.ScaleType.CenterCrop);
				}

				//BANNER for AD----------------------------------------------------------
				showAdBanner (tmr.bannerimage, tmr.bannerlinkURL);

				//Hide blank rows
				//hide websites if fields are blank
				TableLayout tlShopTable = FindViewById<TableLayout> (Resource.Id.adv_tlShop_table);

				TableRow trwebsite = FindViewById<TableRow> (Resource.Id.ad_website);
				string webSiteVal = ad_tab_webSite.Text;
				// Reads the text set from contentWeb above, so an empty or null site removes the
				// row. The label is cleared only after this check, and the handler takes the URL
				// from the record.
				if (webSiteVal == "" || webSiteVal == null) {
					tlShopTable.RemoveView (trwebsite);
				} else {
					ad_tab_webSite.Text = "";
					trwebsite.Touch += (object sender, View.TouchEventArgs e) => {
						// Every row handler here follows one pattern: Down highlights the row, and
						// Up restores its colour and performs the action.
						if (e.Event.Action == MotionEventActions.Down) {        
							trwebsite.SetBackgroundColor (Android.Graphics.Color.Green);
						} else if (e.Event.Action == MotionEventActions.Up) {
							// Ultimate click coding follows
							trwebsite.SetBackgroundColor (Android.Graphics.Color.Transparent);
							Intent i = new Intent ();
							i.SetClass (this, typeof(advtWebBrowser));
							i.AddFlags (ActivityFlags.NewTask);
							i.PutExtra ("url", tmr.contentWeb);
							this.StartActivity (i);
						}
					};
				}

				TableRow trPhone = FindViewById<TableRow> (Resource.Id.ad_Phone);

				phoneNo = tmr.contentTelNo;
				// Only an empty string removes the row. Any other value leaves it tappable, and a
				// tap dials "tel:" plus the raw contentTelNo.
				if (phoneNo == "") {
					tlShopTable.RemoveView (trPhone);
				} else {
					trPhone.SetBackgroundColor (Constants.callBackColor);

					trPhone.Touch += (object sender, View.TouchEventArgs e) => {
						if (e.Event.Action == MotionEventActions.Down) {        
							trPhone.SetBackgroundColor (Android.Graphics.Color.Green);
						} else if (e.Event.Action == MotionEventActions.Up) {
							// Ultimate click coding follows
							trPhone.SetBackgroundColor (Constants.callBackColor);

							Android.Net.Uri uri = Android.Net.Uri.Parse ("tel:" + tmr.contentTelNo);
							Intent ph_intent = new Intent (Intent.ActionView, uri);
							this.StartActivity (ph_intent);
						}
					};
				}

				TableRow onlineMenu = FindViewById<TableRow> (Resource.Id.ad_sampleService);

				//REMOVE MENU ROW IF MENU DOES NOT EXISTS
				chkMenu (tlShopTable, txtRestName.Text);


				//MAKE ONLINE ENQUIRY CLICKABLE
				TableRow trOnlineEnquiry = FindViewById<TableRow> (Resource.Id.ad_onlineorderingav);

				var dbEmail = tmr.contentEmail;
				var str_ContentID = Convert.ToString (tmr.contentID);


				// The enquiry row stays only when the record has a non-empty contact email, which
				// is the address the enquiry is sent to.
				if (dbEmail != "") {
					trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) => {
						if (e.Event.Action == MotionEventActions.Down) {        
							trOnlineEnquiry.SetBackgroundColor (Android.Graphics.Color.Yellow);
						} else if (e.Event.Action == MotionEventActions.Up) {
							// Ultimate click coding follows
							trOnlineEnquiry.SetBackgroundColor (Android.Graphics.Color.Transparent);


							//POP UP----BEGIN
							AlertDialog.Builder alert = new AlertDialog.Builder (this);
							View view = this.LayoutInflater.Inflate (Resource.Layout.Reservation, null);
							var l1 = view.FindViewById<LinearLayout> (Resource.Id.res_con);


							var l1Params = l1.LayoutParameters;
							// Integer division runs before the multiply. A 1080-pixel screen gives
							// 1080 / 100 = 10, times 80 = 800, plus 0.5 truncated back to 800
							// pixels, so the width moves in steps of 80.
							l1Params.Width = (int)(deviceWidth / 100 * 80 + 0.5f);

							var txtFirstName = view.FindViewById<EditText> (Resource.Id.res_custname);
							var txtPhone = view.FindViewById<EditText> (Resource.Id.res_custphone);
							var txtEmail = view.FindViewById<EditText> (Resource.Id.res_custemail);

							var ddlday = view.FindViewById<Spinner> (Resource.Id.res_resday);
							var txtcomments = view.FindViewById<EditText> (Resource.Id.res_custsplreq);
							var ddlTime = view.FindViewById<Spinner> (Resource.Id.res_restime);

							// Half-hour slots from 08:00 AM to 09:00 PM; the selected string is
							// copied unchanged into both the email and the reservation.
							String[] resTimes = { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM" };

							ArrayAdapter<string> adapter = new ArrayAdapter<string> (this, Android.Resource.Layout.SimpleSpinnerItem, resTimes);
							ddlTime.Adapter = adapter;

							ddlTime.Prompt = "Time";

							String[] resdays = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

							ArrayAdapter<string> restdays = new ArrayAdapter<string> (this, Android.Resource.Layout.SimpleSpinnerItem, resdays);
							ddlday.Adapter = restdays;
							ddlday.Prompt = "Day";

							var validFirstName = false;
							var validPhone = false;
							var validEmail = false;

							// Pressing a positive button closes an AlertDialog. So on failed
							// validation the handler shows a message and calls dialog.Show to
							// bring the form back, and the message's OK button shows it again.
							alert.SetPositiveButton ("SUBMIT", (send, e1) => {
								// Free-text fields are HTML-encoded before insertion; the spinner
								// values come from the fixed arrays above.
								String HTMLstring = "<table cellpadding='0' cellspacing='5' border='0'>" +
								                    "<tr><td colspan='2' align='left'></td></tr>" +
								                    "<tr><td colspan='2' align='left'>Enquiry through dalteren.com.</td></tr>" +
								                    "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode (txtFirstName.Text) + "</td></tr>" +
								                    "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode (txtEmail.Text) + "</td></tr>" +
								                    "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode (txtPhone.Text) + "</td></tr>" +
								                    "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString () + "</td></tr>" +
								                    "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem.ToString () + "</td></tr>" +
								                    "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode (txtcomments.Text) + "</td></tr>" +
								                    "</table>";

								String msgTitle = "";

								if (txtFirstName.Text.Length != 0) {
									validFirstName = true;
								} else {
									msgTitle = msgTitle + "Name is required\r\n";
								}

								if (txtPhone.Text.Length != 0) {
									validPhone = true;
								} else {
									msgTitle = msgTitle + "Phone is required\r\n";
								}

								if (txtEmail.Text.Length == 0) {
									msgTitle = msgTitle + "Email is required\r\n";
								} else {
									if (!new Regex ("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$").Match (txtEmail.Text).Success) {
										validEmail = false;
										msgTitle = msgTitle + "Invalid Email Address\r\n";
									} else {
										validEmail = true;
									}
								}

								//if the validation is a success then send e-mail
								if (validFirstName == true && validPhone == true && validEmail == true) {
									// Both calls run only after validation passes. The email goes
									// to the listing's contact address with the customer's email
									// and name, and the same details are stored by
									// insertReservation as a "General Services" record.
									new emailAsyncClass (this, dbEmail, "Enquiry from " + txtFirstName.Text, HTMLstring, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text,"","");

									insertReservation("General Services",contype,cID,txtRestName.Text,dbEmail,txtFirstName.Text,txtEmail.Text,txtPhone.Text,ddlday.SelectedItem.ToString(),ddlTime.SelectedItem.ToString());

									dialog.Cancel ();
								} else {
									new AlertDialog.Builder (this).SetPositiveButton ("OK", (okSender, okArgs) => {
										dialog.Show();
									}).SetMessage (msgTitle + "\r\nUnable to send.").Show ();
									dialog.Show ();
								}


							})
							       .SetNegativeButton ("CANCEL", (cancelSender, cancelArgs) => {
							});

							alert.SetTitle ("ONLINE ENQUIRY");
							alert.SetView (view);
							dialog = alert.Create ();
							dialog.Show ();
							//POP UP----END

						}
					};
				} else {
					tlShopTable.RemoveView (trOnlineEnquiry);
				}






				//DISTANCE
				TableLayout tl = FindViewById<TableLayout> (Resource.Id.adv_tlShop_table);

				// The distance row and the two buttons sit in the same table as the rows removed
				// above.
				TableRow trDistance = FindViewById<TableRow> (Resource.Id.adv_tlShop_row2);
				Button _btnRes = FindViewById<Button> (Resource.Id.adbtnRes);

				Button _btnMap = FindViewById<Button> (Resource.Id.adbtnMap);
				//Get Width and Height 
				int dpWidth = deviceWidth / 2 - 15;

				//Color hex code
				gradientBG gBG = new gradientBG ();
				_btnRes.SetBackgroundDrawable (gBG.getGradienBGCurved ("#e5e5e5", "#d4d4d4", gBG.ToPBottom, 10f));
				_btnMap.SetBackgroundDrawable (gBG.getGradienBGCurved ("#e5e5e5", "#d4d4d4", gBG.ToPBottom, 10f));



				_btnMap.LayoutParameters.Width = dpWidth;

				_btnRes.LayoutParameters.Width = dpWidth;

				calculateDistance cd = new calculateDistance (tmr.locLat, tmr.locLong);

				// A result of 1111 removes the distance row; any other value shows the text from
				// strDistance.
				if (cd.intDistance () == 1111) {
					//remove the row
					tl.RemoveView (trDistance);
				} else {
					TextView txtAutoDistance = FindViewById<TextView> (Resource.Id.autodistance);
					txtAutoDistance.SetText (cd.strDistance (), TextView.BufferType.Normal);
				}

				_btnMap.Click += (object e, EventArgs o) => {

					// availMap is checked on every tap; when it is false, only a notice is shown.
					if (!cd.availMap ()) {
						new AlertDialog.Builder (this).SetPositiveButton ("OK", (sender, args) => {
						}).SetMessage ("Sorry! Map currently not available.").Show ();

					} else {
						// mapView reads its coordinates and title from static fields, so they must
						// be set before StartActivity. backClass records this activity for
						// resumeService.
						resumeService.backClass = this;
						String mapName = (FindViewById<TextView> (Resource.Id.adtessadetails)).Text;
						mapView.nlati = tmr.locLat;
						mapView.nlongi = tmr.locLong;
						mapView.mapName = mapName;
						this.StartActivity (typeof(mapView));
					}
				};

				_btnRes.Click += (object e, EventArgs o) => {

					AlertDialog.Builder alert = new AlertDialog.Builder (this);

					View view = this.LayoutInflater.Inflate (Resource.Layout.autocaresharecalllayout, null);

					var l1 = view.FindViewById<LinearLayout> (Resource.Id.aucare_llRsescreengeneral);

					Button _btnRescall = view.FindViewById<Button> (Resource.Id.aucare_btncallRes);
					Button _btnRescancel = view.FindViewById<Button> (Resource.Id.aucare_btncancelRes);
					Button _btnRessharemail = view.FindViewById<Button> (Resource.Id.aucare_btnshareemail);
					Button _btnRessharewhats = view.FindViewById<Button> (Resource.Id.aucare_btnsharewhats);

					// Looked up in the activity layout, not in the popup, and passed with the raw
					// contentName to the email share.
					var imgCheckout = FindViewById<ImageView> (Resource.Id.ad_imgCheckout);
					String nameCheckout = tmr.contentName;

					shareController sc = new shareController ();


					// Both the call and the cancel buttons only show a "Coming Soon" message.
					_btnRescall.Click += (object sendCall, EventArgs eCall) => ci.showMsg (this, "Coming Soon");

					_btnRescancel.Click += (object sendCall, EventArgs eCall) => ci.showMsg (this, "Coming Soon");

					_btnRessharemail.Click += (object sendShareMail, EventArgs eShareMail) => {
						sc.shareinEmail (this, nameCheckout, imgCheckout);
					};

					_btnRessharewhats.Click += (object sendShare, EventArgs eShare) => {
						sc.shareinWhatssApp (this, nameCheckout);
					};

					alert.SetView (view);	
					alert.Show ();
				};

				// Hide runs once all handlers are attached, not when chkMenu completes.
				_progDialog.Hide ();
			} else {
				_progDialog.Hide ();
				ci.showMsgInternet (this);
			}

		}

		/// <summary>
		/// Builds a General_RESERVATION from the enquiry fields and inserts it into the
		/// mobile-service table. As async void it is not awaited by the SUBMIT handler, and any
		/// exception from the insert is only logged under the "autocareView" tag.
		/// </summary>
		async void insertReservation(String pptyType, String ContentHead, String restid, String restName, String restEmail,String cusFirstName,String cusEmail,String cusPhone,String resDate,String resTime){
			GeneralReservation.General_RESERVATION item = new GeneralReservation.General_RESERVATION {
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

			try {
				await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION> ().InsertAsync (item);
			} catch (Exception ex) {
				Log.Error ("autocareView", ex.Message);
			}
		}

		async void chkMenu (TableLayout tl, String restrName)
		{			
			// Parameters for a POST to "generalservicesapi"; single quotes in contype are doubled
			// before sending.
			var parameters = new Dictionary<string, string> ();
			parameters.Add ("section", "autocare");
			parameters.Add ("contentid", cID);
			parameters.Add ("contype", contype.Replace ("'", "''"));

			IEnumerable<T_MAS_FURNITURES_MENU_JSON> menulist;
			try {
				menulist = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi",HttpMethod.Post,parameters);
			} catch (Exception ex) {
				// If the API call fails, the sample-services row is removed and sampleMenuList
				// keeps its previous contents.
				Log.Error ("autocareView", ex.Message);
				tl.RemoveView (FindViewById<TableRow> (Resource.Id.ad_sampleService));
				return;
			}

			// A fresh list replaces the static one before any items are copied.
			sampleMenuList = new List<T_MAS_AUTOCARE_SERVICES>();

			// Copies each JSON menu item into a T_MAS_AUTOCARE_SERVICES, mapping restrID to
			// contentid and the menu fields to service fields. An exception on any item ends the
			// loop but keeps the items already added.
			for (int i = 0; i < menulist.Count(); i++) {
				try {
					T_MAS_AUTOCARE_SERVICES smpMnu = new T_MAS_AUTOCARE_SERVICES ();
					smpMnu.ID = menulist.ElementAt (i).ID;
					smpMnu.contentid = menulist.ElementAt (i).restrID;
					smpMnu.contentType = menulist.ElementAt (i).contype;
					smpMnu.serviceTitle = menulist.ElementAt (i).menuTitle;
					smpMnu.serviceName = menulist.ElementAt (i).menuName;
					smpMnu.servicePrice = menulist.ElementAt (i).menuPrice;
					smpMnu.priority = menulist.ElementAt (i).priority;
					smpMnu.serviceDesc = menulist.ElementAt (i).menuDesc;
					smpMnu.serviceSecDesc = menulist.ElementAt (i).menuSecDesc;

					smpMnu.serviceType =menulist.ElementAt (i).menuType ;
					smpMnu.serviceTypePriority = menulist.ElementAt (i).menuTypePriority;
					smpMnu.serviceitempriority =  menulist.ElementAt (i).menuItemPriority;

					sampleMenuList.Add (smpMnu);

				} catch {
					break;
				}
			}

			// An empty list, including one cut short at its first item, leaves availSampleMenu
			// false and the row removed.
			if (sampleMenuList.Count > 0) {
				availSampleMenu = true;
			} else {
				availSampleMenu = false;
			}



			//CHK SAMPLE SERVICES
			TableRow trSampleMenu = FindViewById<TableRow> (Resource.Id.ad_sampleService);

			if (availSampleMenu == true) {
				// A tap shows a loadingAsyncClass spinner and opens GeneralServices with the
				// listing ID, name and contype, plus the fixed sub-type "autocare".
				trSampleMenu.Touch += (object sender, View.TouchEventArgs e) => {
					if (e.Event.Action == MotionEventActions.Down) {        
						trSampleMenu.SetBackgroundColor (Android.Graphics.Color.Yellow);
					} else if (e.Event.Action == MotionEventActions.Up) {
						// Ultimate click coding follows
						trSampleMenu.SetBackgroundColor (Android.Graphics.Color.Transparent);
						Android.Content.Intent i = new Android.Content.Intent();

						loadingAsyncClass lCA = new loadingAsyncClass (this, "Loading..");
						lCA.Execute ();

						i.SetClass(this,typeof(GeneralServices));

						i.AddFlags (ActivityFlags.NewTask);

						i.PutExtra("restrID",cID);
						i.PutExtra("restrName",restrName);

						i.PutExtra("eoType",contype);
						i.PutExtra("eoSubType","autocare");

						this.StartActivity(i);
					}
				};

			} else {
				tl.RemoveView (trSampleMenu);
			}

		}


		/// <summary>
		/// Loads the banner image named by bannerPath from the same server folder as the main image
		/// and sizes it with the same tablet test. With no file name, the banner and its container
		/// ad_tl_Img collapse to zero height. A non-empty bannerLinkURL makes the banner open that
		/// link in advtWebBrowser.
		/// </summary>
		private void showAdBanner (String bannerPath, String bannerLinkURL)
		{
			ImageView _Banner_ImageView = FindViewById<ImageView> (Resource.Id.ad_adVertView);

			string imgurl = Path.GetFileName (bannerPath);
			string imgServerPath = "/images/AppAutomotives/" + imgurl;

			if (imgServerPath != "/images/AppAutomotives/") {

				_Banner_ImageView.SetUrlDrawable (splashActivity.fileServerURL + imgServerPath); 

				//Get Width and Height 
				DisplayMetrics metrics = Resources.DisplayMetrics;
				int deviceWidth = metrics.WidthPixels;
				int deviceHeight = metrics.HeightPixels;

				float displayDensity = this.Resources.DisplayMetrics.Density;

				//resizing imageview for tablet
				if (displayDensity < 1.5 && deviceWidth >= 700 && deviceHeight >= 950) {
					_Banner_ImageView.LayoutParameters.Height = 400;
					_Banner_ImageView.SetScaleType (ImageView.ScaleType.CenterCrop);
				} else {
					_Banner_ImageView.SetMaxHeight (200);
					_Banner_ImageView.SetScaleType (ImageView.ScaleType.CenterCrop);
				}
			} else if (imgServerPath == "/images/AppAutomotives/") {
				// The image and its container are both set to height 0, so no blank space is left.
				_Banner_ImageView.LayoutParameters.Height = 0;

				FindViewById (Resource.Id.ad_tl_Img).LayoutParameters.Height = 0;
			}

			//Banner URL
			if (!string.IsNullOrEmpty (bannerLinkURL)) {
				_Banner_ImageView.Click+= (object e1, EventArgs o1) => {
					Intent i = new Intent ();
					i.SetClass (this, typeof(advtWebBrowser));
					i.AddFlags (ActivityFlags.NewTask);
					i.PutExtra ("url", bannerLinkURL);
					this.StartActivity (i);

				};
			}
		}

		//resume service - start--
		protected override void OnPause ()
		{
			// Each lifecycle callback calls the base method first, then builds a fresh
			// resumeService for this activity and forwards the event.
			base.OnPause ();
			resumeService rs = new resumeService (this);
			rs.onPause ();
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			resumeService rs = new resumeService (this);
			rs.onStop ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			resumeService rs = new resumeService (this);
			rs.onResume ();
		}

		public override void OnBackPressed ()
		{
			// After the base handling and resumeService.onBack, this resets listCount's counters
			// and autocarelist's area and alpha filters. It sets the list's type and heading to
			// this screen's contype and starts autocarelist as a new task.
			base.OnBackPressed ();

			resumeService rs = new resumeService (this);
			rs.onBack ();

			Intent i = new Intent ();
			listCount.startCount = 0;
			listCount.endCount = 0;

			autocarelist.area = "";
			autocarelist.alpha = "";
			autocarelist.contype = contype;
			autocarelist.Heading = contype;

			i.SetClass(this,typeof(autocarelist));
			i.AddFlags (ActivityFlags.NewTask);
			this.StartActivity(i);

		}
	}

	/// <summary>
	/// Service item that chkMenu builds from the API's menu records and keeps in sampleMenuList;
	/// the priority fields are copied as received.
	/// </summary>
	public class T_MAS_AUTOCARE_SERVICES
	{
		public string ID { get; set; }

		/// <summary>
		/// Filled from the menu record's restrID.
		/// </summary>
		public int contentid { get; set; }

		public string contentType { get; set; }

		public string serviceTitle { get; set; }

		public string serviceName { get; set; }

		public string servicePrice { get; set; }

		public int priority { get; set; }

		public string serviceDesc { get; set; }

		public string serviceSecDesc { get; set; }

		public string serviceType { get; set; }

		public int serviceTypePriority { get; set; }

		public int serviceitempriority { get; set; }
	}
}
