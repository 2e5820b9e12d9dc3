/*
 * Lists the subsections of one home-screen section, named by the sectionType extra, using the rows
 * returned by the commonhomeapi call. OnCreate checks connectivity and calls getList. getList maps
 * each returned row to an ElectcontentList item for the ElectronicDefault adapter, then shows the
 * top banner named by the first row. Tapping a row sets up spaFitList through its static fields
 * and extras and opens it; back returns to commonHome on the Spa and Fitness section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Graphics;
using System.Data.SqlClient;
using Android.Webkit;
using Android.Text;
using Android.Support.V4.App;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using Java.Lang;
using System.Collections;
using UrlImageViewHelper;

namespace mitaVo
{
	[Activity (Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
	public class spasubdivision : Activity
	{
		
		private string sectionType;
		
		private ElectronicDefault listAdapter;
		public  List<ElectcontentList> _contentName;
		public List<T_MAS_SUB_SECTION> _azureList;
		private ProgressDialog _progDialog;
		private WebView webviewImage;
		/// <summary>
		/// The banner ID is taken from the first returned row; it stays empty when nothing is
		/// returned.
		/// </summary>
		private string bannerID = "";

		protected override  void OnResume ()
		{
			base.OnResume ();
			resumeService _resume = new resumeService (this);
			_resume.onResume ();
		}
		
		protected override void OnPause ()
		{
			base.OnPause ();
			resumeService _resume = new resumeService (this);
			_resume.onPause ();
		}
		protected override void  OnStop ()
		{
			base.OnStop ();
			resumeService _resume = new resumeService (this);
			_resume.onStop ();
		}
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			//init azure
			CurrentPlatform.Init ();
			SetContentView (Resource.Layout.sportslist);
			//spinner
			_progDialog = ProgressDialog.Show (this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

			resumeService _resume = new resumeService (this);
			_resume.onCreate ();
			sectionType = Intent.GetStringExtra ("sectionType");
			Title = sectionType;
			actionBarHandler _action = new actionBarHandler (this);
			checkInternet cInternet = new checkInternet ();
			if (cInternet.isInetPerfect (this, "connectivity")) {
				getList (sectionType);
			} else {
				_progDialog.Hide ();
				cInternet.showMsgInternet (this);
			}
		}
		private async void  getList (string sectionType)
		{
			// Quotes are doubled here as in the other list requests, so a section named Kid's Play
			// is sent as Kid''s Play.
			var parameters = new Dictionary<string, string> { {"section", sectionType.Replace ("'", "''") } };
			IEnumerable<T_MAS_SUB_SECTIONS> result;
			try {
				result = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_SUB_SECTIONS>> ("commonhomeapi", HttpMethod.Post, parameters);
			} catch (Exception ex) {
				Console.WriteLine (ex.ToString ());
				_progDialog.Hide ();
				return;
			}
			_contentName = new List<ElectcontentList> ();
			ElectcontentList list;
			// Each row is mapped on its own; the first row that throws ends the loop, and the rows
			// mapped before it are kept.
			for (int i = 0; i < result.Count (); i++) {
				try {
					list = new ElectcontentList ();
					list.contentName = result.ElementAt (i).subsectiontype;
					// The row's mob_priorityno is also used as its contentID string.
					list.contentID = result.ElementAt (i).mob_priorityno.ToString ();
					list.subsecType = result.ElementAt (i).subseckeyword;
					list.restIcon = splashActivity.fileServerURL + result.ElementAt (i).mobrestimageurl;
					list.restComment = "lanmenix";

					list.isurl = result.ElementAt (i).isurl;
					list.url = result.ElementAt (i).url;

					_contentName.Add (list);
				} catch {
					break;
				}
			}
			listAdapter = new ElectronicDefault (this, _contentName);
			ListView listView = FindViewById<ListView> (Resource.Id.electronics_list);
			listView.Adapter = listAdapter;
			// The handler is attached only once, because getList is called only from OnCreate in
			// this class.
			listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs> (listView_ItemClick);

			// With no rows there is no banner ID to read, so the spinner is dismissed and the
			// banner is skipped.
			if (!result.Any ()) {
				_progDialog.Hide ();
				return;
			}
			bannerID = result.ElementAt (0).topbannerid;
			bool isTablet = false;
			webviewImage = FindViewById<WebView> (Resource.Id.adsbanner);
			DisplayMetrics metrics = Resources.DisplayMetrics;
			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;
			float density = Resources.DisplayMetrics.Density;
			// Uses the same tablet rule and banner sizing as the sports list: 90 dp, or 160 px on
			// low-density screens of at least 700x950.
			webviewImage.LayoutParameters.Height = (int)(90.0 * density + 0.5);
			if (density < 1.5 && width >= 700 && height >= 950)  {
				isTablet = true; 
				webviewImage.LayoutParameters.Height = 160;
			}

			adBannerHandler adbanner = new adBannerHandler ();
			adbanner.getAdbannerlink (bannerID);
			var linkURL = adBannerHandler.bannerLinkURL;
			if (isTablet) {
				adbanner.showTabAdBanner (this, webviewImage, bannerID);
			} else {
				adbanner.showAdBanner (this, webviewImage, bannerID);
			}
			_progDialog.Hide ();
		}

		void listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			var content = listAdapter.GetItemAtPosition (e.Position);
			var intent = new Intent ();
			// Empties spaFitList's static list, if it has one, before opening that screen for this
			// subsection.
			if (spaFitList._azureList != null) {
				spaFitList._azureList.Clear ();
			}
			intent.SetClass (this, typeof(spaFitList));
			intent.AddFlags (ActivityFlags.NewTask);
			intent.PutExtra ("searchArea", "");
			intent.PutExtra ("searchAlpha", "");
			intent.PutExtra ("Type", content.subsecType);
			intent.PutExtra ("Heading", content.contentName);
			// The type and heading are set both as extras and as spaFitList static fields; empty
			// area and alpha mean no filter.
			spaFitList.hoteltype = content.subsecType;
			spaFitList.Heading = content.contentName;
			spaFitList.area = "";
			spaFitList.alpha = "";
			StartActivity (intent);
		}
		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			resumeService _resume = new resumeService (this);
			_resume.onBack ();
			Intent intent = new Intent ();
			intent.PutExtra ("sectionType", "Spa and Fitness");
			intent.SetClass (this, typeof(commonHome));
			// ClearTop together with NewTask returns to commonHome on the Spa and Fitness section.
			intent.AddFlags (ActivityFlags.ClearTop);
			intent.AddFlags (ActivityFlags.NewTask);
			StartActivity (intent);
		}
	
	}
}
