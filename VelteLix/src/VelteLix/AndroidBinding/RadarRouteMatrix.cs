/*
 * Wraps a Java route-matrix object: a two-dimensional array of routes, read by origin and
 * destination index. It can be built from a jagged managed array or from JSON, and read back whole
 * or one cell at a time. The jagged array crosses the boundary by copying in both directions
 * during construction, and GetMatrix returns a fresh jagged copy. Each call looks up its Java
 * method in the shared _members table by name and signature. References returned by Java are
 * handed to wrappers that release them.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Runtime.Versioning;


namespace VelteLix.AndroidBinding {
    /// <summary>
    /// <para>The Radar SDK route matrix class.</para>
    /// </summary>
    /// <remarks>
    /// <para>The Radar SDK route matrix class.</para>
    /// </remarks>
    [global::Android.Runtime.Register ("io/radar/sdk/model/RadarRouteMatrix", DoNotGenerateAcw=true)]
    public sealed class RadarRouteMatrix : global::Java.Lang.Object {
        /// <summary>
        /// Shared by all instances; it resolves and caches the Java class and each method ID named
        /// by the __id strings.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarRouteMatrix", typeof (RadarRouteMatrix));

        /// <summary>
        /// <para>Creates a <c>RadarRouteMatrix</c> instance with the provided routes.</para>
        /// </summary>
        /// <remarks>
        /// <para>Creates a <c>RadarRouteMatrix</c> instance with the provided routes.</para>
        /// </remarks>
        [Register (".ctor", "([[Lio/radar/sdk/model/RadarRoute;)V", "")]
        public unsafe RadarRouteMatrix (global::VelteLix.AndroidBinding.RadarRoute[][]? matrix)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The signature ([[Lio/radar/sdk/model/RadarRoute;)V names a constructor that takes a
            // RadarRoute[][] and returns void.
            const string __id = "([[Lio/radar/sdk/model/RadarRoute;)V";

            // If a Java peer is already attached, no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // NewArray builds a Java array of arrays from the jagged managed array, as a local
            // reference owned by this constructor.
            var native_matrix = JNIEnv.NewArray (matrix);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_matrix);
                // Start creates the Java object, SetHandle binds it to this wrapper, and Finish
                // completes construction; this order must hold.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Only a non-null matrix has a Java copy. It is copied back into the caller's
                // jagged array, and then its local reference is freed.
                if (matrix != null) {
                    JNIEnv.CopyArray (native_matrix, matrix);
                    JNIEnv.DeleteLocalRef (native_matrix);
                }

                // Keeps the managed matrix alive until the Java constructor has returned.
                GC.KeepAlive (matrix);
            }
        }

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
        internal RadarRouteMatrix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// <para>Gets the route between two indices.</para>
        /// </summary>
        /// <returns>
        /// <para>The route.</para>
        /// </returns>
        /// <remarks>
        /// <para>Gets the route between two indices.</para>
        /// </remarks>
        [Register ("routeBetween", "(II)Lio/radar/sdk/model/RadarRoute;", "")]
        public unsafe global::VelteLix.AndroidBinding.RadarRoute? RouteBetween (int originIndex, int destinationIndex)
        {
            const string __id = "routeBetween.(II)Lio/radar/sdk/model/RadarRoute;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // The indices are passed unchanged, with no range check here. For example,
                // RouteBetween(1, 2) asks the Java routeBetween for origin 1 and destination 2,
                // and whatever it returns, null included, becomes the result.
                __args [0] = new JniArgumentValue (originIndex);
                __args [1] = new JniArgumentValue (destinationIndex);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRoute> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        [Register ("fromJson", "(Lorg/json/JSONArray;)Lio/radar/sdk/model/RadarRouteMatrix;", "")]
        public static unsafe global::VelteLix.AndroidBinding.RadarRouteMatrix? FromJson (global::Org.Json.JSONArray arr)
        {
            const string __id = "fromJson.(Lorg/json/JSONArray;)Lio/radar/sdk/model/RadarRouteMatrix;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Unlike the single-route types, this overload reads a JSONArray, the same form
                // ToJson below produces; null reaches Java as a null reference.
                __args [0] = new JniArgumentValue (arr == null ? IntPtr.Zero : ((global::Java.Lang.Object) arr).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRouteMatrix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps arr alive until the static Java call is done.
                GC.KeepAlive (arr);
            }
        }

        /// <summary>
        /// <para>Gets the route matrix.</para>
        /// </summary>
        /// <returns>
        /// <para>The route matrix.</para>
        /// </returns>
        /// <remarks>
        /// <para>Gets the route matrix.</para>
        /// </remarks>
        [Register ("getMatrix", "()[[Lio/radar/sdk/model/RadarRoute;", "")]
        public unsafe global::VelteLix.AndroidBinding.RadarRoute[][]? GetMatrix ()
        {
            const string __id = "getMatrix.()[[Lio/radar/sdk/model/RadarRoute;";
            try {
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // The element type RadarRoute[] makes GetArray build an array of RadarRoute
                // arrays, so the result is jagged; the returned local reference is released.
                return (global::VelteLix.AndroidBinding.RadarRoute[][]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarRoute[]));
            } finally {
            }
        }

        [Register ("toJson", "()Lorg/json/JSONArray;", "")]
        public unsafe global::Org.Json.JSONArray? ToJson ()
        {
            const string __id = "toJson.()Lorg/json/JSONArray;";
            // Returns a JSONArray, the same form FromJson accepts.
            return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
