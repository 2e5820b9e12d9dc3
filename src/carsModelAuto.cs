/*
 * Lists the car models of one type and opens CarModelDetails for the tapped row. OnCreate reads
 * "contenttype", shows a progress dialog and, when online, calls getList. getList posts the type
 * to the "autocarmodelapi" API, copies up to listCount.incCount results into t_trn_bcn_car_models
 * records and stores them in the static _azureList. displayList then turns those records into
 * contentList rows for customThirdAdapter, sizes and fills the banner, and hides the progress
 * dialog. The static fields stay set after the activity ends, and CarModelDetails reads _azureList
 * directly.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Mail;
using Microsoft.WindowsAzure.MobileServices;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.OS;
using Android.Text;
using Android.Graphics;
using Android.Provider;
using Android.Views.InputMethods;
using Android.Locations;

namespace mitaVo
{
	[Activity (Label = " ", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class CarModelList : Android.App.Activity
	{
		/// <summary>
		/// Static and never set in this class; OnCreate uses it as the title, and item clicks pass
		/// it on.
		/// </summary>
		public static string Heading;
		public static string contype;
		
		private ProgressDialog _progDialog;
		/// <summary>
		/// Shared with CarModelDetails, which looks records up in it by contentID and model.
		/// </summary>
		public static List<t_trn_bcn_car_models> _azureList;
		public List<t_trn_bcn_car_models> _GeneralList;
		public static int totalListCount;
		private customThirdAdapter listAdapter;

		public List<contentList> _contentName;
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			CurrentPlatform.Init ();
			
			SetContentView (Resource.Layout.carModelList);
			
			Title = Heading;
			
			new actionBarHandler(this);
			
			// Shown before the connectivity check; the offline branch, a failed API call and
			// displayList each hide it.
			_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			
			resumeService clsResumeService = new resumeService(this);
			clsResumeService.onCreate();
			
			contype = Intent.GetStringExtra("contenttype");
			
			checkInternet clsChkInternet = new checkInternet();
			if(clsChkInternet.isInetPerfect (this,"connectivity") == true)
			{
				getList();
			}
			else
			{
				_progDialog.Hide();
				clsChkInternet.showMsgInternet(this);
			}
		}
		
		
		private async void getList()
		{

			var parameters = new Dictionary<string, string>();
			// Each single quote in the type is doubled before sending, so it's becomes it''s.
			parameters.Add("contype", contype.ToString().Replace("'","''"));
			
			IEnumerable<t_trn_bcn_car_models_json> temp;
			try
			{
				temp = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<t_trn_bcn_car_models_json>>("autocarmodelapi", System.Net.Http.HttpMethod.Post, parameters);
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());
				_progDialog.Hide();
				return;
			}
			
			// An empty result turns off scroll-triggered loading, and any result turns it back on.
			if(temp.Count() == 0)
			{
				listCount.enableAutoScrollLoad = false;
			}
			else
			{
				listCount.enableAutoScrollLoad = true;
			}
			
			_GeneralList = new List<t_trn_bcn_car_models>();
				
			// Copies at most incCount items. With incCount 20 and 7 results, ElementAt(7) throws
			// ArgumentOutOfRangeException and the catch breaks out after 7 copies.
			for(int i = 0; i < listCount.incCount; i++)
			{
				try
				{
					t_trn_bcn_car_models carmodelList = new t_trn_bcn_car_models();
					carmodelList.ID = temp.ElementAt(i).ID;
					carmodelList.contentID = temp.ElementAt(i).contentID;
					carmodelList.make = temp.ElementAt(i).make;
					carmodelList.model = temp.ElementAt(i).model;						
					carmodelList.contentImageURL = temp.ElementAt(i).contentImageURL;
					carmodelList.appcontentLogoImageURL = temp.ElementAt(i).appcontentLogoImageURL;
					carmodelList.Price = temp.ElementAt(i).Price;
					carmodelList.Warranty = temp.ElementAt(i).Warranty;
					carmodelList.Servicing = temp.ElementAt(i).Servicing;
					carmodelList.Insurance = temp.ElementAt(i).Insurance;
					carmodelList.Gifts = temp.ElementAt(i).Gifts;
					carmodelList.contentemail = temp.ElementAt(i).contentemail;
					carmodelList.EngineType = temp.ElementAt(i).EngineType;
					carmodelList.Transmission = temp.ElementAt(i).Transmission;
					carmodelList.Tyres = temp.ElementAt(i).Tyres;
								
					_GeneralList.Add(carmodelList);
				}
				catch(Exception ex)
				{
					Console.WriteLine(ex.ToString());
					break;
				}
				
			}
			
			
				
			// A startCount above 0 marks a later page, whose rows are appended; otherwise the list
			// is replaced.
			if(listCount.startCount > 0)
			{
				_azureList.AddRange(_GeneralList);
			}
			else
			{
				_azureList = _GeneralList;
			}
			
			
			_GeneralList = new List<t_trn_bcn_car_models>();
			
			displayList();
		}
		
		private void displayList()
		{
			
			if(contype != "")
			{
				// With a type set, the full accumulated _azureList is rendered, so each page
				// rebuilds the adapter with all earlier rows.
				_GeneralList = _azureList;
			}
			_contentName = new List<contentList>();
			
			foreach(var item in _GeneralList)
			{
				contentList _classContentList = new contentList();
				_classContentList.contentName = item.model;
				_classContentList.contentID = Convert.ToString(item.contentID);
				_classContentList.cuisineName = "";
				// Logo paths are relative, so the file server URL is prepended; the getter
				// supplies a default icon when the record has none.
				_classContentList.restIcon = splashActivity.fileServerURL + item.appcontentLogoImageURL;
				
				_contentName.Add(_classContentList);
			}
			
			
			listAdapter = new customThirdAdapter(this, _contentName);
			ListView listView = FindViewById<ListView>(Resource.Id.carslistView);
			
			listView.Adapter = listAdapter;
			listView.ItemClick += listView_ItemClick;
		
			
			string LocationbannerVCode = "EvrenoBANcarlist";
            //banner ad file
			bool isTab = false;
			WebView bannerAdView = FindViewById<WebView>(Resource.Id.bannerAdView);
			DisplayMetrics metrics = Resources.DisplayMetrics;
      		int widthInPx = metrics.WidthPixels;
      		int heightInPx = metrics.HeightPixels;
			float displayDensity = this.Resources.DisplayMetrics.Density;
			// 90 dp is converted to pixels and rounded: density 2.0 gives 90 * 2 + 0.5 = 180.5,
			// cast to 180 px.
			bannerAdView.LayoutParameters.Height = (int) (90 * displayDensity + 0.5f);
			// Uses the same tablet test as CarModelDetails; tablets get a fixed 160 px banner and
			// the tablet banner call.
			if((displayDensity < 1.5) && (widthInPx >= 700) && (heightInPx >= 950)) 
			{
				isTab = true;
				bannerAdView.LayoutParameters.Height = 160;
			}
			
			adBannerHandler clsAdHandler = new adBannerHandler();
			clsAdHandler.getAdbannerlink(LocationbannerVCode);
			var adAvail = adBannerHandler.bannerLinkURL;
			if(isTab == true)
			{
				clsAdHandler.showTabAdBanner(this,bannerAdView,LocationbannerVCode);
			}
			else
			{
				clsAdHandler.showAdBanner(this,bannerAdView,LocationbannerVCode);
			}
			
			
			_progDialog.Hide();
		}
		
		private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e) {
			
			// Loads the next page when the last visible row sits at endCount. With incCount 20 and
			// endCount 20, the window becomes 21 to 40.
			if (e.View.LastVisiblePosition+1 == listCount.endCount && listCount.enableAutoScrollLoad == true)
			{
				_progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
				listCount.startCount = listCount.endCount + 1;
				listCount.endCount = listCount.startCount + (listCount.incCount-1);
				
				getList();
			}
		}
		
		private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			var objContList = listAdapter.GetItemAtPosition(e.Position);
			var intent = new Intent();
		  	intent.SetClass(this, typeof(CarModelDetails));
		  	intent.AddFlags(ActivityFlags.NewTask);
			
			
			// The model name goes in as "contenttype"; CarModelDetails matches it against model
			// together with contentID.
			intent.PutExtra("contentID", objContList.contentID);
			intent.PutExtra("contenttype", objContList.contentName);
			intent.PutExtra("Heading", Heading);
		  	StartActivity(intent);
		}
		public override void OnBackPressed() 
		{
			base.OnBackPressed();
			
			resumeService clsResumeService = new resumeService(this);
			clsResumeService.onBack();
			
			// After the base handling, this returns to commonHome on the "Automotives" section as
			// a new task.
			var intent = new Intent();
			intent.SetClass(this, typeof(commonHome));
			intent.AddFlags(ActivityFlags.NewTask);
			intent.PutExtra("sectionType","Automotives");
		  	StartActivity(intent);
		}
		
		protected override void OnResume()
		{
			base.OnResume();
			
			resumeService clsResumeService = new resumeService(this);
			clsResumeService.onResume();
		}
		
		protected override void OnPause()
		{
			base.OnPause();
			
			resumeService clsResumeService = new resumeService(this);
			clsResumeService.onPause();
		}
		
		protected override void OnStop()
		{
			base.OnStop();
			
			resumeService clsResumeService = new resumeService(this);
			clsResumeService.onStop();
		}
	}
}
