/*
 * Wraps a Java object that implements com.braintreepayments.api.AuthorizationCallback so managed
 * code can call it, and exposes Braintree request-code and browser-switch-status integers to C#.
 * IAuthorizationCallbackInvoker checks the handle against the Java interface before taking it,
 * keeps a global reference to the object's runtime class, and uses that class to look up and call
 * onAuthorizationResult. Calls coming from Java enter through the static n_ method, which maps raw
 * handles to managed peers and forwards to OnAuthorizationResult. The request codes appear three
 * times with the same values: in the obsolete class, the interface and its Companion.
 */
using System;

using Android.Runtime;

namespace Com.Braintreepayments.Api
{
	/// <summary>
	/// Ties this invoker to the Java type name; DoNotGenerateAcw stops an Android Callable Wrapper
	/// being produced, since this class only wraps objects that Java already created.
	/// </summary>
	[Register ("com/braintreepayments/api/AuthorizationCallback", DoNotGenerateAcw=true)]
	internal class IAuthorizationCallbackInvoker : global::Java.Lang.Object, global::Com.Braintreepayments.Api.IAuthorizationCallback {
		/// <summary>
		/// Keyed on the Java interface name, so java_class_ref resolves to the interface rather
		/// than to the concrete class of any one instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/AuthorizationCallback", typeof (IAuthorizationCallbackInvoker));

		/// <summary>
		/// Used only by Validate, to test interface membership; class_ref is the per-instance
		/// runtime class and is a different handle.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the instance's own runtime class, so inherited lookups resolve against the
			// concrete Java class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A JNI global reference owned by this instance. It is set in the constructor and released
		/// and zeroed in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Braintreepayments.Api.IAuthorizationCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Returns the existing managed peer for the handle or wraps it; transfer states
			// whether this call takes ownership of the handle.
			return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IAuthorizationCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a bad handle throws before the base object
		/// takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.braintreepayments.api.AuthorizationCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard and the zeroing that follows make a second Dispose skip DeleteGlobalRef,
			// so the same reference is never deleted twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAuthorizationCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference valid only in the current JNI frame. It is
			// promoted to a global reference so it can be kept, and the local one is deleted so it
			// does not take up a slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Holds the delegate made in the handler getter below; it stays null until that getter
		/// first runs.
		/// </summary>
		static Delegate cb_onAuthorizationResult_Lcom_braintreepayments_api_Authorization_Ljava_lang_Exception_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable delegate on first call and caches it, so every later call
		/// returns the same instance and the delegate is not collected while Java can still call
		/// it.
		/// </summary>
		static Delegate GetOnAuthorizationResult_Lcom_braintreepayments_api_Authorization_Ljava_lang_Exception_Handler ()
		{
			if (cb_onAuthorizationResult_Lcom_braintreepayments_api_Authorization_Ljava_lang_Exception_ == null)
				cb_onAuthorizationResult_Lcom_braintreepayments_api_Authorization_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAuthorizationResult_Lcom_braintreepayments_api_Authorization_Ljava_lang_Exception_);
			return cb_onAuthorizationResult_Lcom_braintreepayments_api_Authorization_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Entry point when Java invokes onAuthorizationResult. Every handle is wrapped with
		/// DoNotTransfer because the references belong to the JNI call. The authorization or the
		/// error may be null, and both are passed through unchanged.
		/// </summary>
		static void n_OnAuthorizationResult_Lcom_braintreepayments_api_Authorization_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_authorization, IntPtr native_error)
		{
			global::Com.Braintreepayments.Api.IAuthorizationCallback __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IAuthorizationCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Braintreepayments.Api.Authorization? authorization = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.Authorization> (native_authorization, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception? error = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_error, JniHandleOwnership.DoNotTransfer);
			__this.OnAuthorizationResult (authorization, error);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance; it stays zero until the first OnAuthorizationResult call
		/// looks it up on class_ref.
		/// </summary>
		IntPtr id_onAuthorizationResult_Lcom_braintreepayments_api_Authorization_Ljava_lang_Exception_;
		public unsafe void OnAuthorizationResult (global::Com.Braintreepayments.Api.Authorization? authorization, global::Java.Lang.Exception? error)
		{
			if (id_onAuthorizationResult_Lcom_braintreepayments_api_Authorization_Ljava_lang_Exception_ == IntPtr.Zero)
				id_onAuthorizationResult_Lcom_braintreepayments_api_Authorization_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onAuthorizationResult", "(Lcom/braintreepayments/api/Authorization;Ljava/lang/Exception;)V");
			// Two stack-allocated arguments in Java parameter order. A null managed argument
			// becomes a zero handle, which Java receives as null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (authorization == null ? IntPtr.Zero : ((global::Java.Lang.Object) authorization).Handle);
			__args [1] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) error).Handle);
			// Calls through the cached ID on this object's handle, so Java's normal virtual
			// dispatch picks the implementation.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAuthorizationResult_Lcom_braintreepayments_api_Authorization_Ljava_lang_Exception_, __args);
		}

	}

	/// <summary>
	/// Obsolete holder of the same request codes as IBraintreeRequestCodes. Its values must stay
	/// equal to the interface's and to those in Companion.
	/// </summary>
	[Register ("com/braintreepayments/api/BraintreeRequestCodes", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Braintreepayments.Api.IBraintreeRequestCodes' type. This class will be removed in a future release.")]
	public abstract class BraintreeRequestCodes : global::Java.Lang.Object {
		/// <summary>
		/// Each Register name ties the constant to the Java static field of the same name.
		/// </summary>
		[Register ("LOCAL_PAYMENT")]
		[global::System.Obsolete ("Use 'Com.Braintreepayments.Api.IBraintreeRequestCodes.LocalPayment'. This class will be removed in a future release.")]
		public const int LocalPayment = 13596;

		[Register ("THREE_D_SECURE")]
		[global::System.Obsolete ("Use 'Com.Braintreepayments.Api.IBraintreeRequestCodes.ThreeDSecure'. This class will be removed in a future release.")]
		public const int ThreeDSecure = 13487;

		[Register ("VENMO")]
		[global::System.Obsolete ("Use 'Com.Braintreepayments.Api.IBraintreeRequestCodes.Venmo'. This class will be removed in a future release.")]
		public const int Venmo = 13488;

		[Register ("PAYPAL")]
		[global::System.Obsolete ("Use 'Com.Braintreepayments.Api.IBraintreeRequestCodes.Paypal'. This class will be removed in a future release.")]
		public const int Paypal = 13591;

		[Register ("VISA_CHECKOUT")]
		[global::System.Obsolete ("Use 'Com.Braintreepayments.Api.IBraintreeRequestCodes.VisaCheckout'. This class will be removed in a future release.")]
		public const int VisaCheckout = 13592;

		[Register ("GOOGLE_PAY")]
		[global::System.Obsolete ("Use 'Com.Braintreepayments.Api.IBraintreeRequestCodes.GooglePay'. This class will be removed in a future release.")]
		public const int GooglePay = 13593;

		[Register ("SAMSUNG_PAY")]
		[global::System.Obsolete ("Use 'Com.Braintreepayments.Api.IBraintreeRequestCodes.SamsungPay'. This class will be removed in a future release.")]
		public const int SamsungPay = 13595;

		[Register ("SEPA_DEBIT")]
		[global::System.Obsolete ("Use 'Com.Braintreepayments.Api.IBraintreeRequestCodes.SepaDebit'. This class will be removed in a future release.")]
		public const int SepaDebit = 13597;
		/// <summary>
		/// The internal constructor stops code outside this assembly from deriving from or creating
		/// the class; it exists only for its constants.
		/// </summary>
		internal BraintreeRequestCodes () {}
	}

	/// <summary>
	/// The third argument names the invoker type used to wrap Java objects typed as this interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/braintreepayments/api/BraintreeRequestCodes", "", "Com.Braintreepayments.Api.IBraintreeRequestCodesInvoker")]
	public interface IBraintreeRequestCodes : global::Java.Lang.Annotation.IAnnotation {
		/// <summary>
		/// Assigned once in the static constructor and never reassigned.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members;

		static IBraintreeRequestCodes ()
		{
			_members = new XAPeerMembers ("com/braintreepayments/api/BraintreeRequestCodes", typeof (IBraintreeRequestCodes), true);
		}

		/// <summary>
		/// Same eight codes and values as the obsolete class and Companion. A change in one place
		/// must be made in all three.
		/// </summary>
		[Register ("LOCAL_PAYMENT")]
		public const int LocalPayment = 13596;

		[Register ("THREE_D_SECURE")]
		public const int ThreeDSecure = 13487;

		[Register ("VENMO")]
		public const int Venmo = 13488;

		[Register ("PAYPAL")]
		public const int Paypal = 13591;

		[Register ("VISA_CHECKOUT")]
		public const int VisaCheckout = 13592;

		[Register ("GOOGLE_PAY")]
		public const int GooglePay = 13593;

		[Register ("SAMSUNG_PAY")]
		public const int SamsungPay = 13595;

		[Register ("SEPA_DEBIT")]
		public const int SepaDebit = 13597;

		/// <summary>
		/// Java companion object for BraintreeRequestCodes, carrying a third copy of the constants.
		/// </summary>
		[Register ("com/braintreepayments/api/BraintreeRequestCodes$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			[Register ("LOCAL_PAYMENT")]
			public const int LocalPayment = 13596;

			[Register ("THREE_D_SECURE")]
			public const int ThreeDSecure = 13487;

			[Register ("VENMO")]
			public const int Venmo = 13488;

			[Register ("PAYPAL")]
			public const int Paypal = 13591;

			[Register ("VISA_CHECKOUT")]
			public const int VisaCheckout = 13592;

			[Register ("GOOGLE_PAY")]
			public const int GooglePay = 13593;

			[Register ("SAMSUNG_PAY")]
			public const int SamsungPay = 13595;

			[Register ("SEPA_DEBIT")]
			public const int SepaDebit = 13597;

			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/BraintreeRequestCodes$Companion", typeof (Companion));

			/// <summary>
			/// Class handle resolved through _members; ThresholdClass below reads the same handle.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so a Companion is only built around an existing Java reference, with
			/// transfer deciding who owns it.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

	}

	/// <summary>
	/// Obsolete holder of the two browser-switch outcomes: Success is 1 and Canceled is 2.
	/// </summary>
	[Register ("com/braintreepayments/api/BrowserSwitchStatus", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Braintreepayments.Api.IBrowserSwitchStatus' type. This class will be removed in a future release.")]
	public abstract class BrowserSwitchStatus : global::Java.Lang.Object {
		[Register ("SUCCESS")]
		[global::System.Obsolete ("Use 'Com.Braintreepayments.Api.IBrowserSwitchStatus.Success'. This class will be removed in a future release.")]
		public const int Success = 1;

		[Register ("CANCELED")]
		[global::System.Obsolete ("Use 'Com.Braintreepayments.Api.IBrowserSwitchStatus.Canceled'. This class will be removed in a future release.")]
		public const int Canceled = 2;
		/// <summary>
		/// As with BraintreeRequestCodes, the internal constructor keeps this a constants-only type
		/// outside the assembly.
		/// </summary>
		internal BrowserSwitchStatus () {}
	}
}
