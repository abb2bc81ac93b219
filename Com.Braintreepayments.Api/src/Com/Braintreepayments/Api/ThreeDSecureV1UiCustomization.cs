/*
 * Binds the Java class ThreeDSecureV1UiCustomization. Because the Register attribute sets
 * DoNotGenerateAcw=true, no Java callable wrapper is generated for it: the Java class comes from
 * the bound library.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureV1UiCustomization']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/ThreeDSecureV1UiCustomization", DoNotGenerateAcw=true)]
	public class ThreeDSecureV1UiCustomization : global::Java.Lang.Object {
		/// <summary>
		/// Created once for the type and shared by every instance. The JNI name here is the same
		/// one the Register attribute gives.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/ThreeDSecureV1UiCustomization", typeof (ThreeDSecureV1UiCustomization));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ThreeDSecureV1UiCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
