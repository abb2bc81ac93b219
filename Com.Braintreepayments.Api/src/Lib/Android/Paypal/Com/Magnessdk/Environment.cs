/*
 * Wraps a Java enum so managed code can use its LIVE and SANDBOX constants and its valueOf and
 * values methods. Every member goes through the one static _members table. That table names the
 * Java class and looks up fields and methods by strings made of a name, a dot and a JNI signature.
 * Each access crosses JNI and receives a local reference, whose ownership passes to the managed
 * wrapper or array that is returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lib.Android.Paypal.Com.Magnessdk;

// Metadata.xml XPath class reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='Environment']"
[global::Android.Runtime.RegisterAttribute ("lib/android/paypal/com/magnessdk/Environment", DoNotGenerateAcw=true)]
public sealed class Environment : global::Java.Lang.Enum
{
	// Metadata.xml XPath field reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='Environment']/field[@name='LIVE']"
	[Register ("LIVE")]
	public static global::Lib.Android.Paypal.Com.Magnessdk.Environment Live {
		get {
			// The static Java field is read again on every access rather than cached.
			// TransferLocalRef makes the returned wrapper responsible for releasing the local
			// reference the field read produced.
			return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.Environment> (_members.StaticFields.GetObjectValue ("LIVE.Llib/android/paypal/com/magnessdk/Environment;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='Environment']/field[@name='SANDBOX']"
	[Register ("SANDBOX")]
	public static global::Lib.Android.Paypal.Com.Magnessdk.Environment Sandbox {
		get {
			// Same lookup as Live against the SANDBOX field; the two getters differ only in the
			// field name inside the id string.
			return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.Environment> (_members.StaticFields.GetObjectValue ("SANDBOX.Llib/android/paypal/com/magnessdk/Environment;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	internal static new IntPtr class_ref {
		get {
			// Handle of the Java class resolved by _members; the new modifier hides the inherited
			// member so callers in this assembly get this enum's class.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get {
			// Both threshold members report what _members resolved for this enum, so the base type
			// works with this class rather than its own.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Wraps a Java constant reference that already exists, such as one returned from a field read;
	/// transfer says whether the wrapper takes over that reference.
	/// </summary>
	internal Environment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='Environment']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("valueOf", "(Ljava/lang/String;)Llib/android/paypal/com/magnessdk/Environment;", "")]
	public static unsafe global::Lib.Android.Paypal.Com.Magnessdk.Environment ValueOf (string? name)
	{
		// A null name is passed to Java as a null reference. Java's enum valueOf throws for null
		// or for a name that matches no constant, and that exception reaches the caller.
		IntPtr native_name = JNIEnv.NewString (name);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_name);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Llib/android/paypal/com/magnessdk/Environment;", __args);
			// The null-forgiving operator holds because valueOf either returns a constant or
			// throws before this line is reached.
			return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.Environment> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Deleting the string reference in finally keeps it out of the JNI local reference
			// table even when valueOf throws.
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='Environment']/method[@name='values' and count(parameter)=0]"
	[Register ("values", "()[Llib/android/paypal/com/magnessdk/Environment;", "")]
	public static unsafe global::Lib.Android.Paypal.Com.Magnessdk.Environment[] Values ()
	{
		// GetArray builds a new managed array of wrappers from the returned Java array and,
		// through TransferLocalRef, releases the array reference.
		return (global::Lib.Android.Paypal.Com.Magnessdk.Environment[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Llib/android/paypal/com/magnessdk/Environment;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lib.Android.Paypal.Com.Magnessdk.Environment));
	}

	/// <summary>
	/// Created once with the JNI class name and this managed type; every property and method above
	/// depends on it.
	/// </summary>
	private static readonly JniPeerMembers _members = new XAPeerMembers ("lib/android/paypal/com/magnessdk/Environment", typeof (Environment));
}
