/*
 * Lets managed code call onResult on a Java object that implements the PayPal browser-switch
 * result callback, and lets Java calls on that method reach a managed implementation. The
 * constructor checks that the handle is an instance of the Java interface. It then keeps a global
 * reference to the object's concrete Java class, which method lookups and ThresholdClass use until
 * Dispose deletes it. OnResult looks up the Java method ID once per instance, packs both arguments
 * into a stack buffer and calls the method. In the other direction, the handler getter builds and
 * caches a delegate over the static n_ method, which turns the raw handles back into managed
 * objects and forwards them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api;

[global::Android.Runtime.Register ("com/braintreepayments/api/PayPalBrowserSwitchResultCallback", DoNotGenerateAcw=true)]
internal class IPayPalBrowserSwitchResultCallbackInvoker : global::Java.Lang.Object, IPayPalBrowserSwitchResultCallback {
	/// <summary>
	/// Static and shared by every instance; it names the Java interface, and java_class_ref reads
	/// the interface class handle from it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/PayPalBrowserSwitchResultCallback", typeof (IPayPalBrowserSwitchResultCallbackInvoker));

	/// <summary>
	/// Global reference to the wrapped object's runtime class, not to the interface; it is set in
	/// the constructor and zeroed in Dispose.
	/// </summary>
	IntPtr class_ref;

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		// Returning the concrete class means base-class member lookups resolve against the
		// object's actual Java class.
		get { return class_ref; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	static IntPtr java_class_ref {
		get {
			// Used only by Validate, to test the handle against the interface type.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public static IPayPalBrowserSwitchResultCallback GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<IPayPalBrowserSwitchResultCallback> (handle, transfer)!;
	}

	static IntPtr Validate (IntPtr handle)
	{
		// Validate runs as the argument to the base constructor, so a handle of the wrong Java
		// type throws before the wrapper takes it over; the message names the handle's real Java
		// class.
		if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.braintreepayments.api.PayPalBrowserSwitchResultCallback"));
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		if (this.class_ref != IntPtr.Zero)
			global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
		// Zeroing after the delete means a second Dispose skips DeleteGlobalRef instead of freeing
		// the same reference twice.
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IPayPalBrowserSwitchResultCallbackInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass yields a local reference that is only valid in the current JNI frame, so
		// it is promoted to a global one and the local one is freed at once.
		IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
		this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
		Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// One delegate is shared by all instances, built on first request and then returned from the
	/// cache.
	/// </summary>
	static Delegate? cb_onResult_Lcom_braintreepayments_api_PayPalAccountNonce_Ljava_lang_Exception_;
#pragma warning disable 0169
	static Delegate GetOnResult_Lcom_braintreepayments_api_PayPalAccountNonce_Ljava_lang_Exception_Handler ()
	{
		if (cb_onResult_Lcom_braintreepayments_api_PayPalAccountNonce_Ljava_lang_Exception_ == null)
			cb_onResult_Lcom_braintreepayments_api_PayPalAccountNonce_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnResult_Lcom_braintreepayments_api_PayPalAccountNonce_Ljava_lang_Exception_);
		return cb_onResult_Lcom_braintreepayments_api_PayPalAccountNonce_Ljava_lang_Exception_;
	}

	static void n_OnResult_Lcom_braintreepayments_api_PayPalAccountNonce_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result, IntPtr native_error)
	{
		// DoNotTransfer is used because the handles belong to the Java caller, so the wrappers
		// must not delete them.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IPayPalBrowserSwitchResultCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var result = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalAccountNonce> (native_result, JniHandleOwnership.DoNotTransfer)!;
		var error = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_error, JniHandleOwnership.DoNotTransfer)!;
		__this.OnResult (result, error);
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached per instance and looked up against class_ref, the object's own class.
	/// </summary>
	IntPtr id_onResult_Lcom_braintreepayments_api_PayPalAccountNonce_Ljava_lang_Exception_;
	public unsafe void OnResult (global::Com.Braintreepayments.Api.PayPalAccountNonce? result, global::Java.Lang.Exception? error)
	{
		if (id_onResult_Lcom_braintreepayments_api_PayPalAccountNonce_Ljava_lang_Exception_ == IntPtr.Zero)
			id_onResult_Lcom_braintreepayments_api_PayPalAccountNonce_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lcom/braintreepayments/api/PayPalAccountNonce;Ljava/lang/Exception;)V");
		// The slot order must match the JNI signature: slot 0 holds the nonce and slot 1 holds the
		// exception.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (result);
		__args [1] = new JValue (error);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onResult_Lcom_braintreepayments_api_PayPalAccountNonce_Ljava_lang_Exception_, __args);
	}

}
