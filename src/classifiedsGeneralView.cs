/*
 * Shows one classified listing, chosen by the "accomid" intent extra, from
 * classifiedsGeneralList.staticGeneralList. OnCreate checks connectivity and then calls
 * getTblConfig, which fetches the seller's config rows from the mobile service. Only when that
 * call succeeds does it call displayOthers to fill the views. getTelNo and getMobileNo fall back
 * to the first fetched row when the listing has no number of its own. displayOthers removes table
 * rows for empty fields, wires tap-to-call rows, and opens an enquiry dialog whose send button
 * validates the input, passes the message to emailAsyncClass and stores it through insertEnquiry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using Microsoft.WindowsAzure.MobileServices;
using UrlImageViewHelper;

namespace mitaVo
{
	[Activity(Label = "", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
	public class classifiedsGeneralView :Activity
	{
		/// <summary>
		/// Holds the enquiry dialog built in displayOthers, so the send handler can cancel it after
		/// a good submit or show it again after a failed check.
		/// </summary>
		public AlertDialog dialog;
		/// <summary>
		/// Shown in OnCreate. It is hidden when there is no connectivity, when the config API call
		/// throws, or at the end of displayOthers.
		/// </summary>
		ProgressDialog _progDialog;
		
		/// <summary>
		/// Listings whose accomid matches the intent extra. It is filtered in OnCreate and again in
		/// displayOthers, and only element 0 is used.
		/// </summary>
		public List<seller_accom_details> propViewList;
		/// <summary>
		/// Config rows for the listing's email, filled by getTblConfig. It stays null until that
		/// call completes, so getTelNo and getMobileNo must only run after it.
		/// </summary>
		public List<tblConfig> tblConfigList;
		/// <summary>
		/// The same list as tblConfigList, published on the class after each successful fetch.
		/// </summary>
		public static List<tblConfig> staticTblConfigList;
		
		private string accomid;

		protected override void OnCreate(Bundle bundle)
		{
			
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.classifiedsGeneralView);
			// Compared against each listing's accomid.ToString(), so the extra must match that
			// string form exactly.
			accomid = Intent.GetStringExtra("accomid");
            // Indeterminate spinner that stays up until the asynchronous config fetch has either
            // failed or finished filling the screen.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();
            
            checkInternet cInt = new checkInternet();
            if (cInt.isInetPerfect(this, Context.ConnectivityService))
            {
	            // Assumes at least one listing has this accomid. With no match, indexing element 0
	            // on the next line throws.
	            propViewList = classifiedsGeneralList.staticGeneralList.Where(x => x.accomid.ToString() == accomid).ToList();
	            seller_accom_details _propView = propViewList[0];
	            // Fire-and-forget async call. OnCreate returns at once, and the views are filled
	            // later by displayOthers when the fetch completes.
	            getTblConfig(_propView.email);
            }
            else
            {
                // Without connectivity nothing is fetched, so the layout stays unpopulated behind
                // the message shown by checkInternet.
                _progDialog.Hide();
                cInt.showMsgInternet(this);
            }
		}
		
		public override void OnBackPressed()
        {
            // Each lifecycle override runs the base Activity behaviour first and then the matching
            // resumeService hook on a fresh instance.
            base.OnBackPressed();
			new resumeService(this).onBack();
        }
        
        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }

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
		
		/// <summary>
		/// Posts the seller email to the "cfgettelno" custom API and copies the returned rows into
		/// tblConfigList. It then calls displayOthers, so the view is built only after the fallback
		/// numbers are available. Single quotes in the email are doubled before sending, for
		/// example "o'neil" becomes "o''neil".
		/// </summary>
		private async void getTblConfig(string email)
        {
            //Create a dictionary of parameters. The keys (strings) must match!
            var parameters = new Dictionary<string, string>{
                                        {"email", email.Replace("'","''")},
                                    };

            //invoke the custom api with our parameter dictionary and HTTP POST
            IEnumerable<tblConfig_json> configRows;
            // Any failure of the API call is logged and ends the method after hiding the spinner.
            // displayOthers is then never called and the listing stays blank.
            try
            {
                configRows = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<tblConfig_json>>("cfgettelno",
                                               System.Net.Http.HttpMethod.Post,
                                               parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _progDialog.Hide();
                return;
            }
            // A new list replaces any earlier one, so rows from a previous fetch never mix with
            // this one.
            tblConfigList = new List<tblConfig>();

            // Copies each JSON row into a tblConfig field by field. ElementAt(index) re-walks the
            // enumerable for every field.
            for (var index = 0; index < configRows.Count(); index++)
            {
                try
                {
                    tblConfig configRow = new tblConfig();

                    configRow.id = configRows.ElementAt(index).id;
                    configRow.Username = configRows.ElementAt(index).Username;
                    configRow.Password = configRows.ElementAt(index).Password;
                    configRow.bProtect = configRows.ElementAt(index).bProtect;
                    configRow.sCalendarEventsPage = configRows.ElementAt(index).sCalendarEventsPage;
                    configRow.bShowCalendar = configRows.ElementAt(index).bShowCalendar;
                    configRow.bEventsPopUp = configRows.ElementAt(index).bEventsPopUp;
                    configRow.bUpcomingEvents = configRows.ElementAt(index).bUpcomingEvents;
                    configRow.intUpcomingEvents = configRows.ElementAt(index).intUpcomingEvents;
                    configRow.bYearlyEvents = configRows.ElementAt(index).bYearlyEvents;
                    configRow.bWeekColumn = configRows.ElementAt(index).bWeekColumn;
                    configRow.sWeekType = configRows.ElementAt(index).sWeekType;
                    configRow.bHTMLText = configRows.ElementAt(index).bHTMLText;
                    configRow.bStripHTML = configRows.ElementAt(index).bStripHTML;
                    configRow.bEventDelete = configRows.ElementAt(index).bEventDelete;
                    configRow.bEventEditorName = configRows.ElementAt(index).bEventEditorName;
                    configRow.bEmailer = configRows.ElementAt(index).bEmailer;
                    configRow.intEmailDays = configRows.ElementAt(index).intEmailDays;
                    configRow.sFrom = configRows.ElementAt(index).sFrom;
                    configRow.sAdministratorsEmail = configRows.ElementAt(index).sAdministratorsEmail;
                    configRow.sMailRecipient = configRows.ElementAt(index).sMailRecipient;
                    configRow.sMailRecipientBCC = configRows.ElementAt(index).sMailRecipientBCC;
                    configRow.sMailObject = configRows.ElementAt(index).sMailObject;
                    configRow.sMailServerAddress = configRows.ElementAt(index).sMailServerAddress;
                    configRow.sFormat = configRows.ElementAt(index).sFormat;
                    configRow.sEventTitleBGColor = configRows.ElementAt(index).sEventTitleBGColor;
                    configRow.sEventTitleForeColor = configRows.ElementAt(index).sEventTitleForeColor;
                    configRow.sEventWindowBGColor = configRows.ElementAt(index).sEventWindowBGColor;
                    configRow.email = configRows.ElementAt(index).email;
                    configRow.fname = configRows.ElementAt(index).fname;
                    configRow.lname = configRows.ElementAt(index).lname;
                    configRow.address = configRows.ElementAt(index).address;
                    configRow.phone = configRows.ElementAt(index).phone;
                    configRow.join_date = configRows.ElementAt(index).join_date;
                    configRow.flag = configRows.ElementAt(index).flag;
                    configRow.mobile = configRows.ElementAt(index).mobile;
                    configRow.fax = configRows.ElementAt(index).fax;

                    this.tblConfigList.Add(configRow);
                }
                catch
                {
                    // If copying a row throws, the loop stops. The rows copied before it are kept
                    // and the method still goes on to display the listing.
                    break;
                }
            }
            staticTblConfigList = tblConfigList;
            displayOthers();
        }
		/// <summary>
		/// Returns the listing's own number when it is non-empty. Otherwise it uses the phone of
		/// the first config row, and returns "" when no rows were fetched. For example, a listing
		/// telNo of "" with first row phone 5551234 gives "5551234". The email argument is not
		/// read.
		/// </summary>
		public string getTelNo (string email, string telNo)
		{
			if (telNo != "") { return telNo; }
			else if (tblConfigList.Count() > 0) { return Convert.ToString(tblConfigList[0].phone); }
			else { return ""; }
		}
		/// <summary>
		/// Same fallback as getTelNo but for the mobile field: the listing's own mobileNo, then the
		/// first config row's mobile, then "".
		/// </summary>
		private string getMobileNo (string email, string mobileNo)
		{
			if (mobileNo != "") { return mobileNo; }
			else if (tblConfigList.Count() > 0) { return Convert.ToString(tblConfigList[0].mobile); }
			else { return ""; }
		}
		/// <summary>
		/// Fills the listing screen. Rows for empty fields are removed from the
		/// classifiedsContainer table. Call rows dial on release, and the online enquiry row opens
		/// a form dialog. It must run after getTblConfig has set tblConfigList.
		/// </summary>
		private void displayOthers()
		{
		
			TableLayout tlContainer = FindViewById<TableLayout>(Resource.Id.classifiedsContainer);
			TableRow trDescription = FindViewById<TableRow>(Resource.Id.trDescription);
			TableRow trPrice = FindViewById<TableRow>(Resource.Id.trPrice);
			TableRow trBedroom = FindViewById<TableRow>(Resource.Id.trBedroom);
			TableRow trLocation = FindViewById<TableRow>(Resource.Id.trLocation);
			TableRow trMobile = FindViewById<TableRow>(Resource.Id.trMobile);
			TableRow trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
			TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
			
			TableRow trMoreDetailsSub = FindViewById<TableRow>(Resource.Id.trMoreDetailsSub);
			TableLayout tlMoreDetailsContainer = FindViewById<TableLayout>(Resource.Id.tlMoreDetailsContainer);
			
			DisplayMetrics dMetrics = Resources.DisplayMetrics;
            int widthInPx = dMetrics.WidthPixels;
            int heightInPx = dMetrics.HeightPixels;
            float displayDensity = Resources.DisplayMetrics.Density;
			
			// Looks the listing up again by accomid, with the same precondition as OnCreate: at
			// least one match must exist.
			propViewList = classifiedsGeneralList.staticGeneralList.Where(x => x.accomid.ToString() == accomid).ToList();
	        seller_accom_details _propView = propViewList[0];
			
			adBannerHandler adHandler = new adBannerHandler();
			
			ImageView imgMainImg = FindViewById<ImageView>(Resource.Id.imgMainImg);
			imgMainImg.SetUrlDrawable(splashActivity.fileServerURL + _propView.more_img);
			// Converts 200 dp to pixels, rounded. At density 2.0 this gives (int)(400 + 0.5) = 400
			// px.
			imgMainImg.LayoutParameters.Height = (int)(200 * displayDensity + 0.5f);
			imgMainImg.SetScaleType(ImageView.ScaleType.FitXy);
			
			TextView tvTitle = FindViewById<TextView>(Resource.Id.tvTitle);
			TextView tvFullDetails = FindViewById<TextView>(Resource.Id.tvFullDetails);
			TextView tvPrice =  FindViewById<TextView>(Resource.Id.tvPrice);
			TextView tvBedroom = FindViewById<TextView>(Resource.Id.tvBedroom);
			TextView tvLocation = FindViewById<TextView>(Resource.Id.tvLocation);

			TextView tvMobileNo =  FindViewById<TextView>(Resource.Id.tvMobileNo);
			TextView tvDetails = FindViewById<TextView>(Resource.Id.tvDetails); 
			TextView tvTelNo = FindViewById<TextView>(Resource.Id.tvTelNo);
			
			tvTitle.SetText(_propView.title, TextView.BufferType.Normal);
			// Each optional field follows the same pattern: set the text when non-empty, otherwise
			// remove its whole row from the table so no empty label is shown.
			if (_propView.more_details != ""){ tvFullDetails.SetText(_propView.more_details, TextView.BufferType.Normal); }
			else {tlContainer.RemoveView(trDescription);}
			
			Title = _propView.title;
			
			actionBarHandler abHandler = new actionBarHandler(this);
			
			if (Convert.ToString(_propView.price) != "")
			{
				// Clones the en-US currency format, then clears the symbol and the decimals. A
				// price of 1234567.8 formats as "1,234,568", and the text shown is localCurrency +
				// ". " + that value.
				System.Globalization.NumberFormatInfo format = new System.Globalization.CultureInfo("en-US").NumberFormat;
		        format = (System.Globalization.NumberFormatInfo)format.Clone();
		        format.CurrencySymbol = "";
		        format.CurrencyDecimalDigits = 0;

		        format.CurrencyNegativePattern = format.CurrencyNegativePattern;
		        format.CurrencyPositivePattern = format.CurrencyPositivePattern;
				
				tvPrice.SetText(splashActivity.localCurrency + ". " + Convert.ToDecimal(_propView.price).ToString("c", format), TextView.BufferType.Normal);
			}
			else {tlContainer.RemoveView(trPrice);}
			
			if (_propView.bedroom != ""){ tvBedroom.SetText(_propView.bedroom, TextView.BufferType.Normal); }
			else {tlContainer.RemoveView(trBedroom);}

			if (_propView.location != ""){ tvLocation.SetText(_propView.location, TextView.BufferType.Normal); }
			else {tlContainer.RemoveView(trLocation);}
			
			string email = _propView.email;
			
			string mobileNo =  getMobileNo(email, _propView.mobileNo);
			string telNo = getTelNo(email, _propView.telNo);
			
			if (telNo != "")
			{
				// This density and size test treats the screen as a tablet. Only then is the
				// landline row kept, and the image set to a fixed 400 px with centre crop. On
				// other screens the phone row is removed even when a number exists.
				if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
				{
					tvTelNo.SetText(telNo, TextView.BufferType.Normal); 
					
					imgMainImg.LayoutParameters.Height = 400;
					imgMainImg.SetScaleType(ImageView.ScaleType.CenterCrop);
				}
				else { tlContainer.RemoveView(trPhone); }
			}
			
			if (mobileNo != "")
			{
				tvMobileNo.SetText(mobileNo, TextView.BufferType.Normal);
				
	        	trMobile.SetBackgroundColor(Constants.callBackColor);
				// Turns the row green while pressed. On release it restores the colour and opens a
				// tel: URI with ACTION_VIEW, which brings up the dialer with the number filled in.
				// Other touch actions are ignored.
				trMobile.Touch += (sender, e) => 
				{ 
				if (e.Event.Action == MotionEventActions.Down) {trMobile.SetBackgroundColor(Color.Green); }
				else if  (e.Event.Action == MotionEventActions.Up) 
				{
					trMobile.SetBackgroundColor(Constants.callBackColor);
					var uri = Android.Net.Uri.Parse ("tel:" + mobileNo);
		            var intent = new Intent (Intent.ActionView, uri);
		            StartActivity (intent);
				}};
			}
			else {tlContainer.RemoveView(trMobile);}
			
			// Wires the landline row the same way as the mobile row. When telNo is empty the row
			// is removed here instead.
			if (telNo != "")
			{			
				trPhone.SetBackgroundColor(Constants.callBackColor);
				trPhone.Touch += (sender, e) => 
				{ 
				if (e.Event.Action == MotionEventActions.Down) {trPhone.SetBackgroundColor(Color.Green); }
				else if  (e.Event.Action == MotionEventActions.Up) 
				{
					trPhone.SetBackgroundColor(Constants.callBackColor);
					var uri = Android.Net.Uri.Parse ("tel:" + telNo);
		            var intent = new Intent (Intent.ActionView, uri);
		            StartActivity (intent);
				}};
			}
			else { tlContainer.RemoveView(trPhone); }
			
			// The description is passed through adBannerHandler.stripTags before display.
			tvDetails.SetText(adHandler.stripTags(_propView.description), TextView.BufferType.Normal); 
			
			// On release, builds a new enquiry dialog from scratch, so each opening starts with
			// empty fields and fresh validation flags.
			trOnlineEnquiry.Touch += (sender, e) => 
			{ 
			if (e.Event.Action == MotionEventActions.Down) {trOnlineEnquiry.SetBackgroundColor(Color.Yellow); }
			else if  (e.Event.Action == MotionEventActions.Up) 
			{
				trOnlineEnquiry.SetBackgroundColor(Color.Transparent);
				
				AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                View enquiryView = LayoutInflater.Inflate(Resource.Layout.classifiedGeneralViewEnquiry, null);
	            
	            LinearLayout loWidth = enquiryView.FindViewById<LinearLayout>(Resource.Id.loWidth);
	            // Integer division runs first, so the width is a whole-percent step. For example,
	            // 720 px wide gives 720/100 = 7, then 7 * 80 = 560 px for the form.
	            loWidth.LayoutParameters.Width = (int)(System.Convert.ToInt32(widthInPx/100 * 80) + 0.5f);
	            
				EditText txtFirstName = enquiryView.FindViewById<EditText>(Resource.Id.txtFirstName);
				EditText txtLastName = enquiryView.FindViewById<EditText>(Resource.Id.txtLastName);
				EditText txtPhone = enquiryView.FindViewById<EditText>(Resource.Id.txtPhone);
				EditText txtEmail = enquiryView.FindViewById<EditText>(Resource.Id.txtEmail);
				EditText txtDetails = enquiryView.FindViewById<EditText>(Resource.Id.txtDetails);
				
				txtFirstName.LayoutParameters.Width = (int)(System.Convert.ToInt32(widthInPx/100 * 70) + 0.5f);
	            txtLastName.LayoutParameters.Width = (int)(System.Convert.ToInt32(widthInPx/100 * 70) + 0.5f);
	            txtPhone.LayoutParameters.Width = (int)(System.Convert.ToInt32(widthInPx/100 * 70) + 0.5f);
	            txtEmail.LayoutParameters.Width = (int)(System.Convert.ToInt32(widthInPx/100 * 70) + 0.5f);
	            txtDetails.LayoutParameters.Width = (int)(System.Convert.ToInt32(widthInPx/100 * 70) + 0.5f);
				
				// These flags are shared by every press of the send button in this dialog. Only
				// the email flag is ever reset to false.
				bool validFirstName = false;
				bool validLastName = false;
				bool validPhone = false;
				bool validEmail = false;
				
				dialogBuilder.SetPositiveButton("SEND ENQUIRY", (object o, DialogClickEventArgs args) =>
				{
					// The HTML body is built from the raw field text, with the listing title
					// included.
					var emailMessageBody = "<table cellpadding='0' cellspacing='5' border='0'><tr><td colspan='2' align='left'></td></tr><tr><td colspan='2' align='left'>"+
						"Online enquiry details below, for " + Title + "<br/><br/></td></tr><tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + 
						txtFirstName.Text + "</td></tr><tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + 
						txtLastName.Text + "</td></tr><tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + txtEmail.Text +
						"</td></tr><tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + txtPhone.Text +
						"</td></tr><tr><td align='left' style='font-weight:bold;'>Details:&nbsp;</td><td align='left'>" + txtDetails.Text + "</td></tr></table>";
						
					var strValidate = "";
					
					if (txtFirstName.Text.Length > 0) {validFirstName = true;}
					else { strValidate = strValidate +  "First Name is required\r\n"; }
					
					if (txtLastName.Text.Length > 0) {validLastName = true;}
					else { strValidate = strValidate +  "Last Name is required\r\n"; }
					
					if (txtPhone.Text.Length > 0) {validPhone  = true;}
					else { strValidate = strValidate +  "Phone is required\r\n"; }	

					if (txtEmail.Text.Length > 0) 
					{
						System.Text.RegularExpressions.Regex rEmail = new System.Text.RegularExpressions.Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$");
	            		System.Text.RegularExpressions.Match mEmail = rEmail.Match(txtEmail.Text);
						
						if (mEmail.Success == false)
						{
							validEmail = false;
							strValidate = strValidate +  "Invalid Email Address\r\n";
						}
						else
						{
							validEmail  = true;
						}	
						
					}
					else {strValidate = strValidate +  "Email is required\r\n"; }	

					if (validFirstName == true &&
					    validLastName == true &&
					    validPhone == true &&
					    validEmail == true)
					{
						// When all four checks pass, the message is handed to emailAsyncClass
						// addressed to the listing's email, and a copy is stored through
						// insertEnquiry with an empty restName.
						new emailAsyncClass (this, _propView.email, 
						    	"Online enquiry from " + txtFirstName.Text + " " + txtLastName.Text, 
						    	emailMessageBody, "Sent!", "Sending..", 
						    	txtEmail.Text, "Your Enquiry", 
						    	txtFirstName.Text, "concerned Person", "", "");

						insertEnquiry(_propView.email, "", txtFirstName.Text, 
										txtLastName.Text, txtEmail.Text, 
										txtPhone.Text, txtDetails.Text);
										
						dialog.Cancel();
					}
					else
					{ 
						// A positive button closes an AlertDialog, so after a failed check the
						// form is shown again at once. It is shown once more when the error
						// alert's OK is pressed. The same view is reused, so the typed text
						// survives.
						new AlertDialog.Builder (this).SetPositiveButton ("OK", (okSender, okArgs) => { dialog.Show(); }).SetMessage(strValidate + "\r\nUnable to send.").Show (); 
						dialog.Show();
					}	
				});
				
				dialogBuilder.SetNegativeButton("CANCEL", (object o, DialogClickEventArgs args) =>
				{
				});
				
				
				dialogBuilder.SetTitle("ONLINE ENQUIRY");
				dialogBuilder.SetView(enquiryView);
                // Keeping the dialog in the field lets the send handler reach it after the builder
                // is gone.
                dialog = dialogBuilder.Create();
                dialog.Show();	
				
				
			}
			};
			
			// Hides the spinner only after every view is populated and every handler is attached.
			_progDialog.Hide();
		}
		/// <summary>
		/// Inserts one enquiry row into the mobile service table. It is async void and not awaited
		/// by its caller, so the dialog closes before the insert finishes. Failures are only
		/// written to the console.
		/// </summary>
		private async void insertEnquiry(string restEmail, string restName, string cusFirstName, string cusLastName, string cusEmail, string cusPhone, string details)
        {
	      	var enquiry = new T_TRN_CLASSIFIEDS_ENQUIRIES{
	      							restEmail = restEmail,
	      							restName = restName,
	      							cusFirstName = cusFirstName,
	      							cusLastName = cusLastName,
	      							cusEmail = cusEmail,
	      							cusPhone = cusPhone,
	      							details = details
	      	};
	             
	        try
	        {
	            await splashActivity.MobileService.GetTable<T_TRN_CLASSIFIEDS_ENQUIRIES>().InsertAsync(enquiry);
	        }
	        catch (Exception ex)
	        {
	            Console.WriteLine(ex.ToString());
	        }
        }
	}
}
