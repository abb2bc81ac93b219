/*
 * Exposes the Java listener's failure and success callbacks as .NET events. A Java-side
 * implementor object converts each callback into an event-args instance holding the single
 * argument and invokes the subscribed handler, passing the sender object supplied when it was
 * created.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// event args for com.braintreepayments.api.ThreeDSecureListener.onThreeDSecureFailure
	public partial class ThreeDSecureFailureEventArgs : global::System.EventArgs {
		public ThreeDSecureFailureEventArgs (global::Java.Lang.Exception? p0)
		{
			this.p0 = p0;
		}

		global::Java.Lang.Exception? p0;
		public global::Java.Lang.Exception? P0 {
			get { return p0; }
		}
	}

	// event args for com.braintreepayments.api.ThreeDSecureListener.onThreeDSecureSuccess
	public partial class ThreeDSecureSuccessEventArgs : global::System.EventArgs {
		/// <summary>
		/// The result is stored unchanged, possibly null, and only a getter is offered.
		/// </summary>
		public ThreeDSecureSuccessEventArgs (global::Com.Braintreepayments.Api.ThreeDSecureResult? p0)
		{
			this.p0 = p0;
		}

		global::Com.Braintreepayments.Api.ThreeDSecureResult? p0;
		public global::Com.Braintreepayments.Api.ThreeDSecureResult? P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// This registration creates a distinct Java class for the implementor, which lets it be passed
	/// to Java wherever the listener interface is expected.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/braintreepayments/api/ThreeDSecureListenerImplementor")]
	internal sealed class IThreeDSecureListenerImplementor : global::Java.Lang.Object, global::Com.Braintreepayments.Api.IThreeDSecureListener {
		object sender;

		/// <summary>
		/// Construction runs in two stages: the base creates the Java object with a no-argument
		/// signature and takes its reference, and the body finishes it and then saves the sender.
		/// </summary>
		public IThreeDSecureListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/braintreepayments/api/ThreeDSecureListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<ThreeDSecureFailureEventArgs>? OnThreeDSecureFailureHandler;
		public void OnThreeDSecureFailure (global::Java.Lang.Exception? p0)
		{
			// Reading the delegate into a local first ensures the one that was tested is the one
			// invoked. A missing subscriber makes the call a no-op.
			EventHandler<ThreeDSecureFailureEventArgs>? __h = OnThreeDSecureFailureHandler;
			if (__h != null)
				__h (sender, new ThreeDSecureFailureEventArgs (p0));
		}

		public EventHandler<ThreeDSecureSuccessEventArgs>? OnThreeDSecureSuccessHandler;
		public void OnThreeDSecureSuccess (global::Com.Braintreepayments.Api.ThreeDSecureResult? p0)
		{
			EventHandler<ThreeDSecureSuccessEventArgs>? __h = OnThreeDSecureSuccessHandler;
			if (__h != null)
				__h (sender, new ThreeDSecureSuccessEventArgs (p0));
		}
	}
}
