/*
 * Activity that lists the sub-sections of the section named in the "sectionType" extra and shows
 * an ad banner above them. OnCreate shows a progress dialog and checks the connectivity flag, then
 * calls getList. getList posts the section to the "commonhomeapi" API through
 * splashActivity.MobileService, turns each result into an ElectcontentList row, binds the adapter
 * and sizes and loads the banner WebView. getList hides the dialog on each of its exit paths.
 * Tapping a row opens ConstructionMaintenanceList for that sub-section. Back opens commonHome with
 * "Home and Garden", and each lifecycle method forwards to resumeService.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Webkit;
using Android.Graphics;
using Android.Util;

using Android.Graphics.Drawables;

using Android.Graphics.Drawables.Shapes;

using Microsoft.WindowsAzure;
using Microsoft.WindowsAzure.MobileServices;

using UrlImageViewHelper;
using Java.Util;
using System.Linq.Expressions;
using System.Net.Http;
 

namespace mitaVo
{
	[Activity(Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class centralHeadingsubdivision : Activity
	{
		string sectionType;
		/// <summary>
		/// Assigned in getList and read by listView_ItemClick; the click handler is attached only
		/// after this adapter exists.
		/// </summary>
		ElectronicDefault listAdapter;
		public List<ElectcontentList> _contentName;
		public List<T_MAS_SUB_SECTION> _azureList;
		ProgressDialog _progDialog;
		WebView webviewImage;
		/// <summary>
		/// Taken from the first API result's topbannerid, so every row of one section shares the
		/// banner of the first row.
		/// </summary>
		string bannerID;

		protected override void OnResume()
		{
			base.OnResume();
			resumeService _rs = new resumeService(this);
			_rs.onResume();
		}

		protected override void OnPause()
		{
			base.OnPause();
			resumeService _rs = new resumeService(this);
			_rs.onPause();
		}
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			CurrentPlatform.Init();
			SetContentView(Resource.Layout.electronicDefault);

			//Start progress dialog and call start async method
            _progDialog = global::Android.App.ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			resumeService _rs = new resumeService(this);
			_rs.onCreate();
			sectionType=Intent.GetStringExtra("sectionType");
			Title = "Central Heating System";
			actionBarHandler _abh = new actionBarHandler(this);
			
			//set alert for not connected
			checkInternet _ci = new checkInternet ();
			// isInetPerfect returns the cached checkInternetSimple.bgNetStatus flag rather than
			// probing; when it is false the list is never requested and only the alert is shown.
			if (_ci.isInetPerfect (this, "connectivity")) {
				
				// getList is async void, so OnCreate returns before data arrives and the progress
				// dialog stays up until getList hides it.
				getList(sectionType);		
			} else {
				//progress dialog hide
				_progDialog.Hide ();
				_ci.showMsgInternet (this);
			}
		}
		
		//Retrive List
		private async void getList(string sectionType)
		{
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			// Single quotes are doubled before sending, so a section value such as Men's is posted
			// as Men''s.
			parameters.Add("section", sectionType.Replace("'", "''"));
			IEnumerable<T_MAS_SUB_SECTIONS> _azureList1;
			try
			{
				// If the call throws, the dialog is hidden and the method returns before any
				// adapter is bound, leaving the list empty.
				_azureList1 = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_SUB_SECTIONS>>("commonhomeapi", HttpMethod.Post, parameters);
			}
			catch (Exception)
			{
				_progDialog.Hide();
				return;
			}
			_contentName = new List<ElectcontentList>();
			// Results are walked by index; an exception while copying any item stops the loop and
			// keeps the rows built so far.
			for (int i = 0; i < _azureList1.Count(); i++)
			{
				try
				{
					ElectcontentList _cList = new ElectcontentList();

					//retrive the content data
					_cList.contentName = _azureList1.ElementAt(i).subsectiontype;
					// The priority number is stored as text in contentID.
					_cList.contentID = _azureList1.ElementAt(i).mob_priorityno.ToString();

					_cList.subsecType = _azureList1.ElementAt(i).subseckeyword;

					//url + image file
					_cList.restIcon = splashActivity.fileServerURL + _azureList1.ElementAt(i).mobrestimageurl;
					_cList.restComment = "lanmenix";
					_cList.isurl = _azureList1.ElementAt(i).isurl;
					_cList.url = _azureList1.ElementAt(i).url;

					_contentName.Add(_cList);
				}
				catch
				{

					break;
				}
			}

			listAdapter = new ElectronicDefault(this, _contentName);
			ListView _resfList = FindViewById<ListView>(Resource.Id.listv_electcontent);
			_resfList.Adapter = listAdapter;
			_resfList.ItemClick += listView_ItemClick;

			// The adapter is bound before this check, so an empty result still leaves an empty
			// list, but with no first row there is no banner id to load.
			if (!_azureList1.Any())
			{
				_progDialog.Hide();
				return;
			}
			bannerID = _azureList1.ElementAt(0).topbannerid;
			bool isDevice = false;

			//WebView
			webviewImage = FindViewById<WebView>(Resource.Id.wvadView);

			Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;

			//dimension setting
			var densityDPI = Resources.DisplayMetrics.Density;
			// Converts 90 density-independent units to pixels with rounding, for example density
			// 2.0 gives 180.5, stored as 180.
			webviewImage.LayoutParameters.Height = (int)(90f * densityDPI + 0.5f);

			// Low density with a large pixel size counts as a tablet, for example 800 by 1280 at
			// density 1.0, and then the banner height is fixed at 160 pixels.
			if (densityDPI < 1.5 && width >= 700 && height >= 950)
			{
				isDevice = true;

				webviewImage.LayoutParameters.Height = 160;
			}

			//function handlers
			adBannerHandler abh = new adBannerHandler();

			abh.getAdbannerlink(bannerID);
			var dLink = adBannerHandler.bannerLinkURL;

			// The tablet flag picks which banner layout adBannerHandler loads into the WebView.
			if (isDevice)
			{
				abh.showTabAdBanner(this, webviewImage, bannerID);
			}
			else
			{
				abh.showAdBanner(this, webviewImage, bannerID);
			}
			
			_progDialog.Hide();
		}


		void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			ElectcontentList _rList = listAdapter.GetItemAtPosition(e.Position);

			//listclass passing values
			Intent nextActivity = new Intent();

			// The target activity's static list is cleared, when it exists, so it does not begin
			// with entries left from an earlier launch.
			if (ConstructionMaintenanceList._azureList!=null)
            {
				ConstructionMaintenanceList._azureList.Clear();
			}

			nextActivity.SetClass(this, typeof(ConstructionMaintenanceList));
			nextActivity.AddFlags(ActivityFlags.NewTask);
			// passcontentType carries the sub-section keyword and Heading its display name; isfrom
			// is fixed and both search extras are empty.
			nextActivity.PutExtra("passcontentType",_rList.subsecType);
			nextActivity.PutExtra("Heading", _rList.contentName);

			nextActivity.PutExtra("isfrom", "Central Heating");

			nextActivity.PutExtra("searchArea","");
			nextActivity.PutExtra("searchAlpha", "");

			

			StartActivity(nextActivity);
		}


		//back pressed
		public override void OnBackPressed()
		{
			// After the base call finishes this activity, commonHome is started explicitly with
			// the "Home and Garden" section.
			base.OnBackPressed();
			resumeService _rs = new resumeService(this);
			_rs.onBack();

			Intent i = new Intent();
			i.PutExtra("sectionType", "Home and Garden");

			i.SetClass(this, typeof(commonHome));

			StartActivity(i);
		}

		protected override void OnStop()
		{
			base.OnStop();
			resumeService _rs = new resumeService(this);
			_rs.onStop();
		}

	}
}
