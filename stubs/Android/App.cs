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
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
		public Android.Views.SoftInput WindowSoftInputMode { get; set; }
		public bool Exported { get; set; }
		public string Name { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
		public Type ParentActivity { get; set; }
	}
	[AttributeUsage (AttributeTargets.Class)]
	public class ServiceAttribute : Attribute { public bool Exported { get; set; } public string Name { get; set; } public string Permission { get; set; } }
	[AttributeUsage (AttributeTargets.Class)]
	public class BroadcastReceiverAttribute : Attribute { public bool Exported { get; set; } public bool Enabled { get; set; } public string Permission { get; set; } public string Name { get; set; } }
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
	public class MetaDataAttribute : Attribute { public MetaDataAttribute (string name) { } public string Value { get; set; } }
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public class UsesPermissionAttribute : Attribute { public UsesPermissionAttribute (string name) { } }
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public class PermissionAttribute : Attribute { public string Name { get; set; } public Android.Content.PM.Protection ProtectionLevel { get; set; } }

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
		public string TitleFormatted { get { return Title; } }
		public bool NoHistory {
			get { var a = (ActivityAttribute)Attribute.GetCustomAttribute (GetType (), typeof(ActivityAttribute)); return a != null && a.NoHistory; }
		}
		public bool IsFinishing { get; private set; }
		public int RequestedOrientation { get; set; }
		public virtual LayoutInflater LayoutInflater { get { return new LayoutInflater (this); } }
		public virtual IWindowManager WindowManager { get { return new WindowManagerImpl (); } }
		public Window Window { get { return new Window (); } }
		public ActionBar ActionBar { get; } = new ActionBar ();
		public Activity Parent { get { return null; } }
		public FragmentManager FragmentManager { get { return new FragmentManager (); } }
		public Android.Views.InputMethods.InputMethodManager InputMethodManager { get { return new Android.Views.InputMethods.InputMethodManager (); } }

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnRestart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }
		protected virtual void OnNewIntent (Intent intent) { }
		protected virtual void OnSaveInstanceState (Bundle outState) { }
		protected virtual void OnRestoreInstanceState (Bundle savedInstanceState) { }
		protected virtual void OnPostCreate (Bundle savedInstanceState) { }
		public virtual void OnBackPressed () { Finish (); }
		public virtual bool OnCreateOptionsMenu (IMenu menu) { return false; }
		public virtual bool OnOptionsItemSelected (IMenuItem item) { return false; }
		public virtual bool OnKeyDown (Keycode keyCode, KeyEvent e) { return false; }
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }
		public virtual void OnWindowFocusChanged (bool hasFocus) { }
		public virtual void OnLowMemory () { }
		public virtual bool OnTouchEvent (MotionEvent e) { return false; }
		public virtual void OnAttachedToWindow () { }
		public virtual void OnUserInteraction () { }
		public virtual bool DispatchTouchEvent (MotionEvent e) { return false; }

		bool _started, _resumed;
		internal void DoCreate () { OnCreate (null); _started = true; OnStart (); _resumed = true; OnResume (); }
		internal void DoPause () { if (!_resumed) return; _resumed = false; OnPause (); }
		internal void DoStop () { if (!_started) return; _started = false; OnStop (); }
		internal void DoRestart () { OnRestart (); _started = true; OnStart (); _resumed = true; OnResume (); }
		internal void DoDestroy () { IsFinishing = true; OnDestroy (); }

		public virtual void SetContentView (int layoutResId) { SetContentView (Device.Inflate (this, layoutResId)); }
		public virtual void SetContentView (View view) { ContentView = view; if (view.LayoutParameters == null) view.LayoutParameters = new FrameLayout.LayoutParams (-1, -1); }
		public virtual void SetContentView (View view, ViewGroup.LayoutParams p) { ContentView = view; }
		public virtual void AddContentView (View view, ViewGroup.LayoutParams p) { if (ContentView is ViewGroup) ((ViewGroup)ContentView).AddView (view); else ContentView = view; }
		public View FindViewById (int id) { return ContentView == null ? null : ContentView.FindViewById (id); }
		public T FindViewById<T> (int id) where T : View { return FindViewById (id) as T; }
		public virtual void Finish () { IsFinishing = true; Device.Finish (this); }
		public void FinishAffinity () { foreach (var a in Device.Stack.ToList ()) a.Finish (); }
		public void RunOnUiThread (Action action) { Device.Ui.Enqueue (action); }
		public void RunOnUiThread (Java.Lang.IRunnable action) { Device.Ui.Enqueue (action.Run); }
		public void StartActivityForResult (Intent intent, int requestCode) { StartActivity (intent); }
		public void StartActivityForResult (Type type, int requestCode) { StartActivity (type); }
		public void SetResult (Result result) { }
		public void SetResult (Result result, Intent data) { }
		public void SetTitle (int resId) { Title = GetString (resId); }
		public void SetTheme (int resId) { }
		public void SetProgress (int p) { }
		public void SetProgressBarIndeterminateVisibility (bool b) { }
		public void SetRequestedOrientation (Android.Content.PM.ScreenOrientation o) { }
		public bool RequestWindowFeature (WindowFeatures feature) { return true; }
		public void OverridePendingTransition (int enterAnim, int exitAnim) { }
		public void InvalidateOptionsMenu () { }
		public Dialog OnCreateDialog (int id) { return null; }
		public void ShowDialog (int id) { }
		public void MoveTaskToBack (bool nonRoot) { }
		public View CurrentFocus { get { return null; } }
		public IMenuInflater MenuInflater { get { return new MenuInflater (); } }
	}

	public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

	public class ActionBar : Java.Lang.Object
	{
		public string Title { get; set; }
		public void Hide () { }
		public void Show () { }
		public void SetDisplayHomeAsUpEnabled (bool b) { }
		public void SetDisplayShowHomeEnabled (bool b) { }
		public void SetDisplayShowTitleEnabled (bool b) { }
		public void SetDisplayShowCustomEnabled (bool b) { }
		public void SetDisplayUseLogoEnabled (bool b) { }
		public ActionBarDisplayOptions DisplayOptions { get; set; }
		public void SetHomeButtonEnabled (bool b) { }
		public void SetCustomView (View v) { CustomView = v; }
		public void SetCustomView (int layoutId) { CustomView = Device.Inflate (Application.Context, layoutId); }
		public View CustomView { get; set; }
		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable d) { }
		public void SetIcon (int resId) { }
		public void SetIcon (Android.Graphics.Drawables.Drawable d) { }
		public void SetLogo (int resId) { }
		public void SetTitle (int resId) { }
		public bool IsShowing { get { return true; } }
	}

	[Flags] public enum ActionBarDisplayOptions { UseLogo = 1, ShowHome = 2, HomeAsUp = 4, ShowTitle = 8, ShowCustom = 16 }

	public class FragmentManager : Java.Lang.Object { }

	public class TaskStackBuilder : Java.Lang.Object
	{
		Intent _last;
		public static TaskStackBuilder Create (Context context) { return new TaskStackBuilder (); }
		public TaskStackBuilder AddParentStack (Type type) { return this; }
		public TaskStackBuilder AddParentStack (Java.Lang.Object type) { return this; }
		public TaskStackBuilder AddNextIntent (Intent intent) { _last = intent; return this; }
		public PendingIntent GetPendingIntent (int requestCode, PendingIntentFlags flags) { return new PendingIntent (_last, false); }
	}

	public abstract class Service : ContextWrapper
	{
		int _startId;
		public virtual void OnCreate () { }
		public virtual void OnStart (Intent intent, int startId) { }
		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId) { OnStart (intent, startId); return StartCommandResult.Sticky; }
		public virtual void OnDestroy () { }
		public abstract IBinder OnBind (Intent intent);
		public virtual bool OnUnbind (Intent intent) { return false; }
		public void StopSelf () { Device.StopService (GetType ()); }
		public void StopSelf (int startId) { StopSelf (); }
		public void StartForeground (int id, Notification notification) { }
		public void StopForeground (bool removeNotification) { }
		internal virtual void DeliverStart (Intent intent) { OnStartCommand (intent, 0, ++_startId); }
	}

	public enum StartCommandResult { NotSticky = 2, Sticky = 1, RedeliverIntent = 3, StickyCompatibility = 0 }
	[Flags] public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

	public abstract class IntentService : Service
	{
		protected IntentService () { }
		protected IntentService (string name) { }
		protected abstract void OnHandleIntent (Intent intent);
		public override IBinder OnBind (Intent intent) { return null; }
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
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) { return new PendingIntent (intent, false); }
		public static PendingIntent GetService (Context context, int requestCode, Intent intent, PendingIntentFlags flags) { return new PendingIntent (intent, true); }
		public static PendingIntent GetBroadcast (Context context, int requestCode, Intent intent, PendingIntentFlags flags) { return new PendingIntent (intent, true); }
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
	[Flags] public enum PendingIntentFlags { OneShot = 0x40000000, UpdateCurrent = 0x8000000, CancelCurrent = 0x10000000, NoCreate = 0x20000000 }

	[Flags] public enum NotificationFlags { AutoCancel = 16, OngoingEvent = 2, ShowLights = 1, NoClear = 32 }
	[Flags] public enum NotificationDefaults { Sound = 1, Vibrate = 2, Lights = 4, All = -1 }
	public enum NotificationPriority { Default = 0, High = 1, Low = -1, Max = 2, Min = -2 }

	public class Notification : Java.Lang.Object
	{
		public string Title, Text;
		public PendingIntent ContentIntent;
		public NotificationFlags Flags;
		public NotificationDefaults Defaults;
		public Notification () { }
		public Notification (int icon, string tickerText) { Text = tickerText; }
		public Notification (int icon, string tickerText, long when) { Text = tickerText; }
		public void SetLatestEventInfo (Context context, string title, string text, PendingIntent intent) { Title = title; Text = text; ContentIntent = intent; }

		public class Builder : Java.Lang.Object
		{
			readonly Notification _n = new Notification ();
			public Builder (Context context) { }
			public Builder SetContentTitle (string t) { _n.Title = t; return this; }
			public Builder SetContentText (string t) { _n.Text = t; return this; }
			public Builder SetContentIntent (PendingIntent i) { _n.ContentIntent = i; return this; }
			public Builder SetSmallIcon (int icon) { return this; }
			public Builder SetLargeIcon (Android.Graphics.Bitmap icon) { return this; }
			public Builder SetAutoCancel (bool b) { return this; }
			public Builder SetDefaults (int d) { return this; }
			public Builder SetDefaults (NotificationDefaults d) { return this; }
			public Builder SetTicker (string t) { return this; }
			public Builder SetWhen (long w) { return this; }
			public Builder SetPriority (int p) { return this; }
			public Builder SetSound (Android.Net.Uri u) { return this; }
			public Builder SetVibrate (long[] p) { return this; }
			public Builder SetStyle (Style s) { return this; }
			public Builder SetNumber (int n) { return this; }
			public Builder SetOngoing (bool b) { return this; }
			public Notification Build () { return _n; }
			public Notification Notification { get { return _n; } }
		}
		public abstract class Style : Java.Lang.Object { }
		public class BigTextStyle : Style
		{
			public BigTextStyle BigText (string t) { return this; }
			public BigTextStyle SetBigContentTitle (string t) { return this; }
			public BigTextStyle SetSummaryText (string t) { return this; }
		}
	}

	public class NotificationManager : Java.Lang.Object
	{
		public void Notify (int id, Notification n)
		{
			Device.Notifications.RemoveAll (x => x.Id == id);
			Device.Notifications.Add (new ShownNotification { Id = id, Title = n.Title, Text = n.Text, Intent = n.ContentIntent });
		}
		public void Notify (string tag, int id, Notification n) { Notify (id, n); }
		public void Cancel (int id) { Device.Notifications.RemoveAll (x => x.Id == id); }
		public void CancelAll () { Device.Notifications.Clear (); }
	}

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		protected readonly Context _context;
		public View ContentView;
		public string TitleText;
		public bool IsShowing { get; private set; }
		public Dialog (Context context) { _context = context; }
		public Dialog (Context context, int theme) { _context = context; }
		public Context Context { get { return _context; } }
		public Window Window { get { return new Window (); } }
		public void SetContentView (int layoutId) { ContentView = Device.Inflate (_context, layoutId); }
		public void SetContentView (View v) { ContentView = v; }
		public View FindViewById (int id) { return ContentView == null ? null : ContentView.FindViewById (id); }
		public T FindViewById<T> (int id) where T : View { return FindViewById (id) as T; }
		public void SetTitle (string title) { TitleText = title; }
		public void SetTitle (int resId) { TitleText = Device.GetString (resId); }
		public bool Cancelable = true;
		public void SetCancelable (bool b) { Cancelable = b; }
		public void SetCanceledOnTouchOutside (bool b) { }
		public bool RequestWindowFeature (int feature) { return true; }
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

	public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

	public class AlertDialog : Dialog
	{
		internal string Message;
		internal readonly List<Tuple<string, int, Action<int>>> Buttons = new List<Tuple<string, int, Action<int>>> ();
		internal string[] Items;
		internal Action<int> ItemClick;
		public AlertDialog (Context context) : base (context) { }
		public void SetMessage (string message) { Message = message; }
		public void SetIcon (int resId) { }
		public void SetButton (string text, EventHandler<DialogClickEventArgs> handler) { SetButton ((int)DialogButtonType.Positive, text, handler); }
		public void SetButton (int which, string text, EventHandler<DialogClickEventArgs> handler) { Buttons.Add (Tuple.Create<string, int, Action<int>> (text, which, w => { if (handler != null) handler (this, new DialogClickEventArgs (w)); })); }
		public void SetButton2 (string text, EventHandler<DialogClickEventArgs> handler) { SetButton ((int)DialogButtonType.Negative, text, handler); }
		public void SetButton3 (string text, EventHandler<DialogClickEventArgs> handler) { SetButton ((int)DialogButtonType.Neutral, text, handler); }
		public Button GetButton (int which) { return new Button (_context); }
		public ListView ListView { get { return null; } }
		internal override void Render (StringBuilder sb)
		{
			sb.AppendLine ("[dialog] " + TitleText + (string.IsNullOrEmpty (Message) ? "" : " — " + Message));
			if (Items != null) for (int i = 0; i < Items.Length; i++) sb.AppendLine ("  [" + i + "] " + Items [i]);
			if (ContentView != null) Device.RenderView (sb, ContentView, 1);
			if (Buttons.Count > 0) sb.AppendLine ("  buttons: " + string.Join (" | ", Buttons.Select (b => b.Item1)));
		}
		internal override bool HasButton (string text) { return Buttons.Any (b => b.Item1 == text) || (Items != null && Items.Contains (text)); }
		internal override void Press (string text)
		{
			var b = Buttons.FirstOrDefault (x => x.Item1 == text);
			Dismiss ();
			if (b != null) b.Item3 (b.Item2);
			else if (ItemClick != null) ItemClick (Array.IndexOf (Items, text));
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog _d;
			public Builder (Context context) { _d = new AlertDialog (context); }
			public Builder (Context context, int theme) : this (context) { }
			public Builder SetTitle (string t) { _d.TitleText = t; return this; }
			public Builder SetTitle (int resId) { _d.TitleText = Device.GetString (resId); return this; }
			public Builder SetMessage (string m) { _d.Message = m; return this; }
			public Builder SetMessage (int resId) { _d.Message = Device.GetString (resId); return this; }
			public Builder SetIcon (int resId) { return this; }
			public Builder SetIcon (Android.Graphics.Drawables.Drawable d) { return this; }
			public Builder SetView (View v) { _d.ContentView = v; return this; }
			public Builder SetCancelable (bool b) { _d.Cancelable = b; return this; }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { _d.SetButton ((int)DialogButtonType.Positive, text, handler); return this; }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { _d.SetButton ((int)DialogButtonType.Negative, text, handler); return this; }
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) { _d.SetButton ((int)DialogButtonType.Neutral, text, handler); return this; }
			public Builder SetPositiveButton (string text, IDialogInterfaceOnClickListener l) { _d.SetButton ((int)DialogButtonType.Positive, text, (s, e) => { if (l != null) l.OnClick (_d, e.Which); }); return this; }
			public Builder SetNegativeButton (string text, IDialogInterfaceOnClickListener l) { _d.SetButton ((int)DialogButtonType.Negative, text, (s, e) => { if (l != null) l.OnClick (_d, e.Which); }); return this; }
			public Builder SetPositiveButton (Java.Lang.ICharSequence text, EventHandler<DialogClickEventArgs> handler) { return SetPositiveButton (text.ToString (), handler); }
			public Builder SetNegativeButton (Java.Lang.ICharSequence text, EventHandler<DialogClickEventArgs> handler) { return SetNegativeButton (text.ToString (), handler); }
			public Builder SetItems (string[] items, EventHandler<DialogClickEventArgs> handler) { _d.Items = items; _d.ItemClick = w => handler (_d, new DialogClickEventArgs (w)); return this; }
			public Builder SetSingleChoiceItems (string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler) { return SetItems (items, handler); }
			public AlertDialog Create () { return _d; }
			public AlertDialog Show () { _d.Show (); return _d; }
		}
	}

	public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

	public class ProgressDialog : AlertDialog
	{
		public ProgressDialog (Context context) : base (context) { }
		public ProgressDialog (Context context, int theme) : base (context) { }
		public void SetProgressStyle (ProgressDialogStyle style) { }
		public bool Indeterminate { get; set; }
		public int Progress { get; set; }
		public int Max { get; set; }
		public void SetIndeterminate (bool b) { }
		public static ProgressDialog Show (Context context, string title, string message) { return Show (context, title, message, true); }
		public static ProgressDialog Show (Context context, string title, string message, bool indeterminate)
		{
			var d = new ProgressDialog (context);
			d.TitleText = title; d.Message = message; d.Cancelable = false; d.Show ();
			return d;
		}
		public static ProgressDialog Show (Context context, string title, string message, bool indeterminate, bool cancelable) { return Show (context, title, message, indeterminate); }
		internal override void Render (StringBuilder sb) { sb.AppendLine ("[progress] " + TitleText + (string.IsNullOrEmpty (Message) ? "" : " " + Message)); }
	}

	public class DatePickerDialog : AlertDialog
	{
		public DatePickerDialog (Context context, EventHandler<DateSetEventArgs> callback, int year, int month, int day) : base (context) { }
		public class DateSetEventArgs : EventArgs { public DateTime Date { get; set; } }
	}
	public class TimePickerDialog : AlertDialog
	{
		public TimePickerDialog (Context context, EventHandler<TimeSetEventArgs> callback, int hour, int minute, bool is24) : base (context) { }
		public class TimeSetEventArgs : EventArgs { public int HourOfDay { get; set; } public int Minute { get; set; } }
	}
}
