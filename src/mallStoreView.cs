/*
 * Shows the detail page for one shopping-mall store, chosen from
 * mallStoreCategoryList._azureStoreList by the "id" intent extra. It fills the name, address,
 * hours, description, logo and website from that record after stripping markup with
 * adBannerHandler. All setup happens in OnCreate, and only when checkInternet reports a
 * connection; in both branches the loading dialog opened at the start is hidden at the end. Touch
 * and click handlers capture the selected record to dial its number, open its website in
 * advtWebBrowser, hand its coordinates to mapView through static fields, or offer a share dialog.
 * Each lifecycle override calls the base method first and then forwards the event to a new
 * resumeService.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Graphics;


namespace mitaVo
{
	[Activity (Label = "Shopping")]			
	public class mallStoreView : Activity
	{
		private ProgressDialog _progDialog;

		/// <summary>
		/// Holds every store whose id text equals the extra; only the first entry is read.
		/// </summary>
		public List<t_trn_shopping_mall_stores> _mallStoreViewList;
		public AlertDialog dialog;
		private string cID;
		private bool availSampleMenu;

		protected override void OnCreate (Bundle bundle)
		{			
			base.OnCreate (bundle);
			Microsoft.WindowsAzure.MobileServices.CurrentPlatform.Init ();
			new actionBarHandler (this);
			SetContentView (Resource.Layout.mallstoreview);

			// The extra is compared as text against each store's id.ToString(), so it must be in
			// that same text form.
			string cID = Intent.GetStringExtra ("id");

			// Shown before the connectivity check so it covers the setup work; both branches below
			// hide it.
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			new resumeService (this).onCreate ();
			var ci = new checkInternet();

			if(ci.isInetPerfect(this,"connectivity"))
			{
				TextView tvStoreName = FindViewById<TextView> (Resource.Id.tvName);
				TextView tvAddress = FindViewById<TextView> (Resource.Id.tvAddress);
				TextView tvHours = FindViewById<TextView> (Resource.Id.tvHours);
				TextView tvDescription = FindViewById<TextView> (Resource.Id.tvDescription);
				TextView tvCallUs = FindViewById<TextView> (Resource.Id.tvCallUs);
				TextView tvDist = FindViewById<TextView> (Resource.Id.tvDist);
				TextView tvStoreLocation = FindViewById<TextView> (Resource.Id.tvShoplocation);
				TextView tvWebsite = FindViewById<TextView> (Resource.Id.tvWeb);
				// Assumes at least one store matches the id, since the next line reads entry 0 of
				// the result.
				_mallStoreViewList = mallStoreCategoryList._azureStoreList.Where (x => x.id.ToString () == cID).ToList ();

				t_trn_shopping_mall_stores tmr = _mallStoreViewList [0];

				var adb = new adBannerHandler ();
				tvStoreName.Text = adb.stripADTxt (tmr.storeName);
				tvAddress.Text = adb.stripTags (tmr.location);
				// Appends the cleaned store name to the label text from the layout; on
				// tablet-sized screens the branch below replaces this with the phone number.
				tvCallUs.Text = tvCallUs.Text + " " + tvStoreName.Text;
				tvCallUs.SetTextColor (Constants.telNoBackColor);
				tvDist.SetTextColor (Constants.telNoBackColor);
				tvStoreLocation.Text = adb.stripTags (tmr.shoparea);
				tvWebsite.Text = tmr.shopweb;

				string tempHours = "";

				tempHours = adb.castconvert (tmr.hours);
				tempHours = adb.stripTags (tempHours);
				tvHours.Text = tempHours;
				tvDescription.Text = adb.stripTags (tmr.storeDesc);

				// Only the file name of storeLogo is kept and re-rooted under
				// /images/AppShopImages/ on the file server; for example, a logo path ending in
				// shop1.png becomes fileServerURL + "/images/AppShopImages/shop1.png".
				string imgUrl1 = System.IO.Path.GetFileName (tmr.storeLogo);

				string imgUrl2 = "/images/AppShopImages/" + imgUrl1;

				ImageView imMall = FindViewById<ImageView>(Resource.Id.imMall);
				// A null or empty storeLogo, or a path ending in a separator, yields no file name
				// and leaves just the folder prefix, so the generic detail icon is loaded instead.
				if (imgUrl2 != "/images/AppShopImages/") {
					UrlImageViewHelper.ExtensionMethods.SetUrlDrawable (imMall, splashActivity.fileServerURL + imgUrl2);

				}
				else if(imgUrl2 == "/images/AppShopImages/") {
					UrlImageViewHelper.ExtensionMethods.SetUrlDrawable (imMall, splashActivity.fileServerURL + "/images/appdetailviewicon.png");

				}

				Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
				int witdh = metrics.WidthPixels;
				int height = metrics.HeightPixels;

				//here for tablet's image coverted set for layout
				if (Resources.DisplayMetrics.Density < 1.5 && witdh >= 700 && height >= 950) {
					imMall.LayoutParameters.Height = 400;

					imMall.SetScaleType (Android.Widget.ImageView.ScaleType.CenterCrop);
					// On these screens the call row shows the cleaned phone number instead of the
					// label plus store name.
					tvCallUs.Text = adb.stripTags (tmr.storeTelNo);
				} else {
					imMall.SetMaxHeight (200);
					imMall.SetScaleType (Android.Widget.ImageView.ScaleType.CenterCrop);
				}
				//--------------------------------------
				TableRow trPhone = FindViewById<TableRow> (Resource.Id.trtele);
				trPhone.SetBackgroundColor (Constants.callBackColor);
				// Down tints the row green as press feedback; Up restores the colour and opens the
				// dialer with the raw storeTelNo as a tel: URI. Other actions, such as Move,
				// change nothing.
				trPhone.Touch += (sender, e) => {
					if(e.Event.Action == MotionEventActions.Down)
					{
						trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
					}
					if(e.Event.Action == MotionEventActions.Up)
					{
						trPhone.SetBackgroundColor(Constants.callBackColor);
						var uri = Android.Net.Uri.Parse("tel:" + tmr.storeTelNo);
						var intent = new Intent(Intent.ActionView, uri);
						StartActivity(intent);
					}
				};
				TableRow trAddress = FindViewById<TableRow> (Resource.Id.tradd);
				TableRow trHours = FindViewById<TableRow> (Resource.Id.trhour);
				TableRow trTimeline = FindViewById<TableRow>(Resource.Id.trdist);
				TableRow trLove = FindViewById<TableRow> (Resource.Id.trlove);
				TableRow trPost = FindViewById<TableRow> (Resource.Id.trpost);
				TableRow trLine = FindViewById<TableRow> (Resource.Id.trLast);
				TableLayout tblRestDetail = FindViewById<TableLayout>(Resource.Id.table1);
				TableRow trwebsite = FindViewById<TableRow> (Resource.Id.trwebsite);

				// A null or empty shopweb removes the website row from table1. Otherwise the row's
				// visible text is cleared, and on tap the URL is read from the record and passed
				// as the "url" extra to advtWebBrowser.
				if(tvWebsite.Text == "" || tvWebsite.Text == null)
				{
					tblRestDetail.RemoveView(trwebsite);
				}
				else
				{
					tvWebsite.Text = "";
					trwebsite.Touch += (sender, e) => {
						if(e.Event.Action == MotionEventActions.Down)
						{
							trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
						}
						if(e.Event.Action == MotionEventActions.Up)
						{
							trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
							//launch advt web browser class here

							var browserIntent = new Intent();
							browserIntent.SetClass(this, typeof(advtWebBrowser));
							browserIntent.AddFlags(ActivityFlags.NewTask);
							browserIntent.PutExtra("url",tmr.shopweb); 
							StartActivity(browserIntent);
						}
					};
				}

				TableLayout tblMallLocation = FindViewById<TableLayout>(Resource.Id.table2);

				// These two rows are removed in every case, whatever the record holds.
				tblRestDetail.RemoveView(trLine);
				tblRestDetail.RemoveView(trTimeline);

				//set the background of button here
				//first sorting out the width to split the screen
				Android.Util.DisplayMetrics dps = Resources.DisplayMetrics;
				int width = dps.WidthPixels;
				// This is the same table1 as tblRestDetail, so the post row below is removed from
				// that same table.
				TableLayout tblBtn = FindViewById<TableLayout>(Resource.Id.table1);
				View visitMain = FindViewById<Button>(Resource.Id.btnRestMenu);
				Button visitStore = FindViewById<Button>(Resource.Id.btnRestSite);
				// Each of the two buttons gets half the screen width less 15 pixels; on a
				// 1080-pixel-wide screen that is 1080 / 2 - 15 = 525.
				var splitWidth = width / 2 - 15;
				var setGradientBG = new gradientBG();
				visitMain.SetBackgroundDrawable (setGradientBG.getGradienBGCurved("#e5e5e5","#d4d4d4",setGradientBG.ToPBottom,10));
				visitStore.SetBackgroundDrawable(setGradientBG.getGradienBGCurved("#e5e5e5","#d4d4d4",setGradientBG.ToPBottom,10));
				visitStore.LayoutParameters.Width = splitWidth;
				visitMain.LayoutParameters.Width = splitWidth;

				//also we need to check if distance can be calculated. if not then we need to remove that view from the layout
				float dens = Resources.DisplayMetrics.Density;

				calculateDistance cd = new calculateDistance(tmr.locLat,tmr.locLong);	
				// A result of 1111 from intDistance drops the post row; any other value puts
				// strDistance into tvDist.
				if(cd.intDistance() == 1111)
				{
					tblBtn.RemoveView(trPost);
				}
				else
				{
					TextView tvDistance = FindViewById<TextView>(Resource.Id.tvDist);
					tvDistance.SetText(cd.strDistance(), Android.Widget.TextView.BufferType.Normal);
				}

				//map
				visitStore.Click += delegate {
					if (!cd.availMap())
					{
						new AlertDialog.Builder(this).SetPositiveButton("OK", (senderAlert, args) => { return; }).SetMessage("Sorry! Map currently not available.").Show();
					}
					else
					{
						string placeName = FindViewById<TextView>(Resource.Id.tvName).Text;
						mapView.nlati = tmr.locLat;
						mapView.nlongi = tmr.locLong;
						mapView.mapName = placeName;
						StartActivity(typeof(mapView));
					}
				};
				// Each click inflates a fresh updatereview layout and wires its buttons anew, so
				// handlers do not stack across clicks. The time and kilometre buttons only show a
				// message; the other two share the store name, and for email also the logo view,
				// through shareController.
				visitMain.Click += delegate {
					AlertDialog.Builder builder = new AlertDialog.Builder(this);
					View layout = LayoutInflater.Inflate(Resource.Layout.updatereview, null);
					LinearLayout llRestAV = layout.FindViewById<LinearLayout>(Resource.Id.llRestAV);
					Button btnAccessViaTime = layout.FindViewById<Button>(Resource.Id.btnAccessViaTime);
					Button btnAccessViaKilometer = layout.FindViewById<Button>(Resource.Id.btnAccessViaKilometer);
					Button btnSendViaPrivateMessage = layout.FindViewById<Button>(Resource.Id.btnSendViaPrivateMessage);
					Button btnSendViaPost = layout.FindViewById<Button>(Resource.Id.btnSendViaPost);
					ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imMall);
					var nameCheckout = tmr.storeName;
					var sc = new shareController();

					btnAccessViaTime.Click += (object sender1, EventArgs e1) => {
						ci.showMsg(this, "Coming Soon");
					};
					btnAccessViaKilometer.Click += (object sender1, EventArgs e1) => {
						ci.showMsg(this, "Coming Soon");
					};
					btnSendViaPrivateMessage.Click += (object sender1, EventArgs e1) => {
						sc.shareinEmail(this,nameCheckout,imgCheckout);
					};
					btnSendViaPost.Click += (object sender1, EventArgs e1) => {
						sc.shareinWhatssApp(this,nameCheckout);
					};

					builder.SetView(layout);
					builder.Show();
				};

				
				_progDialog.Hide();
			}
			else
				_progDialog.Hide();
		}
		/// <summary>
		/// Each lifecycle override runs the base call first, then forwards the same event to a new
		/// resumeService bound to this activity.
		/// </summary>
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			new resumeService (this).onBack ();
		}
		protected override void OnResume ()
		{
			base.OnResume ();
			new resumeService (this).onResume ();
		}
		protected override void OnPause ()
		{
			base.OnPause ();
			new resumeService (this).onPause ();
		}
		protected override void OnStop ()
		{
			base.OnStop ();
			new resumeService (this).onStop ();
		}
	}
}
