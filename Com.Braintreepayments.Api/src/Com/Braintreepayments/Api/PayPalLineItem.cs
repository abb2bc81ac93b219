/*
 * Managed peer for a Java class with no bound members, holding only the member table, the
 * threshold overrides and a protected wrapping constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalLineItem']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/PayPalLineItem", DoNotGenerateAcw=true)]
	public class PayPalLineItem : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/PayPalLineItem", typeof (PayPalLineItem));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the handle of the Java class recorded in the member table, which is not a
		/// per-instance value.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PayPalLineItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
