/*
 * Turns the two Java listener callbacks into .NET events. A Java-visible implementor receives each
 * callback, wraps the argument in its own event-args type and raises the matching handler with the
 * sender it was built with.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// event args for com.braintreepayments.api.GooglePayListener.onGooglePayFailure
	public partial class GooglePayFailureEventArgs : global::System.EventArgs {
		/// <summary>
		/// Stores the exception exactly as given, null included, so handlers can read it through
		/// P0.
		/// </summary>
		public GooglePayFailureEventArgs (global::Java.Lang.Exception? p0)
		{
			this.p0 = p0;
		}

		global::Java.Lang.Exception? p0;
		public global::Java.Lang.Exception? P0 {
			get { return p0; }
		}
	}

	// event args for com.braintreepayments.api.GooglePayListener.onGooglePaySuccess
	public partial class GooglePaySuccessEventArgs : global::System.EventArgs {
		public GooglePaySuccessEventArgs (global::Com.Braintreepayments.Api.PaymentMethodNonce? p0)
		{
			this.p0 = p0;
		}

		global::Com.Braintreepayments.Api.PaymentMethodNonce? p0;
		public global::Com.Braintreepayments.Api.PaymentMethodNonce? P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// The Register name gives this type its own Java class, so Java code can hold it and call it
	/// as a listener.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/braintreepayments/api/GooglePayListenerImplementor")]
	internal sealed class IGooglePayListenerImplementor : global::Java.Lang.Object, global::Com.Braintreepayments.Api.IGooglePayListener {
		object sender;

		/// <summary>
		/// The base call creates the Java object through its no-argument constructor and takes over
		/// the local reference. The body then finishes construction before it records the sender.
		/// </summary>
		public IGooglePayListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/braintreepayments/api/GooglePayListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<GooglePayFailureEventArgs>? OnGooglePayFailureHandler;
		public void OnGooglePayFailure (global::Java.Lang.Exception? p0)
		{
			// The field is read into a local once, so the null check and the call use the same
			// delegate. With no handler attached, the callback is simply ignored.
			EventHandler<GooglePayFailureEventArgs>? __h = OnGooglePayFailureHandler;
			if (__h != null)
				__h (sender, new GooglePayFailureEventArgs (p0));
		}

		public EventHandler<GooglePaySuccessEventArgs>? OnGooglePaySuccessHandler;
		public void OnGooglePaySuccess (global::Com.Braintreepayments.Api.PaymentMethodNonce? p0)
		{
			EventHandler<GooglePaySuccessEventArgs>? __h = OnGooglePaySuccessHandler;
			if (__h != null)
				__h (sender, new GooglePaySuccessEventArgs (p0));
		}
	}
}
