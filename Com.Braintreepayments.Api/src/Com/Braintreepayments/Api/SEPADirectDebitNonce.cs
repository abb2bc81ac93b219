/*
 * Peer for a Java class that extends the nonce peer, with no members of its own. It keeps a
 * separate member table so lookups go to its own Java class rather than the parent's.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='SEPADirectDebitNonce']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/SEPADirectDebitNonce", DoNotGenerateAcw=true)]
	public class SEPADirectDebitNonce : global::Com.Braintreepayments.Api.PaymentMethodNonce {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/SEPADirectDebitNonce", typeof (SEPADirectDebitNonce));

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
		/// Protected, and used only to wrap a Java reference the runtime already holds.
		/// </summary>
		protected SEPADirectDebitNonce (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
