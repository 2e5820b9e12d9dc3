/*
 * Shows a paged list of pre-owned cars fetched from the mobile service API, and opens a detail
 * screen when a row is tapped. OnCreate reads the make and type filters from the Intent and, if
 * the network check passes, calls getList. getList posts the listCount paging window and the
 * filters, copies up to incCount returned records into preOwned_class_list objects, and merges
 * them into the static _azureCarDetailList. displayList turns that whole list into display rows,
 * rebinds the ListView, sizes and loads the ad banner, and hides the progress dialog. Scrolling to
 * the last loaded row moves the listCount window forward and calls getList again, so listCount and
 * the static list carry state from page to page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Newtonsoft.Json;
using System.Globalization;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using Android.Content.PM;
using System.Runtime.Serialization;

namespace mitaVo
{
	[Activity (Label = "Cars", ScreenOrientation=ScreenOrientation.Portrait)]			
	public class preOwnedAutoCFList : Activity
	{
		/// <summary>
		/// searchMake and autoType are read from the Intent extras in OnCreate and sent to the API
		/// as filters.
		/// </summary>
		public string searchType, searchMake, searchMakeYear, autoType;
		private int storeCount;

		private ProgressDialog _progDialog;
		/// <summary>
		/// Holds the page just built in getList; displayList then points it at the full accumulated
		/// list.
		/// </summary>
		public List<preOwned_class_list> _carDetailsList;

		/// <summary>
		/// Static, so it outlives this activity instance. A request with startCount 0 replaces it,
		/// and later pages are appended to it.
		/// </summary>
		public static List<preOwned_class_list> _azureCarDetailList;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView (Resource.Layout.autolist);

			// The dialog stays open through the network call. It is hidden by displayList, by a
			// failed API call in getList, or right away when there is no connection.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

			//For Resume Application Service  - Launching from background
			resumeService _resume = new resumeService(this);
			_resume.onCreate();

			searchMake = Intent.GetStringExtra("searchMake");
			autoType = Intent.GetStringExtra("autoType");

			// Only the value "ca" changes the title; any other autoType keeps the Activity label.
			if(autoType == "ca")
			{
				Title = "Cars";
			}

			//Action Bar Implementation Handler
			actionBarHandler _actionBarHdxl = new actionBarHandler(this);

			checkInternet _connectionStatus = new checkInternet();
			var _checkNetwork = _connectionStatus.isInetPerfect(this, "connectivity");
			
			// With no connection, nothing is fetched and the list is never bound.
			if(_checkNetwork == true)
			{
				getList(); //start showing List of cars.
			}
			else
			{
				_progDialog.Hide();
				_connectionStatus.showMsgInternet(this);
			}			
		}

		//For Resume Application Service  - On Back from menu 
		public override void OnBackPressed ()
		{
			// Each lifecycle override calls the base method first and then the resumeService
			// method with the matching name, on a fresh resumeService built for this activity.
			base.OnBackPressed ();
			
			resumeService _appService = new resumeService(this);
			_appService.onBack();	
		}

		protected override void OnResume ()
		{
			//For Resume Application Service  - On Resume
			base.OnResume ();
			resumeService _resume = new resumeService(this);
			_resume.onResume();
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			resumeService _pause = new resumeService(this);
			_pause.onPause();	
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			resumeService _stop = new resumeService(this);
			_stop.onStop();
		}	

		/// <summary>
		/// Declared async void so it can be called from OnCreate and the scroll handler without
		/// awaiting. Callers cannot see when it finishes or whether it failed.
		/// </summary>
		private async void getList()
		{
			// Null filters become empty strings so that Replace and the dictionary values below
			// never see null.
			if(string.IsNullOrEmpty(autoType))
			{
				autoType = "";
			}					

			if(string.IsNullOrEmpty(searchMake))
			{
				searchMake = "";
			}

			Dictionary<string, string> param = new Dictionary<string, string>();
			param.Add("startno", listCount.startCount.ToString());
			param.Add("endno", listCount.endCount.ToString());
			// Each single quote is doubled before sending, e.g. Land's becomes Land''s.
			param.Add("autoType", autoType.Replace("'", "''"));
			param.Add("searchMake", searchMake.Replace("'", "''"));	

			IEnumerable<preOwned_class_list_json> socData;
			try
			{
				// Posts the paging window and filters to the "preownedallcarsapi" API and reads
				// the reply as a sequence of preOwned_class_list_json.
				socData = (await splashActivity.MobileService.InvokeApiAsync<IEnumerable<preOwned_class_list_json>>("preownedallcarsapi", HttpMethod.Post, param));
			}
			catch (Exception)
			{
				// On any failure the dialog is closed, and both the static list and the shown rows
				// stay as they were.
				_progDialog.Hide();
				return;
			}
			
			// An empty reply turns off loading on scroll, so reaching the end of the list stops
			// asking for more pages.
			if(socData.Count() == 0)
			{
				listCount.enableAutoScrollLoad = false;
			}
			else
			{
				listCount.enableAutoScrollLoad = true;
			}
			
			_carDetailsList = new List<preOwned_class_list>();
			
			// Copies at most incCount records. If the reply is shorter, ElementAt throws past its
			// end and the catch stops the loop. For example, 4 records with incCount 10 yields 4
			// rows.
			for(int i=0; i<listCount.incCount; i++) 
			{
				try
				{
					preOwned_class_list _carDetails = new preOwned_class_list();
					
					_carDetails.id = socData.ElementAt(i).id;
					_carDetails.carno  = socData.ElementAt(i).carno;
					_carDetails.auto_type  = socData.ElementAt(i).auto_type;
					_carDetails.make  = socData.ElementAt(i).make;
					_carDetails.model  = socData.ElementAt(i).model;					
					_carDetails.type = socData.ElementAt(i).type;
					_carDetails.color = socData.ElementAt(i).color;
					_carDetails.year = socData.ElementAt(i).year;
					_carDetails.engine = socData.ElementAt(i).engine;
					_carDetails.price = socData.ElementAt(i).price;
					_carDetails.kilometer = socData.ElementAt(i).kilometer;
					_carDetails.equipment = socData.ElementAt(i).equipment;
					_carDetails.otherequipment = socData.ElementAt(i).otherequipment;
					_carDetails.description = socData.ElementAt(i).description;
					_carDetails.car_photo = socData.ElementAt(i).car_photo;
					_carDetails.posted_date = socData.ElementAt(i).posted_date;
					_carDetails.flag = socData.ElementAt(i).flag;
					_carDetails.email = socData.ElementAt(i).email;
					_carDetails.comments = socData.ElementAt(i).comments;
					_carDetails.fromdate = socData.ElementAt(i).fromdate;
					_carDetails.todate = socData.ElementAt(i).todate;
					_carDetails.more_details = socData.ElementAt(i).more_details;
					_carDetails.more_img = socData.ElementAt(i).more_img;
					_carDetails.more_html = socData.ElementAt(i).more_html;
					_carDetails.priority = socData.ElementAt(i).priority;
					_carDetails.status = socData.ElementAt(i).status;
					_carDetails.location = socData.ElementAt(i).location;
					_carDetails.mobileNo = socData.ElementAt(i).mobileNo;
					_carDetails.telNo = socData.ElementAt(i).telNo;
					_carDetails.batchNo = socData.ElementAt(i).batchNo;
					_carDetails.recordchangedate = socData.ElementAt(i).recordchangedate;
					_carDetails.sponsername = socData.ElementAt(i).sponsername;
					_carDetails.isPreOwned = socData.ElementAt(i).isPreOwned;
					_carDetails.poCompName = socData.ElementAt(i).poCompName;
					_carDetails.poCompID = socData.ElementAt(i).poCompID;
					_carDetails.poCompLogo = socData.ElementAt(i).poCompLogo;
					_carDetails.carKeyword = socData.ElementAt(i).carKeyword;
					_carDetails.carDescription = socData.ElementAt(i).carDescription;
					
					_carDetailsList.Add(_carDetails);
				}
				catch
				{
					break;
				}
			}
			
			// A later page (startCount above 0) is added to the existing static list. The first
			// page replaces it, which drops rows from an earlier search.
			if(listCount.startCount > 0)
			{
				_azureCarDetailList.AddRange(_carDetailsList);
			}
			else
			{
				_azureCarDetailList = _carDetailsList;
			}
			
			//Reset variable
			_carDetailsList = new List<preOwned_class_list>();
			// displayList reads the static list, not the page just fetched.
			displayList();
		}

		public List<preautoCarList> _contentName ;
		
		private custompreownedAutoCFList listAdapter;

		/// <summary>
		/// Fallback image values, used when a record has no photo or its logo fails the URL check.
		/// </summary>
		public string naAutoImage;
		public string SponserImage;

		private void displayList()
		{
			//Assign _carDetailsList to list                
			_carDetailsList = _azureCarDetailList;
			
			// Clones the en-US number format so its settings can be changed, then drops the
			// currency symbol and decimals. A price of 25000 prints as "25,000" after
			// splashActivity.localCurrency and a space.
			NumberFormatInfo provider = new CultureInfo("en-US").NumberFormat;
			provider = (NumberFormatInfo) provider.Clone();
			provider.CurrencySymbol = "";
			provider.CurrencyDecimalDigits = 0;
			provider.CurrencyNegativePattern = provider.CurrencyNegativePattern;
			provider.CurrencyPositivePattern = provider.CurrencyPositivePattern;
			
			_contentName = new List<preautoCarList>();
			
			foreach(preOwned_class_list item in _carDetailsList)
			{
				preautoCarList car = new preautoCarList();
				
				// Builds one display row for every car in the accumulated list, so rows from all
				// loaded pages are rebuilt on each call.
				car.AutoID = Convert.ToString(item.carno);
				car.AutoMake = item.make;				
				car.AutoModelType = item.model + " - " + item.type;
				
				// A price or year of 0 is shown as "NA" instead of a number.
				if(Convert.ToString(item.price) == "0")
				{
					car.AutoPrice = "NA";
				}
				else
				{
					car.AutoPrice = splashActivity.localCurrency + " " + Convert.ToDecimal(item.price).ToString("c", provider);			
				}
				
				if(Convert.ToString(item.year) == "0")
				{
					car.AutoYear = "NA";
				}
				else
				{
					car.AutoYear = Convert.ToString(item.year);
				}
				
				if(item.car_photo == "")
				{
					car.AutoImage = naAutoImage;
				}
				else
				{
					Uri photoUri;
					// An absolute photo URL is used as given. A bare file name is put under
					// fileServerURL + "/classifiedsImages/".
					if(Uri.TryCreate(item.car_photo, UriKind.Absolute, out photoUri) == true)
					{
						car.AutoImage = item.car_photo;
					}
					else
					{
						car.AutoImage = splashActivity.fileServerURL + "/classifiedsImages/" + item.car_photo;
					}
				}

				if(item.poCompLogo == "")
				{
					car.SponserImage = SponserImage;
				}
				else
				{
					if(chkValidURL(item.poCompLogo) == true)
					{
						// The logo path is added directly after fileServerURL, with no separator
						// added.
						car.SponserImage = splashActivity.fileServerURL + item.poCompLogo;
					}
					else
					{
						car.SponserImage = SponserImage;
					}
				}
				
				_contentName.Add(car);
			}

			// A new adapter is built over the full row list on every page load.
			listAdapter = new custompreownedAutoCFList(this,_contentName);
			
			ListView autoList;
			autoList =FindViewById<ListView>(Resource.Id.autoListView1);
			
			autoList.Adapter = listAdapter;
			// Removing the handler before adding it keeps one subscription, even though
			// displayList runs once per page. Without the removal, each click or scroll would fire
			// once for every page loaded.
			autoList.ItemClick -= listView_ItemClick;
			autoList.ItemClick += listView_ItemClick;	

			autoList.Scroll -= listView_Scroll;
			autoList.Scroll += listView_Scroll;	

			if(listCount.enableAutoScrollLoad == true)
			{
				// Moves to row startCount-1, counted from zero. With startCount 11 this selects
				// the 11th row, the first one of the newly added page.
				autoList.SetSelection(listCount.startCount-1);
			}
			
			//Ads
			string _applicableAreas = "PREOWNEDAUTOBAN2";
			
			bool tabAdFlags = false;

			//use webview
			WebView adView;

			//start Check WebView Size applicable to Phone and Table size.
			adView =FindViewById<WebView>(Resource.Id.webView2);


			//New Method for resolution
			DisplayMetrics displayMetrics = Resources.DisplayMetrics;
			var deviceWidth = displayMetrics.WidthPixels;
			var deviceHeight = displayMetrics.HeightPixels;

			var densityPixels = this.Resources.DisplayMetrics.Density;
			// Converts 90 dp to pixels, rounding to the nearest whole number. At density 2.0 this
			// gives 180 px.
			adView.LayoutParameters.Height = (int)(90 * densityPixels + 0.5f);

			

			// A low density on a screen at least 700 px wide and 950 px high is taken as a tablet.
			// It gets a fixed 160 px banner and the tablet banner call.
			if(densityPixels < 1.5 && deviceWidth >= 700 && deviceHeight >= 950)
			{
				tabAdFlags = true;
				adView.LayoutParameters.Height = 160;
			}

			//End Check WebView Size applicable to Phone and Table size.

			adBannerHandler _advertisement = new adBannerHandler ();
			_advertisement.getAdbannerlink(_applicableAreas);
			string _variH = adBannerHandler.bannerLinkURL;
			
			if(tabAdFlags == true)
			{
				_advertisement.showTabAdBanner(this, adView, _applicableAreas);
			}
			else
			{
				_advertisement.showAdBanner(this, adView, _applicableAreas);
			}
			//End Ads

			_progDialog.Hide();
		}

		/// <summary>
		/// Fires when the row at position endCount-1 is the last one visible. With endCount 10 and
		/// incCount 10, the window moves to startCount 11 and endCount 20, and the next page is
		/// requested.
		/// </summary>
		private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
		{
			if((e.View.LastVisiblePosition+1) == listCount.endCount)
			{
				// enableAutoScrollLoad is false after an empty reply, so no further pages are
				// requested.
				if(listCount.enableAutoScrollLoad == true)
				{
					_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

					listCount.startCount = listCount.endCount + 1;
					listCount.endCount = listCount.startCount + (listCount.incCount-1);
					
					getList();
				}
			}
		}

		private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e) 
		{	
			// Opens preOwnedAutoCFView for the tapped row, passing autoType and the row's car
			// number as "carno".
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);


			var autoItem = listAdapter.GetItemAtPosition(e.Position);
			
			Intent intent = new Intent ();
			intent.SetClass(this, typeof(preOwnedAutoCFView));
			intent.AddFlags(ActivityFlags.NewTask);
			
			intent.PutExtra("autoType", autoType);
			intent.PutExtra("carno", autoItem.AutoID);
			
			StartActivity(intent);

			_progDialog.Hide();
		}

		/// <summary>
		/// Returns whether the string parses as a relative or absolute URI. displayList uses it to
		/// decide whether the logo path is joined to the file server URL.
		/// </summary>
		private bool chkValidURL(string url)
		{
			Uri validatedUri; 
			if (Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out validatedUri)) 
			{
				//App should navigate to validatedUri 
				return true; 
			} 
			else 
			{
				//App should tell user that the Uri is bad 
				return false; 
			} 
		}
	}

	/// <summary>
	/// Copy of each car record kept by this activity, with the same properties and types as
	/// preOwned_class_list_json. getList fills it field by field, and displayList reads it to build
	/// the rows.
	/// </summary>
	public class preOwned_class_list
	{
		public string id { get; set;}
		public int carno { get; set;}
		public string auto_type { get; set;}
		public string make { get; set;}
		public string model { get; set;}
		public string type { get; set;}
		public string color { get; set;}
		public int year { get; set;}
		public string engine { get; set;}
		public int price { get; set;}
		public string kilometer { get; set;}
		public string equipment { get; set;}
		public string otherequipment { get; set;}
		public string description { get; set;}
		public string car_photo { get; set;}
		public System.DateTime posted_date { get; set;}
		public string flag { get; set;}
		public string email { get; set;}
		public string comments { get; set;}
		public System.DateTime fromdate { get; set;}
		public System.DateTime todate { get; set;}
		public string more_details { get; set;}
		public string more_img { get; set;}
		public string more_html { get; set;}
		public string priority { get; set;}
		public string status { get; set;}
		public string location { get; set;}
		public string mobileNo { get; set;}
		public string telNo { get; set;}
		public decimal batchNo { get; set;}
		public System.DateTime recordchangedate { get; set;}
		public string sponsername { get; set;}
		public bool isPreOwned { get; set;}
		public string poCompName { get; set;}
		public string poCompID { get; set;}
		public string poCompLogo { get; set;}
		public string carKeyword { get; set;}
		public string carDescription { get; set;}
	}
	
	
	/// <summary>
	/// Shape of each element the API returns. Each DataMember name gives the JSON field that is
	/// read into the property of the same name.
	/// </summary>
	[DataContract(Name = "preownedallcarsapi")]
	public class preOwned_class_list_json
	{
		[DataMember(Name = "id")]
		public string id { get; set;}
		[DataMember(Name = "carno")]
		public int carno { get; set;}
		[DataMember(Name = "auto_type")]
		public string auto_type { get; set;}
		[DataMember(Name = "make")]
		public string make { get; set;}
		[DataMember(Name = "model")]
		public string model { get; set;}
		[DataMember(Name = "type")]
		public string type { get; set;}
		[DataMember(Name = "color")]
		public string color { get; set;}
		[DataMember(Name = "year")]
		public int year { get; set;}
		[DataMember(Name = "engine")]
		public string engine { get; set;}
		[DataMember(Name = "price")]
		public int price { get; set;}
		[DataMember(Name = "kilometer")]
		public string kilometer { get; set;}
		[DataMember(Name = "equipment")]
		public string equipment { get; set;}
		[DataMember(Name = "otherequipment")]
		public string otherequipment { get; set;}
		[DataMember(Name = "description")]
		public string description { get; set;}
		[DataMember(Name = "car_photo")]
		public string car_photo { get; set;}
		[DataMember(Name = "posted_date")]
		public System.DateTime posted_date { get; set;}
		[DataMember(Name = "flag")]
		public string flag { get; set;}
		[DataMember(Name = "email")]
		public string email { get; set;}
		[DataMember(Name = "comments")]
		public string comments { get; set;}
		[DataMember(Name = "fromdate")]
		public System.DateTime fromdate { get; set;}
		[DataMember(Name = "todate")]
		public System.DateTime todate { get; set;}
		[DataMember(Name = "more_details")]
		public string more_details { get; set;}
		[DataMember(Name = "more_img")]
		public string more_img { get; set;}
		[DataMember(Name = "more_html")]
		public string more_html { get; set;}
		[DataMember(Name = "priority")]
		public string priority { get; set;}
		[DataMember(Name = "status")]
		public string status { get; set;}
		[DataMember(Name = "location")]
		public string location { get; set;}
		[DataMember(Name = "mobileNo")]
		public string mobileNo { get; set;}
		[DataMember(Name = "telNo")]
		public string telNo { get; set;}
		[DataMember(Name = "batchNo")]
		public decimal batchNo { get; set;}
		[DataMember(Name = "recordchangedate")]
		public System.DateTime recordchangedate { get; set;}
		[DataMember(Name = "sponsername")]
		public string sponsername { get; set;}
		[DataMember(Name = "isPreOwned")]
		public bool isPreOwned { get; set;}
		[DataMember(Name = "poCompName")]
		public string poCompName { get; set;}
		[DataMember(Name = "poCompID")]
		public string poCompID { get; set;}
		[DataMember(Name = "poCompLogo")]
		public string poCompLogo { get; set;}
		[DataMember(Name = "carKeyword")]
		public string carKeyword { get; set;}
		[DataMember(Name = "carDescription")]
		public string carDescription { get; set;}
	}
}
