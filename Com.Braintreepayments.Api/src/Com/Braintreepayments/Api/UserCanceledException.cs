using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api;

/// <summary>
/// <para>Exception sent to the listener when the user cancels or otherwise causes an activity to complete without result</para>
/// </summary>
/// <remarks>
/// <para>Exception sent to the listener when the user cancels or otherwise causes an activity to complete without result</para>
/// </remarks>
[Register ("com/braintreepayments/api/UserCanceledException", DoNotGenerateAcw = true)]
public partial class UserCanceledException : global::Com.Braintreepayments.Api.BraintreeException
{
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

    protected UserCanceledException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

    /// <summary>
    /// <para>User-defined constructor that accepts a string</para>
    /// </summary>
    /// <java-name>
    /// &lt;init&gt;
    /// </java-name>
    [Register (".ctor", "(Ljava/lang/String;)V", "")]
    public unsafe UserCanceledException (string? message)
        : base (
            IntPtr.Zero,
            JniHandleOwnership.DoNotTransfer)
    {
        // The base constructor may already have created the peer for a managed subclass; returning
        // here avoids creating a second Java object.
        if (Handle != IntPtr.Zero)
            return;

        // The message is marshalled into a local reference that has to be deleted in finally; a
        // null message passes through as a null reference.
        IntPtr native_message = JNIEnv.NewString (message);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_message);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
            // Ownership of the new object reference moves to this wrapper, while the message
            // reference stays with this method and is freed below.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
        } finally {
            JNIEnv.DeleteLocalRef (native_message);
        }
    }

    /// <summary>
    /// The signature string picks the two-argument Java constructor; the boolean is passed as a JNI
    /// boolean with no conversion.
    /// </summary>
    [Register (".ctor", "(Ljava/lang/String;Z)V", "")]
    public unsafe UserCanceledException (string? message, bool isExplicitCancelation)
        : base (
            IntPtr.Zero,
            JniHandleOwnership.DoNotTransfer)
    {
        if (Handle != IntPtr.Zero)
            return;

        IntPtr native_message = JNIEnv.NewString (message);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (native_message);
            __args [1] = new JniArgumentValue (isExplicitCancelation);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Z)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Z)V", this, __args);
        } finally {
            JNIEnv.DeleteLocalRef (native_message);
        }
    }

    /// <summary>
    /// <para>Get an indicator of whether or not the user explicitly canceled</para>
    /// </summary>
    /// <java-name>
    /// isExplicitCancelation
    /// </java-name>
    public unsafe bool IsExplicitCancelation {
        [Register ("isExplicitCancelation", "()Z", "")]
        get {
            // Nonvirtual invocation always runs the Java base method, so overriding in a subclass
            // has no effect on the value read here.
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isExplicitCancelation.()Z", this, null);
        }
    }

    private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/UserCanceledException", typeof (UserCanceledException));
}
