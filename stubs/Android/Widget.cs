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
	public enum Orientation { Horizontal = 0, Vertical = 1 }
	public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }
	public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }

	public class Toast : Java.Lang.Object
	{
		string _text;
		public static Toast MakeText (Context context, string text, ToastLength duration) { return new Toast { _text = text }; }
		public static Toast MakeText (Context context, int resId, ToastLength duration) { return new Toast { _text = Device.GetString (resId) }; }
		public void Show () { Device.Toasts.Add (_text); }
		public void SetGravity (GravityFlags g, int x, int y) { }
		public void SetText (string text) { _text = text; }
		public View View { get; set; }
		public ToastLength Duration { get; set; }
		public Toast (Context context) { }
		Toast () { }
	}

	public class TextView : View
	{
		string _text = "";
		public TextView (Context context) : base (context) { }
		public TextView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public TextView (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base (context, attrs) { }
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
		public string Hint { get; set; }
		public GravityFlags Gravity { get; set; }
		public float TextSize { get; set; }
		public Typeface Typeface { get; set; }
		public Android.Text.InputTypes InputType { get; set; }
		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
		public Android.Text.TextUtils.TruncateAt Ellipsize { get; set; }
		public bool LinksClickable { get; set; }
		public int LineCount { get { return 1; } }
		public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }
		public Android.Text.IEditable EditableText { get { return new Android.Text.Editable (_text); } }
		public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
		public event EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;
		public event EventHandler<Android.Text.TextChangedEventArgs> BeforeTextChanged { add { } remove { } }
		public event EventHandler<EditorActionEventArgs> EditorAction { add { } remove { } }
		readonly List<Android.Text.ITextWatcher> _watchers = new List<Android.Text.ITextWatcher> ();
		public void AddTextChangedListener (Android.Text.ITextWatcher w) { _watchers.Add (w); }
		public void SetText (string text, BufferType type) { Text = text; }
		public void SetText (Java.Lang.ICharSequence text, BufferType type) { Text = text == null ? "" : text.ToString (); }
		public void SetText (int resId) { Text = Device.GetString (resId); }
		public void SetTextColor (Color c) { }
		public void SetTextColor (Android.Content.Res.ColorStateList c) { }
		public void SetTextSize (Android.Util.ComplexUnitType unit, float size) { TextSize = size; }
		public void SetTypeface (Typeface tf, TypefaceStyle style) { Typeface = tf; }
		public void SetTypeface (Typeface tf) { Typeface = tf; }
		public void SetTextAppearance (Context c, int resId) { }
		public void SetSingleLine (bool b) { }
		public void SetWidth (int w) { }
		public void SetHeight (int h) { }
		public void SetSingleLine () { }
		public void SetMaxLines (int n) { }
		public void SetLines (int n) { }
		public void SetMinLines (int n) { }
		public void SetLineSpacing (float add, float mult) { }
		public void SetHorizontallyScrolling (bool b) { }
		public void SetHintTextColor (Color c) { }
		public void SetShadowLayer (float r, float dx, float dy, Color c) { }
		public void SetCompoundDrawablesWithIntrinsicBounds (int l, int t, int r, int b) { }
		public void SetCompoundDrawablesWithIntrinsicBounds (Drawable l, Drawable t, Drawable r, Drawable b) { }
		public void SetCursorVisible (bool b) { }
		public void SetError (string e, Drawable d) { }
		public void Append (string s) { Text = _text + s; }
		public Android.Text.TextPaint Paint { get { return new Android.Text.TextPaint (); } }
		public int PaintFlags { get; set; }
		public override string ShownText () { return _text; }
		public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }
		public class EditorActionEventArgs : EventArgs { public bool Handled { get; set; } public Android.Views.InputMethods.ImeAction ActionId { get; set; } }
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
		public EditText (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public void SetSelection (int i) { }
		public void SelectAll () { }
		public override string Describe () { return (Device.IdName (Id) ?? "-") + " EditText: [" + Text + "]"; }
	}
	public class AutoCompleteTextView : EditText { public AutoCompleteTextView (Context c) : base (c) { } public IListAdapter Adapter { get; set; } public int Threshold { get; set; } }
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
	public class ToggleButton : CompoundButton { public ToggleButton (Context context) : base (context) { } }
	public class Switch : CompoundButton { public Switch (Context context) : base (context) { } }

	public class ImageView : View
	{
		public string Url;
		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public ImageView (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base (context, attrs) { }
		public Drawable Drawable { get; private set; }
		public void SetImageResource (int id) { Url = "@drawable/" + Device.NameOf ("Drawable", id); }
		public void SetImageBitmap (Bitmap b) { if (b != null) Url = b.Source; }
		public virtual void SetImageDrawable (Drawable d) { Drawable = d; if (d != null && d.Source != null) Url = d.Source; }
		public void SetImageURI (Android.Net.Uri uri) { Url = uri == null ? null : uri.ToString (); }
		public void SetScaleType (ScaleType t) { }
		public void SetAdjustViewBounds (bool b) { }
		public void SetColorFilter (Color c) { }
		public void SetMaxHeight (int h) { }
		public void SetMaxWidth (int w) { }
		public void SetAlpha (int a) { }
		public void SetImageMatrix (Matrix m) { }
		public override string ShownText () { return Url; }
		public sealed class ScaleType : Java.Lang.Object
		{
			public static readonly ScaleType CenterCrop = new ScaleType (), FitXy = new ScaleType (), FitEnd = new ScaleType (), CenterInside = new ScaleType (), Center = new ScaleType (), FitCenter = new ScaleType (), FitStart = new ScaleType (), Matrix = new ScaleType ();
		}
	}
	public class ImageButton : ImageView { public ImageButton (Context context) : base (context) { } public ImageButton (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { } }

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public Orientation Orientation { get; set; }
		public void SetGravity (GravityFlags g) { }
		public void SetHorizontalGravity (GravityFlags g) { }
		public float WeightSum { get; set; }
		protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent); }
		public new class LayoutParams : MarginLayoutParams
		{
			public float Weight;
			public GravityFlags Gravity;
			public LayoutParams (int w, int h) : base (w, h) { }
			public LayoutParams (int w, int h, float weight) : base (w, h) { Weight = weight; }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
		}
	}
	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent); }
		public void SetGravity (GravityFlags g) { }
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int w, int h) : base (w, h) { }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			public void AddRule (LayoutRules verb) { }
			public void AddRule (LayoutRules verb, int anchor) { }
		}
	}
	public enum LayoutRules { AlignParentTop = 10, AlignParentBottom = 12, AlignParentLeft = 9, AlignParentRight = 11, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15, Below = 3, Above = 2, RightOf = 1, LeftOf = 0 }
	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (LayoutParams.MatchParent, LayoutParams.MatchParent); }
		public new class LayoutParams : MarginLayoutParams { public GravityFlags Gravity; public LayoutParams (int w, int h) : base (w, h) { } public LayoutParams (int w, int h, GravityFlags g) : base (w, h) { Gravity = g; } }
	}
	public class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }
		public ScrollView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public void FullScroll (FocusSearchDirection d) { }
		public void SmoothScrollTo (int x, int y) { }
		public bool FillViewport { get; set; }
		public int ScrollY { get { return 0; } }
	}
	public enum FocusSearchDirection { Up = 33, Down = 130, Left = 17, Right = 66 }
	public class HorizontalScrollView : FrameLayout { public HorizontalScrollView (Context context) : base (context) { } public void SmoothScrollTo (int x, int y) { } public void FullScroll (FocusSearchDirection d) { } }
	public class TableLayout : LinearLayout
	{
		public TableLayout (Context context) : base (context) { }
		public TableLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (LayoutParams.MatchParent, LayoutParams.WrapContent); }
		public void SetColumnStretchable (int i, bool b) { }
		public void SetColumnShrinkable (int i, bool b) { }
		public bool StretchAllColumns { get; set; }
		public bool ShrinkAllColumns { get; set; }
		public new class LayoutParams : LinearLayout.LayoutParams { public LayoutParams (int w, int h) : base (w, h) { } public LayoutParams (int w, int h, float weight) : base (w, h, weight) { } }
	}
	public class TableRow : LinearLayout
	{
		public TableRow (Context context) : base (context) { }
		public TableRow (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (); }
		public new class LayoutParams : LinearLayout.LayoutParams
		{
			public int Span, Column;
			public LayoutParams (int w, int h) : base (w, h) { }
			public LayoutParams (int w, int h, float weight) : base (w, h, weight) { }
			public LayoutParams (int column) : base (-2, -2) { Column = column; }
			public LayoutParams () : base (-1, -2) { }
		}
	}
	public class RadioGroup : LinearLayout
	{
		public RadioGroup (Context context) : base (context) { }
		public int CheckedRadioButtonId { get { var r = Children.OfType<RadioButton> ().FirstOrDefault (x => x.Checked); return r == null ? -1 : r.Id; } }
		public void Check (int id) { foreach (var r in Children.OfType<RadioButton> ()) r.Checked = r.Id == id; }
		public void ClearCheck () { foreach (var r in Children.OfType<RadioButton> ()) r.Checked = false; }
		public event EventHandler<CheckedChangeEventArgs> CheckedChange { add { } remove { } }
		public class CheckedChangeEventArgs : EventArgs { public int CheckedId { get; set; } }
	}
	public class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context) { }
		public ProgressBar (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public ProgressBar (Context context, Android.Util.IAttributeSet attrs, int style) : base (context, attrs) { }
		public int Progress { get; set; }
		public int Max { get; set; }
		public bool Indeterminate { get; set; }
	}
	public class RatingBar : ProgressBar { public RatingBar (Context context) : base (context) { } public float Rating { get; set; } public int NumStars { get; set; } }
	public class SeekBar : ProgressBar { public SeekBar (Context context) : base (context) { } }
	public class VideoView : View
	{
		public VideoView (Context context) : base (context) { }
		public string Url;
		public void SetVideoURI (Android.Net.Uri uri) { Url = uri.ToString (); }
		public void SetVideoPath (string path) { Url = path; }
		public void SetMediaController (MediaController c) { }
		public void Start () { }
		public void StopPlayback () { }
		public bool IsPlaying { get { return false; } }
		public override string ShownText () { return Url; }
	}
	public class MediaController : FrameLayout { public MediaController (Context context) : base (context) { } public void SetAnchorView (View v) { } }
	public class DatePicker : FrameLayout
	{
		public DatePicker (Context context) : base (context) { }
		public DateTime DateTime { get; set; } = DateTime.Today;
		public int Year { get { return DateTime.Year; } }
		public int Month { get { return DateTime.Month - 1; } }
		public int DayOfMonth { get { return DateTime.Day; } }
		public void UpdateDate (int y, int m, int d) { DateTime = new DateTime (y, m + 1, d); }
		public void Init (int y, int m, int d, IOnDateChangedListener l) { UpdateDate (y, m, d); }
		public long MinDate { get; set; }
		public bool CalendarViewShown { get; set; }
		public bool SpinnersShown { get; set; }
		public interface IOnDateChangedListener { void OnDateChanged (DatePicker view, int year, int monthOfYear, int dayOfMonth); }
	}
	public class TimePicker : FrameLayout
	{
		public TimePicker (Context context) : base (context) { }
		public Java.Lang.Integer CurrentHour { get; set; } = new Java.Lang.Integer (12);
		public Java.Lang.Integer CurrentMinute { get; set; } = new Java.Lang.Integer (0);
		public void SetIs24HourView (Java.Lang.Boolean b) { }
	}
	public class ViewFlipper : FrameLayout
	{
		public ViewFlipper (Context context) : base (context) { }
		public void ShowNext () { }
		public void ShowPrevious () { }
		public void StartFlipping () { }
		public void StopFlipping () { }
		public int FlipInterval { get; set; }
		public Android.Views.Animations.Animation InAnimation { get; set; }
		public Android.Views.Animations.Animation OutAnimation { get; set; }
		public int DisplayedChild { get; set; }
	}
	public class SearchView : LinearLayout { public SearchView (Context context) : base (context) { } public string Query { get; set; } }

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
		internal event Action Changed;
		protected BaseAdapter () { }
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
		public virtual View GetDropDownView (int position, View convertView, ViewGroup parent) { return GetView (position, convertView, parent); }
		public virtual bool HasStableIds { get { return false; } }
		public virtual bool IsEmpty { get { return Count == 0; } }
		public virtual int ViewTypeCount { get { return 1; } }
		public virtual int GetItemViewType (int position) { return 0; }
		public virtual bool AreAllItemsEnabled () { return true; }
		public virtual bool IsEnabled (int position) { return true; }
		public void NotifyDataSetChanged () { if (Changed != null) Changed (); }
		public void NotifyDataSetInvalidated () { }
	}
	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this [int position] { get; }
		public override Java.Lang.Object GetItem (int position) { object item = this [position]; return item as Java.Lang.Object ?? new Java.Lang.Object (item); }
	}
	public class ArrayAdapter : BaseAdapter
	{
		protected readonly Context _context;
		protected readonly List<object> _items;
		public ArrayAdapter (Context context, int resource) { _context = context; _items = new List<object> (); }
		public ArrayAdapter (Context context, int resource, System.Collections.IList items) { _context = context; _items = items.Cast<object> ().ToList (); }
		public override int Count { get { return _items.Count; } }
		public override Java.Lang.Object GetItem (int position) { return _items [position] as Java.Lang.Object ?? new Java.Lang.Object (_items [position]); }
		public override long GetItemId (int position) { return position; }
		public override View GetView (int position, View convertView, ViewGroup parent) { return new TextView (_context) { Text = Convert.ToString (_items [position]) }; }
		public void SetDropDownViewResource (int resource) { }
		public void Add (object item) { _items.Add (item); NotifyDataSetChanged (); }
		public void Clear () { _items.Clear (); NotifyDataSetChanged (); }
		public Context Context { get { return _context; } }
		public static ArrayAdapter CreateFromResource (Context context, int arrayId, int resource) { return new ArrayAdapter (context, resource); }
	}
	public class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter (Context context, int resource) : base (context, resource) { }
		public ArrayAdapter (Context context, int resource, IList<T> items) : base (context, resource, (System.Collections.IList)items.ToList ()) { }
		public ArrayAdapter (Context context, int resource, T[] items) : base (context, resource, items) { }
		public ArrayAdapter (Context context, int resource, int textViewResourceId, IList<T> items) : base (context, resource, (System.Collections.IList)items.ToList ()) { }
		public void Add (T item) { base.Add (item); }
		public new T GetItem (int position) { return (T)_items [position]; }
		public int GetPosition (T item) { return _items.IndexOf (item); }
	}
	public class SimpleAdapter : BaseAdapter
	{
		readonly Context _c; readonly IList<IDictionary<string, object>> _data;
		public SimpleAdapter (Context context, IList<IDictionary<string, object>> data, int resource, string[] from, int[] to) { _c = context; _data = data; }
		public override int Count { get { return _data.Count; } }
		public override Java.Lang.Object GetItem (int position) { return new Java.Lang.Object (_data [position]); }
		public override long GetItemId (int position) { return position; }
		public override View GetView (int position, View convertView, ViewGroup parent) { return new TextView (_c) { Text = string.Join (" ", _data [position].Values) }; }
	}

	public abstract class AdapterView : ViewGroup
	{
		int _selected = -1;
		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public IAdapter RawAdapter { get; protected set; }
		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;
		public event EventHandler<NothingSelectedEventArgs> NothingSelected;
		public IOnItemClickListener OnItemClickListener { get; set; }
		public IOnItemSelectedListener OnItemSelectedListener { get; set; }
		public void SetOnItemClickListener (IOnItemClickListener l) { OnItemClickListener = l; }
		public void SetOnItemSelectedListener (IOnItemSelectedListener l) { OnItemSelectedListener = l; }
		public int SelectedItemPosition { get { return _selected; } }
		public Java.Lang.Object SelectedItem { get { return _selected < 0 || RawAdapter == null ? null : RawAdapter.GetItem (_selected); } }
		public long SelectedItemId { get { return _selected; } }
		public int FirstVisiblePosition { get { return 0; } }
		public int LastVisiblePosition { get { return RawAdapter == null ? -1 : RawAdapter.Count - 1; } }
		public int Count { get { return RawAdapter == null ? 0 : RawAdapter.Count; } }
		public View EmptyView { get; set; }
		internal virtual int HeaderCount { get { return 0; } }
		internal virtual IEnumerable<View> ExtraViews { get { return Enumerable.Empty<View> (); } }
		public Java.Lang.Object GetItemAtPosition (int position) { return RawAdapter.GetItem (position - HeaderCount); }
		public long GetItemIdAtPosition (int position) { return RawAdapter.GetItemId (position); }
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
		public bool PerformItemClick (View view, int position, long id) { PerformItemClick (position - HeaderCount); return true; }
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
		public interface IOnItemSelectedListener { void OnItemSelected (AdapterView parent, View view, int position, long id); void OnNothingSelected (AdapterView parent); }
		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; private set; }
			public View View { get; private set; }
			public int Position { get; private set; }
			public long Id { get; private set; }
		}
		public class ItemLongClickEventArgs : ItemClickEventArgs { public ItemLongClickEventArgs (AdapterView p, View v, int pos, long id) : base (p, v, pos, id) { } public bool Handled { get; set; } }
		public class ItemSelectedEventArgs : ItemClickEventArgs { public ItemSelectedEventArgs (AdapterView p, View v, int pos, long id) : base (p, v, pos, id) { } }
		public class NothingSelectedEventArgs : EventArgs { }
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
		public event EventHandler<ScrollEventArgs> Scroll;
		public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged { add { } remove { } }
		public void SetOnScrollListener (IOnScrollListener l) { }
		public ChoiceMode ChoiceMode { get; set; }
		public bool FastScrollEnabled { get; set; }
		public bool ScrollingCacheEnabled { get; set; }
		public bool SmoothScrollbarEnabled { get; set; }
		public int CacheColorHint { get; set; }
		public void SetItemChecked (int position, bool value) { }
		public void SetSelector (int resId) { }
		public void SetSelector (Drawable d) { }
		public void SmoothScrollToPosition (int position) { }
		public bool StackFromBottom { get; set; }
		public interface IOnScrollListener { void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount); void OnScrollStateChanged (AbsListView view, ScrollState scrollState); }
		public class ScrollEventArgs : EventArgs
		{
			public ScrollEventArgs (AbsListView view, int first, int visible, int total) { View = view; FirstVisibleItem = first; VisibleItemCount = visible; TotalItemCount = total; }
			public AbsListView View { get; private set; }
			public int FirstVisibleItem { get; private set; }
			public int VisibleItemCount { get; private set; }
			public int TotalItemCount { get; private set; }
		}
		public class ScrollStateChangedEventArgs : EventArgs { public ScrollState ScrollState { get; set; } }
	}
	public class ListView : AbsListView
	{
		public ListView (Context context) : base (context) { }
		public ListView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public Drawable Divider { get; set; }
		public int DividerHeight { get; set; }
		readonly List<View> _headers = new List<View> (), _footers = new List<View> ();
		public void AddHeaderView (View v) { _headers.Add (v); v.Parent = this; }
		public void AddFooterView (View v) { _footers.Add (v); v.Parent = this; }
		public bool RemoveFooterView (View v) { return _footers.Remove (v); }
		public int FooterViewsCount { get { return _footers.Count; } }
		public int HeaderViewsCount { get { return _headers.Count; } }
		internal override int HeaderCount { get { return _headers.Count; } }
		internal override IEnumerable<View> ExtraViews { get { return _headers.Concat (_footers); } }
		public override View FindViewById (int id) { return base.FindViewById (id) ?? ExtraViews.Select (v => v.FindViewById (id)).FirstOrDefault (v => v != null); }
		internal override void RenderItems (StringBuilder sb, int depth)
		{
			foreach (var h in _headers) Device.RenderView (sb, h, depth);
			base.RenderItems (sb, depth);
			foreach (var f in _footers) Device.RenderView (sb, f, depth);
		}
		public void SetFooterDividersEnabled (bool b) { }
		public bool ItemsCanFocus { get; set; }
	}
	public class GridView : AbsListView
	{
		public GridView (Context context) : base (context) { }
		public GridView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public void SetNumColumns (int n) { }
		public void SetColumnWidth (int w) { }
		public void SetVerticalSpacing (int s) { }
		public void SetHorizontalSpacing (int s) { }
		public StretchMode StretchMode { get; set; }
	}
	public enum StretchMode { NoStretch = 0, SpacingWidth = 1, StretchColumnWidth = 2, SpacingWidthUniform = 3 }
	public class Spinner : AdapterView<ISpinnerAdapter>
	{
		public Spinner (Context context) : base (context) { }
		public Spinner (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public string Prompt { get; set; }
		public void SetPromptId (int id) { }
		public void SetSelection (int position, bool animate) { SetSelection (position); }
		internal override void RenderItems (StringBuilder sb, int depth)
		{
			if (RawAdapter == null) return;
			for (int i = 0; i < RawAdapter.Count; i++) {
				var row = RawAdapter.GetView (i, null, this);
				sb.Append (new string (' ', depth * 2)).Append (i == SelectedItemPosition ? "(*) " : "( ) ").Append ("[" + i + "] ").AppendLine (row == null ? "" : Device.Texts (row));
			}
		}
	}
	public class Gallery : AbsListView { public Gallery (Context context) : base (context) { } public void SetSpacing (int s) { } }
}
