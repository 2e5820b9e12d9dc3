// Stand-in for the smaller Android namespaces the app calls (Net, Text, Webkit, Locations, Telephony, Provider, Preferences, Media, Database, Hardware) and the system services; other apps and hardware are plain stand-ins.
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
		public static string Encode (string s) { return System.Uri.EscapeDataString (s ?? ""); }
		public string Scheme { get { var i = _s.IndexOf (':'); return i < 0 ? null : _s.Substring (0, i); } }
		public string Host { get { System.Uri u; return System.Uri.TryCreate (_s, UriKind.Absolute, out u) ? u.Host : null; } }
		public string Path { get { System.Uri u; return System.Uri.TryCreate (_s, UriKind.Absolute, out u) ? u.AbsolutePath : _s; } }
		public string GetQueryParameter (string key)
		{
			var q = _s.Contains ('?') ? _s.Substring (_s.IndexOf ('?') + 1) : "";
			foreach (var p in q.Split ('&')) { var kv = p.Split ('='); if (kv [0] == key) return kv.Length > 1 ? System.Uri.UnescapeDataString (kv [1]) : ""; }
			return null;
		}
		public override string ToString () { return _s; }
	}
	public enum ConnectivityType { Mobile = 0, Wifi = 1 }
	/// <summary>Connectivity follows the device's offline/online commands.</summary>
	public class ConnectivityManager : Java.Lang.Object
	{
		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
		public NetworkInfo ActiveNetworkInfo { get { return Device.Online ? new NetworkInfo (ConnectivityType.Wifi) : null; } }
		public NetworkInfo GetNetworkInfo (ConnectivityType type) { return new NetworkInfo (type); }
		public NetworkInfo[] GetAllNetworkInfo () { return new [] { GetNetworkInfo (ConnectivityType.Mobile), GetNetworkInfo (ConnectivityType.Wifi) }; }
	}
	public class NetworkInfo : Java.Lang.Object
	{
		readonly ConnectivityType _type;
		internal NetworkInfo (ConnectivityType type) { _type = type; }
		bool Up { get { return Device.Online && _type == ConnectivityType.Wifi; } }
		public bool IsConnected { get { return Up; } }
		public bool IsConnectedOrConnecting { get { return Up; } }
		public bool IsAvailable { get { return Up; } }
		public ConnectivityType Type { get { return _type; } }
		public string TypeName { get { return _type == ConnectivityType.Wifi ? "WIFI" : "MOBILE"; } }
		public State GetState () { return Up ? State.Connected : State.Disconnected; }
		public enum State { Connected = 1, Connecting = 0, Disconnected = 3, Disconnecting = 2, Suspended = 4, Unknown = 5 }
	}
}

namespace Android.Net.Wifi
{
	public class WifiManager : Java.Lang.Object { public WifiInfo ConnectionInfo { get { return new WifiInfo (); } } public bool IsWifiEnabled { get { return Device.Online; } } }
	public class WifiInfo : Java.Lang.Object { public int Rssi { get { return -50; } } public string MacAddress { get { return "02:00:00:00:00:00"; } } }
}

namespace Android.Telephony
{
	public enum DataActivity { None = 0, In = 1, Out = 2, Inout = 3, Dormant = 4 }
	/// <summary>Fixed device values.</summary>
	public class TelephonyManager : Java.Lang.Object
	{
		public string DeviceId { get { return "356938035643809"; } }
		public string Line1Number { get { return "+971501234567"; } }
		public string NetworkOperatorName { get { return "Etisalat"; } }
		public string NetworkCountryIso { get { return "ae"; } }
		public string SimCountryIso { get { return "ae"; } }
		public string SimSerialNumber { get { return "8997101234567890123"; } }
		public string SubscriberId { get { return "424021234567890"; } }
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
			public static string GetString (ContentResolver resolver, string name) { return name == AndroidId ? "9774d56d682e549c" : null; }
		}
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
		public const string ActionWirelessSettings = "android.settings.WIRELESS_SETTINGS";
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
	[Flags] public enum InputTypes { ClassText = 1, ClassNumber = 2, ClassPhone = 3, TextVariationEmailAddress = 32, TextVariationPassword = 128, TextFlagMultiLine = 131072, Null = 0 }
	public interface IEditable : Java.Lang.ICharSequence { }
	public class Editable : Java.Lang.Object, IEditable
	{
		readonly string _s;
		public Editable (string s) { _s = s; }
		public override string ToString () { return _s; }
		public int Length () { return _s.Length; }
	}
	public interface ISpanned : Java.Lang.ICharSequence { }
	class Spanned : Java.Lang.Object, ISpanned
	{
		readonly string _s;
		public Spanned (string s) { _s = s; }
		public override string ToString () { return _s; }
	}
	public interface ITextWatcher { void AfterTextChanged (IEditable s); void BeforeTextChanged (Java.Lang.ICharSequence s, int start, int count, int after); void OnTextChanged (Java.Lang.ICharSequence s, int start, int before, int count); }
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
		public static bool IsEmpty (string s) { return string.IsNullOrEmpty (s); }
		public static string HtmlEncode (string s) { return System.Net.WebUtility.HtmlEncode (s); }
		public enum TruncateAt { End = 2, Marquee = 3, Middle = 1, Start = 0 }
	}
	public class TextPaint : Android.Graphics.Paint { }
}

namespace Android.Text.Method
{
	public interface IMovementMethod { }
	public interface ITransformationMethod { }
	public class LinkMovementMethod : Java.Lang.Object, IMovementMethod { public static IMovementMethod Instance { get { return new LinkMovementMethod (); } } }
	public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod { }
	public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod { public static PasswordTransformationMethod Instance { get { return new PasswordTransformationMethod (); } } }
	public class DigitsKeyListener : Java.Lang.Object { }
}

namespace Android.Webkit
{
	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		public bool UseWideViewPort { get; set; }
		public bool BuiltInZoomControls { get; set; }
		public bool DisplayZoomControls { get; set; }
		public bool DomStorageEnabled { get; set; }
		public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
		public bool AllowFileAccess { get; set; }
		public bool LoadsImagesAutomatically { get; set; }
		public string UserAgentString { get; set; }
		public CacheModes CacheMode { get; set; }
		public LayoutAlgorithm LayoutAlgorithmValue;
		public void SetLayoutAlgorithm (LayoutAlgorithm l) { }
		public void SetPluginState (PluginState p) { }
		public void SetSupportZoom (bool b) { }
		public ZoomDensity DefaultZoom { get; set; }
		public enum ZoomDensity { Far = 150, Medium = 100, Close = 75 }
		public void SetAppCacheEnabled (bool b) { }
		public void SetRenderPriority (RenderPriority p) { }
		public void SetGeolocationEnabled (bool b) { }
		public void SetSupportMultipleWindows (bool b) { }
		public enum LayoutAlgorithm { Normal = 0, SingleColumn = 1, NarrowColumns = 2 }
		public enum PluginState { On = 0, OnDemand = 1, Off = 2 }
		public enum RenderPriority { Normal = 0, High = 1, Low = 2 }
	}
	public enum CacheModes { Default = -1, NoCache = 2, CacheElseNetwork = 1, CacheOnly = 3 }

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
		public string OriginalUrl { get { return _history.FirstOrDefault (); } }
		public string Title { get { return Url; } }
		public int Progress { get { return 100; } }
		public void SetWebViewClient (WebViewClient client) { _client = client; }
		public void SetWebChromeClient (WebChromeClient client) { _chrome = client; }
		public void LoadUrl (string url)
		{
			_history.Add (url);
			if (_client != null) _client.OnPageStarted (this, url, null);
			// the page loads after the caller's work, so a client set right after LoadUrl is told too, as on Android
			Device.Ui.Enqueue (() => { if (_client != null) _client.OnPageFinished (this, url); });
			if (_chrome != null) Device.Ui.Enqueue (() => _chrome.OnProgressChanged (this, 100));
		}
		public void LoadData (string data, string mimeType, string encoding) { LoadUrl ("data:" + mimeType + "," + data); }
		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl) { LoadUrl ("data:" + mimeType + "," + data); }
		public bool CanGoBack () { return _history.Count > 1; }
		public void GoBack () { if (_history.Count > 1) _history.RemoveAt (_history.Count - 1); }
		public void Reload () { }
		public void StopLoading () { }
		public void ClearCache (bool b) { }
		public void ClearHistory () { }
		public void Destroy () { }
		public void OnPause () { }
		public void OnResume () { }
		public void SetInitialScale (int s) { }
		public void AddJavascriptInterface (Java.Lang.Object o, string name) { }
		public void SetDownloadListener (IDownloadListener l) { }
		public override string ShownText () { return Url; }
		/// <summary>A link followed inside the page: the client decides, else the view loads it.</summary>
		public void Follow (string url)
		{
			if (_client == null || !_client.ShouldOverrideUrlLoading (this, url)) LoadUrl (url);
		}
	}
	public interface IDownloadListener { }
	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) { return false; }
		public virtual void OnPageStarted (WebView view, string url, Android.Graphics.Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
		public virtual void OnReceivedError (WebView view, ClientError errorCode, string description, string failingUrl) { }
		public virtual void OnLoadResource (WebView view, string url) { }
	}
	public enum ClientError { Unknown = -1, HostLookup = -2, Connect = -6, Timeout = -8 }
	public class WebChromeClient : Java.Lang.Object
	{
		public virtual void OnProgressChanged (WebView view, int newProgress) { }
		public virtual void OnReceivedTitle (WebView view, string title) { }
	}
	public class CookieManager : Java.Lang.Object { public static CookieManager Instance { get { return new CookieManager (); } } public void SetAcceptCookie (bool b) { } public void RemoveAllCookie () { } }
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
	public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }
	public enum Power { NoRequirement = 0, Low = 1, Medium = 2, High = 3 }
	public enum Accuracy { NoRequirement = 0, Fine = 1, Coarse = 2 }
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
		public float Accuracy { get; set; }
		public long Time { get; set; }
		public float DistanceTo (Location other)
		{
			float[] r = new float[1];
			DistanceBetween (Latitude, Longitude, other.Latitude, other.Longitude, r);
			return r [0];
		}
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
		public Accuracy Accuracy { get; set; }
	}
	/// <summary>One provider, "gps", at the device's location; `location LAT LONG` moves it.</summary>
	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";
		public IList<string> GetProviders (Criteria criteria, bool enabledOnly) { return new List<string> { GpsProvider }; }
		public IList<string> GetProviders (bool enabledOnly) { return new List<string> { GpsProvider }; }
		public string GetBestProvider (Criteria criteria, bool enabledOnly) { return GpsProvider; }
		public bool IsProviderEnabled (string provider) { return provider == GpsProvider || provider == NetworkProvider; }
		public Location GetLastKnownLocation (string provider) { return new Location (provider) { Latitude = Device.Latitude, Longitude = Device.Longitude }; }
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
		public string SubLocality { get; set; }
		public string CountryCode { get; set; }
		public int MaxAddressLineIndex { get { return 0; } }
		public string GetAddressLine (int i) { return Locality + ", " + CountryName; }
	}
	/// <summary>Every point resolves to Dubai, United Arab Emirates.</summary>
	public class Geocoder : Java.Lang.Object
	{
		public Geocoder (Context context) { }
		public Geocoder (Context context, Java.Util.Locale locale) { }
		public IList<Address> GetFromLocation (double lat, double lng, int max) { return new List<Address> { new Address { CountryName = "United Arab Emirates", Locality = "Dubai", AdminArea = "Dubai", CountryCode = "AE" } }; }
		public System.Threading.Tasks.Task<IList<Address>> GetFromLocationAsync (double lat, double lng, int max) { return System.Threading.Tasks.Task.FromResult (GetFromLocation (lat, lng, max)); }
		public static bool IsPresent { get { return true; } }
	}
}
