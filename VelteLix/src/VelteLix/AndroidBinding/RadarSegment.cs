/*
 * Wraps a Java segment object made of a description and an external ID, with getters for both and
 * conversion to and from org.json for one segment or an array of them. The two FromJson overloads
 * differ only by argument type: JSONObject for one segment, JSONArray for many. ToJson likewise
 * has an instance form and a static array form. Strings and arrays passed to Java are local
 * references created here and deleted in finally blocks. References returned by Java are handed to
 * wrappers or converters that release them.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Runtime.Versioning;


namespace VelteLix.AndroidBinding {
    /// <summary>
    /// <para>The Radar SDK segment class.</para>
    /// </summary>
    /// <remarks>
    /// <para>The Radar SDK segment class.</para>
    /// </remarks>
    [global::Android.Runtime.Register ("io/radar/sdk/model/RadarSegment", DoNotGenerateAcw=true)]
    public sealed class RadarSegment : global::Java.Lang.Object {
        /// <summary>
        /// Shared by all instances; it resolves and caches the Java class and the method IDs named
        /// by the __id strings.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarSegment", typeof (RadarSegment));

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
        /// Used by the runtime to wrap an existing Java instance; transfer decides whether this
        /// wrapper takes over the reference.
        /// </summary>
        internal RadarSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe RadarSegment (string description, string externalId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java peer is already attached, no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // Both strings become Java local references owned by this constructor, and both are
            // deleted in the finally block once the Java constructor has run or thrown.
            IntPtr native_description = JNIEnv.NewString (description);
            IntPtr native_externalId = JNIEnv.NewString (externalId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_description);
                __args [1] = new JniArgumentValue (native_externalId);
                // The signature (Ljava/lang/String;Ljava/lang/String;)V picks the two-String
                // constructor, with description in the first slot and externalId in the second.
                // Start, SetHandle and Finish must keep this order.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_description);
                JNIEnv.DeleteLocalRef (native_externalId);
            }
        }

        public unsafe string Description {
            [Register ("getDescription", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getDescription.()Ljava/lang/String;";
                // The Java string is converted to a .NET string and its local reference is
                // released.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        public unsafe string ExternalId {
            [Register ("getExternalId", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getExternalId.()Ljava/lang/String;";
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        [Register ("fromJson", "(Lorg/json/JSONArray;)[Lio/radar/sdk/model/RadarSegment;", "")]
        public static unsafe global::VelteLix.AndroidBinding.RadarSegment?[]? FromJson (global::Org.Json.JSONArray arr)
        {
            const string __id = "fromJson.(Lorg/json/JSONArray;)[Lio/radar/sdk/model/RadarSegment;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null array reaches Java as a null reference.
                __args [0] = new JniArgumentValue (arr == null ? IntPtr.Zero : ((global::Java.Lang.Object) arr).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // GetArray copies the returned Java array into a new managed RadarSegment[] and
                // releases the local reference.
                return (global::VelteLix.AndroidBinding.RadarSegment[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarSegment));
            } finally {
                GC.KeepAlive (arr);
            }
        }

        [Register ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarSegment;", "")]
        public static unsafe global::VelteLix.AndroidBinding.RadarSegment? FromJson (global::Org.Json.JSONObject obj)
        {
            const string __id = "fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarSegment;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null JSON object reaches Java as a null reference.
                __args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // Null comes back as null; otherwise the wrapper owns the returned reference.
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarSegment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (obj);
            }
        }

        [Register ("toJson", "()Lorg/json/JSONObject;", "")]
        public unsafe global::Org.Json.JSONObject? ToJson ()
        {
            const string __id = "toJson.()Lorg/json/JSONObject;";
            // Calls toJson on this one segment; the static overload below handles arrays.
            return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("toJson", "([Lio/radar/sdk/model/RadarSegment;)Lorg/json/JSONArray;", "")]
        public static unsafe global::Org.Json.JSONArray? ToJson (global::VelteLix.AndroidBinding.RadarSegment?[]? segments)
        {
            const string __id = "toJson.([Lio/radar/sdk/model/RadarSegment;)Lorg/json/JSONArray;";
            // NewArray builds a Java RadarSegment[] from the managed array, as a local reference
            // owned by this method.
            var native_segments = JNIEnv.NewArray (segments);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_segments);
                // This is a static call, so no instance is needed; the Java method receives the
                // whole array at once.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Only a non-null array has a Java copy to sync back and free. Its elements are
                // copied into the caller's array before the local reference is deleted.
                if (segments != null) {
                    JNIEnv.CopyArray (native_segments, segments);
                    JNIEnv.DeleteLocalRef (native_segments);
                }

                // Keeps the managed array alive until the Java call is done.
                GC.KeepAlive (segments);
            }
        }
    }
}
