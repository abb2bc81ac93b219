/*
 * Managed peer for a Java exception class. Deriving from Java.Lang.Exception lets it be used
 * wherever that type is expected. It adds only the member table, the two threshold overrides and
 * the wrapping constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BraintreeException']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/BraintreeException", DoNotGenerateAcw=true)]
	public class BraintreeException : global::Java.Lang.Exception {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/BraintreeException", typeof (BraintreeException));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BraintreeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
