/*
 * Exposes a Java Google Pay client to C# through JNI, with calls running in both directions. Each
 * public method packs its arguments' JNI handles into a stack-allocated argument array and calls
 * the Java method of the same name and signature through the shared _members table. Each
 * overridable method also has a static n_ callback and a Get..._Handler that builds and caches a
 * delegate the first time it is asked for. When Java calls that method on an object whose Java
 * class comes from a C# subclass, the delegate routes the call back into the virtual C# method.
 * Constructors create a Java object only when this instance has no handle yet. Every call keeps
 * its C# arguments alive until the Java call returns.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Braintreepayments.Api
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayClient']"
    [Register("com/braintreepayments/api/GooglePayClient", DoNotGenerateAcw = true)]
    public class GooglePayClient : Java.Lang.Object
    {
        /// <summary>
        /// Register ties each constant to the Java field it mirrors; the string values are fixed
        /// here and are only visible to subclasses.
        /// </summary>
        [Register("EXTRA_ENVIRONMENT")]
        protected const string ExtraEnvironment = "com.braintreepayments.api.EXTRA_ENVIRONMENT";

        [Register("EXTRA_PAYMENT_DATA_REQUEST")]
        protected const string ExtraPaymentDataRequest = "com.braintreepayments.api.EXTRA_PAYMENT_DATA_REQUEST";

        /// <summary>
        /// The one JniPeerMembers for the Java class; class_ref, the threshold properties, the
        /// constructors and every method call read from it, so this class path must name the same
        /// Java class as the Register attribute on the type.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/braintreepayments/api/GooglePayClient", typeof(GooglePayClient));

        /// <summary>
        /// Caches for the callback delegates, one per overridable Java method. Each stays null
        /// until its Get..._Handler first runs, and that delegate is reused afterwards. No lock
        /// guards the null check and assignment, so concurrent first calls may each build a
        /// delegate, and the last one assigned is kept.
        /// </summary>
        static Delegate cb_getTokenizationParameters_Lcom_braintreepayments_api_GooglePayGetTokenizationParametersCallback_;
        static Delegate cb_isReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_;
        static Delegate cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_;
        static Delegate cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_;
        static Delegate cb_onActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_GooglePayOnActivityResultCallback_;
        static Delegate cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_;
        static Delegate cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_Lcom_braintreepayments_api_GooglePayRequestPaymentCallback_;
        static Delegate cb_setListener_Lcom_braintreepayments_api_GooglePayListener_;

        /// <summary>
        /// Handle to the Java class object, read from _members; it is not a handle to any instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returns the shared table so the Java.Lang.Object base class uses this class's method
        /// lookups rather than those of a parent class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The Java class handle the base class compares against when choosing how to dispatch a
        /// call.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The C# type paired with ThresholdClass; an instance whose runtime type differs from this
        /// is treated as a C# subclass.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object handle rather than creating a new Java object; transfer
        /// tells the base whether this wrapper takes over the reference or leaves it with the
        /// caller.
        /// </summary>
        protected GooglePayClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object from a fragment and a Braintree client. The base call starts
        /// with IntPtr.Zero, so this instance has no Java object until the steps below run.
        /// </summary>
        [Register(".ctor", "(Landroidx/fragment/app/Fragment;Lcom/braintreepayments/api/BraintreeClient;)V", "")]
        public unsafe GooglePayClient(AndroidX.Fragment.App.Fragment fragment, BraintreeClient braintreeClient) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The JNI signature chooses which Java constructor runs; it must match the one in the
            // Register attribute above.
            const string __id = "(Landroidx/fragment/app/Fragment;Lcom/braintreepayments/api/BraintreeClient;)V";

            // A non-zero Handle means a Java object is already bound to this instance, so
            // returning here stops a second one from being created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Two slots, one per Java parameter, in declaration order; a null argument is sent
                // as IntPtr.Zero, which Java receives as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(fragment == null ? IntPtr.Zero : fragment.Handle);
                __args[1] = new JniArgumentValue(braintreeClient == null ? IntPtr.Zero : braintreeClient.Handle);
                // GetType() rather than typeof(GooglePayClient) lets a C# subclass get a Java
                // object of its own Java class.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                // The handle is bound to this instance between the start and finish steps, so the
                // object is already known under its handle by the time construction completes;
                // TransferLocalRef hands the local reference to this wrapper to manage.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Keeps the arguments reachable until the Java constructor has returned. Without
                // this, a collection during the call could finalize them and release handles that
                // were copied into __args and are still in use by Java.
                GC.KeepAlive(fragment);
                GC.KeepAlive(braintreeClient);
            }
        }

        /// <summary>
        /// Same creation steps as the fragment overload, but the first argument is an activity and
        /// is matched by its own JNI signature.
        /// </summary>
        [Register(".ctor", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BraintreeClient;)V", "")]
        public unsafe GooglePayClient(AndroidX.Fragment.App.FragmentActivity activity, BraintreeClient braintreeClient) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BraintreeClient;)V";

            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Argument order follows the signature: activity first, Braintree client second.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(activity == null ? IntPtr.Zero : activity.Handle);
                __args[1] = new JniArgumentValue(braintreeClient == null ? IntPtr.Zero : braintreeClient.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(activity);
                GC.KeepAlive(braintreeClient);
            }
        }

        /// <summary>
        /// Single-argument constructor with no fragment or activity. It is marked Obsolete, so
        /// callers get a compiler warning.
        /// </summary>
        [Register(".ctor", "(Lcom/braintreepayments/api/BraintreeClient;)V", "")]
        [Obsolete("deprecated")]
        public unsafe GooglePayClient(BraintreeClient braintreeClient) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/braintreepayments/api/BraintreeClient;)V";

            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Only one slot is needed because the Java constructor takes only the Braintree
                // client.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(braintreeClient == null ? IntPtr.Zero : braintreeClient.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(braintreeClient);
            }
        }

        /// <summary>
        /// Register on GetTokenizationParameters names this method as the text of its third
        /// argument. The runtime calls it while registering native methods for a C# subclass and
        /// binds the returned delegate to the Java method.
        /// </summary>
        static Delegate GetGetTokenizationParameters_Lcom_braintreepayments_api_GooglePayGetTokenizationParametersCallback_Handler()
        {
            if (cb_getTokenizationParameters_Lcom_braintreepayments_api_GooglePayGetTokenizationParametersCallback_ == null)
                cb_getTokenizationParameters_Lcom_braintreepayments_api_GooglePayGetTokenizationParametersCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_GetTokenizationParameters_Lcom_braintreepayments_api_GooglePayGetTokenizationParametersCallback_);
            return cb_getTokenizationParameters_Lcom_braintreepayments_api_GooglePayGetTokenizationParametersCallback_;
        }

        /// <summary>
        /// Java calls this through the cached delegate. DoNotTransfer wraps the handles without
        /// owning them, because the JNI local references belong to the calling frame. Calling the
        /// virtual method runs a subclass override if one exists.
        /// </summary>
        static void n_GetTokenizationParameters_Lcom_braintreepayments_api_GooglePayGetTokenizationParametersCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            var __this = Java.Lang.Object.GetObject<GooglePayClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var callback = Java.Lang.Object.GetObject<IGooglePayGetTokenizationParametersCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.GetTokenizationParameters(callback);
        }

        /// <summary>
        /// Returns nothing directly; any result is delivered through the callback object, which
        /// Java receives as a handle.
        /// </summary>
        [Register("getTokenizationParameters", "(Lcom/braintreepayments/api/GooglePayGetTokenizationParametersCallback;)V", "GetGetTokenizationParameters_Lcom_braintreepayments_api_GooglePayGetTokenizationParametersCallback_Handler")]
        public virtual unsafe void GetTokenizationParameters(IGooglePayGetTokenizationParametersCallback callback)
        {
            const string __id = "getTokenizationParameters.(Lcom/braintreepayments/api/GooglePayGetTokenizationParametersCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The interface is cast to Java.Lang.Object to reach its Handle. A callback that
                // implements the interface but does not derive from Java.Lang.Object fails this
                // cast with an InvalidCastException.
                __args[0] = new JniArgumentValue(callback == null ? IntPtr.Zero : ((Java.Lang.Object)callback).Handle);
                // For an instance of this exact type the call is dispatched virtually. For a C#
                // subclass it calls the Java method non-virtually, so an override that calls base
                // does not loop back into itself through n_GetTokenizationParameters.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Builds the delegate for the three-argument isReadyToPay that takes a Context. The
        /// _JniMarshal_PPLLL_V cast fixes the native shape: env, this and three object references,
        /// returning void.
        /// </summary>
        static Delegate GetIsReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_Handler()
        {
            if (cb_isReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_ == null)
                cb_isReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_IsReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_);
            return cb_isReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_;
        }

        /// <summary>
        /// Turns each handle into its C# wrapper and calls the Context overload. C# overload
        /// resolution picks that overload from the argument types.
        /// </summary>
        static void n_IsReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_request, IntPtr native__callback)
        {
            var __this = Java.Lang.Object.GetObject<GooglePayClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = Java.Lang.Object.GetObject<Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
            var request = Java.Lang.Object.GetObject<ReadyForGooglePayRequest>(native_request, JniHandleOwnership.DoNotTransfer);
            var callback = Java.Lang.Object.GetObject<IGooglePayIsReadyToPayCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.IsReadyToPay(context, request, callback);
        }

        /// <summary>
        /// Asks Java whether Google Pay is ready for the given request; the answer comes back only
        /// through the callback.
        /// </summary>
        [Register("isReadyToPay", "(Landroid/content/Context;Lcom/braintreepayments/api/ReadyForGooglePayRequest;Lcom/braintreepayments/api/GooglePayIsReadyToPayCallback;)V", "GetIsReadyToPay_Landroid_content_Context_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_Handler")]
        public virtual unsafe void IsReadyToPay(Android.Content.Context context, ReadyForGooglePayRequest request, IGooglePayIsReadyToPayCallback callback)
        {
            const string __id = "isReadyToPay.(Landroid/content/Context;Lcom/braintreepayments/api/ReadyForGooglePayRequest;Lcom/braintreepayments/api/GooglePayIsReadyToPayCallback;)V";
            try
            {
                // Slots follow the signature: context, request, then callback. Any of them may be
                // null and is sent to Java as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                __args[1] = new JniArgumentValue(request == null ? IntPtr.Zero : request.Handle);
                __args[2] = new JniArgumentValue(callback == null ? IntPtr.Zero : ((Java.Lang.Object)callback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // All three arguments stay reachable until Java returns, because their handles
                // were copied into __args.
                GC.KeepAlive(context);
                GC.KeepAlive(request);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Delegate for the two-argument isReadyToPay; _JniMarshal_PPLL_V matches two object
        /// arguments after env and this.
        /// </summary>
        static Delegate GetIsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_Handler()
        {
            if (cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_ == null)
                cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_IsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_);
            return cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_;
        }

        /// <summary>
        /// Three overloads share the name isReadyToPay. This callback always targets the
        /// activity-and-callback form, because its n_ name and Register signature pin the choice.
        /// </summary>
        static void n_IsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native__callback)
        {
            var __this = Java.Lang.Object.GetObject<GooglePayClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var activity = Java.Lang.Object.GetObject<AndroidX.Fragment.App.FragmentActivity>(native_activity, JniHandleOwnership.DoNotTransfer);
            var callback = Java.Lang.Object.GetObject<IGooglePayIsReadyToPayCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.IsReadyToPay(activity, callback);
        }

        /// <summary>
        /// Readiness check with no request object; only the activity and the callback cross to
        /// Java.
        /// </summary>
        [Register("isReadyToPay", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/GooglePayIsReadyToPayCallback;)V", "GetIsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_Handler")]
        public virtual unsafe void IsReadyToPay(AndroidX.Fragment.App.FragmentActivity activity, IGooglePayIsReadyToPayCallback callback)
        {
            const string __id = "isReadyToPay.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/GooglePayIsReadyToPayCallback;)V";
            try
            {
                // Two slots: activity, then callback.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(activity == null ? IntPtr.Zero : activity.Handle);
                __args[1] = new JniArgumentValue(callback == null ? IntPtr.Zero : ((Java.Lang.Object)callback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(activity);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Handler for the obsolete activity-plus-request isReadyToPay. It carries Obsolete as
        /// well, so referring to the obsolete overload does not raise warnings here.
        /// </summary>
        [Obsolete]
        static Delegate GetIsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_Handler()
        {
            if (cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_ == null)
                cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_IsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_);
            return cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_;
        }

        /// <summary>
        /// Forwards to the obsolete three-argument overload; a subclass that overrides it still
        /// receives calls that Java makes to the Java method.
        /// </summary>
        [Obsolete]
        static void n_IsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_request, IntPtr native__callback)
        {
            var __this = Java.Lang.Object.GetObject<GooglePayClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var activity = Java.Lang.Object.GetObject<AndroidX.Fragment.App.FragmentActivity>(native_activity, JniHandleOwnership.DoNotTransfer);
            var request = Java.Lang.Object.GetObject<ReadyForGooglePayRequest>(native_request, JniHandleOwnership.DoNotTransfer);
            var callback = Java.Lang.Object.GetObject<IGooglePayIsReadyToPayCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.IsReadyToPay(activity, request, callback);
        }

        /// <summary>
        /// Obsolete form that takes an activity instead of a Context; it is dispatched the same way
        /// as the other overloads.
        /// </summary>
        [Obsolete("deprecated")]
        [Register("isReadyToPay", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/ReadyForGooglePayRequest;Lcom/braintreepayments/api/GooglePayIsReadyToPayCallback;)V", "GetIsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_ReadyForGooglePayRequest_Lcom_braintreepayments_api_GooglePayIsReadyToPayCallback_Handler")]
        public virtual unsafe void IsReadyToPay(AndroidX.Fragment.App.FragmentActivity activity, ReadyForGooglePayRequest request, IGooglePayIsReadyToPayCallback callback)
        {
            const string __id = "isReadyToPay.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/ReadyForGooglePayRequest;Lcom/braintreepayments/api/GooglePayIsReadyToPayCallback;)V";
            try
            {
                // Slots: activity, request, callback, as in the signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(activity == null ? IntPtr.Zero : activity.Handle);
                __args[1] = new JniArgumentValue(request == null ? IntPtr.Zero : request.Handle);
                __args[2] = new JniArgumentValue(callback == null ? IntPtr.Zero : ((Java.Lang.Object)callback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(activity);
                GC.KeepAlive(request);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Delegate for onActivityResult. _JniMarshal_PPILL_V reflects an int result code passed by
        /// value between env/this and the two object references.
        /// </summary>
        [Obsolete]
        static Delegate GetOnActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_GooglePayOnActivityResultCallback_Handler()
        {
            if (cb_onActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_GooglePayOnActivityResultCallback_ == null)
                cb_onActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_GooglePayOnActivityResultCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILL_V)n_OnActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_GooglePayOnActivityResultCallback_);
            return cb_onActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_GooglePayOnActivityResultCallback_;
        }

        /// <summary>
        /// resultCode arrives as a plain int and needs no wrapping; only the Intent and the
        /// callback are looked up as C# objects.
        /// </summary>
        [Obsolete]
        static void n_OnActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_GooglePayOnActivityResultCallback_(IntPtr jnienv, IntPtr native__this, int resultCode, IntPtr native_data, IntPtr native__callback)
        {
            var __this = Java.Lang.Object.GetObject<GooglePayClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var data = Java.Lang.Object.GetObject<Android.Content.Intent>(native_data, JniHandleOwnership.DoNotTransfer);
            var callback = Java.Lang.Object.GetObject<IGooglePayOnActivityResultCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.OnActivityResult(resultCode, data, callback);
        }

        /// <summary>
        /// Passes an activity result code and its Intent to Java; the outcome is reported through
        /// the callback.
        /// </summary>
        [Obsolete("deprecated")]
        [Register("onActivityResult", "(ILandroid/content/Intent;Lcom/braintreepayments/api/GooglePayOnActivityResultCallback;)V", "GetOnActivityResult_ILandroid_content_Intent_Lcom_braintreepayments_api_GooglePayOnActivityResultCallback_Handler")]
        public virtual unsafe void OnActivityResult(int resultCode, Android.Content.Intent data, IGooglePayOnActivityResultCallback callback)
        {
            const string __id = "onActivityResult.(ILandroid/content/Intent;Lcom/braintreepayments/api/GooglePayOnActivityResultCallback;)V";
            try
            {
                // The int goes directly into the first slot. Only reference arguments are turned
                // into handles.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(resultCode);
                __args[1] = new JniArgumentValue(data == null ? IntPtr.Zero : data.Handle);
                __args[2] = new JniArgumentValue(callback == null ? IntPtr.Zero : ((Java.Lang.Object)callback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // resultCode is a value type, so only the Intent and the callback need to be kept
                // alive.
                GC.KeepAlive(data);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Delegate for the requestPayment form that takes no callback, matching two object
        /// arguments.
        /// </summary>
        static Delegate GetRequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_Handler()
        {
            if (cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_ == null)
                cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_RequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_);
            return cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_;
        }

        /// <summary>
        /// Wraps the activity and the request, then calls the two-argument RequestPayment, which a
        /// subclass may override.
        /// </summary>
        static void n_RequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_(IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_request)
        {
            var __this = Java.Lang.Object.GetObject<GooglePayClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var activity = Java.Lang.Object.GetObject<AndroidX.Fragment.App.FragmentActivity>(native_activity, JniHandleOwnership.DoNotTransfer);
            var request = Java.Lang.Object.GetObject<GooglePayRequest>(native_request, JniHandleOwnership.DoNotTransfer);
            __this.RequestPayment(activity, request);
        }

        /// <summary>
        /// Starts a payment request from the given activity. This overload passes no callback, so
        /// Java reports nothing to the caller through it.
        /// </summary>
        [Register("requestPayment", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/GooglePayRequest;)V", "GetRequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_Handler")]
        public virtual unsafe void RequestPayment(AndroidX.Fragment.App.FragmentActivity activity, GooglePayRequest request)
        {
            const string __id = "requestPayment.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/GooglePayRequest;)V";
            try
            {
                // Two slots: activity, then request.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(activity == null ? IntPtr.Zero : activity.Handle);
                __args[1] = new JniArgumentValue(request == null ? IntPtr.Zero : request.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(activity);
                GC.KeepAlive(request);
            }
        }

        /// <summary>
        /// Handler for the obsolete requestPayment that also takes a callback; it is marked
        /// Obsolete like its target.
        /// </summary>
        [Obsolete]
        static Delegate GetRequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_Lcom_braintreepayments_api_GooglePayRequestPaymentCallback_Handler()
        {
            if (cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_Lcom_braintreepayments_api_GooglePayRequestPaymentCallback_ == null)
                cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_Lcom_braintreepayments_api_GooglePayRequestPaymentCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_RequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_Lcom_braintreepayments_api_GooglePayRequestPaymentCallback_);
            return cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_Lcom_braintreepayments_api_GooglePayRequestPaymentCallback_;
        }

        /// <summary>
        /// Forwards to the obsolete three-argument RequestPayment, converting all three handles
        /// without taking ownership.
        /// </summary>
        [Obsolete]
        static void n_RequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_Lcom_braintreepayments_api_GooglePayRequestPaymentCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_request, IntPtr native__callback)
        {
            var __this = Java.Lang.Object.GetObject<GooglePayClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var activity = Java.Lang.Object.GetObject<AndroidX.Fragment.App.FragmentActivity>(native_activity, JniHandleOwnership.DoNotTransfer);
            var request = Java.Lang.Object.GetObject<GooglePayRequest>(native_request, JniHandleOwnership.DoNotTransfer);
            var callback = Java.Lang.Object.GetObject<IGooglePayRequestPaymentCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.RequestPayment(activity, request, callback);
        }

        /// <summary>
        /// Obsolete form of RequestPayment that also takes a callback handle for the result.
        /// </summary>
        [Obsolete("deprecated")]
        [Register("requestPayment", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/GooglePayRequest;Lcom/braintreepayments/api/GooglePayRequestPaymentCallback;)V", "GetRequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_GooglePayRequest_Lcom_braintreepayments_api_GooglePayRequestPaymentCallback_Handler")]
        public virtual unsafe void RequestPayment(AndroidX.Fragment.App.FragmentActivity activity, GooglePayRequest request, IGooglePayRequestPaymentCallback callback)
        {
            const string __id = "requestPayment.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/GooglePayRequest;Lcom/braintreepayments/api/GooglePayRequestPaymentCallback;)V";
            try
            {
                // Slots: activity, request, callback; a null callback is sent to Java as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(activity == null ? IntPtr.Zero : activity.Handle);
                __args[1] = new JniArgumentValue(request == null ? IntPtr.Zero : request.Handle);
                __args[2] = new JniArgumentValue(callback == null ? IntPtr.Zero : ((Java.Lang.Object)callback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(activity);
                GC.KeepAlive(request);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Delegate for setListener, using the same one-object shape as getTokenizationParameters.
        /// </summary>
        static Delegate GetSetListener_Lcom_braintreepayments_api_GooglePayListener_Handler()
        {
            if (cb_setListener_Lcom_braintreepayments_api_GooglePayListener_ == null)
                cb_setListener_Lcom_braintreepayments_api_GooglePayListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetListener_Lcom_braintreepayments_api_GooglePayListener_);
            return cb_setListener_Lcom_braintreepayments_api_GooglePayListener_;
        }

        /// <summary>
        /// Wraps the listener handle as IGooglePayListener and calls SetListener, so an override
        /// sees every listener that Java sets.
        /// </summary>
        static void n_SetListener_Lcom_braintreepayments_api_GooglePayListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = Java.Lang.Object.GetObject<GooglePayClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<IGooglePayListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetListener(listener);
        }

        /// <summary>
        /// Hands a listener object to the Java client; passing null sends Java null.
        /// </summary>
        [Register("setListener", "(Lcom/braintreepayments/api/GooglePayListener;)V", "GetSetListener_Lcom_braintreepayments_api_GooglePayListener_Handler")]
        public virtual unsafe void SetListener(IGooglePayListener listener)
        {
            const string __id = "setListener.(Lcom/braintreepayments/api/GooglePayListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The cast to Java.Lang.Object has the same requirement as the callback casts: the
                // listener must derive from Java.Lang.Object.
                __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the listener reachable only until this call returns. How long Java holds
                // it afterwards depends on the Java side.
                GC.KeepAlive(listener);
            }
        }

        /// <summary>
        /// Builds a new IGooglePayListenerImplementor tied to this client each time it is called;
        /// no instance is cached.
        /// </summary>
        IGooglePayListenerImplementor __CreateIGooglePayListenerImplementor()
        {
            return new IGooglePayListenerImplementor(this);
        }
    }
}
