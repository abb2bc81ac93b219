/*
 * Wraps a Java client class and adds a public constructor that builds the Java object from a
 * context and a string. The string becomes a temporary Java reference, and both arguments go into
 * a stack array. The Java instance is then created in two steps, with the handle attached in
 * between, and the string reference is freed even when creation fails.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BraintreeClient']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/BraintreeClient", DoNotGenerateAcw=true)]
	public class BraintreeClient : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/BraintreeClient", typeof (BraintreeClient));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BraintreeClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BraintreeClient']/constructor[@name='BraintreeClient' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe BraintreeClient (global::Android.Content.Context context, string authorization) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Ljava/lang/String;)V";

			// A non-zero handle means a Java object is already attached to this peer, so no second
			// instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_authorization = JNIEnv.NewString (authorization);
			try {
				// The two slots match the two parameters in the signature, and a null context is
				// passed as a null Java reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_authorization);
				// Creation is split. The start call makes the Java object for this runtime type,
				// SetHandle hands its local reference to this peer, and the finish call completes
				// construction with the same signature and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// This runs in the finally block, so the temporary string reference is released
				// even if creation throws.
				JNIEnv.DeleteLocalRef (native_authorization);
				// Keeps context reachable until this point, so its handle stays valid while Java
				// uses it.
				global::System.GC.KeepAlive (context);
			}
		}
	}
}
