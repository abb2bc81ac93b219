/*
 * Wraps a Java object that carries an enrollment ID and a flag telling whether an SMS code is
 * required. There is no public constructor, so managed instances only come from wrapping
 * references that Java hands over. Each property reads through the shared _members table with
 * virtual invocation. Each getter is also registered with a handler that lazily caches a delegate
 * to an n_ method, which lets Java calls reach a managed subclass's override.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api;

/// <summary>
/// <para>Contains an enrollment ID for a UnionPay card 
/// and information about whether SMS verification is required.</para>
/// </summary>
/// <remarks>
/// <para>Contains an enrollment ID for a UnionPay card 
/// and information about whether SMS verification is required.</para>
/// </remarks>
[Register ("com/braintreepayments/api/UnionPayEnrollment", DoNotGenerateAcw = true)]
public partial class UnionPayEnrollment : Java.Lang.Object
{
    /// <summary>
    /// Cached delegates for the two getters, each created on the first request to its handler and
    /// reused afterwards.
    /// </summary>
    static Delegate? cb_getId;

    static Delegate? cb_isSmsCodeRequired;

    /// <summary>
    /// JNI handle of the Java class, resolved through _members.
    /// </summary>
    internal static new IntPtr class_ref {
        get => _members.JniPeerType.PeerReference.Handle;
    }

    public override Java.Interop.JniPeerMembers JniPeerMembers {
        get => _members;
    }

    protected override IntPtr ThresholdClass {
        get => _members.JniPeerType.PeerReference.Handle;
    }

    protected override Type ThresholdType {
        get => _members.ManagedPeerType;
    }

    /// <summary>
    /// The only constructor: it wraps an existing Java reference and never creates a Java object.
    /// </summary>
    protected UnionPayEnrollment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

#pragma warning disable 0169

    static Delegate GetGetIdHandler ()
    {
        if (cb_getId is null)
            cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
        return cb_getId;
    }

    /// <summary>
    /// Called from Java: reads the virtual managed Id, so an override supplies the value, and
    /// returns it as a new Java string local reference; a null Id returns a zero handle, which Java
    /// sees as null.
    /// </summary>
    static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Braintreepayments.Api.UnionPayEnrollment __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.UnionPayEnrollment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        return JNIEnv.NewString (__this.Id);
    }

#pragma warning restore 0169

    public virtual unsafe string? Id {
        [Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
        get {
            // TransferLocalRef frees the returned reference once it has been converted; a Java
            // null becomes null.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

#pragma warning disable 0169

    static Delegate GetIsSmsCodeRequiredHandler ()
    {
        if (cb_isSmsCodeRequired is null)
            cb_isSmsCodeRequired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSmsCodeRequired);
        return cb_isSmsCodeRequired;
    }

    /// <summary>
    /// Returns the managed value straight to Java; a bool needs no reference handling.
    /// </summary>
    static bool n_IsSmsCodeRequired (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Braintreepayments.Api.UnionPayEnrollment __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.UnionPayEnrollment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        return __this.IsSmsCodeRequired;
    }

#pragma warning restore 0169

    public virtual unsafe bool IsSmsCodeRequired {
        [Register ("isSmsCodeRequired", "()Z", "GetIsSmsCodeRequiredHandler")]
        get {
            // Virtual invocation lets a Java subclass's override supply the flag.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSmsCodeRequired.()Z", this, null);
        }
    }

    /// <summary>
    /// Member table keyed by the JNI class name, shared by all members above.
    /// </summary>
    private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/UnionPayEnrollment", typeof (UnionPayEnrollment));
}
