// Stand-in for the Java runtime types that Xamarin.Android exposes (Java.Lang, Java.Util, Java.IO, Java.Net, Java.Text): only what the app calls.
using System;

namespace Java.Lang
{
	public class Object : IDisposable
	{
		public object Value;
		public Object () { }
		public Object (object value) { Value = value; }
		/// <summary>
		/// Dispose does nothing in this stub, unlike Xamarin.Android, where it releases the handle
		/// to the Java peer.
		/// </summary>
		public void Dispose () { }
		public override string ToString () { return Value != null ? Value.ToString () : base.ToString (); }
		public static implicit operator Object (bool v) { return new Object (v); }
		public static implicit operator Object (int v) { return new Object (v); }
	}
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
		public string AbsolutePath { get; private set; }
		public string Path { get { return AbsolutePath; } }
		public override string ToString () { return AbsolutePath; }
	}
}

namespace Java.Util.Regex
{
	public class Matcher : Java.Lang.Object
	{
	}
}

namespace Java.Util
{
	public class Locale : Java.Lang.Object
	{
		public static readonly Locale Default = new Locale ();
	}
}
