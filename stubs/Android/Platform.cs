// Stand-in for the smaller Android namespaces the app calls (Net, Text, Webkit, Locations, Telephony, Provider, Preferences) and the system services; other apps and hardware are plain stand-ins.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.StandIn;
using Android.Views;

namespace Android.StandIn
{
	static class SystemServices
	{
		public static object Get (Context context, string name)
		{
			switch (name) {
			case Context.ConnectivityService: return new Android.Net.ConnectivityManager ();
			case Context.LocationService: return new Android.Locations.LocationManager ();
			case Context.TelephonyService: return new Android.Telephony.TelephonyManager ();
			case Context.NotificationService: return new Android.App.NotificationManager ();
			case Context.InputMethodService: return new Android.Views.InputMethods.InputMethodManager ();
			case Context.LayoutInflaterService: return new LayoutInflater (context);
			case Context.WifiService: return new Android.Net.Wifi.WifiManager ();
			case Context.WindowService: return new WindowManagerImpl ();
			}
			return null;
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		readonly string _s;
		Uri (string s) { _s = s; }
		public static Uri Parse (string s) { return new Uri (s); }
		public static Uri FromFile (Java.IO.File f) { return new Uri ("file://" + f.AbsolutePath); }
		public override string ToString () { return _s; }
	}
	public enum ConnectivityType { Mobile = 0, Wifi = 1 }
	/// <summary>Connectivity follows the device's offline/online commands.</summary>
	public class ConnectivityManager : Java.Lang.Object
	{
		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
		/// <summary>
		/// While online, the active network is always reported as Wifi in this stub, unlike
		/// Android, which reports the network the device really uses.
		/// </summary>
		public NetworkInfo ActiveNetworkInfo { get { return Device.Online ? new NetworkInfo (ConnectivityType.Wifi) : null; } }
		/// <summary>
		/// A Mobile network is never connected in this stub, because Up needs the Wifi type as well
		/// as the device being online.
		/// </summary>
		public NetworkInfo GetNetworkInfo (ConnectivityType type) { return new NetworkInfo (type); }
	}
	public class NetworkInfo : Java.Lang.Object
	{
		readonly ConnectivityType _type;
		internal NetworkInfo (ConnectivityType type) { _type = type; }
		bool Up { get { return Device.Online && _type == ConnectivityType.Wifi; } }
		public bool IsConnected { get { return Up; } }
		public bool IsConnectedOrConnecting { get { return Up; } }
		public State GetState () { return Up ? State.Connected : State.Disconnected; }
		public enum State { Connected = 1, Disconnected = 3 }
	}
}

namespace Android.Net.Wifi
{
	public class WifiManager : Java.Lang.Object { public WifiInfo ConnectionInfo { get { return new WifiInfo (); } } }
	public class WifiInfo : Java.Lang.Object { public int Rssi { get { return -50; } } }
}

namespace Android.Telephony
{
	public enum DataActivity { None = 0, Inout = 3, Dormant = 4 }
	/// <summary>Fixed device values.</summary>
	public class TelephonyManager : Java.Lang.Object
	{
		public DataActivity DataActivity { get { return Device.Online ? DataActivity.Inout : DataActivity.None; } }
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public static class Secure
		{
			public const string AndroidId = "android_id";
			/// <summary>
			/// Every device gets the same id in this stub, unlike Android, where the value differs
			/// from one device to another.
			/// </summary>
			public static string GetString (ContentResolver resolver, string name) { return name == AndroidId ? "9774d56d682e549c" : null; }
		}
	}
}

namespace Android.Preferences
{
	public static class PreferenceManager
	{
		public static ISharedPreferences GetDefaultSharedPreferences (Context context) { return context.GetSharedPreferences ("default", FileCreationMode.Private); }
	}
}

namespace Android.Text
{
	[Flags] public enum InputTypes { ClassNumber = 2 }
	public interface IEditable : Java.Lang.ICharSequence { }
	public class Editable : Java.Lang.Object, IEditable
	{
		readonly string _s;
		public Editable (string s) { _s = s; }
		public override string ToString () { return _s; }
	}
	public interface ISpanned : Java.Lang.ICharSequence { }
	class Spanned : Java.Lang.Object, ISpanned
	{
		readonly string _s;
		public Spanned (string s) { _s = s; }
		public override string ToString () { return _s; }
	}
	public interface ITextWatcher { void AfterTextChanged (IEditable s); void OnTextChanged (Java.Lang.ICharSequence s, int start, int before, int count); }
	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (string text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
		public IEnumerable<char> Text { get; private set; }
		public int Start { get; private set; }
		public int BeforeCount { get; private set; }
		public int AfterCount { get; private set; }
	}
	public class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs (IEditable e) { Editable = e; }
		public IEditable Editable { get; private set; }
	}
	public static class Html
	{
		/// <summary>The text without its tags; line breaks kept.</summary>
		public static ISpanned FromHtml (string source)
		{
			var s = System.Text.RegularExpressions.Regex.Replace (source ?? "", "<br\\s*/?>|</p>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			s = System.Text.RegularExpressions.Regex.Replace (s, "<[^>]*>", "");
			return new Spanned (System.Net.WebUtility.HtmlDecode (s).Trim ());
		}
	}
	public class TextUtils
	{
		public static string HtmlEncode (string s) { return System.Net.WebUtility.HtmlEncode (s); }
	}
}

namespace Android.Text.Method
{
	public interface IMovementMethod { }
}

namespace Android.Webkit
{
	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		public bool UseWideViewPort { get; set; }
		public bool BuiltInZoomControls { get; set; }
		/// <summary>
		/// Zoom support is not recorded in this stub, unlike Android, where it controls whether the
		/// page can be zoomed.
		/// </summary>
		public void SetSupportZoom (bool b) { }
		public ZoomDensity DefaultZoom { get; set; }
		public enum ZoomDensity { Far = 150 }
	}

	/// <summary>Shows the URL it was given; pages are not downloaded.</summary>
	public class WebView : Android.Widget.AbsoluteLayout
	{
		WebViewClient _client;
		WebChromeClient _chrome;
		readonly List<string> _history = new List<string> ();
		public WebView (Context context) : base (context) { }
		public WebView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public WebSettings Settings { get; } = new WebSettings ();
		public string Url { get { return _history.LastOrDefault (); } }
		public string Title { get { return Url; } }
		public void SetWebViewClient (WebViewClient client) { _client = client; }
		public void SetWebChromeClient (WebChromeClient client) { _chrome = client; }
		public void LoadUrl (string url)
		{
			_history.Add (url);
			// OnPageStarted runs here inside LoadUrl, before LoadUrl returns, unlike Android,
			// which calls it later, so a client set after LoadUrl misses it.
			if (_client != null) _client.OnPageStarted (this, url, null);
			// the page loads after the caller's work, so a client set right after LoadUrl is told too, as on Android
			Device.Ui.Enqueue (() => { if (_client != null) _client.OnPageFinished (this, url); });
			// Progress jumps straight to 100 in this stub, unlike Android, which reports rising
			// values as the page loads.
			if (_chrome != null) Device.Ui.Enqueue (() => _chrome.OnProgressChanged (this, 100));
		}
		public void OnPause () { }
		public override string ShownText () { return Url; }
	}
	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) { return false; }
		public virtual void OnPageStarted (WebView view, string url, Android.Graphics.Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
	}
	public class WebChromeClient : Java.Lang.Object
	{
		public virtual void OnProgressChanged (WebView view, int newProgress) { }
	}
}

namespace Android.Widget
{
	public class AbsoluteLayout : ViewGroup
	{
		public AbsoluteLayout (Context context) : base (context) { }
		public AbsoluteLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}
}

namespace Android.Locations
{
	public enum Availability { }
	public enum Power { Low = 1 }
	public interface ILocationListener
	{
		void OnLocationChanged (Location location);
		void OnProviderDisabled (string provider);
		void OnProviderEnabled (string provider);
		void OnStatusChanged (string provider, Availability status, Android.OS.Bundle extras);
	}
	public class Location : Java.Lang.Object
	{
		public Location (string provider) { Provider = provider; }
		public string Provider { get; private set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		/// <summary>Great-circle distance in metres.</summary>
		public static void DistanceBetween (double lat1, double lon1, double lat2, double lon2, float[] results)
		{
			double rad = Math.PI / 180, dLat = (lat2 - lat1) * rad, dLon = (lon2 - lon1) * rad;
			double a = Math.Sin (dLat / 2) * Math.Sin (dLat / 2) + Math.Cos (lat1 * rad) * Math.Cos (lat2 * rad) * Math.Sin (dLon / 2) * Math.Sin (dLon / 2);
			results [0] = (float)(6371000 * 2 * Math.Atan2 (Math.Sqrt (a), Math.Sqrt (1 - a)));
		}
	}
	public class Criteria : Java.Lang.Object
	{
		public Power PowerRequirement { get; set; }
	}
	/// <summary>One provider, "gps", at the device's location; `location LAT LONG` moves it.</summary>
	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";
		public IList<string> GetProviders (Criteria criteria, bool enabledOnly) { return new List<string> { GpsProvider }; }
		public bool IsProviderEnabled (string provider) { return provider == GpsProvider || provider == NetworkProvider; }
		public Location GetLastKnownLocation (string provider) { return new Location (provider) { Latitude = Device.Latitude, Longitude = Device.Longitude }; }
		/// <summary>
		/// minTime and minDistance are ignored in this stub, so every move is reported, unlike
		/// Android, which spaces updates by them.
		/// </summary>
		public void RequestLocationUpdates (string provider, long minTime, float minDistance, ILocationListener listener)
		{
			Action<double, double> l = (lat, lng) => listener.OnLocationChanged (new Location (provider) { Latitude = lat, Longitude = lng });
			Listeners [listener] = l;
			Device.LocationListeners.Add (l);
		}
		public void RemoveUpdates (ILocationListener listener)
		{
			Action<double, double> l;
			if (Listeners.TryGetValue (listener, out l)) { Device.LocationListeners.Remove (l); Listeners.Remove (listener); }
		}
		static readonly Dictionary<ILocationListener, Action<double, double>> Listeners = new Dictionary<ILocationListener, Action<double, double>> ();
	}
	public class Address : Java.Lang.Object
	{
		public string CountryName { get; set; }
		public string Locality { get; set; }
		public string AdminArea { get; set; }
		public string CountryCode { get; set; }
		/// <summary>
		/// The index is ignored in this stub, and every line gives locality and country, unlike
		/// Android, which returns the line at that index.
		/// </summary>
		public string GetAddressLine (int i) { return Locality + ", " + CountryName; }
	}
	/// <summary>Every point resolves to Dubai, United Arab Emirates.</summary>
	public class Geocoder : Java.Lang.Object
	{
		public Geocoder (Context context, Java.Util.Locale locale) { }
		public IList<Address> GetFromLocation (double lat, double lng, int max) { return new List<Address> { new Address { CountryName = "United Arab Emirates", Locality = "Dubai", AdminArea = "Dubai", CountryCode = "AE" } }; }
	}
}
