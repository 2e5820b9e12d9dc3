/*
 * Defines a store record and an Android activity that shows one mall entry's details. Each string
 * getter in the record turns a null or empty value into "", and the two logo getters return a
 * default icon path instead. The activity's OnCreate shows a spinner and checks connectivity. It
 * then finds the entry in shopMallList._azureList whose compid matches the "contentID" extra and
 * that is verified and a mobile client. It fills the text views with tag-stripped values, loads
 * the logo, and wires touch and click handlers for the phone, website, map and share actions. Each
 * lifecycle override calls its base method, then the matching method on a new resumeService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Net;
using Android.Util;
using Microsoft.WindowsAzure.MobileServices;

using UrlImageViewHelper;
using System.IO;

namespace mitaVo
{
	/// <summary>
	/// Store record whose string getters never return null. An unset or empty value reads back as
	/// "", except the two logo paths. The bool and double getters return whatever was stored, so
	/// unset fields read as false or 0.0.
	/// </summary>
	public class t_trn_shopping_mall_stores
	{
		public string id { get; set; }

		public int sno { get; set; }

		private string _mallID;
		public string mallID {
			get
			{
				if (string.IsNullOrEmpty (_mallID)) {
					return "";
				}
				return _mallID;
			}
			set{ _mallID = value;}		
		}

		private string _storeID;
		public string storeID {
			get
			{
				if (string.IsNullOrEmpty (_storeID)) {
					return "";
				}
				return _storeID;
			}
			set{ _storeID = value;}		
		}

		private string _storeCatID;
		public string storeCatID {
			get
			{
				if (string.IsNullOrEmpty (_storeCatID)) {
					return "";
				}
				return _storeCatID;
			}
			set{ _storeCatID = value;}		
		}


		private string _storeName;
		public string storeName {
			get
			{
				if (string.IsNullOrEmpty (_storeName)) {
					return "";
				}
				return _storeName;
			}
			set{ _storeName = value;}		
		}

		private string _storeDesc;
		public string storeDesc {
			get
			{
				if (string.IsNullOrEmpty (_storeDesc)) {
					return "";
				}
				return _storeDesc;
			}
			set{ _storeDesc = value;}		
		}


		/// <summary>
		/// An unset or empty logo falls back to the shared list icon path, so image loaders always
		/// get a path.
		/// </summary>
		private string _storeLogo;
		public string storeLogo {
			get
			{
				if (string.IsNullOrEmpty (_storeLogo)) {
					return "/images/applisticon.png";
				}
				return _storeLogo;
			}
			set{ _storeLogo = value;}		
		}

		private string _appshopLogo;
		public string appshopLogo {
			get
			{
				if (string.IsNullOrEmpty (_appshopLogo)) {
					return "/images/applisticon.png";
				}
				return _appshopLogo;
			}
			set{ _appshopLogo = value;}		
		}


		private string _storeGmapframe;
		public string storeGmapframe {
			get
			{
				if (string.IsNullOrEmpty (_storeGmapframe)) {
					return "";
				}
				return _storeGmapframe;
			}
			set{ _storeGmapframe = value;}		
		}

		private string _telNo;
		public string storeTelNo {
			get
			{
				if (string.IsNullOrEmpty (_telNo)) {
					return "";
				}
				return _telNo;
			}
			set{ _telNo = value;}		
		}

		private string _telNo2;
		public string storeTelNo2 {
			get
			{
				if (string.IsNullOrEmpty (_telNo2)) {
					return "";
				}
				return _telNo2;
			}
			set{ _telNo2 = value;}		
		}

		private string _contentfaxno;
		public string storeFaxNo {
			get
			{
				if (string.IsNullOrEmpty (_contentfaxno)) {
					return "";
				}
				return _contentfaxno;
			}
			set{ _contentfaxno = value;}		
		}


		private string _shopemail;
		public string storeEmail {
			get
			{
				if (string.IsNullOrEmpty (_shopemail)) {
					return "";
				}
				return _shopemail;
			}
			set{ _shopemail = value;}		
		}

		private string _shopaltemail;
		public string storeAltEmail {
			get
			{
				if (string.IsNullOrEmpty (_shopaltemail)) {
					return "";
				}
				return _shopaltemail;
			}
			set{ _shopaltemail = value;}		
		}


		private string _storelocation;
		public string location {
			get
			{
				if (string.IsNullOrEmpty (_storelocation)) {
					return "";
				}
				return _storelocation;
			}
			set{ _storelocation = value;}		
		}

		private string _storelandmark;
		/// <summary>
		/// Backed by _storelandmark, so setting shoparea and reading it go through the same field.
		/// </summary>
		public string shoparea {
			get
			{
				if (string.IsNullOrEmpty (_storelandmark)) {
					return "";
				}
				return _storelandmark;
			}
			set{ _storelandmark = value;}		
		}

		private string _storehours;
		public string hours {
			get
			{
				if (string.IsNullOrEmpty (_storehours)) {
					return "";
				}
				return _storehours;
			}
			set{ _storehours = value;}		
		}

		private string _storewebsite;
		public string shopweb {
			get
			{
				if (string.IsNullOrEmpty (_storewebsite)) {
					return "";
				}
				return _storewebsite;
			}
			set{ _storewebsite = value;}		
		}

		/// <summary>
		/// The ternary maps false to false and true to true, so the getter just returns the stored
		/// flag. The same pattern is used for IsClient and ismobclient.
		/// </summary>
		private bool _isverified;
		public bool IsVerified {
			get
			{
				_isverified = _isverified == false ? false : true;
				return _isverified;
			}
			set{ _isverified = value;}		
		}

		private bool _isclient;
		public bool IsClient {
			get
			{
				_isclient = _isclient == false ? false : true;
				return _isclient;
			}
			set{ _isclient = value;}		
		
		}

		private bool _ismobclient;
		public bool ismobclient {
			get
			{
				_ismobclient = _ismobclient == false ? false : true;
				return _ismobclient;
			}
			set{ _ismobclient = value;}		
		}

		private string _sideimage;
		public string sideBanner {
			get
			{
				if (string.IsNullOrEmpty (_sideimage)) {
					return "";
				}
				return _sideimage;
			}
			set{ _sideimage = value;}		
		}

		private string _adimage;
		public string downBanner {
			get
			{
				if (string.IsNullOrEmpty (_adimage)) {
					return "";
				}
				return _adimage;
			}
			set{ _adimage = value;}		
		}

		private string _bannerlinkurl;
		public string bannerLink {
			get
			{
				if (string.IsNullOrEmpty (_bannerlinkurl)) {
					return "";
				}
				return _bannerlinkurl;
			}
			set{ _bannerlinkurl = value;}		
		}

		/// <summary>
		/// A stored 0.0 stays 0.0 and any other value is returned unchanged. An unset coordinate
		/// therefore reads as 0.0, as does locLong below.
		/// </summary>
		private double _loclat;
		public double locLat {
			get
			{
				_loclat = _loclat == 0.0 ? 0.0 : _loclat;
				return _loclat;
			}
			set{ _loclat = value;}		
		}

		private double _loclong;
		public double locLong {
			get
			{
				_loclong = _loclong == 0.0 ? 0.0 : _loclong;
				return _loclong;
			}
			set{ _loclong = value;}			
		}

	}

	[Activity(Label = "Shopping")]			
	public class shopMallView : Activity
	{
		ProgressDialog _progDialog;
		/// <summary>
		/// Holds every entry from the shared list that passes the filter in OnCreate; only the
		/// first one is displayed.
		/// </summary>
		public List<shop_Malls> _mallViewList;
		public AlertDialog dialog;
		string cID;
		bool availSampleMenu; 
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			CurrentPlatform.Init();

			new actionBarHandler (this);  // calling getActionBar class

			SetContentView (Resource.Layout.shopMallNewDetailView);		
			// Declares a local that hides the cID field, so the field stays unset.
			string cID = Intent.GetStringExtra("contentID");  // getting id of the mall

			// The spinner appears before the connectivity check. When offline, it is hidden and
			// OnCreate returns, leaving the layout unfilled and no handlers wired.
			_progDialog = ProgressDialog.Show(this,activitySpinner._loadingTitle,activitySpinner._loadingText,true);//spinning circle
			resumeService rs = new resumeService(this);
			rs.onCreate ();
			checkInternet ci = new checkInternet();
			if (!ci.isInetPerfect (this, Context.ConnectivityService)) {
				_progDialog.Hide();  // closing spinning circle
				return;
			}

			TextView shopname = FindViewById<TextView>(Resource.Id.shopname);
			TextView shoplocation = FindViewById<TextView>(Resource.Id.shoplocation);
			TextView shopopenhours = FindViewById<TextView>(Resource.Id.shopopenhours);
			TextView shopdesc = FindViewById<TextView>(Resource.Id.shopdesc);
			TextView shopcontactno = FindViewById<TextView>(Resource.Id.shopcontactno);
			TextView shopWebsite = FindViewById<TextView>(Resource.Id.shopWebsite);
			TextView shopArea = FindViewById<TextView>(Resource.Id.shopArea);
			TextView distanceInk = FindViewById<TextView>(Resource.Id.distanceInk);


			// Matches on compid's string form. A null or unmatched cID gives an empty list, and
			// the index below then throws ArgumentOutOfRangeException, so the caller must pass the
			// id of a verified mobile-client entry.
			_mallViewList = shopMallList._azureList.Where(x => x.compid.ToString() == cID && x.IsVerified==true && x.IsMobClient==true).ToList();

			shop_Malls tmr = _mallViewList [0];

			// Fixed at 1, so the mallSpinner block further down runs on every successful create.
			int mallSpinner = 1;
			adBannerHandler abh = new adBannerHandler();


			    shopname.Text = abh.stripADTxt(tmr.shoptitle);
			    shoplocation.Text = abh.stripTags(tmr.Location);
			    // Appends the shop name to the label text that the layout already supplies. The
			    // large-screen branch below replaces this with the stripped telephone number.
			    shopcontactno.Text = shopcontactno.Text+" "+shopname.Text;
				shopcontactno.SetTextColor(Constants.telNoBackColor);
				shopWebsite.SetTextColor(Constants.telNoBackColor);
			    shopArea.Text = abh.stripTags(tmr.shoparea);
				// Holds shopcontact, which is later passed on as the website url. Its emptiness
				// decides whether the website row is kept.
				distanceInk.Text = tmr.shopcontact;
				string optHours="";
				// Hours pass through castconvert before tags are stripped, and the result is shown
				// as is.
				optHours = abh.castconvert(tmr.hours);
				optHours = abh.stripTags(optHours);
				shopopenhours.Text = optHours;
				shopdesc.Text =   abh.stripTags(tmr.shopdescription);
				// GetFileName keeps only the last path segment, so "/uploads/logo/a.png" becomes
				// "a.png" and then "/images/AppShopImages/a.png". A null or empty shopLogo leaves
				// only the bare prefix, which selects the fallback icon below.
				string LogoShop = System.IO.Path.GetFileName(tmr.shopLogo);
				string shopLogourl = "/images/AppShopImages/"+LogoShop; 
				ImageView shopImg = FindViewById<ImageView> (Resource.Id.shopImg);
				if (shopLogourl != "/images/AppShopImages/") {
					shopImg.SetUrlDrawable (splashActivity.fileServerURL + shopLogourl);
				} else if (shopLogourl == "/images/AppShopImages/") {
					shopImg.SetUrlDrawable (splashActivity.fileServerURL + "/images/appdetailviewicon.png");
				}

				DisplayMetrics dm = this.Resources.DisplayMetrics;
				int w = dm.WidthPixels;
				int h = dm.HeightPixels;
				// Only low-density screens that are at least 700 by 950 pixels get a 400-pixel
				// image and the telephone number. For example, 800x1280 at density 1.0 qualifies,
				// but 1080x1920 at density 3.0 caps the image at 200 instead.
				if (this.Resources.DisplayMetrics.Density < 1.5 && w >= 700 && h >= 950) {
					shopImg.LayoutParameters.Height = 400;
					shopImg.SetScaleType(ImageView.ScaleType.CenterCrop);
					shopcontactno.Text = abh.stripTags(tmr.contenttelno);
				}
				else{
					shopImg.SetMaxHeight(200);
					shopImg.SetScaleType(ImageView.ScaleType.CenterCrop);
				}

				TableRow trPhone = FindViewById<TableRow> (Resource.Id.tableRowTelNo);
				trPhone.SetBackgroundColor (Constants.callBackColor);
				// Down tints the row green. Up restores the colour and opens a tel: uri with
				// ActionView, which brings up the dialer with contenttelno.
				trPhone.Touch += (sender, e) => {
					if (e.Event.Action == MotionEventActions.Down) {
						trPhone.SetBackgroundColor (Color.Green);
					}
					else if (e.Event.Action == MotionEventActions.Up) {
						trPhone.SetBackgroundColor (Constants.callBackColor);
						var uri = Android.Net.Uri.Parse("tel:" + tmr.contenttelno);
						var intent = new Intent( Intent.ActionView, uri );
						StartActivity( intent );
					}
				};

				TableRow storenumbrow = FindViewById<TableRow> (Resource.Id.storenumbrow);
				TableRow trazurenote = FindViewById<TableRow> (Resource.Id.trazurenote);

				TableRow trsellshop = FindViewById<TableRow> (Resource.Id.trsellshop);

				TableRow trAddShopInfo = FindViewById<TableRow> (Resource.Id.trAddShopInfo);

				TableRow trShopDist = FindViewById<TableRow> (Resource.Id.trShopDist);

				TableRow tsr = FindViewById<TableRow> (Resource.Id.tsr);

				TableLayout tableLayout = FindViewById<TableLayout>(Resource.Id.TableLayout1);
				TableRow trwebsite = FindViewById<TableRow> (Resource.Id.trwebsite);


				// With no contact url, the website row is removed from the table. Otherwise the
				// label is blanked, and a tap opens advtWebBrowser with the url as the "url"
				// extra.
				if (distanceInk.Text == "" || distanceInk.Text == null) {   
					tableLayout.RemoveView (trwebsite);
				}else {
					distanceInk.Text = "";
					trwebsite.Touch += (sender, e) => {
						if (e.Event.Action == MotionEventActions.Down) {
							trwebsite.SetBackgroundColor (Color.Green);
						}
						else if (e.Event.Action == MotionEventActions.Up) {
							trwebsite.SetBackgroundColor (Color.Transparent);
							Intent visitWebsite=new Intent();
							visitWebsite.SetClass(this,typeof(advtWebBrowser));
							// NewTask is added so the browser activity starts in its own task.
							visitWebsite.AddFlags(ActivityFlags.NewTask);
							visitWebsite.PutExtra("url",tmr.shopcontact); 
							StartActivity(visitWebsite);
						}
					};


				}


				TableLayout ts1 = FindViewById<TableLayout> (Resource.Id.TableLayout4);

				if (mallSpinner == 1)
				{  
					// These two rows are dropped from the main table whenever this block runs.
					tableLayout.RemoveView (tsr);
					tableLayout.RemoveView (trAddShopInfo);

					DisplayMetrics dm1 = this.Resources.DisplayMetrics;
					int w1 = dm1.WidthPixels;
					int h1 = dm1.HeightPixels;
					float d1 = this.Resources.DisplayMetrics.Density;

					TableLayout table1 = FindViewById<TableLayout> (Resource.Id.TableLayout1);

					Button btnMapp = FindViewById<Button> (Resource.Id.btnMapp);
					Button shshare =  FindViewById<Button> (Resource.Id.idShareShopping);
					// Each button gets half the screen width less 15 pixels. For example, w=720
					// gives 345 pixels.
					int btnwidthhalf = w / 2 - 15;
					gradientBG gb = new gradientBG ();
					shshare.SetBackgroundDrawable (gb.getGradienBGCurved ("#e5e5e5", "#d4d4d4", gb.ToPBottom, 10f));
					btnMapp.SetBackgroundDrawable (gb.getGradienBGCurved ("#e5e5e5", "#d4d4d4", gb.ToPBottom, 10f));
					btnMapp.LayoutParameters.Width = btnwidthhalf;
					shshare.LayoutParameters.Width = btnwidthhalf;
					// The distance is computed once from the shop's coordinates. The same instance
					// is reused by the map click handler to check availMap.
					calculateDistance cd = new calculateDistance(tmr.locLat,tmr.locLong);
					// A result of exactly 1111 removes the distance row. Any other result shows
					// the text from strDistance.
					if (cd.intDistance () == 1111) {
						table1.RemoveView(trShopDist);
					} else {
						var txtShopDist = FindViewById<TextView> (Resource.Id.txtShopDist);
						txtShopDist.SetText (cd.strDistance (), TextView.BufferType.Normal);
					}

					btnMapp.Click += (sender, e) => {	
						// If no map is available, an alert is shown and the handler returns before
						// touching mapView.
						if (!cd.availMap ()) {
							new AlertDialog.Builder (this)
								.SetPositiveButton ("OK", (sender1, args) => {
								return;
							})
								.SetMessage ("Sorry! Map currently not available.")
								.Show ();
							return;	
						}
						string _nameOfMap = this.FindViewById<TextView> (Resource.Id.shopname).Text;
						// The static fields on mapView are assigned before the activity starts,
						// carrying the coordinates and the displayed shop name. This is done
						// instead of using intent extras, so the order matters.
						mapView.nlati = tmr.locLat;
						mapView.nlongi = tmr.locLong;
						mapView.mapName = _nameOfMap;
						StartActivity (typeof(mapView));
					};

					// Each tap inflates a new share layout and dialog, so the button handlers are
					// attached fresh every time.
					shshare.Click += delegate {
						var appShareSel = new AlertDialog.Builder (this);
						View AppShareStoreLayout = this.LayoutInflater.Inflate (Resource.Layout.ShareStoreDlog, null);
						LinearLayout shareAppStoreLayout = AppShareStoreLayout.FindViewById<LinearLayout> (Resource.Id.sharestorelayout);
						Button attachCoupon  = AppShareStoreLayout.FindViewById<Button> (Resource.Id.btnAttachCoupon);
						Button attachOffers  = AppShareStoreLayout.FindViewById<Button> (Resource.Id.btnAttachCatalog);
						Button btnEmailM  = AppShareStoreLayout.FindViewById<Button> (Resource.Id.btnEmailM);
						Button btnWApp  = AppShareStoreLayout.FindViewById<Button> (Resource.Id.btnWApp);

						ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.shopImg);
						// The raw shoptitle is used, not the tag-stripped text shown in shopname.
						string nameCheckout = tmr.shoptitle;

						shareController sc = new shareController ();
						// The coupon and catalog buttons only show a "Coming Soon" message through
						// the checkInternet instance captured from OnCreate.
						attachCoupon.Click += (sender, e) => {
							ci.showMsg(this,"Coming Soon");
							return;
						};
						attachOffers.Click += (sender, e) => {
							ci.showMsg(this,"Coming Soon");
							return;
						};
						btnEmailM.Click += (sender, e) => {
							// The email share receives the logo ImageView itself along with the
							// name; WhatsApp gets the name only.
							sc.shareinEmail (this, nameCheckout, imgCheckout);
						};
						btnWApp.Click += (sender, e) => {
							sc.shareinWhatssApp (this, nameCheckout);
						};
						appShareSel.SetView (AppShareStoreLayout);

						appShareSel.Show ();
					};


				}


				// Reached only on the online path, after all views and handlers are set.
				_progDialog.Hide();  // closing spinning circle
		}

		public override void OnBackPressed() {
			base.OnBackPressed ();
			// A new resumeService is created after base.OnBackPressed, so no state is kept between
			// lifecycle calls; the same pattern repeats in OnResume, OnPause and OnStop.
			resumeService rs = new resumeService(this);
			rs.onBack ();
		}	

		protected override void OnResume()
		{
			base.OnResume();
			resumeService rs = new resumeService(this);
			rs.onResume ();
		}

		protected override void OnPause()
		{
			base.OnPause();
			resumeService rs = new resumeService(this);
			rs.onPause ();
		}

		protected override void OnStop()
		{
			base.OnStop();
			resumeService rs = new resumeService(this);
			rs.onStop ();
		}
	}
}
