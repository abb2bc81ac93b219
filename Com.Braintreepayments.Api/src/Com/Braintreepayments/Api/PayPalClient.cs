/*
 * Exposes the Java class com/braintreepayments/api/PayPalClient to C# as a managed peer. Each
 * public constructor creates the Java object and binds its handle to this wrapper. Each public
 * method packs its arguments into a JNI argument array and invokes the Java method of the same
 * name through the shared _members table. For every virtual method, a static n_ entry point is
 * built on first use by its Get...Handler and cached in a cb_ field, so Java calls can reach a C#
 * subclass override. Managed null and Java null map to each other as IntPtr.Zero in both
 * directions, and GC.KeepAlive keeps each managed argument reachable until its JNI call returns.
 */
using System;
using Android.Runtime;
using AndroidX.Fragment.App;
using Java.Interop;


namespace Com.Braintreepayments.Api
{
    /// <summary>
    /// Binds this managed type to the existing Java class named in the attribute. DoNotGenerateAcw
    /// tells the build not to emit a Java callable wrapper for this type itself, because the Java
    /// class already exists; managed subclasses still get one.
    /// </summary>
    [Android.Runtime.Register("com/braintreepayments/api/PayPalClient", DoNotGenerateAcw=true)]
    public class PayPalClient : Java.Lang.Object
    {
        /// <summary>
        /// Raw JNI handle of the Java class, read from the shared peer-members table, so every
        /// access returns the same class reference instead of looking the class up again. The new
        /// modifier hides the base class member of the same name.
        /// </summary>
        internal static new nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime the per-class member table that every constructor and method below
        /// uses to look up and cache JNI method IDs. The two attributes hide this member from the
        /// debugger and from editor completion.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Java class handle reported to the base Java.Lang.Object for this type; it is the same
        /// handle that class_ref returns.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type paired with the Java class in _members, which here is PayPalClient itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Single table shared by all instances and subclasses, keyed by the Java class path and
        /// this managed type. The "name.signature" strings passed to InstanceMethods below are
        /// resolved here and their method IDs cached on first use. A mistyped signature therefore
        /// fails only when that call is first made.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/PayPalClient", typeof (PayPalClient));

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one. The transfer value says
        /// whether this wrapper takes over the given reference (TransferLocalRef) or leaves the
        /// caller's reference alone (DoNotTransfer). The runtime uses this constructor when a
        /// Java-created PayPalClient first crosses into managed code.
        /// </summary>
        protected PayPalClient (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }


        /// <summary>
        /// Creates a new Java PayPalClient from a Fragment and a BraintreeClient, and the attribute
        /// maps this overload to the Java constructor with that JNI signature. The base call starts
        /// the wrapper with no handle, and the body below fills it in.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "(Landroidx/fragment/app/Fragment;Lcom/braintreepayments/api/BraintreeClient;)V", "")]
        public unsafe PayPalClient (global::AndroidX.Fragment.App.Fragment fragment, global::Com.Braintreepayments.Api.BraintreeClient braintreeClient) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the Java object already exists and this managed peer is
            // being attached to it, as when Java constructs a managed subclass. In that case,
            // creating a second Java instance must be skipped.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Wrapping the JNI work in finally makes the keep-alives apply even when the Java
            // constructor throws.
            try {
                // Two argument slots on the stack, one per Java parameter in signature order. The
                // array only has to outlive the synchronous JNI calls below.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null Fragment is sent as Java null (IntPtr.Zero); whether the Java constructor
                // accepts that is decided on the Java side.
                __args [0] = new JniArgumentValue ((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
                __args [1] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
                // Passing this.GetType() lets StartCreateInstance tell plain PayPalClient apart
                // from a managed subclass, whose Java callable wrapper must be the class that is
                // instantiated so Java overrides route back to C#.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/Fragment;Lcom/braintreepayments/api/BraintreeClient;)V", this.GetType (), __args);
                // TransferLocalRef makes the wrapper take ownership of the local reference
                // returned by StartCreateInstance. Setting the handle before FinishCreateInstance
                // registers this peer before construction completes.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction with the same signature and arguments. It must follow
                // StartCreateInstance and SetHandle, in this order.
                _members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/Fragment;Lcom/braintreepayments/api/BraintreeClient;)V", this, __args);
            } finally {
                // Keeps the managed arguments reachable until the JNI calls finish. Without this,
                // the collector could finalize a wrapper after its Handle was read, releasing the
                // Java reference while the constructor still uses it.
                GC.KeepAlive (fragment);
                GC.KeepAlive (braintreeClient);
            }
        }

        /// <summary>
        /// Same construction as the Fragment overload, but for a FragmentActivity host. Only the
        /// first JNI parameter type differs, and that signature string selects this Java
        /// constructor.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BraintreeClient;)V", "")]
        public unsafe PayPalClient (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.BraintreeClient braintreeClient) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java object is already bound, as in the Fragment overload.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
                // This signature string must match the one in the attribute and in
                // FinishCreateInstance; a mismatch would select a different or nonexistent Java
                // constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BraintreeClient;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BraintreeClient;)V", this, __args);
            } finally {
                GC.KeepAlive (activity);
                GC.KeepAlive (braintreeClient);
            }
        }

        /// <summary>
        /// Constructor that takes only the BraintreeClient, so the Java constructor receives no
        /// Fragment or FragmentActivity.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/braintreepayments/api/BraintreeClient;)V", "")]
        public unsafe PayPalClient (global::Com.Braintreepayments.Api.BraintreeClient braintreeClient) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                // One argument slot, matching the single-parameter signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/braintreepayments/api/BraintreeClient;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/braintreepayments/api/BraintreeClient;)V", this, __args);
            } finally {
                GC.KeepAlive (braintreeClient);
            }
        }

        /// <summary>
        /// Cached marshalling delegate for clearActiveBrowserSwitchRequests. It stays null until
        /// the runtime first asks for the handler, then keeps the delegate reachable so the native
        /// function pointer handed to Java stays valid.
        /// </summary>
        static Delegate? cb_clearActiveBrowserSwitchRequests_Landroid_content_Context_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of ClearActiveBrowserSwitchRequests. The runtime calls
        /// it when a managed subclass's Java wrapper needs a native implementation of that method,
        /// and only the first call creates the delegate.
        /// </summary>
        static Delegate GetClearActiveBrowserSwitchRequests_Landroid_content_Context_Handler ()
        {
            // JNINativeWrapper.CreateDelegate wraps the n_ method so that a managed exception
            // thrown inside it is handled at the JNI boundary rather than unwinding through Java
            // frames. The cast fixes the delegate type to match the n_ method's parameter list.
            if (cb_clearActiveBrowserSwitchRequests_Landroid_content_Context_ is null)
                cb_clearActiveBrowserSwitchRequests_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ClearActiveBrowserSwitchRequests_Landroid_content_Context_);
            return cb_clearActiveBrowserSwitchRequests_Landroid_content_Context_;
        }

        /// <summary>
        /// Entry point Java calls into: it turns the raw handles into managed wrappers and makes a
        /// virtual call, so a C# override runs when Java invokes the method on a managed subclass
        /// instance.
        /// </summary>
        static void n_ClearActiveBrowserSwitchRequests_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_context)
        {
            // DoNotTransfer is used because Java still owns these references for the duration of
            // the call. The ! operator asserts a non-null wrapper, since JNI only calls an
            // instance method on a non-null object.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A Java null context arrives as a zero handle and becomes a null Context here.
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            __this.ClearActiveBrowserSwitchRequests (context);
        }
#pragma warning restore 0169

        /// <summary>
        /// Register maps this method to the Java name and JNI signature, and names the handler
        /// getter above so subclass overrides can be wired to Java.
        /// </summary>
        [global::Android.Runtime.Register ("clearActiveBrowserSwitchRequests", "(Landroid/content/Context;)V", "GetClearActiveBrowserSwitchRequests_Landroid_content_Context_Handler")]
        public virtual unsafe void ClearActiveBrowserSwitchRequests (global::Android.Content.Context context)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                 // For an object whose type is exactly PayPalClient, Java.Interop makes a virtual
                 // call. For a managed subclass, it calls the PayPalClient implementation
                 // non-virtually, so a C# override that calls base does not loop back into itself.
                 _members.InstanceMethods.InvokeVirtualVoidMethod ("clearActiveBrowserSwitchRequests.(Landroid/content/Context;)V", this, __args);
            } finally {
                // The context must stay reachable until the Java call returns, as with the
                // constructor arguments.
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cached delegate for onBrowserSwitchResult, created on first request like the one above.
        /// </summary>
        static Delegate? cb_onBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_PayPalBrowserSwitchResultCallback_;
#pragma warning disable 0169
        static Delegate GetOnBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_PayPalBrowserSwitchResultCallback_Handler ()
        {
            if (cb_onBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_PayPalBrowserSwitchResultCallback_ is null)
                cb_onBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_PayPalBrowserSwitchResultCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_PayPalBrowserSwitchResultCallback_);
            return cb_onBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_PayPalBrowserSwitchResultCallback_;
        }

        /// <summary>
        /// Entry point for Java calls to onBrowserSwitchResult on a managed subclass. It unwraps
        /// the result and the callback, then dispatches to the virtual C# method.
        /// </summary>
        static void n_OnBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_PayPalBrowserSwitchResultCallback_ (nint jnienv, nint native__this, nint native_browserSwitchResult, nint native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var browserSwitchResult = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (native_browserSwitchResult, JniHandleOwnership.DoNotTransfer);
            // The callback is unwrapped through the IPayPalBrowserSwitchResultCallback interface.
            // GetObject returns the existing managed object if the callback came from C#, and
            // otherwise an invoker wrapper that implements the interface over the Java object.
            var _callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IPayPalBrowserSwitchResultCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
            __this.OnBrowserSwitchResult (browserSwitchResult, _callback);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes a BrowserSwitchResult and a callback to Java; the method itself returns nothing
        /// to C#.
        /// </summary>
        [global::Android.Runtime.Register ("onBrowserSwitchResult", "(Lcom/braintreepayments/api/BrowserSwitchResult;Lcom/braintreepayments/api/PayPalBrowserSwitchResultCallback;)V", "GetOnBrowserSwitchResult_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_PayPalBrowserSwitchResultCallback_Handler")]
        public virtual unsafe void OnBrowserSwitchResult (global::Com.Braintreepayments.Api.BrowserSwitchResult browserSwitchResult, global::Com.Braintreepayments.Api.IPayPalBrowserSwitchResultCallback callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((browserSwitchResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) browserSwitchResult).Handle);
                // Both arguments must derive from Java.Lang.Object. The explicit cast throws
                // InvalidCastException for a callback that implements the interface without
                // deriving from it, and it does so before any JNI call.
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                 _members.InstanceMethods.InvokeVirtualVoidMethod ("onBrowserSwitchResult.(Lcom/braintreepayments/api/BrowserSwitchResult;Lcom/braintreepayments/api/PayPalBrowserSwitchResultCallback;)V", this, __args);
            } finally {
                GC.KeepAlive (browserSwitchResult);
                GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Cached delegate for parseBrowserSwitchResult, the one method here that returns an object
        /// to Java.
        /// </summary>
        static Delegate? cb_parseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
        static Delegate GetParseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_Handler ()
        {
            if (cb_parseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_ is null)
                cb_parseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ParseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_);
            return cb_parseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_;
        }

        /// <summary>
        /// Unlike the void entry points, this one returns a handle. JNIEnv.ToLocalJniHandle turns
        /// the managed result into a new local reference for Java, and a null result becomes a zero
        /// handle, which Java sees as null.
        /// </summary>
        static nint n_ParseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_ (nint jnienv, nint native__this, nint native_context, nint native_intent)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
            var __ret = JNIEnv.ToLocalJniHandle (__this.ParseBrowserSwitchResult (context, intent));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Asks the Java object to build a BrowserSwitchResult from a Context and an Intent, and
        /// returns it as a managed wrapper.
        /// </summary>
        [global::Android.Runtime.Register ("parseBrowserSwitchResult", "(Landroid/content/Context;Landroid/content/Intent;)Lcom/braintreepayments/api/BrowserSwitchResult;", "GetParseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_Handler")]
        public virtual unsafe global::Com.Braintreepayments.Api.BrowserSwitchResult ParseBrowserSwitchResult (global::Android.Content.Context context, global::Android.Content.Intent intent)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
                // InvokeVirtualObjectMethod returns a JniObjectReference that holds a local
                // reference to the Java result.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseBrowserSwitchResult.(Landroid/content/Context;Landroid/content/Intent;)Lcom/braintreepayments/api/BrowserSwitchResult;", this, __args);
                // TransferLocalRef hands that local reference to the wrapper so it is released
                // with the wrapper instead of leaking. A null Java result still comes back as null
                // despite the ! operator, so callers need to check.
                return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                GC.KeepAlive (context);
                GC.KeepAlive (intent);
            }
        }

        /// <summary>
        /// Cached delegate for the obsolete requestBillingAgreement entry point.
        /// </summary>
        static Delegate? cb_requestBillingAgreement_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalVaultRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_;
#pragma warning disable 0169
        /// <summary>
        /// Marked Obsolete because the n_ method it refers to calls the obsolete
        /// RequestBillingAgreement; a member that is itself obsolete can use obsolete members
        /// without a compiler warning.
        /// </summary>
        [global::System.Obsolete]
        static Delegate GetRequestBillingAgreement_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalVaultRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_Handler ()
        {
            if (cb_requestBillingAgreement_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalVaultRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_ is null)
                cb_requestBillingAgreement_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalVaultRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_RequestBillingAgreement_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalVaultRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_);
            return cb_requestBillingAgreement_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalVaultRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_;
        }

        /// <summary>
        /// Unwraps the activity, the vault request and the callback, then dispatches to the virtual
        /// RequestBillingAgreement so an override receives Java's call.
        /// </summary>
        [global::System.Obsolete]
        static void n_RequestBillingAgreement_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalVaultRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_ (nint jnienv, nint native__this, nint native_activity, nint native_payPalVaultRequest, nint native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer);
            var payPalVaultRequest = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalVaultRequest> (native_payPalVaultRequest, JniHandleOwnership.DoNotTransfer);
            var _callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IPayPalFlowStartedCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
            __this.RequestBillingAgreement (activity, payPalVaultRequest, _callback);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls produce a compiler warning, but still go through to Java requestBillingAgreement
        /// with a FragmentActivity, a PayPalVaultRequest and a flow-started callback.
        /// </summary>
        [global::System.Obsolete ("deprecated")]
        [global::Android.Runtime.Register ("requestBillingAgreement", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/PayPalVaultRequest;Lcom/braintreepayments/api/PayPalFlowStartedCallback;)V", "GetRequestBillingAgreement_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalVaultRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_Handler")]
        public virtual unsafe void RequestBillingAgreement (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.PayPalVaultRequest payPalVaultRequest, global::Com.Braintreepayments.Api.IPayPalFlowStartedCallback callback)
        {
            try {
                // Three slots in JNI signature order: activity, request, callback. Reordering them
                // would pass objects of the wrong Java types.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue ((payPalVaultRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payPalVaultRequest).Handle);
                __args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                 _members.InstanceMethods.InvokeVirtualVoidMethod ("requestBillingAgreement.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/PayPalVaultRequest;Lcom/braintreepayments/api/PayPalFlowStartedCallback;)V", this, __args);
            } finally {
                GC.KeepAlive (activity);
                GC.KeepAlive (payPalVaultRequest);
                GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Cached delegate for the obsolete requestOneTimePayment entry point, filled in lazily
        /// like the others.
        /// </summary>
        static Delegate? cb_requestOneTimePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalCheckoutRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_;
#pragma warning disable 0169
        [global::System.Obsolete]
        static Delegate GetRequestOneTimePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalCheckoutRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_Handler ()
        {
            if (cb_requestOneTimePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalCheckoutRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_ is null)
                cb_requestOneTimePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalCheckoutRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_RequestOneTimePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalCheckoutRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_);
            return cb_requestOneTimePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalCheckoutRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_;
        }

        /// <summary>
        /// Same shape as the billing-agreement entry point, but it unwraps a PayPalCheckoutRequest.
        /// </summary>
        [global::System.Obsolete]
        static void n_RequestOneTimePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalCheckoutRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_ (nint jnienv, nint native__this, nint native_activity, nint native_payPalCheckoutRequest, nint native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer);
            var payPalCheckoutRequest = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalCheckoutRequest> (native_payPalCheckoutRequest, JniHandleOwnership.DoNotTransfer);
            var _callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IPayPalFlowStartedCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
            __this.RequestOneTimePayment (activity, payPalCheckoutRequest, _callback);
        }
#pragma warning restore 0169

        /// <summary>
        /// Obsolete like RequestBillingAgreement. It forwards a FragmentActivity, a
        /// PayPalCheckoutRequest and a flow-started callback to Java requestOneTimePayment.
        /// </summary>
        [global::System.Obsolete ("deprecated")]
        [global::Android.Runtime.Register ("requestOneTimePayment", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/PayPalCheckoutRequest;Lcom/braintreepayments/api/PayPalFlowStartedCallback;)V", "GetRequestOneTimePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalCheckoutRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_Handler")]
        public virtual unsafe void RequestOneTimePayment (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.PayPalCheckoutRequest payPalCheckoutRequest, global::Com.Braintreepayments.Api.IPayPalFlowStartedCallback callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue ((payPalCheckoutRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payPalCheckoutRequest).Handle);
                __args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                 _members.InstanceMethods.InvokeVirtualVoidMethod ("requestOneTimePayment.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/PayPalCheckoutRequest;Lcom/braintreepayments/api/PayPalFlowStartedCallback;)V", this, __args);
            } finally {
                GC.KeepAlive (activity);
                GC.KeepAlive (payPalCheckoutRequest);
                GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Cached delegate for setListener.
        /// </summary>
        static Delegate? cb_setListener_Lcom_braintreepayments_api_PayPalListener_;
#pragma warning disable 0169
        static Delegate GetSetListener_Lcom_braintreepayments_api_PayPalListener_Handler ()
        {
            if (cb_setListener_Lcom_braintreepayments_api_PayPalListener_ is null)
                cb_setListener_Lcom_braintreepayments_api_PayPalListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_braintreepayments_api_PayPalListener_);
            return cb_setListener_Lcom_braintreepayments_api_PayPalListener_;
        }

        /// <summary>
        /// Entry point for Java setListener calls on a managed subclass. The listener is unwrapped
        /// through IPayPalListener, the same way callbacks are.
        /// </summary>
        static void n_SetListener_Lcom_braintreepayments_api_PayPalListener_ (nint jnienv, nint native__this, nint native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IPayPalListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetListener (listener);
        }
#pragma warning restore 0169

        /// <summary>
        /// Hands the listener to the Java object. This class keeps no managed field for it, so only
        /// the Java object can hold the reference.
        /// </summary>
        [global::Android.Runtime.Register ("setListener", "(Lcom/braintreepayments/api/PayPalListener;)V", "GetSetListener_Lcom_braintreepayments_api_PayPalListener_Handler")]
        public virtual unsafe void SetListener (global::Com.Braintreepayments.Api.IPayPalListener listener)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null listener is sent as Java null. A listener that does not derive from
                // Java.Lang.Object makes the cast throw before the Java method is reached.
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                 _members.InstanceMethods.InvokeVirtualVoidMethod ("setListener.(Lcom/braintreepayments/api/PayPalListener;)V", this, __args);
            } finally {
                GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Cached delegate for the two-argument tokenizePayPalAccount. The three-argument overload
        /// has its own field below, because each JNI signature needs its own native registration.
        /// </summary>
        static Delegate? cb_tokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_;
#pragma warning disable 0169
        static Delegate GetTokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_Handler ()
        {
            if (cb_tokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_ is null)
                cb_tokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_TokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_);
            return cb_tokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_;
        }

        /// <summary>
        /// Entry point for the two-argument overload; it unwraps the activity and the request, then
        /// calls the matching virtual method.
        /// </summary>
        static void n_TokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_ (nint jnienv, nint native__this, nint native_activity, nint native_payPalRequest)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer);
            var payPalRequest = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalRequest> (native_payPalRequest, JniHandleOwnership.DoNotTransfer);
            __this.TokenizePayPalAccount (activity, payPalRequest);
        }
#pragma warning restore 0169

        /// <summary>
        /// Non-obsolete tokenize overload that sends only the activity and the request, with no
        /// flow-started callback.
        /// </summary>
        [global::Android.Runtime.Register ("tokenizePayPalAccount", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/PayPalRequest;)V", "GetTokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_Handler")]
        public virtual unsafe void TokenizePayPalAccount (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.PayPalRequest payPalRequest)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue ((payPalRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payPalRequest).Handle);
                 _members.InstanceMethods.InvokeVirtualVoidMethod ("tokenizePayPalAccount.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/PayPalRequest;)V", this, __args);
            } finally {
                GC.KeepAlive (activity);
                GC.KeepAlive (payPalRequest);
            }
        }

        /// <summary>
        /// Cached delegate for the obsolete three-argument tokenizePayPalAccount.
        /// </summary>
        static Delegate? cb_tokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_;
#pragma warning disable 0169
        [global::System.Obsolete]
        static Delegate GetTokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_Handler ()
        {
            if (cb_tokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_ is null)
                cb_tokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_TokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_);
            return cb_tokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_;
        }

        /// <summary>
        /// Dispatches to the three-argument virtual overload, which C# overload resolution picks by
        /// argument count.
        /// </summary>
        [global::System.Obsolete]
        static void n_TokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_ (nint jnienv, nint native__this, nint native_activity, nint native_payPalRequest, nint native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer);
            var payPalRequest = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalRequest> (native_payPalRequest, JniHandleOwnership.DoNotTransfer);
            var _callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IPayPalFlowStartedCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
            __this.TokenizePayPalAccount (activity, payPalRequest, _callback);
        }
#pragma warning restore 0169

        /// <summary>
        /// Obsolete overload that also passes a flow-started callback. The signature string, not
        /// the method name, tells Java which overload to run.
        /// </summary>
        [global::System.Obsolete ("deprecated")]
        [global::Android.Runtime.Register ("tokenizePayPalAccount", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/PayPalRequest;Lcom/braintreepayments/api/PayPalFlowStartedCallback;)V", "GetTokenizePayPalAccount_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_PayPalRequest_Lcom_braintreepayments_api_PayPalFlowStartedCallback_Handler")]
        public virtual unsafe void TokenizePayPalAccount (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.PayPalRequest payPalRequest, global::Com.Braintreepayments.Api.IPayPalFlowStartedCallback callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue ((payPalRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payPalRequest).Handle);
                __args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                 _members.InstanceMethods.InvokeVirtualVoidMethod ("tokenizePayPalAccount.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/PayPalRequest;Lcom/braintreepayments/api/PayPalFlowStartedCallback;)V", this, __args);
            } finally {
                GC.KeepAlive (activity);
                GC.KeepAlive (payPalRequest);
                GC.KeepAlive (callback);
            }
        }

        private IPayPalListenerImplementor __CreateIPayPalListenerImplementor() => new IPayPalListenerImplementor (this);
    }
}
