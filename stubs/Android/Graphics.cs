// Stand-in for Android.Graphics and its drawables: colours, typefaces, bitmaps and drawables keep their values; nothing is drawn.
using System;
using Android.Content;

namespace Android.Graphics
{
	public struct Color
	{
		public byte R, G, B, A;
		public Color (int r, int g, int b) : this (r, g, b, 255) { }
		public Color (int r, int g, int b, int a) { R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a; }
		public Color (int argb) { A = (byte)(argb >> 24); R = (byte)(argb >> 16); G = (byte)(argb >> 8); B = (byte)argb; }
		public static Color Rgb (int r, int g, int b) { return new Color (r, g, b); }
		public static Color Argb (int a, int r, int g, int b) { return new Color (r, g, b, a); }
		public static Color ParseColor (string s)
		{
			s = s.TrimStart ('#');
			var v = Convert.ToUInt32 (s, 16);
			if (s.Length == 6) v |= 0xFF000000;
			return new Color ((int)v);
		}
		public int ToArgb () { return (A << 24) | (R << 16) | (G << 8) | B; }
		public static implicit operator int (Color c) { return c.ToArgb (); }
		public static readonly Color Black = new Color (0, 0, 0), White = new Color (255, 255, 255), Red = new Color (255, 0, 0), Green = new Color (0, 255, 0), Blue = new Color (0, 0, 255), Yellow = new Color (255, 255, 0), Gray = new Color (136, 136, 136), DarkGray = new Color (68, 68, 68), LightGray = new Color (204, 204, 204), Orange = new Color (255, 165, 0), Transparent = new Color (0, 0, 0, 0), Cyan = new Color (0, 255, 255), Magenta = new Color (255, 0, 255);
	}
	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }
	public class Typeface : Java.Lang.Object
	{
		public static readonly Typeface Default = new Typeface (), DefaultBold = new Typeface (), SansSerif = new Typeface (), Serif = new Typeface (), Monospace = new Typeface ();
		public static Typeface Create (Typeface family, TypefaceStyle style) { return family; }
		public static Typeface Create (string family, TypefaceStyle style) { return Default; }
		public static Typeface CreateFromAsset (Android.Content.Res.AssetManager mgr, string path) { return Default; }
	}
	public class Bitmap : Java.Lang.Object
	{
		public string Source;
		public int Width { get; set; }
		public int Height { get; set; }
		public static Bitmap CreateBitmap (int w, int h, Config c) { return new Bitmap { Width = w, Height = h }; }
		public static Bitmap CreateScaledBitmap (Bitmap b, int w, int h, bool filter) { return b; }
		public static Bitmap CreateBitmap (Bitmap b, int x, int y, int w, int h) { return b; }
		public bool Compress (CompressFormat format, int quality, System.IO.Stream stream) { return true; }
		public void Recycle () { }
		public sealed class Config : Java.Lang.Object { public static readonly Config Argb8888 = new Config (), Rgb565 = new Config (); }
		public sealed class CompressFormat : Java.Lang.Object { public static readonly CompressFormat Png = new CompressFormat (), Jpeg = new CompressFormat (); }
	}
	public static class BitmapFactory
	{
		public static Bitmap DecodeStream (System.IO.Stream s) { return new Bitmap (); }
		public static Bitmap DecodeResource (Android.Content.Res.Resources r, int id) { return new Bitmap { Source = "@drawable/" + Android.StandIn.Device.NameOf ("Drawable", id) }; }
		public static Bitmap DecodeByteArray (byte[] data, int offset, int length) { return new Bitmap (); }
		public static Bitmap DecodeFile (string path) { return new Bitmap { Source = path }; }
		public class Options : Java.Lang.Object { public int InSampleSize; public bool InJustDecodeBounds; public int OutWidth, OutHeight; }
	}
	public class Canvas : Java.Lang.Object
	{
		public Canvas () { }
		public Canvas (Bitmap b) { }
		public void DrawBitmap (Bitmap b, float x, float y, Paint p) { }
		public void DrawColor (Color c) { }
		public void DrawRect (RectF r, Paint p) { }
		public void DrawRoundRect (RectF r, float rx, float ry, Paint p) { }
		public void DrawCircle (float cx, float cy, float r, Paint p) { }
		public void DrawText (string t, float x, float y, Paint p) { }
		public void DrawLine (float a, float b, float c, float d, Paint p) { }
		public void DrawBitmap (Bitmap b, Rect src, Rect dst, Paint p) { }
		public void DrawARGB (int a, int r, int g, int b) { }
	}
	public class Paint : Java.Lang.Object
	{
		public Paint () { }
		public Paint (PaintFlags flags) { }
		public Color Color { get; set; }
		public bool AntiAlias { get; set; }
		public float TextSize { get; set; }
		public float StrokeWidth { get; set; }
				public void SetStyle (Style s) { }
		public void SetARGB (int a, int r, int g, int b) { }
		public Xfermode SetXfermode (Xfermode x) { return x; }
		public Shader SetShader (Shader s) { return s; }
		public void SetTypeface (Typeface t) { }
		public sealed class Style : Java.Lang.Object { public static readonly Style Fill = new Style (), Stroke = new Style (), FillAndStroke = new Style (); }
	}
	[Flags] public enum PaintFlags { AntiAlias = 1, UnderlineText = 8, StrikeThruText = 16 }
	public class Xfermode : Java.Lang.Object { }
	public class PorterDuffXfermode : Xfermode { public PorterDuffXfermode (PorterDuff.Mode m) { } }
	public static class PorterDuff { public enum Mode { SrcIn = 5, Multiply = 13, SrcAtop = 9, Clear = 0 } }
	public class Shader : Java.Lang.Object { public enum TileMode { Clamp = 0, Repeat = 1, Mirror = 2 } }
	public class LinearGradient : Shader { public LinearGradient (float x0, float y0, float x1, float y1, Color c0, Color c1, Shader.TileMode t) { } public LinearGradient (float x0, float y0, float x1, float y1, int[] colors, float[] pos, Shader.TileMode t) { } }
	public class Point : Java.Lang.Object { public int X, Y; public Point () { } public Point (int x, int y) { X = x; Y = y; } }
	public class PointF : Java.Lang.Object { public float X, Y; }
	public class Rect : Java.Lang.Object { public int Left, Top, Right, Bottom; public Rect () { } public Rect (int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; } public int Width () { return Right - Left; } public int Height () { return Bottom - Top; } }
	public class RectF : Java.Lang.Object { public float Left, Top, Right, Bottom; public RectF () { } public RectF (Rect r) { } public RectF (float l, float t, float r, float b) { Left = l; Top = t; Right = r; Bottom = b; } }
	public class Matrix : Java.Lang.Object { public void PostScale (float x, float y) { } public void PostRotate (float d) { } public void SetScale (float x, float y) { } }
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		public string Source;
		public int IntrinsicWidth { get { return 100; } }
		public int IntrinsicHeight { get { return 100; } }
		public int Alpha { get; set; }
		public void SetBounds (int l, int t, int r, int b) { }
		public void SetAlpha (int a) { }
		public bool SetLevel (int level) { return true; }
		public int MinimumWidth { get { return 0; } }
		public int MinimumHeight { get { return 0; } }
		public void SetColorFilter (Color c, PorterDuff.Mode m) { }
		public static Drawable CreateFromStream (System.IO.Stream s, string name) { return new Drawable { Source = name }; }
		public static Drawable CreateFromPath (string path) { return new Drawable { Source = path }; }
	}
	public class ColorDrawable : Drawable { public ColorDrawable (Color c) { } public ColorDrawable () { } }
	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable (Bitmap b) { Bitmap = b; Source = b == null ? null : b.Source; }
		public BitmapDrawable (Android.Content.Res.Resources r, Bitmap b) : this (b) { }
		public Bitmap Bitmap { get; private set; }
		public Shader.TileMode TileModeX { get; set; }
		public Shader.TileMode TileModeY { get; set; }
		public void SetTileModeXY (Shader.TileMode x, Shader.TileMode y) { }
	}
	public class GradientDrawable : Drawable
	{
		public GradientDrawable () { }
		public GradientDrawable (Orientation o, int[] colors) { }
		public void SetColor (Color c) { }
		public void SetColor (int c) { }
		public void SetCornerRadius (float r) { }
		public void SetCornerRadii (float[] r) { }
		public void SetStroke (int w, Color c) { }
		public void SetStroke (int w, int c) { }
		public void SetShape (ShapeType s) { }
		public void SetGradientType (GradientType t) { }
		public void SetGradientRadius (float r) { }
		public void SetColors (int[] colors) { }
		public void SetOrientation (Orientation o) { }
		public void SetSize (int w, int h) { }
		public void SetUseLevel (bool b) { }
		public void SetGradientCenter (float x, float y) { }
		public enum Orientation { TopBottom = 0, TrBl = 1, RightLeft = 2, BrTl = 3, BottomTop = 4, BlTr = 5, LeftRight = 6, TlBr = 7 }
	}
	public enum ShapeType { Rectangle = 0, Oval = 1, Line = 2, Ring = 3 }
	public enum GradientType { LinearGradient = 0, RadialGradient = 1, SweepGradient = 2 }
	public class ShapeDrawable : Drawable
	{
		public ShapeDrawable () { }
		public ShapeDrawable (Android.Graphics.Drawables.Shapes.Shape s) { }
		public Paint Paint { get; } = new Paint ();
	}
	public class LayerDrawable : Drawable { public LayerDrawable (Drawable[] layers) { } public void SetLayerInset (int i, int l, int t, int r, int b) { } }
	public class StateListDrawable : Drawable { public void AddState (int[] states, Drawable d) { } }
	public class AnimationDrawable : Drawable { public void Start () { } public void Stop () { } }
}

namespace Android.Graphics.Drawables.Shapes
{
	public class Shape : Java.Lang.Object { }
	public class RectShape : Shape { }
	public class OvalShape : Shape { }
	public class RoundRectShape : Shape { public RoundRectShape (float[] outer, RectF inset, float[] inner) { } }
}
