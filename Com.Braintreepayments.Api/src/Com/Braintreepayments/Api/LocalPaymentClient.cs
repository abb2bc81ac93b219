/*
 * Wraps a Java local-payment client object for C# over JNI. Each public method turns its managed
 * arguments into raw handles, with null becoming a zero handle. It then calls the Java method of
 * the same name through the shared _members table, using a name-plus-signature string. Calls can
 * also run the other way: each static n_ method is a Java-facing entry point that turns incoming
 * handles back into managed wrappers and calls the matching virtual method, so a managed subclass
 * override can answer calls made from Java. Each Get...Handler method builds and caches the
 * delegate for one of those entry points.
 */
using Android.Runtime;
using AndroidX.Fragment.App;
using Java.Interop;
using System;

namespace Com.Braintreepayments.Api
{
    /// <summary>
    /// <para>Class that can be used to process Local Payments.</para>
    /// </summary>
    /// <remarks>
    /// <para>Class that can be used to process Local Payments.</para>
    /// </remarks>
    [global::Android.Runtime.Register("com/braintreepayments/api/LocalPaymentClient", DoNotGenerateAcw = true)]
    // Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='LocalPaymentClient']"
    public class LocalPaymentClient : global::Java.Lang.Object
    {
        /// <summary>
        /// One shared member table for the whole class, bound to the Java class name and this
        /// managed type. Every constructor, property and method below resolves its JNI class,
        /// constructor and method IDs through it. The Java class name must match the Java side
        /// exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/braintreepayments/api/LocalPaymentClient", typeof(LocalPaymentClient));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the shared member table. Other binding code
        /// can use it without creating an instance.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object machinery this class's member table. Lookups made
        /// through the base type then resolve against the LocalPaymentClient Java class rather than
        /// java.lang.Object.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is preserved to implement marshaling code")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "AOT102:Native code generation is not supported for this call", Justification = "Type is preserved to implement marshaling code")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Java class handle the runtime pairs with ThresholdType. Together they mark this
        /// binding's class boundary when the runtime works with instances of this type or a managed
        /// subclass.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is preserved to implement marshaling code")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "AOT102:Native code generation is not supported for this call", Justification = "Type is preserved to implement marshaling code")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type paired with ThresholdClass. It comes from the same member table, so the two
        /// always describe the same binding.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is preserved to implement marshaling code")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "AOT102:Native code generation is not supported for this call", Justification = "Type is preserved to implement marshaling code")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating a new one. The transfer
        /// value tells the base class whether this wrapper takes over the given reference or leaves
        /// it with the caller.
        /// </summary>
        protected LocalPaymentClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='LocalPaymentClient']/constructor[@name='LocalPaymentClient' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.Fragment'] and parameter[2][@type='com.braintreepayments.api.BraintreeClient']]"
        [Register(".ctor", "(Landroidx/fragment/app/Fragment;Lcom/braintreepayments/api/BraintreeClient;)V", "")]
        public unsafe LocalPaymentClient(global::AndroidX.Fragment.App.Fragment fragment, global::Com.Braintreepayments.Api.BraintreeClient braintreeClient) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of the Java constructor taking a Fragment and a BraintreeClient. It is
            // used as the lookup key in both create calls below, so it must match that Java
            // overload exactly.
            const string __id = "(Landroidx/fragment/app/Fragment;Lcom/braintreepayments/api/BraintreeClient;)V";

            // A nonzero handle means the Java object already exists and this managed peer is being
            // attached to it. Going on would create a second Java object, so the constructor stops
            // here.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try
            {
                // The argument array lives on the stack and only has to last until the create
                // calls return. A null fragment or client is passed to Java as a zero handle,
                // which Java sees as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args [0] = new JniArgumentValue ((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
                __args [1] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
                // Passes the runtime type rather than LocalPaymentClient. That way a managed
                // subclass is created as its own Java type and not as the base Java class.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // Binds this managed object to the new Java instance. TransferLocalRef makes the
                // wrapper take over the local reference returned by the start step.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes the construction begun by StartCreateInstance, with the same signature
                // and arguments. It runs after SetHandle, so this peer already holds its handle
                // while it runs.
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            }
            finally
            {
                // Keeps the managed wrappers reachable until the JNI work is done. Otherwise a
                // wrapper could be collected while Java is still using the handle taken from it.
                GC.KeepAlive (fragment);
                GC.KeepAlive (braintreeClient);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='LocalPaymentClient']/constructor[@name='LocalPaymentClient' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.braintreepayments.api.BraintreeClient']]"
        [Register(".ctor", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BraintreeClient;)V", "")]
        public unsafe LocalPaymentClient(global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.BraintreeClient braintreeClient) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of the Java constructor overload that takes a FragmentActivity in
            // place of a Fragment. It must match that overload for both create calls below.
            const string __id = "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/BraintreeClient;)V";

            // Same early exit as the Fragment constructor: if a Java object is already attached,
            // no new one is made.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try
            {
                // Two slots, in Java parameter order: the activity first, then the client. Null
                // values become zero handles.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
                // Same start, bind, finish sequence as the Fragment overload, keyed by the
                // activity signature. The runtime type is passed so subclasses are created as
                // their own Java type.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            }
            finally
            {
                // Holds the activity and client wrappers alive until construction is finished.
                GC.KeepAlive (activity);
                GC.KeepAlive (braintreeClient);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='LocalPaymentClient']/constructor[@name='LocalPaymentClient' and count(parameter)=1 and parameter[1][@type='com.braintreepayments.api.BraintreeClient']]"
        [Register(".ctor", "(Lcom/braintreepayments/api/BraintreeClient;)V", "")]
        public unsafe LocalPaymentClient(global::Com.Braintreepayments.Api.BraintreeClient braintreeClient) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of the one-argument Java constructor, which takes only the
            // BraintreeClient.
            const string __id = "(Lcom/braintreepayments/api/BraintreeClient;)V";

            // Skips creation when a Java instance is already attached, as in the other
            // constructors.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try
            {
                // A single slot holding the client handle, or zero for null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
                // Start, bind and finish run in the same order as the two-argument overloads.
                // SetHandle must sit between the other two calls.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            }
            finally
            {
                // Holds the client wrapper alive until the Java constructor has run.
                GC.KeepAlive (braintreeClient);
            }
        }

        /// <summary>
        /// Cached delegate for the approveLocalPayment entry point. It is null until the handler
        /// getter first runs.
        /// </summary>
        static Delegate? cb_approveLocalPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_;
        /// <summary>
        /// Named in the Register attribute on ApproveLocalPayment, so the runtime calls it when it
        /// needs the native callback for that Java method. It builds the delegate on first request
        /// and returns the cached one after that.
        /// </summary>
        static Delegate GetApproveLocalPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_Handler()
        {
            if (cb_approveLocalPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_ is null)
                cb_approveLocalPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_ApproveLocalPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_);
            return cb_approveLocalPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_;
        }

        /// <summary>
        /// Entry point Java calls with raw handles. DoNotTransfer is used because the references
        /// still belong to the Java caller. The null-forgiving operators mean a null handle reaches
        /// the method as null without any check here.
        /// </summary>
        static void n_ApproveLocalPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_(IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_localPaymentResult)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.LocalPaymentClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity>(native_activity, JniHandleOwnership.DoNotTransfer)!;
            var localPaymentResult = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.LocalPaymentResult>(native_localPaymentResult, JniHandleOwnership.DoNotTransfer)!;
            // Dispatches through the virtual method, so a managed subclass override receives calls
            // that began in Java.
            __this.ApproveLocalPayment(activity, localPaymentResult);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='LocalPaymentClient']/method[@name='approveLocalPayment' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.braintreepayments.api.LocalPaymentResult']]"
        [Register("approveLocalPayment", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/LocalPaymentResult;)V", "GetApproveLocalPayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_Handler")]
        public virtual unsafe void ApproveLocalPayment(global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.LocalPaymentResult localPaymentResult)
        {
            // The finally block runs even if the JNI call throws, so the arguments are kept alive
            // on every exit path.
            try
            {
                // Two stack slots in Java parameter order: the activity, then the result.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue ((localPaymentResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localPaymentResult).Handle);
                // The key is the Java method name, a dot, then its JNI signature.
                // InvokeVirtualVoidMethod uses it to look up and cache the method ID, and then
                // calls it on this instance's Java object.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("approveLocalPayment.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/LocalPaymentResult;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive (activity);
                GC.KeepAlive (localPaymentResult);
            }
        }

        /// <summary>
        /// Cached delegate for the obsolete approvePayment entry point. It follows the same lazy
        /// pattern as the approveLocalPayment handler.
        /// </summary>
        static Delegate? cb_approvePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_;
        [Obsolete]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is preserved to implement marshaling code")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "AOT102:Native code generation is not supported for this call", Justification = "Type is preserved to implement marshaling code")]
        static Delegate GetApprovePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_Handler()
        {
            // Builds the marshaling delegate on first request and reuses it after that.
            if (cb_approvePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_ is null)
                cb_approvePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_ApprovePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_);
            return cb_approvePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_;
        }

        /// <summary>
        /// Java-side entry point for approvePayment. It converts the three handles without taking
        /// ownership, then calls the obsolete virtual.
        /// </summary>
        [Obsolete]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is preserved to implement marshaling code")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "AOT102:Native code generation is not supported for this call", Justification = "Type is preserved to implement marshaling code")]
        static void n_ApprovePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_(IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_localPaymentResult)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.LocalPaymentClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity>(native_activity, JniHandleOwnership.DoNotTransfer)!;
            var localPaymentResult = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.LocalPaymentResult>(native_localPaymentResult, JniHandleOwnership.DoNotTransfer)!;
            // Dispatches to the virtual, so a managed override of the obsolete method still
            // receives Java-originated calls.
            __this.ApprovePayment(activity, localPaymentResult);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='LocalPaymentClient']/method[@name='approvePayment' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.braintreepayments.api.LocalPaymentResult']]"
        [Obsolete(@"deprecated")]
        [Register("approvePayment", "(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/LocalPaymentResult;)V", "GetApprovePayment_Landroidx_fragment_app_FragmentActivity_Lcom_braintreepayments_api_LocalPaymentResult_Handler")]
        public virtual unsafe void ApprovePayment(global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Braintreepayments.Api.LocalPaymentResult localPaymentResult)
        {
            // Same argument marshaling as ApproveLocalPayment, but it targets the separate Java
            // method approvePayment. Callers see it marked obsolete.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue ((localPaymentResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localPaymentResult).Handle);
                // The name in this key differs from ApproveLocalPayment's key, so a different Java
                // method is invoked even though the parameter types are the same.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("approvePayment.(Landroidx/fragment/app/FragmentActivity;Lcom/braintreepayments/api/LocalPaymentResult;)V", this, __args);
            }
            finally
            {
                // Keeps both wrappers reachable until the Java call returns or throws.
                GC.KeepAlive (activity);
                GC.KeepAlive (localPaymentResult);
            }
        }

        /// <summary>
        /// Cached delegate for the clearActiveBrowserSwitchRequests entry point. It is null until
        /// first requested.
        /// </summary>
        static Delegate? cb_clearActiveBrowserSwitchRequests_Landroid_content_Context_;
        static Delegate GetClearActiveBrowserSwitchRequests_Landroid_content_Context_Handler()
        {
            // Creates the one-argument marshaling delegate on first request and returns the cached
            // instance after that.
            if (cb_clearActiveBrowserSwitchRequests_Landroid_content_Context_ is null)
                cb_clearActiveBrowserSwitchRequests_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ClearActiveBrowserSwitchRequests_Landroid_content_Context_);
            return cb_clearActiveBrowserSwitchRequests_Landroid_content_Context_;
        }

        /// <summary>
        /// Turns the incoming context handle into a managed Context without taking ownership, then
        /// calls the virtual method.
        /// </summary>
        static void n_ClearActiveBrowserSwitchRequests_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.LocalPaymentClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer)!;
            __this.ClearActiveBrowserSwitchRequests(context);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='LocalPaymentClient']/method[@name='clearActiveBrowserSwitchRequests' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register("clearActiveBrowserSwitchRequests", "(Landroid/content/Context;)V", "GetClearActiveBrowserSwitchRequests_Landroid_content_Context_Handler")]
        public virtual unsafe void ClearActiveBrowserSwitchRequests(global::Android.Content.Context context)
        {
            // Forwards the context to Java. The method returns nothing, so the only visible
            // effects are those of the Java implementation.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Looked up by the name-plus-signature key, like every other instance call in this
                // class.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("clearActiveBrowserSwitchRequests.(Landroid/content/Context;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cached delegate for the three-argument onBrowserSwitchResult entry point.
        /// </summary>
        static Delegate? cb_onBrowserSwitchResult_Landroid_content_Context_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_LocalPaymentBrowserSwitchResultCallback_;
        static Delegate GetOnBrowserSwitchResult_Landroid_content_Context_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_LocalPaymentBrowserSwitchResultCallback_Handler()
        {
            // Uses the three-reference void marshaler shape, matching the context, result and
            // callback parameters.
            if (cb_onBrowserSwitchResult_Landroid_content_Context_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_LocalPaymentBrowserSwitchResultCallback_ is null)
                cb_onBrowserSwitchResult_Landroid_content_Context_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_LocalPaymentBrowserSwitchResultCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_OnBrowserSwitchResult_Landroid_content_Context_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_LocalPaymentBrowserSwitchResultCallback_);
            return cb_onBrowserSwitchResult_Landroid_content_Context_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_LocalPaymentBrowserSwitchResultCallback_;
        }

        /// <summary>
        /// Converts all three handles to managed wrappers, without taking ownership, before calling
        /// the virtual. The callback arrives as the managed interface type.
        /// </summary>
        static void n_OnBrowserSwitchResult_Landroid_content_Context_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_LocalPaymentBrowserSwitchResultCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_browserSwitchResult, IntPtr native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.LocalPaymentClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer)!;
            var browserSwitchResult = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult>(native_browserSwitchResult, JniHandleOwnership.DoNotTransfer)!;
            var @callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ILocalPaymentBrowserSwitchResultCallback>(native__callback, JniHandleOwnership.DoNotTransfer)!;
            __this.OnBrowserSwitchResult(context, browserSwitchResult, @callback);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='LocalPaymentClient']/method[@name='onBrowserSwitchResult' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.braintreepayments.api.BrowserSwitchResult'] and parameter[3][@type='com.braintreepayments.api.LocalPaymentBrowserSwitchResultCallback']]"
        [Register("onBrowserSwitchResult", "(Landroid/content/Context;Lcom/braintreepayments/api/BrowserSwitchResult;Lcom/braintreepayments/api/LocalPaymentBrowserSwitchResultCallback;)V", "GetOnBrowserSwitchResult_Landroid_content_Context_Lcom_braintreepayments_api_BrowserSwitchResult_Lcom_braintreepayments_api_LocalPaymentBrowserSwitchResultCallback_Handler")]
        public virtual unsafe void OnBrowserSwitchResult(global::Android.Content.Context context, global::Com.Braintreepayments.Api.BrowserSwitchResult browserSwitchResult, global::Com.Braintreepayments.Api.ILocalPaymentBrowserSwitchResultCallback callback)
        {
            // Sends the context, the browser-switch result and the callback to Java in a single
            // call.
            try
            {
                // Three stack slots, in the Java order of context, result, callback. A null in any
                // position becomes a zero handle.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                    __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((browserSwitchResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) browserSwitchResult).Handle);
                __args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                // The callback handle is given to Java as is, and this method returns without
                // waiting for anything the Java code does with it.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onBrowserSwitchResult.(Landroid/content/Context;Lcom/braintreepayments/api/BrowserSwitchResult;Lcom/braintreepayments/api/LocalPaymentBrowserSwitchResultCallback;)V", this, __args);
            }
            finally
            {
                            // All three wrappers stay alive until the JNI call has finished,
                            // including the callback handed to Java.
                            GC.KeepAlive (context);
            GC.KeepAlive (browserSwitchResult);
            GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Cached delegate for parseBrowserSwitchResult, the only entry point in this class that
        /// returns an object.
        /// </summary>
        static Delegate? cb_parseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_;
        static Delegate GetParseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_Handler()
        {
            // Uses the two-reference marshaler shape that returns a reference, so the delegate can
            // hand a handle back to Java.
            if (cb_parseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_ is null)
                cb_parseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_ParseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_);
            return cb_parseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_;
        }

        /// <summary>
        /// Returns a raw handle to the Java caller instead of void. The two incoming handles are
        /// wrapped without taking ownership.
        /// </summary>
        static IntPtr n_ParseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_intent)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.LocalPaymentClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer)!;
            var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(native_intent, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.ParseBrowserSwitchResult(context, intent);
            // Converts the managed result into a new local reference for Java. A null result goes
            // back as a zero handle.
            return JNIEnv.ToLocalJniHandle(__ret);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='LocalPaymentClient']/method[@name='parseBrowserSwitchResult' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
        [Register("parseBrowserSwitchResult", "(Landroid/content/Context;Landroid/content/Intent;)Lcom/braintreepayments/api/BrowserSwitchResult;", "GetParseBrowserSwitchResult_Landroid_content_Context_Landroid_content_Intent_Handler")]
        public virtual unsafe global::Com.Braintreepayments.Api.BrowserSwitchResult? ParseBrowserSwitchResult(global::Android.Content.Context context, global::Android.Content.Intent intent)
        {
            // Calls the Java parser and wraps whatever object it returns. The nullable return type
            // reflects that Java may return no object.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
                // InvokeVirtualObjectMethod returns a JNI object reference rather than a managed
                // object, so it still has to be wrapped.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseBrowserSwitchResult.(Landroid/content/Context;Landroid/content/Intent;)Lcom/braintreepayments/api/BrowserSwitchResult;", this, __args);
                // TransferLocalRef hands the returned local reference to the wrapper. A zero
                // reference gives null instead of a wrapper.
                return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the context and intent wrappers alive until the Java call and the result
                // wrapping are done.
                GC.KeepAlive (context);
                GC.KeepAlive (intent);
            }
        }

        /// <summary>
        /// Cached delegate for the setListener entry point.
        /// </summary>
        static Delegate? cb_setListener_Lcom_braintreepayments_api_LocalPaymentListener_;
        static Delegate GetSetListener_Lcom_braintreepayments_api_LocalPaymentListener_Handler()
        {
            // Creates the one-argument marshaling delegate once and returns the cached instance on
            // later calls.
            if (cb_setListener_Lcom_braintreepayments_api_LocalPaymentListener_ is null)
                cb_setListener_Lcom_braintreepayments_api_LocalPaymentListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetListener_Lcom_braintreepayments_api_LocalPaymentListener_);
            return cb_setListener_Lcom_braintreepayments_api_LocalPaymentListener_;
        }

        /// <summary>
        /// Wraps the incoming listener handle as the managed listener interface, then forwards it
        /// to the virtual SetListener.
        /// </summary>
        static void n_SetListener_Lcom_braintreepayments_api_LocalPaymentListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.LocalPaymentClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ILocalPaymentListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetListener(listener);
        }

#pragma warning disable AJABI0001 // Managed method has no supported Android callable wrapper
        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='LocalPaymentClient']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.braintreepayments.api.LocalPaymentListener']]"
        [Register("setListener", "(Lcom/braintreepayments/api/LocalPaymentListener;)V", "GetSetListener_Lcom_braintreepayments_api_LocalPaymentListener_Handler")]
        public virtual unsafe void SetListener(global::Com.Braintreepayments.Api.ILocalPaymentListener listener)
        {
            // Passes only the listener's handle to Java. A null listener is sent as a zero handle.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                // Invokes the Java setListener on this instance by its name-plus-signature key.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setListener.(Lcom/braintreepayments/api/LocalPaymentListener;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive (listener);
            }
        }
#pragma warning restore AJABI0001

        /// <summary>
        /// Cached delegate for the startPayment entry point, which takes a request and a start
        /// callback.
        /// </summary>
        static Delegate? cb_startPayment_Lcom_braintreepayments_api_LocalPaymentRequest_Lcom_braintreepayments_api_LocalPaymentStartCallback_;
        static Delegate GetStartPayment_Lcom_braintreepayments_api_LocalPaymentRequest_Lcom_braintreepayments_api_LocalPaymentStartCallback_Handler()
        {
            // Builds the two-reference void marshaling delegate on first request and reuses it
            // after that.
            if (cb_startPayment_Lcom_braintreepayments_api_LocalPaymentRequest_Lcom_braintreepayments_api_LocalPaymentStartCallback_ is null)
                cb_startPayment_Lcom_braintreepayments_api_LocalPaymentRequest_Lcom_braintreepayments_api_LocalPaymentStartCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_StartPayment_Lcom_braintreepayments_api_LocalPaymentRequest_Lcom_braintreepayments_api_LocalPaymentStartCallback_);
            return cb_startPayment_Lcom_braintreepayments_api_LocalPaymentRequest_Lcom_braintreepayments_api_LocalPaymentStartCallback_;
        }

        /// <summary>
        /// Converts the request and callback handles into managed wrappers without taking
        /// ownership, then calls StartPayment.
        /// </summary>
        static void n_StartPayment_Lcom_braintreepayments_api_LocalPaymentRequest_Lcom_braintreepayments_api_LocalPaymentStartCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.LocalPaymentClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var request = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.LocalPaymentRequest>(native_request, JniHandleOwnership.DoNotTransfer)!;
            var @callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ILocalPaymentStartCallback>(native__callback, JniHandleOwnership.DoNotTransfer)!;
            __this.StartPayment(request, @callback);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='LocalPaymentClient']/method[@name='startPayment' and count(parameter)=2 and parameter[1][@type='com.braintreepayments.api.LocalPaymentRequest'] and parameter[2][@type='com.braintreepayments.api.LocalPaymentStartCallback']]"
        [Register("startPayment", "(Lcom/braintreepayments/api/LocalPaymentRequest;Lcom/braintreepayments/api/LocalPaymentStartCallback;)V", "GetStartPayment_Lcom_braintreepayments_api_LocalPaymentRequest_Lcom_braintreepayments_api_LocalPaymentStartCallback_Handler")]
        public virtual unsafe void StartPayment(global::Com.Braintreepayments.Api.LocalPaymentRequest request, global::Com.Braintreepayments.Api.ILocalPaymentStartCallback callback)
        {
            // Hands the request and the callback to the Java startPayment method. Any result
            // arrives through the callback, since the method returns nothing.
            try
            {
                // Two stack slots, with the request first and the callback second, matching the
                // Java parameter order.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("startPayment.(Lcom/braintreepayments/api/LocalPaymentRequest;Lcom/braintreepayments/api/LocalPaymentStartCallback;)V", this, __args);
            }
            finally
            {
                // Keeps the request and callback wrappers reachable until the JNI call returns or
                // throws.
                GC.KeepAlive (request);
                GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Builds an ILocalPaymentListenerImplementor, passing this client to its constructor. The
        /// two attributes only suppress trimming and native-code analysis warnings for this member.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Suppressed to reduce noise in build output. Target project should already be annotated.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "AOT102:Native code generation is not supported for this call", Justification = "Suppressed to reduce noise in build output. Target project should already be annotated.")]
        private ILocalPaymentListenerImplementor __CreateILocalPaymentListenerImplementor() => new ILocalPaymentListenerImplementor (this);
    }
}
