/*
 * Builds a property search screen from a chain of server calls and opens the matching listing
 * screen when the user taps a bedroom tile or the view-all button. OnCreate reads the property
 * type and sale/rent flag from the Intent, shows a progress dialog and starts the chain when the
 * connectivity check passes: getSearchItems, getMinPrice, getMaxPrice, getBedrooms, getLocations,
 * then displaySearch. Each step awaits a POST to the mobile service, copies the reply into a list
 * field and only then calls the next step, so displaySearch runs only after all five lists are
 * filled. Any failed call hides the dialog, shows the internet message and ends the chain. Spinner
 * handlers record the chosen IDs in fields that the view-all button forwards. A second activity
 * only shows a "Coming Soon" text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace mitaVo
{
	[Activity (Label = "Property Search", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class classifiedsPropertySearch : Activity
	{
		/// <summary>
		/// Kept as a field so gvSearchBedrooms_ItemClick can map a tapped position back to its item
		/// and read its contentID.
		/// </summary>
		customCfPropGridSearch listAdapterBedroomGrid;
		/// <summary>
		/// Each spinner keeps its own adapter so its ItemSelected handler can turn the selected
		/// position into an item.
		/// </summary>
		customClassifiedsAccomSpinner listAdapterMinPriceSpinner;
		customClassifiedsAccomSpinner listAdapterMaxPriceSpinner;
		customClassifiedsAccomSpinner listAdapterLocationSpinner;
		customClassifiedsAccomSpinner listAdapterBedroomSpinner;

		/// <summary>
		/// Both values come from Intent extras in OnCreate, are sent with every request and are
		/// forwarded unchanged to classifiedsPropertyList; displaySearch compares isSale with the
		/// text "False".
		/// </summary>
		string searchType;
		string isSale;
		/// <summary>
		/// Each holds the contentID of its spinner's current choice and stays null until that
		/// spinner's handler has run; the view-all button sends them as they are.
		/// </summary>
		string selMinPrice;
		string selMaxPrice;
		string selLocation;
		string selBedroom;
		Spinner ddlMinimumPrice;
		Spinner ddlMaximumPrice;
		Spinner ddlBedrooms;
		Spinner ddlLocation;

		/// <summary>
		/// Filled by getSearchItems and turned into the bedroom grid by displaySearch.
		/// </summary>
		List<cfPropSearchItems> searchItemsList; 
		/// <summary>
		/// Each of these four lists is filled by one step of the request chain and read only in
		/// displaySearch.
		/// </summary>
		List<cfPropSpinnerItems> minPriceList; 
		List<cfPropSpinnerItems> maxPriceList; 
		List<cfPropSpinnerItems> bedroomsList; 
		List<cfPropSpinnerItems> locationList; 
		/// <summary>
		/// Shown in OnCreate; it is hidden when the connectivity check fails, when any request
		/// fails, or at the end of displaySearch.
		/// </summary>
		ProgressDialog _progDialog;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView(Resource.Layout.PropertySearch);
			// Both extras must be present, since every request builder calls Replace on them.
			searchType 		= this.Intent.GetStringExtra("searchType");
			isSale 			= this.Intent.GetStringExtra("isSale");

			// The dialog is shown before the connectivity check, so both branches below have to
			// hide it.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			var resume = new resumeService(this);
			resume.onCreate();

			var checkInternet = new checkInternet();
			// When the check fails, no request is made and displaySearch never runs, so the
			// spinners and grid stay unfilled.
			if (checkInternet.isInetPerfect(this, "connectivity"))
			{
				getSearchItems();
			}
			else
			{
				_progDialog.Hide();
				checkInternet.showMsgInternet(this);
			}
		}

		/// <summary>
		/// Each lifecycle override calls the base method first and then the matching method on a
		/// new resumeService.
		/// </summary>
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			var resume = new resumeService(this);
			resume.onBack();
		}
		protected override void OnResume()
		{
			base.OnResume ();
			var resume = new resumeService(this);
			resume.onResume();
		}
		protected override void OnPause()
		{
			base.OnPause ();
			var resume = new resumeService(this);
			resume.onPause();
		}
		protected override void OnStop()
		{
			base.OnStop ();
			var resume = new resumeService(this);
			resume.onStop();
		}

		/// <summary>
		/// First link of the chain. Every single quote in the values is doubled before sending, so
		/// a'b goes out as a''b. Because the method is async void, callers cannot await it; work
		/// continues only through the call at its end.
		/// </summary>
		private async void getSearchItems(){
			var parameters = new Dictionary<string, string> {
				{ "searchType", searchType.Replace("'", "''")},
				{ "isSale", isSale.Replace("'", "''")},
			};

			IEnumerable<cfPropSearchItems_json> searchItems;
			// A thrown request stops the chain here, so no later list is built and the screen is
			// never filled.
			try {
				searchItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<cfPropSearchItems_json>>("cfpropertiessearchapi", System.Net.Http.HttpMethod.Post, parameters);
			} catch (Exception) {
				_progDialog.Hide();
				new checkInternet().showMsgInternet(this);
				return;
			}

			searchItemsList = new List<cfPropSearchItems>();
			// Count() and ElementAt(i) are called on the IEnumerable each time round. An exception
			// while copying an item ends the copy but keeps the items already added, and the chain
			// still goes on.
			for (int i = 0; i < searchItems.Count(); i++){
				try
				{
					var item = new cfPropSearchItems();
					item.bedDesc = searchItems.ElementAt(i).bedDesc;
					item.bedCount = searchItems.ElementAt(i).bedCount;
					item.bedNo = searchItems.ElementAt(i).bedNo;

					searchItemsList.Add(item);
				}
				catch
				{
					break;
				}
			}
			// Called after the list is complete, so the next request never overlaps this one.
			getMinPrice();
		}

		/// <summary>
		/// Same pattern as getSearchItems against the spinner API: searchType is fixed to "price",
		/// priceType is "min", and the property type moves to propType.
		/// </summary>
		private async void getMinPrice(){
			var parameters = new Dictionary<string, string> {
				{ "searchType", "price"},
				{ "isSale", isSale.Replace("'", "''")},
				{ "priceType", "min"},
				{ "propType", searchType.Replace("'", "''")},
			};

			IEnumerable<cfPropSpinnerItems_json> searchItems;
			try {
				searchItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<cfPropSpinnerItems_json>>("cfpropertiesspinnerapi", System.Net.Http.HttpMethod.Post, parameters);
			} catch (Exception) {
				_progDialog.Hide();
				new checkInternet().showMsgInternet(this);
				return;
			}

			minPriceList = new List<cfPropSpinnerItems>();
			for (int i = 0; i < searchItems.Count(); i++){
				try
				{
					var item = new cfPropSpinnerItems();
					item.listCode = searchItems.ElementAt(i).listCode;
					item.listDesc = searchItems.ElementAt(i).listDesc;

					minPriceList.Add(item);
				}
				catch
				{
					break;
				}
			}
			// Next link; each step starts only after the previous list is built.
			getMaxPrice();
		}

		/// <summary>
		/// Identical to getMinPrice except that priceType is "max", so the reply fills
		/// maxPriceList.
		/// </summary>
		private async void getMaxPrice(){
			var parameters = new Dictionary<string, string> {
				{ "searchType", "price"},
				{ "isSale", isSale.Replace("'", "''")},
				{ "priceType", "max"},
				{ "propType", searchType.Replace("'", "''")},
			};

			IEnumerable<cfPropSpinnerItems_json> searchItems;
			try {
				searchItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<cfPropSpinnerItems_json>>("cfpropertiesspinnerapi", System.Net.Http.HttpMethod.Post, parameters);
			} catch (Exception) {
				_progDialog.Hide();
				new checkInternet().showMsgInternet(this);
				return;
			}

			maxPriceList = new List<cfPropSpinnerItems>();
			for (int i = 0; i < searchItems.Count(); i++){
				try
				{
					var item = new cfPropSpinnerItems();
					item.listCode = searchItems.ElementAt(i).listCode;
					item.listDesc = searchItems.ElementAt(i).listDesc;

					maxPriceList.Add(item);
				}
				catch
				{
					break;
				}
			}
			getBedrooms();
		}

		/// <summary>
		/// Asks the spinner API for bedroom choices; priceType is sent as an empty string, not left
		/// out.
		/// </summary>
		private async void getBedrooms(){
			var parameters = new Dictionary<string, string> {
				{ "searchType", "bedroom"},
				{ "isSale", isSale.Replace("'", "''")},
				{ "priceType", ""},
				{ "propType", searchType.Replace("'", "''")},
			};

			IEnumerable<cfPropSpinnerItems_json> searchItems;
			try {
				searchItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<cfPropSpinnerItems_json>>("cfpropertiesspinnerapi", System.Net.Http.HttpMethod.Post, parameters);
			} catch (Exception) {
				_progDialog.Hide();
				new checkInternet().showMsgInternet(this);
				return;
			}

			bedroomsList = new List<cfPropSpinnerItems>();
			for (int i = 0; i < searchItems.Count(); i++){
				try
				{
					var item = new cfPropSpinnerItems();
					item.listCode = searchItems.ElementAt(i).listCode;
					item.listDesc = searchItems.ElementAt(i).listDesc;

					bedroomsList.Add(item);
				}
				catch
				{
					break;
				}
			}
			getLocations();
		}

		/// <summary>
		/// Last request of the chain; its success is the only path that leads to displaySearch.
		/// </summary>
		private async void getLocations(){
			var parameters = new Dictionary<string, string> {
				{ "searchType", "location"},
				{ "isSale", isSale.Replace("'", "''")},
				{ "priceType", ""},
				{ "propType", searchType.Replace("'", "''")},
			};

			IEnumerable<cfPropSpinnerItems_json> searchItems;
			try {
				searchItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<cfPropSpinnerItems_json>>("cfpropertiesspinnerapi", System.Net.Http.HttpMethod.Post, parameters);
			} catch (Exception) {
				_progDialog.Hide();
				new checkInternet().showMsgInternet(this);
				return;
			}

			locationList = new List<cfPropSpinnerItems>();
			for (int i = 0; i < searchItems.Count(); i++){
				try
				{
					var item = new cfPropSpinnerItems();
					item.listCode = searchItems.ElementAt(i).listCode;
					item.listDesc = searchItems.ElementAt(i).listDesc;

					locationList.Add(item);
				}
				catch
				{
					break;
				}
			}
			displaySearch();
		}

		/// <summary>
		/// Runs once, after all five lists are filled. It sets the title, binds the grid and the
		/// four spinners, wires the buttons, removes the bedroom and max-price rows for land, and
		/// finally hides the progress dialog.
		/// </summary>
		private void displaySearch(){
			LinearLayout allContent1 	= FindViewById<LinearLayout>(Resource.Id.allContent1);
			LinearLayout minPriceLayout = FindViewById<LinearLayout>(Resource.Id.minPriceLayout);
			LinearLayout maxPriceLayout = FindViewById<LinearLayout>(Resource.Id.maxPriceLayout);
			LinearLayout bedLayout 		= FindViewById<LinearLayout>(Resource.Id.bedLayout);
			LinearLayout locationLayout = FindViewById<LinearLayout>(Resource.Id.locationLayout);
			GridView gvSearchBedrooms	= FindViewById<GridView>(Resource.Id.gvSearchBedrooms);

			DisplayMetrics metrics 		= Resources.DisplayMetrics;
			int widthInPx 				= metrics.WidthPixels;
			int heightInPx 				= metrics.HeightPixels;

			var tableProp  				= (TableLayout) FindViewById(Resource.Id.tableAccommodation);
			var trPropBedCueRow 		= (TableRow) FindViewById(Resource.Id.trBedSpinnerAccCUE);
			var trPropBedValRow 		= (TableRow) FindViewById(Resource.Id.trBedSpinnerAccVAL);

			float _scale 				= this.Resources.DisplayMetrics.Density;
			// Converts 260 dp to pixels, and the added 0.5 rounds to the nearest pixel: at density
			// 1.5, 260 × 1.5 = 390, plus 0.5 gives 390.5, which truncates to 390.
			var rowGridHeight			= (int)(260 * _scale + 0.5f);

			// The title comes from the exact searchType text. Any isSale other than "False" counts
			// as a sale. For "Bachelor/Family Sharing" with a sale flag, no branch sets Title, so
			// it keeps its current value.
			if (searchType == "Apartments/Flats"){
				if (isSale == "False"){
					Title = "Apartments/Flats For Rent";
				}else{
					Title = "Apartments/Flats For Sale";
				}
			}else if (searchType == "Villas"){
				if (isSale == "False"){
					Title = "Villas For Rent";
				}else{
					Title = "Villas For Sale";
				}
			}else if (searchType == "Town House"){
				if (isSale == "False"){
					Title = "Town House For Rent";
				}else{
					Title = "Town House For Sale";
				}
			}else if (searchType == "Land"){
				if (isSale == "False"){
					Title = "Land For Rent";
				}else{
					Title = "Land For Sale";
				}
			}else if (searchType == "Bachelor/Family Sharing"){
				if (isSale == "False"){
					Title = "Accomodation For Rent";
				}
			}else{
				Title = "Search Property";
			}

			var actionBar 				= new actionBarHandler(this);

			// One grid tile per search item: bedDesc is the label and bedNo is the ID that a tap
			// sends on.
			var bedroomList = new List<bedroomsList>();
			foreach (cfPropSearchItems bed in searchItemsList){
				var bed_lv = new bedroomsList();
				bed_lv.contentName = bed.bedDesc;
				bed_lv.contentID = bed.bedNo;

				bedroomList.Add(bed_lv);
			}
			listAdapterBedroomGrid 		= new customCfPropGridSearch(this, bedroomList);
			// The grid is given a fixed pixel height from rowGridHeight instead of one measured
			// from its content.
			gvSearchBedrooms.LayoutParameters.Height = rowGridHeight;
			gvSearchBedrooms.Adapter 	= listAdapterBedroomGrid;
			gvSearchBedrooms.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(gvSearchBedrooms_ItemClick);

			ddlMinimumPrice = FindViewById<Spinner>(Resource.Id.ddlAccomMinPrice);
			ddlMaximumPrice = FindViewById<Spinner>(Resource.Id.ddlAccomMaxPrice);
			ddlBedrooms = FindViewById<Spinner>(Resource.Id.ddlAccomNoBedrooms);
			ddlLocation = FindViewById<Spinner>(Resource.Id.ddlAccomLocation);

			var spinnerItems = new List<spinnerAccomList>();
			foreach (cfPropSpinnerItems min in minPriceList){
				var min_lv = new spinnerAccomList();
				min_lv.contentName = min.listDesc;
				// Spinner entries are marked isAccom and carry listCode as their ID; the same
				// shape is used for max price, bedrooms and locations.
				min_lv.contentID = System.Convert.ToString(min.listCode);
				min_lv.isAccom = true;

				spinnerItems.Add(min_lv);
			}
			listAdapterMinPriceSpinner = new customClassifiedsAccomSpinner(this, spinnerItems);
			ddlMinimumPrice.Adapter = listAdapterMinPriceSpinner;
			ddlMinimumPrice.Prompt = "Minimum Price";
			ddlMinimumPrice.ItemSelected += new EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs>(ddlMinPrice_ItemClick);

			spinnerItems = new List<spinnerAccomList>();
			foreach (cfPropSpinnerItems max in maxPriceList){
				var max_lv = new spinnerAccomList();
				max_lv.contentName = max.listDesc;
				max_lv.contentID = System.Convert.ToString(max.listCode);
				max_lv.isAccom = true;

				spinnerItems.Add(max_lv);
			}
			listAdapterMaxPriceSpinner = new customClassifiedsAccomSpinner(this, spinnerItems);
			ddlMaximumPrice.Adapter = listAdapterMaxPriceSpinner;
			ddlMaximumPrice.Prompt = "Maximum Price";
			ddlMaximumPrice.ItemSelected += new EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs>(ddlMaxPrice_ItemClick);

			spinnerItems = new List<spinnerAccomList>();
			foreach (cfPropSpinnerItems bed in bedroomsList){
				var bed_lv = new spinnerAccomList();
				bed_lv.contentName = bed.listDesc;
				bed_lv.contentID = bed.listCode;
				bed_lv.isAccom = true;

				spinnerItems.Add(bed_lv);
			}
			listAdapterBedroomSpinner = new customClassifiedsAccomSpinner(this, spinnerItems);
			ddlBedrooms.Adapter = listAdapterBedroomSpinner;
			ddlBedrooms.Prompt = "No. of Bedrooms";
			ddlBedrooms.ItemSelected += new EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs>(ddlBedroom_ItemClick);

			// Only the location spinner gets a leading "No Preference" entry, whose ID is an empty
			// string, so choosing it sets selLocation to "" rather than null. isAccom is not set
			// on this entry.
			spinnerItems = new List<spinnerAccomList>();
			var loc_lv = new spinnerAccomList();
			loc_lv.contentName = "No Preference";
			loc_lv.contentID = "";
			spinnerItems.Add(loc_lv);

			foreach (cfPropSpinnerItems loc in locationList){

				loc_lv = new spinnerAccomList();
				loc_lv.contentName = loc.listDesc;
				loc_lv.contentID = loc.listCode;
				loc_lv.isAccom = true;

				spinnerItems.Add(loc_lv);
			}
			listAdapterLocationSpinner = new customClassifiedsAccomSpinner(this, spinnerItems);
			ddlLocation.Adapter = listAdapterLocationSpinner;
			ddlLocation.Prompt = "Location/Area";
			ddlLocation.ItemSelected += new EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs>(ddlLocation_ItemClick);

			var bgColor				= new gradientBG();
			var trPropMinSpinnerCue	= (TableRow) FindViewById(Resource.Id.trMinSpinnerAccCUE);
			var trPropMaxSpinnerCue	= (TableRow) FindViewById(Resource.Id.trMaxSpinnerAccCUE);
			var trPropBedSpinnerCue	= (TableRow) FindViewById(Resource.Id.trBedSpinnerAccCUE);
			var trPropLocSpinnerCue	= (TableRow) FindViewById(Resource.Id.trLocSpinnerAccCUE);
			var trPropMinSpinnerVal	= (TableRow) FindViewById(Resource.Id.trMinSpinnerAccVAL);
			var trPropMaxSpinnerVal	= (TableRow) FindViewById(Resource.Id.trMaxSpinnerAccVAL);
			var trPropBedSpinnerVal	= (TableRow) FindViewById(Resource.Id.trBedSpinnerAccVAL);
			var trPropLocSpinnerVal	= (TableRow) FindViewById(Resource.Id.trLocSpinnerAccVAL);

			// The grid and two layouts get white rounded backgrounds from gradientBG, and one
			// drawable loaded from resources is shared by all four spinners.
			gvSearchBedrooms.SetBackgroundDrawable(bgColor.getGradienBGCurved("#ffffff", "#ffffff", bgColor.ToPBottom, 10));
			minPriceLayout.SetBackgroundDrawable(bgColor.getGradienBGCurved("#ffffff", "#ffffff", bgColor.ToPBottom, 10));
			locationLayout.SetBackgroundDrawable(bgColor.getGradienBGCurved("#FFFFFF", "#FFFFFF", bgColor.ToPBottom, 10));
			var backSpinner					= Resources.GetDrawable(Resource.Drawable.Spinner);
			ddlMinimumPrice.SetBackgroundDrawable(backSpinner);
			ddlMaximumPrice.SetBackgroundDrawable(backSpinner);
			ddlBedrooms.SetBackgroundDrawable(backSpinner);
			ddlLocation.SetBackgroundDrawable(backSpinner);

			var buttonBack					= Resources.GetDrawable(Resource.Drawable.Spinner);
			var btnClassifiedsPost			= FindViewById<Button>(Resource.Id.btnClassifiedsPost);
			btnClassifiedsPost.SetBackgroundDrawable(buttonBack);
			var btnViewAllPropSearch		= FindViewById<Button>(Resource.Id.btnViewAllPropSearch);
			btnViewAllPropSearch.SetBackgroundDrawable(buttonBack);

			// Resets the shared listCount counters, then opens the list screen with listBy
			// "customSearch" and the four current selections.
			btnViewAllPropSearch.Click 	+= (s,o) => 
			{
				listCount.startCount = 0;
				listCount.endCount = 0;

				Intent i = new Intent();
				i.SetClass(this, typeof(classifiedsPropertyList));
				// NewTask is added to the Intent before StartActivity.
				i.AddFlags(ActivityFlags.NewTask);
				i.PutExtra("searchType", searchType);
				i.PutExtra("isSale", isSale);
				i.PutExtra("listBy", "customSearch");
				i.PutExtra("minPrice", selMinPrice);
				i.PutExtra("maxPrice", selMaxPrice);
				i.PutExtra("bedroom", selBedroom);
				i.PutExtra("location", selLocation);

				StartActivity(i);
			};

			// Posting is not done in the app: the button only shows a dialog pointing to
			// splashActivity.appWebsite.
			btnClassifiedsPost.Click 	+= (s,o) => 
			{
				AlertDialog.Builder builder = new AlertDialog.Builder(this);

				builder.SetMessage("Visit " + splashActivity.appWebsite + " to post your classifieds.");
				builder.SetPositiveButton("OK", (sender, e) => { return; });
				builder.Show();
			};

			// For land, the bedroom table rows and the max-price and bedroom layouts are removed
			// only after their spinners were wired, so the fields still refer to the detached
			// views.
			if (searchType == "Land"){
				tableProp.RemoveView(trPropBedCueRow);
				tableProp.RemoveView(trPropBedValRow);
				allContent1.RemoveView(maxPriceLayout);
				allContent1.RemoveView(bedLayout);
			}

			// The dialog is hidden only here once the chain succeeds.
			_progDialog.Hide();
		}

		/// <summary>
		/// A tile tap also resets listCount, but it sends only the tile's bedroom ID with listBy
		/// "bedroom"; the spinner choices are not forwarded.
		/// </summary>
		private void gvSearchBedrooms_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e) {
			listCount.startCount = 0;
			listCount.endCount = 0;

			var itemDetails = listAdapterBedroomGrid.GetItemAtPosition(e.Position);

			Intent i = new Intent();
			i.SetClass(this, typeof(classifiedsPropertyList));
			i.AddFlags(ActivityFlags.NewTask);
			i.PutExtra("searchType", searchType);
			i.PutExtra("isSale", isSale);
			i.PutExtra("listBy", "bedroom");
			i.PutExtra("bedroom", itemDetails.contentID);

			StartActivity(i);
		}

		/// <summary>
		/// Stores the chosen minimum price ID. Each spinner handler changes only its own field, and
		/// nothing here compares minimum with maximum.
		/// </summary>
		private void ddlMinPrice_ItemClick(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e) {
			var itemDetails = listAdapterMinPriceSpinner.GetItemAtPosition(e.Position);
			selMinPrice = itemDetails.contentID;

		}

		private void ddlMaxPrice_ItemClick(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e) {
			var itemDetails = listAdapterMaxPriceSpinner.GetItemAtPosition(e.Position);
			selMaxPrice = itemDetails.contentID;
		}

		private void ddlBedroom_ItemClick(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e) {
			var itemDetails = listAdapterBedroomSpinner.GetItemAtPosition(e.Position);
			selBedroom = itemDetails.contentID;
		}

		private void ddlLocation_ItemClick(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e) {
			var itemDetails = listAdapterLocationSpinner.GetItemAtPosition(e.Position);
			selLocation = itemDetails.contentID;
		}
	}

	/// <summary>
	/// Plain copy of one search reply item, filled field by field in getSearchItems.
	/// </summary>
	public class cfPropSearchItems
	{
		public string bedDesc { get; set; }
		public string bedCount { get; set; }
		public string bedNo { get; set; }
	}

	/// <summary>
	/// JSON shape of one cfpropertiessearchapi reply item; each DataMember name matches a JSON key.
	/// </summary>
	[DataContract(Name = "cfpropertiessearchapi")]
	public class cfPropSearchItems_json
	{
		[DataMember(Name = "bedDesc")]
		public string bedDesc { get; set; }

		[DataMember(Name = "bedCount")]
		public string bedCount { get; set; }

		[DataMember(Name = "bedNo")]
		public string bedNo { get; set; }
	}

	/// <summary>
	/// Plain copy of one spinner reply item: listCode becomes the entry ID and listDesc its label.
	/// </summary>
	public class cfPropSpinnerItems
	{
		public string listCode { get; set; }
		public string listDesc { get; set; }
	}

	/// <summary>
	/// JSON shape shared by every cfpropertiesspinnerapi reply, whether it lists prices, bedrooms
	/// or locations.
	/// </summary>
	[DataContract(Name = "cfpropertiesspinnerapi")]
	public class cfPropSpinnerItems_json
	{
		[DataMember(Name = "listCode")]
		public string listCode { get; set; }

		[DataMember(Name = "listDesc")]
		public string listDesc { get; set; }
	}

	/// <summary>
	/// Uses the same resumeService forwarding in each lifecycle method and shows the chooseList
	/// layout with a fixed message.
	/// </summary>
	[Activity(Label = "Situation Vacant")]
	public class classifiedsSituationvacant : Activity
	{
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			var resume = new resumeService(this);
			resume.onBack();
		}
		protected override void OnResume()
		{
			base.OnResume ();
			var resume = new resumeService(this);
			resume.onResume();
		}
		protected override void OnPause()
		{
			base.OnPause ();
			var resume = new resumeService(this);
			resume.onPause();
		}
		protected override void OnStop()
		{
			base.OnStop ();
			var resume = new resumeService(this);
			resume.onStop();
		}
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			var resume = new resumeService(this);
			resume.onCreate();

			SetContentView(Resource.Layout.chooseList);

			TextView callusItemsCue 	= FindViewById<TextView>(Resource.Id.livingArea);
			// The leading newlines push "Coming Soon" down inside the livingArea text view.
			callusItemsCue.Text = "\n\n\n\n\n\n\n\n\n\n\n\n\n\n\nComing Soon";
		}
	}
}
