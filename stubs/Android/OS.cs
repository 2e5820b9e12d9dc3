// Stand-in for Android.OS, Android.Runtime and Android.Util: bundles, async tasks, build data and logging, on the stand-in device's UI thread.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.StandIn;

namespace Android.OS
{
	public interface IBinder { }
	public interface IParcelable { }

	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> _values = new Dictionary<string, object> ();
		public void Put (string key, object value) { _values [key] = value; }
		public object Get (string key) { object v; return _values.TryGetValue (key, out v) ? v : null; }
		public bool ContainsKey (string key) { return _values.ContainsKey (key); }
		public ICollection<string> KeySet () { return _values.Keys; }
		/// <summary>
		/// Any stored value is turned into text here, whereas Android gives null when the value
		/// under the key is not a string.
		/// </summary>
		public string GetString (string key) { var v = Get (key); return v == null ? null : Convert.ToString (v); }
		public int GetInt (string key, int def) { var v = Get (key); return v is int ? (int)v : def; }
	}

	public enum AsyncTaskStatus { Running = 1, Finished = 2 }

	/// <summary>OnPreExecute and OnPostExecute run on the UI thread, DoInBackground on a worker, as on a device.</summary>
	public abstract class AsyncTask : Java.Lang.Object
	{
		public AsyncTaskStatus Status { get; private set; }
		public bool IsCancelled { get; private set; }
		protected virtual void OnPreExecute () { }
		protected abstract Java.Lang.Object DoInBackground (params Java.Lang.Object[] @params);
		protected virtual void OnPostExecute (Java.Lang.Object result) { }
		protected virtual void OnCancelled () { }
		public AsyncTask Execute (params Java.Lang.Object[] @params)
		{
			Status = AsyncTaskStatus.Running;
			Device.Ui.Invoke (OnPreExecute);
			System.Threading.Interlocked.Increment (ref Device.Background);
			Task.Run (() => {
				Java.Lang.Object result = null;
				// An exception is only logged and OnPostExecute still runs with a null result; on
				// Android such an exception is not caught by AsyncTask.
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
		public static class VERSION
		{
			public static string Release = "4.4.2";
		}
	}

	public static class Environment
	{
		public static Java.IO.File ExternalStorageDirectory { get { return new Java.IO.File (System.IO.Path.GetTempPath ()); } }
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager { public static void UpdateIdValues () { } }
}

namespace Android.Util
{
	public interface IAttributeSet { }
	public static class Log
	{
		/// <summary>
		/// Every Log method drops its message and returns 0, whereas Android writes to the log and
		/// returns the number of bytes written.
		/// </summary>
		public static int Debug (string tag, string msg) { return 0; }
		public static int Info (string tag, string msg) { return 0; }
		public static int Error (string tag, string msg) { return 0; }
		public static int Warn (string tag, string msg) { return 0; }
		public static int Info (string tag, string format, params object[] args) { return 0; }
	}
	public enum ComplexUnitType { Dip = 1, Sp = 2 }
	/// <summary>One phone's display: 480 x 800 pixels at 1.5 density.</summary>
	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels = 480, HeightPixels = 800;
		public float Density = 1.5f;
	}
}
