/*
 * Shows the details of one car model chosen in CarModelList and lets the user send a test-drive
 * booking. OnCreate picks the record out of the static CarModelList._azureList by the contentID
 * and model name passed in the intent. It fills the text views and image, then wires the enquiry
 * row, or removes it when the record has no email. Releasing a touch on that row opens a form
 * dialog; its BOOK NOW handler validates the fields, hands an HTML body to emailAsyncClass and
 * stores a reservation through insertReservation. The lifecycle overrides each forward to a new
 * resumeService after the base call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Text.RegularExpressions;
using Microsoft.WindowsAzure.MobileServices;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.OS;
using Android.Text;
using Android.Graphics;
using Android.Provider;
using Android.Views.InputMethods;
using Android.Locations;
using Android.Graphics.Drawables;
using UrlImageViewHelper;


namespace mitaVo
{
	[Activity (Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class CarModelDetails : Android.App.Activity
	{
		private ProgressDialog _progDialog;
		List<t_trn_bcn_car_models> CarModelViewList;
		/// <summary>
		/// Holds the enquiry dialog most recently built; the BOOK NOW handler cancels or re-shows
		/// it through this field.
		/// </summary>
		public AlertDialog dialog;
		private string cID;
		private string contype;
		protected override void OnCreate (Bundle bundle)
		{
			
			base.OnCreate (bundle);

			new actionBarHandler(this);
			
			CurrentPlatform.Init ();
			
			SetContentView (Resource.Layout.carModelDetails);
			
			cID = Intent.GetStringExtra("contentID");
			// Despite the key, this carries the model name, which is what CarModelList puts under
			// "contenttype".
			contype = Intent.GetStringExtra("contenttype");
			
			resumeService clsResumeService = new resumeService(this);
			clsResumeService.onCreate();
			
			checkInternet clsChkInternet = new checkInternet();
			// Without connectivity, none of the views are filled and only the internet message is
			// shown.
			if(clsChkInternet.isInetPerfect (this,"connectivity") == true)
			{
				TextView txtRestName = FindViewById<TextView>(Resource.Id.txtRestName);
				TextView CarPrice = FindViewById<TextView>(Resource.Id.txtCarPrice);
				TextView CarWarranty = FindViewById<TextView>(Resource.Id.txtCarWarranty);
				TextView CarServicing = FindViewById<TextView>(Resource.Id.txtCarServicing);
				TextView CarInsurance = FindViewById<TextView>(Resource.Id.txtCarInsurance);
				TextView CarGifts = FindViewById<TextView>(Resource.Id.txtCarGifts);
				TextView CarEngineType = FindViewById<TextView>(Resource.Id.txtCarEngineType);
				TextView CarTransmission = FindViewById<TextView>(Resource.Id.txtCarTransmission);
				TextView CarTyres = FindViewById<TextView>(Resource.Id.txtCarTyres);
				
				// Compares contentID as a string and the model name. This relies on CarModelList
				// having loaded _azureList, and an empty match makes the [0] index below throw
				// ArgumentOutOfRangeException.
				CarModelViewList = ((from x in CarModelList._azureList
				             	where x.contentID.ToString() == cID && x.model.ToString() == contype.ToString()
				             	select x).ToList());
				
				t_trn_bcn_car_models showRest = CarModelViewList[0];
				
				adBannerHandler clsAdHandler = new adBannerHandler();
				
				txtRestName.Text = showRest.model;
				CarPrice.Text = showRest.Price;
				CarWarranty.Text = showRest.Warranty;
				CarServicing.Text = showRest.Servicing;
				CarInsurance.Text = showRest.Insurance;
				CarGifts.Text = showRest.Gifts;
				CarEngineType.Text = showRest.EngineType;
				CarTransmission.Text = showRest.Transmission;
				CarTyres.Text = showRest.Tyres;
								
				// contentImageURL never reads back empty, so a missing image yields
				// "appdetailviewicon.png". For example, "/uploads/car.jpg" gives
				// "/images/AppAutomotives/car.jpg". Only a URL ending in a separator leaves the
				// bare folder and falls through to the generic icon below.
				var imgName = System.IO.Path.GetFileName(showRest.contentImageURL);
				var savePath = "/images/AppAutomotives/" + imgName;
				ImageView im = FindViewById<ImageView>(Resource.Id.imgView);
				
				if(savePath != "/images/AppAutomotives/")
				{
					im.SetUrlDrawable(splashActivity.fileServerURL + savePath);//set image from url
				}
				else if(savePath == "/images/AppAutomotives/")
				{
					im.SetUrlDrawable(splashActivity.fileServerURL + "/images/appdetailviewicon.png");//set image from url
				}
				
				
				
				DisplayMetrics metrics = Resources.DisplayMetrics;
      			int widthInPx = metrics.WidthPixels;
      			int heightInPx = metrics.HeightPixels;
				
				float displayDensity = this.Resources.DisplayMetrics.Density;
				// Low density with a screen of at least 700 by 950 pixels is treated as a tablet
				// and gets a fixed 400 px tall image; other screens cap the image at 200.
				if((displayDensity < 1.5) && (widthInPx >= 700) && (heightInPx >= 950)) 
				{
					im.LayoutParameters.Height = 400;
					im.SetScaleType(ImageView.ScaleType.CenterCrop);
				}
				else
				{
					im.SetMaxHeight(200);
					im.SetScaleType(ImageView.ScaleType.CenterCrop);
				}
				
				
				TableLayout trMainTable = FindViewById<TableLayout>(Resource.Id.mainDetTable);
				TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
				
				var dbEmail = showRest.contentemail;
				var contentID = Convert.ToString(showRest.contentID);
				
				// contentemail reads back "" when unset, so a model without an email has the
				// enquiry row removed instead of wired.
				if(dbEmail != "")
				{
					// Down highlights the row. Up clears the highlight and builds a new dialog, so
					// each release creates a fresh form.
					trOnlineEnquiry.Touch += delegate(object sender, View.TouchEventArgs e) {	
						if(e.Event.Action == MotionEventActions.Down)
						{
							trOnlineEnquiry.SetBackgroundColor(Color.Yellow);
						}
						else if(e.Event.Action == MotionEventActions.Up)
						{
							trOnlineEnquiry.SetBackgroundColor(Color.Transparent);
							
							
							
							AlertDialog.Builder builder = new AlertDialog.Builder(this);//Create custom alert dialog
							var customView = LayoutInflater.Inflate(Resource.Layout.viewCustomOnlineEnquiry,null);
							// Integer division runs first, so the width steps in multiples of 80:
							// a 1080 px screen gives 1080/100 = 10, times 80 = 800 px.
							customView.FindViewById<LinearLayout>(Resource.Id.customEnqDetLayout).LayoutParameters.Width = (int)(((widthInPx/100)*80) + 0.5f);
							EditText enqFirstName = customView.FindViewById<EditText>(Resource.Id.chkName);
							EditText enqPhone		= customView.FindViewById<EditText>(Resource.Id.chkPhone);
							EditText enqEmail		= customView.FindViewById<EditText>(Resource.Id.chkEmail);
							EditText enqComments	= customView.FindViewById<EditText>(Resource.Id.chkComments);
							
							
							// These flags are captured by the BOOK NOW lambda and start false for
							// each new dialog; all three must be true to send.
							bool validFirstName = false;
							bool validPhone = false;
							bool validEmail = false;
							
							
							builder.SetPositiveButton("BOOK NOW", (o, args) =>
						  	{
								// Each typed field passes through TextUtils.HtmlEncode, so any
								// markup the user enters shows as text in the mail table.
								String emailBody	= "<table cellpadding='0' cellspacing='5' border='0'>" +
													  "<tr><td colspan='2' align='left'></td></tr>" +
													  "<tr>" +
													  "<td colspan='2' align='left'>Vechile Test Drive Booking  Enquiry through citylistings.example." + "<br/><br/>" + "</td>" +
													  "</tr>" +
													  "<tr>" + "<td align='left' style='font-weight:bold;'>" + "Name:" + "&nbsp;" + "</td>" + "<td align='left'>" + TextUtils.HtmlEncode(enqFirstName.Text) + "</td>" + "</tr>" + 
													  "<tr>" + "<td align='left' style='font-weight:bold;'>" + "Email:" + "&nbsp;" + "</td>" + "<td align='left'>" + TextUtils.HtmlEncode(enqEmail.Text) + "</td>" + "</tr>" + 
													  "<tr>" + "<td align='left' style='font-weight:bold;'>" + "Phone:" + "&nbsp;" + "</td>" + "<td align='left'>" + TextUtils.HtmlEncode(enqPhone.Text) + "</td>" + "</tr>" + 
													  "<tr>" + "<td align='left' style='font-weight:bold;'>" + "Comments:" + "&nbsp;" + "</td>" + "<td align='left'>" + TextUtils.HtmlEncode(enqComments.Text) + "</td>" + "</tr>" + 
													  "</table>";
														  
												String msgalert = "";
												if(enqFirstName.Text.Length != 0)
												{
													validFirstName = true;
												}
												else
												{
													msgalert = msgalert + "Name is required" + "\r\n";
												}
												if(enqPhone.Text.Length != 0)
												{
													validPhone = true;
												}
												else
												{
													msgalert = msgalert + "Phone is required" + "\r\n";
												}
												if(enqEmail.Text.Length != 0)
												{
													var emailAddr = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
													if(!emailAddr.Match(enqEmail.Text).Success)
													{
														validEmail = false;
														msgalert = msgalert + "Invalid Email Address"  + "\r\n";
													}
													else
													{
														validEmail = true;
													}
												}
												else
												{
													msgalert = msgalert + "Email is required" + "\r\n";
												}
												
												
												if( (validFirstName == true) && (validPhone == true) && (validEmail == true) )
												{
													// The enquirer's email and name and the model title
													// go along with the recipient dbEmail; the
													// reservation record gets an empty date and time.
													emailAsyncClass clsEmailAsync = new emailAsyncClass(this,dbEmail,"Book a Test Drive " + enqFirstName.Text,emailBody,"Sent!","Sending..",enqEmail.Text,"Your Enquiry",enqFirstName.Text,txtRestName.Text,"", "");
													insertReservation("Automotives", contype, contentID, txtRestName.Text, dbEmail, enqFirstName.Text, enqEmail.Text, enqPhone.Text, "", "");
													
													// Cancel closes the form only after both calls have
													// started; insertReservation keeps running without
													// being awaited.
													dialog.Cancel();
													
												}
												else
												{
					                                // Pressing a positive button dismisses the form, so
					                                // the form is shown again at once, with the typed
					                                // text kept, while the error list appears. The
					                                // list's OK button re-shows the form as well.
					                                new AlertDialog.Builder(this).SetPositiveButton("OK", (a, u) =>
					                                {
					                                	dialog.Show();
					                                })
					                                    		.SetMessage(msgalert + "\r\nUnable to send.").Show();
															dialog.Show();
												}
												
						  	});//creating the dialog for "OK"

							builder.SetNegativeButton("CANCEL",(o, args) =>
						  	{
						  	});
							builder.SetTitle("BOOK A TEST DRIVE");//Set Title
							builder.SetView(customView);
							dialog = builder.Create();
							dialog.Show();
						}
					};
				}
				else
				{
					// Removing the row from the table hides the enquiry option entirely.
					trMainTable.RemoveView(trOnlineEnquiry);
				}
			}
			else
			{
				if(_progDialog != null)
				{
					_progDialog.Hide();
				}
				clsChkInternet.showMsgInternet(this);
			}
		}
		
		
		/// <summary>
		/// Because this is async void, the caller cannot await it, so any insert failure is only
		/// logged under the tag "CarModelDetails" and never reaches the UI.
		/// </summary>
		private async void insertReservation(
			String pptyType,//0
			String ContentHead, //1
			String restid, //2
			String restName, //3
			String restEmail, //4
			
			String cusFirstName, //5
			String cusEmail, //6
			String cusPhone, //7
			
			String resDate, //8
			String resTime //9
								
								)
		{			
			GeneralReservation.General_RESERVATION newReservation = new GeneralReservation.General_RESERVATION
			{ 
				pptyType = pptyType,//0
				ContentHead = ContentHead,//1
				ContentID = restid,//2
				ContentName = restName,//3
				ContentEmail = restEmail,//4
				
				cusFirstName = cusFirstName,//5
				cusEmail = cusEmail,//6
				cusPhone = cusPhone,//7
				
				resDate = resDate,//8
				resTime = resTime//9
			};
			
			try
			{
				// Inserts through the MobileService client held by splashActivity into the table
				// for General_RESERVATION.
				await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(newReservation);
			}
			catch (Exception ex)
			{
				Log.Error("CarModelDetails", ex.ToString());
			}
		}
		
		protected override void OnPause ()
		{
			base.OnPause ();
			// Each lifecycle override creates its own resumeService bound to this activity and
			// calls the hook matching the event, after the base call.
			resumeService clsResumeService = new resumeService(this);
			clsResumeService.onPause();
		}
			
		protected override void OnResume()
		{
			base.OnResume();
			
			resumeService clsResumeService = new resumeService(this);
			clsResumeService.onResume();
		}
		
		public override void OnBackPressed() 
		{
			base.OnBackPressed();
			resumeService clsResumeService = new resumeService(this);
			clsResumeService.onBack();
		}
		
		protected override void OnStop()
		{
			base.OnStop();
			
			resumeService clsResumeService = new resumeService(this);
			clsResumeService.onStop();
		}
	}
}
