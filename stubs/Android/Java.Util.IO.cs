// Stand-in for Mono.Android's Java.Util, Java.IO, Java.Security and Javax.Crypto peers.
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
		/// <summary>
		/// Returns null, unlike Java's EnumSet.copyOf, which builds a set.
		/// </summary>
		public static EnumSet CopyOf (System.Collections.ICollection c) => null;
	}

	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object
	{
		internal Locale (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		Locale (string language) { Language = language; }
		// The device's language is this machine's.
		public static Locale Default => new (System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
		public string Language { get; }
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
		/// <summary>
		/// Both arguments are dropped, so Mkdirs reports failure and both paths are null, unlike
		/// Java's File, which joins parent and child.
		/// </summary>
		public File (File parent, string child) { }
		public virtual bool Mkdirs () => false;
		public virtual string AbsolutePath => null;
		public virtual string Path => null;
	}
}

namespace Java.Security
{
	[Register ("java/security/Key", "", "Java.Security.IKeyInvoker")]
	public interface IKey : IJavaObject { }

	[Register ("java/security/KeyStore", DoNotGenerateAcw = true)]
	public class KeyStore : Java.Lang.Object
	{
		protected KeyStore (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		/// <summary>
		/// Returns null, as do MessageDigest.GetInstance and Cipher.GetInstance below, unlike Java,
		/// which returns an instance or throws for an unknown type or algorithm.
		/// </summary>
		public static KeyStore GetInstance (string type) => null;
		public void Load (ILoadStoreParameter param) { }
		public IKey GetKey (string alias, char[] password) => null;

		[Register ("java/security/KeyStore$LoadStoreParameter", "", "Java.Security.KeyStore/ILoadStoreParameterInvoker")]
		public interface ILoadStoreParameter : IJavaObject { }
	}

	[Register ("java/security/MessageDigest", DoNotGenerateAcw = true)]
	public abstract class MessageDigest : Java.Lang.Object
	{
		protected MessageDigest (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static MessageDigest GetInstance (string algorithm) => null;
		public virtual byte[] Digest (byte[] input) => null;
	}
}

namespace Java.Security.Spec
{
	[Register ("java/security/spec/AlgorithmParameterSpec", "", "Java.Security.Spec.IAlgorithmParameterSpecInvoker")]
	public interface IAlgorithmParameterSpec : IJavaObject { }
}

namespace Javax.Crypto
{
	[Register ("javax/crypto/SecretKey", "", "Javax.Crypto.ISecretKeyInvoker")]
	public interface ISecretKey : Java.Security.IKey { }

	public enum CipherMode { EncryptMode = 1, DecryptMode = 2 }

	[Register ("javax/crypto/Cipher", DoNotGenerateAcw = true)]
	public class Cipher : Java.Lang.Object
	{
		protected Cipher (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static Cipher GetInstance (string transformation) => null;
		public void Init (CipherMode opmode, Java.Security.IKey key, Java.Security.Spec.IAlgorithmParameterSpec @params) { }
		public byte[] DoFinal (byte[] input, int inputOffset, int inputLen) => null;
	}
}

namespace Javax.Crypto.Spec
{
	[Register ("javax/crypto/spec/GCMParameterSpec", DoNotGenerateAcw = true)]
	public class GCMParameterSpec : Java.Lang.Object, Java.Security.Spec.IAlgorithmParameterSpec
	{
		public GCMParameterSpec (int tLen, byte[] src) { }
	}
}
