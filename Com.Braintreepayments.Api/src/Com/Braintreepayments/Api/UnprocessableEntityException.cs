using Android.Runtime;

namespace Com.Braintreepayments.Api;

/// <summary>
/// <para>Thrown when an API client returns an HTTP 422 (unprocessable entity)</para>
/// </summary>
/// <remarks>
/// <para>Thrown when an API client returns an HTTP 422 (unprocessable entity)</para>
/// </remarks>
[Register ("com/braintreepayments/api/UnprocessableEntityException", DoNotGenerateAcw = true)]
public partial class UnprocessableEntityException : Java.Lang.Exception
{
    /// <summary>
    /// This exception exposes only a wrapping constructor, so managed code can receive it from Java
    /// but cannot create one.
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

    protected UnprocessableEntityException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

    /// <summary>
    /// Peer members are bound to the Java exception class path; renaming the Java class breaks this
    /// lookup.
    /// </summary>
    private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/UnprocessableEntityException", typeof (UnprocessableEntityException));
}
