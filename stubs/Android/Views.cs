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
	[Flags] public enum GravityFlags { Center = 17, CenterHorizontal = 1 }
	public enum WindowFeatures { Progress = 2, CustomTitle = 7, IndeterminateProgress = 5 }
	public enum MotionEventActions { Down = 0, Up = 1 }

	public class MotionEvent : Java.Lang.Object
	{
		public MotionEventActions Action { get; set; }
	}

	public interface IWindowManager { }
	class WindowManagerImpl : Java.Lang.Object, IWindowManager { }
	public class Window : Java.Lang.Object
	{
		public void SetFeatureInt (WindowFeatures f, int v) { }
	}

	public class View : Java.Lang.Object
	{
		readonly Context _context;
		public string LayoutName;
		public View (Context context) { _context = context; }
		public View (Context context, Android.Util.IAttributeSet attrs) { _context = context; }
		public Context Context { get { return _context; } }
		public int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Clickable { get; set; }
		public bool FocusableInTouchMode { get; set; }
		public float Alpha { get; set; } = 1;
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public Drawable Background { get; set; }
		public IViewParent Parent { get; internal set; }
		/// <summary>
		/// These are fixed sizes in this stub, whereas Android reports the measured size, which is
		/// 0 before layout.
		/// </summary>
		public int Width { get { return 480; } }
		public int Height { get { return 100; } }
		public int PaddingTop { get { return 0; } }

		public event EventHandler Click;
		public event EventHandler<TouchEventArgs> Touch;

		/// <summary>Whether a tap on this view is its own (a button, or a view with click or touch handlers); else Android hands it to the parent.</summary>
		public bool TakesTap { get { return Clickable || this is Android.Widget.Button || this is Android.Widget.ImageButton || Click != null || Touch != null; } }
		/// <summary>A tap: the touch handlers see down and up, then the click handlers run, as on a device.</summary>
		public virtual bool PerformClick ()
		{
			if (!Enabled) return false;
			// Unlike Android's performClick, which calls only the click listener, this stub first
			// raises Touch with a down and then an up event.
			foreach (var action in new [] { MotionEventActions.Down, MotionEventActions.Up }) {
				var e = new MotionEvent { Action = action };
				if (Touch != null) Touch (this, new TouchEventArgs (true, e));
			}
			if (Click != null) Click (this, EventArgs.Empty);
			return Click != null;
		}

		public virtual View FindViewById (int id)
		{
			if (id == Id && id != 0) return this;
			return null;
		}
		public T FindViewById<T> (int id) where T : View { return FindViewById (id) as T; }

		/// <summary>The line the screen shows for this view, or null for a plain container.</summary>
		public virtual string Describe ()
		{
			var name = Device.IdName (Id);
			var text = ShownText ();
			if (name == null && string.IsNullOrEmpty (text)) return null;
			return (name ?? "-") + " " + GetType ().Name + (string.IsNullOrEmpty (text) ? "" : ": " + text);
		}
		public virtual string ShownText () { return null; }

		/// <summary>
		/// Ignored here, so Background keeps its value, whereas Android sets a color drawable as
		/// the background.
		/// </summary>
		public void SetBackgroundColor (Color c) { }
		public void SetBackgroundDrawable (Drawable d) { Background = d; }
		public void SetPadding (int l, int t, int r, int b) { }
		public void Layout (int l, int t, int r, int b) { }
		public void StartAnimation (Android.Views.Animations.Animation a) { }

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; private set; }
		}
	}
	public interface IViewParent { }

	public class ViewGroup : View, IViewParent
	{
		public readonly List<View> Children = new List<View> ();
		public ViewGroup (Context context) : base (context) { }
		public ViewGroup (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public int ChildCount { get { return Children.Count; } }
		public View GetChildAt (int i) { return i >= 0 && i < Children.Count ? Children [i] : null; }
		/// <summary>
		/// Android throws when the child already has a parent, but this stub moves it out of the
		/// old parent instead.
		/// </summary>
		public virtual void AddView (View child)
		{
			if (child.Parent is ViewGroup) ((ViewGroup)child.Parent).Children.Remove (child);
			Children.Add (child);
			child.Parent = this;
			if (child.LayoutParameters == null) child.LayoutParameters = GenerateDefaultLayoutParams ();
		}
		protected internal virtual LayoutParams GenerateDefaultLayoutParams () { return new MarginLayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent); }
		/// <summary>
		/// Child.Parent stays set here, whereas Android clears it on removal.
		/// </summary>
		public void RemoveView (View child) { Children.Remove (child); }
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

		public class LayoutParams : Java.Lang.Object
		{
			public const int FillParent = -1, MatchParent = -1, WrapContent = -2;
			public int Width, Height;
			public LayoutParams (int w, int h) { Width = w; Height = h; }
		}
		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int w, int h) : base (w, h) { }
		}
	}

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
	public class InputMethodManager : Java.Lang.Object
	{
	}
}

namespace Android.Views.Animations
{
	public class Animation : Java.Lang.Object
	{
	}
	public static class AnimationUtils { public static Animation LoadAnimation (Context context, int id) { return new Animation (); } }
}
