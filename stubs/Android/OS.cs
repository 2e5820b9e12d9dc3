// Stand-in for Android.OS, Android.Runtime and Android.Util: bundles, handlers, async tasks, build data and logging, on the stand-in device's UI thread.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.StandIn;

namespace Android.OS
{
	public interface IBinder { }
	public interface IParcelable { }
	public class Binder : Java.Lang.Object, IBinder { }

	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> _values = new Dictionary<string, object> ();
		public void Put (string key, object value) { _values [key] = value; }
		public object Get (string key) { object v; return _values.TryGetValue (key, out v) ? v : null; }
		public bool ContainsKey (string key) { return _values.ContainsKey (key); }
		public ICollection<string> KeySet () { return _values.Keys; }
		public bool IsEmpty { get { return _values.Count == 0; } }
		public int Size () { return _values.Count; }
		public void PutString (string key, string value) { Put (key, value); }
		public void PutInt (string key, int value) { Put (key, value); }
		public void PutBoolean (string key, bool value) { Put (key, value); }
		public string GetString (string key) { var v = Get (key); return v == null ? null : Convert.ToString (v); }
		public string GetString (string key, string def) { return GetString (key) ?? def; }
		public int GetInt (string key) { return GetInt (key, 0); }
		public int GetInt (string key, int def) { var v = Get (key); return v is int ? (int)v : def; }
		public bool GetBoolean (string key) { return GetBoolean (key, false); }
		public bool GetBoolean (string key, bool def) { var v = Get (key); return v is bool ? (bool)v : def; }
	}

	public class Handler : Java.Lang.Object
	{
		public Handler () { }
		public Handler (Looper looper) { }
		public bool Post (Action action) { Device.Ui.Enqueue (action); return true; }
		public bool Post (Java.Lang.IRunnable r) { return Post (r.Run); }
		public bool PostDelayed (Action action, long ms)
		{
			System.Threading.Timer timer = null;
			timer = new System.Threading.Timer (_ => { timer.Dispose (); Device.Ui.Enqueue (action); }, null, ms, System.Threading.Timeout.Infinite);
			return true;
		}
		public bool PostDelayed (Java.Lang.IRunnable r, long ms) { return PostDelayed (r.Run, ms); }
		public void RemoveCallbacks (Java.Lang.IRunnable r) { }
		public void RemoveCallbacksAndMessages (Java.Lang.Object token) { }
		public bool SendEmptyMessage (int what) { return true; }
	}
	public class Looper : Java.Lang.Object
	{
		public static Looper MainLooper { get { return new Looper (); } }
		public static Looper MyLooper () { return new Looper (); }
		public static void Prepare () { }
	}

	public enum AsyncTaskStatus { Pending = 0, Running = 1, Finished = 2 }

	/// <summary>OnPreExecute and OnPostExecute run on the UI thread, DoInBackground on a worker, as on a device.</summary>
	public abstract class AsyncTask : Java.Lang.Object
	{
		public AsyncTaskStatus Status { get; private set; }
		public bool IsCancelled { get; private set; }
		protected virtual void OnPreExecute () { }
		protected abstract Java.Lang.Object DoInBackground (params Java.Lang.Object[] @params);
		protected virtual void OnPostExecute (Java.Lang.Object result) { }
		protected virtual void OnProgressUpdate (params Java.Lang.Object[] values) { }
		protected virtual void OnCancelled () { }
		protected void PublishProgress (params Java.Lang.Object[] values) { Device.Ui.Enqueue (() => OnProgressUpdate (values)); }
		public bool Cancel (bool mayInterrupt) { IsCancelled = true; return true; }
		public AsyncTask Execute (params Java.Lang.Object[] @params)
		{
			Status = AsyncTaskStatus.Running;
			Device.Ui.Invoke (OnPreExecute);
			System.Threading.Interlocked.Increment (ref Device.Background);
			Task.Run (() => {
				Java.Lang.Object result = null;
				try { result = DoInBackground (@params); } catch (Exception e) { Device.Log ("error: " + e.Message); }
				Device.Ui.Enqueue (() => {
					System.Threading.Interlocked.Decrement (ref Device.Background);
					Status = AsyncTaskStatus.Finished;
					if (IsCancelled) OnCancelled (); else OnPostExecute (result);
				});
			});
			return this;
		}
		public AsyncTask Execute () { return Execute (new Java.Lang.Object[0]); }
	}

	public static class Build
	{
		public static string Manufacturer = "Samsung";
		public static string Model = "GT-I9300";
		public static string Device = "m0";
		public static string Brand = "samsung";
		public static string Product = "m0xx";
		public static string Serial = "4df1e8c3320a3f4b";
		public static class VERSION
		{
			public static string Release = "4.4.2";
			public static BuildVersionCodes SdkInt = BuildVersionCodes.Kitkat;
			public static string Sdk = "19";
		}
		public static class VERSION_CODES { public const int Gingerbread = 9, Honeycomb = 11, IceCreamSandwich = 14, JellyBean = 16, Kitkat = 19, Lollipop = 21; }
	}
	public enum BuildVersionCodes { Gingerbread = 9, Honeycomb = 11, IceCreamSandwich = 14, JellyBean = 16, JellyBeanMr1 = 17, JellyBeanMr2 = 18, Kitkat = 19, Lollipop = 21, M = 23 }

	public static class Environment
	{
		public static Java.IO.File ExternalStorageDirectory { get { return new Java.IO.File (System.IO.Path.GetTempPath ()); } }
		public static string ExternalStorageState { get { return MediaMounted; } }
		public const string MediaMounted = "mounted";
		public static string DirectoryDownloads = "Download";
		public static string DirectoryPictures = "Pictures";
		public static Java.IO.File GetExternalStoragePublicDirectory (string type) { return new Java.IO.File (System.IO.Path.GetTempPath ()); }
	}
	public static class SystemClock { public static long ElapsedRealtime () { return System.Environment.TickCount64; } public static long UptimeMillis () { return System.Environment.TickCount64; } }
	public class StrictMode : Java.Lang.Object
	{
		public static void SetThreadPolicy (ThreadPolicy p) { }
		public class ThreadPolicy : Java.Lang.Object
		{
			public class Builder : Java.Lang.Object { public Builder PermitAll () { return this; } public ThreadPolicy Build () { return new ThreadPolicy (); } }
		}
	}
	public class Vibrator : Java.Lang.Object { public void Vibrate (long ms) { } }
	public class PowerManager : Java.Lang.Object { }
	public class CountDownTimer : Java.Lang.Object
	{
		readonly long _total, _interval;
		public CountDownTimer (long millisInFuture, long countDownInterval) { _total = millisInFuture; _interval = countDownInterval; }
		public virtual void OnTick (long millisUntilFinished) { }
		public virtual void OnFinish () { }
		public CountDownTimer Start () { new Handler ().PostDelayed (OnFinish, _total); return this; }
		public void Cancel () { }
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager { public static void UpdateIdValues () { } }
	[AttributeUsage (AttributeTargets.All)]
	public class RegisterAttribute : Attribute { public RegisterAttribute (string name) { } public RegisterAttribute (string name, string sig, string connector) { } }
	[AttributeUsage (AttributeTargets.All)]
	public class PreserveAttribute : Attribute { public bool AllMembers { get; set; } }
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }
	public class JavaList<T> : List<T> { }
	public class JavaDictionary<K, V> : Dictionary<K, V> { }
	public static class Extensions { public static T JavaCast<T> (this Java.Lang.Object o) where T : class { return o == null ? null : o.JavaCast<T> (); } }
}

namespace Android.Util
{
	public interface IAttributeSet { }
	public static class Log
	{
		public static int Debug (string tag, string msg) { return 0; }
		public static int Info (string tag, string msg) { return 0; }
		public static int Error (string tag, string msg) { return 0; }
		public static int Warn (string tag, string msg) { return 0; }
		public static int Verbose (string tag, string msg) { return 0; }
		public static int Debug (string tag, string format, params object[] args) { return 0; }
		public static int Info (string tag, string format, params object[] args) { return 0; }
		public static int Error (string tag, string format, params object[] args) { return 0; }
		public static int Warn (string tag, string format, params object[] args) { return 0; }
	}
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }
	public enum DisplayMetricsDensity { Low = 120, Medium = 160, High = 240, Xhigh = 320, Default = 160 }
	/// <summary>One phone's display: 480 x 800 pixels at 1.5 density.</summary>
	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels = 480, HeightPixels = 800;
		public float Density = 1.5f, ScaledDensity = 1.5f, Xdpi = 240, Ydpi = 240;
		public DisplayMetricsDensity DensityDpi = DisplayMetricsDensity.High;
	}
	public static class TypedValue
	{
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			return unit == ComplexUnitType.Px ? value : value * (unit == ComplexUnitType.Sp ? metrics.ScaledDensity : metrics.Density);
		}
	}
	public static class Patterns
	{
		public static readonly Java.Util.Regex.Pattern EmailAddress = Java.Util.Regex.Pattern.Compile (@"[a-zA-Z0-9\+\.\_\%\-\+]{1,256}\@[a-zA-Z0-9][a-zA-Z0-9\-]{0,64}(\.[a-zA-Z0-9][a-zA-Z0-9\-]{0,25})+");
		public static readonly Java.Util.Regex.Pattern Phone = Java.Util.Regex.Pattern.Compile (@"(\+[0-9]+[\- \.]*)?(\([0-9]+\)[\- \.]*)?([0-9][0-9\- \.]+[0-9])");
		public static readonly Java.Util.Regex.Pattern WebUrl = Java.Util.Regex.Pattern.Compile (@"https?://\S+");
	}
	public static class Base64
	{
		public static string EncodeToString (byte[] input, Base64Flags flags) { return Convert.ToBase64String (input); }
		public static byte[] Decode (string s, Base64Flags flags) { return Convert.FromBase64String (s); }
	}
	[Flags] public enum Base64Flags { Default = 0, NoWrap = 2, UrlSafe = 8 }
}
