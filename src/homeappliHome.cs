/*
 * Home appliances section screen. After a connectivity check, getList posts the fixed section name
 * to commonhomeapi and builds one menu row per returned sub-section. The rows are bound to an
 * ElectronicDefault adapter, and the first row's top banner id selects the advert shown above the
 * list. Tapping a row resets the shared paging counters and opens either the business services
 * list for the Computer keyword or the appliance list for the row's keyword. The static isFrom
 * flag decides which home section the back button returns to.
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
using System.Runtime;

namespace mitaVo
{
	[Activity (ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Label = "Home Appliances & Entertainment")]
	public class homeappliHome : Activity
	{
		ElectronicDefault listAdapter;
		public List<ElectcontentList> _contentName;
		public List<T_MAS_SUB_SECTION> _azureList;
		ProgressDialog _progDialog;

		WebView webviewImage;
		string bannerID;

		/// <summary>
		/// Read only in OnBackPressed: "Shopping" returns to the Shopping section, and any other
		/// value, null included, returns to Home and Garden.
		/// </summary>
		public static string isFrom;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			Microsoft.WindowsAzure.MobileServices.CurrentPlatform.Init ();
			new actionBarHandler (this);
			SetContentView (Resource.Layout.commonhome);
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
			new resumeService(this).onCreate();

			checkInternet inet = new checkInternet ();
			if (inet.isInetPerfect (this, "connectivity") == true) 
			{
				getList ();
			} 
			else 
			{
				_progDialog.Hide ();
				inet.showMsgInternet (this);
			}



		}

		/// <summary>
		/// async void, so OnCreate returns before the rows arrive; a failed call only hides the
		/// dialog and leaves the list unbound.
		/// </summary>
		private async void getList()
		{

			var data = new Dictionary<string,string> 
			{
				{ "section", "Home Appliance"}

			};

			IEnumerable<T_MAS_SUB_SECTIONS> info;
			try
			{
				info = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_SUB_SECTIONS>>("commonhomeapi", System.Net.Http.HttpMethod.Post, data);
			}
			catch (Exception)
			{
				_progDialog.Hide ();
				return;
			}

			_contentName = new List<ElectcontentList> ();

			// A row that throws while being copied ends the loop, keeping the rows built so far.
			for (int i = 0; i < info.Count (); i++) 
			{

				try 
				{
					
					ElectcontentList item = new ElectcontentList ();
					item.contentName = info.ElementAt (i).subsectiontype;
					// The priority number is stored as the row's content id.
					item.contentID = info.ElementAt (i).mob_priorityno.ToString();			
					item.subsecType = info.ElementAt (i).subseckeyword;			
					item.restIcon = splashActivity.fileServerURL + info.ElementAt (i).mobrestimageurl;
					item.restComment ="lanmenix";
					item.isurl = info.ElementAt (i).isurl;
					item.url = info.ElementAt (i).url;	
                   
					_contentName.Add (item);
				}
				catch
				{
					break;
				}

			}

			// The adapter is bound before the empty check, so an empty response still shows an
			// empty list and then returns without a banner.
			listAdapter = new ElectronicDefault (this, _contentName);
			ListView listView = FindViewById<ListView> (Resource.Id.eshoppingItemList);
			listView.Adapter = listAdapter;
			listView.ItemClick += listView_ItemClick;

			if (!info.Any ())
			{
				_progDialog.Hide ();
				return;
			}

			// Only the first sub-section supplies the banner id.
			bannerID = info.ElementAt (0).topbannerid;


            bool isDevice = false;

            webviewImage = FindViewById<WebView>(Resource.Id.adbanner);

            DisplayMetrics metrics = Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float factor = Resources.DisplayMetrics.Density;
            // 90 dp converted to pixels with rounding; low-density screens of at least 700 by 950
            // pixels get a fixed 160 and the tablet banner instead.
            webviewImage.LayoutParameters.Height = (int)(90 * factor + 0.5f);

            if (factor < 1.5)
            {
                if (width >= 700 && height >= 950)
                {
                    isDevice = true;
                    webviewImage.LayoutParameters.Height = 160;
                }
            }

			adBannerHandler ad = new adBannerHandler();
			ad.getAdbannerlink(bannerID);
			string link = adBannerHandler.bannerLinkURL;
			
			if (isDevice == true)
			{
				ad.showTabAdBanner(this, webviewImage, bannerID);
			}
			else
			{
				ad.showAdBanner(this, webviewImage, bannerID);
			}
			
			_progDialog.Hide ();
			



		}



		void listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			ElectcontentList section = listAdapter.GetItemAtPosition (e.Position);
			Intent explicitInt = new Intent ();

			// Paging counters are reset so the next list starts from its first page.
			listCount.startCount = 0;
			listCount.endCount = 0;

			// The Computer keyword goes to the business services list with a fixed content type
			// and a static origin marker; any other keyword opens homeappliList with the keyword
			// as its content type. Both pass empty filters.
			if (section.subsecType == "Computer") 
			{

				explicitInt.SetClass (this, typeof(BusinessServicesList));
				explicitInt.AddFlags (ActivityFlags.NewTask);
				explicitInt.PutExtra ("passcontentType", "Computer-Supply");
				explicitInt.PutExtra ("Heading", section.contentName);

				BusinessServicesList.isfrom = "HomeAppli";

				explicitInt.PutExtra ("searchAlpha", "");
				explicitInt.PutExtra ("searchArea", "");

				this.StartActivity (explicitInt);

			}
			else
			{

				explicitInt.SetClass (this, typeof(homeappliList));
				explicitInt.AddFlags (ActivityFlags.NewTask);
				explicitInt.PutExtra ("passcontentType", section.subsecType);
				explicitInt.PutExtra ("Heading", section.contentName);

				explicitInt.PutExtra ("searchArea", "");
				explicitInt.PutExtra ("searchAlpha", "");

				this.StartActivity (explicitInt);

			}
		}

		/// <summary>
		/// Default back handling runs first, then the matching common home section is started
		/// explicitly.
		/// </summary>
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();

			new resumeService(this).onBack();

			if (isFrom == "Shopping") 
			{

				Intent explicitInt = new Intent();
				explicitInt.SetClass(this, typeof(commonHome));
				explicitInt.AddFlags(ActivityFlags.NewTask);
				explicitInt.PutExtra("sectionType", "Shopping");
				this.StartActivity(explicitInt);

			} 
			else 
			{

				Intent explicitInt = new Intent();
				explicitInt.SetClass(this, typeof(commonHome));
				explicitInt.AddFlags(ActivityFlags.NewTask);
				explicitInt.PutExtra("sectionType", "Home and Garden");
				this.StartActivity(explicitInt);

			}


		}

		/// <summary>
		/// Lifecycle steps are forwarded to a new resumeService for this activity.
		/// </summary>
		protected override void OnResume ()
		{
			base.OnResume ();
			new resumeService(this).onResume();
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			new resumeService(this).onPause();
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			new resumeService(this).onStop();
		}
	}
}
