/*
 * Shows a paged list of property classifieds that match search filters passed in the launching
 * intent. OnCreate reads the filters and, if the connectivity check passes, calls getList. getList
 * posts the filters and the current listCount window to the cfpropertieslistapi custom API, copies
 * up to listCount.incCount results into seller_accom_details objects and merges them into the
 * static staticPropList. displayList then rebuilds the whole ListView from that accumulated list
 * and loads an ad banner. Scrolling to the end of the window advances listCount and calls getList
 * again, so pages pile up, and tapping a row opens classifiedPropertyView for that accomid.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure;
using Newtonsoft.Json.Linq;
using System.Linq;
using Android.Webkit;
using Android.Util;
using System.Runtime.Serialization;
using System.Globalization;

namespace mitaVo
{
	[Activity (Label = "Properties", ScreenOrientation=ScreenOrientation.Portrait)]			
	public class classifiedsPropertyList : Activity
	{
		/// <summary>
		/// The loading dialog. A new one is shown for each load or tap, and it is hidden when that
		/// work ends or fails.
		/// </summary>
		private ProgressDialog _progDialog;
		/// <summary>
		/// Search filters taken from the intent extras. OnCreate turns each missing or empty extra
		/// into an empty string, so getList can call Replace on every one without a null check.
		/// </summary>
		public string searchType;
		public string isSale;
		public string listBy;
		public string bedroom;
		public string location;
		public string minPrice;
		public string maxPrice;
		/// <summary>
		/// While getList runs, this holds only the page just fetched. displayList then points it at
		/// staticPropList.
		/// </summary>
		public List<seller_accom_details> propList;
		/// <summary>
		/// Static, so the accumulated rows outlive this activity instance. getList appends to it
		/// for later pages and replaces it when listCount.startCount is zero.
		/// </summary>
		public static List<seller_accom_details> staticPropList;
		/// <summary>
		/// Rebuilt on each displayList call. listView_ItemClick reads the tapped row from it.
		/// </summary>
		private customPropertyList listAdapter;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			new actionBarHandler (this);
			SetContentView (Resource.Layout.propertyListing);

			listBy = Intent.GetStringExtra ("listBy");
			searchType = Intent.GetStringExtra ("searchType");
			isSale = Intent.GetStringExtra ("isSale");
			bedroom = Intent.GetStringExtra ("bedroom");
			location = Intent.GetStringExtra ("location");
			minPrice = Intent.GetStringExtra ("minPrice");
			maxPrice = Intent.GetStringExtra ("maxPrice");

			if(string.IsNullOrEmpty(listBy)) {
				listBy = "";
			}
			if(string.IsNullOrEmpty(searchType)) {
				searchType = "";
			}
			if(string.IsNullOrEmpty(isSale)) {
				isSale = "";
			}
			if(string.IsNullOrEmpty(bedroom)) {
				bedroom = "";
			}
			if(string.IsNullOrEmpty(location)) {
				location = "";
			}
			if(string.IsNullOrEmpty(minPrice)) {
				minPrice = "";
			}
			if(string.IsNullOrEmpty(maxPrice)) {
				maxPrice = "";
			}

			// The dialog is shown before the network check. The offline branch hides it; otherwise
			// getList or displayList hides it once the load finishes or fails.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

			//service manage
			resumeService cService = new resumeService (this);
			cService.onCreate ();

			checkInternet checkNetwork = new checkInternet ();
			// getList only starts when this check passes. Otherwise checkNetwork shows its own
			// message and no list is loaded.
			bool _isInetPerfect = checkNetwork.isInetPerfect (this, "connectivity");

			if (_isInetPerfect) 
			{
				getList ();
			} 
			else 
			{
				_progDialog.Hide ();
				checkNetwork.showMsgInternet(this);
			}
		}

		//SERVICE MANAGE
		public override void OnBackPressed() 
		{
			base.OnBackPressed ();
			// Each lifecycle override here makes a fresh resumeService for this activity and
			// forwards the matching event to it after the base call.
			resumeService cService = new resumeService (this);
			cService.onBack ();
		}

		protected override void OnResume()
		{
			base.OnResume();
			resumeService cService = new resumeService (this);
			cService.onResume ();
		}

		protected override void OnPause() 
		{
			base.OnPause ();
			resumeService cService = new resumeService (this);
			cService.onPause ();
		}

		protected override void OnStop() 
		{
			base.OnStop ();
			resumeService cService = new resumeService (this);
			cService.onStop ();
		}

		/// <summary>
		/// Fetches one page and hands it to displayList. It is async void, so callers do not wait
		/// for it, and the dialog is the only sign that it is running.
		/// </summary>
		private async void getList() 
		{			
			// startno and endno come from the shared listCount window. Every filter has each
			// single quote doubled before it is posted, e.g. King's Road becomes King''s Road.
			var browseClassifiedsProperties = new Dictionary<string, string> 
			{
					{ "startno", listCount.startCount.ToString() },
					{ "endno", listCount.endCount.ToString() },
					{"listBy", listBy.Replace("'", "''")},
					{"searchType", searchType.Replace("'", "''")},
					{"location", location.Replace("'", "''")},
					{"bedroom", bedroom.Replace("'", "''")},
					{"isSale", isSale.Replace("'", "''")},
					{"minPrice",  minPrice.Replace("'", "''")},
					{"maxPrice",  maxPrice.Replace("'", "''")}
			};

			IEnumerable<seller_accom_details_json> dr;
			try {
				dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<seller_accom_details_json>> ("cfpropertieslistapi", System.Net.Http.HttpMethod.Post, browseClassifiedsProperties);
			}
			catch (Exception) {
				// Any failure of the call ends the load with the dialog hidden and the list left
				// as it was.
				_progDialog.Hide ();
				return;
			}

			// An empty page switches scroll loading off, so listView_Scroll stops asking for more.
			// Any non-empty page switches it back on.
			int totalRecords = dr.Count();
			if (totalRecords == 0) {
				listCount.enableAutoScrollLoad = false;
			}
			else {
				listCount.enableAutoScrollLoad = true;
			}

			propList = new List<seller_accom_details> ();

			// Copies at most incCount records. ElementAt past the end of a shorter result throws,
			// and the catch ends the loop, so a page of 4 with incCount 10 yields 4 items.
			for (int i = 0; i < listCount.incCount; i++) {
				try {
					seller_accom_details NewItem = new seller_accom_details ();	
					NewItem.id = dr.ElementAt(i).id;
					NewItem.accomid = dr.ElementAt(i).accomid ;
					NewItem.category = dr.ElementAt(i).category;
					NewItem.title = dr.ElementAt(i).title;
					NewItem.price = dr.ElementAt(i).price;
					NewItem.description = dr.ElementAt(i).description;
					NewItem.email = dr.ElementAt(i).email;
					NewItem.posted_date = dr.ElementAt(i).posted_date;
					NewItem.field1 = dr.ElementAt(i).field1;
					NewItem.field2 = dr.ElementAt(i).field2;
					NewItem.flag = dr.ElementAt(i).flag;
					NewItem.type = dr.ElementAt(i).type;
					NewItem.comments = dr.ElementAt(i).comments;
					NewItem.main_category = dr.ElementAt(i).main_category;
					NewItem.fromdate = dr.ElementAt(i).fromdate;
					NewItem.todate = dr.ElementAt(i).todate ;
					NewItem.post_time = dr.ElementAt(i).post_time;
					NewItem.more_details = dr.ElementAt(i).more_details;
					NewItem.more_img = dr.ElementAt(i).more_img;
					NewItem.more_html = dr.ElementAt(i).more_html;
					NewItem.priority = dr.ElementAt(i).priority;
					NewItem.status = dr.ElementAt(i).status;
					NewItem.telNo = dr.ElementAt(i).telNo;
					NewItem.mobileNo = dr.ElementAt(i).mobileNo;
					NewItem.isCommercial = dr.ElementAt(i).isCommercial;
					NewItem.isSale = dr.ElementAt(i).isSale;
					NewItem.location = dr.ElementAt(i).location;
					NewItem.accom_type = dr.ElementAt(i).accom_type;
					NewItem.bedroom = dr.ElementAt(i).bedroom;
					NewItem.sponserName = dr.ElementAt(i).sponserName;
					NewItem.sponserImageURL = dr.ElementAt(i).sponserImageURL;
					NewItem.propImage1URL = dr.ElementAt(i).propImage1URL;
					NewItem.propImage2URL = dr.ElementAt(i).propImage2URL;
					NewItem.propImage3URL = dr.ElementAt(i).propImage3URL;
					NewItem.recordChangeDate = dr.ElementAt(i).recordChangeDate;
				
					propList.Add (NewItem);
				}
				catch(Exception) {
					break;
				}
			}

			// A later page (startCount above zero) is appended to the rows already shown. The
			// first page replaces them, which drops the rows from any earlier search.
			if (listCount.startCount > 0) {
				staticPropList.AddRange (propList);
			} else {
				staticPropList = propList;
			}
			propList = new List<seller_accom_details>();

			displayList ();
		}

		/// <summary>
		/// Rebuilds the list view from every accumulated row, not just the latest page, then sets
		/// up the ad banner and hides the dialog.
		/// </summary>
		private void displayList() 
		{
			propList = staticPropList;
			List<propertyList> dataPropList = new List<propertyList>();
				
			// Clone gives a writable copy of the en-US format. With an empty currency symbol and
			// zero decimals, "c" formatting of 1500000 gives 1,500,000, which is then prefixed
			// with splashActivity.localCurrency and ". ".
			NumberFormatInfo provider = new CultureInfo("en-US").NumberFormat;
			provider = (NumberFormatInfo)provider.Clone();
			provider.CurrencySymbol = "";
			provider.CurrencyDecimalDigits = 0;
			provider.CurrencyNegativePattern = provider.CurrencyNegativePattern;
			provider.CurrencyPositivePattern = provider.CurrencyPositivePattern;

			foreach (var record in propList) 
			{
				propertyList propObj = new propertyList ();
				propObj.propertyName = record.title;
				propObj.propertyLocation = record.location;
				propObj.propertyPrice = splashActivity.localCurrency + ". "  + Convert.ToDecimal(record.price).ToString("c", provider);
				propObj.propertyIcon = record.more_img;
				// Stored as a string because it is passed on as a string intent extra when the row
				// is tapped.
				propObj.propertyID = Convert.ToString(record.accomid);
				propObj.propertyBedroom = record.bedroom;
				propObj.sponserIcon = record.sponserImageURL;

				dataPropList.Add(propObj);
			}

			listAdapter = new customPropertyList(this, dataPropList);
			ListView listView = FindViewById<ListView>(Resource.Id.propertyList);
			listView.Adapter = listAdapter;
			// The handlers are removed before being added because displayList runs once per page.
			// Without this, each page would add another subscription, and one tap or scroll would
			// fire the handler several times.
			listView.ItemClick -= listView_ItemClick;
			listView.ItemClick += listView_ItemClick;
			listView.Scroll -= listView_Scroll;
			listView.Scroll += listView_Scroll;

			// After a non-empty page the view jumps to the row at startCount - 1, so the user
			// lands where the new page begins rather than at the top. For example, startCount 11
			// selects position 10.
			if (listCount.enableAutoScrollLoad) {
				listView.SetSelection (listCount.startCount - 1);
			}

			//ad manage
			string _accommodationBannerViewType = "cfPropListBanner";
			bool _isTab = false;

			var _webview = FindViewById<WebView> (Resource.Id.adView);

			Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
			int widthInPixels = metrics.WidthPixels;
			int heightInPixels = metrics.HeightPixels;
			float _density = Resources.DisplayMetrics.Density;

			// Converts 90 dp to pixels with rounding. A density of 2.0 gives (int)180.5 = 180.
			_webview.LayoutParameters.Height = (int) (90 * _density + 0.5f);
			// Low density together with a large pixel size is treated as a tablet. A tablet gets a
			// fixed 160 px banner and the tablet banner call.
			if(_density < 1.5 && widthInPixels >= 700 && heightInPixels >= 950)
			{
				_isTab = true;
				_webview.LayoutParameters.Height = 160;
			}

			var _adban = new adBannerHandler ();
			_adban.getAdbannerlink (_accommodationBannerViewType);
			string _bannerLinkURL = adBannerHandler.bannerLinkURL;

			if(_isTab)
			{
				_adban.showTabAdBanner(this, _webview, _accommodationBannerViewType);
			}
			else
			{
				_adban.showAdBanner (this, _webview, _accommodationBannerViewType);
			}

			_progDialog.Hide ();
		}

		/// <summary>
		/// Fires when the last visible row (zero-based) is the last row of the current window; with
		/// endCount 10 that is position 9. The window then moves on by incCount, e.g. start 11 and
		/// end 20 for incCount 10. The condition stays false until the new end is reached, and
		/// stays false for good once a page comes back empty.
		/// </summary>
		private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e) {
			if ((e.View.LastVisiblePosition + 1 == listCount.endCount) && (listCount.enableAutoScrollLoad)) {
				_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

				listCount.startCount = listCount.endCount + 1;
				listCount.endCount = listCount.startCount + (listCount.incCount - 1);

				getList ();
			}
		}

		/// <summary>
		/// Opens the detail activity for the tapped row and passes its accomid as a string extra
		/// named accomid. The dialog is hidden as soon as StartActivity returns, without waiting
		/// for the new activity.
		/// </summary>
		private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

			propertyList propObj = listAdapter.GetItemAtPosition(e.Position);

			Intent intt = new Intent();
			intt.SetClass(this, typeof(classifiedPropertyView));
			intt.AddFlags(ActivityFlags.NewTask);

			intt.PutExtra("accomid", propObj.propertyID);

			StartActivity(intt);

			_progDialog.Hide ();
		}
	}

	/// <summary>
	/// The record as kept by the activity. getList fills it field by field from
	/// seller_accom_details_json, and displayList reads title, location, price, more_img, accomid,
	/// bedroom and sponserImageURL from it.
	/// </summary>
	public class seller_accom_details
	{
		public string id { get; set; }
		public Int32 accomid { get; set; }
		public string category { get; set; }
		public string title { get; set; }
		public decimal price { get; set; }
		public string description { get; set; }
		public string email { get; set; }
		public DateTime posted_date { get; set; }
		public string field1 { get; set; }
		public string field2 { get; set; }
		public string flag { get; set; }
		public string type { get; set; }
		public string comments { get; set; }
		public string main_category { get; set; }
		public DateTime fromdate { get; set; }
		public DateTime todate { get; set; }
		public DateTime post_time { get; set; }
		public string more_details { get; set; }
		public string more_img { get; set; }
		public string more_html { get; set; }
		public string priority { get; set; }
		public string status { get; set; }
		public string telNo { get; set; }
		public string mobileNo { get; set; }
		public bool isCommercial { get; set; }
		public bool isSale { get; set; }
		public string location { get; set; }
		public string accom_type { get; set; }
		public string bedroom { get; set; }
		public string sponserName { get; set; }
		public string sponserImageURL { get; set; }
		public string propImage1URL { get; set; }
		public string propImage2URL { get; set; }
		public string propImage3URL { get; set; }
		public DateTime recordChangeDate { get; set; }
	}

	/// <summary>
	/// The shape of each element returned by the cfpropertieslistapi call. Every property carries a
	/// DataMember whose name is its JSON key, here the same as the property name, so renaming a
	/// property does not change the key it binds to.
	/// </summary>
	[DataContract(Name="cfpropertieslistapi")]
	public class seller_accom_details_json
	{
		[DataMember(Name = "id")]
		public string id { get; set; }
		[DataMember(Name = "accomid")]
		public Int32 accomid { get; set; }
		[DataMember(Name = "category")]
		public string category { get; set; }
		[DataMember(Name = "title")]
		public string title { get; set; }
		[DataMember(Name = "price")]
		public decimal price { get; set; }
		[DataMember(Name = "description")]
		public string description { get; set; }
		[DataMember(Name = "email")]
		public string email { get; set; }
		[DataMember(Name = "posted_date")]
		public DateTime posted_date { get; set; }
		[DataMember(Name = "field1")]
		public string field1 { get; set; }
		[DataMember(Name = "field2")]
		public string field2 { get; set; }
		[DataMember(Name = "flag")]
		public string flag { get; set; }
		[DataMember(Name = "type")]
		public string type { get; set; }
		[DataMember(Name = "comments")]
		public string comments { get; set; }
		[DataMember(Name = "main_category")]
		public string main_category { get; set; }
		[DataMember(Name = "fromdate")]
		public DateTime fromdate { get; set; }
		[DataMember(Name = "todate")]
		public DateTime todate { get; set; }
		[DataMember(Name = "post_time")]
		public DateTime post_time { get; set; }
		[DataMember(Name = "more_details")]
		public string more_details { get; set; }
		[DataMember(Name = "more_img")]
		public string more_img { get; set; }
		[DataMember(Name = "more_html")]
		public string more_html { get; set; }
		[DataMember(Name = "priority")]
		public string priority { get; set; }
		[DataMember(Name = "status")]
		public string status { get; set; }
		[DataMember(Name = "telNo")]
		public string telNo { get; set; }
		[DataMember(Name = "mobileNo")]
		public string mobileNo { get; set; }
		[DataMember(Name = "isCommercial")]
		public bool isCommercial { get; set; }
		[DataMember(Name = "isSale")]
		public bool isSale { get; set; }
		[DataMember(Name = "location")]
		public string location { get; set; }
		[DataMember(Name = "accom_type")]
		public string accom_type { get; set; }
		[DataMember(Name = "bedroom")]
		public string bedroom { get; set; }
		[DataMember(Name = "sponserName")]
		public string sponserName { get; set; }
		[DataMember(Name = "sponserImageURL")]
		public string sponserImageURL { get; set; }
		[DataMember(Name = "propImage1URL")]
		public string propImage1URL { get; set; }
		[DataMember(Name = "propImage2URL")]
		public string propImage2URL { get; set; }
		[DataMember(Name = "propImage3URL")]
		public string propImage3URL { get; set; }
		[DataMember(Name = "recordChangeDate")]
		public DateTime recordChangeDate { get; set; }
	}

}
