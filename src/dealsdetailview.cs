/*
 * Shows one deal in detail. OnCreate reads the deal id from the "dealsID" extra and, when
 * connected, calls getNoOfDeals, which asks "dealsapi" for the deal list and keeps only its count.
 * displayDeal then fills the views from the matching entry in dealsview.staticDealsList, wires the
 * link, email, image and share taps, and sizes the image for the screen. The scroll view stays
 * transparent until displayDeal has filled it.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using Android.App;
using Android.Util;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using Android.Graphics;
using System.Net.Http;
using Android.Content.Res;
using Android.Graphics.Drawables;

using UrlImageViewHelper;
using Android.Content.PM;

namespace mitaVo
{
	[Activity(Label = "Deals Details", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class dealsdetailview : Activity
	{
		/// <summary>
		/// Number of deals returned by the API, kept as text; it must be set before displayDeal
		/// builds its sentence.
		/// </summary>
		String totalNoOfDeals;
		ProgressDialog _progDialog;
		/// <summary>
		/// Id of the deal to show, matched against each id in dealsview.staticDealsList.
		/// </summary>
		String cID;
		LinearLayout llMain;
		ScrollView svMain;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			actionBarHandler _abh = new actionBarHandler (this); //for action bar handling
			SetContentView (Resource.Layout.dealsdetail);
			cID = Intent.GetStringExtra("dealsID");
			new resumeService (this).onCreate (); //to handle app resume

			llMain = FindViewById<LinearLayout>(Resource.Id.llMain);
			svMain = FindViewById<ScrollView>(Resource.Id.svMain);

			//show progress dialog
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

			checkInternet _internet = new checkInternet ();
			if (_internet.isInetPerfect (this, "connectivity")) {
				// Hidden until displayDeal has filled the fields and restores the alpha.
				svMain.Alpha = 0;
				getNoOfDeals ();
			} else {
				_progDialog.Hide ();
				_internet.showMsgInternet (this);
			}

			//hide progress dialog
			_progDialog.Hide ();
		}

		/// <summary>
		/// Each lifecycle override calls base first, then forwards to a new resumeService for this
		/// activity.
		/// </summary>
		protected override void OnPause()
		{   base.OnPause();
			new resumeService (this).onPause ();
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			new resumeService (this).onStop ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			new resumeService (this).onResume ();
		}

		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			new resumeService (this).onBack ();
		}

		/// <summary>
		/// Posts category "countnoofdeals" to "dealsapi" and keeps the item count, e.g. 25 items
		/// give "25". On any exception it hides the spinner, shows the connectivity message and
		/// returns before displayDeal, so the details stay hidden.
		/// </summary>
		async void getNoOfDeals(){
			

			Dictionary <String,String> queryString = new Dictionary<string, string>() {
				{"category", "countnoofdeals"}
			};
			IEnumerable<t_mas_deals_json> resulttwo;
			try {
				resulttwo = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_mas_deals_json>>("dealsapi", HttpMethod.Post, queryString );
			} catch (Exception) {
				_progDialog.Hide ();
				new checkInternet ().showMsgInternet (this);
				return;
			}
			totalNoOfDeals = resulttwo.Count ().ToString ();

			//hide progress dialog
			_progDialog.Hide ();

			// Runs only after totalNoOfDeals is set, because its sentence uses that value.
			displayDeal ();
		}

		void displayDeal(){
			//show progress dialog
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

			TextView cName = FindViewById<TextView> (Resource.Id.txtCouponName);
			TextView cDetail = FindViewById<TextView> (Resource.Id.txtCouponDetail);
			TextView cMoreInfo = FindViewById<TextView> (Resource.Id.txtMoreInfo);
			TextView cCurrentlyTherearemore = FindViewById<TextView> (Resource.Id.txtCurrentlyTherearemore);
			Button butnget = FindViewById<Button> (Resource.Id.butnget);

			// Takes the first deal whose id equals cID. ElementAt(0) throws if the static list
			// holds no such deal, so dealsview must have filled that list first.
			t_mas_deals currrentDeal = dealsview.staticDealsList.Where(x => x.id == cID).ToList ().ElementAt (0);

			adBannerHandler _ah = new adBannerHandler ();
			cName.Text = _ah.stripTags(currrentDeal.product_name);
			cDetail.Text = _ah.stripTags(currrentDeal.description);
			cMoreInfo.Text = _ah.stripTags(currrentDeal.moreInfo);

			var txtOpenURL = FindViewById<TextView> (Resource.Id.txtOpenURL);
			txtOpenURL.Text = currrentDeal.moreInfoURLButtonText;
			// The handlers capture currrentDeal, so each tap uses the deal shown when displayDeal
			// ran.
			txtOpenURL.Click += delegate(object sender, EventArgs eventArgs) {
				Intent objIntent = new Intent ();
				objIntent.SetClass (this, typeof(advtWebBrowser));
				objIntent.AddFlags (ActivityFlags.NewTask);
				objIntent.PutExtra ("url", currrentDeal.moreInfoURL);
				StartActivity (objIntent);
			};

			var txtEmailURL = FindViewById<TextView> (Resource.Id.txtEmailURL);
			txtEmailURL.Text = currrentDeal.moreInfoEmailButtonText;
			txtEmailURL.Click += delegate(object sender, EventArgs eventArgs) {
				// ActionSend with type message/rfc822 lets the user pick an email app. ExtraEmail
				// takes a string array, hence the one-element array. The subject is "Reg: " plus
				// the description.
				Intent objIntent = new Intent(Intent.ActionSend);

				String[] eto = { currrentDeal.moreInfoEmail };

				objIntent.PutExtra(Intent.ExtraEmail, eto);
				objIntent.PutExtra(Intent.ExtraSubject, "Reg: " + currrentDeal.description);
				objIntent.SetType ("message/rfc822");

				StartActivity (objIntent);
			};

			//REMOVE LINKS
			LinearLayout llIsBlankMoreinfolink = FindViewById<LinearLayout> (Resource.Id.llIsBlankMoreinfolink);
			LinearLayout llIsBlankOpenURL = FindViewById<LinearLayout> (Resource.Id.llIsBlankOpenURL);
			LinearLayout llIsBlankEmailURL = FindViewById<LinearLayout> (Resource.Id.llIsBlankEmailURL);
			// Rows whose URL or email is empty are removed from their parent, so no button without
			// a target is shown.
			if (String.IsNullOrEmpty(currrentDeal.moreInfoURL)) {
				llIsBlankMoreinfolink.RemoveView (llIsBlankOpenURL);
			}
			if (String.IsNullOrEmpty(currrentDeal.moreInfoEmail)) {
				llIsBlankMoreinfolink.RemoveView (llIsBlankEmailURL);
			}

			cCurrentlyTherearemore.Text = "Currently there are more than "+totalNoOfDeals+" offers to save money and make educated purchases. See all the savings for yourself in our Daily Deals section.";

			// The image is loaded through UrlImageViewHelper from the file server base URL plus
			// "/images/Deals/" and the deal's image name. Tapping it opens imgLinkURL in
			// advtWebBrowser.
			ImageView cImage = FindViewById<ImageView> (Resource.Id.imgCoupon);
			cImage.SetScaleType (ImageView.ScaleType.CenterInside);

			//get deal image from server
			cImage.SetUrlDrawable (splashActivity.fileServerURL + "/images/Deals/" + currrentDeal.image);

					
			cImage.Click += delegate(object sender, EventArgs eventArgs) {
				Intent objIntent = new Intent ();
				objIntent.SetClass (this, typeof(advtWebBrowser));
				objIntent.AddFlags (ActivityFlags.NewTask);
				objIntent.PutExtra ("url", currrentDeal.imgLinkURL);
				StartActivity (objIntent);
			};

			//get display width
			DisplayMetrics metrics = this.Resources.DisplayMetrics;
			int widthPixels = metrics.WidthPixels;
			int heightPixels = metrics.HeightPixels;

			// This is the same low-density, at least 700 by 950 pixel test that Dealshome treats
			// as a 7 inch tablet. Integer division truncates: for height 1280, (1280/100)*70 = 840
			// and 1280/800 = 1, so the height is 840 * 0.5 = 420.
			if ((this.Resources.DisplayMetrics.Density < 1.5) && (widthPixels >= 700) && (heightPixels >= 950)) {
				cImage.LayoutParameters.Height = (int)((heightPixels/100)*70 * ((heightPixels / 800)-0.5f));
				cImage.SetMaxHeight (400);
				cImage.SetScaleType (ImageView.ScaleType.FitXy);
			} else {
				// Other screens keep the layout height, with a max height of 200.
				cImage.SetMaxHeight (200);
				cImage.SetScaleType (ImageView.ScaleType.FitXy);
			}
				
			TableLayout tblsharebutn = FindViewById<TableLayout> (Resource.Id.ll1);


			//button get discount
			int displaywidth = this.Resources.DisplayMetrics.WidthPixels/2-15;
			gradientBG _gbg = new gradientBG ();
			butnget.SetBackgroundDrawable (_gbg.getGradienBGCurved("#e5e5e5", "#d4d4d4", _gbg.ToPBottom, 10));
			// The button is half the screen width less 15 pixels, e.g. 345 on a 720 pixel wide
			// screen.
			butnget.LayoutParameters.Width = displaywidth;

			//create object for showMsg
			checkInternet check = new checkInternet ();

			// Each tap inflates a fresh share layout into a new AlertDialog. Twitter and Facebook
			// only show "Coming Soon"; email sends the text and the coupon image view; WhatsApp
			// sends the text only.
			butnget.Click += delegate(object sender, EventArgs eventArgs) {
				AlertDialog.Builder alert = new AlertDialog.Builder (this);

				// Inflate the layout
				Android.Views.View vMese =    LayoutInflater.Inflate(Resource.Layout.share,null);
				LinearLayout ll = vMese.FindViewById<LinearLayout>(Resource.Id.llMain);
				Button btnTwitter = vMese.FindViewById<Button>(Resource.Id.btnTwitter);
				Button btnShareFB = vMese.FindViewById<Button>(Resource.Id.btnShareFB);
				Button btnEmail = vMese.FindViewById<Button>(Resource.Id.btnEmail);
				Button btnWhatsapp = vMese.FindViewById<Button>(Resource.Id.btnWhatsapp);


				ImageView imgCheckout = FindViewById<ImageView> (Resource.Id.imgCoupon);

				// The share text is the name, description and more-info, separated by blank lines.
				string nameCheckout = currrentDeal.product_name +"\n\n"+currrentDeal.description + "\n\n" + currrentDeal.moreInfo + "\n"; 

					
				shareController _sc = new shareController ();

				btnTwitter.Click +=delegate(object sender2, EventArgs eventArgs2) {
					check.showMsg (this, "Coming Soon");
				};

				btnShareFB.Click +=delegate(object sender2, EventArgs eventArgs2) {
					check.showMsg (this, "Coming Soon");
				};

				btnEmail.Click +=delegate(object sender2, EventArgs eventArgs2) {
					_sc.shareinEmail(this, nameCheckout, imgCheckout);
				};

				btnWhatsapp.Click +=delegate(object sender2, EventArgs eventArgs2) {
					_sc.shareinWhatssApp(this, nameCheckout);
				};
					

				alert.SetView(vMese);
				alert.Show();
				
			};

			// Makes the filled scroll view visible again.
			svMain.Alpha = 100;
			  
			//hide progress dialog
			_progDialog.Hide ();

		}

	

	}
}
