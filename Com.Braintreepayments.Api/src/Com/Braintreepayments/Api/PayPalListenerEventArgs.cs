/*
 * Holds the event-args types for the two Java listener callbacks, one carrying the failure
 * exception and one the success nonce. Each keeps its argument as given, null included, and
 * exposes it read-only through P0.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// event args for com.braintreepayments.api.PayPalListener.onPayPalFailure
	public partial class PayPalFailureEventArgs : global::System.EventArgs {
		public PayPalFailureEventArgs (global::Java.Lang.Exception? p0)
		{
			this.p0 = p0;
		}

		global::Java.Lang.Exception? p0;
		public global::Java.Lang.Exception? P0 {
			get { return p0; }
		}
	}

	// event args for com.braintreepayments.api.PayPalListener.onPayPalSuccess
	public partial class PayPalSuccessEventArgs : global::System.EventArgs {
		public PayPalSuccessEventArgs (global::Com.Braintreepayments.Api.PayPalAccountNonce? p0)
		{
			this.p0 = p0;
		}

		global::Com.Braintreepayments.Api.PayPalAccountNonce? p0;
		public global::Com.Braintreepayments.Api.PayPalAccountNonce? P0 {
			get { return p0; }
		}
	}
}
