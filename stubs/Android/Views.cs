// Stand-in for Android.Views: the view tree, layout parameters, inflation and input events, backed by the stand-in device.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.StandIn;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	[Flags] public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, Center = 17, CenterHorizontal = 1, CenterVertical = 16, FillHorizontal = 7, Start = 8388611, End = 8388613, Fill = 119 }
	public enum WindowFeatures { Progress = 2, NoTitle = 1, ActionBar = 8, CustomTitle = 7, IndeterminateProgress = 5 }
	[Flags] public enum WindowManagerFlags { Fullscreen = 1024, KeepScreenOn = 128, ForceNotFullscreen = 2048 }
	[Flags] public enum SoftInput { StateHidden = 2, StateAlwaysHidden = 3, AdjustPan = 32, AdjustResize = 16, StateVisible = 4 }
	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }
	public enum Keycode { Back = 4, Enter = 66, Menu = 82, Search = 84, Home = 3 }
	public enum KeyEventActions { Down = 0, Up = 1 }

	public class MotionEvent : Java.Lang.Object
	{
		public MotionEventActions Action { get; set; }
		public float GetX () { return 0; }
		public float GetY () { return 0; }
		public float RawX { get { return 0; } }
		public float RawY { get { return 0; } }
	}
	public class KeyEvent : Java.Lang.Object { public KeyEventActions Action { get; set; } public Keycode KeyCode { get; set; } }

	public interface IMenu { IMenuItem Add (string title); IMenuItem Add (int groupId, int itemId, int order, string title); void Clear (); }
	public interface IMenuItem { int ItemId { get; } string TitleFormatted { get; } }
	public interface IMenuInflater { void Inflate (int menuRes, IMenu menu); }
	public class MenuInflater : Java.Lang.Object, IMenuInflater { public void Inflate (int menuRes, IMenu menu) { } }
	public interface IWindowManager { Display DefaultDisplay { get; } }
	class WindowManagerImpl : Java.Lang.Object, IWindowManager { public Display DefaultDisplay { get { return new Display (); } } }
	public class Display : Java.Lang.Object
	{
		public int Width { get { return 480; } }
		public int Height { get { return 800; } }
		public void GetMetrics (Android.Util.DisplayMetrics m) { }
		public void GetSize (Point p) { p.X = Width; p.Y = Height; }
		public int Rotation { get { return 0; } }
	}
	public class Window : Java.Lang.Object
	{
		public void SetFlags (WindowManagerFlags flags, WindowManagerFlags mask) { }
		public void AddFlags (WindowManagerFlags flags) { }
		public void ClearFlags (WindowManagerFlags flags) { }
		public void SetSoftInputMode (SoftInput mode) { }
		public void SetLayout (int w, int h) { }
		public void SetBackgroundDrawable (Drawable d) { }
		public void SetBackgroundDrawableResource (int id) { }
		public void RequestFeature (WindowFeatures f) { }
		public void SetFeatureInt (WindowFeatures f, int v) { }
		public View DecorView { get { return new View (Android.App.Application.Context); } }
		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams ();
	}
	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams () : base (-1, -1) { }
		public GravityFlags Gravity;
		public int X, Y;
		public float DimAmount;
	}

	public class View : Java.Lang.Object
	{
		public const int NoId = -1;
		readonly Context _context;
		public string LayoutName;
		public View (Context context) { _context = context; }
		public View (Context context, Android.Util.IAttributeSet attrs) { _context = context; }
		public View (Context context, Android.Util.IAttributeSet attrs, int defStyle) { _context = context; }
		public Context Context { get { return _context; } }
		public int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Clickable { get; set; }
		public bool Focusable { get; set; }
		public bool FocusableInTouchMode { get; set; }
		public bool Selected { get; set; }
		public bool Pressed { get; set; }
		public object Tag { get; set; }
		public float Alpha { get; set; } = 1;
		public float Rotation { get; set; }
		public float ScaleX { get; set; } = 1;
		public float ScaleY { get; set; } = 1;
		public float TranslationX { get; set; }
		public float TranslationY { get; set; }
		public bool VerticalScrollBarEnabled { get; set; }
		public bool HorizontalScrollBarEnabled { get; set; }
		public bool DrawingCacheEnabled { get; set; }
		public string ContentDescription { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public Drawable Background { get; set; }
		public IViewParent Parent { get; internal set; }
		public int Width { get { return 480; } }
		public int Height { get { return 100; } }
		public int MeasuredWidth { get { return 480; } }
		public int MeasuredHeight { get { return 100; } }
		public int Left { get { return 0; } }
		public int Top { get { return 0; } }
		public int Bottom { get { return 100; } }
		public int PaddingLeft { get { return 0; } }
		public int PaddingTop { get { return 0; } }
		public int PaddingRight { get { return 0; } }
		public int PaddingBottom { get { return 0; } }
		public View RootView { get { View v = this; while (v.Parent is View) v = (View)v.Parent; return v; } }
		public Android.Content.Res.Resources Resources { get { return _context.Resources; } }
		public ViewTreeObserver ViewTreeObserver { get { return new ViewTreeObserver (); } }
		public Android.Views.Animations.Animation Animation { get; set; }
		public bool IsShown { get { return Visibility == ViewStates.Visible; } }

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<FocusChangeEventArgs> FocusChange;
		public event EventHandler<KeyEventArgs> KeyPress;
		IOnClickListener _clickListener;
		IOnTouchListener _touchListener;

		public void SetOnClickListener (IOnClickListener l) { _clickListener = l; }
		public void SetOnTouchListener (IOnTouchListener l) { _touchListener = l; }
		public void SetOnLongClickListener (IOnLongClickListener l) { }
		public void SetOnFocusChangeListener (IOnFocusChangeListener l) { }
		public void SetOnKeyListener (IOnKeyListener l) { }
		/// <summary>Whether a tap on this view is its own (a button, or a view with click or touch handlers); else Android hands it to the parent.</summary>
		public bool TakesTap { get { return Clickable || this is Android.Widget.Button || this is Android.Widget.ImageButton || Click != null || _clickListener != null || Touch != null || _touchListener != null; } }
		/// <summary>A tap: the touch handlers see down and up, then the click handlers run, as on a device.</summary>
		public virtual bool PerformClick ()
		{
			if (!Enabled) return false;
			foreach (var action in new [] { MotionEventActions.Down, MotionEventActions.Up }) {
				var e = new MotionEvent { Action = action };
				if (Touch != null) Touch (this, new TouchEventArgs (true, e));
				if (_touchListener != null) _touchListener.OnTouch (this, e);
			}
			if (Click != null) Click (this, EventArgs.Empty);
			if (_clickListener != null) _clickListener.OnClick (this);
			return Click != null || _clickListener != null;
		}
		public bool CallOnClick () { return PerformClick (); }

		public virtual View FindViewById (int id)
		{
			if (id == Id && id != 0) return this;
			return null;
		}
		public T FindViewById<T> (int id) where T : View { return FindViewById (id) as T; }
		public View FindViewWithTag (Java.Lang.Object tag) { return null; }

		/// <summary>The line the screen shows for this view, or null for a plain container.</summary>
		public virtual string Describe ()
		{
			var name = Device.IdName (Id);
			var text = ShownText ();
			if (name == null && string.IsNullOrEmpty (text)) return null;
			return (name ?? "-") + " " + GetType ().Name + (string.IsNullOrEmpty (text) ? "" : ": " + text);
		}
		public virtual string ShownText () { return null; }

		public void SetBackgroundColor (Color c) { }
		public void SetBackgroundResource (int id) { }
		public void SetBackgroundDrawable (Drawable d) { Background = d; }
		public void SetBackground (Drawable d) { Background = d; }
		public void SetPadding (int l, int t, int r, int b) { }
		public void SetMinimumHeight (int h) { }
		public void SetMinimumWidth (int w) { }
		public void SetLayerType (LayerType type, Paint p) { }
		public void SetWillNotDraw (bool b) { }
		public void SetX (float x) { }
		public void SetY (float y) { }
		public void SetFadingEdgeLength (int l) { }
		public void SetScrollContainer (bool b) { }
		public bool RequestFocus () { return true; }
		public void ClearFocus () { }
		public void Invalidate () { }
		public void PostInvalidate () { }
		public void RequestLayout () { }
		public void BringToFront () { }
		public void Measure (int w, int h) { }
		public void Layout (int l, int t, int r, int b) { }
		public void StartAnimation (Android.Views.Animations.Animation a) { }
		public void ClearAnimation () { }
		public void SetAnimation (Android.Views.Animations.Animation a) { }
		public bool Post (Action action) { Device.Ui.Enqueue (action); return true; }
		public bool PostDelayed (Action action, long ms) { return new Android.OS.Handler ().PostDelayed (action, ms); }
		public void GetLocationOnScreen (int[] loc) { }
		public void ScrollTo (int x, int y) { }
		public void SetOnScrollChangeListener (Java.Lang.Object l) { }
		public virtual void Draw (Canvas c) { }
		protected virtual void OnDraw (Canvas c) { }
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec) { }
		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh) { }
		public virtual bool OnTouchEvent (MotionEvent e) { return false; }
		protected void SetMeasuredDimension (int w, int h) { }
		public Bitmap DrawingCache { get { return null; } }

		public interface IOnClickListener { void OnClick (View v); }
		public interface IOnTouchListener { bool OnTouch (View v, MotionEvent e); }
		public interface IOnLongClickListener { bool OnLongClick (View v); }
		public interface IOnFocusChangeListener { void OnFocusChange (View v, bool hasFocus); }
		public interface IOnKeyListener { bool OnKey (View v, Keycode keyCode, KeyEvent e); }
		public class LongClickEventArgs : EventArgs { public bool Handled { get; set; } }
		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; private set; }
		}
		public class FocusChangeEventArgs : EventArgs { public bool HasFocus { get; set; } }
		public class KeyEventArgs : EventArgs { public bool Handled { get; set; } public Keycode KeyCode { get; set; } public KeyEvent Event { get; set; } }
		public static class MeasureSpec { public static int GetSize (int spec) { return spec; } public static int MakeMeasureSpec (int size, MeasureSpecMode mode) { return size; } }
	}
	public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }
	public enum LayerType { None = 0, Software = 1, Hardware = 2 }
	public interface IViewParent { }
	public class ViewTreeObserver : Java.Lang.Object
	{
		public event EventHandler GlobalLayout { add { } remove { } }
	}

	public class ViewGroup : View, IViewParent
	{
		public readonly List<View> Children = new List<View> ();
		public ViewGroup (Context context) : base (context) { }
		public ViewGroup (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public int ChildCount { get { return Children.Count; } }
		public View GetChildAt (int i) { return i >= 0 && i < Children.Count ? Children [i] : null; }
		public virtual void AddView (View child)
		{
			if (child.Parent is ViewGroup) ((ViewGroup)child.Parent).Children.Remove (child);
			Children.Add (child);
			child.Parent = this;
			if (child.LayoutParameters == null) child.LayoutParameters = GenerateDefaultLayoutParams ();
		}
		protected internal virtual LayoutParams GenerateDefaultLayoutParams () { return new MarginLayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent); }
		public void AddView (View child, int index) { AddView (child); Children.Remove (child); Children.Insert (Math.Min (Math.Max (index, 0), Children.Count), child); }
		public void AddView (View child, LayoutParams p) { child.LayoutParameters = p; AddView (child); }
		public void AddView (View child, int index, LayoutParams p) { child.LayoutParameters = p; AddView (child, index); }
		public void AddView (View child, int w, int h) { AddView (child); }
		public void RemoveView (View child) { Children.Remove (child); }
		public void RemoveViewAt (int i) { Children.RemoveAt (i); }
		public void RemoveAllViews () { Children.Clear (); }
		public void RemoveAllViewsInLayout () { Children.Clear (); }
		public int IndexOfChild (View v) { return Children.IndexOf (v); }
		public override View FindViewById (int id)
		{
			var self = base.FindViewById (id);
			if (self != null) return self;
			foreach (var c in Children) {
				var v = c.FindViewById (id);
				if (v != null) return v;
			}
			return null;
		}
		public bool ClipChildren { get; set; }
		public DescendantFocusability DescendantFocusability { get; set; }

		public class LayoutParams : Java.Lang.Object
		{
			public const int FillParent = -1, MatchParent = -1, WrapContent = -2;
			public int Width, Height;
			public LayoutParams (int w, int h) { Width = w; Height = h; }
			public LayoutParams (LayoutParams source) { Width = source.Width; Height = source.Height; }
		}
		public class MarginLayoutParams : LayoutParams
		{
			public int LeftMargin, TopMargin, RightMargin, BottomMargin;
			public MarginLayoutParams (int w, int h) : base (w, h) { }
			public MarginLayoutParams (LayoutParams source) : base (source) { }
			public void SetMargins (int l, int t, int r, int b) { LeftMargin = l; TopMargin = t; RightMargin = r; BottomMargin = b; }
		}
	}
	public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }

	public class LayoutInflater : Java.Lang.Object
	{
		readonly Context _context;
		public LayoutInflater (Context context) { _context = context; }
		public static LayoutInflater From (Context context) { return new LayoutInflater (context); }
		public View Inflate (int resource, ViewGroup root) { return Inflate (resource, root, root != null); }
		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var v = Device.Inflate (_context, resource);
			if (root != null && attachToRoot) { root.AddView (v); return root; }
			return v;
		}
	}
}

namespace Android.Views.InputMethods
{
	[Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
	[Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }
	public enum ImeAction { Done = 6, Go = 2, Search = 3, Send = 4, Next = 5 }
	public class InputMethodManager : Java.Lang.Object
	{
		public bool HideSoftInputFromWindow (Android.OS.IBinder token, HideSoftInputFlags flags) { return true; }
		public bool ShowSoftInput (View v, ShowFlags flags) { return true; }
		public void ToggleSoftInput (ShowFlags show, HideSoftInputFlags hide) { }
	}
}

namespace Android.Views.Animations
{
	public class Animation : Java.Lang.Object
	{
		public long Duration { get; set; }
		public bool FillAfter { get; set; }
		public int RepeatCount { get; set; }
		public RepeatMode RepeatMode { get; set; }
		public event EventHandler<AnimationEndEventArgs> AnimationEnd { add { } remove { } }
		public void SetAnimationListener (IAnimationListener l) { }
		public void Cancel () { }
		public interface IAnimationListener { void OnAnimationEnd (Animation a); void OnAnimationRepeat (Animation a); void OnAnimationStart (Animation a); }
		public class AnimationEndEventArgs : EventArgs { }
	}
	public enum RepeatMode { Restart = 1, Reverse = 2 }
	public class AlphaAnimation : Animation { public AlphaAnimation (float from, float to) { } }
	public class TranslateAnimation : Animation { public TranslateAnimation (float a, float b, float c, float d) { } }
	public class ScaleAnimation : Animation { public ScaleAnimation (float a, float b, float c, float d) { } }
	public class RotateAnimation : Animation { public RotateAnimation (float a, float b) { } }
	public static class AnimationUtils { public static Animation LoadAnimation (Context context, int id) { return new Animation (); } }
}
