/*
 * Bridges a Java payment listener to .NET events. The implementor is a Java object whose failure
 * and success methods each box their argument in an event-args object and raise the matching
 * handler, passing the sender captured at construction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// event args for com.braintreepayments.api.LocalPaymentListener.onLocalPaymentFailure
	public partial class LocalPaymentFailureEventArgs : global::System.EventArgs {
		public LocalPaymentFailureEventArgs (global::Java.Lang.Exception? p0)
		{
			this.p0 = p0;
		}

		global::Java.Lang.Exception? p0;
		public global::Java.Lang.Exception? P0 {
			get { return p0; }
		}
	}

	// event args for com.braintreepayments.api.LocalPaymentListener.onLocalPaymentSuccess
	public partial class LocalPaymentSuccessEventArgs : global::System.EventArgs {
		/// <summary>
		/// Keeps the nonce as received, which may be null, and exposes it read-only.
		/// </summary>
		public LocalPaymentSuccessEventArgs (global::Com.Braintreepayments.Api.LocalPaymentNonce? p0)
		{
			this.p0 = p0;
		}

		global::Com.Braintreepayments.Api.LocalPaymentNonce? p0;
		public global::Com.Braintreepayments.Api.LocalPaymentNonce? P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Registered under its own Java class name so that a Java caller can invoke it as the listener
	/// interface.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/braintreepayments/api/LocalPaymentListenerImplementor")]
	internal sealed class ILocalPaymentListenerImplementor : global::Java.Lang.Object, global::Com.Braintreepayments.Api.ILocalPaymentListener {
		object sender;

		/// <summary>
		/// The Java instance is created and owned before the constructor body runs.
		/// FinishCreateInstance completes it, and only then is the sender stored.
		/// </summary>
		public ILocalPaymentListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/braintreepayments/api/LocalPaymentListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<LocalPaymentFailureEventArgs>? OnLocalPaymentFailureHandler;
		public void OnLocalPaymentFailure (global::Java.Lang.Exception? p0)
		{
			// The handler is taken into a local before the check, so a handler removed between the
			// test and the call cannot cause a null invocation. If nothing is subscribed, the
			// callback does nothing.
			EventHandler<LocalPaymentFailureEventArgs>? __h = OnLocalPaymentFailureHandler;
			if (__h != null)
				__h (sender, new LocalPaymentFailureEventArgs (p0));
		}

		public EventHandler<LocalPaymentSuccessEventArgs>? OnLocalPaymentSuccessHandler;
		public void OnLocalPaymentSuccess (global::Com.Braintreepayments.Api.LocalPaymentNonce? p0)
		{
			EventHandler<LocalPaymentSuccessEventArgs>? __h = OnLocalPaymentSuccessHandler;
			if (__h != null)
				__h (sender, new LocalPaymentSuccessEventArgs (p0));
		}
	}
}
