// Stand-in for Mono.Android's Java.Util, Java.IO and Java.Security peers.
// There is no JVM here: a call into Java makes or returns no object, and a read gives the default.
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public class Date : Java.Lang.Object
	{
		public Date (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/util/Hashtable", DoNotGenerateAcw = true)]
	public class Hashtable : Java.Lang.Object
	{
		public Hashtable (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/util/EnumSet", DoNotGenerateAcw = true)]
	public abstract class EnumSet : Java.Lang.Object
	{
		protected EnumSet (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static EnumSet CopyOf (System.Collections.ICollection c) => null;
	}

	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object
	{
		internal Locale (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static Locale Default => null;
		public string Language => null;
	}

	[Register ("java/util/Comparator", "", "Java.Util.IComparatorInvoker")]
	public interface IComparator : IJavaObject { }
}

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object
	{
		public File (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public virtual string AbsolutePath => null;
		public virtual string Path => null;
	}
}

namespace Java.Security
{
	[Register ("java/security/MessageDigest", DoNotGenerateAcw = true)]
	public abstract class MessageDigest : Java.Lang.Object
	{
		protected MessageDigest (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static MessageDigest GetInstance (string algorithm) => null;
		public virtual byte[] Digest (byte[] input) => null;
	}
}
