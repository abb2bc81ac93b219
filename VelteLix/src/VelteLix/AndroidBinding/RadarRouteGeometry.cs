/*
 * Wraps a Java route-geometry object that holds an array of coordinates, with a constructor that
 * takes the array, a getter that returns it, and conversion to and from org.json objects. Arrays
 * cross the boundary by copying. The constructor builds a Java array from the managed one and
 * copies it back afterwards, and the getter builds a fresh managed array from the Java one. Calls
 * go through the shared _members table, which caches method IDs by name and signature.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Runtime.Versioning;


namespace VelteLix.AndroidBinding {
    /// <summary>
    /// <para>The Radar SDK route geometry class.</para>
    /// </summary>
    /// <remarks>
    /// <para>The Radar SDK route geometry class.</para>
    /// </remarks>
    [global::Android.Runtime.Register ("io/radar/sdk/model/RadarRouteGeometry", DoNotGenerateAcw=true)]
    public sealed class RadarRouteGeometry : global::Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarRouteGeometry", typeof (RadarRouteGeometry));

        /// <summary>
        /// <para>Creates a <c>RadarRouteGeometry</c> instance with the provided coordinates.</para>
        /// </summary>
        /// <remarks>
        /// <para>Creates a <c>RadarRouteGeometry</c> instance with the provided coordinates.</para>
        /// </remarks>
        [Register (".ctor", "([Lio/radar/sdk/model/RadarCoordinate;)V", "")]
        public unsafe RadarRouteGeometry (global::VelteLix.AndroidBinding.RadarCoordinate[]? coordinates)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "([Lio/radar/sdk/model/RadarCoordinate;)V";

            if (Handle != IntPtr.Zero)
                return;

            // NewArray builds a Java array holding the same elements, as a local reference owned
            // by this constructor.
            var native_coordinates = JNIEnv.NewArray (coordinates);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_coordinates);
                // Start creates the Java object, SetHandle binds it to this wrapper, and Finish
                // completes construction; this order must hold.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Only a non-null array has a Java copy to sync and free. Its elements are copied
                // back so that changes made by the Java constructor show up in the caller's array,
                // and then the local reference is deleted.
                if (coordinates != null) {
                    JNIEnv.CopyArray (native_coordinates, coordinates);
                    JNIEnv.DeleteLocalRef (native_coordinates);
                }

                // Keeps the managed array and its elements alive until the Java call is done.
                GC.KeepAlive (coordinates);
            }
        }

        /// <summary>
        /// The JNI handle of the bound Java class, available to other code in the assembly.
        /// </summary>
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
            // The base Java.Lang.Object uses ThresholdClass and ThresholdType to know which Java
            // class and managed type this binding stands for.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java instance, for example when GetObject meets
        /// a reference that has no wrapper yet.
        /// </summary>
        internal RadarRouteGeometry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// <para>Gets the route's coordinates.</para>
        /// </summary>
        /// <returns>
        /// <para>The route's coordinates.</para>
        /// </returns>
        /// <remarks>
        /// <para>Gets the route's coordinates.</para>
        /// </remarks>
        [Register ("getCoordinates", "()[Lio/radar/sdk/model/RadarCoordinate;", "")]
        public unsafe global::VelteLix.AndroidBinding.RadarCoordinate[]? GetCoordinates ()
        {
            const string __id = "getCoordinates.()[Lio/radar/sdk/model/RadarCoordinate;";
            try {
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // GetArray turns the Java array into a new RadarCoordinate[] and releases the
                // returned local reference, so replacing entries in the result does not change the
                // Java array.
                return (global::VelteLix.AndroidBinding.RadarCoordinate[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarCoordinate));
            } finally {
            }
        }

        [Register ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarRouteGeometry;", "")]
        public static unsafe global::VelteLix.AndroidBinding.RadarRouteGeometry? FromJson (global::Org.Json.JSONObject obj)
        {
            const string __id = "fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarRouteGeometry;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null JSON object reaches Java as a null reference.
                __args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // Null comes back as null; otherwise the new wrapper owns the returned reference.
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRouteGeometry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (obj);
            }
        }

        [Register ("toJson", "()Lorg/json/JSONObject;", "")]
        public unsafe global::Org.Json.JSONObject? ToJson ()
        {
            const string __id = "toJson.()Lorg/json/JSONObject;";
            // Calls toJson on this Java object and wraps the JSONObject it returns, giving null if
            // Java returns null.
            return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
