/*
 * Wraps a Java client class so managed code can call its enroll, fetchCapabilities and tokenize
 * operations, and so a managed subclass can override them for Java callers. Outbound, each public
 * virtual method packs arguments into a stack-allocated JNI array and invokes the Java method by
 * name and signature through _members. It keeps the managed arguments alive until the call
 * returns. Inbound, each Register attribute names a Get…Handler that lazily caches a delegate to
 * an n_ method. That method rewraps the raw handles and calls the virtual method. No operation
 * returns a value; results come back only through the callback objects.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api;

/// <summary>
/// <para>Use this class to interface with Union Pay APIs</para>
/// </summary>
/// <remarks>
/// <para>Use this class to interface with Union Pay APIs</para>
/// </remarks>
[Register ("com/braintreepayments/api/UnionPayClient", DoNotGenerateAcw = true)]
public partial class UnionPayClient : Java.Lang.Object
{
    /// <summary>
    /// Cached delegate for the enroll path from Java; null until its handler first runs, then
    /// reused.
    /// </summary>
    static Delegate? cb_enroll_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayEnrollCallback_;

    /// <summary>
    /// Cached delegate for the fetchCapabilities path from Java, filled lazily by its handler.
    /// </summary>
    static Delegate? cb_fetchCapabilities_Ljava_lang_String_Lcom_braintreepayments_api_UnionPayFetchCapabilitiesCallback_;

    /// <summary>
    /// Cached delegate for the tokenize path from Java, filled lazily by its handler.
    /// </summary>
    static Delegate? cb_tokenize_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayTokenizeCallback_;

    /// <summary>
    /// JNI handle of the Java class, resolved once through the shared member table.
    /// </summary>
    internal static new IntPtr class_ref {
        get => _members.JniPeerType.PeerReference.Handle;
    }

    /// <summary>
    /// Supplying this type's table makes the base look up members on this Java class.
    /// </summary>
    public override Java.Interop.JniPeerMembers JniPeerMembers {
        get => _members;
    }

    /// <summary>
    /// Threshold class and type both come from _members, so they always describe this binding
    /// rather than a subclass.
    /// </summary>
    protected override IntPtr ThresholdClass {
        get => _members.JniPeerType.PeerReference.Handle;
    }

    protected override Type ThresholdType {
        get => _members.ManagedPeerType;
    }

    /// <summary>
    /// Wraps an existing Java reference without creating a new object; being protected, it is
    /// reachable from subclasses and the runtime.
    /// </summary>
    protected UnionPayClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

    /// <summary>
    /// <para>User-defined constructor that accepts a Braintree Client</para>
    /// </summary>
    /// <java-name>
    /// &lt;init&gt;
    /// </java-name>
    [Register (".ctor", "(Lcom/braintreepayments/api/BraintreeClient;)V", "")]
    public unsafe UnionPayClient (BraintreeClient? braintreeClient)
        : base (
            IntPtr.Zero,
            JniHandleOwnership.DoNotTransfer)
    {
        // Skips creation when Handle is already set, so at most one Java object backs this
        // wrapper.
        if (Handle != IntPtr.Zero)
            return;

        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null client becomes a zero handle, so the Java constructor receives null.
            __args [0] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
            // Passing GetType() rather than this class lets the runtime type of a subclass decide
            // what is allocated; the local reference is then owned by the wrapper before the Java
            // constructor runs with the same arguments.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/braintreepayments/api/BraintreeClient;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/braintreepayments/api/BraintreeClient;)V", this, __args);
        } finally {
            global::System.GC.KeepAlive (braintreeClient);
        }
    }

    static Delegate GetEnroll_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayEnrollCallback_Handler ()
    {
        // Builds the delegate on first request and stores it in the static field; later requests
        // return that same delegate.
        if (cb_enroll_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayEnrollCallback_ is null)
            cb_enroll_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayEnrollCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Enroll_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayEnrollCallback_);
        return cb_enroll_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayEnrollCallback_;
    }

    /// <summary>
    /// Entry point for calls from Java: the receiver and argument handles are rewrapped with
    /// DoNotTransfer because the references belong to the calling Java frame, then the virtual
    /// Enroll runs, so a managed override handles the call.
    /// </summary>
    static void n_Enroll_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayEnrollCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_unionPayCard, IntPtr native__callback)
    {
        var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.UnionPayClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        global::Com.Braintreepayments.Api.UnionPayCard? unionPayCard = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.UnionPayCard> (native_unionPayCard, JniHandleOwnership.DoNotTransfer);
        global::Com.Braintreepayments.Api.IUnionPayEnrollCallback? _callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IUnionPayEnrollCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
        __this.Enroll (unionPayCard, _callback);
    }

    /// <summary>
    /// The third Register argument names the handler method that supplies the delegate for calls
    /// from Java into this method.
    /// </summary>
    [Register ("enroll", "(Lcom/braintreepayments/api/UnionPayCard;Lcom/braintreepayments/api/UnionPayEnrollCallback;)V", "GetEnroll_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayEnrollCallback_Handler")]
    public virtual unsafe void Enroll (global::Com.Braintreepayments.Api.UnionPayCard? unionPayCard, global::Com.Braintreepayments.Api.IUnionPayEnrollCallback? callback)
    {
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((unionPayCard == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unionPayCard).Handle);
            __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
            // Uses virtual invocation, unlike the nonvirtual calls in the sealed UUIDHelper, so
            // the Java method can dispatch to a subclass; any outcome is reported through
            // callback.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("enroll.(Lcom/braintreepayments/api/UnionPayCard;Lcom/braintreepayments/api/UnionPayEnrollCallback;)V", this, __args);
        } finally {
            // Both wrappers stay reachable until the Java call returns, keeping their handles
            // valid.
            global::System.GC.KeepAlive (unionPayCard);
            global::System.GC.KeepAlive (callback);
        }
    }

    static Delegate GetFetchCapabilities_Ljava_lang_String_Lcom_braintreepayments_api_UnionPayFetchCapabilitiesCallback_Handler ()
    {
        // Same lazy caching as the enroll handler, for the fetchCapabilities delegate.
        if (cb_fetchCapabilities_Ljava_lang_String_Lcom_braintreepayments_api_UnionPayFetchCapabilitiesCallback_ is null)
            cb_fetchCapabilities_Ljava_lang_String_Lcom_braintreepayments_api_UnionPayFetchCapabilitiesCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_FetchCapabilities_Ljava_lang_String_Lcom_braintreepayments_api_UnionPayFetchCapabilitiesCallback_);
        return cb_fetchCapabilities_Ljava_lang_String_Lcom_braintreepayments_api_UnionPayFetchCapabilitiesCallback_;
    }

    static void n_FetchCapabilities_Ljava_lang_String_Lcom_braintreepayments_api_UnionPayFetchCapabilitiesCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardNumber, IntPtr native__callback)
    {
        var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.UnionPayClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // The card number arrives as a Java string reference owned by the caller; it is converted
        // without freeing it, and a Java null yields null.
        string? cardNumber = global::Android.Runtime.JNIEnv.GetString (native_cardNumber, JniHandleOwnership.DoNotTransfer);
        global::Com.Braintreepayments.Api.IUnionPayFetchCapabilitiesCallback? _callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IUnionPayFetchCapabilitiesCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
        __this.FetchCapabilities (cardNumber, _callback);
    }

    [Register ("fetchCapabilities", "(Ljava/lang/String;Lcom/braintreepayments/api/UnionPayFetchCapabilitiesCallback;)V", "GetFetchCapabilities_Ljava_lang_String_Lcom_braintreepayments_api_UnionPayFetchCapabilitiesCallback_Handler")]
    public virtual unsafe void FetchCapabilities (string? cardNumber, global::Com.Braintreepayments.Api.IUnionPayFetchCapabilitiesCallback? callback)
    {
        // Unlike object arguments, the string is copied into a new Java string whose local
        // reference this method owns; a null cardNumber gives a zero handle.
        IntPtr native_cardNumber = JNIEnv.NewString (cardNumber);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (native_cardNumber);
            __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("fetchCapabilities.(Ljava/lang/String;Lcom/braintreepayments/api/UnionPayFetchCapabilitiesCallback;)V", this, __args);
        } finally {
            // Deleting the local reference in finally frees it even when the Java call throws;
            // because the string was copied, only callback needs KeepAlive.
            JNIEnv.DeleteLocalRef (native_cardNumber);
            global::System.GC.KeepAlive (callback);
        }
    }

    static Delegate GetTokenize_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayTokenizeCallback_Handler ()
    {
        // Same lazy caching as the other handlers, for the tokenize delegate.
        if (cb_tokenize_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayTokenizeCallback_ is null)
            cb_tokenize_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayTokenizeCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Tokenize_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayTokenizeCallback_);
        return cb_tokenize_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayTokenizeCallback_;
    }

    /// <summary>
    /// Mirrors the enroll entry point, rewrapping the handles without taking ownership and
    /// forwarding to the virtual Tokenize.
    /// </summary>
    static void n_Tokenize_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayTokenizeCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_unionPayCard, IntPtr native__callback)
    {
        var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.UnionPayClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        global::Com.Braintreepayments.Api.UnionPayCard? unionPayCard = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.UnionPayCard> (native_unionPayCard, JniHandleOwnership.DoNotTransfer);
        global::Com.Braintreepayments.Api.IUnionPayTokenizeCallback? _callback = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.IUnionPayTokenizeCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
        __this.Tokenize (unionPayCard, _callback);
    }

    [Register ("tokenize", "(Lcom/braintreepayments/api/UnionPayCard;Lcom/braintreepayments/api/UnionPayTokenizeCallback;)V", "GetTokenize_Lcom_braintreepayments_api_UnionPayCard_Lcom_braintreepayments_api_UnionPayTokenizeCallback_Handler")]
    public virtual unsafe void Tokenize (global::Com.Braintreepayments.Api.UnionPayCard? unionPayCard, global::Com.Braintreepayments.Api.IUnionPayTokenizeCallback? callback)
    {
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((unionPayCard == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unionPayCard).Handle);
            __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
            // Same marshalling as Enroll, targeting the Java tokenize method and its callback
            // type.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("tokenize.(Lcom/braintreepayments/api/UnionPayCard;Lcom/braintreepayments/api/UnionPayTokenizeCallback;)V", this, __args);
        } finally {
            global::System.GC.KeepAlive (unionPayCard);
            global::System.GC.KeepAlive (callback);
        }
    }

    /// <summary>
    /// Member table keyed by the JNI class name; every handle, threshold and invoke in this class
    /// goes through it.
    /// </summary>
    private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/UnionPayClient", typeof (UnionPayClient));
}
