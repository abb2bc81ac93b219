/*
 * Wraps a Java route-duration object so managed code can build one from a number and a text label,
 * read both back, and convert it to and from an org.json JSONObject. Every member forwards to a
 * Java method through the shared _members table, which finds each method by its name and JNI
 * signature and caches the lookup. References that Java returns are handed to a wrapper or string
 * converter that releases them. The one reference this code creates itself is deleted in a finally
 * block.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Runtime.Versioning;


namespace VelteLix.AndroidBinding {
    /// <summary>
    /// <para>The Radar SDK route duration class.</para>
    /// </summary>
    /// <remarks>
    /// <para>The Radar SDK route duration class.</para>
    /// </remarks>
    [global::Android.Runtime.Register ("io/radar/sdk/model/RadarRouteDuration", DoNotGenerateAcw=true)]
    public sealed class RadarRouteDuration : global::Java.Lang.Object {
        /// <summary>
        /// One table per class, shared by all instances, holding the bound Java class and the
        /// method IDs resolved from the __id keys below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarRouteDuration", typeof (RadarRouteDuration));

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used to wrap a Java instance that already exists; transfer says whether this wrapper
        /// takes over the reference or leaves it with the caller.
        /// </summary>
        internal RadarRouteDuration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "(DLjava/lang/String;)V", "")]
        public unsafe RadarRouteDuration (double value, string text) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle here means a Java peer is already attached, so the constructor
            // stops rather than create a second one.
            if (Handle != IntPtr.Zero)
                return;

            // The Java string is a local reference owned by this constructor, released in the
            // finally block even if the Java constructor throws.
            IntPtr native_text = JNIEnv.NewString (text);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (value);
                __args [1] = new JniArgumentValue (native_text);
                // The signature (DLjava/lang/String;)V picks the constructor taking a double and a
                // String. Start creates the Java object, SetHandle binds this wrapper to it and
                // takes over its local reference, and Finish completes construction, so these
                // three calls must stay in this order.
                var __r = _members.InstanceMethods.StartCreateInstance ("(DLjava/lang/String;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(DLjava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_text);
            }
        }

        public unsafe string Text {
            [Register ("getText", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getText.()Ljava/lang/String;";
                // GetString turns the returned Java string into a .NET string and releases the
                // local reference it was given.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        public unsafe double Value {
            [Register ("getValue", "()D", "")]
            get {
                const string __id = "getValue.()D";
                return _members.InstanceMethods.InvokeNonvirtualDoubleMethod(__id, this, null);
            }
        }

        [Register ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarRouteDuration;", "")]
        public static unsafe global::VelteLix.AndroidBinding.RadarRouteDuration? FromJson (global::Org.Json.JSONObject obj)
        {
            const string __id = "fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarRouteDuration;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null JSON object is passed to Java as a null reference rather than failing
                // here.
                __args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // GetObject gives null when Java returns null, and otherwise a wrapper that owns
                // the returned reference.
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRouteDuration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps obj alive until the Java call has finished, so its reference is not
                // released while Java still uses it.
                GC.KeepAlive (obj);
            }
        }

        [Register ("toJson", "()Lorg/json/JSONObject;", "")]
        public unsafe global::Org.Json.JSONObject? ToJson ()
        {
            const string __id = "toJson.()Lorg/json/JSONObject;";
            return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
