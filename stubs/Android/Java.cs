// Stand-in for the Java runtime types that Xamarin.Android exposes (Java.Lang, Java.Util, Java.IO, Java.Net, Java.Text): only what the app calls.
using System;

namespace Java.Lang
{
	public class Object : IDisposable
	{
		public object Value;
		public Object () { }
		public Object (object value) { Value = value; }
		public IntPtr Handle { get { return IntPtr.Zero; } }
		public void Dispose () { }
		public override string ToString () { return Value != null ? Value.ToString () : base.ToString (); }
		public static implicit operator Object (bool v) { return new Object (v); }
		public static implicit operator Object (int v) { return new Object (v); }
		public static implicit operator Object (long v) { return new Object (v); }
		public static implicit operator Object (double v) { return new Object (v); }
		public static implicit operator Object (float v) { return new Object (v); }
		public static implicit operator Object (string v) { return new Object (v); }
		public static explicit operator string (Object v) { return v == null ? null : v.ToString (); }
		public static explicit operator bool (Object v) { return (bool)v.Value; }
		public static explicit operator int (Object v) { return Convert.ToInt32 (v.Value); }
		public T JavaCast<T> () where T : class { return (this as T) ?? (Value as T); }
	}
	public class Throwable : System.Exception
	{
		public Throwable () { }
		public Throwable (string message) : base (message) { }
	}
	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
	}
	public class RuntimeException : Exception { public RuntimeException (string m) : base (m) { } public RuntimeException () { } }
	public interface IRunnable { void Run (); }
	public class Runnable : Object, IRunnable
	{
		Action _action;
		public Runnable (Action action) { _action = action; }
		public void Run () { _action (); }
	}
	public class Thread : Object
	{
		Action _action;
		public Thread (Action action) { _action = action; }
		public Thread (IRunnable runnable) { _action = runnable.Run; }
		public void Start () { new System.Threading.Thread (() => _action ()) { IsBackground = true }.Start (); }
		public static void Sleep (long ms) { System.Threading.Thread.Sleep ((int)ms); }
	}
	public static class JavaSystem
	{
		public static long CurrentTimeMillis () { return DateTimeOffset.Now.ToUnixTimeMilliseconds (); }
	}
	public class Integer : Object { public Integer (int v) : base (v) { } public static int ParseInt (string s) { return int.Parse (s); } }
	public class Boolean : Object { public Boolean (bool v) : base (v) { } }
	public class String : Object, ICharSequence { public String (string v) : base (v) { } }
}

namespace Java.Lang
{
	public interface ICharSequence { }
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File (string path) { AbsolutePath = path; }
		public File (File dir, string name) { AbsolutePath = System.IO.Path.Combine (dir.AbsolutePath, name); }
		public File (string dir, string name) { AbsolutePath = System.IO.Path.Combine (dir, name); }
		public string AbsolutePath { get; private set; }
		public string Path { get { return AbsolutePath; } }
		public string Name { get { return System.IO.Path.GetFileName (AbsolutePath); } }
		public bool Exists () { return System.IO.File.Exists (AbsolutePath) || System.IO.Directory.Exists (AbsolutePath); }
		public bool Mkdirs () { System.IO.Directory.CreateDirectory (AbsolutePath); return true; }
		public bool Mkdir () { return Mkdirs (); }
		public bool Delete () { if (System.IO.File.Exists (AbsolutePath)) System.IO.File.Delete (AbsolutePath); return true; }
		public long Length () { return System.IO.File.Exists (AbsolutePath) ? new System.IO.FileInfo (AbsolutePath).Length : 0; }
		public override string ToString () { return AbsolutePath; }
	}
	public class IOException : Java.Lang.Exception { public IOException () { } public IOException (string m) : base (m) { } }
}

namespace Java.Util.Regex
{
	public class Pattern : Java.Lang.Object
	{
		readonly System.Text.RegularExpressions.Regex _regex;
		Pattern (string p) { _regex = new System.Text.RegularExpressions.Regex (p); }
		public static Pattern Compile (string p) { return new Pattern (p); }
		public Matcher Matcher (string input) { return new Matcher (_regex, input); }
		public static bool Matches (string regex, string input) { return System.Text.RegularExpressions.Regex.IsMatch (input, "^(?:" + regex + ")$"); }
	}
	public class Matcher : Java.Lang.Object
	{
		readonly System.Text.RegularExpressions.Regex _regex; readonly string _input;
		internal Matcher (System.Text.RegularExpressions.Regex r, string input) { _regex = r; _input = input ?? ""; }
		public bool Matches () { var m = _regex.Match (_input); return m.Success && m.Index == 0 && m.Length == _input.Length; }
		public bool Find () { return _regex.IsMatch (_input); }
	}
}

namespace Java.Util
{
	public class Locale : Java.Lang.Object
	{
		public static readonly Locale Default = new Locale (), English = new Locale (), Us = new Locale ();
		public static Locale GetDefault () { return Default; }
	}
}
