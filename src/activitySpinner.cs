/*
 * Defines two progress-dialog tasks and a started service that fills the static device and
 * location fields on main. activitySpinner and loadingAsyncClass show a dialog in OnPreExecute and
 * remove it in OnPostExecute. DoInBackground does no work, so the dialog lasts only from one
 * UI-thread callback to the next. When online, locationService picks a low-power location provider
 * and writes coordinates and device details into main. It falls back to fixed values when offline
 * or when no location is known, then initializes and registers PushHandlerService. On each start
 * while online, the service reloads the geofence areas into splashActivity.staticGeoFenceList and
 * starts geoFencingService when that list has entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Provider;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using Java.Util;
using Microsoft.WindowsAzure.MobileServices;
using UrlImageViewHelper;




namespace mitaVo
{
	/// <summary>
	/// The title and text are statics read in OnPreExecute, so a change to them affects every
	/// spinner started afterwards.
	/// </summary>
	public class activitySpinner : AsyncTask
	{
		public  static string _loadingText = "FETCHING DATA PLEASE WAIT...";
		public static string _loadingTitle = "";
		Context _context;
		ProgressDialog _progDialog;

		public activitySpinner (Context context) : base()
		{
			this._context = context;

		}

		/// <summary>
		/// Runs on the UI thread before the background step. If showing the dialog throws, the
		/// failure is ignored and _progDialog stays null; the Hide call in OnPostExecute then fails
		/// and that failure is ignored too.
		/// </summary>
		protected override void OnPreExecute ()
		{
			base.OnPreExecute ();
			//show loading message
			try {
				_progDialog = ProgressDialog.Show (_context, _loadingTitle, _loadingText, true);
			} catch {

			}

		}


		/// <summary>
		/// Returns true at once, converted to a Java object. The value only reaches OnPostExecute,
		/// which passes it to the base class.
		/// </summary>
		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] @params)
		{
			return true;
		}

		protected override void OnPostExecute (Java.Lang.Object result)
		{
			base.OnPostExecute (result);

			//hide mesage

			try {
				// Hide makes the dialog invisible. Any exception here, including the one from a
				// dialog that was never created, is ignored.
				_progDialog.Hide ();
            }
            catch
            {

            }
		}

	}


	/// <summary>
	/// Follows the same show-then-remove pattern as activitySpinner, but builds the dialog step by
	/// step with a spinner style and no title, and removes it with Dismiss.
	/// </summary>
	public class loadingAsyncClass : AsyncTask
	{
		Context _context;
		ProgressDialog pg ;
		string _successMessage ;
		string _waitMessage ;
		public string loadingText;


		public loadingAsyncClass (Context context, string waitMsg) : base()
		{
			this._context = context;
			// The message is copied from activitySpinner._loadingText when the task is
			// constructed, so later changes to that static don't alter this task's dialog.
			this._waitMessage = activitySpinner._loadingText;

        }

		protected override void OnPreExecute ()
		{
			base.OnPreExecute ();
			//show loading message

			try {
                pg = new ProgressDialog (_context);
                pg.SetMessage (_waitMessage);
                pg.SetProgressStyle (ProgressDialogStyle.Spinner);
                pg.Show ();

            } catch {

			}

		}


		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] @params)
		{
			return true;
		}

		protected override void OnPostExecute (Java.Lang.Object result)
		{
			base.OnPostExecute (result);
			//hide mesage

            try
            {
                // If building the dialog in OnPreExecute failed, pg can be null here, and the
                // resulting exception is ignored.
                pg.Dismiss ();
            }
            catch
            {

            }
		}




	}

	/// <summary>
	/// OnCreate does the one-time location and device setup, and OnStart runs for every start
	/// request.
	/// </summary>
	[Service]
	public class locationService : Service, Android.Locations.ILocationListener
	{
		/// <summary>
		/// Holds the latest location, either from GetLastKnownLocation at creation or from
		/// OnLocationChanged.
		/// </summary>
		Android.Locations.Location _currentLocation;
		LocationManager _locationManager;

		/// <summary>
		/// Holds the chosen provider's name, or an empty string when no provider matched.
		/// </summary>
		string _locationProvider;

        /// <summary>
        /// Must run before _locationManager or _locationProvider is used. GetProviders with
        /// enabledOnly true returns only enabled providers that meet the low-power criteria, and
        /// the first of them is kept.
        /// </summary>
        void InitializeLocationManager()
		{

			_locationManager = (LocationManager)GetSystemService (LocationService);

            Criteria criteriaForLocationService = new Criteria {
				PowerRequirement = Power.Low
            };

            IList<string> acceptableLocationProviders = _locationManager.GetProviders (criteriaForLocationService, true);

			if (acceptableLocationProviders.Any())
			{
				_locationProvider = acceptableLocationProviders.First();
			}
			else
			{
				_locationProvider = string.Empty;
			}
		}


		/// <summary>
		/// Receives the updates requested in OnCreate. When offline nothing changes, so main keeps
		/// its previous coordinates. When the provider is off or the location is null, the
		/// coordinates are reset to 0.
		/// </summary>
		public void OnLocationChanged (Android.Locations.Location location)
		{


			checkInternet ci = new checkInternet ();
			if (ci.isInetPerfect (this, "connectivity"))
			{
				if (_locationManager.IsProviderEnabled (_locationProvider))
				{

					_currentLocation = location;

					if (_currentLocation != null)
					{

						main._currentLatitude = _currentLocation.Latitude;
                        main._currentLongitude = _currentLocation.Longitude;
                        
                    }
                    else
					{
						main._currentLatitude = 0;
						main._currentLongitude = 0;
					}


                    
				}
				else
				{
					main._currentLatitude = 0;
					main._currentLongitude = 0;
				}
			}

        }
     
		public void OnProviderDisabled (string provider)
		{

		}

		public void OnProviderEnabled (string provider)
		{

		}

		public void OnStatusChanged (string provider, Availability status, Android.OS.Bundle extras)
		{

		}

		/// <summary>
		/// Binding yields no interface, so this works only as a started service.
		/// </summary>
		public override Android.OS.IBinder OnBind (Android.Content.Intent intent)
		{
			return null;
		}
		/// <summary>
		/// Each outcome that completes sets all ten main.user* fields: real location data, no
		/// last-known location, provider not enabled, or offline. Coordinates are reset to 0 first,
		/// so a failure partway leaves zeros rather than earlier values.
		/// </summary>
		public override void OnCreate ()
		{
			base.OnCreate ();

			checkInternet ci = new checkInternet ();

			if (ci.isInetPerfect (this, "connectivity"))
			{
				try
				{
					main._currentLatitude = 0;
					main._currentLongitude = 0;

					InitializeLocationManager ();

					if (_locationManager.IsProviderEnabled (_locationProvider))
					{
                        // A minimum time of 0 and a minimum distance of 0 ask for updates as often
                        // as the provider produces them. They arrive at OnLocationChanged until
                        // OnDestroy removes this listener.
                        _locationManager.RequestLocationUpdates(_locationProvider, 0, 0, this);


                        // The provider's cached location can be null, and null takes the fallback
                        // branch below.
                        _currentLocation = _locationManager.GetLastKnownLocation (_locationProvider);

                        if (_currentLocation != null)
                        {
                            main._currentLatitude = _currentLocation.Latitude;
                            main._currentLongitude = _currentLocation.Longitude;

                            //getAddress

                            calculateDistance _currentLocationDistance = new calculateDistance (0, 0);
                          

                            // If either address lookup returns null, the Replace calls below
                            // throw, and the catch leaves the remaining fields with their spaces.
                            main.userCountry = _currentLocationDistance.getAddress(this, "country");
                            main.userCity = _currentLocationDistance.getAddress(this, "city");
							main.userPhoneMake = Build.Manufacturer;
							main.userPhoneModel = Build.Model;
							main.userPhoneName = Build.Device;
							main.userPhoneAndroidVersion = Build.VERSION.Release;
							// Plain ToString uses the current culture, so the decimal separator
							// follows the device locale.
							main.userLatitude = main._currentLatitude.ToString();
							main.userLongitude = main._currentLongitude.ToString();
							main.userAppVersion = PackageManager.GetPackageInfo (this.PackageName, 0).VersionName;
							main.userUID = Settings.Secure.GetString (this.ContentResolver, Android.Provider.Settings.Secure.AndroidId);

							//remove " " spaces
							main.userCountry = main.userCountry.Replace (" ", "");
							main.userCity = main.userCity.Replace (" ", "");
							main.userPhoneMake = main.userPhoneMake.Replace (" ", "");
							main.userPhoneModel = main.userPhoneModel.Replace (" ", "");
							main.userPhoneName = main.userPhoneName.Replace (" ", "");
							main.userPhoneAndroidVersion = main.userPhoneAndroidVersion.Replace (" ", "");
							main.userLatitude = main.userLatitude.Replace (" ", "");
							main.userLongitude = main.userLongitude.Replace (" ", "");
							main.userAppVersion = main.userAppVersion.Replace (" ", "");
							main.userUID = main.userUID.Replace (" ", "");

						}
						else
						{
							// With no cached location, the coordinates stay 0 and the location
							// strings get fixed placeholder values, while device details are still
							// read from Build.
							main._currentLatitude = 0;
							main._currentLongitude = 0;

							main.userCountry = "UAE";
							main.userCity = "Dubai";
							main.userPhoneMake = Build.Manufacturer.Replace (" ", "");
							main.userPhoneModel = Build.Model.Replace (" ", "");
							main.userPhoneName = Build.Device.Replace (" ", "");
							main.userPhoneAndroidVersion = Build.VERSION.Release.Replace (" ", "");

							main.userLatitude = "11.9999";
							main.userLongitude = "22.9999";
							main.userAppVersion = PackageManager.GetPackageInfo (this.PackageName, 0).VersionName.Replace (" ", "");
							main.userUID = Settings.Secure.GetString (this.ContentResolver, Android.Provider.Settings.Secure.AndroidId).Replace (" ", "");

						}

                            

                    }
                    else
					{
						main._currentLatitude = 0;
						main._currentLongitude = 0;

						main.userCountry = "UAE";
						main.userCity = "Dubai";
						main.userPhoneMake = Build.Manufacturer.Replace (" ", "");
						main.userPhoneModel = Build.Model.Replace (" ", "");
						main.userPhoneName = Build.Device.Replace (" ", "");
						main.userPhoneAndroidVersion = Build.VERSION.Release.Replace (" ", "");
						main.userLatitude = "11.9999";
						main.userLongitude = "22.9999";
						main.userAppVersion = PackageManager.GetPackageInfo (this.PackageName, 0).VersionName.Replace (" ", "");
						main.userUID = Settings.Secure.GetString (this.ContentResolver, Android.Provider.Settings.Secure.AndroidId).Replace (" ", "");
					}

				}
				catch
				{


				}

			}
			else
			{

				// The offline path assigns the same fallback values, but outside the try block.
				main._currentLatitude = 0;
				main._currentLongitude = 0;

				main.userCountry = "UAE";
				main.userCity = "Dubai";
				main.userPhoneMake = Build.Manufacturer.Replace (" ", "");
				main.userPhoneModel = Build.Model.Replace (" ", "");
				main.userPhoneName = Build.Device.Replace (" ", "");
				main.userPhoneAndroidVersion = Build.VERSION.Release.Replace (" ", "");
				main.userLatitude = "11.9999";
				main.userLongitude = "22.9999";
				main.userAppVersion = PackageManager.GetPackageInfo (this.PackageName, 0).VersionName.Replace (" ", "");
				main.userUID = Settings.Secure.GetString (this.ContentResolver, Android.Provider.Settings.Secure.AndroidId).Replace (" ", "");
			}
			// Runs after the main.user* fields are set, in every branch that completes, online or
			// not.
			PushHandlerService.Initialize (this);
			PushHandlerService.Register (this);

		}


		/// <summary>
		/// Runs for each start request, including the first one after OnCreate, so the geofence
		/// list is refreshed on every start while online.
		/// </summary>
		public override void OnStart (Android.Content.Intent intent, int startId)
		{
			base.OnStart (intent, startId);

			try
			{
				checkInternet ci = new checkInternet ();
				if (ci.isInetPerfect (this, "connectivity"))
				{
                    updateGeoFenceList();
				}
			}
			catch{}
		}

		/// <summary>
		/// As an async void method, OnStart doesn't wait for it, and every exception, including a
		/// network failure, is caught inside. It reads every row of the geofence table, copies the
		/// eight listed fields into new objects and replaces the shared list as a whole.
		/// </summary>
		private async void updateGeoFenceList()
		{
			try
			{
				var areaList = await splashActivity.MobileService.GetTable<T_MAS_GEOFENCE_AREAS>().ToListAsync();
				List<T_MAS_GEOFENCE_AREAS> _areaList = new List<T_MAS_GEOFENCE_AREAS>();

				foreach (var item in areaList)
				{
					T_MAS_GEOFENCE_AREAS _item = new T_MAS_GEOFENCE_AREAS();
					_item.areaID = item.areaID;
					_item.areaName = item.areaName;
					_item.loclat = item.loclat;
					_item.loclong = item.loclong;
					_item.radiusKMS = item.radiusKMS;
					_item.notifyTitle = item.notifyTitle;
					_item.notifyDesc = item.notifyDesc;
					_item.dealsCategory = item.dealsCategory; 
					_areaList.Add (_item);

				}
				// An empty result still replaces the old list, but geoFencingService starts only
				// when at least one area exists.
				splashActivity.staticGeoFenceList = _areaList;
				if(splashActivity.staticGeoFenceList.Count() > 0)
				{
					StartService (new Intent(this, typeof(geoFencingService)));
				}


			} catch {
			}
				
		}


		/// <summary>
		/// _locationManager is null when OnCreate took the offline path, so updates are removed
		/// only when a manager exists.
		/// </summary>
		public override void OnDestroy ()
		{
			base.OnDestroy ();
			if (_locationManager != null)
				_locationManager.RemoveUpdates (this);


		}




	}


}
