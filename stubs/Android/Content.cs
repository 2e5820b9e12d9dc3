// Stand-in for Android.Content, Android.Content.PM and Android.Content.Res: contexts, intents, preferences and package data, backed by the stand-in device.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.StandIn;

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x4000000, ClearTask = 0x8000 }
	public enum FileCreationMode { Private = 0 }

	public interface IDialogInterface { }
	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; private set; }
	}

	public abstract class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity";
		public const string LocationService = "location";
		public const string TelephonyService = "phone";
		public const string NotificationService = "notification";
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";
		public const string WindowService = "window";
		public const string WifiService = "wifi";

		/// <summary>
		/// Without a package attribute in the embedded manifest this stub returns a fixed name
		/// instead of the app's real package.
		/// </summary>
		public virtual string PackageName { get { return Device.Manifest ("package") ?? "mitaVo"; } }
		public virtual Android.Content.PM.PackageManager PackageManager { get { return new Android.Content.PM.PackageManager (); } }
		public virtual Android.Content.Res.Resources Resources { get { return new Android.Content.Res.Resources (); } }
		public virtual ContentResolver ContentResolver { get { return new ContentResolver (); } }

		public virtual void StartActivity (Intent intent) { Device.StartActivity (intent); }
		public virtual void StartActivity (Type type) { StartActivity (new Intent (this, type)); }
		/// <summary>
		/// The service is started synchronously on the calling thread and null is always returned,
		/// unlike Android, which starts it later on the main thread and returns the component name.
		/// </summary>
		public virtual ComponentName StartService (Intent intent) { Device.StartService (intent); return null; }
		/// <summary>
		/// Returns true even when no such service runs; Android returns false then.
		/// </summary>
		public virtual bool StopService (Intent intent) { if (intent.Component != null) Device.StopService (intent.Component); return true; }
		/// <summary>
		/// Receivers run at once on the calling thread, while Android delivers broadcasts
		/// asynchronously on the main thread.
		/// </summary>
		public virtual void SendBroadcast (Intent intent) { BroadcastReceiver.Deliver (this, intent); }
		/// <summary>Connectivity is a sticky broadcast: a receiver registered for it hears the current state at once.</summary>
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			BroadcastReceiver.Register (receiver, filter);
			if (filter.Actions.Contains (Android.Net.ConnectivityManager.ConnectivityAction)) {
				var sticky = new Intent (Android.Net.ConnectivityManager.ConnectivityAction);
				Device.Ui.Enqueue (() => receiver.OnReceive (this, sticky));
				return sticky;
			}
			return null;
		}
		public virtual object GetSystemService (string name) { return SystemServices.Get (this, name); }
		/// <summary>
		/// The mode is ignored and values live only in memory in Device.Preferences, so nothing
		/// survives the process; Commit writes nothing and always returns true.
		/// </summary>
		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode) { return new SharedPreferences (name); }
	}

	public class ContextWrapper : Context { }

	public class ComponentName : Java.Lang.Object
	{
	}

	public class ContentResolver : Java.Lang.Object { }

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraCc = "android.intent.extra.CC";
		public const string ExtraStream = "android.intent.extra.STREAM";

		public Bundle Extras { get; private set; }
		public Type Component { get; private set; }
		public ActivityFlags Flags { get; set; }
		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; set; }
		public Intent Chosen;

		public Intent () { Extras = new Bundle (); }
		public Intent (string action) : this () { Action = action; }
		public Intent (string action, Android.Net.Uri uri) : this () { Action = action; Data = uri; }
		public Intent (Context context, Type type) : this () { Component = type; }

		public Intent SetClass (Context context, Type type) { Component = type; return this; }
		public Intent SetType (string type) { Type = type; return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		/// <summary>
		/// The package is ignored.
		/// </summary>
		public Intent SetPackage (string package) { return this; }
		public Intent PutExtra (string key, string value) { Extras.Put (key, value); return this; }
		public Intent PutExtra (string key, int value) { Extras.Put (key, value); return this; }
		public Intent PutExtra (string key, string[] value) { Extras.Put (key, value); return this; }
		public Intent PutExtra (string key, IParcelable value) { Extras.Put (key, value); return this; }
		public Intent PutExtras (Bundle extras) { foreach (var k in extras.KeySet ()) Extras.Put (k, extras.Get (k)); return this; }
		public string GetStringExtra (string key) { return Extras.GetString (key); }
		public int GetIntExtra (string key, int def) { return Extras.GetInt (key, def); }
		public bool HasExtra (string key) { return Extras.ContainsKey (key); }

		/// <summary>
		/// The chooser title is stored in Type rather than as an extra.
		/// </summary>
		public static Intent CreateChooser (Intent target, string title) { return new Intent ("chooser") { Chosen = target, Type = title }; }

		public string Describe ()
		{
			var i = Chosen ?? this;
			var parts = new List<string> ();
			parts.Add (i.Action ?? "(no action)");
			if (i.Data != null) parts.Add (i.Data.ToString ());
			foreach (var k in i.Extras.KeySet ()) {
				var v = i.Extras.Get (k);
				parts.Add (k.Replace ("android.intent.extra.", "") + "=" + (v is string[] ? string.Join (",", (string[])v) : v));
			}
			return string.Join (" ", parts);
		}
	}

	public class IntentFilter : Java.Lang.Object
	{
		public readonly List<string> Actions = new List<string> ();
		public IntentFilter (string action) { Actions.Add (action); }
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> _registered = new List<KeyValuePair<BroadcastReceiver, IntentFilter>> ();
		public abstract void OnReceive (Context context, Intent intent);

		internal static void Register (BroadcastReceiver r, IntentFilter f) { _registered.Add (new KeyValuePair<BroadcastReceiver, IntentFilter> (r, f)); }

		/// <summary>Delivers a broadcast to registered receivers and to the app's receivers declared for that action.</summary>
		internal static void Deliver (Context context, Intent intent)
		{
			foreach (var r in _registered.ToList ())
				if (r.Value.Actions.Contains (intent.Action)) r.Key.OnReceive (context, intent);
			if (Device.App == null) return;
			foreach (var t in Device.App.GetTypes ().Where (t => typeof(BroadcastReceiver).IsAssignableFrom (t) && !t.IsAbstract && !t.ContainsGenericParameters)) {
				var declared = t.GetCustomAttributes (typeof(IntentFilterAttribute), true).Cast<IntentFilterAttribute> ();
				if (declared.Any (a => a.Actions.Contains (intent.Action)))
					((BroadcastReceiver)Activator.CreateInstance (t)).OnReceive (context, intent);
			}
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string[] actions) { Actions = actions; }
		public string[] Actions { get; private set; }
		public string[] Categories { get; set; }
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor Remove (string key);
		bool Commit ();
	}

	public interface ISharedPreferences
	{
		string GetString (string key, string def);
		bool GetBoolean (string key, bool def);
		ISharedPreferencesEditor Edit ();
	}

	class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
	{
		readonly Dictionary<string, object> _values;
		public SharedPreferences (string name)
		{
			lock (Device.Preferences) {
				if (!Device.Preferences.TryGetValue (name ?? "", out _values)) Device.Preferences [name ?? ""] = _values = new Dictionary<string, object> ();
			}
		}
		object Get (string key) { object v; return _values.TryGetValue (key, out v) ? v : null; }
		public string GetString (string key, string def) { return Get (key) as string ?? def; }
		public bool GetBoolean (string key, bool def) { var v = Get (key); return v is bool ? (bool)v : def; }
		public ISharedPreferencesEditor Edit () { return this; }
		public ISharedPreferencesEditor PutString (string key, string value) { _values [key] = value; return this; }
		public ISharedPreferencesEditor PutBoolean (string key, bool value) { _values [key] = value; return this; }
		public ISharedPreferencesEditor Remove (string key) { _values.Remove (key); return this; }
		public bool Commit () { return true; }
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Landscape = 0, Portrait = 1, SensorPortrait = 7 }

	public class PackageInfo : Java.Lang.Object
	{
		public string VersionName;
		public int VersionCode;
		public string PackageName;
	}

	public class PackageManager : Java.Lang.Object
	{
		/// <summary>
		/// Both arguments are ignored: any name gives the manifest's data, with versionCode 0 when
		/// it is missing or not a number, where Android throws for an unknown package.
		/// </summary>
		public PackageInfo GetPackageInfo (string packageName, int flags) { return Info (); }
		static PackageInfo Info ()
		{
			int code;
			int.TryParse (Device.Manifest ("versionCode"), out code);
			return new PackageInfo { VersionName = Device.Manifest ("versionName"), VersionCode = code, PackageName = Device.Manifest ("package") };
		}
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public Android.Util.DisplayMetrics DisplayMetrics { get { return new Android.Util.DisplayMetrics (); } }
		public Android.Graphics.Drawables.Drawable GetDrawable (int id) { return new Android.Graphics.Drawables.Drawable { Source = "@drawable/" + Device.NameOf ("Drawable", id) }; }
	}
}
