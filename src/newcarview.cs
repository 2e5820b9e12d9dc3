/*
 * Lists car dealers for one content type on a paged Android screen, using an Azure Mobile Services
 * custom API. OnCreate normalizes the static area and alpha filters. If the connectivity check
 * passes, it calls getList, which posts the paging window and filters to "automotivesapi". getList
 * copies the returned car_dealersSS rows into car_dealers objects and then either replaces or
 * appends to the static _azureList. displayList turns that list into adapter rows with distances,
 * wires the list and button handlers, and sizes the ad banner. Scrolling to the end of the loaded
 * window advances the shared listCount state and calls getList again, which closes the
 * load-and-render loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Webkit;

using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace mitaVo{
    /// <summary>
    /// Data contract with a count and an ID, serialized under the contract name "automakecountapi",
    /// whose members map the JSON keys "cnt" and "ID".
    /// </summary>
    [DataContract(Name = "automakecountapi")]
    public class t_trn_bcn_car_models_count_json
    {
        [DataMember(Name = "cnt")]
        public int cnt { get; set; }
        [DataMember(Name = "ID")]
        public string ID { get; set; }
        
    }

	/// <summary>
	/// Plain counterpart of t_trn_bcn_car_models_count_json with the same two members and no
	/// serialization attributes.
	/// </summary>
	public class t_trn_bcn_car_models_count
	{
		public int cnt { get; set; }
		
    	public string ID { get; set; }
	}
	
	/// <summary>
	/// Property bag for one service menu entry: titles, price text, descriptions, a content
	/// reference and three integer ordering fields.
	/// </summary>
	public class car_dealers_services_menu
	{
    	public string ID { get; set; }
    	public int contentid { get; set; } 
    	public string contentType { get; set; }
		public string serviceTitle { get; set; }
		public string serviceName { get; set; }
		public string servicePrice { get; set; }
		public int priority { get; set; }
		public string serviceDesc { get; set; }
		public string serviceSecDesc { get; set; }
		public string serviceType { get; set; }
		public int serviceTypePriority { get; set; }
		public int serviceitempriority { get; set; }
	}
	
	/// <summary>
	/// Portrait-locked activity with a blank label; the visible title is set from the static
	/// Heading in OnCreate.
	/// </summary>
	[Activity(Label = " ", ScreenOrientation = ScreenOrientation.Portrait)]
	public class newcarview : Activity
	{
		/// <summary>
		/// Static screen state that callers set before starting this activity. Because it is
		/// static, every new instance, including the one btnBC_Click starts, sees the last values
		/// written.
		/// </summary>
		public static string Heading;
        public static string contype;
        /// <summary>
        /// Filter texts. OnCreate turns their "show all" labels into empty strings, and getList
        /// sends them as searchArea and searchAlpha.
        /// </summary>
        public static string area;
		public static string alpha;
		/// <summary>
		/// Reassigned to a new dialog on every load and item click. Whichever dialog is current is
		/// hidden when displayList finishes or when the API call fails.
		/// </summary>
		ProgressDialog _progDialog;
		/// <summary>
		/// Dealers accumulated across all loaded pages. It is static, so appended pages survive
		/// between getList calls and between activity instances.
		/// </summary>
		public static List<car_dealers> _azureList;
		/// <summary>
		/// Scratch list: getList fills it with the new page, then resets it to empty before calling
		/// displayList.
		/// </summary>
		public List<car_dealers> _GeneralList;
		public static int totalListCount;
		customThirdAdapter listAdapter;
	
		/// <summary>
		/// Rows handed to customThirdAdapter, rebuilt from scratch on every displayList call.
		/// </summary>
		public List<contentList> _contentName;
		
		/// <summary>
		/// Captions for the area and alpha buttons, computed in OnCreate and applied to the buttons
		/// in displayList.
		/// </summary>
		string btnAreaText;
		string btnAlphaText;
		
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// Initializes Azure Mobile Services platform support before
			// splashActivity.MobileService is used in getList.
			CurrentPlatform.Init();
			SetContentView(Resource.Layout.newcarview);
			Title = Heading;
			new actionBarHandler(this);
			// The spinner stays up until displayList or one of the failure paths hides it.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			new resumeService(this).onCreate();
			
			// "Area - All" and an empty string both mean no area filter: the button shows "Area"
			// and the filter sent to the API becomes empty. Any other value serves as both the
			// caption and the filter.
			if(area == "" || area == "Area - All")
			{
				btnAreaText = "Area";
				area = "";
			} else
			{
			 	btnAreaText = area;
			}
			// The alphabetical filter follows the same rule, with "A - Z" as its no-filter label.
			if(alpha == "" || alpha == "A - Z")
			{
				btnAlphaText = "A - Z";
				alpha = "";
			} else
			{
				btnAlphaText = alpha;
			}

			checkInternet intChkOut = new checkInternet();
			if(intChkOut.isInetPerfect(this,"connectivity"))
			{
				// Both branches call getList the same way; getList reads the filters from the
				// static fields itself.
				if(area == "" && alpha == "")
				{
					getList();
				} else
				{
					getList();
				}
			} else
			{
				// Without connectivity no request is made, so the spinner is hidden here and only
				// the message is shown.
				_progDialog.Hide();
				intChkOut.showMsgInternet(this);
			}
		}
		
		/// <summary>
		/// Loads one page of dealers. It posts the current location, the listCount window and the
		/// filters, then copies at most incCount returned rows into car_dealers. The rows are
		/// merged into _azureList: a first page (startCount 0) replaces it and later pages are
		/// appended. If the call throws, it returns without rendering.
		/// </summary>
		async void getList()
		{
    		var parameters = new Dictionary<string, string>();
			parameters.Add("curlat",main._currentLatitude.ToString());
			parameters.Add("curlong",main._currentLongitude.ToString());
    		// startno and endno carry the listCount window that listView_Scroll advances; curlat
    		// and curlong come from main's current coordinates.
    		parameters.Add("startno",listCount.startCount.ToString());
    		parameters.Add("endno",listCount.endCount.ToString());
    		// Each single quote in contype, area and alpha is doubled before sending, so O'Neil
    		// goes out as O''Neil.
    		parameters.Add("contype",contype.ToString().Replace("'","''"));
    		parameters.Add("searchArea",area.Replace("'","''"));
    		parameters.Add("searchAlpha",alpha.Replace("'","''"));
			IEnumerable<car_dealersSS> dr;
			try
			{
        		// Posts to the "automotivesapi" custom API; the JSON response is deserialized
        		// through the car_dealersSS data contract.
        		dr = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<car_dealersSS>>("automotivesapi", HttpMethod.Post, parameters);
			} catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
				_progDialog.Hide();
				return;
			}
			// An empty page turns scroll loading off, so reaching the list end no longer triggers
			// requests. Any returned row turns it back on.
			if(dr.Count() == 0)
			{
				listCount.enableAutoScrollLoad = false;
			} else
			{
				listCount.enableAutoScrollLoad = true;
			}
			_GeneralList = new List<car_dealers>();
			// Copies by index up to incCount rows. If the server returns fewer, ElementAt throws
			// past the end and the catch breaks the loop. With incCount 10 and 7 returned rows,
			// the page holds 7 dealers.
			for(int i = 0; i < listCount.incCount; i++)
			{
				try
				{
					// Field-by-field copy from the deserialized car_dealersSS row; every member
					// except more_html is carried over.
					car_dealers _azureContent = new car_dealers();
					_azureContent.ID = dr.ElementAt(i).ID;
					_azureContent.contentID = dr.ElementAt(i).contentID;
					_azureContent.dealer = dr.ElementAt(i).dealer;
					_azureContent.make = dr.ElementAt(i).make;
					_azureContent.location = dr.ElementAt(i).location;
					_azureContent.description = dr.ElementAt(i).description;
					_azureContent.fax = dr.ElementAt(i).fax;
					_azureContent.web = dr.ElementAt(i).web;
					_azureContent.email = dr.ElementAt(i).email;
					_azureContent.phno = dr.ElementAt(i).phno;
					_azureContent.priority = dr.ElementAt(i).priority;
					_azureContent.flag = dr.ElementAt(i).flag;
					_azureContent.HQ = dr.ElementAt(i).HQ;
					_azureContent.more_details = dr.ElementAt(i).more_details;
					_azureContent.more_pdf = dr.ElementAt(i).more_pdf;
					_azureContent.more_img = dr.ElementAt(i).more_img;
					_azureContent.comments = dr.ElementAt(i).comments;
					_azureContent.type = dr.ElementAt(i).type;
					_azureContent.Hours = dr.ElementAt(i).Hours;
					_azureContent.Deals = dr.ElementAt(i).Deals;
					_azureContent.car_details = dr.ElementAt(i).car_details;
					_azureContent.testDriveURL = dr.ElementAt(i).testDriveURL;
					_azureContent.locationURL = dr.ElementAt(i).locationURL;
					_azureContent.IsVerified = dr.ElementAt(i).IsVerified;
					_azureContent.IsClient = dr.ElementAt(i).IsClient;
					_azureContent.IsMobClient = dr.ElementAt(i).IsMobClient;
					_azureContent.Mob_PriorityNo = dr.ElementAt(i).Mob_PriorityNo;
					_azureContent.mobileLogo = dr.ElementAt(i).mobileLogo;
					_azureContent.bigMobileLogo = dr.ElementAt(i).bigMobileLogo;
					_azureContent.locLat = dr.ElementAt(i).locLat;
					_azureContent.locLong = dr.ElementAt(i).locLong;
					_azureContent.serviceemail = dr.ElementAt(i).serviceemail;		
					_azureContent.contentArea = dr.ElementAt(i).contentArea;	
					_azureContent.bannerimage = dr.ElementAt(i).bannerimage;
					_azureContent.bannerlinkURL = dr.ElementAt(i).bannerlinkURL;
    				_GeneralList.Add(_azureContent);
				} catch (Exception e)
				{
					Console.WriteLine(e.ToString());
					break;
				}
    		}
			// startCount above zero marks a later page, which is appended to the static list;
			// otherwise the new page replaces the list.
			if(listCount.startCount > 0)
			{
				_azureList.AddRange(_GeneralList);
			} else
			{
				_azureList = _GeneralList;
			}
			// This leaves _GeneralList empty for displayList, which refills it from _azureList
			// only when contype is non-empty.
			_GeneralList = new List<car_dealers>();
			displayList();
		}
		
    	/// <summary>
    	/// Renders _azureList into the ListView and lays out the ad banner and filter buttons. It
    	/// runs after every successful getList, so each call rebuilds the adapter from the whole
    	/// accumulated list, and it ends by hiding the spinner.
    	/// </summary>
    	void displayList()
    	{
    		// With an empty contype, _GeneralList stays the empty list left by getList and no rows
    		// are built.
    		if (contype != "")
    		{
	    		_GeneralList = _azureList;
    		}
		    _contentName = new List<contentList>();
			
			foreach(car_dealers carDealer in _GeneralList)
			{
    			contentList _pfContent = new contentList();
    			_pfContent.contentName = carDealer.make;
    			_pfContent.contentID = Convert.ToString(carDealer.ID);
    			_pfContent.cuisineName = carDealer.dealer;
    			// Logo paths are relative and get the file server URL as a prefix. car_dealers
    			// supplies "/images/applisticon.png" when a dealer has no logo.
    			_pfContent.restIcon = splashActivity.fileServerURL+carDealer.mobileLogo;
    			_pfContent.restComment = "lanmenix";
    			
				// Distance is computed from the dealer's coordinates. A dealer whose coordinates
				// were missing from the response reaches calculateDistance as 0.0, 0.0.
				calculateDistance myloc = new calculateDistance(carDealer.locLat,carDealer.locLong);
    			_pfContent.contentKms = myloc.strDistance();
    			_pfContent.contentNoKms = myloc.intDistance();
    			
    			_contentName.Add(_pfContent);
			}
			// A new adapter over the full accumulated list replaces the previous one on every
			// page.
			listAdapter = new customThirdAdapter(this,_contentName);
			var listView = FindViewById<ListView>(Resource.Id.ListView);
			listView.Adapter = listAdapter;
			// Removing each handler before adding it keeps one subscription per event, even though
			// displayList runs again for every page.
			listView.ItemClick -= listView_ItemClick;
			listView.ItemClick += listView_ItemClick;
			listView.Scroll -= listView_Scroll;
			listView.Scroll += listView_Scroll;
			
			// After a page loads, the selection moves to position startCount - 1; for example,
			// startCount 11 selects position 10, near where the new rows begin.
			if(listCount.enableAutoScrollLoad)
			{
				listView.SetSelection(listCount.startCount - 1);
			}
			
			string tabName = "newcar2";
		    bool isTabViewPresent = false;
		    WebView mAdView = FindViewById<WebView>(Resource.Id.adView);
		    var currentDisplay = this.Resources.DisplayMetrics;
		    // Despite their names, these hold physical pixel sizes from DisplayMetrics, not dp
		    // values.
		    int dpWidth = currentDisplay.WidthPixels;
		    int dpHeight = currentDisplay.HeightPixels;
		    float simScale = this.Resources.DisplayMetrics.Density;
		    // Converts 90 dp to pixels with rounding: density 2.0 gives (int)(180.5) = 180 px.
		    mAdView.LayoutParameters.Height = (int) (90 * simScale + 0.5f);
		    // Screens with density below 1.5 and at least 700 by 950 pixels are treated as
		    // tablets, which get a fixed 160-pixel banner and the tablet banner call. For example,
		    // density 1.0 at 800 by 1280 qualifies, while density 2.0 never does.
		    if (simScale < 1.5 && dpWidth >= 700 && dpHeight >= 950)
		    {
		    	isTabViewPresent = true;
		    	mAdView.LayoutParameters.Height = 160;
		    }
		    adBannerHandler _adBan = new adBannerHandler();
		    // The banner link is looked up for the same tab name that the show call below uses.
		    _adBan.getAdbannerlink(tabName);
		    var bannerLinkURL = adBannerHandler.bannerLinkURL;
		    if(isTabViewPresent)
		    {
		    	_adBan.showTabAdBanner(this,mAdView,tabName);
		    } else
		    {
		    	_adBan.showAdBanner(this,mAdView,tabName);
		    }
		    Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
		    btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
		    // Each filter button gets about 28% of the screen width, with the integer division
		    // done first: 1080 px gives (1080/100)*28 = 10*28 = 280 px rather than 302.
		    btnArea.LayoutParameters.Width = ((dpWidth / 100)*28);
		    btnArea.Click -= btnArea_Click;
		    btnArea.Click += btnArea_Click;
		    View btnBC = FindViewById<Button>(Resource.Id.btnBC);
		    btnBC.LayoutParameters.Width = ((dpWidth / 100)*28);
		    btnBC.Click -= btnBC_Click;
		    btnBC.Click += btnBC_Click;
		    Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
		    btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
		    btnAlpha.LayoutParameters.Width = ((dpWidth / 100)*28);
		    btnAlpha.Click -= btnAlpha_Click;
		    btnAlpha.Click += btnAlpha_Click;
			// Hides whichever dialog _progDialog currently refers to, ending the load started in
			// OnCreate or listView_Scroll.
			_progDialog.Hide();
    	}

		/// <summary>
		/// Opens TransSearch to choose an area. The search context is passed through TransSearch's
		/// static fields, set before StartActivity, and scroll loading is switched off first.
		/// </summary>
		private void btnArea_Click(object e, EventArgs o)
		{
			listCount.enableAutoScrollLoad = false;
			TransSearch.searchType = "Automotives";
			TransSearch.searchsubType = contype;
			TransSearch.searchField = "area";
			StartActivity(typeof(TransSearch));
		}

		/// <summary>
		/// Clears both filters and the paging window, re-enables scroll loading and starts a fresh
		/// newcarview, whose OnCreate then loads using these reset values.
		/// </summary>
		private void btnBC_Click(object e, EventArgs o)
		{
			listCount.startCount = 0;
			listCount.endCount = 0;
			listCount.enableAutoScrollLoad = true;
			area = "";
			alpha = "";
			StartActivity(typeof(newcarview));
		}

		/// <summary>
		/// Same as btnArea_Click, but for the alphabetical filter field.
		/// </summary>
		private void btnAlpha_Click(object e, EventArgs o)
		{
			listCount.enableAutoScrollLoad = false;
			TransSearch.searchType = "Automotives";
			TransSearch.searchsubType = contype;
			TransSearch.searchField = "alpha";
			StartActivity(typeof(TransSearch));
		}

		/// <summary>
		/// Loads the next page when the list is scrolled to the end of the current window.
		/// LastVisiblePosition is zero-based, so with endCount 10 the trigger is position 9. The
		/// request is made only while enableAutoScrollLoad is true.
		/// </summary>
		void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
		{
			var lastVisibleItem = e.View.LastVisiblePosition;
			
			if((lastVisibleItem + 1) == listCount.endCount && listCount.enableAutoScrollLoad)
			{
				_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				// The window moves by incCount: with endCount 10 and incCount 10, startCount
				// becomes 11 and endCount 20. Because this happens before getList runs, further
				// scroll events at the same position no longer match endCount while the request is
				// in flight.
				listCount.startCount = listCount.endCount + 1;
				listCount.endCount = listCount.startCount + (listCount.incCount - 1 );
				getList();
			}
		}

    	/// <summary>
    	/// Opens newcardetailview for the tapped row and passes as extras its contentID, the
    	/// content type, the make shown as the row name, and Heading. NewTask is added to the
    	/// intent flags, and the spinner is shown and hidden within this same handler.
    	/// </summary>
    	void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
    	{
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
    		var item = listAdapter.GetItemAtPosition(e.Position);
			//creating new intent
			Intent detailIntent = new Intent();
			//connecting to new screen
			detailIntent.SetClass (this, typeof(newcardetailview));
	   		detailIntent.AddFlags(ActivityFlags.NewTask);
	    	detailIntent.PutExtra("contentID",item.contentID);
	    	detailIntent.PutExtra("contenttype",contype);
	    	detailIntent.PutExtra("make",item.contentName);
	    	detailIntent.PutExtra("Heading",Heading);
	    	this.StartActivity(detailIntent);
			_progDialog.Hide();
    	}
		/// <summary>
		/// Each lifecycle override below calls the base method first, then forwards the event to a
		/// new resumeService bound to this activity.
		/// </summary>
		public override void OnBackPressed()
		{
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
	}
	
	/// <summary>
	/// Wire type that the "automotivesapi" response is deserialized into. Most DataMember
	/// attributes sit on private backing fields, while web, bannerimage and bannerlinkURL carry
	/// them on the properties. Each string property reads back as an empty string when null or
	/// empty, except the two logos, which fall back to default image paths.
	/// </summary>
	[DataContract(Name = "automotivesapi")]
	public class car_dealersSS
	{
		/// <summary>
		/// The JSON key is lowercase "id", while the property is named ID.
		/// </summary>
		[DataMember (Name = "id")]
		public string ID { get; set; }
		[DataMember (Name = "contentID")]
		public int contentID { get; set; } 
		/// <summary>
		/// Reading dealer returns "" for a missing or null value; the string properties that follow
		/// apply the same rule.
		/// </summary>
		[DataMember (Name = "dealer")] private string _dealer;
		public string dealer
		{
			get
			{
    			if(string.IsNullOrEmpty(_dealer))
    			{
			        return "";
    			}
    			else
    			{
			        return _dealer;
		        }
			}
			set
			{
		        _dealer = value;
			}
		}
		[DataMember(Name = "make")] private string _make;
		public string make
		{
			get
			{
    			if(string.IsNullOrEmpty(_make))
    			{
			        return "";
    			}
    			else
    			{
			        return _make;
		        }
			}
			set
			{
		        _make = value;
			}
		}
		[DataMember (Name = "location")] private string _location;
		public string location
		{
			get
			{
    			if(string.IsNullOrEmpty(_location))
    			{
			        return "";
    			}
    			else
    			{
			        return _location;
		        }
			}
			set
			{
		        _location = value;
			}
		}
		[DataMember (Name = "contentArea")] private string _contentArea;
		public string contentArea
		{
			get
			{
    			if(string.IsNullOrEmpty(_contentArea))
    			{
			        return "";
    			}
    			else
    			{
			        return _contentArea;
		        }
			}
			set
			{
		        _contentArea = value;
			}
		}
		[DataMember (Name = "description")] private string _description;
		public string description
		{
			get
			{
    			if(string.IsNullOrEmpty(_description))
    			{
			        return "";
    			}
    			else
    			{
			        return _description;
		        }
			}
			set
			{
		        _description = value;
			}
		}
		[DataMember (Name = "fax")] private string _fax;
		public string fax
		{
			get
			{
    			if(string.IsNullOrEmpty(_fax))
    			{
			        return "";
    			}
    			else
    			{
			        return _fax;
		        }
			}
			set
			{
		        _fax = value;
			}
		}
		/// <summary>
		/// Here the attribute is on the property, so deserialization goes through the setter; the
		/// getter still maps null to "".
		/// </summary>
		private string _web;
		[DataMember (Name = "web")]
		public string web
		{
			get
			{
    			if(string.IsNullOrEmpty(_web))
    			{
			        return "";
    			}
    			else
    			{
			        return _web;
		        }
			}
			set
			{
		        _web = value;
			}
		}
		[DataMember (Name = "email")] private string _email;
		public string email
		{
			get
			{
    			if(string.IsNullOrEmpty(_email))
    			{
			        return "";
    			}
    			else
    			{
			        return _email;
		        }
			}
			set
			{
		        _email = value;
			}
		}
		[DataMember (Name = "phno")] private string _phno;
		public string phno
		{
			get
			{
    			if(string.IsNullOrEmpty(_phno))
    			{
			        return "";
    			}
    			else
    			{
			        return _phno;
		        }
			}
			set
			{
		        _phno = value;
			}
		}
		/// <summary>
		/// Both branches return the stored value, so a priority missing from the response reads as
		/// 0, the int default.
		/// </summary>
		[DataMember (Name = "priority")] private int _priority;
		public int priority
		{
			get
			{
    			if(_priority == 0)
    			{
			        return 0;
    			}
    			else
    			{
			        return _priority;
		        }
			}
			set
			{
		        _priority = value;
			}
		}
		[DataMember (Name = "flag")] private string _flag;
		public string flag
		{
			get
			{
    			if(string.IsNullOrEmpty(_flag))
    			{
			        return "";
    			}
    			else
    			{
			        return _flag;
		        }
			}
			set
			{
		        _flag = value;
			}
		}
		[DataMember (Name = "HQ")] private string _HQ;
		public string HQ
		{
			get
			{
    			if(string.IsNullOrEmpty(_HQ))
    			{
			        return "";
    			}
    			else
    			{
			        return _HQ;
		        }
			}
			set
			{
		        _HQ = value;
			}
		}
		[DataMember (Name = "more_details")] private string _more_details;
		public string more_details
		{
			get
			{
    			if(string.IsNullOrEmpty(_more_details))
    			{
			        return "";
    			}
    			else
    			{
			        return _more_details;
		        }
			}
			set
			{
		        _more_details = value;
			}
		}
		/// <summary>
		/// more_html is deserialized, but getList does not copy it into car_dealers.
		/// </summary>
		[DataMember (Name = "more_html")] private string _more_html;
		public string more_html
		{
			get
			{
    			if(string.IsNullOrEmpty(_more_html))
    			{
			        return "";
    			}
    			else
    			{
			        return _more_html;
		        }
			}
			set
			{
		        _more_html = value;
			}
		}
		[DataMember (Name = "more_pdf")] private string _more_pdf;
		public string more_pdf
		{
			get
			{
    			if(string.IsNullOrEmpty(_more_pdf))
    			{
			        return "";
    			}
    			else
    			{
			        return _more_pdf;
		        }
			}
			set
			{
		        _more_pdf = value;
			}
		}
		[DataMember (Name = "more_img")] private string _more_img;
		public string more_img
		{
			get
			{
    			if(string.IsNullOrEmpty(_more_img))
    			{
			        return "";
    			}
    			else
    			{
			        return _more_img;
		        }
			}
			set
			{
		        _more_img = value;
			}
		}
		[DataMember (Name = "comments")] private string _comments;
		public string comments
		{
			get
			{
    			if(string.IsNullOrEmpty(_comments))
    			{
			        return "";
    			}
    			else
    			{
			        return _comments;
		        }
			}
			set
			{
		        _comments = value;
			}
		}
		[DataMember (Name = "type")] private string _type;
		public string type
		{
			get
			{
    			if(string.IsNullOrEmpty(_type))
    			{
			        return "";
    			}
    			else
    			{
			        return _type;
		        }
			}
			set
			{
		        _type = value;
			}
		}
		[DataMember (Name = "Hours")] private string _Hours;
		public string Hours
		{
			get
			{
    			if(string.IsNullOrEmpty(_Hours))
    			{
			        return "";
    			}
    			else
    			{
			        return _Hours;
		        }
			}
			set
			{
		        _Hours = value;
			}
		}
		[DataMember (Name = "Deals")] private string _Deals;
		public string Deals
		{
			get
			{
    			if(string.IsNullOrEmpty(_Deals))
    			{
			        return "";
    			}
    			else
    			{
			        return _Deals;
		        }
			}
			set
			{
		        _Deals = value;
			}
		}
		[DataMember (Name = "car_details")] private string _car_details;
		public string car_details
		{
			get
			{
    			if(string.IsNullOrEmpty(_car_details))
    			{
			        return "";
    			}
    			else
    			{
			        return _car_details;
		        }
			}
			set
			{
		        _car_details = value;
			}
		}
		[DataMember (Name = "testDriveURL")] private string _testDriveURL;
		public string testDriveURL
		{
			get
			{
    			if(string.IsNullOrEmpty(_testDriveURL))
    			{
			        return "";
    			}
    			else
    			{
			        return _testDriveURL;
		        }
			}
			set
			{
		        _testDriveURL = value;
			}
		}
		[DataMember (Name = "locationURL")] private string _locationURL;
		public string locationURL
		{
			get
			{
    			if(string.IsNullOrEmpty(_locationURL))
    			{
			        return "";
    			}
    			else
    			{
			        return _locationURL;
		        }
			}
			set
			{
		        _locationURL = value;
			}
		}
		/// <summary>
		/// Both branches return the stored flag, so a value missing from the response reads as
		/// false, the bool default.
		/// </summary>
		[DataMember (Name = "IsVerified")] private bool _IsVerified;
		public bool IsVerified
		{
			get
			{
    			if(_IsVerified == false)
    			{
			        return false;
    			}
    			else
    			{
			        return _IsVerified;
		        }
			}
			set
			{
		        _IsVerified = value;
			}
		}
		[DataMember (Name = "IsClient")] private bool _IsClient;
		public bool IsClient
		{
			get
			{
    			if(_IsClient == false)
    			{
			        return false;
    			}
    			else
    			{
			        return _IsClient;
		        }
			}
			set
			{
		        _IsClient = value;
			}
		}
		[DataMember (Name = "IsMobClient")] private bool _IsMobClient;
		public bool IsMobClient
		{
			get
			{
    			if(_IsMobClient == false)
    			{
			        return false;
    			}
    			else
    			{
			        return _IsMobClient;
		        }
			}
			set
			{
		        _IsMobClient = value;
			}
		}
		[DataMember (Name = "Mob_PriorityNo")] private int _Mob_PriorityNo;
		public int Mob_PriorityNo
		{
			get
			{
    			if(_Mob_PriorityNo == 0)
    			{
			        return 0;
    			}
    			else
    			{
			        return _Mob_PriorityNo;
		        }
			}
			set
			{
		        _Mob_PriorityNo = value;
			}
		}
		/// <summary>
		/// An empty or missing logo reads as the relative default "/images/applisticon.png", which
		/// displayList prefixes with the file server URL.
		/// </summary>
		[DataMember (Name = "mobileLogo")] private string _mobileLogo;
		public string mobileLogo
		{
			get
			{
    			if(string.IsNullOrEmpty(_mobileLogo))
    			{
			        return "/images/applisticon.png";
    			}
    			else
    			{
			        return _mobileLogo;
		        }
			}
			set
			{
		        _mobileLogo = value;
			}
		}
		/// <summary>
		/// The large logo falls back to "/images/appdetailviewicon.png" in the same way.
		/// </summary>
		[DataMember (Name = "bigMobileLogo")] private string _bigMobileLogo;
		public string bigMobileLogo
		{
			get
			{
    			if(string.IsNullOrEmpty(_bigMobileLogo))
    			{
			        return "/images/appdetailviewicon.png";
    			}
    			else
    			{
			        return _bigMobileLogo;
		        }
			}
			set
			{
		        _bigMobileLogo = value;
			}
		}
		/// <summary>
		/// Coordinates are returned unchanged; a missing value stays 0.0 and is passed to
		/// calculateDistance in displayList as it is.
		/// </summary>
		[DataMember (Name = "locLat")] private double _loclat;
		public double locLat
		{
			get
			{
    			if(_loclat == 0)
    			{
			        return 0.0;
    			}
    			else
    			{
			        return _loclat;
		        }
			}
			set
			{
		        _loclat = value;
			}
		}
		[DataMember (Name = "locLong")] private double _loclong;
		public double locLong
		{
			get
			{
    			if(_loclong == 0)
    			{
			        return 0.0;
    			}
    			else
    			{
			        return _loclong;
		        }
			}
			set
			{
		        _loclong = value;
			}
		}
		[DataMember (Name = "serviceemail")] private string _serviceemail;
		public string serviceemail
		{
			get
			{
    			if(string.IsNullOrEmpty(_serviceemail))
    			{
			        return "";
    			}
    			else
    			{
			        return _serviceemail;
		        }
			}
			set
			{
		        _serviceemail = value;
			}
		}
		/// <summary>
		/// As with web, the attribute is on the property rather than the field.
		/// </summary>
		private string _bannerimage;
		[DataMember (Name = "bannerimage")]
		public string bannerimage
		{
			get
			{
    			if(string.IsNullOrEmpty(_bannerimage))
    			{
			        return "";
    			}
    			else
    			{
			        return _bannerimage;
		        }
			}
			set
			{
		        _bannerimage = value;
			}
		}
		private string _bannerlinkURL;
		[DataMember (Name = "bannerlinkURL")]
		public string bannerlinkURL
		{
			get
			{
    			if(string.IsNullOrEmpty(_bannerlinkURL))
    			{
			        return "";
    			}
    			else
    			{
			        return _bannerlinkURL;
		        }
			}
			set
			{
		        _bannerlinkURL = value;
			}
		}

		
	}
	

	/// <summary>
	/// Display-side copy of a dealer, filled field by field in getList and kept in the static
	/// _azureList. It has the same empty-string and default-logo getters as car_dealersSS, but no
	/// serialization attributes.
	/// </summary>
	public class car_dealers
	{
		public string ID { get; set; }
		public int contentID { get; set; } 
		private string _dealer;
		public string dealer
		{
			get
			{
    			if(string.IsNullOrEmpty(_dealer))
    			{
			        return "";
    			}
    			else
    			{
			        return _dealer;
		        }
			}
			set
			{
		        _dealer = value;
			}
		}
		private string _make;
		public string make
		{
			get
			{
    			if(string.IsNullOrEmpty(_make))
    			{
			        return "";
    			}
    			else
    			{
			        return _make;
		        }
			}
			set
			{
		        _make = value;
			}
		}
		private string _location;
		public string location
		{
			get
			{
    			if(string.IsNullOrEmpty(_location))
    			{
			        return "";
    			}
    			else
    			{
			        return _location;
		        }
			}
			set
			{
		        _location = value;
			}
		}
		private string _contentArea;
		public string contentArea
		{
			get
			{
    			if(string.IsNullOrEmpty(_contentArea))
    			{
			        return "";
    			}
    			else
    			{
			        return _contentArea;
		        }
			}
			set
			{
		        _contentArea = value;
			}
		}
		private string _description;
		public string description
		{
			get
			{
    			if(string.IsNullOrEmpty(_description))
    			{
			        return "";
    			}
    			else
    			{
			        return _description;
		        }
			}
			set
			{
		        _description = value;
			}
		}
		private string _fax;
		public string fax
		{
			get
			{
    			if(string.IsNullOrEmpty(_fax))
    			{
			        return "";
    			}
    			else
    			{
			        return _fax;
		        }
			}
			set
			{
		        _fax = value;
			}
		}
		private string _web;
		public string web
		{
			get
			{
    			if(string.IsNullOrEmpty(_web))
    			{
			        return "";
    			}
    			else
    			{
			        return _web;
		        }
			}
			set
			{
		        _web = value;
			}
		}
		private string _email;
		public string email
		{
			get
			{
    			if(string.IsNullOrEmpty(_email))
    			{
			        return "";
    			}
    			else
    			{
			        return _email;
		        }
			}
			set
			{
		        _email = value;
			}
		}
		private string _phno;
		public string phno
		{
			get
			{
    			if(string.IsNullOrEmpty(_phno))
    			{
			        return "";
    			}
    			else
    			{
			        return _phno;
		        }
			}
			set
			{
		        _phno = value;
			}
		}
		private int _priority;
		public int priority
		{
			get
			{
    			if(_priority == 0)
    			{
			        return 0;
    			}
    			else
    			{
			        return _priority;
		        }
			}
			set
			{
		        _priority = value;
			}
		}
		private string _flag;
		public string flag
		{
			get
			{
    			if(string.IsNullOrEmpty(_flag))
    			{
			        return "";
    			}
    			else
    			{
			        return _flag;
		        }
			}
			set
			{
		        _flag = value;
			}
		}
		private string _HQ;
		public string HQ
		{
			get
			{
    			if(string.IsNullOrEmpty(_HQ))
    			{
			        return "";
    			}
    			else
    			{
			        return _HQ;
		        }
			}
			set
			{
		        _HQ = value;
			}
		}
		private string _more_details;
		public string more_details
		{
			get
			{
    			if(string.IsNullOrEmpty(_more_details))
    			{
			        return "";
    			}
    			else
    			{
			        return _more_details;
		        }
			}
			set
			{
		        _more_details = value;
			}
		}
		/// <summary>
		/// getList never assigns this, so on dealers built there it reads as "".
		/// </summary>
		private string _more_html;
		public string more_html
		{
			get
			{
    			if(string.IsNullOrEmpty(_more_html))
    			{
			        return "";
    			}
    			else
    			{
			        return _more_html;
		        }
			}
			set
			{
		        _more_html = value;
			}
		}
		private string _more_pdf;
		public string more_pdf
		{
			get
			{
    			if(string.IsNullOrEmpty(_more_pdf))
    			{
			        return "";
    			}
    			else
    			{
			        return _more_pdf;
		        }
			}
			set
			{
		        _more_pdf = value;
			}
		}
		private string _more_img;
		public string more_img
		{
			get
			{
    			if(string.IsNullOrEmpty(_more_img))
    			{
			        return "";
    			}
    			else
    			{
			        return _more_img;
		        }
			}
			set
			{
		        _more_img = value;
			}
		}
		private string _comments;
		public string comments
		{
			get
			{
    			if(string.IsNullOrEmpty(_comments))
    			{
			        return "";
    			}
    			else
    			{
			        return _comments;
		        }
			}
			set
			{
		        _comments = value;
			}
		}
		private string _type;
		public string type
		{
			get
			{
    			if(string.IsNullOrEmpty(_type))
    			{
			        return "";
    			}
    			else
    			{
			        return _type;
		        }
			}
			set
			{
		        _type = value;
			}
		}
		private string _Hours;
		public string Hours
		{
			get
			{
    			if(string.IsNullOrEmpty(_Hours))
    			{
			        return "";
    			}
    			else
    			{
			        return _Hours;
		        }
			}
			set
			{
		        _Hours = value;
			}
		}
		private string _Deals;
		public string Deals
		{
			get
			{
    			if(string.IsNullOrEmpty(_Deals))
    			{
			        return "";
    			}
    			else
    			{
			        return _Deals;
		        }
			}
			set
			{
		        _Deals = value;
			}
		}
		private string _car_details;
		public string car_details
		{
			get
			{
    			if(string.IsNullOrEmpty(_car_details))
    			{
			        return "";
    			}
    			else
    			{
			        return _car_details;
		        }
			}
			set
			{
		        _car_details = value;
			}
		}
		private string _testDriveURL;
		public string testDriveURL
		{
			get
			{
    			if(string.IsNullOrEmpty(_testDriveURL))
    			{
			        return "";
    			}
    			else
    			{
			        return _testDriveURL;
		        }
			}
			set
			{
		        _testDriveURL = value;
			}
		}
		private string _locationURL;
		public string locationURL
		{
			get
			{
    			if(string.IsNullOrEmpty(_locationURL))
    			{
			        return "";
    			}
    			else
    			{
			        return _locationURL;
		        }
			}
			set
			{
		        _locationURL = value;
			}
		}
		private bool _IsVerified;
		public bool IsVerified
		{
			get
			{
    			if(_IsVerified == false)
    			{
			        return false;
    			}
    			else
    			{
			        return _IsVerified;
		        }
			}
			set
			{
		        _IsVerified = value;
			}
		}
		private bool _IsClient;
		public bool IsClient
		{
			get
			{
    			if(_IsClient == false)
    			{
			        return false;
    			}
    			else
    			{
			        return _IsClient;
		        }
			}
			set
			{
		        _IsClient = value;
			}
		}
		private bool _IsMobClient;
		public bool IsMobClient
		{
			get
			{
    			if(_IsMobClient == false)
    			{
			        return false;
    			}
    			else
    			{
			        return _IsMobClient;
		        }
			}
			set
			{
		        _IsMobClient = value;
			}
		}
		private int _Mob_PriorityNo;
		public int Mob_PriorityNo
		{
			get
			{
    			if(_Mob_PriorityNo == 0)
    			{
			        return 0;
    			}
    			else
    			{
			        return _Mob_PriorityNo;
		        }
			}
			set
			{
		        _Mob_PriorityNo = value;
			}
		}
		/// <summary>
		/// Same default-logo fallback as car_dealersSS.mobileLogo. Because getList copies the
		/// already-defaulted value, listed dealers carry the default path explicitly.
		/// </summary>
		private string _mobileLogo;
		public string mobileLogo
		{
			get
			{
    			if(string.IsNullOrEmpty(_mobileLogo))
    			{
			        return "/images/applisticon.png";
    			}
    			else
    			{
			        return _mobileLogo;
		        }
			}
			set
			{
		        _mobileLogo = value;
			}
		}
		private string _bigMobileLogo;
		public string bigMobileLogo
		{
			get
			{
    			if(string.IsNullOrEmpty(_bigMobileLogo))
    			{
			        return "/images/appdetailviewicon.png";
    			}
    			else
    			{
			        return _bigMobileLogo;
		        }
			}
			set
			{
		        _bigMobileLogo = value;
			}
		}
		/// <summary>
		/// Zero is returned as 0.0 and any other value unchanged, so the getter never alters the
		/// stored coordinate.
		/// </summary>
		private double _loclat;
		public double locLat
		{
			get
			{
    			if(_loclat == 0)
    			{
			        return 0.0;
    			}
    			else
    			{
			        return _loclat;
		        }
			}
			set
			{
		        _loclat = value;
			}
		}
		private double _loclong;
		public double locLong
		{
			get
			{
    			if(_loclong == 0)
    			{
			        return 0.0;
    			}
    			else
    			{
			        return _loclong;
		        }
			}
			set
			{
		        _loclong = value;
			}
		}
		private string _serviceemail;
		public string serviceemail
		{
			get
			{
    			if(string.IsNullOrEmpty(_serviceemail))
    			{
			        return "";
    			}
    			else
    			{
			        return _serviceemail;
		        }
			}
			set
			{
		        _serviceemail = value;
			}
		}
		private string _bannerimage;
		public string bannerimage
		{
			get
			{
    			if(string.IsNullOrEmpty(_bannerimage))
    			{
			        return "";
    			}
    			else
    			{
			        return _bannerimage;
		        }
			}
			set
			{
		        _bannerimage = value;
			}
		}
		private string _bannerlinkURL;
		public string bannerlinkURL
		{
			get
			{
    			if(string.IsNullOrEmpty(_bannerlinkURL))
    			{
			        return "";
    			}
    			else
    			{
			        return _bannerlinkURL;
		        }
			}
			set
			{
		        _bannerlinkURL = value;
			}
		}

		
	}
}
