/*
 * Loads vehicle makes with logo counts, plus make and year option lists, from three remote
 * mobile-service API calls, then builds a make grid and a make/year search form. OnCreate checks
 * connectivity and reads autoType from the intent, then calls getMakeLogoCount. That method chains
 * into getMakeSpinnerItems, then getYearSpinnerItems, then displaySearch. Any failed call hides
 * the progress dialog and ends the chain, so displaySearch runs only after all three lists are
 * filled. A grid click, a spinner choice or the search button writes searchMake and
 * searchMakeYear, which travel as intent extras to classifiedAutoCarList. The remaining classes
 * are plain models and their DataContract-annotated json counterparts; API results are copied
 * field by field from the json type into the plain type.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Widget;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Runtime.Serialization;
using System.Net.Http;
namespace mitaVo
{
	/// <summary>
	/// Locked to portrait, so the grid height computed in displaySearch is only ever worked out for
	/// the portrait width.
	/// </summary>
	[Activity(Label = "Search Cars", ScreenOrientation = ScreenOrientation.Portrait)]                     
    public class classifiedsAutoCarSearch : Activity
    {
		/// <summary>
		/// Assigned in displaySearch before the grid's click handler is attached, so
		/// gvAutoMake_ItemClick never sees it unset.
		/// </summary>
		private customAutoGridItem autoGridListAdapter;
		private customClassifiedsSpinner listAdapterMake;
		private customClassifiedsSpinner listAdapterMakeYear;
		/// <summary>
		/// Shared by the grid click and the make spinner, so whichever fired last decides the make
		/// sent by the search button; the "Any"/"All" spinner entries set these to an empty string.
		/// </summary>
		public string searchMake, searchMakeYear;
		/// <summary>
		/// Read from the "autoType" intent extra; "ca", "mo" and "tr" pick the labels in
		/// displaySearch, any other value leaves the layout's own labels.
		/// </summary>
		public string autoType;
		/// <summary>
		/// Shown in OnCreate and hidden either when a network call fails or at the end of
		/// displaySearch.
		/// </summary>
		private ProgressDialog _progDialog;
		
        /// <summary>
        /// Each list stays null until its loader succeeds; displaySearch reads all three.
        /// </summary>
        public List<cfAutoMakeLogoCount> makeLogoCountList;
        public List<cfAutoSearchSpinner> makeSpinnerList,yearSpinnerList;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
			// Initialises Azure Mobile Services platform support before
			// splashActivity.MobileService is used by the loaders below.
			Microsoft.WindowsAzure.MobileServices.CurrentPlatform.Init();
            SetContentView(Resource.Layout.classifiedAutoSearchCar);

			// Indeterminate dialog (last argument true) that covers the whole three-call chain.
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true); 
			
			new resumeService(this).onCreate();
			
			var chkInternet = new checkInternet();
			// Without connectivity the chain never starts, so the grid, spinners and buttons are
			// never bound and only the message is shown.
			if (chkInternet.isInetPerfect(this, Context.ConnectivityService))
			{
				// The extra must be present, because each loader calls Replace on this value
				// before sending it.
				autoType = this.Intent.GetStringExtra("autoType");
				getMakeLogoCount(autoType);


			}
			else
			{
				_progDialog.Hide();
				chkInternet.showMsgInternet(this);
			}
			
		}

		/// <summary>
		/// Opens the listing for one make; contentID holds the make description, set in
		/// displaySearch.
		/// </summary>
		private void gvAutoMake_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			var data = autoGridListAdapter.GetItemAtPosition(e.Position);
			searchMake = data.contentID;
			
			// Resets the shared listCount start and end counters to 0 before the list activity
			// opens.
			listCount.startCount = 0;
			listCount.endCount = 0;
			
			var classifiedsAutoCarListView = new Intent();
			classifiedsAutoCarListView.SetClass(this, typeof(classifiedAutoCarList));
			classifiedsAutoCarListView.AddFlags(ActivityFlags.NewTask);
			classifiedsAutoCarListView.PutExtra("autoType", autoType);
			// "others" marks a grid search that carries only a make, unlike the button's "search",
			// which also sends the year.
			classifiedsAutoCarListView.PutExtra("searchType", "others");
			classifiedsAutoCarListView.PutExtra("searchMake", searchMake);
			this.StartActivity(classifiedsAutoCarListView);
		}
		
		 /// <summary>
		 /// Position 0 is the "Make - Any" entry, so choosing it sets searchMake to "".
		 /// </summary>
		 private void ddlMake_ItemClick(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			var data = listAdapterMake.GetItemAtPosition(e.Position);
			searchMake = data.contentID;
		}
		
		 /// <summary>
		 /// Position 0 is "Year - All", which gives searchMakeYear an empty string.
		 /// </summary>
		 private void ddlMakeyear_ItemClick(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			var data = listAdapterMakeYear.GetItemAtPosition(e.Position);
			searchMakeYear = data.contentID;
		}
		
		/// <summary>
		/// First link of the chain. Single quotes in autoType are doubled before it is posted as
		/// "autotype". On a failed call the method hides the dialog and returns, so neither later
		/// loader runs.
		/// </summary>
		private async void getMakeLogoCount(string _autoType)
		{
			var parameters0 = new System.Collections.Generic.Dictionary<string, string>();
			parameters0.Add("autotype", _autoType.Replace("'","''"));
			IEnumerable<cfAutoMakeLogoCount_json> loadedItems0;
			try
			{
				loadedItems0 = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<cfAutoMakeLogoCount_json>>("cfautomakelogocountapi", HttpMethod.Post, parameters0);
			}
			catch (Exception)
			{
				_progDialog.Hide();
				return;
			}
			
			makeLogoCountList = new List<cfAutoMakeLogoCount>();
			// If copying an element throws, break keeps the rows already copied and the chain
			// still goes on; e.g. 5 results with the third failing leave 2 makes.
			for (int i = 0; i < loadedItems0.Count(); i++)
			{
				try
				{
					cfAutoMakeLogoCount tmpAutoMakeLogoCount = new cfAutoMakeLogoCount();
					tmpAutoMakeLogoCount.makeDesc = loadedItems0.ElementAt(i).makeDesc;
					tmpAutoMakeLogoCount.makeLogo = loadedItems0.ElementAt(i).makeLogo;
					tmpAutoMakeLogoCount.cnt = loadedItems0.ElementAt(i).cnt;
					makeLogoCountList.Add(tmpAutoMakeLogoCount);
				}				
				catch (Exception)
				{
					break;
				}
			}
			
			// Chaining instead of firing all three at once means displaySearch runs once, with
			// every list already assigned.
			getMakeSpinnerItems(_autoType);
		}

		/// <summary>
		/// Second link: the same quote doubling, with spinnertype "make" sent to the shared spinner
		/// API.
		/// </summary>
		private async void getMakeSpinnerItems(string _autoType)
		{
			var parameters0 = new System.Collections.Generic.Dictionary<string, string>();
			parameters0.Add("autotype", _autoType.Replace("'","''"));
			parameters0.Add("spinnertype", "make");
			IEnumerable<cfAutoSearchSpinner_json> loadedItems0;
			try
			{
				loadedItems0 = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<cfAutoSearchSpinner_json>>("cfautosearchspinnerapi", HttpMethod.Post, parameters0);
			}
			catch (Exception)
			{
				_progDialog.Hide();
				return;
			}
			
			makeSpinnerList = new List<cfAutoSearchSpinner>();
			// Only spinnerItem is copied; the same break-on-error rule keeps earlier items.
			for (int i = 0; i < loadedItems0.Count(); i++)
			{
				try
				{
					cfAutoSearchSpinner tmpSpin = new cfAutoSearchSpinner();
					tmpSpin.spinnerItem = loadedItems0.ElementAt(i).spinnerItem;
					makeSpinnerList.Add(tmpSpin);
				}				
				catch (Exception)
				{
					break;
				}
			}
			
			getYearSpinnerItems(_autoType);
		}		

		/// <summary>
		/// Third link: the same endpoint with spinnertype "year"; only on success does it go on to
		/// build the screen.
		/// </summary>
		private async void getYearSpinnerItems(string _autoType)
		{
			var parameters0 = new System.Collections.Generic.Dictionary<string, string>();
			parameters0.Add("autotype", _autoType.Replace("'","''"));
			parameters0.Add("spinnertype", "year");
			IEnumerable<cfAutoSearchSpinner_json> loadedItems0;
			try
			{
				loadedItems0 = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<cfAutoSearchSpinner_json>>("cfautosearchspinnerapi", HttpMethod.Post, parameters0);
			}
			catch (Exception)
			{
				_progDialog.Hide();
				return;
			}
			
			yearSpinnerList = new List<cfAutoSearchSpinner>();
			for (int i = 0; i < loadedItems0.Count(); i++)
			{
				try
				{
					cfAutoSearchSpinner tmpSpin = new cfAutoSearchSpinner();
					tmpSpin.spinnerItem = loadedItems0.ElementAt(i).spinnerItem;
					yearSpinnerList.Add(tmpSpin);
				}				
				catch (Exception)
				{
					break;
				}
			}
			
			displaySearch();
		}


		/// <summary>
		/// Binds every loaded list to the views and wires the handlers, then hides the progress
		/// dialog as its final step.
		/// </summary>
		private void displaySearch()
		{
			DisplayMetrics displaymetrics = this.Resources.DisplayMetrics;
			var deviceWidth = displaymetrics.WidthPixels;
			var deviceHeight = displaymetrics.HeightPixels;
			// Density converts the grid's dp row height to pixels further down.
			float scale = this.Resources.DisplayMetrics.Density;

			Android.Widget.TextView TextView0 = FindViewById<Android.Widget.TextView>(Resource.Id.TextView0);
			Android.Widget.TextView TextView2 = FindViewById<Android.Widget.TextView>(Resource.Id.TextView2);
			Android.Widget.TextView TextView5 = FindViewById<Android.Widget.TextView>(Resource.Id.TextView5);
			// Sets the labels and title for the vehicle kind; the texts are hard-coded here rather
			// than taken from resources.
			if (autoType == "ca")
			{
				TextView0.SetText("View by Car Make", TextView.BufferType.Normal);
				TextView2.SetText("Search Car by Others", TextView.BufferType.Normal);
				TextView5.SetText("Car Make", TextView.BufferType.Normal);
				this.Title = "Search Cars";
			}
			else if (autoType == "mo")
			{
				TextView0.SetText("View by Motorcycle Make", TextView.BufferType.Normal);
				TextView2.SetText("Search Motorcycle by Others", TextView.BufferType.Normal);
				TextView5.SetText("Motorcycle Make", TextView.BufferType.Normal);
				this.Title = "Search Motorcycles";
			}
			else if (autoType == "tr")
			{
				TextView0.SetText("View by Truck Make", TextView.BufferType.Normal);
				TextView2.SetText("Search Truck by Others", TextView.BufferType.Normal);
				TextView5.SetText("Truck Make", TextView.BufferType.Normal);
				this.Title = "Search Trucks";
			}
			
			var actionbarHandler = new actionBarHandler(this);

			//bind make list to gridview
			//***********************************
			List<autoMakeList> gvList = new List<autoMakeList>();
			// Each make becomes a grid cell; e.g. cnt 12 shows " (12)", and the logo URL is
			// fileServerURL followed by makeLogo.
			foreach (var row in makeLogoCountList)
			{
				autoMakeList tmpList = new autoMakeList();
				tmpList.contentCount = " (" + Convert.ToString(row.cnt) + ")";
				tmpList.contentName = row.makeDesc;
				tmpList.contentImageURL = splashActivity.fileServerURL + row.makeLogo;
				// The make description doubles as the ID, so it is exactly what the grid click
				// sends as searchMake.
				tmpList.contentID = row.makeDesc;
				gvList.Add(tmpList);
			}

			var gradientBg = new gradientBG();
			var TableLayout0 = FindViewById<LinearLayout>(Resource.Id.TableLayout0);
			var TableLayout1 = FindViewById<LinearLayout>(Resource.Id.TableLayout1);
			GridView gridView1 = FindViewById<GridView>(Resource.Id.TableLayout0_gridView1);
			// Two makes fit per row, so the row count rounds up: 5 makes give 2.5, which becomes 3
			// rows.
			double iCnt = makeLogoCountList.Count() / 2.0;
			//round up number
			iCnt = Math.Ceiling(iCnt);
			//added 120 for gridView rows or change in itemcelllayout
			gridView1.LayoutParameters.Height = (int)(iCnt * ((120f - 13) * scale + 0.5f));

			autoGridListAdapter = new customAutoGridItem(this, gvList);
			gridView1.Adapter = autoGridListAdapter;
			gridView1.ItemClick += gvAutoMake_ItemClick;

			var TableRow2 = FindViewById<TableRow>(Resource.Id.TableRow2);
			var TableRow3 = FindViewById<TableRow>(Resource.Id.TableRow3);
			// Both search rows get the same left-to-right gradient between the two given colours.
			TableRow2.SetBackgroundDrawable(gradientBg.getGradienBG("#E3E3E3", "#FFFFFF", gradientBg.LeftRight));
			TableRow3.SetBackgroundDrawable(gradientBg.getGradienBG("#E3E3E3", "#FFFFFF", gradientBg.LeftRight));
			
			var Spinner_TableRow2 = FindViewById<Spinner>(Resource.Id.Spinner_TableRow2);
			var Spinner_TableRow3 = FindViewById<Spinner>(Resource.Id.Spinner_TableRow3);
			
			List<spinnerList> spinnerVals = new List<spinnerList>();
			spinnerList spins;

			// A leading "Any" entry with an empty ID lets the user send no make; loaded makes
			// follow in server order.
			spins = new spinnerList();
			spins.contentName = "Make - Any"; 
			spins.contentID = "";
			spinnerVals.Add(spins);
			
			foreach(var row in makeSpinnerList)
			{
				spins = new spinnerList();
				spins.contentName = row.spinnerItem;
				spins.contentID = row.spinnerItem;
				spinnerVals.Add(spins);
			}

			listAdapterMake = new customClassifiedsSpinner(this, spinnerVals);
			Spinner_TableRow2.Adapter = listAdapterMake;
			Spinner_TableRow2.Prompt = "Make";
			Spinner_TableRow2.ItemSelected += ddlMake_ItemClick;
			//***********************************

			spinnerVals = new List<spinnerList>();

			// The year spinner follows the same pattern, with its own empty-ID "All" entry first.
			spins = new spinnerList();
			spins.contentName = "Year - All"; 
			spins.contentID = "";
			spinnerVals.Add(spins);
			
			foreach(var row in yearSpinnerList)
			{
				spins = new spinnerList();
				spins.contentName = Convert.ToString(row.spinnerItem);
				spins.contentID = Convert.ToString(row.spinnerItem);
				spinnerVals.Add(spins);
			}
			
			listAdapterMakeYear = new customClassifiedsSpinner(this, spinnerVals);
			Spinner_TableRow3.Adapter = listAdapterMakeYear;
			Spinner_TableRow3.Prompt = "Year";
			Spinner_TableRow3.ItemSelected += ddlMakeyear_ItemClick;

            var btnSearchAuto = FindViewById<Android.Widget.Button>(Resource.Id.btnSearchAuto);
            // Sends whatever make and year were last selected, together with autoType, using
            // searchType "search".
            btnSearchAuto.Click += delegate
            {
				listCount.startCount = 0;
				listCount.endCount = 0;
				
				var classifiedsAutoCarListView = new Intent();
				classifiedsAutoCarListView.SetClass(this, typeof(classifiedAutoCarList));
				classifiedsAutoCarListView.AddFlags(ActivityFlags.NewTask);
				classifiedsAutoCarListView.PutExtra("autoType", autoType);
				classifiedsAutoCarListView.PutExtra("searchType", "search");
				classifiedsAutoCarListView.PutExtra("searchMake", searchMake);
				classifiedsAutoCarListView.PutExtra("searchMakeYear", searchMakeYear);
				this.StartActivity(classifiedsAutoCarListView);
			};
			
            var btnPostCar = FindViewById<Android.Widget.Button>(Resource.Id.btnPostCar);
            // Listings cannot be posted from the app; the dialog only points to
            // splashActivity.appWebsite, and OK just closes it.
            btnPostCar.Click += delegate
            {
				Android.App.AlertDialog.Builder postAdMessage = new Android.App.AlertDialog.Builder(this);
				postAdMessage.SetMessage("Visit " + splashActivity.appWebsite + " to post your classifieds.");
				postAdMessage.SetPositiveButton("OK", (senderAlert, args) => { });    
				postAdMessage.Show();
			};
			
			// Reached only when all three API calls succeeded; every failure path hides the dialog
			// on its own.
			_progDialog.Hide();
		}

		/// <summary>
		/// Each lifecycle override calls the base first, then forwards to a new resumeService built
		/// for this activity.
		/// </summary>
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
		
		protected override void OnResume()
        {
           base.OnResume();
			new resumeService(this).onResume();
        }
		
		public override void OnBackPressed()
        {
            base.OnBackPressed();
			// Called after base.OnBackPressed, which has already started finishing the activity.
			new resumeService(this).onBack();
        }

	}
	
	/// +++++++++++++++++++++++++++++++++++++++++++++++++
	/// Azure Mobile Services Client
	/// +++++++++++++++++++++++++++++++++++++++++++++++++
	public class seller_car_details
	{
		/// <summary>
		/// Plain listing model with the same property names and types as seller_car_details_json.
		/// </summary>
		public string id { get; set; }
		public int carno { get; set; }
		public string auto_type { get; set; }
		public string make { get; set; }
		public string model { get; set; }
		public string type { get; set; }
		public string color { get; set; }
		public int year { get; set; }
		public string engine { get; set; }
		public int price { get; set; }
		public string kilometer { get; set; }
		public string equipment { get; set; }
		public string otherequipment { get; set; }
		public string description { get; set; }
		public string car_photo { get; set; }
		public DateTime posted_date { get; set; }
		public string flag { get; set; }
		public string email { get; set; }
		public string comments { get; set; }
		public DateTime fromdate { get; set; }
		public DateTime todate { get; set; }
		public string more_details { get; set; }
		public string more_img { get; set; }
		public string more_html { get; set; }
		public string priority { get; set; }
		public string status { get; set; }
		public string location { get; set; }
		public string mobileNo { get; set; }
		public string telNo { get; set; }
		public decimal batchNo { get; set; }
		public DateTime recordchangedate { get; set; }
		public string sponsername { get; set; }
		public bool isPreOwned { get; set; }
		public string poCompName { get; set; }
		public string poCompID { get; set; }
		public string poCompLogo { get; set; }
		public string carKeyword { get; set; }
		public string carDescription { get; set; }
	}

	/// <summary>
	/// The contract name is "cfautoapi", and every DataMember name equals its property name, so
	/// JSON keys map one-to-one.
	/// </summary>
	[DataContract(Name = "cfautoapi")]
	public class seller_car_details_json
    {
        [DataMember(Name="id")]
		public string id { get; set; }
		[DataMember(Name="carno")]
		public int carno { get; set; }
		[DataMember(Name="auto_type")]
		public string auto_type { get; set; }
		[DataMember(Name="make")]
		public string make { get; set; }
		[DataMember(Name="model")]
		public string model { get; set; }
		[DataMember(Name="type")]
		public string type { get; set; }
		[DataMember(Name="color")]
		public string color { get; set; }
		[DataMember(Name="year")]
		public int year { get; set; }
		[DataMember(Name="engine")]
		public string engine { get; set; }
		[DataMember(Name="price")]
		public int price { get; set; }
		[DataMember(Name="kilometer")]
		public string kilometer { get; set; }
		[DataMember(Name="equipment")]
		public string equipment { get; set; }
		[DataMember(Name="otherequipment")]
		public string otherequipment { get; set; }
		[DataMember(Name="description")]
		public string description { get; set; }
		[DataMember(Name="car_photo")]
		public string car_photo { get; set; }
		[DataMember(Name="posted_date")]
		public DateTime posted_date { get; set; }
		[DataMember(Name="flag")]
		public string flag { get; set; }
		[DataMember(Name="email")]
		public string email { get; set; }
		[DataMember(Name="comments")]
		public string comments { get; set; }
		[DataMember(Name="fromdate")]
		public DateTime fromdate { get; set; }
		[DataMember(Name="todate")]
		public DateTime todate { get; set; }
		[DataMember(Name="more_details")]
		public string more_details { get; set; }
		[DataMember(Name="more_img")]
		public string more_img { get; set; }
		[DataMember(Name="more_html")]
		public string more_html { get; set; }
		[DataMember(Name="priority")]
		public string priority { get; set; }
		[DataMember(Name="status")]
		public string status { get; set; }
		[DataMember(Name="location")]
		public string location { get; set; }
		[DataMember(Name="mobileNo")]
		public string mobileNo { get; set; }
		[DataMember(Name="telNo")]
		public string telNo { get; set; }
		[DataMember(Name="batchNo")]
		public decimal batchNo { get; set; }
		[DataMember(Name="recordchangedate")]
		public DateTime recordchangedate { get; set; }
		[DataMember(Name="sponsername")]
		public string sponsername { get; set; }
		[DataMember(Name="isPreOwned")]
		public bool isPreOwned { get; set; }
		[DataMember(Name="poCompName")]
		public string poCompName { get; set; }
		[DataMember(Name="poCompID")]
		public string poCompID { get; set; }
		[DataMember(Name="poCompLogo")]
		public string poCompLogo { get; set; }
		[DataMember(Name="carKeyword")]
		public string carKeyword { get; set; }
		[DataMember(Name="carDescription")]
		public string carDescription { get; set; }
    }

	/// <summary>
	/// One make: its description, a logo path appended to fileServerURL, and the count shown in
	/// parentheses in the grid.
	/// </summary>
	public class cfAutoMakeLogoCount
	{
		public string makeDesc { get; set; }
		public string makeLogo { get; set; }
		public int cnt { get; set; }
	}
	
	/// <summary>
	/// Response row of "cfautomakelogocountapi"; getMakeLogoCount copies it into
	/// cfAutoMakeLogoCount.
	/// </summary>
	[DataContract(Name = "cfautomakelogocountapi")]
	public class cfAutoMakeLogoCount_json
	{
		[DataMember(Name="makeDesc")]
		public string makeDesc { get; set; }
		[DataMember(Name="makeLogo")]
		public string makeLogo { get; set; }
		[DataMember(Name="cnt")]
		public int cnt { get; set; }
	}
	
	/// <summary>
	/// One make or year option, kept as a string for both spinner types.
	/// </summary>
	public class cfAutoSearchSpinner
	{
		public string spinnerItem { get; set; }
	}
	
	/// <summary>
	/// Response row of "cfautosearchspinnerapi", used by both the make and the year requests.
	/// </summary>
	[DataContract(Name = "cfautosearchspinnerapi")]
	public class cfAutoSearchSpinner_json
	{
		[DataMember(Name="spinnerItem")]
		public string spinnerItem { get; set; }
	}
}
