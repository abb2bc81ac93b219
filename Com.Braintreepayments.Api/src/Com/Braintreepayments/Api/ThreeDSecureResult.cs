/*
 * Wraps the Java class com/braintreepayments/api/ThreeDSecureResult so managed code can hold its
 * instances. All wrappers share one static set of JNI members, and the one constructor takes a
 * Java handle that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureResult']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/ThreeDSecureResult", DoNotGenerateAcw=true)]
	public class ThreeDSecureResult : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/ThreeDSecureResult", typeof (ThreeDSecureResult));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap a live Java object; transfer tells whether the wrapper
		/// takes over the given reference or makes its own.
		/// </summary>
		protected ThreeDSecureResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
