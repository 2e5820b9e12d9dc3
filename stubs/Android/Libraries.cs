// Stand-in for the outside Android libraries the app calls: Google Play services (Gms), Gcm.Client, UrlImageViewHelper and the support library (Android.Support.V4).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.StandIn;
using Android.Widget;

namespace Android.Gms.Common
{
	public class ConnectionResult : Java.Lang.Object
	{
		public int ErrorCode { get; set; }
	}
	public interface IGooglePlayServicesClientOnConnectionFailedListener { void OnConnectionFailed (ConnectionResult result); }
}

namespace Android.Gms.Common.Apis
{
	public class Api : Java.Lang.Object { }
	public interface IGoogleApiClient { void Connect (); void Disconnect (); bool IsConnected { get; } }
	public interface IGoogleApiClientConnectionCallbacks { void OnConnected (Bundle connectionHint); void OnConnectionSuspended (int cause); }
	public interface IGoogleApiClientOnConnectionFailedListener { void OnConnectionFailed (Android.Gms.Common.ConnectionResult result); }
	public class GoogleApiClientBuilder : Java.Lang.Object
	{
		readonly List<IGoogleApiClientConnectionCallbacks> _callbacks = new List<IGoogleApiClientConnectionCallbacks> ();
		public GoogleApiClientBuilder (Context context) { }
		public GoogleApiClientBuilder AddApi (Api api) { return this; }
		public GoogleApiClientBuilder AddConnectionCallbacks (IGoogleApiClientConnectionCallbacks c) { _callbacks.Add (c); return this; }
		/// <summary>
		/// The listener is not kept in this stub, so a connection failure is never reported, unlike
		/// Play services, which calls it when connecting fails.
		/// </summary>
		public GoogleApiClientBuilder AddOnConnectionFailedListener (IGoogleApiClientOnConnectionFailedListener l) { return this; }
		public IGoogleApiClient Build () { return new Client (_callbacks); }
		class Client : Java.Lang.Object, IGoogleApiClient
		{
			readonly List<IGoogleApiClientConnectionCallbacks> _callbacks;
			public Client (List<IGoogleApiClientConnectionCallbacks> c) { _callbacks = c; }
			public bool IsConnected { get; private set; }
			/// <summary>Play services are always there on the stand-in device: the client connects at once.</summary>
			public void Connect () { IsConnected = true; foreach (var c in _callbacks) Device.Ui.Enqueue (() => c.OnConnected (null)); }
			public void Disconnect () { IsConnected = false; }
		}
	}
}

namespace Android.Gms.Location
{
	public interface IGeofence { string RequestId { get; } }
	public static class Geofence
	{
		public const int GeofenceTransitionEnter = 1;
		public const long NeverExpire = -1;
	}
	public class GeofenceBuilder : Java.Lang.Object
	{
		readonly Fence _f = new Fence ();
		public GeofenceBuilder SetRequestId (string id) { _f.RequestId = id; return this; }
		public GeofenceBuilder SetCircularRegion (double lat, double lng, float radius) { _f.Lat = lat; _f.Lng = lng; _f.Radius = radius; return this; }
		/// <summary>
		/// The duration is ignored in this stub, so fences never expire here, unlike Play services,
		/// which drops the fence once the duration has passed.
		/// </summary>
		public GeofenceBuilder SetExpirationDuration (long ms) { return this; }
		public GeofenceBuilder SetTransitionTypes (int types) { _f.Types = types; return this; }
		public IGeofence Build () { return _f; }
	}
	class Fence : Java.Lang.Object, IGeofence
	{
		public string RequestId { get; set; }
		public double Lat, Lng;
		public float Radius;
		public int Types;
		public bool Inside;
	}
	public class GeofencingRequest : Java.Lang.Object
	{
		internal readonly List<IGeofence> Fences = new List<IGeofence> ();
		public class Builder : Java.Lang.Object
		{
			readonly GeofencingRequest _r = new GeofencingRequest ();
			public Builder AddGeofence (IGeofence g) { _r.Fences.Add (g); return this; }
			public GeofencingRequest Build () { return _r; }
		}
	}
	public interface IGeofencingApi { Java.Lang.Object AddGeofences (Android.Gms.Common.Apis.IGoogleApiClient client, GeofencingRequest request, PendingIntent intent); }
	public static class LocationServices
	{
		public static readonly Android.Gms.Common.Apis.Api API = new Android.Gms.Common.Apis.Api ();
		public static readonly IGeofencingApi GeofencingApi = new GeofencingService ();
	}
	/// <summary>Watches the device's location and hands each registered geofence's enter transition to its pending intent.</summary>
	class GeofencingService : Java.Lang.Object, IGeofencingApi
	{
		public Java.Lang.Object AddGeofences (Android.Gms.Common.Apis.IGoogleApiClient client, GeofencingRequest request, PendingIntent intent)
		{
			foreach (Fence f in request.Fences) {
				f.Inside = Contains (f, Device.Latitude, Device.Longitude);
				Device.LocationListeners.Add ((lat, lng) => {
					bool inside = Contains (f, lat, lng);
					if (inside && !f.Inside && (f.Types & Geofence.GeofenceTransitionEnter) != 0) {
						var fill = new Intent ();
						fill.PutExtra (LocationClient.TransitionKey, Geofence.GeofenceTransitionEnter);
						fill.Extras.Put (LocationClient.FencesKey, new List<IGeofence> { f });
						intent.Send (fill);
					}
					f.Inside = inside;
				});
			}
			// Null comes back in this stub, unlike Play services, which returns a pending result
			// that reports whether the fences were added.
			return null;
		}
		static bool Contains (Fence f, double lat, double lng)
		{
			var r = new float[1];
			Android.Locations.Location.DistanceBetween (f.Lat, f.Lng, lat, lng, r);
			return r [0] <= f.Radius;
		}
	}
	public static class LocationClient
	{
		internal const string TransitionKey = "gms.transition", FencesKey = "gms.fences", ErrorKey = "gms.error";
		public static bool HasError (Intent intent) { return intent.HasExtra (ErrorKey); }
		public static int GetErrorCode (Intent intent) { return intent.GetIntExtra (ErrorKey, -1); }
		public static int GetGeofenceTransition (Intent intent) { return intent.GetIntExtra (TransitionKey, -1); }
		public static IList<IGeofence> GetTriggeringGeofences (Intent intent) { return intent.Extras.Get (FencesKey) as IList<IGeofence>; }
	}
}

namespace Gcm.Client
{
	public static class Constants
	{
		public const string PERMISSION_GCM_INTENTS = "com.google.android.c2dm.permission.SEND";
		public const string INTENT_FROM_GCM_MESSAGE = "com.google.android.c2dm.intent.RECEIVE";
		public const string INTENT_FROM_GCM_REGISTRATION_CALLBACK = "com.google.android.c2dm.intent.REGISTRATION";
		public const string INTENT_FROM_GCM_LIBRARY_RETRY = "com.google.android.gcm.intent.RETRY";
	}
	public static class Resource { public static class String { public static int library_name; } }

	public abstract class GcmBroadcastReceiverBase<T> : BroadcastReceiver where T : GcmServiceBase
	{
		/// <summary>
		/// The broadcast is dropped in this stub, unlike Gcm.Client, whose receiver hands the
		/// intent on to the app's push service.
		/// </summary>
		public override void OnReceive (Context context, Intent intent) { }
	}

	public abstract class GcmServiceBase : IntentService
	{
		protected GcmServiceBase (params string[] senderIds) { }
		protected abstract void OnMessage (Context context, Intent intent);
		protected abstract void OnError (Context context, string errorId);
		protected abstract void OnRegistered (Context context, string registrationId);
		protected abstract void OnUnRegistered (Context context, string registrationId);
		/// <summary>
		/// Intents are not dispatched in this stub, unlike Gcm.Client, which routes each one to
		/// OnMessage, OnRegistered, OnUnRegistered or OnError; messages reach the service only
		/// through DeliverMessage.
		/// </summary>
		protected override void OnHandleIntent (Intent intent) { }
		internal void DeliverMessage (Context context, Intent intent) { OnMessage (context, intent); }
		internal void DeliverRegistration (Context context, string id) { OnRegistered (context, id); }
	}

	/// <summary>Registration hands the app's push service a registration id at once.</summary>
	public static class GcmClient
	{
		public static void Register (Context context, params string[] senderIds)
		{
			var service = Device.App.GetTypes ().FirstOrDefault (t => typeof(GcmServiceBase).IsAssignableFrom (t) && !t.IsAbstract);
			if (service == null) return;
			var s = (GcmServiceBase)Device.GetService (service);
			// No server is contacted in this stub, and each call makes a new random id, unlike
			// GCM, where the id comes back later from the server.
			var id = "APA91b-" + Guid.NewGuid ().ToString ("N");
			Device.Ui.Enqueue (() => s.DeliverRegistration (context, id));
		}
	}
}

namespace UrlImageViewHelper
{
	/// <summary>Images are not downloaded: the view keeps the URL it was given, and the screen shows it.</summary>
	public static class ExtensionMethods
	{
		public static void SetUrlDrawable (this ImageView view, string url) { if (view != null) view.Url = url; }
	}
}

namespace Android.Support.V4.App
{
	public class TaskStackBuilder : Java.Lang.Object
	{
		Intent _last;
		public static TaskStackBuilder Create (Context context) { return new TaskStackBuilder (); }
		/// <summary>
		/// The parent type is ignored in this stub, unlike the support library, which adds the
		/// parent activities declared in the manifest ahead of the next intent.
		/// </summary>
		public TaskStackBuilder AddParentStack (Java.Lang.Class type) { return this; }
		public TaskStackBuilder AddNextIntent (Intent intent) { _last = intent; return this; }
		/// <summary>
		/// Only the last intent added is wrapped in this stub, unlike the support library, which
		/// builds a pending intent for the whole back stack.
		/// </summary>
		public PendingIntent GetPendingIntent (int requestCode, int flags) { return PendingIntent.GetActivity (Application.Context, requestCode, _last, (PendingIntentFlags)flags); }
	}
	public static class NotificationCompat
	{
		public class Builder : Notification.Builder
		{
			public Builder (Context context) : base (context) { }
			public new Builder SetAutoCancel (bool b) { base.SetAutoCancel (b); return this; }
			public new Builder SetContentIntent (PendingIntent i) { base.SetContentIntent (i); return this; }
			public new Builder SetContentTitle (string t) { base.SetContentTitle (t); return this; }
			public new Builder SetContentText (string t) { base.SetContentText (t); return this; }
			/// <summary>
			/// The number is ignored in this stub, unlike Android, which shows it on the
			/// notification.
			/// </summary>
			public Builder SetNumber (int n) { return this; }
			/// <summary>
			/// The icon is ignored in this stub, unlike Android, which requires a small icon to
			/// show the notification.
			/// </summary>
			public Builder SetSmallIcon (int i) { return this; }
		}
	}
}

namespace Java.Lang
{
	public class Class : Object
	{
		public Type Type { get; private set; }
		public static Class FromType (Type type) { return new Class { Type = type }; }
	}
}

namespace Android
{
	/// <summary>The platform's own resources: ids with no layout file; the device gives them no views.</summary>
	public static class Resource
	{
		public static class Layout { public const int SimpleSpinnerItem = 17367048, SimpleSpinnerDropDownItem = 17367049, SimpleDropDownItem1Line = 17367050; }
		public static class Animation { public const int SlideOutRight = 17432579; }
		public static class Style { public const int TextAppearanceLarge = 16973890, TextAppearanceMedium = 16973892; }
	}
	public static class R
	{
		public static class Layout { public const int SimpleSpinnerItem = Resource.Layout.SimpleSpinnerItem; }
	}
}
