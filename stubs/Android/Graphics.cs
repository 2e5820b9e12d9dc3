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
		public static Color ParseColor (string s)
		{
			s = s.TrimStart ('#');
			var v = Convert.ToUInt32 (s, 16);
			if (s.Length == 6) v |= 0xFF000000;
			return new Color ((int)v);
		}
		public int ToArgb () { return (A << 24) | (R << 16) | (G << 8) | B; }
		public static implicit operator int (Color c) { return c.ToArgb (); }
		public static readonly Color Black = new Color (0, 0, 0), White = new Color (255, 255, 255), Red = new Color (255, 0, 0), Green = new Color (0, 255, 0), Yellow = new Color (255, 255, 0), Transparent = new Color (0, 0, 0, 0);
	}
	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2 }
	public class Typeface : Java.Lang.Object
	{
		public static readonly Typeface Default = new Typeface (), SansSerif = new Typeface (), Serif = new Typeface ();
	}
	public class Bitmap : Java.Lang.Object
	{
		/// <summary>
		/// Nothing is encoded or written to the stream in this stub, and true always comes back,
		/// unlike Android, which writes the compressed bitmap into the stream.
		/// </summary>
		public bool Compress (CompressFormat format, int quality, System.IO.Stream stream) { return true; }
		public sealed class CompressFormat : Java.Lang.Object { public static readonly CompressFormat Jpeg = new CompressFormat (); }
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		public string Source;
		public bool SetLevel (int level) { return true; }
		public int MinimumWidth { get { return 0; } }
		public int MinimumHeight { get { return 0; } }
		public static Drawable CreateFromPath (string path) { return new Drawable { Source = path }; }
	}
	/// <summary>
	/// The colour is dropped in this stub, unlike Android, whose ColorDrawable keeps it and draws
	/// with it.
	/// </summary>
	public class ColorDrawable : Drawable { public ColorDrawable (Color c) { } }
	public class BitmapDrawable : Drawable
	{
		public Bitmap Bitmap { get; private set; }
	}
	public class GradientDrawable : Drawable
	{
		public GradientDrawable (Orientation o, int[] colors) { }
		public void SetCornerRadius (float r) { }
		public void SetStroke (int w, Color c) { }
		public void SetShape (ShapeType s) { }
		public void SetGradientType (GradientType t) { }
		public void SetUseLevel (bool b) { }
		public enum Orientation { TopBottom = 0, RightLeft = 2, BottomTop = 4, LeftRight = 6 }
	}
	public enum ShapeType { Rectangle = 0 }
	public enum GradientType { LinearGradient = 0 }
}

namespace Android.Graphics.Drawables.Shapes
{
	public class Shape : Java.Lang.Object { }
}
