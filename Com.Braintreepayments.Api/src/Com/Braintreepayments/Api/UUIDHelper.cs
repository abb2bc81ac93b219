/*
 * Exposes a Java helper class to managed code through a thin JNI wrapper. Each member finds its
 * Java counterpart in the shared static _members table and forwards the call. Arguments become JNI
 * values, and returned Java string references become managed strings. The type is sealed, so its
 * Java methods are invoked nonvirtually and no managed override can intercept them. An instance
 * either owns a Java object made by its public constructor or wraps a reference the runtime hands
 * it. The nested Companion type wraps the Java companion class the same way and adds only a
 * constructor.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api;

/// <summary>
/// <para>Singleton class used to get a unique application ID for use in retrieving user information from our analytics</para>
/// </summary>
/// <remarks>
/// <para>Singleton class used to get a unique application ID for use in retrieving user information from our analytics</para>
/// </remarks>
[Register ("com/braintreepayments/api/UUIDHelper", DoNotGenerateAcw = true)]
public sealed partial class UUIDHelper : Java.Lang.Object
{
    /// <summary>
    /// Raw JNI handle of the Java class, looked up through _members and shared by every instance.
    /// </summary>
    internal static new IntPtr class_ref {
        get => _members.JniPeerType.PeerReference.Handle;
    }

    /// <summary>
    /// Returning this type's own member table makes the Java.Lang.Object base resolve members
    /// against this Java class rather than a base class.
    /// </summary>
    public override Java.Interop.JniPeerMembers JniPeerMembers {
        get => _members;
    }

    /// <summary>
    /// ThresholdClass and ThresholdType give the base the Java class handle and managed type, both
    /// taken from the same _members table.
    /// </summary>
    protected override IntPtr ThresholdClass {
        get => _members.JniPeerType.PeerReference.Handle;
    }

    protected override Type ThresholdType {
        get => _members.ManagedPeerType;
    }

    /// <summary>
    /// Wraps a Java reference that already exists instead of creating one; transfer says whether
    /// this wrapper takes over that reference or leaves it with the caller.
    /// </summary>
    internal UUIDHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

    [Register (".ctor", "()V", "")]
    public unsafe UUIDHelper ()
        : base (
            IntPtr.Zero,
            JniHandleOwnership.DoNotTransfer)
    {
        // The base call passes a zero handle, so Handle is normally still zero here; if it is
        // already set, a Java object is bound and the constructor stops rather than create a
        // second one.
        if (Handle != IntPtr.Zero)
            return;

        {
            // Creation runs in three steps: allocate the Java object for the runtime type, take
            // ownership of the returned local reference, then run the no-argument Java
            // constructor, so the wrapper is bound before that constructor runs.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }
    }

    public unsafe string? FormattedUUID {
        [Register ("getFormattedUUID", "()Ljava/lang/String;", "")]
        get {
            // Calls the Java getter without virtual dispatch; TransferLocalRef lets the string
            // conversion free the returned local reference, and a Java null comes back as null.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFormattedUUID.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    [Register ("getInstallationGUID", "(Landroid/content/Context;)Ljava/lang/String;", "")]
    public unsafe string? GetInstallationGUID (global::Android.Content.Context? context)
    {
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null context is sent as a zero handle, which the Java method receives as null.
            __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getInstallationGUID.(Landroid/content/Context;)Ljava/lang/String;", this, __args);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            // Keeps the managed context wrapper reachable until the Java call has returned, so its
            // handle stays valid while in use.
            global::System.GC.KeepAlive (context);
        }
    }

    /// <summary>
    /// Same marshalling as GetInstallationGUID, differing only in the Java method name and
    /// signature it invokes.
    /// </summary>
    [Register ("getPersistentUUID", "(Landroid/content/Context;)Ljava/lang/String;", "")]
    public unsafe string? GetPersistentUUID (global::Android.Content.Context? context)
    {
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPersistentUUID.(Landroid/content/Context;)Ljava/lang/String;", this, __args);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            global::System.GC.KeepAlive (context);
        }
    }

    /// <summary>
    /// Binds this wrapper to the Java class by its JNI name; static initialization finishes before
    /// any member above reads it.
    /// </summary>
    private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/UUIDHelper", typeof (UUIDHelper));

    [Register ("com/braintreepayments/api/UUIDHelper$Companion", DoNotGenerateAcw = true)]
    public sealed partial class Companion : Java.Lang.Object
    {
        /// <summary>
        /// Companion repeats the outer type's class_ref, member table and threshold members, but
        /// keyed to its own nested JNI class name.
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

        internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        [Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
        public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
            : base (
                IntPtr.Zero,
                JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The marker parameter exists only to satisfy the Kotlin constructor signature; a
                // null marker is passed as a zero handle.
                __args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
            } finally {
                // Keeps the marker wrapper reachable so its handle stays valid through the Java
                // constructor call.
                global::System.GC.KeepAlive (_constructor_marker);
            }
        }

        /// <summary>
        /// Separate member table for the nested class, resolved from its own JNI name.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/UUIDHelper$Companion", typeof (UUIDHelper.Companion));
    }
}
