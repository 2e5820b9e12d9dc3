/*
 * Shows the details of one rent-a-car company chosen from the list in rentacarHome, which passes
 * the company's id and name as intent extras. OnCreate finds the matching record, fills the
 * labels, loads the header image and the ad banner, and wires touch handlers on the call, website,
 * reservation, enquiry and sample-menu rows. Rows with no data behind them are removed from the
 * table. The enquiry dialog checks its fields, then hands an HTML email to emailAsyncClass and
 * stores a reservation record through the mobile service. chkMenu runs without being awaited and
 * fills the static RentaCarsampleMenuList, which decides whether the sample-menu row stays.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Android.Graphics;
using System.IO;
using System.Text.RegularExpressions;

namespace mitaVo
{
	[Activity (Label = "Rent a Car", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]			
	public class rentacarView : Activity
	{	
		/// <summary>
		/// Shown at the start of OnCreate and hidden at the end of both the online and the offline
		/// branch.
		/// </summary>
		ProgressDialog _progDialog;
		List<Rent_a_Car> rentacarViewList;
		/// <summary>
		/// Public and static, so it outlives this activity; each call to chkMenu replaces it with a
		/// new list.
		/// </summary>
		public static List<t_mas_RentACar_SERVICES_MENU> RentaCarsampleMenuList;
		/// <summary>
		/// The enquiry dialog currently open; the SUBMIT handler and the error alert use it to
		/// close or reopen the dialog.
		/// </summary>
		public AlertDialog dialog;
		/// <summary>
		/// Read from the "compid" and "compname" extras; cID is also the key for the sample-menu
		/// request and the reservation record.
		/// </summary>
		string cID,comname;
		bool availSampleMenu;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Initialises the Azure Mobile Services client platform before this activity calls
			// splashActivity.MobileService.
			Microsoft.WindowsAzure.MobileServices.CurrentPlatform.Init ();
		
			
			actionBarHandler abh = new actionBarHandler (this);

			SetContentView (Resource.Layout.rentacarDetailView);
			// Both extras together select the record below, so a company is matched on id and
			// name, not on id alone.
			cID = Intent.GetStringExtra ("compid");
			comname = Intent.GetStringExtra ("compname");
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText,true);
			resumeService rs = new resumeService (this);
			rs.onCreate ();
			checkInternet ci = new checkInternet ();
			if (ci.isInetPerfect (this, "connectivity")) {

				TextView txtRestName = FindViewById<TextView> (Resource.Id.cmpnyname);
				TextView txtRestLocation = FindViewById<TextView> (Resource.Id.locValue);
				TextView txtRestHours = FindViewById<TextView> (Resource.Id.hoursVal);
				TextView txtRestcomments = FindViewById<TextView> (Resource.Id.offershop);
				TextView txtRestTel = FindViewById<TextView> (Resource.Id.telvalue);
				TextView txtRestRef = FindViewById<TextView> (Resource.Id.refvalue);
				TextView txtRestWeb = FindViewById<TextView> (Resource.Id.webvalue);
				TextView txtRestArea = FindViewById<TextView> (Resource.Id.areatxt);
				Rent_a_Car tmr;
				// contentID is compared as a string, so an id of 12 matches the extra "12"; the
				// first match found becomes tmr.
				rentacarViewList = (from x in rentacarHome._rentList
				                    where x.contentID.ToString () == cID && x.company_name == comname
				                    select x).ToList ();
				tmr = rentacarViewList [0];
				adBannerHandler adb = new adBannerHandler ();


				txtRestName.Text = adb.stripADTxt (tmr.company_name);

				// Appends the company name to whatever text the layout already holds; the
				// large-screen branch below overwrites this with the phone number.
				txtRestRef.Text = txtRestRef.Text + " " + txtRestName.Text;
				txtRestRef.SetTextColor (Constants.telNoBackColor);

				txtRestTel.SetTextColor (Constants.telNoBackColor);
				txtRestArea.Text = adb.stripTags (tmr.contentArea);
				txtRestWeb.Text = tmr.web;
				txtRestLocation.Text = adb.stripTags (tmr.Location);

				string hrs = "";
				hrs = adb.castconvert (tmr.Hours);
				hrs = adb.stripTags (hrs);
				txtRestHours.Text = hrs;
				txtRestcomments.Text = adb.stripTags (tmr.comments);
				// For an image_path of "a/b/car.jpg" this gives "car.jpg", so the URL becomes
				// fileServerURL + "/images/AppRentCar/car.jpg". A null or empty path, or one
				// ending in a separator, leaves only the folder prefix.
				string fName = System.IO.Path.GetFileName (tmr.image_path);

				string imgRest = "/images/AppRentCar/" + fName;
				
				ImageView imgRest1 = FindViewById<ImageView> (Resource.Id.imgRest);

				// The bare folder prefix means there is no file name, so the generic detail icon
				// is loaded instead.
				if (imgRest != "/images/AppRentCar/") {
					UrlImageViewHelper.ExtensionMethods.SetUrlDrawable (imgRest1, splashActivity.fileServerURL + imgRest);
				} else if (imgRest == "/images/AppRentCar/") {
					UrlImageViewHelper.ExtensionMethods.SetUrlDrawable (imgRest1, splashActivity.fileServerURL + "/images/appdetailviewicon.png");
				} 

				DisplayMetrics metrics = Resources.DisplayMetrics;
				int widthInPx = metrics.WidthPixels;
				int heightInPx = metrics.HeightPixels;
				float displayDensity = this.Resources.DisplayMetrics.Density;
				// Only low-density screens of at least 700 by 950 pixels take this branch. For
				// example, 800x1280 at density 1.0 gets a fixed 400-pixel image, and the reference
				// label shows the phone number. Every other screen caps the image at 200 pixels.
				if (displayDensity < (float)1.5 && widthInPx >= 700 && heightInPx >= 950) {
					imgRest1.LayoutParameters.Height = 400;
					imgRest1.SetScaleType (ImageView.ScaleType.CenterCrop);

					txtRestRef.Text = adb.stripTags (tmr.tel_no);

				} else {
					imgRest1.SetMaxHeight (200);
					imgRest1.SetScaleType (ImageView.ScaleType.CenterCrop);
				}   

				showAdBanner (tmr.bannerImage, tmr.bannerLinkURL);
			
				TableRow trPhone = FindViewById<TableRow> (Resource.Id.trtel);
				trPhone.SetBackgroundColor (Constants.callBackColor);
				// Each row handler follows the same pattern: a press (Down) highlights the row,
				// and the release (Up) restores the colour and performs the action.
				trPhone.Touch += (object sender, View.TouchEventArgs e) => {
					if (e.Event.Action == MotionEventActions.Down) {
						

						trPhone.SetBackgroundColor (Color.Green);
					} else if (e.Event.Action == MotionEventActions.Up) {
						
						trPhone.SetBackgroundColor (Constants.callBackColor);

						// An ActionView intent on a tel: URI opens the dialler with the number
						// filled in, without placing the call.
						Android.Net.Uri uri = Android.Net.Uri.Parse ("tel:" + tmr.tel_no);
						Intent intent = new Intent (Intent.ActionView, uri);
						StartActivity (intent);
						
					}
				};

				TableLayout tlrRest = FindViewById<TableLayout> (Resource.Id.tableLayoutSampleMenu);


				TableRow trwebsite = FindViewById<TableRow> (Resource.Id.trweb);
				// With no web address the row is taken out of the table. Otherwise the label is
				// blanked, so only the row stays visible, and the handler still opens tmr.web in
				// advtWebBrowser.
				if (txtRestWeb.Text == "" || txtRestWeb.Text == null) {
					tlrRest.RemoveView (trwebsite);

				} else {
					
					txtRestWeb.Text = "";
					trwebsite.Touch += (object sender, View.TouchEventArgs e) => {
						if (e.Event.Action == MotionEventActions.Down) {
							
							trwebsite.SetBackgroundColor (Color.Green);

						} else if (e.Event.Action == MotionEventActions.Up) {
							trwebsite.SetBackgroundColor (Color.Transparent);

							Intent browserIntent = new Intent ();
							browserIntent.SetClass (this, typeof(advtWebBrowser));
							browserIntent.AddFlags (ActivityFlags.NewTask);
							browserIntent.PutExtra ("url", tmr.web);
							StartActivity (browserIntent);

						}
					};

				}

				TableRow troffers = FindViewById<TableRow> (Resource.Id.troffers);
				// Only an empty string removes the reservation row; a non-empty value becomes the
				// URL opened in advtWebBrowser.
				if (tmr.Reservation != "") {
					troffers.Touch += (object sender, View.TouchEventArgs e) => {
						if (e.Event.Action == MotionEventActions.Down) {
							
							troffers.SetBackgroundColor (Color.Green);

						} else if (e.Event.Action == MotionEventActions.Up) {
							troffers.SetBackgroundColor (Color.Transparent);

							Intent browserIntent = new Intent ();
							browserIntent.SetClass (this, typeof(advtWebBrowser));
							browserIntent.AddFlags (ActivityFlags.NewTask);
							browserIntent.PutExtra ("url", tmr.Reservation);
							StartActivity (browserIntent);

						}
					};
				} else {
					tlrRest.RemoveView (troffers);
				}

				TableRow trOnlineEnquiry = FindViewById<TableRow> (Resource.Id.tronlineenquiry);
				String email = tmr.Email;
				// The enquiry row exists only when the company has an email address, because that
				// address is where the enquiry is sent.
				if (email == "") {
					tlrRest.RemoveView (trOnlineEnquiry);
				} else {
					trOnlineEnquiry.Touch += (object sender, View.TouchEventArgs e) => {
						if (e.Event.Action == MotionEventActions.Down) {

							trOnlineEnquiry.SetBackgroundColor (Color.Yellow);

						} else if (e.Event.Action == MotionEventActions.Up) {

							trOnlineEnquiry.SetBackgroundColor (Color.Transparent);
							AlertDialog.Builder builder = new AlertDialog.Builder (this);
							View dialogView = this.LayoutInflater.Inflate (Resource.Layout.onlineEnquiry, null);
							LinearLayout ll = dialogView.FindViewById<LinearLayout> (Resource.Id.customlayout);
							// Integer division runs first, so 720 px gives 720/100 = 7, times 80 =
							// 560, not 576. The 0.5 then has no effect.
							ll.LayoutParameters.Width = (int)((widthInPx / 100 * 80) + 0.5f);

							EditText txtFirstName = dialogView.FindViewById<EditText> (Resource.Id.txtFirstName);											
							EditText txtPhone = dialogView.FindViewById<EditText> (Resource.Id.txtPhone);
							EditText txtEmail = dialogView.FindViewById<EditText> (Resource.Id.txtEmail);
							DatePicker dpd = dialogView.FindViewById<DatePicker> (Resource.Id.datePickerDate);					
							Spinner ddlday = dialogView.FindViewById<Spinner> (Resource.Id.ddlday);								
						
							EditText txtcomments = dialogView.FindViewById<EditText> (Resource.Id.txtcomments);
						
							Spinner ddlTime = dialogView.FindViewById<Spinner> (Resource.Id.ddlTime);
							// The spinner values are shown and sent exactly as written here; the
							// selected item goes into the email and the reservation.
							string[] items = {"08:00 AM","08:30 AM","09:00 AM","09:30 AM","10:00 AM","10:30 AM","11:00 AM","11:30 AM","12:00 PM","12:30 PM","01:00 PM","01:30PM","02:00 PM","02:30 PM","03:00 PM","03:30 PM","04:00 PM","04:30 PM","05:00 PM","05:30 PM","06:00 PM","06:30 PM","07:00 PM","07:30 PM","08:00 PM","08:30 PM","09:00 PM"};

							var adapterTime = new ArrayAdapter<string> (this, Android.Resource.Layout.SimpleSpinnerItem, items);
							ddlTime.Adapter = adapterTime;
							ddlTime.Prompt = "Time";
							string[] itemsday = {"Sunday","Monday","Tuesday","Wednesday","Thursday","Friday","Saturday"};
							var adapterDay = new ArrayAdapter<string> (this, Android.Resource.Layout.SimpleSpinnerItem, itemsday);
							ddlday.Adapter = adapterDay;
							ddlday.Prompt = "Day";
						
							//validation
							Boolean validFirstName = false;
							// These flags are declared outside the SUBMIT delegate, so they keep
							// their values across submissions within one opening of the dialog.
							Boolean validPhone = false;
							Boolean validEmail = false;
						
							// Android closes the dialog when a positive button is pressed. That is
							// why the failure path below shows the dialog again, with the typed
							// entries kept.
							builder.SetPositiveButton ("SUBMIT", delegate {
							
						
								// Free-text fields pass through HtmlEncode before going into the
								// HTML body; the day and time come from the fixed spinner arrays
								// and are inserted unencoded.
								string body = "<table cellpadding='0' cellspacing='5' border='0'>" +
								              "<tr>" +
								              "<td colspan='2' align='left'>" +
									
								              "</td>" +
								              "</tr>" +
								              "<tr>" +
								              "<td colspan='2' align='left'>" +
								              "Rent A Car Enquiry through dalteren.com." +
								              "</td>" +
								              "</tr>" +
								              "<tr>" +
								              "<td align='left' style='font-weight:bold;'>" +
								              "Name:" +
								              "&nbsp;" +
								              "</td>" +
								              "<td align='left'>" +
								              "" + Android.Text.TextUtils.HtmlEncode (txtFirstName.Text) + "" +
								              "</td>" +
								              "</tr>" +
								              "<tr>" +
								              "<td align='left' style='font-weight:bold;'>" +
								              "Email:" +
								              "&nbsp;" +
								              "</td>" +
								              "<td align='left'>" +
								              "" + Android.Text.TextUtils.HtmlEncode (txtEmail.Text) + "" +
								              "</td>" +
								              "</tr>" +
								              "<tr>" +
								              "<td align='left' style='font-weight:bold;'>" +
								              "Phone:" +
								              "&nbsp;" +
								              "</td>" +
								              "<td align='left'>" +
								              "" + Android.Text.TextUtils.HtmlEncode (txtPhone.Text) + "" +
								              "</td>" +
								              "</tr>" +
								              "<tr>" +
								              "<td align='left' style='font-weight:bold;'>" +
								              "Time:" +
								              "&nbsp;" +
								              "</td>" +
								              "<td align='left'>" +
								              "" + ddlTime.SelectedItem + "" +
								              "</td>" +
								              "</tr>" +
								              "<tr>" +
								              "<td align='left' style='font-weight:bold;'>" +
								              "Day:" +
								              "&nbsp;" +
								              "</td>" +
								              "<td align='left'>" +
								              "" + ddlday.SelectedItem + "" +
								              "</td>" +
								              "</tr>" +
																		"<tr>" +
								              "<td align='left' style='font-weight:bold;'>" +
								              "Comments:" +
								              "&nbsp;" +
								              "</td>" +
								              "<td align='left'>" +
								              "" + Android.Text.TextUtils.HtmlEncode (txtcomments.Text) + "" +
								              "</td>" +
								              "</tr>" +
								              "</table>";

								// Collects one line per failed check, so blank name and blank
								// phone together give two lines in the alert.
								string msg = "";
						
								if (txtFirstName.Text.Length != 0) {
									validFirstName = true;
								} else {
									msg = msg + @"Name is required" + "\r\n";
								}

								if (txtPhone.Text.Length != 0) {
									validPhone = true;
								} else {
									msg = msg + @"Phone is required" + "\r\n";
								}
								if (txtEmail.Text.Length != 0) {
									Regex reEmail = new Regex (@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
							
							
									if (reEmail.Match (txtEmail.Text).Success) {
										validEmail = true;
									} else {
										validEmail = false;
										msg = msg + @"Invalid Email Address" + "\r\n";
									}

								
								} else {
									msg = msg + @"Email is required" + "\r\n";
								}
							
							
							
						

								// Name, phone and email must all pass before anything is sent or
								// stored.
								if (validFirstName && validPhone && validEmail) {
							
									// The first address is the company's email and the subject is
									// "Enquiry from " plus the name; the customer's email and name
									// are passed along too.
									emailAsyncClass mail = new emailAsyncClass ( this,							
										email,							
										"Enquiry from " + txtFirstName.Text,							
										@body,							
										"Sent!",							
										"Sending..",							
										txtEmail.Text,
										"Your Enquiry",
										txtFirstName.Text,
										txtRestName.Text,
										"",
										""
																				);
									// insertReservation is async void and not awaited, so the
									// dialog closes at once while the insert continues.
									insertReservation (cID, txtRestName.Text, email, 
										txtFirstName.Text, txtEmail.Text, txtPhone.Text, 
										ddlday.SelectedItem.ToString (), ddlTime.SelectedItem.ToString ());

									dialog.Cancel ();
								} else {
									// The alert lists the failed checks and adds "Unable to
									// send."; pressing OK shows the enquiry dialog again.
									var message = new AlertDialog.Builder (this);
								
									message.SetPositiveButton ("OK", delegate { dialog.Show(); });
									message.SetMessage (msg + "\r\n" + "Unable to send.");
									message.Show ();

									// Reopens the enquiry dialog behind the alert so the user can
									// correct the fields.
									dialog.Show ();
								}
						
						
							});

							builder.SetNegativeButton ("CANCEL", delegate {
							});
							builder.SetTitle ("ONLINE ENQUIRY");

							builder.SetView (dialogView);
							// Kept in the field so the SUBMIT delegate can reach the instance it
							// belongs to.
							dialog = builder.Create ();
							dialog.Show ();
						}
					};
				}

				// Not awaited, so OnCreate finishes and the spinner hides before the sample-menu
				// row is wired or removed.
				chkMenu (tlrRest, txtRestName.Text);


				//Bind the Distance
				DisplayMetrics dm = Resources.DisplayMetrics;
				int screenWidth = dm.WidthPixels;
				int screenHeight = dm.HeightPixels;
				float density = this.Resources.DisplayMetrics.Density;


				// Looks up the same table as tlrRest; the distance row is removed from it below.
				TableLayout tlrdetails = FindViewById<TableLayout> (Resource.Id.tableLayoutSampleMenu);

				TableRow trDistance = FindViewById<TableRow> (Resource.Id.trDistance);
				Button btnCall = FindViewById<Button> (Resource.Id.btnCall);
			
				Button btnBook = FindViewById<Button> (Resource.Id.btnBook);
				// Each button gets half the screen width minus 15 pixels, so a 720-pixel screen
				// gives 345 per button.
				int w_btns = (screenWidth / 2) - 15;


				gradientBG gBG = new gradientBG ();


				btnCall.SetBackgroundDrawable (gBG.getGradienBGCurved ("#e5e5e5", "#d4d4d4", gBG.ToPBottom, 10));
				btnBook.SetBackgroundDrawable (gBG.getGradienBGCurved ("#e5e5e5", "#d4d4d4", gBG.ToPBottom, 10));
			
				btnBook.LayoutParameters.Width = w_btns;
				btnCall.LayoutParameters.Width = w_btns;



				calculateDistance cd = new calculateDistance (tmr.locLat, tmr.locLong);


				// A return value of 1111 hides the distance row; any other value shows the text
				// from strDistance.
				if (cd.intDistance () == 1111) {
					tlrdetails.RemoveView (trDistance);
				} else {
					TextView txtDistance = FindViewById<TextView> (Resource.Id.txtdistance);
					txtDistance.SetText (cd.strDistance (), TextView.BufferType.Normal);

				}

				// Opens tmr.Reservation without checking whether it is empty, unlike the
				// reservation row above.
				btnBook.Click += delegate {
					
					Intent browserIntent = new Intent ();
					browserIntent.SetClass (this, typeof(advtWebBrowser));
					browserIntent.AddFlags (ActivityFlags.NewTask);
					browserIntent.PutExtra ("url", tmr.Reservation);
					StartActivity (browserIntent);
				};

				// Performs the same dial action as the phone row, started by a click instead of a
				// touch release.
				btnCall.Click += delegate {

				
					Android.Net.Uri uri = Android.Net.Uri.Parse ("tel:" + tmr.tel_no);
					Intent intent = new Intent (Intent.ActionView, uri);
					StartActivity (intent);

				};


				_progDialog.Hide ();


			} else {
				// Without a connection no views are filled and no handlers are wired; the user
				// sees only the connectivity message.
				_progDialog.Hide ();
				ci.showMsgInternet (this);
			}


		}




		/// <summary>
		/// Saves the enquiry as a reservation under the content head "Rent a car". The day name is
		/// stored in resDate and the time label in resTime.
		/// </summary>
		async void insertReservation (string restid, string restName, string restEmail, 
		                              string cusFirstName, string cusEmail, string cusPhone, 
		                              string resDate, string resTime) { 


			GeneralReservation.General_RESERVATION itemRes  = new GeneralReservation.General_RESERVATION {
				ContentHead="Rent a car",
				ContentID=restid,
				ContentName=restName,
				ContentEmail=restEmail,
				cusFirstName=cusFirstName,
				cusEmail=cusEmail,
				cusPhone=cusPhone,
				resDate=resDate,
				resTime=resTime
			};

			// A failed insert is only logged; the caller is not told, and the email path is not
			// affected.
			try {
				await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION> ().InsertAsync (itemRes);
			} catch (Exception ex) {
				Log.Error ("rentacarView", ex.Message);
			}
		}
			
		/// <summary>
		/// Fetches the company's sample-menu entries, copies them into RentaCarsampleMenuList, and
		/// then keeps and wires the sample-menu row or removes it.
		/// </summary>
		private async void chkMenu (TableLayout tl, String restrName)
		{
			// The custom API receives the section name and the company id as its parameters.
			Dictionary<String ,String > parameters = new Dictionary<String ,String >();
			parameters.Add ("section", "rent a car");
			parameters.Add ("compid", cID);




			IEnumerable<t_mas_RentACar_SERVICES_MENU_json> items;
			try {
				items = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_RentACar_SERVICES_MENU_json>> ("samplemenuapiairlinetravelrent", System.Net.Http.HttpMethod.Post, parameters);
			} catch (Exception ex) {
				Log.Error ("rentacarView", ex.Message);
				// Any call failure becomes an empty list, which leads to the sample-menu row being
				// removed.
				items = Enumerable.Empty<t_mas_RentACar_SERVICES_MENU_json> ();
			}

			RentaCarsampleMenuList = new List<t_mas_RentACar_SERVICES_MENU> ();
			// Count() and ElementAt(i) both go through the sequence again for each index, so a
			// list of n items is walked about n squared times.
			for (int i = 0; i < items.Count (); i++) {
				try {


					t_mas_RentACar_SERVICES_MENU t_tds = new t_mas_RentACar_SERVICES_MENU ();
					t_tds.id = items.ElementAt (i).id;
					t_tds.contentID = items.ElementAt (i).contentID;
					t_tds.type = items.ElementAt (i).type;
					t_tds.services = items.ElementAt (i).services;
					t_tds.servicePriority = items.ElementAt (i).servicePriority;
					t_tds.serviceTitle = items.ElementAt (i).serviceTitle;




					RentaCarsampleMenuList.Add (t_tds);



				} catch {
					// A failed copy stops the loop; items copied so far stay in the list.
					break;
				}
			}


			// Any entry at all counts as an available menu.
			if (RentaCarsampleMenuList.Count > 0) {
				availSampleMenu = true;
			} else {
				availSampleMenu = false;
			}



			var trSampleMenu = FindViewById<TableRow> (Resource.Id.trsamplemenu);
			if (availSampleMenu) {
				trSampleMenu.Touch += (object sender, View.TouchEventArgs e) => {

					if (e.Event.Action == MotionEventActions.Down) {
						trSampleMenu.SetBackgroundColor (Color.Yellow);

					} else if (e.Event.Action == MotionEventActions.Up) {
						trSampleMenu.SetBackgroundColor (Color.Transparent);
						Intent newActivity = new Intent ();
						// Starts the loading indicator before eoSampleMenu is launched with the
						// company id, the name and the "rent a car" type.
						new loadingAsyncClass (this, "Loading..").Execute ();						

						newActivity.SetClass (this, typeof(eoSampleMenu));
						newActivity.AddFlags (ActivityFlags.NewTask);
						newActivity.PutExtra ("restrID", cID);
						newActivity.PutExtra ("restrName", restrName);
						newActivity.PutExtra ("eoType", "rent a car");
						StartActivity (newActivity);
					}

				};
			} else {
				// Removes the row from the table passed in, which is the sample-menu table used in
				// OnCreate.
				tl.RemoveView (trSampleMenu);
			}
			//end sample menu

		}



		/// <summary>
		/// Loads the banner the same way as the header image. It collapses the banner and its title
		/// when there is no file name, and makes the banner clickable only when a link exists.
		/// </summary>
		private void showAdBanner (string bannerPath, string bannerLinkURL)
		{
			// A null or empty bannerPath leaves only the folder prefix, which selects the collapse
			// branch below.
			string fName = System.IO.Path.GetFileName (bannerPath);

			string img1 = "/images/AppRentCar/" + fName;
		
			ImageView imaAdBanner = FindViewById<ImageView> (Resource.Id.ivAdBanner);

			if (img1 != "/images/AppRentCar/") {
				UrlImageViewHelper.ExtensionMethods.SetUrlDrawable (imaAdBanner, splashActivity.fileServerURL + img1);

				DisplayMetrics metrics = Resources.DisplayMetrics;
				int widthInPx = metrics.WidthPixels;
				int heightInPx = metrics.HeightPixels;
				float displayDensity = this.Resources.DisplayMetrics.Density;
				if (displayDensity < (float)1.5 && widthInPx >= 700 && heightInPx >= 950) {
					imaAdBanner.LayoutParameters.Height = 400;
					imaAdBanner.SetScaleType (ImageView.ScaleType.CenterCrop);
				} else {
					imaAdBanner.SetMaxHeight (200);
					imaAdBanner.SetScaleType (ImageView.ScaleType.CenterCrop);
				}   
			
			} else if (img1 == "/images/AppRentCar/") {
				// A height of zero hides the banner and its title without removing them from the
				// layout.
				imaAdBanner.LayoutParameters.Height = 0;
				TextView txtTitle = FindViewById<TextView> (Resource.Id.adtxttitle);
				txtTitle.LayoutParameters.Height = 0;
			}


			//Banner ad click.
			if (!string.IsNullOrEmpty (bannerLinkURL)) {
				// The click handler is attached even when the image was collapsed, though a
				// zero-height view cannot be tapped.
				imaAdBanner.Click += (e, o) => {
					Intent browserIntent = new Intent ();
					browserIntent.SetClass (this, typeof(advtWebBrowser));
					browserIntent.AddFlags (ActivityFlags.NewTask);
					browserIntent.PutExtra ("url", bannerLinkURL);
					StartActivity (browserIntent);
				};
			}
		}



		/// <summary>
		/// Each lifecycle override creates a new resumeService and forwards the matching event to
		/// it; no instance is kept between calls.
		/// </summary>
		protected override void OnPause ()
		{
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


		/// <summary>
		/// base.OnBackPressed finishes this activity. The list counters are then reset and
		/// rentacarHome is started again with empty search filters.
		/// </summary>
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			resumeService rs = new resumeService (this);
			rs.onBack ();
		
			Intent newActivity2 = new Intent ();
			// Zeroing both counters makes the relaunched list start from its first entry.
			listCount.startCount = 0;
			listCount.endCount = 0;
			newActivity2.SetClass (this, typeof(rentacarHome));
			newActivity2.AddFlags (ActivityFlags.NewTask);
			newActivity2.PutExtra ("searchArea", "");
			newActivity2.PutExtra ("searchCuisine", "");
			newActivity2.PutExtra ("searchAlpha", "");
			StartActivity (newActivity2);
		}
	}

	/// <summary>
	/// One sample-menu entry, filled by chkMenu field by field from the JSON result of the custom
	/// API.
	/// </summary>
	public class t_mas_RentACar_SERVICES_MENU
	{
		public string id { get; set; }

		public string contentID { get; set; }

		public string type { get; set; }

		public string services { get; set; }

		/// <summary>
		/// Copied as it arrives; this code does not sort by it.
		/// </summary>
		public int servicePriority { get; set; }

		public string serviceTitle { get; set; }
	}


}
