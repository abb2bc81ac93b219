/*
 * Converts the Java listener's two callbacks into .NET events. The implementor lives as a Java
 * object, wraps each incoming argument in an event-args type and raises the corresponding handler
 * with its stored sender.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// event args for com.braintreepayments.api.VenmoListener.onVenmoFailure
	public partial class VenmoFailureEventArgs : global::System.EventArgs {
		public VenmoFailureEventArgs (global::Java.Lang.Exception? p0)
		{
			this.p0 = p0;
		}

		global::Java.Lang.Exception? p0;
		public global::Java.Lang.Exception? P0 {
			get { return p0; }
		}
	}

	// event args for com.braintreepayments.api.VenmoListener.onVenmoSuccess
	public partial class VenmoSuccessEventArgs : global::System.EventArgs {
		/// <summary>
		/// Holds the account nonce as passed in, null allowed, behind a read-only property.
		/// </summary>
		public VenmoSuccessEventArgs (global::Com.Braintreepayments.Api.VenmoAccountNonce? p0)
		{
			this.p0 = p0;
		}

		global::Com.Braintreepayments.Api.VenmoAccountNonce? p0;
		public global::Com.Braintreepayments.Api.VenmoAccountNonce? P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// The registered name defines a separate Java class for this implementor, so it can be handed
	/// to Java as the listener.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/braintreepayments/api/VenmoListenerImplementor")]
	internal sealed class IVenmoListenerImplementor : global::Java.Lang.Object, global::Com.Braintreepayments.Api.IVenmoListener {
		object sender;

		/// <summary>
		/// The base creates and takes ownership of the Java object, and the body completes
		/// construction and records the sender.
		/// </summary>
		public IVenmoListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/braintreepayments/api/VenmoListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<VenmoFailureEventArgs>? OnVenmoFailureHandler;
		public void OnVenmoFailure (global::Java.Lang.Exception? p0)
		{
			// Copying the handler to a local keeps the check and the call on the same delegate.
			// With no subscriber the callback is dropped.
			EventHandler<VenmoFailureEventArgs>? __h = OnVenmoFailureHandler;
			if (__h != null)
				__h (sender, new VenmoFailureEventArgs (p0));
		}

		public EventHandler<VenmoSuccessEventArgs>? OnVenmoSuccessHandler;
		public void OnVenmoSuccess (global::Com.Braintreepayments.Api.VenmoAccountNonce? p0)
		{
			EventHandler<VenmoSuccessEventArgs>? __h = OnVenmoSuccessHandler;
			if (__h != null)
				__h (sender, new VenmoSuccessEventArgs (p0));
		}
	}
}
