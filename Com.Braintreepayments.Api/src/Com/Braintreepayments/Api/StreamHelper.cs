/*
 * Exposes a Java singleton and a static Java method, which reads an input stream into a string, to
 * .NET through JNI. Every field read and method call goes through the shared peer-member table,
 * looked up by the Java class name.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
    [Register("com/braintreepayments/api/StreamHelper", DoNotGenerateAcw = true)]
    public sealed class StreamHelper : Java.Lang.Object {
        /// <summary>
        /// Caches the class lookup, and the overrides below and both static accesses reuse it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/braintreepayments/api/StreamHelper", typeof(StreamHelper));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [Register("INSTANCE")]
        public static StreamHelper Instance =>
            Java.Lang.Object.GetObject<StreamHelper>(_members.StaticFields.GetObjectValue("INSTANCE.Lcom/braintreepayments/api/StreamHelper;").Handle, JniHandleOwnership.TransferLocalRef)!;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        internal StreamHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        [Register("getString", "(Ljava/io/InputStream;)Ljava/lang/String;", "")]
        public static unsafe string? GetString(Stream inputStream) {
            // Wraps the .NET stream as a Java InputStream and returns a local reference that this
            // method must release.
            IntPtr streamHandle = InputStreamAdapter.ToLocalJniHandle(inputStream);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(streamHandle);
                // The name and signature string must match the Java method exactly, or the lookup
                // fails at run time.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("getString.(Ljava/io/InputStream;)Ljava/lang/String;", args);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs even if the Java call throws, so the local reference is always freed.
                JNIEnv.DeleteLocalRef(streamHandle);
                // Keeps the managed stream from being collected before the Java call has finished
                // with it.
                GC.KeepAlive(inputStream);
            }
        }
    }
}
