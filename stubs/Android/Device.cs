// Stand-in device: runs the app's activities in this process on one UI thread, prints the screen as text and takes the user's commands.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.StandIn
{
	/// <summary>The UI thread: a loop with its own SynchronizationContext.</summary>
	public class UiLoop : SynchronizationContext
	{
		readonly BlockingCollection<Action> _queue = new BlockingCollection<Action> ();
		int _queued, _running, _operations;
		public readonly System.Threading.Thread Thread;

		public UiLoop ()
		{
			Thread = new System.Threading.Thread (Loop) { IsBackground = true, Name = "ui" };
			Thread.Start ();
		}

		void Loop ()
		{
			SetSynchronizationContext (this);
			foreach (var action in _queue.GetConsumingEnumerable ()) {
				Interlocked.Increment (ref _running);
				Interlocked.Decrement (ref _queued);
				// An exception thrown by a queued action is logged and the loop carries on. On
				// Android, an uncaught exception on the main thread ends the app's process
				// instead.
				try { action (); } catch (System.Exception e) { Device.Log ("error: " + e.GetType ().Name + ": " + e.Message); if (Environment.GetEnvironmentVariable ("DEVICE_TRACE") != null) Console.Error.WriteLine (e); }
				Interlocked.Decrement (ref _running);
			}
		}

		public override void Post (SendOrPostCallback d, object state) { Enqueue (() => d (state)); }
		public override void Send (SendOrPostCallback d, object state) { Invoke (() => d (state)); }
		public override void OperationStarted () { Interlocked.Increment (ref _operations); }
		public override void OperationCompleted () { Interlocked.Decrement (ref _operations); }
		public override SynchronizationContext CreateCopy () { return this; }

		public void Enqueue (Action action) { Interlocked.Increment (ref _queued); _queue.Add (action); }

		/// <summary>Runs the action on the UI thread and waits for it.</summary>
		public void Invoke (Action action)
		{
			if (System.Threading.Thread.CurrentThread == Thread) { action (); return; }
			var done = new ManualResetEventSlim ();
			System.Exception error = null;
			Enqueue (() => { try { action (); } catch (System.Exception e) { error = e; } finally { done.Set (); } });
			done.Wait ();
			if (error != null) throw new TargetInvocationException (error);
		}

		bool Calm { get { return _queued == 0 && _running == 0 && _operations <= 0; } }

		/// <summary>Waits until nothing is queued or running, or the bounded wait passes.</summary>
		/// <summary>Waits until nothing is queued or running on the UI thread and no AsyncTask is working, or the bounded wait passes;
		/// background work that keeps going once the UI thread is calm (a task that sleeps) is waited for three seconds at most.</summary>
		public void WaitIdle (int maxMs, bool withBackground = true)
		{
			var end = DateTime.Now.AddMilliseconds (maxMs);
			var calmSince = DateTime.MaxValue;
			int calm = 0;
			while (DateTime.Now < end) {
				if (Calm && calmSince == DateTime.MaxValue) calmSince = DateTime.Now;
				if (!Calm) calmSince = DateTime.MaxValue;
				bool done = Calm && (!withBackground || Device.Background == 0 || DateTime.Now - calmSince > TimeSpan.FromSeconds (3));
				if (done) { if (++calm >= 3) return; } else calm = 0;
				System.Threading.Thread.Sleep (10);
			}
		}
	}

	public class ShownNotification
	{
		public int Id;
		public string Title, Text;
		public PendingIntent Intent;
	}

	/// <summary>The device: activity stack, services, settings of the outside world, the screen and the commands.</summary>
	public static class Device
	{
		public static UiLoop Ui;
		public static Assembly App;
		public static readonly List<Activity> Stack = new List<Activity> ();
		public static readonly Dictionary<Type, Service> Services = new Dictionary<Type, Service> ();
		public static readonly List<Dialog> Dialogs = new List<Dialog> ();
		/// <summary>A dialog shows over the activity whose window it belongs to.</summary>
		static IEnumerable<Dialog> Shown { get { return Dialogs.Where (d => d.Context == Top || !(d.Context is Activity)).ToList (); } }
		public static readonly List<string> Toasts = new List<string> ();
		public static readonly List<ShownNotification> Notifications = new List<ShownNotification> ();
		public static readonly List<string> Opened = new List<string> ();
		public static readonly Dictionary<string, Dictionary<string, object>> Preferences = new Dictionary<string, Dictionary<string, object>> ();
		public static bool Online = true;
		/// <summary>
		/// The location starts at this fixed point, or at the one given in DEVICE_LOCATION. It
		/// changes only through the location command, rather than following a position fix as on a
		/// device.
		/// </summary>
		public static double Latitude = 25.2048, Longitude = 55.2708;
		public static int Background;
		public static int IdleWaitMs = 4000;

		public static void Log (string line) { lock (Opened) Opened.Add (line); }

		/// <summary>Starts the app: creates the UI thread and starts the launcher activity.</summary>
		public static void Boot (Assembly app)
		{
			App = app;
			var lat = Environment.GetEnvironmentVariable ("DEVICE_LOCATION");
			if (!string.IsNullOrEmpty (lat)) {
				var p = lat.Split (',');
				Latitude = double.Parse (p [0], System.Globalization.CultureInfo.InvariantCulture);
				Longitude = double.Parse (p [1], System.Globalization.CultureInfo.InvariantCulture);
			}
			if (Ui == null) Ui = new UiLoop ();
			Internet.Start ();
			var launcher = app.GetTypes ().FirstOrDefault (t => t.GetCustomAttributes<ActivityAttribute> ().Any (a => a.MainLauncher));
			if (launcher == null) throw new InvalidOperationException ("the app has no launcher activity in the build");
			Ui.Invoke (() => Application.Context.StartActivity (launcher));
			// the first screen shows once the launcher activity is up, while its background work goes on
			Ui.WaitIdle (IdleWaitMs, false);
		}

		public static Activity Top { get { lock (Stack) return Stack.LastOrDefault (); } }

		public static Type FindAppType (string name)
		{
			return App.GetTypes ().FirstOrDefault (t => t.Name == name || t.FullName == name);
		}

		// ---------------- resources ----------------
		public static int IdOf (string kind, string name)
		{
			var t = App.GetTypes ().FirstOrDefault (x => x.FullName == "mitaVo.Resource+" + kind) ?? App.GetTypes ().FirstOrDefault (x => x.DeclaringType != null && x.DeclaringType.Name == "Resource" && x.Name == kind);
			var f = t == null ? null : t.GetField (name, BindingFlags.Public | BindingFlags.Static);
			return f == null ? 0 : (int)f.GetValue (null);
		}
		public static string NameOf (string kind, int id)
		{
			var t = App.GetTypes ().FirstOrDefault (x => x.FullName == "mitaVo.Resource+" + kind);
			if (t == null) return null;
			var f = t.GetFields (BindingFlags.Public | BindingFlags.Static).FirstOrDefault (x => x.FieldType == typeof(int) && (int)x.GetValue (null) == id);
			return f == null ? null : f.Name;
		}
		public static string IdName (int id) { return id == 0 || id == -1 ? null : NameOf ("Id", id); }

		public static XDocument ReadResource (string name)
		{
			if (App == null) return null;
			using (var s = App.GetManifestResourceStream (name)) {
				return s == null ? null : XDocument.Load (s);
			}
		}
		static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
		public static string Manifest (string attribute)
		{
			var doc = ReadResource ("AndroidManifest.xml");
			if (doc == null) return null;
			var a = doc.Root.Attribute (attribute) ?? doc.Root.Attribute (AndroidNs + attribute);
			return a == null ? null : a.Value;
		}
		public static string GetString (int id)
		{
			var name = NameOf ("String", id);
			var doc = ReadResource ("values/strings.xml");
			var e = doc == null ? null : doc.Root.Elements ("string").FirstOrDefault (x => (string)x.Attribute ("name") == name);
			// A string with no entry in values/strings.xml returns its resource name, and an
			// unknown id returns null. Android's GetString throws Resources.NotFoundException in
			// both cases.
			return e == null ? name : e.Value;
		}

		public static View Inflate (Context context, int layoutId)
		{
			var name = NameOf ("Layout", layoutId);
			var doc = name == null ? null : ReadResource ("layout/" + name + ".axml");
			// A layout that can't be found inflates to an empty LinearLayout here. Android throws
			// Resources.NotFoundException instead.
			if (doc == null) return new LinearLayout (context) { LayoutName = name };
			var root = Build (context, doc.Root);
			root.LayoutName = name;
			return root;
		}

		static View Build (Context context, XElement e)
		{
			var type = ViewType (e.Name.LocalName);
			View v;
			var ctor = type.GetConstructor (new [] { typeof(Context), typeof(Android.Util.IAttributeSet) });
			if (ctor != null) v = (View)ctor.Invoke (new object [] { context, null });
			else v = (View)Activator.CreateInstance (type, context);
			// Only the id, text and src attributes are read, and all other attributes are ignored.
			// Text and src are taken literally, so a reference such as @string/name is not
			// resolved the way Android's inflater would resolve it.
			var id = (string)e.Attribute (AndroidNs + "id");
			if (id != null) v.Id = IdOf ("Id", id.Substring (id.IndexOf ('/') + 1));
			var text = (string)e.Attribute (AndroidNs + "text");
			if (text != null && v is TextView) ((TextView)v).Text = text;
			var src = (string)e.Attribute (AndroidNs + "src");
			if (src != null && v is ImageView) ((ImageView)v).SetImageDrawable (new Android.Graphics.Drawables.Drawable { Source = src });
			if (v is ViewGroup)
				foreach (var c in e.Elements ()) ((ViewGroup)v).AddView (Build (context, c));
			return v;
		}

		static Type ViewType (string name)
		{
			if (name.Contains ('.')) {
				var t = App.GetType (name) ?? typeof(View).Assembly.GetType (name);
				if (t != null) return t;
			}
			foreach (var ns in new [] { "Android.Widget.", "Android.Views.", "Android.Webkit." }) {
				var t = typeof(View).Assembly.GetType (ns + name);
				if (t != null) return t;
			}
			// A tag that names no known view type becomes a plain View. Android's LayoutInflater
			// throws an InflateException instead.
			return typeof(View);
		}

		// ---------------- the screen ----------------
		public static string Screen ()
		{
			var sb = new StringBuilder ();
			Ui.Invoke (() => Render (sb));
			return sb.ToString ();
		}

		static void Render (StringBuilder sb)
		{
			var a = Top;
			if (a == null) sb.AppendLine ("== (no activity)");
			else {
				sb.AppendLine ("== " + a.GetType ().Name + (string.IsNullOrEmpty (a.Title) ? "" : " — " + a.Title));
				if (a.ContentView != null) RenderView (sb, a.ContentView, 0);
			}
			foreach (var d in Shown) d.Render (sb);
			// Each toast appears once, in the next screen render, and is then dropped. On a device
			// a toast stays up for a set time instead.
			foreach (var t in Toasts) sb.AppendLine ("[toast] " + t);
			Toasts.Clear ();
			lock (Opened) { foreach (var o in Opened) sb.AppendLine ("[device] " + o); Opened.Clear (); }
			for (int i = 0; i < Notifications.Count; i++)
				sb.AppendLine (("[notification " + i + "] " + Notifications [i].Title + " — " + Notifications [i].Text).TrimEnd ());
		}

		public static void RenderView (StringBuilder sb, View v, int depth)
		{
			if (v.Visibility != ViewStates.Visible) return;
			var line = v.Describe ();
			if (line != null) sb.Append (new string (' ', depth * 2)).AppendLine (line);
			if (v is AdapterView) ((AdapterView)v).RenderItems (sb, depth + 1);
			else if (v is ViewGroup)
				foreach (var c in ((ViewGroup)v).Children) RenderView (sb, c, line == null ? depth : depth + 1);
		}

		public static string Texts (View v)
		{
			var parts = new List<string> ();
			Collect (v, parts);
			return string.Join (" | ", parts);
		}
		static void Collect (View v, List<string> parts)
		{
			if (v == null || v.Visibility != ViewStates.Visible) return;
			var t = v.ShownText ();
			if (!string.IsNullOrEmpty (t)) parts.Add (t);
			if (v is ViewGroup) foreach (var c in ((ViewGroup)v).Children) Collect (c, parts);
		}

		// ---------------- commands ----------------
		/// <summary>Runs one command line and returns what the screen shows after it (or an error line).</summary>
		public static string Command (string line)
		{
			line = line.Trim ();
			if (line.Length == 0) return "";
			var words = Split (line);
			string error = null;
			try {
				switch (words [0]) {
				case "screen": break;
				case "wait": System.Threading.Thread.Sleep (int.Parse (words [1])); break;
				case "tap": error = OnUi (() => Tap (words [1])); break;
				case "item": error = OnUi (() => Item (words [1], int.Parse (words [2]))); break;
				case "type": error = OnUi (() => TypeText (words [1], string.Join (" ", words.Skip (2)))); break;
				case "select": error = OnUi (() => Select (words [1], int.Parse (words [2]))); break;
				case "dialog": error = OnUi (() => DialogButton (string.Join (" ", words.Skip (1)))); break;
				case "back": error = OnUi (Back); break;
				case "location":
					error = OnUi (() => SetLocation (double.Parse (words [1], System.Globalization.CultureInfo.InvariantCulture), double.Parse (words [2], System.Globalization.CultureInfo.InvariantCulture)));
					break;
				case "offline": error = OnUi (() => SetOnline (false)); break;
				case "online": error = OnUi (() => SetOnline (true)); break;
				case "push": error = OnUi (() => Push (string.Join (" ", words.Skip (1)))); break;
				case "notification": error = OnUi (() => OpenNotification (int.Parse (words [1]))); break;
				case "start": error = OnUi (() => Start (words [1], words.Skip (2))); break;
				default: return "error: unknown command '" + words [0] + "'\n";
				}
			} catch (System.Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				return "error: bad arguments for '" + words [0] + "'\n";
			}
			if (error != null) return "error: " + error + "\n";
			Ui.WaitIdle (IdleWaitMs);
			return Screen ();
		}

		static string OnUi (Func<string> f)
		{
			string r = null;
			Ui.Invoke (() => r = f ());
			return r;
		}

		static string[] Split (string line)
		{
			var words = new List<string> ();
			var sb = new StringBuilder ();
			bool quoted = false;
			foreach (var ch in line) {
				if (ch == '"') { quoted = !quoted; continue; }
				if (ch == ' ' && !quoted) { if (sb.Length > 0) { words.Add (sb.ToString ()); sb.Clear (); } continue; }
				sb.Append (ch);
			}
			if (sb.Length > 0) words.Add (sb.ToString ());
			return words.ToArray ();
		}

		static IEnumerable<View> All (View v)
		{
			yield return v;
			if (v is AdapterView)
				foreach (var c in ((AdapterView)v).ExtraViews)
					foreach (var x in All (c)) yield return x;
			if (v is ViewGroup)
				foreach (var c in ((ViewGroup)v).Children.ToList ())
					foreach (var x in All (c)) yield return x;
		}

		static View Find (string idOrText)
		{
			var dialogView = Shown.Select (d => d.ContentView).LastOrDefault (x => x != null);
			var roots = new List<View> ();
			if (dialogView != null) roots.Add (dialogView);
			if (Top != null && Top.ContentView != null) roots.Add (Top.ContentView);
			foreach (var root in roots) {
				var all = All (root).Where (v => v.Visibility == ViewStates.Visible).ToList ();
				var v = all.FirstOrDefault (x => IdName (x.Id) == idOrText) ?? all.FirstOrDefault (x => x.ShownText () == idOrText);
				if (v != null) return v;
			}
			return null;
		}

		static string Tap (string idOrText)
		{
			var v = Find (idOrText);
			if (v == null) return "no view '" + idOrText + "' on the screen";
			while (!v.TakesTap && v.Parent is View) v = (View)v.Parent;
			v.PerformClick ();
			return null;
		}

		static string Item (string id, int n)
		{
			var v = Find (id) as AdapterView;
			if (v == null) return "no list '" + id + "' on the screen";
			if (v.RawAdapter == null || n < 0 || n >= v.RawAdapter.Count) return "no item " + n + " in '" + id + "'";
			v.PerformItemClick (n);
			return null;
		}

		static string TypeText (string id, string text)
		{
			var v = Find (id) as TextView;
			if (v == null) return "no text field '" + id + "' on the screen";
			v.Text = text;
			return null;
		}

		static string Select (string id, int n)
		{
			var v = Find (id) as AdapterView;
			if (v == null) return "no spinner '" + id + "' on the screen";
			if (v.RawAdapter == null || n < 0 || n >= v.RawAdapter.Count) return "no item " + n + " in '" + id + "'";
			v.SetSelection (n);
			return null;
		}

		/// <summary>The back key closes the open dialog first (a cancelable one), as on a device.</summary>
		static string Back ()
		{
			if (Top == null) return "no activity";
			var d = Shown.LastOrDefault ();
			if (d != null) { if (d.Cancelable) d.Cancel (); return null; }
			Top.OnBackPressed ();
			return null;
		}

		static string DialogButton (string text)
		{
			var d = Shown.LastOrDefault (x => x.HasButton (text));
			if (d == null) return "no dialog button '" + text + "'";
			d.Press (text);
			return null;
		}

		public static readonly List<Action<double, double>> LocationListeners = new List<Action<double, double>> ();
		static string SetLocation (double lat, double lng)
		{
			Latitude = lat; Longitude = lng;
			foreach (var l in LocationListeners.ToList ()) l (lat, lng);
			return null;
		}

		static string SetOnline (bool online)
		{
			Online = online;
			Application.Context.SendBroadcast (new Intent (Android.Net.ConnectivityManager.ConnectivityAction));
			return null;
		}

		static string Push (string message)
		{
			var service = App.GetTypes ().FirstOrDefault (t => typeof(Gcm.Client.GcmServiceBase).IsAssignableFrom (t) && !t.IsAbstract);
			if (service == null) return "the app has no push service";
			var s = (Gcm.Client.GcmServiceBase)GetService (service);
			var intent = new Intent ();
			intent.PutExtra ("msg", message);
			s.DeliverMessage (Application.Context, intent);
			return null;
		}

		static string OpenNotification (int n)
		{
			if (n < 0 || n >= Notifications.Count) return "no notification " + n;
			var note = Notifications [n];
			Notifications.RemoveAt (n);
			if (note.Intent != null) note.Intent.Send ();
			return null;
		}

		static string Start (string name, IEnumerable<string> extras)
		{
			var t = FindAppType (name);
			if (t == null || !typeof(Activity).IsAssignableFrom (t)) return "no activity '" + name + "'";
			var i = new Intent (Application.Context, t);
			string key = null;
			foreach (var w in extras) {
				var eq = w.IndexOf ('=');
				if (eq > 0) { key = w.Substring (0, eq); i.PutExtra (key, w.Substring (eq + 1)); }
				else if (key != null) i.PutExtra (key, i.GetStringExtra (key) + " " + w);
			}
			Application.Context.StartActivity (i);
			return null;
		}

		// ---------------- activities and services ----------------
		/// <summary>As on a device, the new activity starts once the caller's current work on the UI thread is done.</summary>
		public static void StartActivity (Intent intent)
		{
			Interlocked.Increment (ref _launching);
			Ui.Enqueue (() => { Interlocked.Decrement (ref _launching); Launch (intent); });
		}
		static int _launching;

		static void Launch (Intent intent)
		{
			var type = intent.Component;
			if (type == null) {
				// another app (dialer, browser, maps, share sheet) comes to the front; back returns to this one
				Log ("open " + intent.Describe ());
				type = typeof(OtherApp);
			}
			var below = Top;
			if ((intent.Flags & ActivityFlags.ClearTask) != 0) {
				foreach (var a in Stack.ToList ()) if (a != below) Remove (a);
			} else if ((intent.Flags & ActivityFlags.ClearTop) != 0) {
				var existing = Stack.LastOrDefault (a => a.GetType () == type);
				if (existing != null)
					foreach (var a in Stack.Skip (Stack.IndexOf (existing)).ToList ()) if (a != below) Remove (a);
			}
			var next = (Activity)Activator.CreateInstance (type);
			next.Intent = intent;
			if (below != null) below.DoPause ();
			lock (Stack) Stack.Add (next);
			next.DoCreate ();
			if (below != null) {
				below.DoStop ();
				if (below.NoHistory || (intent.Flags & ActivityFlags.ClearTask) != 0 || (intent.Flags & ActivityFlags.ClearTop) != 0 && below.GetType () == type) Remove (below);
			}
		}

		static void Remove (Activity a)
		{
			lock (Stack) Stack.Remove (a);
			Dialogs.RemoveAll (d => d.Context == a);
			a.DoDestroy ();
		}

		public static void Finish (Activity a) { Ui.Enqueue (() => Close (a)); }

		static void Close (Activity a)
		{
			if (!Stack.Contains (a)) return;
			if (a != Top) { Remove (a); return; }
			a.DoPause ();
			lock (Stack) Stack.Remove (a);
			var below = Top;
			// an activity that finishes while starting another hands over to it, not to the one below
			if (below != null && _launching == 0) below.DoRestart ();
			a.DoStop ();
			a.DoDestroy ();
			Dialogs.RemoveAll (d => d.Context == a);
		}

		public static Service GetService (Type type)
		{
			Service s;
			if (!Services.TryGetValue (type, out s)) {
				s = (Service)Activator.CreateInstance (type);
				Services [type] = s;
				s.OnCreate ();
			}
			return s;
		}

		public static void StartService (Intent intent)
		{
			if (intent.Component == null) return;
			var s = GetService (intent.Component);
			s.DeliverStart (intent);
		}

		public static void StopService (Type type)
		{
			Service s;
			if (Services.TryGetValue (type, out s)) { Services.Remove (type); s.OnDestroy (); }
		}
	}

	/// <summary>Another app on the device, opened by an intent the app can't handle itself: its screen says what it shows.</summary>
	public class OtherApp : Activity
	{
		protected override void OnCreate (Android.OS.Bundle savedInstanceState)
		{
			Title = Intent.Describe ();
		}
	}
}
