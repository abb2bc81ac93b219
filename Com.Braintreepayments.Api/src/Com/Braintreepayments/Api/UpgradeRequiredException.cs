using Android.Runtime;

namespace Com.Braintreepayments.Api;

/// <summary>
/// <para>Thrown when an API client returns an HTTP 426 (client upgrade required)</para>
/// </summary>
/// <remarks>
/// <para>Thrown when an API client returns an HTTP 426 (client upgrade required)</para>
/// </remarks>
[Register ("com/braintreepayments/api/UpgradeRequiredException", DoNotGenerateAcw = true)]
public partial class UpgradeRequiredException : Java.Lang.Exception
{
    /// <summary>
    /// As with the 422 exception, only the runtime constructs this type, by wrapping an existing
    /// Java exception.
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

    protected UpgradeRequiredException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

    /// <summary>
    /// Class path string must match the Java exception class for handle resolution to work.
    /// </summary>
    private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/UpgradeRequiredException", typeof (UpgradeRequiredException));
}
