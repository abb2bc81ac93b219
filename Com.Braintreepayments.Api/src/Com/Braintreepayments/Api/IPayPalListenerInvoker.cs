/*
 * Wraps a Java object that implements the PayPal listener interface, so managed code can call its
 * onPayPalFailure and onPayPalSuccess through JNI. It also routes Java calls on those methods to
 * managed implementations. The constructor rejects handles that are not instances of the
 * interface. It then holds a global reference to the object's runtime class, which ThresholdClass
 * returns and both method-ID lookups use until Dispose releases it. Each managed method resolves
 * its Java method ID on first use, stores one argument in a stack buffer and calls the Java
 * method. Each native callback is exposed through a lazily built, statically cached delegate,
 * which unwraps the borrowed handles and calls the managed listener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api;

[global::Android.Runtime.Register ("com/braintreepayments/api/PayPalListener", DoNotGenerateAcw=true)]
internal class IPayPalListenerInvoker : global::Java.Lang.Object, IPayPalListener {
	/// <summary>
	/// Holds the JNI type information for the Java interface; static, so every instance shares it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/PayPalListener", typeof (IPayPalListenerInvoker));

	/// <summary>
	/// Global reference to the wrapped object's concrete class, owned by this instance and freed
	/// only in Dispose.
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
		get { return class_ref; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	static IntPtr java_class_ref {
		get {
			// Gives the interface's class handle, which Validate uses for the type check.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public static IPayPalListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<IPayPalListener> (handle, transfer)!;
	}

	static IntPtr Validate (IntPtr handle)
	{
		// Because this check runs inside the base constructor argument, a mismatched handle throws
		// InvalidCastException before the base constructor runs.
		if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.braintreepayments.api.PayPalListener"));
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// The zero check and reset let Dispose run more than once without deleting the global
		// reference again.
		if (this.class_ref != IntPtr.Zero)
			global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IPayPalListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// The class reference comes back as a local reference. It is made global so it stays valid
		// for the object's lifetime, and the local copy is released.
		IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
		this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
		Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
	}

	static Delegate? cb_onPayPalFailure_Ljava_lang_Exception_;
#pragma warning disable 0169
	static Delegate GetOnPayPalFailure_Ljava_lang_Exception_Handler ()
	{
		// The delegate is created on the first request and reused afterwards; its cast uses the
		// two-pointer-plus-one-argument marshal shape that the static method below has.
		if (cb_onPayPalFailure_Ljava_lang_Exception_ == null)
			cb_onPayPalFailure_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPayPalFailure_Ljava_lang_Exception_);
		return cb_onPayPalFailure_Ljava_lang_Exception_;
	}

	static void n_OnPayPalFailure_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
	{
		// The Java object and the exception are looked up without taking ownership, because their
		// references stay with the Java caller.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IPayPalListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var error = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_error, JniHandleOwnership.DoNotTransfer)!;
		__this.OnPayPalFailure (error);
	}
#pragma warning restore 0169

	/// <summary>
	/// Zero means not yet looked up; after the first OnPayPalFailure call it holds the ID found on
	/// class_ref.
	/// </summary>
	IntPtr id_onPayPalFailure_Ljava_lang_Exception_;
	public unsafe void OnPayPalFailure (global::Java.Lang.Exception? error)
	{
		if (id_onPayPalFailure_Ljava_lang_Exception_ == IntPtr.Zero)
			id_onPayPalFailure_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onPayPalFailure", "(Ljava/lang/Exception;)V");
		// One slot is enough because the Java signature takes a single exception and returns void.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (error);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPayPalFailure_Ljava_lang_Exception_, __args);
	}

	static Delegate? cb_onPayPalSuccess_Lcom_braintreepayments_api_PayPalAccountNonce_;
#pragma warning disable 0169
	static Delegate GetOnPayPalSuccess_Lcom_braintreepayments_api_PayPalAccountNonce_Handler ()
	{
		if (cb_onPayPalSuccess_Lcom_braintreepayments_api_PayPalAccountNonce_ == null)
			cb_onPayPalSuccess_Lcom_braintreepayments_api_PayPalAccountNonce_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPayPalSuccess_Lcom_braintreepayments_api_PayPalAccountNonce_);
		return cb_onPayPalSuccess_Lcom_braintreepayments_api_PayPalAccountNonce_;
	}

	static void n_OnPayPalSuccess_Lcom_braintreepayments_api_PayPalAccountNonce_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paypalAccountNonce)
	{
		// Both handles are borrowed from the Java caller, so they are wrapped with DoNotTransfer
		// and the managed side does not release them.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IPayPalListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var paypalAccountNonce = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalAccountNonce> (native_paypalAccountNonce, JniHandleOwnership.DoNotTransfer)!;
		__this.OnPayPalSuccess (paypalAccountNonce);
	}
#pragma warning restore 0169

	IntPtr id_onPayPalSuccess_Lcom_braintreepayments_api_PayPalAccountNonce_;
	public unsafe void OnPayPalSuccess (global::Com.Braintreepayments.Api.PayPalAccountNonce? paypalAccountNonce)
	{
		// This lookup uses the same signature string that the cached ID must match; it runs only
		// while the field is still zero.
		if (id_onPayPalSuccess_Lcom_braintreepayments_api_PayPalAccountNonce_ == IntPtr.Zero)
			id_onPayPalSuccess_Lcom_braintreepayments_api_PayPalAccountNonce_ = JNIEnv.GetMethodID (class_ref, "onPayPalSuccess", "(Lcom/braintreepayments/api/PayPalAccountNonce;)V");
		// The nonce is the sole argument, placed in the one stack slot passed to CallVoidMethod.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (paypalAccountNonce);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPayPalSuccess_Lcom_braintreepayments_api_PayPalAccountNonce_, __args);
	}

}
