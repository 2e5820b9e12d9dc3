/*
 * Shows the detail screen for one electronics listing, picked from ElectronicComplist's cached
 * list by the contentID and contype passed in the Intent. OnCreate fills in the text, image,
 * banner and distance. It removes the table rows whose data is empty and wires touch handlers on
 * the rest. chkMenu is started without being awaited, so the sample menu row is wired or removed
 * only after its service call returns. The enquiry dialog checks its input, then sends an email
 * and stores a record through insertReservation. Lifecycle overrides forward to resumeService, and
 * Back resets ElectronicComplist's filters and starts that list again.
 */
namespace mitaVo
{
	using System;
	using System.Windows;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text.RegularExpressions;
	using System.Net.Http;

	using Android.App;
	using Android.Content;
	using Android.OS;
	using Android.Runtime;
	using Android.Views;
	using Android.Widget;
	using Android.Net;
	using Android.Graphics;
	using Android.Util;
	
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

	using Microsoft.WindowsAzure.MobileServices;

	using Java.Util;

	using UrlImageViewHelper;

	/// <summary>
	/// Locks the screen to portrait, so the layout sizing below only needs to handle portrait width
	/// and height.
	/// </summary>
	[Activity (Label = "", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]	
	public class ElectronicCompView : Activity {

		ProgressDialog _progDialog;
		List<t_mas_electronicsServices> ElectronicsViewList;
		/// <summary>
		/// Static, so it outlives this activity; chkMenu replaces it with a new list on each call.
		/// </summary>
		public static List<t_mas_electronicsServices_menu> sampleMenuList;
		/// <summary>
		/// Holds whichever dialog was built last, enquiry or share; the enquiry SUBMIT handler
		/// closes or reopens the dialog through this field.
		/// </summary>
		public AlertDialog dialog;
		/// <summary>
		/// Set from the Intent in OnCreate; used for the listing lookup, the menu request, the
		/// enquiry record and the menu screen's extras.
		/// </summary>
		string cID="";
		string contype="";
		string Heading="";
		/// <summary>
		/// Set by chkMenu once the menu request finishes, not during OnCreate.
		/// </summary>
		bool availSampleMenu;
		string phoneNo;
		
		protected override void OnCreate(Bundle bundle) {
			
			base.OnCreate(bundle);
			// Initialises the Azure Mobile Services client platform before insertReservation and
			// chkMenu call splashActivity.MobileService.
			CurrentPlatform.Init ();
			
			var myActionBar = new actionBarHandler(this);
			SetContentView(Resource.Layout.wsbComplist);
			
			
			cID = Intent.GetStringExtra("contentID");
			Heading = Intent.GetStringExtra("Heading");
			Title = Heading;
			
			contype=Intent.GetStringExtra("contype");
			
			// The spinner is hidden at the end of both branches below, whether or not the device
			// is online.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			new resumeService(this).onCreate();
			var ci = new checkInternet();	
		    // The whole screen is only filled when the connectivity check passes; otherwise the
		    // spinner is hidden and the internet message is shown.
		    if (ci.isInetPerfect(this,"connectivity")) {
				
				var txtRestName = FindViewById<TextView>(Resource.Id.restName);
				var txtLocation = FindViewById<TextView>(Resource.Id.restLocation);
				var txthours= FindViewById<TextView>(Resource.Id.restHours);
				var txtdesc = FindViewById<TextView>(Resource.Id.restDesc);
				var txtPhoneNo = FindViewById<TextView>(Resource.Id.txtPhoneNo);
				var txtHeader=FindViewById<TextView>(Resource.Id.txtHeader); 
				var txtArea=FindViewById<TextView>(Resource.Id.txtArea);
				var txtWebsite=FindViewById<TextView>(Resource.Id.txtWebSite);
				
				// Keeps only verified mobile-client entries whose contentID, compared as a string,
				// and contentType match the Intent values; the first match is shown.
				ElectronicsViewList=(from x in ElectronicComplist._generalazureList where x.contentID.ToString()==cID && x.IsVerified==true && x.IsMobClient==true && x.contentType==contype.ToString() select x).ToList();
				var tmr = ElectronicsViewList[0];
				var ad = new adBannerHandler();
				txtRestName.Text= ad.stripADTxt(tmr.contentName);
				// Appends the listing name to the label text already in the layout; on large
				// screens the text below replaces this with the phone number.
				txtPhoneNo.Text=txtPhoneNo.Text + " " + txtRestName.Text;
				txtPhoneNo.SetTextColor(Constants.telNoBackColor);
				txtHeader.SetTextColor(Constants.telNoBackColor);
				txtArea.Text = ad.stripTags(tmr.contentArea);
				txtWebsite.Text =  tmr.contentWeb;
				
				txtLocation.Text= ad.stripTags(tmr.contentLocation);
				
				string tempHour="";
				tempHour=ad.castconvert(tmr.contentHours);				
				tempHour=ad.stripTags(tempHour);				
				txthours.Text=tempHour;
	
				txtdesc.Text=ad.stripTags(tmr.contentDescription);
				
				// GetFileName gives an empty result for a null or empty URL, or one ending in a
				// separator, which leaves serverPath equal to the bare folder path.
				var fn = System.IO.Path.GetFileName(tmr.contentImageURL);
				var serverPath="/images/AppElectronic/" + fn;
				var restImage = FindViewById<ImageView>(Resource.Id.restImage);
				// A real file name loads from the file server folder; the bare folder path falls
				// back to appdetailviewicon.png.
				if (serverPath!="/images/AppElectronic/")
				{
					restImage.SetUrlDrawable(splashActivity.fileServerURL + serverPath.ToString());
				}
				else if (serverPath=="/images/AppElectronic/")
				{
					restImage.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");
				}	
				
				// find screen size
				DisplayMetrics displayMetrics = Resources.DisplayMetrics;    
									
				int widthInPx = displayMetrics.WidthPixels;
				int heightInPx = displayMetrics.HeightPixels;    
				
				float displayDensity = this.Resources.DisplayMetrics.Density;
				
				// Large low-density screens get a fixed 400 px image; for example 800x1280 at
				// density 1.0 qualifies, while 1080x1920 at density 3.0 gets the 200 px maximum
				// instead.
				if(displayDensity<1.5 && widthInPx>=700 && heightInPx>=950)
				{	
					// image height in pixels
					restImage.LayoutParameters.Height = 400;
					restImage.SetScaleType(ImageView.ScaleType.CenterCrop);
					
					txtPhoneNo.Text=ad.stripTags(tmr.contentTelNo);
				}
				else
				{
					restImage.SetMaxHeight(200);
				    restImage.SetScaleType(ImageView.ScaleType.CenterCrop);
				}
				
				// Uses the same file-name and screen-size rules as the main image, and hides the
				// banner entirely when it has no file name.
				showAdBanner(tmr.bannerimage, tmr.bannerlinkURL );
				
				var tl = FindViewById<TableLayout>(Resource.Id.tlCompDet);
				
					var trwebsite = FindViewById<TableRow>(Resource.Id.trwebsite);
					if (txtWebsite.Text=="" || txtWebsite.Text==null){
						tl.RemoveView(trwebsite);
					}else{
						// The row is kept but its text is cleared; the web address is still read
						// from tmr.contentWeb when the row is tapped.
						txtWebsite.Text="";
						// Down highlights the row, and Up resets it and opens the address in
						// advtWebBrowser.
						trwebsite.Touch+=(object sender, View.TouchEventArgs e) => {
							if(e.Event.Action == MotionEventActions.Down) {
								trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
							}
							if(e.Event.Action == MotionEventActions.Up) {
								trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
								Intent browserIntent = new Intent();
								browserIntent.SetClass(this, typeof(advtWebBrowser));
								browserIntent.AddFlags(ActivityFlags.NewTask);
								browserIntent.PutExtra("url",tmr.contentWeb);
								StartActivity(browserIntent);
							}
						};
					}
					
					
					
				
					var trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
					phoneNo = tmr.contentTelNo;
					// Only an exact empty string removes the row; any other value makes the row
					// dial through a tel: URI with ActionView on release.
					if (phoneNo==""){
						tl.RemoveView(trPhone);}
					else{	
						trPhone.SetBackgroundColor(Constants.callBackColor);
						trPhone.Touch+=(object sender, View.TouchEventArgs e) => {
							if(e.Event.Action == MotionEventActions.Down) {
								
								trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
								
							}
							if(e.Event.Action == MotionEventActions.Up) {
								trPhone.SetBackgroundColor(Constants.callBackColor);
								
								var uri = Android.Net.Uri.Parse("tel:" + tmr.contentTelNo);
								var intent = new Intent(Intent.ActionView, uri);
								StartActivity(intent);
								
							}
						};
					}
					
					
					
					
						
					var trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);
					// Not awaited, so OnCreate carries on while the menu request runs, and the
					// menu row's state is settled later.
					chkMenu(tl, txtRestName.Text);
						
					
						var trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
						var dbEmail = tmr.contentEmail;
						// A non-empty contentEmail keeps the enquiry row active; an empty one
						// removes it.
						if (dbEmail != "") {
							trOnlineEnquiry.Touch+=(object sender, View.TouchEventArgs e) => {
							if(e.Event.Action == MotionEventActions.Down) {
								trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);

							}
							if(e.Event.Action == MotionEventActions.Up) {
								trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);

								// A new dialog and view are built on every release, so the fields
								// start blank each time the enquiry is opened.
								var dialogb = new AlertDialog.Builder(this);
								var viewin = this.LayoutInflater.Inflate(Resource.Layout.Enquiry, null);
								var ll=viewin.FindViewById<LinearLayout>(Resource.Id.llEnquiry);
								// Integer division happens before the multiply, so 1080 px gives
								// 1080/100 = 10, times 80 = 800, and the 0.5 has no effect on the
								// result.
								ll.LayoutParameters.Width  = (int)(widthInPx /100 *80 + 0.5f);
								
								EditText txtFirstName =viewin.FindViewById<EditText>(Resource.Id.txtFirstName);
								EditText txtPhone=viewin.FindViewById<EditText>(Resource.Id.txtPhone);
								EditText txtEmail=viewin.FindViewById<EditText>(Resource.Id.txtEmail);
								Spinner ddlday=viewin.FindViewById<Spinner>(Resource.Id.ddlday);
								EditText txtcomments=viewin.FindViewById<EditText>(Resource.Id.txtcomments);
								Spinner ddlTime=viewin.FindViewById<Spinner>(Resource.Id.ddlTime);
								string[] TimeList = { "08:00 AM", "08:30 AM", "09:00 AM", "09:30 AM", "10:00 AM", "10:30 AM", "11:00 AM",
													  "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM",
													  "02:30 PM","03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM",
													  "05:30 PM","06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM",
													  "08:30 PM","09:00 PM"
													};
								ArrayAdapter<string> adapterTime = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, TimeList);
								ddlTime.Adapter = adapterTime;
								ddlTime.Prompt="Time";
								string[] dayList = {"Sunday", "Monday","Tuesday", "Wednesday","Thursday", "Friday", "Saturday"};
								ArrayAdapter<string> adapterday = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, dayList);
								ddlday.Adapter = adapterday;
								ddlday.Prompt="Day";
								// These flags are captured by the SUBMIT handler; each one is only
								// ever set to true there.
								bool validFirstName = false;
								bool validPhone = false;
								bool validEmail = false;
								dialogb.SetPositiveButton("SUBMIT", (sender11, args) => {
								
								// Typed fields are HTML-encoded before going into the mail body;
								// time and day come from the fixed spinner lists and are inserted
								// as they are.
								string myguest = "<table cellpadding='0' cellspacing='5' border='0'><tr><td colspan='2' align='left'></td></tr>" +
												 "<tr><td colspan='2' align='left'>Enquiry through dalteren.com.</td></tr>" +
												 "<tr><td align='left' style='font-weight:bold;'>Name:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr>" +
												  "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>" +
												  "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr>"+
												  "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>"+
												  "<tr><td align='left' style='font-weight:bold;'>Day:&nbsp;</td><td align='left'>" + ddlday.SelectedItem.ToString() + "</td></tr>"+
												  "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + Android.Text.TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr>"+
												  "</table>";
								
			
								String msg = "";
								if (txtFirstName.Text.Length == 0)
									msg = msg + "Name is required\r\n";
								else
									validFirstName = true;

								if (txtPhone.Text.Length == 0)
									msg = msg + "Phone is required\r\n";
								else
									validPhone = true;
										
								if (txtEmail.Text.Length > 0)
								{
									var pattern = @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$";
									var match = Regex.Match(txtEmail.Text, pattern);
									if (!match.Success )
									{
										validEmail=false;
										msg = msg + "Invalid Email Address\r\n";
									}
									else
										validEmail = true;
								}
								else
									msg = msg + "Email is required\r\n";
								
								// The email goes to the listing's address, and the enquiry is also
								// stored through insertReservation with the chosen day and time.
								if(validFirstName && validPhone && validEmail)
								{
									var _emailService = new emailAsyncClass(this, dbEmail,"Enquiry from " + txtFirstName.Text, myguest, "Sent!", "Sending..", txtEmail.Text, "Your Enquiry", txtFirstName.Text,txtRestName.Text,"","");
									insertReservation("General Services",this.contype, this.cID, txtRestName.Text, dbEmail,txtFirstName.Text, txtEmail.Text, txtPhone.Text,ddlday.SelectedItem.ToString(),ddlTime.SelectedItem.ToString());
								
										dialog.Cancel();
								}
								else
								{
									// Shows the collected messages; both this line's OK and the
									// Show call below bring the enquiry dialog back after the
									// positive button closes it.
									var dialogm = new AlertDialog.Builder(this);
									dialogm.SetPositiveButton("OK", (sender1, args1) => { dialog.Show(); });
									dialogm.SetMessage(msg + "\r\nUnable to send.");
									dialogm.Show();
									dialog.Show();
								}
							
			
							
							});
							dialogb.SetNegativeButton("CANCEL", (sender1, args1) => {});
																	
							dialogb.SetTitle("ONLINE ENQUIRY");
							dialogb.SetView(viewin);
							dialog=dialogb.Create();
							dialog.Show();
							}
						};
					}
					else {
						tl.RemoveView(trOnlineEnquiry);
					}
					var trdirView = FindViewById<TableLayout>(Resource.Id.tlCompDet);
					var trLocation = FindViewById<TableRow>(Resource.Id.trLocation);
					var btnLoc = FindViewById<Button>(Resource.Id.btnLocatorMap);
					var ViewBorder = FindViewById<Button>(Resource.Id.btnBorderLayout);
					
					
					// Two buttons share one row: on a 720 px screen each is 720/2 - 15 = 345 px
					// wide.
					int ButtonWidth=widthInPx/2-15;
					
					//gradient bg
					var gra = new gradientBG();
					ViewBorder.SetBackgroundDrawable(gra.getGradienBGCurved("#e5e5e5", "#d4d4d4", gra.ToPBottom, 10));
					btnLoc.SetBackgroundDrawable(gra.getGradienBGCurved("#e5e5e5", "#d4d4d4", gra.ToPBottom, 10));
					btnLoc.LayoutParameters.Width = ButtonWidth;
					ViewBorder.LayoutParameters.Width = ButtonWidth;
					
					var cd = new calculateDistance(tmr.locLat,tmr.locLong);
					// Any value other than 1111 from intDistance shows the formatted distance;
					// 1111 removes the location row.
					if (@cd.intDistance() != 1111) {				
						
						var tnpView1 = FindViewById<TextView>(Resource.Id.restDistance);
						tnpView1.SetText (cd.strDistance(), TextView.BufferType.Normal);
					}
					else
					{
						trdirView.RemoveView(trLocation);
					}			
					
					//Share Intent
					ViewBorder.Click+=(object e, EventArgs o) => {
						var dialogb = new AlertDialog.Builder(this);
						var viewin = this.LayoutInflater.Inflate(Resource.Layout.prompts, null);
						var ll=viewin.FindViewById<LinearLayout>(Resource.Id.llShare);

						var btnShareUBER = viewin.FindViewById<Button>(Resource.Id.RbtnUBER);
						var btnShareCareem = viewin.FindViewById<Button>(Resource.Id.RbtnCareem);
						var btnShareEmail = viewin.FindViewById<Button>(Resource.Id.RbtnEmail);
						var btnShareWhats = viewin.FindViewById<Button>(Resource.Id.RbtnWhatsapp);
						btnShareUBER.Click+=(object e1, EventArgs o1) => {
							ci.showMsg(this, "Coming Soon");
						};
						
						btnShareCareem.Click+=(object e1, EventArgs o1) => {
							ci.showMsg(this, "Coming Soon");
						};
						
						btnShareEmail.Click+=(object e1, EventArgs o1) => {
							var sc = new shareController();
							var nameCheckout = tmr.contentName ;
							var imgCheckout=FindViewById<ImageView>(Resource.Id.restImage);
							sc.shareinEmail(this,nameCheckout,imgCheckout);
						};
						btnShareWhats.Click+=(object e1, EventArgs o1) => {
							var sc = new shareController();
							var nameCheckout = tmr.contentName ;
							sc.shareinWhatssApp(this,nameCheckout);
						};
													
						dialogb.SetView(viewin);
						dialog=dialogb.Create();
						dialog.Show();
									
					};
					
					btnLoc.Click+=(object e, EventArgs o) => {
						// The coordinates and name reach mapView through its static fields rather
						// than Intent extras, and resumeService.backClass is set to this screen
						// first.
						if (cd.availMap())
							{
								resumeService.backClass=this;
								var txtView = FindViewById<TextView>(Resource.Id.restName);
								var actLabel =txtView.Text;
								mapView.nlati=tmr.locLat;
								mapView.nlongi=tmr.locLong;
								mapView.mapName=actLabel;
								StartActivity(typeof(mapView));
							}
						else
						{
							new AlertDialog.Builder (this).SetPositiveButton ("OK", (sender, args) => {
							})
							.SetMessage ("Sorry! Map currently not available.").Show ();
						}
					};
					_progDialog.Hide();
			}else{
	           _progDialog.Hide();
			   ci.showMsgInternet(this); 
			}
		}
					
		/********************************************/
		private async void insertReservation(string pptyType,string ContentHead,string restid,string restName,string restEmail, string cusFirstName,string cusEmail,string cusPhone,string resDate,string resTime) {
				// Maps the enquiry onto a General_RESERVATION; the caller passes "General
				// Services" as pptyType, contype as ContentHead, and the selected day and time as
				// resDate and resTime.
				GeneralReservation.General_RESERVATION resObj = new GeneralReservation.General_RESERVATION()
				{
					pptyType=pptyType,
					ContentHead = ContentHead,
					ContentID = restid,
					ContentName = restName,
					ContentEmail = restEmail,
					cusFirstName=cusFirstName,
					cusEmail=cusEmail,
					cusPhone = cusPhone,
					resDate=resDate,
					resTime=resTime
				};
			
				// async void, so the caller never waits; a failed insert is only logged and the
				// user still sees the email flow.
				try {
					await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(resObj);
				} catch (Exception ex) {
					Log.Error("ElectronicCompView", ex.ToString());
				}
			}
		
		/******************************************/
		private async void chkMenu(TableLayout tl, string restrName) {
			
			Dictionary<string,string> prms =  new Dictionary<string,string>();
			prms.Add("section","Electronics");
			prms.Add("contentid",cID);
			// Single quotes in contype are doubled before sending; the other values are sent as
			// they are.
			prms.Add("contype",contype.Replace("'", "''"));
			IEnumerable<T_MAS_FURNITURES_MENU_JSON> menuItems;
			try {
				// POSTs to the generalservicesapi custom API; any failure is logged and replaced
				// with an empty sequence, which leads to the row being removed below.
				menuItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>("generalservicesapi",HttpMethod.Post,prms);
			} catch (Exception ex) {
				Log.Error("ElectronicCompView", ex.ToString());
				menuItems = Enumerable.Empty<T_MAS_FURNITURES_MENU_JSON>();
			}
			
		
			// Replaces the shared static list before filling it, so an earlier screen's items
			// never stay in it.
			sampleMenuList = new List<t_mas_electronicsServices_menu>();
			// Copies each returned item into the electronics menu type field by field; if copying
			// any item throws, the loop stops and keeps the items already added.
			for (int i = 0; i < menuItems.Count(); i++) {
				try {
					var menuItem = new t_mas_electronicsServices_menu();
						menuItem.ID = menuItems.ElementAt(i).ID;
						menuItem.contentid = menuItems.ElementAt(i).restrID;
						menuItem.contentType = menuItems.ElementAt(i).contype;
						menuItem.serviceTitle = menuItems.ElementAt(i).menuTitle;
						menuItem.serviceName = menuItems.ElementAt(i).menuName;
						menuItem.servicePrice = menuItems.ElementAt(i).menuPrice;
						menuItem.priority = menuItems.ElementAt(i).priority;
						menuItem.serviceDesc = menuItems.ElementAt(i).menuDesc;
						menuItem.serviceSecDesc = menuItems.ElementAt(i).menuSecDesc;
						menuItem.serviceType = menuItems.ElementAt(i).menuType;						
						menuItem.serviceTypePriority = menuItems.ElementAt(i).menuTypePriority;
						menuItem.serviceitempriority = menuItems.ElementAt(i).menuItemPriority;
						sampleMenuList.Add(menuItem);
				} catch {
					break;
				}
			}
			
			if (sampleMenuList.Count > 0) {
				availSampleMenu=true;
			} else {
				availSampleMenu=false;
			}	
			
			
			var trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);
			
			//sample menu handling
			if (availSampleMenu) {
					// Releasing the row shows a loading indicator and opens GeneralServices with
					// this listing's id, name and contype, with "Electronics" as the sub type.
					trSampleMenu.Touch+=(object sender, View.TouchEventArgs e) => {
						if(e.Event.Action == MotionEventActions.Down) {
							trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
						}
						if(e.Event.Action == MotionEventActions.Up) {
							trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
							Intent secActivity = new Intent();
							var fa = new loadingAsyncClass(this,"Loading..");
							fa.Execute();
							secActivity.SetClass(this, typeof(GeneralServices));
							secActivity.AddFlags(ActivityFlags.NewTask);
							secActivity.PutExtra("restrID",cID);
							secActivity.PutExtra("restrName",restrName);
							secActivity.PutExtra("eoType",contype);
							secActivity.PutExtra("eoSubType","Electronics");
							StartActivity(secActivity);
						}
					};
			} else {
				// An empty result, including a failed request, removes the sample menu row from
				// the table.
				tl.RemoveView(trSampleMenu);
			}
				
			
			
			
		}
		
		/*******************************************/
		
		private void showAdBanner(string bannerPath, string bannerLinkURL ) {
				// The same GetFileName rule as the main image applies: a null, empty or
				// folder-ending bannerPath yields the bare folder path.
				var fnbanner = System.IO.Path.GetFileName(bannerPath);
				var serverBannerPath="/images/AppElectronic/" + fnbanner;
				var adBanner = FindViewById<ImageView>(Resource.Id.adBanner);
				if (serverBannerPath!="/images/AppElectronic/")
				{
					adBanner.SetUrlDrawable(splashActivity.fileServerURL + serverBannerPath.ToString());
					// find screen size
					DisplayMetrics displayMetrics = Resources.DisplayMetrics;    
					int widthInPx = displayMetrics.WidthPixels;
					int heightInPx = displayMetrics.HeightPixels;    
				
					float displayDensity = this.Resources.DisplayMetrics.Density;
				
					// Uses the same size test as the main image: a fixed 400 px height on large
					// low-density screens, otherwise at most 200 px.
					if(displayDensity<1.5 && widthInPx>=700 && heightInPx>=950)
					{	
						// image height in pixels
						adBanner.LayoutParameters.Height = 400;
						adBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
					}
					else
					{
						adBanner.SetMaxHeight(200);
						adBanner.SetScaleType(ImageView.ScaleType.CenterCrop);
					}
				}
				else if (serverBannerPath=="/images/AppElectronic/")
				{
					// With no banner file, both the banner and the marginTopAdb spacer collapse to
					// zero height.
					adBanner.LayoutParameters.Height = 0;
					FindViewById(Resource.Id.marginTopAdb).LayoutParameters.Height=0;
				}
				
				// The banner only becomes clickable when a link is given; the click opens it in
				// advtWebBrowser.
				if (!String.IsNullOrEmpty(bannerLinkURL))
				{
					adBanner.Click+=(object e, EventArgs o) => {
						Intent browserIntent = new Intent();
						browserIntent.SetClass(this, typeof(advtWebBrowser));
						browserIntent.AddFlags(ActivityFlags.NewTask);
						browserIntent.PutExtra("url",bannerLinkURL);
						StartActivity(browserIntent);
					};
				}
		}
	
		/*************************************/
		protected override void OnPause() {
            base.OnPause();
            // Each lifecycle override calls the base method first, then the matching method on a
            // new resumeService for this activity.
            new resumeService(this).onPause();
        }

        protected override void OnStop() {
            base.OnStop();
            new resumeService(this).onStop();
        }
		
		protected override void OnResume() {
            base.OnResume();
           new resumeService(this).onResume();
        }
		
		public override void OnBackPressed() {
            // After the base call ends this screen, the list's counters and filters are reset,
            // contype is used as both its type and heading, and ElectronicComplist is started
            // again.
            base.OnBackPressed();
			new resumeService(this).onBack();
			
				Intent secActivity = new Intent();
			
				listCount.startCount=0;
				listCount.endCount=0;
				
				ElectronicComplist.area="";
				ElectronicComplist.alpha="";
				ElectronicComplist.contype=contype;
				ElectronicComplist.Heading=contype;
				secActivity.SetClass(this, typeof(ElectronicComplist));
				secActivity.AddFlags(ActivityFlags.NewTask);
				StartActivity(secActivity);
			
        } 
	}
	
}
