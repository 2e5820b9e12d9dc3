/*
 * Shows the detail page for one construction and maintenance listing, taken from
 * ConstructionMaintenanceList's static _azureList and picked by the "contentID" intent extra. When
 * the connectivity check passes, OnCreate fills the text and image views and wires touch handlers
 * for the website, phone, enquiry, share and map actions. It also starts chkMenu, which fetches
 * menu entries asynchronously and then either wires or removes the sample menu row. The enquiry
 * dialog validates its fields, then sends an email and calls insertReservation to store the
 * request through the mobile service. The lifecycle overrides forward to resumeService, and Back
 * reopens the list activity with the same content type and heading.
 */
using System;
using System.IO;
using System.Linq;
using SQLite;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Collections;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Android.Content.Res;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using Android.Webkit;
using UrlImageViewHelper;

namespace mitaVo
{
	/// <summary>
	/// Locks the screen to portrait; the empty label is replaced at runtime by the Heading extra
	/// that OnCreate assigns to Title.
	/// </summary>
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Label ="")]
	public class ConstructionMaintenanceView : Android.App.Activity{
		
		/// <summary>
		/// Shown while OnCreate builds the page and hidden at the end of both the online and the
		/// offline path.
		/// </summary>
		ProgressDialog _progDialog;
		
		
		
		/// <summary>
		/// Entries from the shared list whose id matches cID and which are flagged verified and
		/// mobile-client; only the first entry is displayed.
		/// </summary>
		List<construction_maintenance> constructionViewList;
		/// <summary>
		/// Static, so it outlives this activity and is replaced on every chkMenu run; it holds
		/// copies of the fetched menu entries.
		/// </summary>
		public static List<t_mas_Home_Improvement_SERVICES_MENU> sampleMenuList;
		/// <summary>
		/// Assigned each time the enquiry dialog is built; the SUBMIT handler reads this field at
		/// click time to cancel the dialog or show it again.
		/// </summary>
		public Android.App.AlertDialog dialog;
		/// <summary>
		/// Set by chkMenu after the fetch; it is true when at least one menu entry was copied.
		/// </summary>
		bool availSampleMenu;
		/// <summary>
		/// Content id from the "contentID" extra; used for the listing lookup, the menu request,
		/// the reservation record and the sample menu extra.
		/// </summary>
		string cID;
		/// <summary>
		/// Content type from "passcontentType"; sent to the menu API, stored as ContentHead on
		/// reservations and passed back to the list activity on Back.
		/// </summary>
		string conType;
		
		public List<Home_Improvement_Service> _homeList;
		public List<Home_Improvement_Service> _alumList;
		
		
		
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			// Initialises the mobile service client platform before any MobileService call this
			// activity makes later.
			CurrentPlatform.Init ();
		
			SetContentView (Resource.Layout.activitylistviewitemsRest);
			
			//content id
			cID = Intent.GetStringExtra("contentID");
			conType = Intent.GetStringExtra("passcontentType");
			
			//local variables
			string contentName;
			string contentLocation;
			string contentArea;
			string contentHours;
			string contentDescription;
			string contentLogoImageURL;
			string contentTelNo;
			string contentEmail;
			double loclat;
			double loclong;
			//heading for item
			string loadHeading = Intent.GetStringExtra("Heading");
			this.Title = loadHeading;
			
			
			//Loading action bar section
			new actionBarHandler(this);
			
			//page data loading here
			_progDialog=ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			//page data loading here
			
			//Loading page content
			//To listen the resume and pause events of the activity
			new resumeService(this).onCreate();
			
			//check internet availability
			checkInternet ci = new checkInternet();
			// Everything that reads the listing or uses the network runs only in this branch;
			// offline, the layout stays unfilled and only a message is shown.
			if(ci.isInetPerfect(this, "connectivity")){
			
				//get view elements
				//get  text view elements
				
				TextView txtRestName = FindViewById<TextView>(Resource.Id.restName);
				TextView txtRestLocation = FindViewById<TextView>(Resource.Id.restLocation);
				TextView txtRestHours = FindViewById<TextView>(Resource.Id.restLastOrder);
				TextView txtRestDesc = FindViewById<TextView>(Resource.Id.restDesc);
				TextView txtRestTelNo = FindViewById<TextView>(Resource.Id.restPhone);
				TextView txtRestTelNoDesc = FindViewById<TextView>(Resource.Id.restPhone_desc);
				TextView txtRestArea = FindViewById<TextView>(Resource.Id.restArea);
				TextView txtRestWebsite = FindViewById<TextView>(Resource.Id.restWeb);
				
				// Compares the ToString() form of contentId with cID, so the extra must match that
				// text exactly; a contentId of 42 matches only "42".
				constructionViewList=ConstructionMaintenanceList._azureList.Where(x => x.contentId.ToString() == cID && x.IsVerified == true && x.IsMobClient == true).ToList();
				construction_maintenance tmr=constructionViewList[0];
			
				contentName=tmr.contentName;
				contentLocation=tmr.contentLocation;				
				contentArea=tmr.contentArea;
				contentHours=tmr.contentHours;
				contentDescription=tmr.contentDescription;
				contentLogoImageURL=tmr.contentLogoImageURL;
				contentTelNo=tmr.contentTelNo;
				contentEmail=tmr.contentEmail;
				loclat=tmr.loclat;
				loclong=tmr.loclong;
			
				//call Ad handler
				adBannerHandler adBannerObj = new adBannerHandler();	
				
				// stripADTxt cleans the name shown here, and this displayed text, not contentName,
				// is what later goes into the email, the reservation, the sample menu extra and
				// the map name.
				txtRestName.Text=adBannerObj.stripADTxt(contentName);
				
				// Appends a space and the cleaned name to whatever text the layout already gives
				// this label.
				txtRestTelNoDesc.Text=txtRestTelNoDesc.Text+" "+txtRestName.Text;
				txtRestTelNoDesc.SetTextColor(Constants.telNoBackColor);
				txtRestTelNo.SetTextColor(Constants.telNoBackColor);
				
				txtRestArea.Text=adBannerObj.stripTags(tmr.contentArea);
			
				txtRestWebsite.Text=tmr.contentwebsite;
			
				txtRestLocation.Text=adBannerObj.stripTags(contentLocation);
				
				
				// convert XML content of construction and maintenance hours to CDATA content and strip tags. because XML content problems
				var strTim = "";			
				strTim=adBannerObj.castconvert(contentHours);
				strTim=adBannerObj.stripTags(strTim);
				
				txtRestHours.Text=strTim;
				
				txtRestDesc.Text=adBannerObj.stripTags(contentDescription);
				
			
				// Keeps only the file name of the logo URL and re-roots it under the server's
				// construction images folder.
				string logoFileName=Path.GetFileName(contentLogoImageURL);
				//declare the full path with images and foldername
				string uri="/images/AppConstructionMaintenance/"+logoFileName;
				
	  			var imgView=FindViewById<ImageView>(Resource.Id.restImg);
				// An empty or null file name leaves uri equal to the bare folder path; that case
				// loads the generic detail icon instead.
				if(uri != "/images/AppConstructionMaintenance/"){	
					//load image from server
					imgView.SetUrlDrawable(splashActivity.fileServerURL+uri); 
				}else if(uri=="/images/AppConstructionMaintenance/"){
					imgView.SetUrlDrawable(splashActivity.fileServerURL+"/images/appdetailviewicon.png"); 
				}	
					
					
				DisplayMetrics metrics = Resources.DisplayMetrics;
            	int widthInPx = metrics.WidthPixels;
            	int heightInPx = metrics.HeightPixels;
				float displayDensity = Resources.DisplayMetrics.Density;

					// Low-density large screens (density under 1.5 and at least 700 by 950 px,
					// such as 800x1280 at 1.0) get a fixed height of 400 px; all other screens are
					// capped at 200 px, and both cases are cropped to fill.
					if(displayDensity<1.5 && widthInPx>=700 && heightInPx>=950){
						imgView.LayoutParameters.Height = 400;
						imgView.SetScaleType(ImageView.ScaleType.CenterCrop);
					}else{
						
						imgView.SetMaxHeight(200);
						imgView.SetScaleType(ImageView.ScaleType.CenterCrop);
			        }
					
							
				//Ad Banner
				showAdBanner(tmr.adimage, tmr.Advetimage_link);
				
				//Hide Website when not available
				TableLayout trTableReserve=FindViewById<TableLayout>(Resource.Id.tblReserve);
				
				TableRow trwebsite=FindViewById<TableRow>(Resource.Id.tr_website);
				
				// A missing website removes its row; otherwise the label is cleared, and the URL
				// is still read from tmr.contentwebsite by the touch handler.
				if(txtRestWebsite.Text == "" || txtRestWebsite.Text == null){
					trTableReserve.RemoveView(trwebsite);
				}
				else {
					txtRestWebsite.Text="";
				trwebsite.Touch += (sender, e) =>{
					
						// Down highlights the row; Up restores it and opens the site in
						// advtWebBrowser with the URL as the "url" extra. Other touch actions are
						// ignored.
						if(e.Event.Action == MotionEventActions.Down){
						//change background color
						trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);	
					}
					else if(e.Event.Action == MotionEventActions.Up){
						//restore it to original color
					trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
					
					//handle embedded browser
					Intent it = new Intent();
					it.SetClass(this,typeof(advtWebBrowser));
					it.AddFlags(ActivityFlags.NewTask); 
					it.PutExtra("url",tmr.contentwebsite);
					StartActivity(it);
					
					}
				};
				
				
				}
				
				
				TableRow trPhone=FindViewById<TableRow>(Resource.Id.tr_pNo);
			
				//change background color of phoneTable
				trPhone.SetBackgroundColor(Constants.callBackColor);
				
				// end
			
				trPhone.Touch += (sender, e) => {
					
					// Down turns the row green; Up restores callBackColor and passes a tel: URI
					// with the listing's number to ActionView, which opens the dialer with the
					// number instead of placing the call.
					if(e.Event.Action == MotionEventActions.Down){
						//change background color
						trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
					}
					else if(e.Event.Action == MotionEventActions.Up){
						//restore it to original color
						trPhone.SetBackgroundColor(Constants.callBackColor);
				
						var uri = Android.Net.Uri.Parse ("tel:"+contentTelNo);
						var intent = new Intent(Intent.ActionView, uri);
	             		StartActivity(intent);
					}
				};
				
			
				
				
				//online reservation
				
				//check for online enquiry available
				TableRow trOnlineEnquiry=FindViewById<TableRow>(Resource.Id.onlineEnquiry);
				string dbEmail=contentEmail;
				// Only listings with a non-empty email get the enquiry form; for the others the
				// row is removed from the table.
				if(dbEmail!=""){
					
					trOnlineEnquiry.Touch += (sender, e) => {
				
						
						if(e.Event.Action == MotionEventActions.Down){
							//change background color
							trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
						
						}
						else if(e.Event.Action == MotionEventActions.Up){
							//restore it to original color
							trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);
							
							//all enquiry process goes here
							var builder = new AlertDialog.Builder(this);

							// The form view is inflated again on each Up, so every tap builds a
							// fresh dialog with fresh fields and fresh validation flags.
							View view = LayoutInflater.Inflate(Resource.Layout.activitylistviewonlinereservation, null);
							//width of enquiry form
							LinearLayout myLayout=view.FindViewById<LinearLayout>(Resource.Id.rreservetop);
							// The form width is 80 percent of the screen width, with integer
							// division done first: 1080 px gives 1080/100 = 10, times 80 = 800,
							// and 1050 px also gives 800.
							myLayout.LayoutParameters.Width = (int)(widthInPx/100*80+0.5f);
							
							EditText txtFirstName = view.FindViewById<EditText> (Resource.Id.txtFirstName);
							EditText txtPhone = view.FindViewById<EditText> (Resource.Id.txtPhone);
							EditText txtEmail = view.FindViewById<EditText> (Resource.Id.txtEmail);
							
							DatePicker txtResDate = view.FindViewById<DatePicker> (Resource.Id.datePicker);
							Spinner ddlday = view.FindViewById<Spinner> (Resource.Id.ddldayofWeek);
							
							EditText txtcomments = view.FindViewById<EditText> (Resource.Id.txtComment);
							
							
							//range of time
							Spinner ddlTime = view.FindViewById<Spinner> (Resource.Id.ddlTime);
							// Half-hour slots from 08:00 AM to 09:00 PM; the chosen string goes
							// unchanged into the email body and into the reservation's resTime.
							var items = new string[] {"08:00 AM","08:30 AM","09:00 AM","09:30 AM",
								"10:00 AM","10:30 AM","11:00 AM","11:30 AM",
								"12:00 PM","12:30 PM","01:00 PM","01:30PM",
								"02:00 PM", 
								"02:30 PM", "03:00 PM", "03:30 PM","04:00 PM","04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM",
								"06:30 PM", "07:00 PM", "07:30 PM","08:00 PM","08:30 PM", "09:00 PM"};
							
							var adapterTime = new ArrayAdapter<string>(this,Android.Resource.Layout.SimpleSpinnerItem,items);
							ddlTime.Adapter=adapterTime;
							ddlTime.Prompt="Time";
							
							
							//enquiry days
							var itemsday = new string[] {"Sunday","Monday","Tuesday","Wednesday","Thursday","Friday","Saturday"};							
							// The weekday name chosen here is stored as resDate in the
							// reservation.
							var adapterDay = new ArrayAdapter<string>(this,Android.Resource.Layout.SimpleSpinnerItem,itemsday);
							ddlday.Adapter=adapterDay;
							ddlday.Prompt="Day";

							
							// These flags are declared outside the SUBMIT handler, so they keep
							// their values across repeated presses on this dialog; only the email
							// flag is set back to false when its check fails.
							bool validFirstName = false;
							bool validPhone = false;
							bool validEmail = false;
							
							builder.SetPositiveButton("SUBMIT", (dc, ev) => {
							// Body of the enquiry email. User-typed text goes through HtmlEncode,
							// while the time and day come from the fixed spinner lists and are
							// inserted as they are.
							string content="<table cellpadding='0' cellspacing='5' border='0'>"+
								"<tr>"+
								"<td colspan='2' align='left'></td>"+
								"</tr>"+
								"<tr>"+
								"<td colspan='2' align='left'>Construction & Maintenance Enquiry through dalteren.com.</td>"+
								"</tr>"+
								"<tr>"+
								"<td align='left' style='font-weight:bold;'>Name:&nbsp;</td>"+
								"<td align='left'>"+TextUtils.HtmlEncode(txtFirstName.Text)+"</td>"+
								"</tr>"+
								"<tr>"+
								"<td align='left' style='font-weight:bold;'>Email:&nbsp;</td>"+
								"<td align='left'>"+TextUtils.HtmlEncode(txtEmail.Text)+"</td>"+
								"</tr>"+
								"<tr>"+
								"<td align='left' style='font-weight:bold;'>Phone:&nbsp;</td>"+
								"<td align='left'>"+TextUtils.HtmlEncode(txtPhone.Text)+"</td>"+
								"</tr>"+						
								"<tr>"+
								"<td align='left' style='font-weight:bold;'>Time:&nbsp;</td>"+
								"<td align='left'>"+ddlTime.SelectedItem.ToString()+"</td>"+							
								"</tr>"+																
								"<tr>"+
								"<td align='left' style='font-weight:bold;'>Day:&nbsp;</td>"+
								"<td align='left'>"+ddlday.SelectedItem.ToString()+"</td>"+							
								"</tr>"+
								"<tr>"+
								"<td align='left' style='font-weight:bold;'>Comments:&nbsp;</td>"+
								"<td align='left'>"+TextUtils.HtmlEncode(txtcomments.Text)+"</td>"+							
								"</tr>"+																
								"</table>";
								
								// Errors build up line by line, so every missing field is reported
								// together in one message.
								var error="";
								if((txtFirstName.Text).Length == 0){
									error += "Name is required\r\n";
								} else{
									validFirstName = true;
								}
								if((txtPhone.Text).Length == 0){
									error += "Phone is required\r\n";
								} else {
									validPhone = true;
								}
								if((txtEmail.Text).Length == 0) {
									error += "Email is required\r\n";
								} 
								else 
								{
									
									string strReg="^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$";
									Regex objReg= new Regex(strReg);
									Match m = objReg.Match(txtEmail.Text);
									bool b = m.Success;
									if(b==false)
									{
										validEmail=false;
										error += "Invalid Email Address\r\n";
									}
									else{
										validEmail=true;
									}
								}
								// The email and the reservation insert start only when all three
								// checks pass; insertReservation is async void, so the dialog is
								// cancelled without waiting for the store.
								if (validFirstName && validPhone && validEmail) {
									//send email
									new emailAsyncClass(this, dbEmail, 
									"Enquiry from "+txtFirstName.Text,content,
									"Sent!","Sending..",
									txtEmail.Text, "Your Enquiry", txtFirstName.Text, txtRestName.Text,
									"", "");
									
									string ppType="Construction and Maintenance Services";
									
									//Construction and Maintenance Services insert to DB
									insertReservation(ppType, conType, cID, txtRestName.Text, dbEmail, txtFirstName.Text, txtEmail.Text, txtPhone.Text,ddlday.SelectedItem.ToString(),ddlTime.SelectedItem.ToString());
									
									//insert call ends here
									
									
									 dialog.Cancel();
								} else {
									// On failure an error box lists the problems; both its OK
									// handler and the next line show the enquiry dialog again.
									var error1 = new AlertDialog.Builder(this);
									error1.SetPositiveButton("OK", (ac, am) => { dialog.Show(); });
									error1.SetMessage(error + "\r\nUnable to send.").Show();
									
									dialog.Show();
								}
							});
							// CANCEL only lets the dialog close.
							builder.SetNegativeButton("CANCEL", (id, ev) => {
								return;
							});
							builder.SetTitle ("ONLINE ENQUIRY");
							builder.SetView (view);
							// The dialog is stored in the field before Show, so the SUBMIT handler
							// can reach it.
							dialog = builder.Create();
							dialog.Show ();	
						}
					};
				}else{
					//remove online enquiry row from layout
					trTableReserve.RemoveView(trOnlineEnquiry);
				}
				//end online reservation
				
				//check for sample menu
				chkMenu(trTableReserve,txtRestName.Text);
				
				//check distance and show
				//phone and distance holding rows
				DisplayMetrics metrics1 = Resources.DisplayMetrics;
            	int widthInPx1 = metrics1.WidthPixels;
            	int heightInPx1 = metrics1.HeightPixels;
				float displayDensity1 = Resources.DisplayMetrics.Density;
				
				TableLayout tlMainPage=FindViewById<TableLayout>(Resource.Id.tblReserve);
				TableRow trDistanceSec=FindViewById<TableRow>(Resource.Id.tr_distance);
				Button mnInBtn=FindViewById<Button>(Resource.Id.confirm_inquiry);
				Button mnInBtn2=FindViewById<Button>(Resource.Id.btnMap1);
				
				int reqWidth1;
            	
            	// Each of the two buttons gets half the screen width minus 15 px; a 720 px screen
            	// gives 345 px.
            	reqWidth1=widthInPx1/2-15;
				
				gradientBG gBG=new gradientBG();
				// Both buttons get the same curved gradient background from gradientBG.
				mnInBtn.SetBackgroundDrawable(gBG.getGradienBGCurved("#e5e5e5","#d4d4d4",gBG.ToPBottom,10));
			    mnInBtn2.SetBackgroundDrawable(gBG.getGradienBGCurved("#e5e5e5","#d4d4d4",gBG.ToPBottom,10));
				
				//end
				
				
				//set width of the buttons to screen size 
				
				mnInBtn2.LayoutParameters.Width=reqWidth1;
				mnInBtn.LayoutParameters.Width=reqWidth1;
				
				//get distance to the location
				calculateDistance objCalc=new calculateDistance(loclat,loclong);
				
				// When intDistance returns 1111 the distance row is removed; any other result
				// shows the text from strDistance.
				if(objCalc.intDistance()==1111){
					 	//remove distance from layout
					tlMainPage.RemoveView(trDistanceSec);
				}else{
					TextView txtRestDistance = FindViewById<TextView>(Resource.Id.restDist);
					txtRestDistance.SetText(objCalc.strDistance(), TextView.BufferType.Normal);
				} 
				
			
				//Share button event
				mnInBtn.Click += delegate {
					
					
					// In this share dialog the Facebook and Twitter buttons only show "Coming
					// Soon"; Email shares the raw contentName together with the displayed logo
					// view, and WhatsApp shares only the name.
					var builder = new AlertDialog.Builder(this);

						View view = LayoutInflater.Inflate(Resource.Layout.activitylistviewonlinesharer, null);
					LinearLayout myLayoutforShare=view.FindViewById<LinearLayout>(Resource.Id.rsharertop);
					Button sharethruFb=view.FindViewById<Button>(Resource.Id.facebookShare);
					Button sharethruTwitter=view.FindViewById<Button>(Resource.Id.twitterShare);
					Button sharethruEmail=view.FindViewById<Button>(Resource.Id.emailShare);
					Button sharethruWhatsApp=view.FindViewById<Button>(Resource.Id.whatsappShare);
					ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.restImg);
					string nameCheckout = contentName;
					
					shareController sc = new shareController();
					
					
					sharethruFb.Click += delegate {
						ci.showMsg(this, "Coming Soon");
					};
					sharethruTwitter.Click += delegate {
						ci.showMsg(this, "Coming Soon");
					};
					sharethruEmail.Click += delegate {
						sc.shareinEmail(this,nameCheckout,imgCheckout);
					};
					sharethruWhatsApp.Click += delegate {
						sc.shareinWhatssApp(this,nameCheckout);
					};
					
					
					
					
					
					builder.SetView (view);
					builder.Show();
					
					
					
				};
				
				mnInBtn2.Click += delegate {
					
					
					// availMap decides whether the map opens; when it returns false, only a notice
					// is shown.
					if(!objCalc.availMap()){
						new AlertDialog.Builder(this).SetPositiveButton("OK", (o, e) => {
						}).SetMessage("Sorry! Map currently not available.").Show();
					}else{
					
						string showRestName=FindViewById<TextView>(Resource.Id.restName).Text;
						
						Intent ishowmap = new Intent();
						// The coordinates and name reach mapView through its static fields, which
						// are set before StartActivity, not through intent extras.
						ishowmap.SetClass(this,typeof(mapView));
						ishowmap.AddFlags(ActivityFlags.NewTask); 
						
						
						//passing values
						mapView.nlati=tmr.loclat;
						mapView.nlongi=tmr.loclong;
						mapView.mapName=showRestName;
						
						
						//send values to activity
						StartActivity(ishowmap);
					}	
					
					
				};
				
				
				
				
				// Hidden here even if chkMenu's fetch is still running, because chkMenu is async
				// void and can return at its first await.
				_progDialog.Hide();
			}else{
				//internet not avail
				_progDialog.Hide();
				ci.showMsgInternet(this);
			}
		}
		
		//general_RESERVATION
		//async function call reservation insert
		// code starts here for reservation
		async void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone,string resDate,string resTime) {
		
			// Copies the arguments into one General_RESERVATION record; from the enquiry form,
			// resDate receives the weekday name and resTime the time slot text.
			GeneralReservation.General_RESERVATION mrs = new GeneralReservation.General_RESERVATION
			{
   				pptyType = pptyType,
				ContentHead = ContentHead,
				ContentID = restid,
				ContentName=restName,
				ContentEmail=restEmail,
				cusFirstName=cusFirstName,
				cusEmail=cusEmail,
				cusPhone=cusPhone,
				resDate=resDate,
				resTime=resTime
			};

			try{
				// Inserted through the mobile service client; any failure is only logged under
				// this activity's tag, so the user gets no feedback from here.
				await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(mrs);
			}catch(Exception ex){
				Log.Error("ConstructionMaintenanceView", ex.Message);
			}

			
		}
		// code ends here for reservation
		
		async void chkMenu(TableLayout tl, string contentName){
			//check for sample menu availability
		
			Dictionary<string, string> jsonParam = new Dictionary<string, string>();
			// Single quotes in the content type are doubled before posting, so "Kid's" becomes
			// "Kid''s"; cID is sent as it is.
			jsonParam.Add("contentType", conType.Replace("'","''"));
			jsonParam.Add("contentID", cID);
			//call async function					
			IEnumerable<t_mas_Home_Improvement_SERVICES_MENU> menuItems;
			try{
				// Posts both parameters to the "homemenuapi" custom API; any exception becomes an
				// empty sequence, and the sample menu row is then removed.
				menuItems = await splashActivity.MobileService
					.InvokeApiAsync<IEnumerable<t_mas_Home_Improvement_SERVICES_MENU>>("homemenuapi", System.Net.Http.HttpMethod.Post, jsonParam);
			}catch(Exception){
				menuItems = Enumerable.Empty<t_mas_Home_Improvement_SERVICES_MENU>();
			}
			
			

				
					sampleMenuList=new List<t_mas_Home_Improvement_SERVICES_MENU>();
					// Copies each entry field by field into a new object; a failed copy stops the
					// loop and keeps the entries already added.
					for (int i = 0; i < menuItems.Count(); i++){
						try{
							t_mas_Home_Improvement_SERVICES_MENU itemMdata = new t_mas_Home_Improvement_SERVICES_MENU();
							itemMdata.id=menuItems.ElementAt(i).id;
							itemMdata.contentId=menuItems.ElementAt(i).contentId;
							itemMdata.type=menuItems.ElementAt(i).type;
							itemMdata.Services=menuItems.ElementAt(i).Services;
							itemMdata.ServicePriority=menuItems.ElementAt(i).ServicePriority;
							itemMdata.ServiceTitle=menuItems.ElementAt(i).ServiceTitle;
					
							sampleMenuList.Add(itemMdata);
						}catch{
							break;
						}
						
					}
				
				
					if(sampleMenuList.Count>0){
						availSampleMenu=true;
					}else{
						availSampleMenu=false;
					}
			
			//sample menu button visibility
			TableRow trSampleMenu=FindViewById<TableRow>(Resource.Id.tr_eo_samplemenu);
			// With entries, touching the row highlights it, starts loadingAsyncClass and opens
			// eoSampleMenu with the content id, the displayed name and the "construction" type;
			// without entries, the row is removed from the table passed in.
			if(availSampleMenu)
			{
				
				trSampleMenu.Touch += (sender, e) => {
					
						
					if(e.Event.Action == MotionEventActions.Down){
						//change background color
						trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
					
					}
					else if(e.Event.Action == MotionEventActions.Up){
						//restore it to original color
						trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);
						//call sample menu acitivity
						
						//call loading async class
						Intent it = new Intent();						
						new loadingAsyncClass(this,"Loading..").Execute(new Java.Lang.Object[]{});
						
						it.SetClass(this,typeof(eoSampleMenu));
						it.AddFlags(ActivityFlags.NewTask);
						it.PutExtra("restrID",cID);
						it.PutExtra("restrName",contentName);
						it.PutExtra("eoType","construction");
						StartActivity(it);
					}
				};
			}else{
				tl.RemoveView(trSampleMenu);
			}
			
		}
			
		/// <summary>
		/// Uses the same file-name rule as the logo: a real file name loads the banner and sizes it
		/// the way the logo is sized, while an empty one collapses both the image and popularlayout
		/// to zero height.
		/// </summary>
		private void showAdBanner(string bannerPath, string bannerLinkURL){
				//Ad Banner
				
				//get ad banner 
				//show ad banner
				// get file name from the path
				string fileName=Path.GetFileName(bannerPath);
				//declare the full path with images and foldername
				string uri="/images/AppConstructionMaintenance/"+fileName;
				
				var imgAdView=FindViewById<ImageView>(Resource.Id.PopularPickImg);
			
				if(uri != "/images/AppConstructionMaintenance/"){	
					//load image from server
					imgAdView.SetUrlDrawable(splashActivity.fileServerURL+uri); 
					
					//size of image handler section
					DisplayMetrics metrics = Resources.DisplayMetrics;
            		int widthInPx = metrics.WidthPixels;
            		int heightInPx = metrics.HeightPixels;
					float displayDensity = Resources.DisplayMetrics.Density;
					
					
					if(displayDensity<1.5 && widthInPx>=700 && heightInPx>=950){
						imgAdView.LayoutParameters.Height = 400;
						imgAdView.SetScaleType(ImageView.ScaleType.CenterCrop);
					}else{
						imgAdView.SetMaxHeight(200);
						imgAdView.SetScaleType(ImageView.ScaleType.CenterCrop);
			        }
					
				}else if(uri=="/images/AppConstructionMaintenance/"){
				//	load default link or nothing	
					imgAdView.LayoutParameters.Height = 0;
					
					var testlay=FindViewById(Resource.Id.popularlayout);
					testlay.LayoutParameters.Height = 0;
				}
				
				// Tapping the banner opens advtWebBrowser only when a link is set; otherwise no
				// click handler is attached.
				if(!String.IsNullOrEmpty(bannerLinkURL)){
					imgAdView.Click+= delegate {
					//activate intent and process the link	
						
					Intent it4 = new Intent();
					it4.SetClass(this,typeof(advtWebBrowser));
					it4.AddFlags(ActivityFlags.NewTask); 
					it4.PutExtra("url",bannerLinkURL);
					StartActivity(it4);
						
					
					};
				}	
				
				//Ad Banner Ends here
		}		
				
		//Pause button action			
		protected override void OnPause()
		{
			// Each lifecycle override calls the base method first, then forwards the event to a
			// new resumeService bound to this activity.
			base.OnPause();
			new resumeService(this).onPause();
		}
		
		//stop button action
		protected override void OnStop()
		{
			base.OnStop();
			new resumeService(this).onStop();
		}
		
		//resume action
		protected override void OnResume(){
			base.OnResume();
			new resumeService(this).onResume();
		}
			
		//send the results back to target
		public override void OnBackPressed(){
			// The base handling finishes this activity; the listCount counters are then zeroed and
			// the list is reopened with the same type and heading and empty search filters.
			base.OnBackPressed();
			new resumeService(this).onBack();
			listCount.startCount=0;
			listCount.endCount=0;
			Intent it4 = new Intent();
			it4.SetClass(this,typeof(ConstructionMaintenanceList));
			it4.AddFlags(ActivityFlags.NewTask); 
			it4.PutExtra("passcontentType", this.conType);
			it4.PutExtra("Heading",this.Title);
			it4.PutExtra("searchArea","");
			it4.PutExtra("searchAlpha","");
			StartActivity(it4);
		}
	}
}
