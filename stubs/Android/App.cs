// Stand-in for Android.App: activities, services, dialogs, notifications and the manifest attributes, backed by the stand-in device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.OS;
using Android.StandIn;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public bool MainLauncher { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool NoHistory { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
	}
	[AttributeUsage (AttributeTargets.Class)]
	public class ServiceAttribute : Attribute { public bool Exported { get; set; } }
	[AttributeUsage (AttributeTargets.Class)]
	public class BroadcastReceiverAttribute : Attribute { public string Permission { get; set; } }

	public class Application : ContextWrapper
	{
		static Application _app;
		public static Context Context { get { return _app ?? (_app = new Application ()); } }
	}

	public class ContextThemeWrapper : ContextWrapper { }

	public class Activity : ContextThemeWrapper
	{
		public Intent Intent { get; set; }
		public View ContentView;
		string _title;
		public string Title {
			get {
				if (_title != null) return _title;
				var a = (ActivityAttribute)Attribute.GetCustomAttribute (GetType (), typeof(ActivityAttribute));
				return a == null ? null : a.Label;
			}
			set { _title = value; }
		}
		public bool NoHistory {
			get { var a = (ActivityAttribute)Attribute.GetCustomAttribute (GetType (), typeof(ActivityAttribute)); return a != null && a.NoHistory; }
		}
		public bool IsFinishing { get; private set; }
		public virtual LayoutInflater LayoutInflater { get { return new LayoutInflater (this); } }
		/// <summary>
		/// Each read makes a new Window, whereas Android keeps one window per activity.
		/// </summary>
		public Window Window { get { return new Window (); } }
		public ActionBar ActionBar { get; } = new ActionBar ();

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnRestart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		public virtual void OnBackPressed () { Finish (); }

		bool _started, _resumed;
		/// <summary>
		/// The saved state is always null, unlike Android, which passes it back when it recreates
		/// an activity.
		/// </summary>
		internal void DoCreate () { OnCreate (null); _started = true; OnStart (); _resumed = true; OnResume (); }
		internal void DoPause () { if (!_resumed) return; _resumed = false; OnPause (); }
		internal void DoStop () { if (!_started) return; _started = false; OnStop (); }
		internal void DoRestart () { OnRestart (); _started = true; OnStart (); _resumed = true; OnResume (); }
		internal void DoDestroy () { IsFinishing = true; OnDestroy (); }

		public virtual void SetContentView (int layoutResId) { SetContentView (Device.Inflate (this, layoutResId)); }
		public virtual void SetContentView (View view) { ContentView = view; if (view.LayoutParameters == null) view.LayoutParameters = new FrameLayout.LayoutParams (-1, -1); }
		public View FindViewById (int id) { return ContentView == null ? null : ContentView.FindViewById (id); }
		public T FindViewById<T> (int id) where T : View { return FindViewById (id) as T; }
		public virtual void Finish () { IsFinishing = true; Device.Finish (this); }
		public void RunOnUiThread (Action action) { Device.Ui.Enqueue (action); }
		public void SetProgress (int p) { }
		/// <summary>
		/// Always true and enables nothing; Android can refuse a feature and throws once content
		/// has been added.
		/// </summary>
		public bool RequestWindowFeature (WindowFeatures feature) { return true; }
	}

	public class ActionBar : Java.Lang.Object
	{
		/// <summary>
		/// These setters do nothing, so no icon, logo or background reaches the rendered screen.
		/// </summary>
		public void SetDisplayShowHomeEnabled (bool b) { }
		public void SetDisplayShowCustomEnabled (bool b) { }
		public void SetDisplayUseLogoEnabled (bool b) { }
		public ActionBarDisplayOptions DisplayOptions { get; set; }
		public View CustomView { get; set; }
		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable d) { }
		public void SetIcon (Android.Graphics.Drawables.Drawable d) { }
	}

	[Flags] public enum ActionBarDisplayOptions { ShowCustom = 16 }

	public abstract class Service : ContextWrapper
	{
		int _startId;
		public virtual void OnCreate () { }
		public virtual void OnStart (Intent intent, int startId) { }
		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId) { OnStart (intent, startId); return StartCommandResult.Sticky; }
		public virtual void OnDestroy () { }
		public abstract IBinder OnBind (Intent intent);
		internal virtual void DeliverStart (Intent intent) { OnStartCommand (intent, 0, ++_startId); }
	}

	public enum StartCommandResult { Sticky = 1 }
	[Flags] public enum StartCommandFlags { }

	public abstract class IntentService : Service
	{
		protected IntentService () { }
		protected IntentService (string name) { }
		protected abstract void OnHandleIntent (Intent intent);
		public override IBinder OnBind (Intent intent) { return null; }
		/// <summary>
		/// Runs OnHandleIntent at once on the caller's thread and never stops the service, whereas
		/// Android queues intents for a worker thread and stops the service once the queue is
		/// empty.
		/// </summary>
		internal override void DeliverStart (Intent intent)
		{
			base.DeliverStart (intent);
			OnHandleIntent (intent);
		}
	}

	public class PendingIntent : Java.Lang.Object
	{
		internal readonly Intent Intent;
		readonly bool _service;
		internal PendingIntent (Intent intent, bool service) { Intent = intent; _service = service; }
		/// <summary>
		/// The requestCode and flags are ignored and each call gives a new object, so UpdateCurrent
		/// and OneShot have no effect here.
		/// </summary>
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) { return new PendingIntent (intent, false); }
		public static PendingIntent GetService (Context context, int requestCode, Intent intent, PendingIntentFlags flags) { return new PendingIntent (intent, true); }
		public void Send ()
		{
			if (_service) Application.Context.StartService (Intent);
			else Application.Context.StartActivity (Intent);
		}
		/// <summary>Hands the intent to its target with extra values, as the system does for geofence transitions.</summary>
		public void Send (Intent fillIn)
		{
			Intent.PutExtras (fillIn.Extras);
			Send ();
		}
	}
	[Flags] public enum PendingIntentFlags { OneShot = 0x40000000, UpdateCurrent = 0x8000000 }

	[Flags] public enum NotificationFlags { AutoCancel = 16 }

	public class Notification : Java.Lang.Object
	{
		public string Title, Text;
		public PendingIntent ContentIntent;
		public NotificationFlags Flags;
		public Notification () { }
		/// <summary>
		/// The icon is ignored and the ticker text becomes the body text.
		/// </summary>
		public Notification (int icon, string tickerText) { Text = tickerText; }
		public void SetLatestEventInfo (Context context, string title, string text, PendingIntent intent) { Title = title; Text = text; ContentIntent = intent; }

		public class Builder : Java.Lang.Object
		{
			readonly Notification _n = new Notification ();
			public Builder (Context context) { }
			public Builder SetContentTitle (string t) { _n.Title = t; return this; }
			public Builder SetContentText (string t) { _n.Text = t; return this; }
			public Builder SetContentIntent (PendingIntent i) { _n.ContentIntent = i; return this; }
			/// <summary>
			/// Ignored: the AutoCancel flag is never set.
			/// </summary>
			public Builder SetAutoCancel (bool b) { return this; }
			public Notification Build () { return _n; }
		}
	}

	public class NotificationManager : Java.Lang.Object
	{
		public void Notify (int id, Notification n)
		{
			Device.Notifications.RemoveAll (x => x.Id == id);
			Device.Notifications.Add (new ShownNotification { Id = id, Title = n.Title, Text = n.Text, Intent = n.ContentIntent });
		}
	}

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		protected readonly Context _context;
		public View ContentView;
		public string TitleText;
		public bool IsShowing { get; private set; }
		public Dialog (Context context) { _context = context; }
		public Context Context { get { return _context; } }
		public bool Cancelable = true;
		public virtual void Show () { IsShowing = true; if (!Device.Dialogs.Contains (this)) Device.Dialogs.Add (this); }
		public virtual void Dismiss () { IsShowing = false; Device.Dialogs.Remove (this); DismissEvent?.Invoke (this, EventArgs.Empty); }
		public void Hide () { IsShowing = false; Device.Dialogs.Remove (this); }
		public void Cancel () { Dismiss (); }
		public event EventHandler DismissEvent;
		internal virtual void Render (StringBuilder sb)
		{
			sb.AppendLine ("[dialog] " + TitleText);
			if (ContentView != null) Device.RenderView (sb, ContentView, 1);
		}
		internal virtual bool HasButton (string text) { return false; }
		internal virtual void Press (string text) { }
	}

	public enum DialogButtonType { Positive = -1, Negative = -2 }

	public class AlertDialog : Dialog
	{
		internal string Message;
		internal readonly List<Tuple<string, int, Action<int>>> Buttons = new List<Tuple<string, int, Action<int>>> ();
		public AlertDialog (Context context) : base (context) { }
		public void SetMessage (string message) { Message = message; }
		public void SetButton (int which, string text, EventHandler<DialogClickEventArgs> handler) { Buttons.Add (Tuple.Create<string, int, Action<int>> (text, which, w => { if (handler != null) handler (this, new DialogClickEventArgs (w)); })); }
		internal override void Render (StringBuilder sb)
		{
			sb.AppendLine ("[dialog] " + TitleText + (string.IsNullOrEmpty (Message) ? "" : " — " + Message));
			if (ContentView != null) Device.RenderView (sb, ContentView, 1);
			if (Buttons.Count > 0) sb.AppendLine ("  buttons: " + string.Join (" | ", Buttons.Select (b => b.Item1)));
		}
		internal override bool HasButton (string text) { return Buttons.Any (b => b.Item1 == text); }
		internal override void Press (string text)
		{
			var b = Buttons.First (x => x.Item1 == text);
			// The dialog is dismissed, firing DismissEvent, before the button handler runs;
			// Android runs the click listener first and dismisses after.
			Dismiss ();
			b.Item3 (b.Item2);
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog _d;
			public Builder (Context context) { _d = new AlertDialog (context); }
			public Builder SetTitle (string t) { _d.TitleText = t; return this; }
			public Builder SetMessage (string m) { _d.Message = m; return this; }
			public Builder SetMessage (int resId) { _d.Message = Device.GetString (resId); return this; }
			public Builder SetView (View v) { _d.ContentView = v; return this; }
			public Builder SetCancelable (bool b) { _d.Cancelable = b; return this; }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { _d.SetButton ((int)DialogButtonType.Positive, text, handler); return this; }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { _d.SetButton ((int)DialogButtonType.Negative, text, handler); return this; }
			public Builder SetPositiveButton (Java.Lang.ICharSequence text, EventHandler<DialogClickEventArgs> handler) { return SetPositiveButton (text.ToString (), handler); }
			public AlertDialog Create () { return _d; }
			public AlertDialog Show () { _d.Show (); return _d; }
		}
	}

	public enum ProgressDialogStyle { Spinner = 0 }

	public class ProgressDialog : AlertDialog
	{
		public ProgressDialog (Context context) : base (context) { }
		public void SetProgressStyle (ProgressDialogStyle style) { }
		public static ProgressDialog Show (Context context, string title, string message, bool indeterminate)
		{
			var d = new ProgressDialog (context);
			d.TitleText = title; d.Message = message; d.Cancelable = false; d.Show ();
			return d;
		}
		internal override void Render (StringBuilder sb) { sb.AppendLine ("[progress] " + TitleText + (string.IsNullOrEmpty (Message) ? "" : " " + Message)); }
	}
}
