// Stand-in for Mono.Android's Android.Runtime (the JNI bridge of .NET for Android).
// There is no JVM here: a call into Java returns no object (a zero handle, null or default).
using Java.Interop;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class AnnotationAttribute : Attribute
	{
		public AnnotationAttribute (string javaName) { JavaName = javaName; }
		public string JavaName { get; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method)]
	public sealed class StringDefAttribute : Attribute
	{
		public string Type { get; set; }
		public string[] Fields { get; set; }
	}

	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType, isInterface) { }
	}

	// An argument for a JNI call; no Java call ever reads it.
	public struct JValue
	{
		public JValue (IntPtr value) { }
		public JValue (IJavaObject value) { }
		public JValue (bool value) { }
		public JValue (int value) { }
	}

	public static class JNIEnv
	{
		public static IntPtr NewString (string text) => IntPtr.Zero;
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => null;
		public static void DeleteLocalRef (IntPtr jobject) { }
		public static IntPtr NewGlobalRef (IntPtr jobject) => IntPtr.Zero;
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static IntPtr GetObjectClass (IntPtr jobject) => IntPtr.Zero;
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => false;
		public static string GetClassNameFromInstance (IntPtr jobject) => null;
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		/// <summary>
		/// The object's own handle comes back rather than a new local reference, which Mono.Android
		/// creates for the caller to delete.
		/// </summary>
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] parms) => IntPtr.Zero;
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] parms) { }
		public static object GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;
		public static IntPtr NewArray<T> (T[] array) => IntPtr.Zero;
		public static IntPtr NewArray (Array value, Type elementType = null) => IntPtr.Zero;
		public static void CopyArray<T> (IntPtr src, T[] dest) { }
		public static void CopyArray<T> (T[] src, IntPtr dest) { }
		public static void CopyArray (IntPtr src, Array dest, Type elementType = null) { }
		public static void CopyArray (Array source, Type elementType, IntPtr dest) { }
	}

	/// <summary>
	/// JavaCast gives null for an instance that is not already a TResult; Mono.Android's checks the
	/// Java object's type and throws InvalidCastException when it does not match.
	/// </summary>
	public static class Extensions
	{
		// A cast on the Java side; there, no object comes back unless it already is a TResult.
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject => instance as TResult;
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// The delegate comes back unchanged; Mono.Android returns a wrapper that catches an
		/// exception thrown by the delegate so it does not cross into Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public class JavaList<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList<T> items) => IntPtr.Zero;
	}

	public class JavaCollection<T>
	{
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (ICollection<T> items) => IntPtr.Zero;
	}

	public class JavaDictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary) => IntPtr.Zero;
	}

	public static class InputStreamInvoker
	{
		public static System.IO.Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
	}

	public static class InputStreamAdapter
	{
		public static IntPtr ToLocalJniHandle (System.IO.Stream value) => IntPtr.Zero;
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues () { }
	}
}
