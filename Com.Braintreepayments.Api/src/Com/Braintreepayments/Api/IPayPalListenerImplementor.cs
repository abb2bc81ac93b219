/*
 * Creates a Java listener object whose two callbacks raise managed events, passing the sender
 * given at construction. The constructor starts the Java instance, lets the base take the new
 * local reference, and then finishes the no-argument Java constructor on that handle. Each
 * callback raises its event only when a handler is attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	[global::Android.Runtime.Register ("mono/com/braintreepayments/api/PayPalListenerImplementor")]
	internal sealed class IPayPalListenerImplementor : global::Java.Lang.Object, global::Com.Braintreepayments.Api.IPayPalListener {
		/// <summary>
		/// Passed as the sender argument of every event this object raises.
		/// </summary>
		object sender;

		public IPayPalListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/braintreepayments/api/PayPalListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// This step needs the handle the base constructor has just taken, so it cannot happen
			// earlier.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<PayPalFailureEventArgs>? OnPayPalFailureHandler;
		public void OnPayPalFailure (global::Java.Lang.Exception? error)
		{
			// Reading the field once into a local means the null check and the call use the same
			// delegate, even if the field is cleared in between.
			EventHandler<PayPalFailureEventArgs>? __h = OnPayPalFailureHandler;
			if (__h != null)
				__h (sender, new PayPalFailureEventArgs (error));
		}

		public EventHandler<PayPalSuccessEventArgs>? OnPayPalSuccessHandler;
		public void OnPayPalSuccess (global::Com.Braintreepayments.Api.PayPalAccountNonce? paypalAccountNonce)
		{
			EventHandler<PayPalSuccessEventArgs>? __h = OnPayPalSuccessHandler;
			if (__h != null)
				__h (sender, new PayPalSuccessEventArgs (paypalAccountNonce));
		}

		/// <summary>
		/// This is true only when neither event has a handler attached.
		/// </summary>
		internal static bool __IsEmpty (IPayPalListenerImplementor value)
		{
			return value.OnPayPalFailureHandler == null && value.OnPayPalSuccessHandler == null;
		}
	}
}
