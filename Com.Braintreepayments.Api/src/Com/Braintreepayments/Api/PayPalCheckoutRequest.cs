/*
 * Peer for a Java class that extends the request peer. Its own member table makes lookups resolve
 * against its Java class. The overrides and the constructor follow the same wrapping pattern as
 * its base.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalCheckoutRequest']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/PayPalCheckoutRequest", DoNotGenerateAcw=true)]
	public class PayPalCheckoutRequest : global::Com.Braintreepayments.Api.PayPalRequest {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/PayPalCheckoutRequest", typeof (PayPalCheckoutRequest));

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
		/// The only constructor is protected and wraps an existing Java reference.
		/// </summary>
		protected PayPalCheckoutRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
