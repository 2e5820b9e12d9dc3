/*
 * Shows the property classifieds home screen. OnCreate checks connectivity, sizes and loads an ad
 * banner, and fills a list with nine fixed categories. Four property types each have rent and sale
 * entries, and there is one rent-only sharing entry. Tapping an entry starts
 * classifiedsPropertySearch, passing the category's contentID as "searchType" and its tempVar1
 * flag as "isSale". Without connectivity only the checkInternet message is shown.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace mitaVo
{
	/// <summary>
	/// Fixed to portrait, like the listing view.
	/// </summary>
	[Activity(Label = "Properties", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
	public class classifiedsPropertiesHome : Activity
	{
		//list view
		private customClassifiedsAdapter listAdapter;
		/// <summary>
		/// Shown at the start of OnCreate and hidden on both branches once the list or the offline
		/// message is in place.
		/// </summary>
		ProgressDialog _progDialog;
		
		protected override void OnCreate(Bundle bundle)
		{			
			
            base.OnCreate(bundle);
            
            actionBarHandler abHandler = new actionBarHandler(this);
            SetContentView(Resource.Layout.classifiedsPropertiesHome);
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            
            new resumeService(this).onCreate();
            
            checkInternet cInt = new checkInternet();
            if (cInt.isInetPerfect(this, Context.ConnectivityService))
            {
            	//adBannerReferenceView
				var adFile = "BAN1";
				bool isTablet = false;
                WebView wvAdBanner = FindViewById<WebView>(Resource.Id.adBannerReferenceView);
                
				DisplayMetrics dMetrics = Resources.DisplayMetrics;
	            int widthInPx = dMetrics.WidthPixels;
	            int heightInPx = dMetrics.HeightPixels;
	            float displayDensity = Resources.DisplayMetrics.Density;
				
				// The banner defaults to 90 dp in pixels, for example 90 * 1.5 + 0.5 = 135 px at
				// density 1.5.
				wvAdBanner.LayoutParameters.Height = (int)(90 * displayDensity + 0.5f);
				
				// Same tablet test as the listing view. When it passes, the banner is set to a
				// fixed 160 px and the tablet ad variant is used.
				if (displayDensity < 1.5 && widthInPx >= 700 && heightInPx >= 950)
				{
					isTablet = true;
					wvAdBanner.LayoutParameters.Height = 160;
				}
				
                adBannerHandler adHandler = new adBannerHandler();        
                	// Looks up the banner link first. The code then reads the result from the
                	// static bannerLinkURL before showing the banner.
                	adHandler.getAdbannerlink(adFile);
                
                var adLink = adBannerHandler.bannerLinkURL;
                
                if(isTablet) { adHandler.showTabAdBanner(this, wvAdBanner, adFile);}
                else {adHandler.showAdBanner(this, wvAdBanner, adFile);}
                
				List <classifiedsList> _propertyList = new List <classifiedsList>();
				classifiedsList _propertyItem = new classifiedsList ();
				
				_propertyItem.contentIcon = splashActivity.fileServerURL + "/images/android/cf-accom-flats.png";
				_propertyItem.contentName = "Apartments/Flats";
				_propertyItem.contentID = "Apartments/Flats";
				// tempVar1 carries the sale flag as the string "True" or "False". It is forwarded
				// unchanged as the "isSale" extra.
				_propertyItem.tempVar1 = "False";
				_propertyItem.subContentName = "For Rent";
				_propertyList.Add(_propertyItem);
				
				_propertyItem = new classifiedsList ();
				_propertyItem.contentIcon = splashActivity.fileServerURL + "/images/android/cf-accom-flats.png";
				_propertyItem.contentName = "Apartments/Flats";
				_propertyItem.contentID = "Apartments/Flats";
				_propertyItem.tempVar1 = "True";
				_propertyItem.subContentName = "For Sale";
				_propertyList.Add(_propertyItem);

				_propertyItem = new classifiedsList ();
				_propertyItem.contentIcon = splashActivity.fileServerURL + "/images/android/cf-accom-villas.png";
				_propertyItem.contentName = "Villas";
				_propertyItem.contentID = "Villas";
				_propertyItem.tempVar1 = "False";
				_propertyItem.subContentName = "For Rent";
				_propertyList.Add(_propertyItem);

				_propertyItem = new classifiedsList ();
				_propertyItem.contentIcon = splashActivity.fileServerURL + "/images/android/cf-accom-villas.png";
				_propertyItem.contentName = "Villas";
				_propertyItem.contentID = "Villas";
				_propertyItem.tempVar1 = "True";
				_propertyItem.subContentName = "For Sale";
				_propertyList.Add(_propertyItem);
				
				_propertyItem = new classifiedsList ();
				_propertyItem.contentIcon = splashActivity.fileServerURL + "/images/android/cf-accom-town-house.png";
				_propertyItem.contentName = "Town Houses";
				// contentID differs from contentName here ("Town House" versus "Town Houses").
				// contentID, not the display name, is what is sent as searchType.
				_propertyItem.contentID = "Town House";
				_propertyItem.tempVar1 = "False";
				_propertyItem.subContentName = "For Rent";
				_propertyList.Add(_propertyItem);
				
				_propertyItem = new classifiedsList ();
				_propertyItem.contentIcon = splashActivity.fileServerURL + "/images/android/cf-accom-town-house.png";
				_propertyItem.contentName = "Town Houses";
				_propertyItem.contentID = "Town House";
				_propertyItem.tempVar1 = "True";
				_propertyItem.subContentName = "For Sale";
				_propertyList.Add(_propertyItem);
				
				_propertyItem = new classifiedsList ();
				_propertyItem.contentIcon = splashActivity.fileServerURL + "/images/cfAccomodation.jpg";
				_propertyItem.contentName = "Land";
				_propertyItem.contentID = "Land";
				_propertyItem.tempVar1 = "False";
				_propertyItem.subContentName = "For Rent";
				_propertyList.Add(_propertyItem);
				
				_propertyItem = new classifiedsList ();
				_propertyItem.contentIcon = splashActivity.fileServerURL + "/images/cfAccomodation.jpg";
				_propertyItem.contentName = "Land";
				_propertyItem.contentID = "Land";
				_propertyItem.tempVar1 = "True";
				_propertyItem.subContentName = "For Sale";
				_propertyList.Add(_propertyItem);
				
				_propertyItem = new classifiedsList ();
				_propertyItem.contentIcon = splashActivity.fileServerURL + "/images/android/cf-accom-sharing.png";
				_propertyItem.contentName = "Bachelor/Family Sharing Accomodation";
				// The sharing category has only a rent entry, which makes nine entries in total.
				_propertyItem.contentID = "Bachelor/Family Sharing";
				_propertyItem.tempVar1 = "False";
				_propertyItem.subContentName = "For Rent";
				_propertyList.Add(_propertyItem);
				
				// The adapter keeps the list, so positions from ItemClick map straight to these
				// entries in the order they were added.
				this.listAdapter = new customClassifiedsAdapter (this, _propertyList);
                
	            ListView listView = FindViewById<ListView>(Resource.Id.pClassifiedList);
	            listView.Adapter = listAdapter;
	            listView.ItemClick += listView_ItemClick;
	            
	            _progDialog.Hide();
            }
            else
            {
                _progDialog.Hide();
                cInt.showMsgInternet(this);
            }
		}
		/// <summary>
		/// Turns the tapped position back into its category and starts the search activity with
		/// that category's contentID and sale flag. For example, position 1 gives searchType
		/// "Apartments/Flats" and isSale "True".
		/// </summary>
		private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
		     //List Event here.
		    var _propertyItem = listAdapter.GetItemAtPosition(e.Position);
		
			Intent _gIntent = new Intent();

		    _gIntent.SetClass(this, typeof(classifiedsPropertySearch));
		    // The NewTask flag is added to the intent.
		    _gIntent.AddFlags(ActivityFlags.NewTask);
		    _gIntent.PutExtra("searchType", _propertyItem.contentID);
		    _gIntent.PutExtra("isSale", _propertyItem.tempVar1);
            this.StartActivity(_gIntent);
		}
		
		public override void OnBackPressed()
        {
            // Lifecycle overrides run the base Activity behaviour first and then the matching hook
            // on a new resumeService.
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
}
