/*
 * Exposes a Java enum to .NET as a sealed Java.Lang.Enum subclass with six named constants, and
 * each constant is fetched through JNI from its Java static field on every property read. All JNI
 * access goes through the shared _members table, which is bound to the Java class name and this
 * managed type. The static properties, ValueOf and Values use the table's static field and method
 * accessors, while Version makes an instance call on the wrapped Java object. Returned JNI local
 * references go to the wrappers with TransferLocalRef, so the wrapper, not the caller, takes them
 * over.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lib.Android.Paypal.Com.Magnessdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSource']"
	[global::Android.Runtime.Register ("lib/android/paypal/com/magnessdk/MagnesSource", DoNotGenerateAcw=true)]
	public sealed class MagnesSource : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSource']/field[@name='BRAINTREE']"
		[Register ("BRAINTREE")]
		public static global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource Braintree {
			get {
				// The lookup key is the Java field name, a dot, then the field's JNI type
				// descriptor, and it must match the Java declaration exactly. Nothing is cached,
				// so each read crosses JNI again and wraps the new local reference.
				return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource>(_members.StaticFields.GetObjectValue ("BRAINTREE.Llib/android/paypal/com/magnessdk/MagnesSource;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSource']/field[@name='DEFAULT']"
		[Register ("DEFAULT")]
		public static global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource Default {
			get {
				return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource>(_members.StaticFields.GetObjectValue ("DEFAULT.Llib/android/paypal/com/magnessdk/MagnesSource;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSource']/field[@name='EBAY']"
		[Register ("EBAY")]
		public static global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource Ebay {
			get {
				return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource>(_members.StaticFields.GetObjectValue ("EBAY.Llib/android/paypal/com/magnessdk/MagnesSource;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSource']/field[@name='PAYPAL']"
		[Register ("PAYPAL")]
		public static global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource Paypal {
			get {
				return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource>(_members.StaticFields.GetObjectValue ("PAYPAL.Llib/android/paypal/com/magnessdk/MagnesSource;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSource']/field[@name='SIMILITY']"
		[Register ("SIMILITY")]
		public static global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource Simility {
			get {
				return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource>(_members.StaticFields.GetObjectValue ("SIMILITY.Llib/android/paypal/com/magnessdk/MagnesSource;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSource']/field[@name='VENMO']"
		[Register ("VENMO")]
		public static global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource Venmo {
			get {
				return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource>(_members.StaticFields.GetObjectValue ("VENMO.Llib/android/paypal/com/magnessdk/MagnesSource;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Single peer-member table for the class. Every member below resolves through it, so the
		/// JNI class name string must match the Java class exactly or none of them can bind.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("lib/android/paypal/com/magnessdk/MagnesSource", typeof (MagnesSource));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the static table lets the inherited Java.Lang.Object members use this class's
		/// JNI bindings instead of a base class's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both read _members, so the Java class and managed type
		/// reported to the base class always form a matching pair.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal MagnesSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int Version {
			// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSource']/method[@name='getVersion' and count(parameter)=0]"
			[Register ("getVersion", "()I", "")]
			get {
				return JniPeerMembers.InstanceMethods.InvokeAbstractInt32Method ("getVersion.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSource']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Llib/android/paypal/com/magnessdk/MagnesSource;", "")]
		public static unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource ValueOf (string name)
		{
			// The name becomes a new Java string local reference, which the finally block deletes
			// whether or not the call succeeds.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// A single argument slot on the stack holds the string handle, and it lasts only
				// for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Llib/android/paypal/com/magnessdk/MagnesSource;", __args);
				// For a name that matches no constant, Java's Enum.valueOf throws
				// IllegalArgumentException. Otherwise the result is wrapped and its local
				// reference is taken over; for example, ValueOf("DEFAULT") yields the same Java
				// constant as the Default property.
				return global::Java.Lang.Object.GetObject<global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lib.android.paypal.com.magnessdk']/class[@name='MagnesSource']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Llib/android/paypal/com/magnessdk/MagnesSource;", "")]
		public static unsafe global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource[] Values ()
		{
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Llib/android/paypal/com/magnessdk/MagnesSource;", null);
			// GetArray turns the Java array from values() into a managed MagnesSource array, in
			// Java declaration order, and takes over the array's local reference.
			return (global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lib.Android.Paypal.Com.Magnessdk.MagnesSource));
		}
	}
}
