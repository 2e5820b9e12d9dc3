/*
 * Lists deal categories and opens the deal list for the chosen one. OnCreate prepares the Azure
 * Mobile Services client and, when connected, getList reads category counts from
 * "dealscategorycountapi", publishes them in a static field and calls displayList. displayList
 * drops empty categories and binds the rest, or a "COMING SOON" placeholder, to the list view,
 * then loads an ad banner sized for the device. Tapping a real category starts dealsview with its
 * id and label. The JSON contract types carry DataMember names equal to their member names.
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

using Android.Webkit;

using Android.Content.PM;
using System.Runtime.Serialization;

namespace mitaVo
{
	/// <summary>
	/// Plain deal model with the same properties as t_mas_deals_json.
	/// </summary>
	public class t_mas_deals{
		public String id{ get; set; }
		public int prior{ get; set; }
		public String email{ get; set; }
		public String category{ get; set; }
		public String category_name{ get; set; }
		public String product_no{ get; set; }
		public String product_name{ get; set; }
		public String company_name{ get; set; }
		public int maxqty{ get; set; }
		public float actual_price{ get; set; }
		public float discount_offered{ get; set; }
		public float discounted_price{ get; set; }
		public DateTime start_date{ get; set; }
		public DateTime end_date{ get; set; }
		public String image{ get; set; }
		public String description{ get; set; }
		public DateTime posted_on{ get; set; }
		public String flag{ get; set; }
		public String comments{ get; set; }
		public String coupon_type{ get; set; }
		public String status{ get; set; }
		public bool isNotified{ get; set; }
		public DateTime notifiedOn{ get; set; }
		public float notifyID{ get; set; }
		public String moreInfo{ get; set; }
		public bool sentForAndroid{ get; set; }
		public bool sentForIphone{ get; set; }
		public float iosNoSeen{ get; set; }
		public float androidNoSeen{ get; set; }
		public bool isVideo{ get; set; }
		public String youtubeID{ get; set; }
		public double locLat{ get; set; }
		public double locLong{ get; set; }
		public bool isOrderByDistance{ get; set; }
		public int orderPriorityNo{ get; set; }
		public String videoURL{ get; set; }
		public String imgLinkURL{ get; set; }
		public String moreInfoURL{ get; set; }
		public String moreInfoEmail{ get; set; }
		public String moreInfoURLButtonText{ get; set; }
		public String moreInfoEmailButtonText{ get; set; }
	}

	[DataContract(Name = "dealsapi")]
	public class t_mas_deals_json
	{
		[DataMember(Name = "id")]
		public String id{ get; set; }
		[DataMember(Name = "prior")]
		public int prior{ get; set; }
		[DataMember(Name = "email")]
		public String email{ get; set; }
		[DataMember(Name = "category")]
		public String category{ get; set; }
		[DataMember(Name = "category_name")]
		public String category_name{ get; set; }
		[DataMember(Name = "product_no")]
		public String product_no{ get; set; }
		[DataMember(Name = "product_name")]
		public String product_name{ get; set; }
		[DataMember(Name = "company_name")]
		public String company_name{ get; set; }
		[DataMember(Name = "maxqty")]
		public int maxqty{ get; set; }
		[DataMember(Name = "actual_price")]
		public float actual_price{ get; set; }
		[DataMember(Name = "discount_offered")]
		public float discount_offered{ get; set; }
		[DataMember(Name = "discounted_price")]
		public float discounted_price{ get; set; }
		[DataMember(Name = "start_date")]
		public DateTime start_date{ get; set; }
		[DataMember(Name = "end_date")]
		public DateTime end_date{ get; set; }
		[DataMember(Name = "image")]
		public String image{ get; set; }
		[DataMember(Name = "description")]
		public String description{ get; set; }
		[DataMember(Name = "posted_on")]
		public DateTime posted_on{ get; set; }
		[DataMember(Name = "flag")]
		public String flag{ get; set; }
		[DataMember(Name = "comments")]
		public String comments{ get; set; }
		[DataMember(Name = "coupon_type")]
		public String coupon_type{ get; set; }
		[DataMember(Name = "status")]
		public String status{ get; set; }
		[DataMember(Name = "isNotified")]
		public bool isNotified{ get; set; }
		[DataMember(Name = "notifiedOn")]
		public DateTime notifiedOn{ get; set; }
		[DataMember(Name = "notifyID")]
		public float notifyID{ get; set; }
		[DataMember(Name = "moreInfo")]
		public String moreInfo{ get; set; }
		[DataMember(Name = "sentForAndroid")]
		public bool sentForAndroid{ get; set; }
		[DataMember(Name = "sentForIphone")]
		public bool sentForIphone{ get; set; }
		[DataMember(Name = "iosNoSeen")]
		public float iosNoSeen{ get; set; }
		[DataMember(Name = "androidNoSeen")]
		public float androidNoSeen{ get; set; }
		[DataMember(Name = "isVideo")]
		public bool isVideo{ get; set; }
		[DataMember(Name = "youtubeID")]
		public String youtubeID{ get; set; }
		[DataMember(Name = "locLat")]
		public double locLat{ get; set; }
		[DataMember(Name = "locLong")]
		public double locLong{ get; set; }
		[DataMember(Name = "isOrderByDistance")]
		public bool isOrderByDistance{ get; set; }
		[DataMember(Name = "orderPriorityNo")]
		public int orderPriorityNo{ get; set; }
		[DataMember(Name = "videoURL")]
		public String videoURL{ get; set; }
		[DataMember(Name = "imgLinkURL")]
		public String imgLinkURL{ get; set; }
		[DataMember(Name = "moreInfoURL")]
		public String moreInfoURL{ get; set; }
		[DataMember(Name = "moreInfoEmail")]
		public String moreInfoEmail{ get; set; }
		[DataMember(Name = "moreInfoURLButtonText")]
		public String moreInfoURLButtonText{ get; set; }
		[DataMember(Name = "moreInfoEmailButtonText")]
		public String moreInfoEmailButtonText{ get; set; }
	}

	/// <summary>
	/// Category row copied from the API. dealsCount stays a string, so displayList compares it with
	/// "0" as text.
	/// </summary>
	public class dealsCategory{
		public int prior;
		public String category;
		public String category_mobile;
		public String dealsCount;
	}

	/// <summary>
	/// Contract for one "dealscategorycountapi" row; it uses public fields, not properties.
	/// </summary>
	[DataContract(Name = "dealscategorycountapi")]
	public class dealsCategory_json
	{
		[DataMember(Name = "prior")]
		public int prior;
		[DataMember(Name = "category")]
		public String category;
		[DataMember(Name = "category_mobile")]
		public String category_mobile;
		[DataMember(Name = "dealsCount")]
		public String dealsCount;
	}



	[Activity(Label = "Deals", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class Dealshome : Activity
	{
		ProgressDialog _progDialog;
		protected List<dealsCategory> dealsCategoryList;
		/// <summary>
		/// After getList finishes, this points at the same list as dealsCategoryList and includes
		/// zero-count categories. Before that it is null.
		/// </summary>
		public static List<dealsCategory> staticDealsCategoryList;
		/// <summary>
		/// The adapter bound to the list view; listvDeals_ItemClick reads rows back from it by
		/// position.
		/// </summary>
		customdealsAdapter listAdapter;
		public List<contentList> _contentName; //used as class variable to be accessed by other methid
		List<customdealsadapter> _contentList;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Prepares the Azure Mobile Services client for this platform before getList calls the
			// API.
			Microsoft.WindowsAzure.MobileServices.CurrentPlatform.Init ();
			actionBarHandler _abh = new actionBarHandler (this); //for action bar handling
			SetContentView (Resource.Layout.Dealshome);

			//show progress dialog
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			new resumeService (this).onCreate (); //to handle app resume
																						
			checkInternet check = new checkInternet ();
			// Without a connection the spinner is hidden, the message is shown and no list is
			// built.
			if (check.isInetPerfect (this, "connectivity")) {
				getList ();
			} else {
				_progDialog.Hide ();
				check.showMsgInternet (this);
			}
		}

		/// <summary>
		/// Awaits the category API. On any exception it hides the spinner and returns with no
		/// message, so displayList never runs.
		/// </summary>
		async void getList(){
			IEnumerable<dealsCategory_json> resultone;
			try {
				resultone = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<dealsCategory_json>>("dealscategorycountapi");
			} catch (Exception) {
				_progDialog.Hide ();
				return;
			}

			dealsCategoryList = new List<dealsCategory> ();
			// Count() and ElementAt(i) walk the result for every index. If copying a row throws,
			// the loop stops and keeps the rows already copied.
			for (int i = 0; i < resultone.Count (); i++) {
				try {
					dealsCategory _dealCategory = new dealsCategory ();

					_dealCategory.prior = resultone.ElementAt (i).prior;
					_dealCategory.category = resultone.ElementAt (i).category;
					_dealCategory.category_mobile = resultone.ElementAt (i).category_mobile;
					_dealCategory.dealsCount = resultone.ElementAt (i).dealsCount;

					dealsCategoryList.Add (_dealCategory);
				} catch {
					break;
				}
			}

			staticDealsCategoryList = dealsCategoryList;

			displayList ();


		}

	

		/// <summary>
		/// Needs dealsCategoryList filled by getList. Each category whose count is not "0" becomes
		/// a row labelled "category_mobile (count)", e.g. "Food (12)", with the category as its id.
		/// </summary>
		protected void displayList(){
			_contentList = new List<customdealsadapter> ();

			foreach (dealsCategory dealsCategoryItem in dealsCategoryList) {
				//check if the count == 0, then REMOVE
				if (dealsCategoryItem.dealsCount != "0") {
					customdealsadapter _list = new customdealsadapter ();
					_list.contentName = dealsCategoryItem.category_mobile + " (" + dealsCategoryItem.dealsCount + ")";
					_list.contentID = dealsCategoryItem.category;

					_contentList.Add (_list);
				}
			}

			listAdapter = new customdealsAdapter (this, _contentList);
			//incase there is no content then show coming soon
			if (listAdapter.Count == 0) {
				// When no category is left, a single "COMING SOON" row is bound instead. Its empty
				// contentID makes listvDeals_ItemClick ignore taps on it.
				_contentList = new List<customdealsadapter> ();
				customdealsadapter _list = new customdealsadapter ();
				_list.contentName = "COMING SOON";
				_list.contentID = "";
				_contentList.Add (_list);
				listAdapter = new customdealsAdapter (this, _contentList);
			}

			var listview = FindViewById<ListView> (Resource.Id.listvDeals);
			listview.Adapter = listAdapter;

			// The handler is attached each time displayList runs.
			listview.ItemClick += listvDeals_ItemClick;

			// Banner key used both to fetch the link and to show the banner.
			string _bannerName = "DealsHo1";
			Boolean is7inchesTab = false;
			WebView webviewads = FindViewById<WebView> (Resource.Id.webView1);
			//get display width
			DisplayMetrics metrics = this.Resources.DisplayMetrics;
			int widthPixels = metrics.WidthPixels;
			int heightPixels = metrics.HeightPixels;
			// The banner height is 90 dp converted to pixels and rounded, e.g. density 2.0 gives
			// (int)(180 + 0.5) = 180. The tablet branch replaces it with a fixed 160.
			float scaleFactor = this.Resources.DisplayMetrics.Density;
			//set height to 1 value so that no need to calcuate for various resolutions because the ad banner creator will just attach the banners
			webviewads.LayoutParameters.Height = (int)(90 * scaleFactor + 0.5f);
			//check if device is 7inches tablet
			//7inches tablet
			if ((scaleFactor < 1.5) && (widthPixels >= 700) && (heightPixels >= 950)) {
				is7inchesTab = true;
				webviewads.LayoutParameters.Height = 160;
			}

			//Show ads according to device
			adBannerHandler _ah = new adBannerHandler ();
			// The link for the key is requested first; then the tablet or phone banner is shown in
			// the web view.
			_ah.getAdbannerlink (_bannerName);
			if (is7inchesTab) {
				_ah.showTabAdBanner (this, webviewads, _bannerName);
			} else {
				_ah.showAdBanner (this, webviewads, _bannerName);
			}

			//hide progress dialog
			_progDialog.Hide ();
		}

		/// <summary>
		/// Shows a spinner and gets the tapped row from listAdapter. Unless its contentID is empty,
		/// it starts dealsview with the category id, the label and tempVar1 as "isSale". The
		/// spinner is hidden right after StartActivity.
		/// </summary>
		void listvDeals_ItemClick(object sender, AdapterView.ItemClickEventArgs e){
			//show progress dialog
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			var item = listAdapter.GetItemAtPosition(e.Position);
			var activity2 = new Intent();
			if (item.contentID == "") {
				//hide progress dialog
				_progDialog.Hide ();
				return;
			}
			activity2.SetClass(this, typeof(dealsview));
			activity2.AddFlags (ActivityFlags.NewTask);
			activity2.PutExtra("contentID",  item.contentID);
			activity2.PutExtra("contentName",  item.contentName);
			activity2.PutExtra("isSale",  item.tempVar1);
			StartActivity(activity2);


			//hide progress dialog
			_progDialog.Hide ();
		}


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
			// After the normal back handling, main is started explicitly.
			StartActivity(typeof(main));
		}
	}
}
