/*
 * Shows the detail screen for one finance entry picked from FinanceList._bankList by the id and
 * type passed in the Intent extras, and fills in its text, logo, ad banner and distance. Table
 * rows and buttons are wired to a web view, the phone dialer, an enquiry form, a sample-menu
 * screen, a map and share options. The enquiry form checks its fields, then sends an email through
 * emailAsyncClass and stores a bank_Reservation row through splashActivity.MobileService. chkMenu
 * runs in the background and decides later whether the sample-menu row stays. Lifecycle and
 * back-button events are passed on to resumeService, and back also returns to FinanceList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Runtime;
using System.Data;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text.Method;
using Android.Text;
using Java.Util;
using Android.Telephony;
using Android.Net;
using System.Collections;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using UrlImageViewHelper;
using System.Text.RegularExpressions;
using Java.IO;
using System.IO;
using Android.Util;

namespace mitaVo
{
	[Activity (Label = "", ScreenOrientation=global::Android.Content.PM.ScreenOrientation.Portrait)]
	public class FinanceOtherview : Activity
	{
		/// <summary>
		/// Opened in OnCreate and hidden once the views are filled, or when the connectivity check
		/// fails.
		/// </summary>
		private ProgressDialog _progDialog;
		/// <summary>
		/// Holds the rows of FinanceList._bankList that match this screen's id and type; only the
		/// first one is shown.
		/// </summary>
		private List<T_MAS_BANKS> financeViewList;
		/// <summary>
		/// Static, so the list filled by chkMenu outlives this activity instance; each chkMenu call
		/// replaces it with a new list.
		/// </summary>
		public static List<T_MAS_BANKS_MENU> sampleMenuList;
		/// <summary>
		/// The enquiry dialog currently built; the SUBMIT handler uses this field to close it or
		/// show it again.
		/// </summary>
		public AlertDialog dialog;

		string cID;
		/// <summary>
		/// Set by chkMenu once the API reply has been copied into sampleMenuList.
		/// </summary>
		bool availSampleMenu;
		string email;
		string conType;
		string Heading;
		string webaddr;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			CurrentPlatform.Init ();

			SetContentView (Resource.Layout.Otheview);

			// The bank id and content type together select the record; the heading becomes the
			// activity title.
			cID = Intent.GetStringExtra("contentID");
			conType = Intent.GetStringExtra ("passcontentType");
			Heading = Intent.GetStringExtra ("Heading");
			this.Title = Heading;

			new actionBarHandler (this);

			//Progress bar..
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle,
				activitySpinner._loadingText, true);

			//registration 
			resumeService register = new resumeService(this);
			// Page setup runs only when isInetPerfect reports a usable connection; otherwise the
			// else branch hides the spinner and shows a message.
			register.onCreate ();
			bool checkInet;
			checkInternet ci = new checkInternet();
			checkInet = ci.isInetPerfect(this,"connectivity");
			if(checkInet == true)
			{
				// The filter compares bankId as a string with cID and also requires IsVerified,
				// IsMobClient and a matching Type. If nothing matches, the financeViewList[0] read
				// below throws.
				financeViewList = FinanceList._bankList
					.Where(x=> x.bankId.ToString() == cID && x.IsVerified == true && x.IsMobClient == true && x.Type == conType)
						.ToList();

				TextView txtRestName = FindViewById<TextView>(Resource.Id.txtRestName);
				TextView txtLocation = FindViewById<TextView>(Resource.Id.txtLocation);
				TextView txtHours = FindViewById<TextView>(Resource.Id.txtHours);
				FindViewById<TextView>(Resource.Id.txtPhone);
				TextView txtAddress = FindViewById<TextView>(Resource.Id.txtAddress);
				TextView website = FindViewById <TextView> (Resource.Id.txtbankweb);
				TextView txtshortaddr = FindViewById<TextView>(Resource.Id.txtshortaddr);
				TextView txtlocatn = FindViewById<TextView>(Resource.Id.txtlocatn);
				TextView txtaddr = FindViewById<TextView>(Resource.Id.txtaddr);

				T_MAS_BANKS tmr = financeViewList [0];

				adBannerHandler clean = new adBannerHandler ();

				// The name has stripADTxt applied while the other fields use stripTags. The
				// cleaned name is appended to txtaddr's existing layout text.
				txtRestName.Text = clean.stripADTxt(tmr.bankName); 
				txtaddr.Text = txtaddr.Text + " " + txtRestName.Text;
				txtaddr.SetTextColor(Constants.telNoBackColor);
				txtlocatn.SetTextColor (Constants.telNoBackColor);
				txtshortaddr.Text = clean.stripTags(tmr.bankArea);
				txtLocation.Text = clean.stripTags(tmr.bankLocation);
				txtHours.Text = clean.stripTags(tmr.bankHours);
				txtAddress.Text = clean.stripTags(tmr.bankDescription);

				webaddr = clean.stripTags (tmr.Bank);

				// GetFileName keeps only the last path segment, so "a/b/logo.png" gives
				// "/images/AppBanking/logo.png". A null or empty URL leaves just the bare prefix,
				// and the default icon is loaded instead.
				string logopath = System.IO.Path.GetFileName (tmr.Mob_BankImageURL);
				string imgpath = "/images/AppBanking/" + logopath;

				ImageView spBanner = FindViewById<ImageView>(Resource.Id.imgDubaiPrizeBond);
				if(imgpath != "/images/AppBanking/")
				{
					spBanner.SetUrlDrawable(splashActivity.fileServerURL + imgpath);
				}
				else if (imgpath == "/images/AppBanking/")
				{
					spBanner.SetUrlDrawable(splashActivity.fileServerURL + "/images/AppBanking/appdetailviewicon.png");
				}

				website.Text = tmr.bankweb;
				Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
				int widthInPx = metrics.WidthPixels;
				int heightInPx = metrics.HeightPixels;
				float displayDensity = Resources.DisplayMetrics.Density;

				// Low-density large screens, for example density 1.0 at 800x1280, get a fixed 400
				// px height; every other screen caps the logo at 200 px. showAdBanner applies the
				// same rule.
				if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950) 
				{
					spBanner.LayoutParameters.Height = 400;
					spBanner.SetScaleType (ImageView.ScaleType.CenterCrop);
				} 
				else 
				{
					spBanner.SetMaxHeight (200);
					spBanner.SetScaleType (ImageView.ScaleType.CenterCrop);
				}
				showAdBanner (tmr.bannerImageURL, tmr.bannerlinkURL);

				TableLayout tl = FindViewById<TableLayout>(Resource.Id.tlUserDetailView);
				TableRow trHeader = FindViewById<TableRow>(Resource.Id.trHeader);
				TableRow trConcernDept = FindViewById<TableRow>(Resource.Id.trConcernDept);
				TableRow trFlexible = FindViewById<TableRow>(Resource.Id.trFlexible);
				TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
				TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
				TableLayout deltbl = FindViewById<TableLayout>(Resource.Id.tlUserDetailView);
				TableRow trwebsite = FindViewById <TableRow>(Resource.Id.trwebsite);

				// With no web address the row is removed. Otherwise the label is blanked, and the
				// stored tmr.bankweb is what the touch handler opens.
				if (website.Text == "" || website.Text == null) 
				{
					tl.RemoveView (trwebsite); 
				} 
				else 
				{
					website.Text = "";
					// Down only highlights the row; Up restores the colour and opens
					// advtWebBrowser with the address. The same pattern is used for the phone,
					// enquiry and sample-menu rows.
					trwebsite.Touch += delegate(object sender, View.TouchEventArgs e) 
					{
						if(e.Event.Action == MotionEventActions.Down)
						{
							trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
						} 
						else if(e.Event.Action == MotionEventActions.Up)
						{
							trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);

							Intent nextScreen = new Intent();
							nextScreen.SetClass(this, typeof(advtWebBrowser));
							nextScreen.AddFlags(ActivityFlags.NewTask);
							nextScreen.PutExtra("url",tmr.bankweb);
							StartActivity (nextScreen);
						}
					};
				}

				// The flexible and department rows are always removed on this screen.
				deltbl.RemoveView (trFlexible);
				deltbl.RemoveView (trConcernDept);

				trPhone.SetBackgroundColor(Constants.callBackColor);
				trPhone.Touch += delegate(object sender, View.TouchEventArgs e) 
				{
					if(e.Event.Action == MotionEventActions.Down)
					{
						trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
					} 
					else if(e.Event.Action == MotionEventActions.Up)
					{
						trPhone.SetBackgroundColor(Constants.callBackColor);

						// ActionView with a "tel:" Uri opens the dialer with the number filled in
						// rather than placing the call.
						Android.Net.Uri uri = Android.Net.Uri.Parse ("tel:" + tmr.Tel_no);
						Intent intent = new Intent (Intent.ActionView,uri);
						StartActivity (intent);
					}
				};

				// chkMenu is async void and is not awaited. OnCreate carries on, and the
				// sample-menu row is wired or removed later, when the API reply arrives.
				chkMenu (deltbl, txtRestName.Text); //to remove the sample menu listing

				trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
				string dbEmail = tmr.bankEmail;
				string dbID = cID;
				// An empty bank email removes the enquiry row, so no form can be opened for this
				// entry.
				if(dbEmail != "")
				{
					trOnlineEnquiry.Touch += delegate(object sender, View.TouchEventArgs e) 
					{
						if(e.Event.Action == MotionEventActions.Down)
						{
							trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
						} 
						else if(e.Event.Action == MotionEventActions.Up)
						{
							trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);

							AlertDialog.Builder builder = new AlertDialog.Builder(this);

							View view = this.LayoutInflater.Inflate(Resource.Layout.contactform, null);

							// Sizes the form to about 80% of the screen width using integer
							// division first: 1080 px gives 1080/100=10, times 80 is 800. A 1079
							// px screen also gives 800.
							view.FindViewById<LinearLayout>(Resource.Id.frmlay).LayoutParameters.Width = (int)((widthInPx / 100 * 80) + 0.5f);

							EditText txtFirstName = view.FindViewById<EditText>(Resource.Id.txtFirstName);
							EditText txtPhone = view.FindViewById<EditText>(Resource.Id.txtPhone);
							EditText txtEmail = view.FindViewById<EditText>(Resource.Id.txtEmail);
							DatePicker dateResBanking = view.FindViewById<DatePicker>(Resource.Id.dateResBanking);
							Spinner ddlday = view.FindViewById<Spinner>(Resource.Id.dayspin);
							EditText txtcomments = view.FindViewById<EditText>(Resource.Id.editTextMessage);
							Spinner ddlTime = view.FindViewById<Spinner>(Resource.Id.spinEnqTime);
							string[] itemsTime = new string[] {"08:00 AM","08:30 AM","09:00 AM","09:30 AM","10:00 AM","10:30 AM","11:00 AM","11:30 AM","12:00 PM",
								"12:30 PM","01:00 PM","01:30PM","02:00 PM","02:30 PM","03:00 PM","03:30 PM","04:00 PM","04:30 PM","05:00 PM","05:30 PM",
								"06:00 PM","06:30 PM","07:00 PM","07:30 PM","08:00 PM","08:30 PM","09:00 PM"};
							ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleDropDownItem1Line, itemsTime);
							ddlTime.Adapter = adapter;
							ddlTime.Prompt = "Time";

							string[] itemsday = new string[] {"Sunday","Monday","Tuesday","Wednesday","Thursday","Friday","Saturday"};
							ArrayAdapter<string> adapterday = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleDropDownItem1Line, itemsday);
							ddlday.Adapter = adapterday;
							ddlday.Prompt = "Day";
							bool validFirstName = false;
							bool validPhone = false;
							bool validEmail = false;

							// Builds the HTML email body with the typed text HTML-encoded, checks
							// the fields, and then either sends and saves the enquiry or shows
							// what is missing.
							builder.SetPositiveButton("SUBMIT", (send, eArgs) =>
								{
									string message = "<table cellpadding='0' cellspacing='5' border='0'>";
									message += "<tr><td colspan='2' align='left'></td></tr>";
									message += "<tr><td colspan='2' align='left'>Banking enquiry through dalteren.com.</td></tr>";
									message += "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr>";
									message += "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>";
									message += "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr>";
									message += "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem + "</td></tr>";
									message += "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem + "</td></tr>";
									message += "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr>";
									message += "</table>";

									string validMsg = "";
									// Each failed check adds a line to validMsg, so several
									// problems are reported in one message.
									if(txtFirstName.Text.Length != 0)
									{
										validFirstName = true;
									}
									else
									{
										validMsg = validMsg + "Name is required\r\n";
									}

									if(txtPhone.Text.Length != 0)
									{
										validPhone = true;
									}
									else
									{
										validMsg = validMsg + "Phone is required\r\n";
									}

									if (txtEmail.Text.Length != 0)
									{
										if(!Regex.Match(txtEmail.Text,@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$").Success)
										{
											validEmail = false;
											validMsg = validMsg + "Invalid Email Address" + "\r\n";
										}
										else
										{
											validEmail = true;
										}

									}
									else
									{
										validEmail = false;
										validMsg = validMsg + "Email is required\r\n";
									}

									if (validFirstName == true && validPhone == true && validEmail == true) 
									{
										// Both calls start background work and return at once. The
										// email goes to the bank address, and the reservation
										// stores the selected day as resDate and the selected time
										// as resTime.
										new emailAsyncClass(this, dbEmail, "Reservation from " + txtFirstName.Text, 
											message, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", 
											txtFirstName.Text, txtRestName.Text, "", "");

										insertReservation(conType, cID, txtRestName.Text, dbEmail, 
											txtFirstName.Text, txtEmail.Text, txtPhone.Text, 
											ddlday.SelectedItem.ToString(), ddlTime.SelectedItem.ToString());

										dialog.Cancel();
									}
									else
									{
										// Android dismisses an AlertDialog when a button is
										// pressed, so the form is shown again both right away and
										// from the error box's OK button. The typed values survive
										// because the same view is reused.
										AlertDialog.Builder builder1 = new AlertDialog.Builder(this);
										builder1.SetPositiveButton("OK", (send1, eArgs1) =>
											{
												dialog.Show();
												return;
											}
										);
										builder1.SetMessage(validMsg + "\r\nUnable to send.");
										builder1.Show();
										dialog.Show();
									}
								}
							);
							builder.SetNegativeButton("CANCEL", (send, eArgs) =>
								{
									return;
								}
							);
							builder.SetTitle ("Contact Us");
							builder.SetView (view);

							// Every Up on the row builds a new dialog and replaces the field, so
							// SUBMIT always works on the latest form.
							dialog = builder.Create();
							dialog.Show();
						}		
					};
				}
				else
				{
					deltbl.RemoveView (trOnlineEnquiry);
				}

				//##### DISTANCE ########
				Android.Util.DisplayMetrics metrics1 = Resources.DisplayMetrics;
				int widthInPx1 = metrics1.WidthPixels;
				int heightInPx1 = metrics1.HeightPixels;
				float displayDensity1 = Resources.DisplayMetrics.Density;

				TableLayout tl1 = FindViewById<TableLayout>(Resource.Id.tlUserDetailView);
				TableRow trDistance = FindViewById<TableRow>(Resource.Id.trDistance);

				Button btnMap = FindViewById<Button>(Resource.Id.btnMap);
				Button btnCheckout = FindViewById<Button>(Resource.Id.btnCheckout);
				// Each button gets half the screen width less 15 px: 1080 px gives 525 px.
				var btnWidth = (widthInPx1/2) - 15;

				///drawables
				gradientBG gbg = new gradientBG();

				btnMap.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10) );
				btnCheckout.SetBackgroundDrawable(gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", gbg.ToPBottom, 10) );

				btnMap.LayoutParameters.Width = btnWidth;
				btnCheckout.LayoutParameters.Width = btnWidth;

				calculateDistance cd = new calculateDistance(tmr.loclat, tmr.loclong);

				// cd.intDistance() returning 1111 removes the distance row; any other value shows
				// cd.strDistance().
				if(cd.intDistance() == 1111)
				{
					tl1.RemoveView(trDistance);
				}
				else
				{
					TextView txtDistance = FindViewById<TextView>(Resource.Id.txtDistance);
					txtDistance.SetText (cd.strDistance (), TextView.BufferType.Normal);
				}

				// Builds a new share dialog on every click. SMS and Twitter only show a notice;
				// email shares the name and the logo view, and WhatsApp shares the name.
				btnCheckout.Click +=  delegate
				{
					AlertDialog.Builder builder2 = new AlertDialog.Builder(this);
					View view1 = this.LayoutInflater.Inflate(Resource.Layout.layout_checkout, null);

					LinearLayout checkout_layout = view1.FindViewById<LinearLayout> (Resource.Id.checkout_layout);
					Button btnSms = view1.FindViewById<Button>(Resource.Id.btnSMS);
					Button btnTwitter = view1.FindViewById<Button>(Resource.Id.btnTwitter);
					Button btnEmail = view1.FindViewById<Button>(Resource.Id.btnEmail);
					Button btnWhatsapp = view1.FindViewById<Button>(Resource.Id.btnWhatsapp);

					ImageView imgCheckout = FindViewById<ImageView> (Resource.Id.imgDubaiPrizeBond); 
					string nameCheckout = tmr.bankName; 
					shareController sc = new shareController();

					btnSms.Click +=  delegate { ci.showMsg(this,"Coming Soon"); };
					btnTwitter.Click +=  delegate { ci.showMsg(this,"Coming Soon"); };

					btnEmail.Click +=  delegate 
					{ 
						sc.shareinEmail(this, nameCheckout, imgCheckout);
					};

					btnWhatsapp.Click +=  delegate { sc.shareinWhatssApp(this, nameCheckout); };


					builder2.SetView(view1);
					builder2.Show();
				};

				// When cd.availMap() is false a notice is shown and nothing else happens.
				// Otherwise the coordinates and name are passed through static fields on mapView
				// before it starts.
				btnMap.Click +=  delegate 
				{
					if(cd.availMap() == false)
					{
						AlertDialog.Builder builder2 = new AlertDialog.Builder(this);
						builder2.SetPositiveButton("OK", (send, eArgs) =>
							{
								return;
							}
						);
						builder2.SetMessage("Sorry! Map currently not available.");
						builder2.Show();
						return;
					}
					string name = FindViewById<TextView>(Resource.Id.txtRestName).Text;
					mapView.nlati = tmr.loclat;
					mapView.nlongi = tmr.loclong;
					mapView.mapName = name;
					StartActivity(typeof(mapView));
				};

				_progDialog.Hide();
			}
			else
			{
				_progDialog.Hide ();
				ci.showMsgInternet (this);
			}
		}

		/// <summary>
		/// Copies the enquiry into a bank_Reservation and inserts it into the mobile service table.
		/// As async void it cannot be awaited by the caller, so failures are only written to the
		/// console.
		/// </summary>
		private async void insertReservation (string conType, string restid, string restName, string restEmail,
			string cusFirstName, string cusEmail, string cusPhone, 
			string resDate, string resTime)
		{
			var reservation = new bank_Reservation
			{
				contentid = restid,
				contentname = restName,
				contentemail = restEmail,
				cusfirstname = cusFirstName,
				cusemail = cusEmail,
				cusphone = cusPhone,
				resdate = resDate,
				restime = resTime
			};
			try
			{
				await splashActivity.MobileService.GetTable<bank_Reservation> ().InsertAsync (reservation);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Posts the section, id and content type to the custom API and copies the reply into
		/// sampleMenuList. The sample-menu row is then wired to open eoSampleMenu, or removed when
		/// the list is empty.
		/// </summary>
		private async void chkMenu(TableLayout tl, string restrName)
		{
			var dict = new Dictionary<string,string>()
			{
				{ "section" , "Finance"},
				{ "compid" , cID},
				{ "contype" , conType.Replace("'","''")  }
			};

			IEnumerable<T_MAS_BANKS_MENU_JSON> itemsSampleMenu;
			try
			{
				itemsSampleMenu = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_BANKS_MENU_JSON>>
					("samplemenuapiairlinetravelrent", System.Net.Http.HttpMethod.Post, dict);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
				// On an API failure the method returns before touching the row, so trSampleMenu
				// stays on screen without a touch handler.
				return;
			}


			sampleMenuList = new List<T_MAS_BANKS_MENU>();
			for (int j = 0; j < itemsSampleMenu.Count(); j++)
			{
				// If copying an item throws, the loop stops and keeps the items copied so far.
				try{
					T_MAS_BANKS_MENU tmare = new T_MAS_BANKS_MENU();
					tmare.id = itemsSampleMenu.ElementAt(j).id;
					tmare.contentID = itemsSampleMenu.ElementAt(j).contentID;
					tmare.type = itemsSampleMenu.ElementAt(j).type;
					tmare.services = itemsSampleMenu.ElementAt(j).services;
					tmare.servicePriority = itemsSampleMenu.ElementAt(j).servicePriority;
					tmare.serviceTitle = itemsSampleMenu.ElementAt(j).serviceTitle;
					sampleMenuList.Add(tmare);

				}catch{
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

			TableRow trSampleMenu = FindViewById<TableRow> (Resource.Id.trSampleMenu);

			if (availSampleMenu == true) 
			{
				trSampleMenu.Touch += delegate(object sender, View.TouchEventArgs e) 
				{
					if(e.Event.Action == MotionEventActions.Down)
					{
						trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
					} 
					else if(e.Event.Action == MotionEventActions.Up)
					{
						trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);

						Intent nextScreen = new Intent();
						// Shows the loading indicator, then starts eoSampleMenu with the id, the
						// cleaned name and the section.
						new loadingAsyncClass(this, "Loading..").Execute();
						nextScreen.SetClass(this, typeof(eoSampleMenu));
						nextScreen.AddFlags(ActivityFlags.NewTask);
						nextScreen.PutExtra("restrID", cID);
						nextScreen.PutExtra("restrName", restrName);
						nextScreen.PutExtra("eoType", "Finance");

						StartActivity (nextScreen);

					}
				};
			} 
			else 
			{
				tl.RemoveView (trSampleMenu);
			}
		}


		/// <summary>
		/// Loads the ad banner from the file server using the same path rule as the logo. With no
		/// banner file, both the image and its container collapse to zero height.
		/// </summary>
		private void showAdBanner(string bannerPath, string bannerLinkURL)
		{
			string logopath = System.IO.Path.GetFileName (bannerPath);
			string imgpath = "/images/AppBanking/" + logopath;

			ImageView spBanner = FindViewById<ImageView>(Resource.Id.imgAdBanner);
			if(imgpath != "/images/AppBanking/")
			{
				spBanner.SetUrlDrawable(splashActivity.fileServerURL + imgpath);

				Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
				int widthInPx = metrics.WidthPixels;
				int heightInPx = metrics.HeightPixels;
				float displayDensity = Resources.DisplayMetrics.Density;

				if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950) 
				{
					spBanner.LayoutParameters.Height = 400;
					spBanner.SetScaleType (ImageView.ScaleType.CenterCrop);
				} 
				else 
				{
					spBanner.SetMaxHeight (200);
					spBanner.SetScaleType (ImageView.ScaleType.CenterCrop);
				}
			}
			else if (imgpath == "/images/AppBanking/")
			{
				spBanner.LayoutParameters.Height = 0;
				FindViewById<View>(Resource.Id.ADview).LayoutParameters.Height = 0;
			}

			// A click handler is attached only when a link exists; it opens advtWebBrowser with
			// that link, even when the image itself was collapsed.
			if (String.IsNullOrEmpty (bannerLinkURL) == false) {
				spBanner.Click += delegate(object e, EventArgs o) 
				{
					Intent nextScreen = new Intent ();
					nextScreen.SetClass (this, typeof(advtWebBrowser));
					nextScreen.AddFlags (ActivityFlags.NewTask);
					nextScreen.PutExtra ("url", bannerLinkURL);
					StartActivity (nextScreen);
				};
			}
		}

		#region Backbuttonpress

		/// <summary>
		/// Each lifecycle override creates a fresh resumeService for this activity and calls the
		/// matching method.
		/// </summary>
		protected override void OnPause(){
			base.OnPause ();
			resumeService register = new resumeService(this);
			register.onPause ();
		}

		protected override void OnStop(){
			base.OnStop ();
			resumeService register = new resumeService(this);
			register.onStop ();
		}

		protected override void OnResume(){
			base.OnResume ();
			resumeService register = new resumeService(this);
			register.onResume ();

		}

		public override void OnBackPressed()
		{
			// base.OnBackPressed finishes this activity first. The listing counters are then reset
			// and FinanceList is started with empty search filters.
			base.OnBackPressed();
			resumeService register = new resumeService(this);
			register.onBack();

			Intent nextScreen = new Intent();

			listCount.startCount = 0;
			listCount.endCount = 0;

			//Class Set
			nextScreen.SetClass (this, typeof(FinanceList));
			nextScreen.AddFlags (ActivityFlags.NewTask);
			nextScreen.PutExtra ("searchArea", "");
			nextScreen.PutExtra ("searchCuisine", "");
			nextScreen.PutExtra ("searchAlpha", "");
			this.StartActivity (nextScreen);
		}
		#endregion
	}

	/// <summary>
	/// Record type for the mobile service reservation table. insertReservation fills only the
	/// content, customer, date and time fields, leaving id, contentaltemail, cuslastname, pptytype
	/// and description unset.
	/// </summary>
	public class bank_Reservation
	{
		public string id { get; set; }
		public string contentid { get; set; }
		public string contentname { get; set; }
		public string contentemail { get; set; }
		public string contentaltemail { get; set; }
		public string cusfirstname { get; set; }
		public string cuslastname { get; set; }
		public string cusemail { get; set; }
		public string cusphone { get; set; }
		public string resdate { get; set; }
		public string pptytype { get; set; }
		public string description { get; set; }
		public string restime { get; set; }
	}
}
