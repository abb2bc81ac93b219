/*
 * Wraps a Java AmericanExpressClient object so managed code can construct it and request a rewards
 * balance, and lets a managed subclass override that request when Java calls it. Both directions
 * go through the shared _members table. The constructor and GetRewardsBalance call into Java
 * through it. In the other direction, the cached delegate from the handler getter routes Java's
 * calls into n_GetRewardsBalance, which converts the handles and calls the virtual managed method.
 * The threshold properties report this same table's class and type to the base object.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	[global::Android.Runtime.Register ("com/braintreepayments/api/AmericanExpressClient", DoNotGenerateAcw=true)]
	public class AmericanExpressClient : global::Java.Lang.Object {


		/// <summary>
		/// Handle of the Java class this type binds, read from _members rather than looked up on
		/// each call.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this reports the binding's own Java class and managed type
		/// to the base object, whatever the type of a managed subclass instance may be.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java handle; transfer says whether this instance
		/// takes over that reference.
		/// </summary>
		protected AmericanExpressClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/braintreepayments/api/BraintreeClient;)V", "")]
		public unsafe AmericanExpressClient (global::Com.Braintreepayments.Api.BraintreeClient? braintreeClient) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this instance is only
			// being attached to it, so creating another would leave two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
				// Passing GetType() lets a managed subclass get an instance of its own Java type.
				// SetHandle runs between start and finish so the peer is registered before the
				// Java constructor body runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/braintreepayments/api/BraintreeClient;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/braintreepayments/api/BraintreeClient;)V", this, __args);
			} finally {
				// Keeps the argument's wrapper from being collected while its handle is still in
				// use by the constructor call.
				global::System.GC.KeepAlive (braintreeClient);
			}
		}

		/// <summary>
		/// Created once and kept in a static field, so the delegate that Java calls through stays
		/// alive.
		/// </summary>
		static Delegate? cb_getRewardsBalance_Ljava_lang_String_Ljava_lang_String_Lcom_braintreepayments_api_AmericanExpressGetRewardsBalanceCallback_;
#pragma warning disable 0169
		static Delegate GetGetRewardsBalance_Ljava_lang_String_Ljava_lang_String_Lcom_braintreepayments_api_AmericanExpressGetRewardsBalanceCallback_Handler ()
		{
			if (cb_getRewardsBalance_Ljava_lang_String_Ljava_lang_String_Lcom_braintreepayments_api_AmericanExpressGetRewardsBalanceCallback_ == null)
				cb_getRewardsBalance_Ljava_lang_String_Ljava_lang_String_Lcom_braintreepayments_api_AmericanExpressGetRewardsBalanceCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_GetRewardsBalance_Ljava_lang_String_Ljava_lang_String_Lcom_braintreepayments_api_AmericanExpressGetRewardsBalanceCallback_);
			return cb_getRewardsBalance_Ljava_lang_String_Ljava_lang_String_Lcom_braintreepayments_api_AmericanExpressGetRewardsBalanceCallback_;
		}

		/// <summary>
		/// Entry point when Java calls getRewardsBalance on an object whose managed type overrides
		/// it. The handles are only borrowed for the call, so none are taken over or freed here.
		/// </summary>
		static void n_GetRewardsBalance_Ljava_lang_String_Ljava_lang_String_Lcom_braintreepayments_api_AmericanExpressGetRewardsBalanceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nonce, IntPtr native_currencyIsoCode, IntPtr native__callback)
		{
			global::Com.Braintreepayments.Api.AmericanExpressClient __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.AmericanExpressClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string nonce = JNIEnv.GetString (native_nonce, JniHandleOwnership.DoNotTransfer)!;
			string currencyIsoCode = JNIEnv.GetString (native_currencyIsoCode, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Braintreepayments.Api.IAmericanExpressGetRewardsBalanceCallback? _callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IAmericanExpressGetRewardsBalanceCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.GetRewardsBalance (nonce, currencyIsoCode, _callback);
		}
#pragma warning restore 0169

		[Register ("getRewardsBalance", "(Ljava/lang/String;Ljava/lang/String;Lcom/braintreepayments/api/AmericanExpressGetRewardsBalanceCallback;)V", "GetGetRewardsBalance_Ljava_lang_String_Ljava_lang_String_Lcom_braintreepayments_api_AmericanExpressGetRewardsBalanceCallback_Handler")]
		public virtual unsafe void GetRewardsBalance (string? nonce, string? currencyIsoCode, global::Com.Braintreepayments.Api.IAmericanExpressGetRewardsBalanceCallback? callback)
		{
			// Each string becomes a new local reference, which the finally block deletes even if
			// the Java call throws.
			IntPtr native_nonce = JNIEnv.NewString (nonce);
			IntPtr native_currencyIsoCode = JNIEnv.NewString (currencyIsoCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_nonce);
				__args [1] = new JniArgumentValue (native_currencyIsoCode);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getRewardsBalance.(Ljava/lang/String;Ljava/lang/String;Lcom/braintreepayments/api/AmericanExpressGetRewardsBalanceCallback;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_nonce);
				JNIEnv.DeleteLocalRef (native_currencyIsoCode);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Maps the Java class name to this type and caches the constructor and method IDs used
		/// above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/AmericanExpressClient", typeof (AmericanExpressClient));
	}
}
