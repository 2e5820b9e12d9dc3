/*
 * Keeps one Google API client per service instance. OnStart builds the client on first use, then
 * registers the geofences at once if it is already connected, or connects and leaves registration
 * to OnConnected. Either way, addGeofences runs only against a connected client. OnDestroy
 * disconnects the same client.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Location;

namespace mitaVo
{
    // Started by locationService once splashActivity.staticGeoFenceList is filled: registers each area as a geofence
    // (request id = areaID, entering it) so that its transitions reach GeofenceTransitionsIntentService.
    [Service]
    public class geoFencingService : Service
        , IGoogleApiClientConnectionCallbacks
        , IGoogleApiClientOnConnectionFailedListener
    {
        /// <summary>
        /// Created on the first OnStart and reused by later starts; disconnected in OnDestroy.
        /// </summary>
        IGoogleApiClient mGoogleApiClient;

        public override IBinder OnBind(Intent intent)
        {
            // A started service only: returning null means no client can bind to it.
            return null;
        }

        public override void OnStart(Intent intent, int startId)
        {
            base.OnStart(intent, startId);

            // Repeated starts reach this check again, so the client is built only once per service
            // instance.
            if (mGoogleApiClient == null)
            {
                mGoogleApiClient = new GoogleApiClientBuilder(this)
                    .AddApi(LocationServices.API)
                    .AddConnectionCallbacks(this)
                    .AddOnConnectionFailedListener(this)
                    .Build();
            }

            // Connect does not block; once it succeeds, OnConnected performs the registration, so
            // geofences are added on only one of these two paths.
            if (mGoogleApiClient.IsConnected)
            {
                addGeofences();
            }
            else
            {
                mGoogleApiClient.Connect();
            }
        }

        void addGeofences()
        {
            GeofencingRequest.Builder request = new GeofencingRequest.Builder();
            // The static list is read when registration runs, so areas added to it later are not
            // picked up until the next start or connection.
            foreach (T_MAS_GEOFENCE_AREAS area in splashActivity.staticGeoFenceList)
            {
                // SetCircularRegion takes its radius in metres, so radiusKMS is multiplied by
                // 1000; an area of 0.5 km becomes a 500 m circle.
                request.AddGeofence(new GeofenceBuilder()
                    .SetRequestId(area.areaID)
                    .SetCircularRegion(area.loclat, area.loclong, area.radiusKMS * 1000)
                    .SetExpirationDuration(Geofence.NeverExpire)
                    .SetTransitionTypes(Geofence.GeofenceTransitionEnter)
                    .Build());
            }

            Intent transitions = new Intent(this, typeof(GeofenceTransitionsIntentService));
            // Request code 0 with UpdateCurrent means a repeated registration reuses the same
            // pending intent and only updates it, rather than creating a second one.
            PendingIntent pendingIntent = PendingIntent.GetService(this, 0, transitions, PendingIntentFlags.UpdateCurrent);
            LocationServices.GeofencingApi.AddGeofences(mGoogleApiClient, request.Build(), pendingIntent);
        }

        /// <summary>
        /// Runs after the Connect call made in OnStart succeeds.
        /// </summary>
        public void OnConnected(Bundle connectionHint)
        {
            addGeofences();
        }

        public void OnConnectionSuspended(int cause)
        {
            // Only logs the cause; nothing is registered from here.
            Log.Error("seeLondonAndroidApp", "Location Services connection suspended: " + cause);
        }

        public void OnConnectionFailed(ConnectionResult result)
        {
            // Only logs the error code; no geofences are added when the connection fails.
            Log.Error("seeLondonAndroidApp", "Location Services error: " + result.ErrorCode);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // The client is null if OnStart never ran.
            if (mGoogleApiClient != null)
            {
                mGoogleApiClient.Disconnect();
            }
        }
    }
}
