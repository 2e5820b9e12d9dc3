using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using UrlImageViewHelper;

namespace mitaVo
{
	/// <summary>
	/// Shows the details of a single attraction. OnCreate takes the entry from
	/// artAndCulture._azureList whose contentId matches the "contentID" intent extra, fills the
	/// text views with it, and removes the table rows whose fields are empty. It then wires touch
	/// and click handlers that open a browser, the dialer, the map, a share dialog or a video link.
	/// </summary>
	[Activity (Label = "Attractions", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class artAndCultureView : Activity
	{
		/// <summary>
		/// Shown as an indeterminate spinner at the start of OnCreate and hidden at the end of both
		/// the online and the offline branch.
		/// </summary>
		private ProgressDialog _progDialog;
		/// <summary>
		/// Holds the verified, mobile-client entries whose contentId text equals cID. Only element
		/// 0 is read, so OnCreate needs at least one match.
		/// </summary>
		private List<T_MAS_ATTRACTIONS> attViewList;
		public AlertDialog dialog;
		private string cID;
		/// <summary>
		/// Kept only so OnBackPressed can pass the same content type back to the list activity.
		/// </summary>
		private string conType;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			Microsoft.WindowsAzure.MobileServices.CurrentPlatform.Init ();
			SetContentView (Resource.Layout.art_culture_view);
			cID = Intent.GetStringExtra ("contentID");
			conType = Intent.GetStringExtra ("passcontentType");
			string displayname = Intent.GetStringExtra ("Heading");
			this.Title = displayname;
			new actionBarHandler (this);
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			new resumeService (this).onCreate ();
			var ci = new checkInternet ();
			// Everything that fills the screen runs only when the connectivity check passes.
			// Otherwise the spinner is hidden and an internet message is shown.
			if (ci.isInetPerfect (this, Service.ConnectivityService)) {
				attViewList =  artAndCulture._azureList.Where(x=>x.contentId.ToString() == cID && x.IsVerified && 
					x.isMobClient).ToList();
				TextView txttitleBar = this.FindViewById<TextView> (Resource.Id.artTitleView);
				TextView txtcontentsTitle = this.FindViewById<TextView> (Resource.Id.artConTitle);
				TextView txtcontentsArea = this.FindViewById<TextView> (Resource.Id.txtArea);
				TextView txtcontentsHours = this.FindViewById<TextView> (Resource.Id.txtHours);
				TextView txtcontentLocation = this.FindViewById<TextView> (Resource.Id.txtLocation);
				TextView txtPhone = this.FindViewById<TextView> (Resource.Id.Tel);
				TextView txtPhoneBtn = this.FindViewById<TextView> (Resource.Id.PhoneBtn);
				TextView txtWebsiteBtn = this.FindViewById<TextView> (Resource.Id.txtWebsite);
				TextView txtcontentsDescription = this.FindViewById<TextView> (Resource.Id.txtDescription);

				T_MAS_ATTRACTIONS tmr = attViewList [0];
				var adbanner = new adBannerHandler ();

				txttitleBar.Text = adbanner.stripADTxt (tmr.contentName);
				// Appends the stripped name to whatever text the layout already gives this view,
				// separated by a space. This combined text is also what the share buttons send
				// later.
				txtcontentsTitle.Text = txtcontentsTitle.Text + " " + txttitleBar.Text;
				txtcontentsTitle.SetTextColor (Constants.telNoBackColor);
				txtPhoneBtn.SetTextColor (Constants.telNoBackColor);
				txtcontentsArea.Text = adbanner.stripTags (tmr.contentArea);
				// The website goes into the button text first so the check further down can test
				// it. The text is then cleared, and the whole row acts as the link.
				txtWebsiteBtn.Text = tmr.contentWebsite;

				txtcontentLocation.Text = adbanner.stripTags (tmr.contentLocation);
				String working_hours = "";
				// Hours pass through castconvert before tags are stripped. The same castconvert
				// result is tested again further down to decide whether the hours row stays.
				working_hours = adbanner.castconvert (tmr.contentHours);
				working_hours = adbanner.stripTags (working_hours);
				txtcontentsHours.Text = working_hours;

				txtcontentsDescription.Text = adbanner.stripTags (tmr.contentDescription);
				// When contentImageUrl has no file name part (empty, null or ending in a slash),
				// the joined path equals the bare folder and the generic detail icon is loaded
				// instead.
				string filename = System.IO.Path.GetFileName(tmr.contentImageUrl);
				string urlcontentImageUrl = "/images/Attraction/" + filename;
				var image4 = FindViewById<ImageView>(Resource.Id.vwImageArtCul);

				if (urlcontentImageUrl != "/images/Attraction/") {
					image4.SetUrlDrawable (splashActivity.fileServerURL + urlcontentImageUrl);
				} else if (urlcontentImageUrl == "/images/Attraction/") {
					image4.SetUrlDrawable (splashActivity.fileServerURL + "/images/appdetailviewicon.png");
				}
				DisplayMetrics dm = Resources.DisplayMetrics;
				int actWidth = dm.WidthPixels;
				int actHeight = dm.HeightPixels;
				// Only screens with density below 1.5 and at least 700×950 pixels get a fixed 400
				// px image. For example, density 1.0 at 800×1280 gives 400, while density 2.0 at
				// 1080×1920 is capped at 200.
				if (this.Resources.DisplayMetrics.Density < 1.5 && actWidth >=700 && actHeight >= 950) {
					image4.LayoutParameters.Height = 400;
					image4.SetScaleType (ImageView.ScaleType.CenterCrop);
				} else {
					image4.SetMaxHeight (200);
					image4.SetScaleType (ImageView.ScaleType.CenterCrop);
				}
				showAdBanner (tmr.bannerImage, tmr.bannerLinkURL);

				TableLayout tablelayout = FindViewById<TableLayout>(Resource.Id.TableLayout1view);
				var trwebsite = FindViewById<TableRow> (Resource.Id.websiteview);

				// A null or empty website removes the row entirely. Otherwise the row keeps its
				// layout and becomes the touch target.
				if (txtWebsiteBtn.Text == "" || txtWebsiteBtn.Text == null) {
						tablelayout.RemoveView (trwebsite);
				} else {
					txtWebsiteBtn.Text = "";
					// Down tints the row green. Up restores it and opens advtWebBrowser with the
					// website in the "url" extra.
					trwebsite.Touch += (sender, e) => {
						if (e.Event.Action == MotionEventActions.Down) {
							trwebsite.SetBackgroundColor (Android.Graphics.Color.Green);
						} else if (e.Event.Action == MotionEventActions.Up) {
							trwebsite.SetBackgroundColor (Android.Graphics.Color.Transparent);
							var intent = new Intent (this, typeof(advtWebBrowser));			
							intent.AddFlags (ActivityFlags.NewTask);
							intent.PutExtra ("url", tmr.contentWebsite);
							this.StartActivity (intent);
						}
					};
				}
				var Trwh = FindViewById<TableRow> (Resource.Id.Trworkinghr);
				var wv = FindViewById<View> (Resource.Id.wv);
				string wrhstr = adbanner.castconvert (tmr.contentHours);
				// The literal text "NULL" is treated the same as an empty value. Both the
				// separator view and the row are removed, so no stray divider is left.
				if (wrhstr == "" || wrhstr == "NULL") {
					tablelayout.RemoveView (wv);
					tablelayout.RemoveView (Trwh);
				}
				string telNo = tmr.Tel_no;
				if (telNo == "" || telNo == "NULL") {
					var Trph = FindViewById<TableRow> (Resource.Id.Trphone);
					var trc = FindViewById<View> (Resource.Id.pv);
					tablelayout.RemoveView (trc);
					tablelayout.RemoveView (Trph);
				} else {
					var trPhone = FindViewById<TableRow> (Resource.Id.Trphone);	
					trPhone.SetBackgroundColor(Constants.callBackColor);
					trPhone.Touch += (sender, e) => {
						if (e.Event.Action == MotionEventActions.Down) {
							trPhone.SetBackgroundColor (Android.Graphics.Color.Green);
						} else if (e.Event.Action == MotionEventActions.Up) {
							trPhone.SetBackgroundColor (Constants.callBackColor);

							// Building a "tel:" URI with ActionView opens the dialer with the
							// number filled in, without placing the call.
							var uri = Android.Net.Uri.Parse ("tel:" + tmr.Tel_no);
							var intent2 = new Intent (Android.Content.Intent.ActionView, uri);
							this.StartActivity (intent2);
						}
					};
				}
				var trbookLink = FindViewById<TableRow> (Resource.Id.bookonline);
				string bookLink = tmr.bookingURL;

				// Only an exact empty string removes the booking row. Any other value keeps it and
				// opens that value in advtWebBrowser on touch Up.
				if (bookLink == "") {
					tablelayout.RemoveView (trbookLink);
				} else {
					trbookLink.Touch += (sender, e) => {
						if (e.Event.Action == MotionEventActions.Down) {
							trbookLink.SetBackgroundColor (Android.Graphics.Color.Yellow);
						} else if (e.Event.Action == MotionEventActions.Up) {
							trbookLink.SetBackgroundColor (Android.Graphics.Color.Transparent);
							var intent = new Intent (this, typeof(advtWebBrowser));			
							intent.AddFlags (ActivityFlags.NewTask);
							intent.PutExtra ("url", bookLink);
							this.StartActivity (intent);
						}
					};
				}

				//screen width
				DisplayMetrics displaymetrics = this.Resources.DisplayMetrics;
				int width = displaymetrics.WidthPixels;

				var Trnav = FindViewById<TableRow> (Resource.Id.trnav);
				var viewnav = FindViewById<Button> (Resource.Id.btnnav);
				var btnShare = FindViewById<Button> (Resource.Id.btnShare);
				// Each of the two buttons takes half the screen width minus 15 px. For example, a
				// width of 720 gives 345 px per button.
				int newwith = (width / 2) - 15 ;
				var gradAObj = new gradientBG ();

				viewnav.SetBackgroundDrawable (gradAObj.getGradienBGCurved ("#e5e5e5", "#d4d4d4", gradAObj.ToPBottom,10f));
				btnShare.SetBackgroundDrawable (gradAObj.getGradienBGCurved ("#e5e5e5", "#d4d4d4", gradAObj.ToPBottom,10f));

				btnShare.LayoutParameters.Width = newwith;
				viewnav.LayoutParameters.Width = newwith;

				var cd = new calculateDistance (tmr.locLat, tmr.locLong);
				// An intDistance result of 1111 removes the navigation row. Any other value shows
				// strDistance's text in the distance view.
				if (cd.intDistance () == 1111) {
					tablelayout.RemoveView (Trnav);
				} else {
					var dist = this.FindViewById<TextView> (Resource.Id.txtDistance1);
					dist.SetText (cd.strDistance (), TextView.BufferType.Normal);
				}
				// This button opens a dialog built from the checkout layout. The first two buttons
				// only show "Coming Soon"; the email button shares the title with the detail image
				// view, and the WhatsApp button shares the title alone.
				viewnav.Click += (e, o) => {
					AlertDialog.Builder checkout = new AlertDialog.Builder (this);
					var view = this.LayoutInflater.Inflate (Resource.Layout.checkout, null);
					LinearLayout lnLayout = view.FindViewById<LinearLayout> (Resource.Id.linearLayout1Checkout);
					Button btnApple = view.FindViewById<Button> (Resource.Id.checkout1);
					Button btnGoogle = view.FindViewById<Button> (Resource.Id.checkout2);
					Button btnEmail = view.FindViewById<Button> (Resource.Id.checkout3);
					Button btnWhatsApp = view.FindViewById<Button> (Resource.Id.checkout4);

					btnApple.Click += (x, dr) => {
						ci.showMsg (this, "Coming Soon");
					};
					btnGoogle.Click += (x, dr) => {
						ci.showMsg (this, "Coming Soon");
					};
					var source = FindViewById<ImageView> (Resource.Id.vwImageArtCul);
					// Read when the dialog opens, so it carries the prefixed title set earlier,
					// not just the attraction name.
					string toShare = txtcontentsTitle.Text;
					shareController sHObj = new shareController ();

					btnEmail.Click += (dr, id) => {
						sHObj.shareinEmail (this, toShare, source);

					};
					btnWhatsApp.Click += (x, id) => {
						sHObj.shareinWhatssApp (this, toShare);
					};
					checkout.SetView (view);
					checkout.Show ();
				};
				// Coordinates and name are handed to mapView through its static fields, so they
				// must be assigned before StartActivity. When availMap is false, an alert is shown
				// and nothing is started.
				btnShare.Click += (e, o) => {
					if (cd.availMap () == false) {
						new AlertDialog.Builder(this).SetPositiveButton("OK", (x, y) => { }).SetMessage(Constants.mapNotAvail).Show();
						return;
					}
					string f = this.FindViewById<TextView> (Resource.Id.artTitleView).Text;
					mapView.nlati = tmr.locLat;
					mapView.nlongi = tmr.locLong;
					mapView.mapName = f;
					this.StartActivity (typeof(mapView));
				};
				var lr = FindViewById<LinearLayout> (Resource.Id.listRow);
				var lnwebView = FindViewById<LinearLayout> (Resource.Id.linkvideoview);
				TextView txtLinkVideo = FindViewById<TextView> (Resource.Id.LinkVideotext);
				string v_url = tmr.videoURL;
				// An empty video URL removes both the link text and its container from the row
				// layout.
				if (v_url == "") {
					lr.RemoveView (lnwebView);
					lr.RemoveView (txtLinkVideo);
				} else {
					txtLinkVideo.Touch += (sender, e) => {
						if (e.Event.Action == MotionEventActions.Down) {
							txtLinkVideo.SetBackgroundColor (Android.Graphics.Color.Green);
						} else if (e.Event.Action == MotionEventActions.Up) {
							txtLinkVideo.SetBackgroundColor (Android.Graphics.Color.Yellow);
							string vu = Regex.Matches (v_url, @"(www.+|http.+)([\s]|$)")[0].Value.ToString ().Replace ("\" frameborder=\"0\" allowfullscreen></iframe>", "");
							var uri = Android.Net.Uri.Parse (vu.ToString ());
							var intent = new Intent (Intent.ActionView, uri);
							this.StartActivity (intent);
						}
					};
				}
				_progDialog.Hide ();
			} else {
				_progDialog.Hide ();
				ci.showMsgInternet (this);
			}
		}
		//Advertisement banner
		void showAdBanner(string bannerPath,string bannerLinkURL){
			string filename = System.IO.Path.GetFileName(bannerPath);
			string bannerImagePath = "/images/Attraction/"+filename;
			var imgAdBanner = FindViewById<ImageView>(Resource.Id.imgAdBanner);
			if (bannerImagePath != "/images/Attraction/") {
				imgAdBanner.SetUrlDrawable (splashActivity.fileServerURL+bannerImagePath);
				DisplayMetrics dm = Resources.DisplayMetrics;
				int actWidth = dm.WidthPixels;
				int actHeight = dm.HeightPixels;
				// Uses the same screen thresholds as the detail image, giving 400 px fixed on
				// low-density large screens and a 200 px cap elsewhere.
				if (this.Resources.DisplayMetrics.Density < 1.5 && actWidth >=700  && actHeight >= 950) {
					imgAdBanner.LayoutParameters.Height = 400;
					imgAdBanner.SetScaleType (ImageView.ScaleType.CenterCrop);
				} else {
					imgAdBanner.SetMaxHeight (200);
					imgAdBanner.SetScaleType (ImageView.ScaleType.CenterCrop);
				}
			} else if (bannerImagePath == "/images/Attraction/") {
				imgAdBanner.LayoutParameters.Height = 0;
				var txtAdBanner = FindViewById<TextView>(Resource.Id.txtAdBanner);
				txtAdBanner.LayoutParameters.Height = 0;
			}
			if (!string.IsNullOrEmpty (bannerLinkURL)) {
				imgAdBanner.Click += (e, o) => {
					Intent intent = new Intent ();
					intent.SetClass (this, typeof(advtWebBrowser));			
					intent.AddFlags (ActivityFlags.NewTask);
					intent.PutExtra ("url", bannerLinkURL);
					StartActivity (intent);
				};
			}
		}
		protected override void OnPause ()
		{
			base.OnPause ();
			// The resumeService notification runs after the base lifecycle call, matching OnResume
			// and OnBackPressed.
			new resumeService (this).onPause ();
		}
		protected override void OnResume ()
		{
			base.OnResume ();
			new resumeService (this).onResume ();
		}
		/// <summary>
		/// After the base back handling, the list activity is started again. Its paging counters
		/// are reset to 0 and it receives the original content type, this title and empty search
		/// filters.
		/// </summary>
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			new resumeService (this).onBack ();
			Intent i = new Intent ();
			listCount.startCount = 0;
			listCount.endCount = 0;
			i.SetClass (this, typeof(artAndCulture));
			i.PutExtra ("passcontentType", conType);
			i.PutExtra ("Heading", Title);
			i.PutExtra ("searchArea", "");
			i.PutExtra ("searchAlpha", "");
			this.StartActivity (i);
		}
	}
}
