// Stand-in for Android.Widget: text, buttons, images, lists, spinners, adapters and toasts, backed by the stand-in device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.StandIn;
using Android.Views;

namespace Android.Widget
{
	public enum ToastLength { Short = 0, Long = 1 }

	public class Toast : Java.Lang.Object
	{
		string _text;
		public static Toast MakeText (Context context, string text, ToastLength duration) { return new Toast { _text = text }; }
		/// <summary>
		/// Records the text in Device.Toasts instead of showing anything on screen.
		/// </summary>
		public void Show () { Device.Toasts.Add (_text); }
		Toast () { }
	}

	public class TextView : View
	{
		string _text = "";
		public TextView (Context context) : base (context) { }
		public TextView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public string Text {
			get { return _text; }
			set {
				var old = _text;
				_text = value ?? "";
				if (old != _text) {
					if (TextChanged != null) TextChanged (this, new Android.Text.TextChangedEventArgs (_text, 0, old.Length, _text.Length));
					if (AfterTextChanged != null) AfterTextChanged (this, new Android.Text.AfterTextChangedEventArgs (new Android.Text.Editable (_text)));
					foreach (var w in _watchers) { w.OnTextChanged (new Java.Lang.String (_text), 0, old.Length, _text.Length); w.AfterTextChanged (new Android.Text.Editable (_text)); }
				}
			}
		}
		public Java.Lang.ICharSequence TextFormatted { get { return new Java.Lang.String (_text); } set { Text = value == null ? "" : value.ToString (); } }
		public GravityFlags Gravity { get; set; }
		public float TextSize { get; set; }
		public Typeface Typeface { get; set; }
		public Android.Text.InputTypes InputType { get; set; }
		public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
		public event EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;
		readonly List<Android.Text.ITextWatcher> _watchers = new List<Android.Text.ITextWatcher> ();
		public void SetText (string text, BufferType type) { Text = text; }
		/// <summary>
		/// Ignored, so the text color is not stored.
		/// </summary>
		public void SetTextColor (Color c) { }
		/// <summary>
		/// The unit is ignored and the size is stored as given, whereas Android converts it to
		/// pixels first.
		/// </summary>
		public void SetTextSize (Android.Util.ComplexUnitType unit, float size) { TextSize = size; }
		public void SetTypeface (Typeface tf, TypefaceStyle style) { Typeface = tf; }
		public void SetTextAppearance (Context c, int resId) { }
		public void SetWidth (int w) { }
		public override string ShownText () { return _text; }
		public enum BufferType { Normal = 0 }
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
		public EditText (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public override string Describe () { return (Device.IdName (Id) ?? "-") + " EditText: [" + Text + "]"; }
	}
	public class Button : TextView { public Button (Context context) : base (context) { } public Button (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { } }
	public abstract class CompoundButton : Button
	{
		bool _checked;
		protected CompoundButton (Context context) : base (context) { }
		public bool Checked { get { return _checked; } set { if (_checked != value) { _checked = value; if (CheckedChange != null) CheckedChange (this, new CheckedChangeEventArgs (value)); } } }
		public void Toggle () { Checked = !Checked; }
		public override bool PerformClick () { Toggle (); return base.PerformClick (); }
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;
		public override string ShownText () { return (Checked ? "[x] " : "[ ] ") + base.ShownText (); }
		public class CheckedChangeEventArgs : EventArgs { public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; } public bool IsChecked { get; private set; } }
	}
	public class CheckBox : CompoundButton { public CheckBox (Context context) : base (context) { } }
	public class RadioButton : CompoundButton { public RadioButton (Context context) : base (context) { } }

	public class ImageView : View
	{
		public string Url;
		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public Drawable Drawable { get; private set; }
		/// <summary>
		/// Only Url changes and Drawable keeps its old value, whereas Android loads the resource as
		/// the view's drawable.
		/// </summary>
		public void SetImageResource (int id) { Url = "@drawable/" + Device.NameOf ("Drawable", id); }
		public virtual void SetImageDrawable (Drawable d) { Drawable = d; if (d != null && d.Source != null) Url = d.Source; }
		public void SetScaleType (ScaleType t) { }
		public void SetMaxHeight (int h) { }
		public void SetMaxWidth (int w) { }
		public override string ShownText () { return Url; }
		public sealed class ScaleType : Java.Lang.Object
		{
			public static readonly ScaleType CenterCrop = new ScaleType (), FitXy = new ScaleType (), FitEnd = new ScaleType (), CenterInside = new ScaleType ();
		}
	}
	public class ImageButton : ImageView { public ImageButton (Context context) : base (context) { } public ImageButton (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { } }

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent); }
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int w, int h) : base (w, h) { }
		}
	}
	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent); }
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int w, int h) : base (w, h) { }
		}
	}
	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (LayoutParams.MatchParent, LayoutParams.MatchParent); }
		public new class LayoutParams : MarginLayoutParams { public LayoutParams (int w, int h) : base (w, h) { } }
	}
	public class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }
		public ScrollView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}
	public class TableLayout : LinearLayout
	{
		public TableLayout (Context context) : base (context) { }
		public TableLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (LayoutParams.MatchParent, LayoutParams.WrapContent); }
		public new class LayoutParams : LinearLayout.LayoutParams { public LayoutParams (int w, int h) : base (w, h) { } }
	}
	public class TableRow : LinearLayout
	{
		public TableRow (Context context) : base (context) { }
		public TableRow (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (); }
		public new class LayoutParams : LinearLayout.LayoutParams
		{
			public LayoutParams () : base (-1, -2) { }
		}
	}
	public class DatePicker : FrameLayout
	{
		public DatePicker (Context context) : base (context) { }
		public DateTime DateTime { get; set; } = DateTime.Today;
		public int Year { get { return DateTime.Year; } }
		public int Month { get { return DateTime.Month - 1; } }
		public int DayOfMonth { get { return DateTime.Day; } }
		public void UpdateDate (int y, int m, int d) { DateTime = new DateTime (y, m + 1, d); }
		/// <summary>
		/// The listener is ignored, so date changes are reported to no one, whereas Android
		/// registers it.
		/// </summary>
		public void Init (int y, int m, int d, IOnDateChangedListener l) { UpdateDate (y, m, d); }
		public interface IOnDateChangedListener { }
	}

	// ---------------- adapters ----------------
	public interface IAdapter
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}
	public interface IListAdapter : IAdapter { }
	public interface ISpinnerAdapter : IAdapter { }

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		protected BaseAdapter () { }
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
	}
	public class ArrayAdapter : BaseAdapter
	{
		protected readonly Context _context;
		protected readonly List<object> _items;
		public ArrayAdapter (Context context, int resource, System.Collections.IList items) { _context = context; _items = items.Cast<object> ().ToList (); }
		public override int Count { get { return _items.Count; } }
		public override Java.Lang.Object GetItem (int position) { return _items [position] as Java.Lang.Object ?? new Java.Lang.Object (_items [position]); }
		public override long GetItemId (int position) { return position; }
		/// <summary>
		/// The resource and convertView are ignored, so each call builds a new TextView, where
		/// Android inflates the given row layout.
		/// </summary>
		public override View GetView (int position, View convertView, ViewGroup parent) { return new TextView (_context) { Text = Convert.ToString (_items [position]) }; }
	}
	public class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter (Context context, int resource, T[] items) : base (context, resource, items) { }
	}

	public abstract class AdapterView : ViewGroup
	{
		int _selected = -1;
		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public IAdapter RawAdapter { get; protected set; }
		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;
		public IOnItemClickListener OnItemClickListener { get; set; }
		public IOnItemSelectedListener OnItemSelectedListener { get; set; }
		public int SelectedItemPosition { get { return _selected; } }
		public Java.Lang.Object SelectedItem { get { return _selected < 0 || RawAdapter == null ? null : RawAdapter.GetItem (_selected); } }
		/// <summary>
		/// Counts every item as on screen, whereas Android reports the last row that is actually
		/// visible.
		/// </summary>
		public int LastVisiblePosition { get { return RawAdapter == null ? -1 : RawAdapter.Count - 1; } }
		internal virtual int HeaderCount { get { return 0; } }
		internal virtual IEnumerable<View> ExtraViews { get { return Enumerable.Empty<View> (); } }
		/// <summary>
		/// Raises ItemSelected at once, even when the position has not changed, whereas Android
		/// reports a selection after layout and only when it changed.
		/// </summary>
		public virtual void SetSelection (int position)
		{
			_selected = position;
			if (RawAdapter == null || position < 0 || position >= RawAdapter.Count) return;
			var view = RawAdapter.GetView (position, null, this);
			if (ItemSelected != null) ItemSelected (this, new ItemSelectedEventArgs (this, view, position, position));
			if (OnItemSelectedListener != null) OnItemSelectedListener.OnItemSelected (this, view, position, position);
		}
		protected void SetAdapter (IAdapter adapter)
		{
			RawAdapter = adapter;
			// a spinner selects its first item once laid out, as on a device
			if (this is Spinner && adapter != null && adapter.Count > 0) {
				_selected = 0;
				Device.Ui.Enqueue (() => { if (RawAdapter == adapter && _selected == 0) SetSelection (0); });
			}
		}
		/// <summary>A tap on the adapter's item at index; the position handed on counts header views first, as on a device.</summary>
		public void PerformItemClick (int index)
		{
			var view = RawAdapter.GetView (index, null, this);
			int position = index + HeaderCount;
			if (ItemClick != null) ItemClick (this, new ItemClickEventArgs (this, view, position, RawAdapter.GetItemId (index)));
			if (OnItemClickListener != null) OnItemClickListener.OnItemClick (this, view, position, RawAdapter.GetItemId (index));
		}
		internal virtual void RenderItems (StringBuilder sb, int depth)
		{
			if (RawAdapter == null) return;
			int n = RawAdapter.Count;
			for (int i = 0; i < n; i++) {
				var row = RawAdapter.GetView (i, null, this);
				sb.Append (new string (' ', depth * 2)).Append ("[" + i + "] ").AppendLine (row == null ? "" : Device.Texts (row));
			}
		}

		public interface IOnItemClickListener { void OnItemClick (AdapterView parent, View view, int position, long id); }
		public interface IOnItemSelectedListener { void OnItemSelected (AdapterView parent, View view, int position, long id); }
		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; private set; }
			public View View { get; private set; }
			public int Position { get; private set; }
			public long Id { get; private set; }
		}
		public class ItemSelectedEventArgs : ItemClickEventArgs { public ItemSelectedEventArgs (AdapterView p, View v, int pos, long id) : base (p, v, pos, id) { } }
	}
	public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
	{
		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public T Adapter { get { return RawAdapter as T; } set { SetAdapter (value); } }
	}
	public abstract class AbsListView : AdapterView<IListAdapter>
	{
		protected AbsListView (Context context) : base (context) { }
		protected AbsListView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		/// <summary>
		/// Handlers are dropped, so Scroll is never raised.
		/// </summary>
		public event EventHandler<ScrollEventArgs> Scroll { add { } remove { } }
		public class ScrollEventArgs : EventArgs
		{
			public AbsListView View { get; private set; }
		}
	}
	public class ListView : AbsListView
	{
		public ListView (Context context) : base (context) { }
		public ListView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		readonly List<View> _headers = new List<View> (), _footers = new List<View> ();
		public void AddHeaderView (View v) { _headers.Add (v); v.Parent = this; }
		public void AddFooterView (View v) { _footers.Add (v); v.Parent = this; }
		internal override int HeaderCount { get { return _headers.Count; } }
		internal override IEnumerable<View> ExtraViews { get { return _headers.Concat (_footers); } }
		public override View FindViewById (int id) { return base.FindViewById (id) ?? ExtraViews.Select (v => v.FindViewById (id)).FirstOrDefault (v => v != null); }
		internal override void RenderItems (StringBuilder sb, int depth)
		{
			foreach (var h in _headers) Device.RenderView (sb, h, depth);
			base.RenderItems (sb, depth);
			foreach (var f in _footers) Device.RenderView (sb, f, depth);
		}
	}
	public class GridView : AbsListView
	{
		public GridView (Context context) : base (context) { }
		public GridView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}
	public class Spinner : AdapterView<ISpinnerAdapter>
	{
		public Spinner (Context context) : base (context) { }
		public Spinner (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public string Prompt { get; set; }
		internal override void RenderItems (StringBuilder sb, int depth)
		{
			if (RawAdapter == null) return;
			for (int i = 0; i < RawAdapter.Count; i++) {
				var row = RawAdapter.GetView (i, null, this);
				sb.Append (new string (' ', depth * 2)).Append (i == SelectedItemPosition ? "(*) " : "( ) ").Append ("[" + i + "] ").AppendLine (row == null ? "" : Device.Texts (row));
			}
		}
	}
}
