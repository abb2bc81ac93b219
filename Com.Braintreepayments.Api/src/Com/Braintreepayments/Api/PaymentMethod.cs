/*
 * Binds an abstract Java class whose one abstract member, the API path, must be supplied by
 * managed subclasses. When Java calls getApiPath on such a subclass, the runtime finds the handler
 * named in the Register attribute. That handler builds a cached delegate to a native entry, which
 * reads ApiPath from the managed object and returns it as a Java string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PaymentMethod']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/PaymentMethod", DoNotGenerateAcw=true)]
	public abstract class PaymentMethod : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/PaymentMethod", typeof (PaymentMethod));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PaymentMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created on the first request and reused afterward.
		/// </summary>
		static Delegate? cb_getApiPath;
#pragma warning disable 0169
		static Delegate GetGetApiPathHandler ()
		{
			if (cb_getApiPath == null)
				cb_getApiPath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApiPath);
			return cb_getApiPath;
		}

		/// <summary>
		/// Finds the managed peer for the Java this without taking over its reference, then returns
		/// a new Java string built from the subclass's ApiPath.
		/// </summary>
		static IntPtr n_GetApiPath (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PaymentMethod> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ApiPath);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PaymentMethod']/method[@name='getApiPath' and count(parameter)=0]"
		public abstract string ApiPath {
			[Register ("getApiPath", "()Ljava/lang/String;", "GetGetApiPathHandler")] get;
		}
	}
}
