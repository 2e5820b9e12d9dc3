/*
 * Shows a terms-of-use page and a contact form that collects name, company, phone, email, a
 * preferred day and half-hour time slot, and comments. OnCreate shows a loading spinner and checks
 * connectivity. When connected, it fills the terms text for the "advert" content type and wires
 * the submit button; otherwise it hides the spinner and shows a no-internet message. Each button
 * click builds an AlertDialog whose SUBMIT handler validates the fields, formats an HTML table and
 * hands it to emailAsyncClass for two addresses, or reports the errors and reopens the form.
 * Lifecycle callbacks are forwarded to resumeService.
 */
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Microsoft.WindowsAzure.MobileServices;
using Android.Preferences;

using Microsoft.WindowsAzure;
using Java.IO;
using System.Text.RegularExpressions;

namespace mitaVo
{
	/// <summary>
	/// Locked to portrait, so the DisplayMetrics width read in OnCreate is the portrait width.
	/// </summary>
	[Activity(Label = "Terms of Use", ScreenOrientation = ScreenOrientation.Portrait)]
			
	public class advertise : Activity
	{ 
		/// <summary>
		/// Shown at the start of OnCreate and hidden on both the connected and the offline path.
		/// </summary>
		private ProgressDialog _progDialog;
		/// <summary>
		/// Value of the "passcontentType" intent extra; only "advert" fills the terms text, and a
		/// missing extra leaves it null.
		/// </summary>
		public string conType;
		/// <summary>
		/// The contact form currently on screen; the SUBMIT handler reads this field when clicked,
		/// after it has been assigned, to cancel or reshow the form.
		/// </summary>
		public AlertDialog dialog;
		
		protected override void OnCreate(Bundle bundle)
		{ 
			
			base.OnCreate(bundle);			
				 			 
			CurrentPlatform.Init();
		 
			actionBarHandler x= new actionBarHandler(this);
			
						
			SetContentView (Resource.Layout.advertise);
			
			conType=Intent.GetStringExtra ("passcontentType");
			 
			// Shown before the connectivity check so the user sees loading feedback; the trailing
			// true makes it indeterminate.
			this._progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			
			
			//Resume
			resumeService y = new resumeService(this);
			y.onCreate();
			
			checkInternet connector = new checkInternet();	
					
			// Everything that needs the network, including the submit button, is set up only
			// inside this branch; offline, the button never gets a click handler.
			if(connector.isInetPerfect(this,"connectivity"))
			{
				
	
				// Any other or missing content type leaves these text views as the layout defines
				// them.
				if(conType == "advert")
				{
					#region TERMS OF USE CONTENT
					
					 TextView para1Txt = FindViewById<TextView>(Resource.Id.textView1);
					 TextView heading1 = FindViewById<TextView>(Resource.Id.textView3);
					 TextView para2Txt = FindViewById<TextView>(Resource.Id.textView6);
					 TextView heading2 = FindViewById<TextView>(Resource.Id.textView9);
					 TextView para3Txt = FindViewById<TextView>(Resource.Id.textView10);
					 TextView heading3 = FindViewById<TextView>(Resource.Id.textView11);
					 TextView para4Txt = FindViewById<TextView>(Resource.Id.textView12);
					 TextView heading4 = FindViewById<TextView>(Resource.Id.textView13);
					 TextView para5Txt = FindViewById<TextView>(Resource.Id.textView14);
					 TextView heading5 = FindViewById<TextView>(Resource.Id.textView15);
					 TextView para6Txt = FindViewById<TextView>(Resource.Id.textView16);
					 TextView heading6 = FindViewById<TextView>(Resource.Id.textView17);
					 TextView para7Txt = FindViewById<TextView>(Resource.Id.textView18);
					 TextView heading7 = FindViewById<TextView>(Resource.Id.textView19);
					 TextView para8Txt = FindViewById<TextView>(Resource.Id.textView20);
					
					para1Txt.Text="\nTHESE TERMS AND CONDITIONS (\"Terms\") govern your use of DalteRen.com and all associated products (the \"App\"). If you do not agree to these Terms, please cease use of the App immediately." +
						"\n\nSee Dubai(the \"App\"), is owned and managed by Telneza Holdings Limited (\"Telneza Holdings\") BVI Company Number 1392316 is incorporated in the British Virgin Islands as a BVI British Company." +
						"\n\nBy using or visiting the App, you expressly agree to be bound by these Terms and to follow these Terms and all applicable laws and regulations governing the App. DalteRen.com (\"DalteRen\") reserves the right to change these Terms at any time, effective immediately upon posting on the App.";
				        // Paragraphs are set to Normal and headings to Bold in code, overriding
				        // whatever style the layout gives them.
				        para1Txt.SetTypeface(null, TypefaceStyle.Normal);
				        
				        heading1.Text= "Accuracy of Information";
					heading1.SetTypeface(null, TypefaceStyle.Bold);
				  
				        para2Txt.Text="DalteRen (\"we\") do our best to ensure all information on the App is accurate. If you find any inaccurate information on the App let us know and we will correct it, where we agree, as soon as practicable." +
						"You should independently verify any information before relying upon it. We make no representations that information is accurate and up to date or complete and accept no liability for any loss or damage caused by inaccurate information." +
						" This App gives a large amount of data and there will inevitably be errors in it, particularly because dates and times of events change and cancellations occur.";
				        para2Txt.SetTypeface(null, TypefaceStyle.Normal);
				        
					heading2.Text="Permitted Use";
					heading2.SetTypeface(null, TypefaceStyle.Bold);
					para3Txt.Text="You agree that you are only authorized to visit, view, and retain a copy of pages of this App for your own personal use, and that you shall not duplicate, download, publish, modify, or otherwise distribute the material on this App for any commercial use, or for any purpose other than as described in these Terms." +
						" By using this App, you represent and warrant that you have the right, authority, and capacity to enter into this Agreement and to abide by all the Terms and Conditions of this Agreement. ";
					para3Txt.SetTypeface(null, TypefaceStyle.Normal);
					heading3.Text="Links and Search Results";
					heading3.SetTypeface(null, TypefaceStyle.Bold);
					para4Txt.Text="The App may automatically produce search results that reference or link to third-party sites throughout the World Wide Web. DalteRen has no control over these sites or the content within them." +
						" DalteRen cannot guarantee, represent, or warrant that the content contained in these sites is accurate, legal, and/or inoffensive. DalteRen does not endorse the content of any third-party site, nor do we warrant that it will not contain viruses or otherwise impact your computer." +
						" By using the App to search for or link to another site, you agree and understand that you may not make any claim against DalteRen for any damages or losses, whatsoever, resulting from your use of the App to obtain search results or to link to another site. ";
					para4Txt.SetTypeface(null, TypefaceStyle.Normal);
					heading4.Text="Offline Conduct";
					heading4.SetTypeface(null, TypefaceStyle.Bold);
					para5Txt.Text="Although DalteRen cannot monitor the conduct of its users off the App, it is a violation of these rules to use any information obtained from this App in order to harass, abuse, or harm another person, or in order to contact, advertise to, solicit, or sell to any user without his/her prior explicit consent.";
					para5Txt.SetTypeface(null, TypefaceStyle.Normal);
					heading5.Text="Access and Interference";
					heading5.SetTypeface(null, TypefaceStyle.Bold);
					para6Txt.Text="You agree that you will not use any robot, spider, other automatic device, or manual process to monitor or copy our Web pages or the content contained thereon or for any other unauthorized purpose without our prior expressed written permission." +
						" You agree that you will not use any device, software, or routine to interfere or attempt to interfere with the proper working of the App." +
						" You agree that you will not copy, reproduce, alter, modify, create derivative works from, or publicly display any content (except for your own personal, non-commercial use) from our Web site without the prior expressed written permission of DalteRen. ";
					para6Txt.SetTypeface(null, TypefaceStyle.Normal);
					heading6.Text="Unauthorized Use of the App";
					heading6.SetTypeface(null, TypefaceStyle.Bold);
					para7Txt.Text="Illegal and/or unauthorized uses of the App, including, but not limited to, unauthorized framing of or linking to the App or unauthorized use of any robot, spider, or other automated device on the App, will be investigated and subject to appropriate legal action, including, without limitation, civil, criminal, and injunctive redress.  ";
					para7Txt.SetTypeface(null, TypefaceStyle.Normal);
					heading7.Text="Violation of the Terms";
					heading7.SetTypeface(null, TypefaceStyle.Bold);
					para8Txt.Text="You agree that monetary damages may not provide a sufficient remedy to DalteRen for violations of these terms of use and you consent to injunctive or other equitable relief for such violations.";
					para8Txt.SetTypeface(null, TypefaceStyle.Normal);
					
					#endregion
				}
			 
				ImageButton imgSubmit = FindViewById<ImageButton>(Resource.Id.imageButton1);
				
				
				var metrics = Resources.DisplayMetrics;
				var widthInPx = metrics.WidthPixels;
				var heightInPx = metrics.HeightPixels;
				
				// Narrow screens (under 500 physical pixels wide) get a button scaled to 90% of
				// its drawable's minimum size; for a 200 by 100 drawable that is 180 by 90.
				if(widthInPx < 500)
				{
						
						// Multiplying before dividing keeps integer precision: 45*90/100 gives 40,
						// whereas 45/100*90 would give 0.
						imgSubmit.LayoutParameters.Height = imgSubmit.Drawable.MinimumHeight*90/100;
						imgSubmit.LayoutParameters.Width = imgSubmit.Drawable.MinimumWidth*90/100;
				
						// FitEnd scales the image to fit inside the smaller bounds, aligned to the
						// end edge.
						imgSubmit.SetScaleType(ImageView.ScaleType.FitEnd);
				}
				
				// A new dialog, freshly inflated views and new validity flags are built on every
				// click.
				imgSubmit.Click += delegate {
					
					float pxDensity = Resources.DisplayMetrics.Density;
					AlertDialog.Builder builder = new AlertDialog.Builder(this);
					View layout = LayoutInflater.Inflate(Resource.Layout.advertiseDialogueBox, null);
					LinearLayout dialogueBoxPadding = layout.FindViewById<LinearLayout>(Resource.Id.linearLayout1);
					// widthInPx/100 is integer division, so the form is 80% of whole hundreds of
					// pixels: 720 gives 7*80 = 560, and 1079 gives 10*80 = 800.
					dialogueBoxPadding.LayoutParameters.Width = (int)(((widthInPx/100)*80)+0.5f);
					
					EditText txtFirstName = layout.FindViewById<EditText>(Resource.Id.txt_Email1);
					EditText txtLastName = layout.FindViewById<EditText>(Resource.Id.editText7);

					EditText txtPhone = layout.FindViewById<EditText>(Resource.Id.txt_Email2);
					EditText txtEmail = layout.FindViewById<EditText>(Resource.Id.txt_Email);
					DatePicker dateselect = layout.FindViewById<DatePicker>(Resource.Id.datePicker1);
					
					Spinner ddlday=layout.FindViewById<Spinner>(Resource.Id.ddlday);		
					EditText txtcomments = layout.FindViewById<EditText>(Resource.Id.editText1);					
				
					Spinner ddlTime=layout.FindViewById<Spinner>(Resource.Id.ddlTime);
					// 27 half-hour slots from 10:00 AM to 11:00 PM; the chosen string is copied
					// verbatim into the email.
					string[] TimeArray = new string[] { "10:00 AM", "10:30 AM", "11:00 AM", "11:30 AM", "12:00 PM", "12:30 PM", "01:00 PM", "01:30PM", "02:00 PM", "02:30 PM", "03:00 PM", "03:30 PM", "04:00 PM", "04:30 PM", "05:00 PM", "05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", "07:30 PM", "08:00 PM", "08:30 PM", "09:00 PM", "09:30 PM", "10:00 PM", "10:30 PM", "11:00 PM" };
					var TimeAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, TimeArray);
					ddlTime.Adapter = TimeAdapter;
					ddlTime.Prompt = "Time";

					string[] dayArray = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
					var dayAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, dayArray);
					ddlday.Adapter=dayAdapter;
					ddlday.Prompt="Day";
					
					// Captured by the SUBMIT lambda below and set to true only by the matching
					// check there.
					bool validFirstName = false;
					bool validLastName = false;
					bool validPhone = false;
					bool validEmail = false;
					


				// Buttons added through the builder close the dialog after their handler runs,
				// which is why the failure path calls dialog.Show() again.
				builder.SetPositiveButton ("SUBMIT", (dr,dt) => {
					
						
						// User-typed fields go through TextUtils.HtmlEncode so characters like <
						// and & appear as text in the HTML body; the day and time come from the
						// fixed arrays above and are inserted as-is via their ToString.
						string EMAIL_BODY = "<table cellpadding='0' cellspacing='5' border='0'>" +
	"<tr>" +
	"<td colspan='2' align='left'></td>" +
	"</tr>" +
	"<tr>" +
	"<td align='left' style='font-weight:bold;'>Name:&nbsp;</td>" +
	"<td align='left'>"+Android.Text.TextUtils.HtmlEncode(txtFirstName.Text)+"</td>" +
	"</tr>" +
	"<tr>" +
	"<td align='left' style='font-weight:bold;'>Company Name:&nbsp;</td>" +
	"<td align='left'>"+Android.Text.TextUtils.HtmlEncode(txtLastName.Text)+"</td>" +
	"</tr>" +
	"<tr>" +
	"<td align='left' style='font-weight:bold;'>Email:&nbsp;</td>" +
	"<td align='left'>"+Android.Text.TextUtils.HtmlEncode(txtEmail.Text)+"</td>" +
	"</tr>" +
	"<tr>" +
	"<td align='left' style='font-weight:bold;'>Phone:&nbsp;</td>" +
	"<td align='left'>"+Android.Text.TextUtils.HtmlEncode(txtPhone.Text)+"</td>" +
	"</tr>" +
		                        "<tr>" +
	"<td align='left' style='font-weight:bold;'>Time:&nbsp;</td>" +
	"<td align='left'>"+ddlTime.SelectedItem+"</td>" +
	"</tr>" +
	"<tr>" +
	"<td align='left' style='font-weight:bold;'>Day:&nbsp;</td>" +
	"<td align='left'>"+ddlday.SelectedItem+"</td>" +
	"</tr>" +
	"<tr>" +
	"<td align='left' style='font-weight:bold;'>Comments:&nbsp;</td>" +
	"<td align='left'>"+Android.Text.TextUtils.HtmlEncode(txtcomments.Text)+"</td>" +
	"</tr>" +
	"</table>";
	
				// Collects one CRLF-terminated line per failed check, so an empty name and phone
				// produce two lines before the trailing "Unable to send.".
				string errorMsg = "";
				
				// Name, company and phone are only checked for being non-empty, so a single space
				// passes.
				if(txtFirstName.Text.Length > 0)
					validFirstName = true;
				else {
					errorMsg += "Name is required\r\n";
				}
				
				if(txtLastName.Text.Length > 0)
					validLastName = true;
				else {
					errorMsg += "Company Name is required\r\n";
				}
				
				if(txtPhone.Text.Length > 0)
					validPhone = true;
				else {
					errorMsg += "Phone is required\r\n";
				}
				
				
				if(txtEmail.Text.Length > 0) {
					Regex objEmailRegExp = new Regex("^([\\w\\.\\-]+)@([\\w\\-]+)((\\.(\\w){2,})+)$");
	
					 if (!objEmailRegExp.Match(txtEmail.Text).Success) {
						validEmail = false;
						errorMsg += "Invalid Email Address\r\n";
					}
					else {	
						validEmail = true;
					}
				}  
				else {
					 errorMsg += "Email is required\r\n";
				}
				
				
				// All four flags must be true; the email flag is set only when the address is
				// non-empty and matches.
				if(validFirstName  && validLastName && validPhone && validEmail){  

					// The form content goes to emailAsyncClass twice, once per address, with the
					// same subject of "Enquiry from " plus the name and company fields and the
					// same HTML body.
					emailAsyncClass email = new emailAsyncClass(this,"enquiries@contact.example","Enquiry from "+txtFirstName.Text + " "+txtLastName.Text,EMAIL_BODY,"Sent!","Sending..","","","","","","");
					 emailAsyncClass emailClient = new emailAsyncClass(this,"office@contact.example","Enquiry from "+txtFirstName.Text + " "+txtLastName.Text,EMAIL_BODY,"Sent!","Sending..",
						"","","","","","");
					
							// Closes the form once both objects are constructed.
							dialog.Cancel();
				}
				else {

					// Lists every failed check; its OK button reopens the form.
					new AlertDialog.Builder (this)
						.SetPositiveButton ("OK", (ac,am) => { dialog.Show();							return;
						})
				.SetMessage (errorMsg + "\r\nUnable to send.")				
				.Show ();
					 
					 
					// Reopens the form, which the SUBMIT button had closed, keeping the values
					// already typed.
					dialog.Show();
				}});
			
					builder.SetTitle ("Contact Us");

				
					
					builder.SetView (layout);
					 // Stored in the field rather than a local so the SUBMIT lambda, which runs
					 // later, can cancel or reshow this instance.
					 dialog = builder.Create();
					dialog.Show ();
					
				};

				
				// The spinner only covers the setup above; the form itself opens later from the
				// button click.
				this._progDialog.Hide ();
				
			}
			else
			{
				// Offline path: neither the terms text nor the button handler is set up.
				this._progDialog.Hide ();
				//No Internet connectivity
				checkInternet popUpMsg = new checkInternet();
				popUpMsg.showMsgInternet(this);
			}
		}
 
			
		 
		
		
		/// <summary>
		/// base runs first, so the activity is already finishing when resumeService.onBack is
		/// called.
		/// </summary>
		public override void OnBackPressed(){
			base.OnBackPressed (); 
			resumeService x = new resumeService(this);
			x.onBack();
		}
		
		/// <summary>
		/// Each lifecycle override calls base first, then a fresh resumeService bound to this
		/// activity, the same pattern advtWebBrowser uses.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume ();
			//Resume
			resumeService x = new resumeService(this);
			x.onResume();			
		}
		
		protected override void OnPause()
		{
			base.OnPause ();
			//Pause
			resumeService x = new resumeService(this);
			x.onPause();
		}
		
		protected override void OnStop()
		{
			base.OnStop();
			//Stop
			resumeService x = new resumeService(this);
			x.onStop();		
		}
		 
		
	}
}
