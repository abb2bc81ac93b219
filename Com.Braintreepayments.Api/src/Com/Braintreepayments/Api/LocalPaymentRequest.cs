/*
 * Binds a Java class to a managed type with no callable members, only the static member table, the
 * threshold overrides and the wrapping constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='LocalPaymentRequest']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/LocalPaymentRequest", DoNotGenerateAcw=true)]
	public class LocalPaymentRequest : global::Java.Lang.Object {
		/// <summary>
		/// Keyed by the Java class name and shared by every instance, and all three overrides below
		/// read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/LocalPaymentRequest", typeof (LocalPaymentRequest));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected LocalPaymentRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
