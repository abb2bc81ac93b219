using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Runtime.Versioning;


namespace VelteLix.AndroidBinding {
    /// <summary>
    /// <para>The Radar SDK routes class.</para>
    /// </summary>
    /// <remarks>
    /// <para>The Radar SDK routes class.</para>
    /// </remarks>
    [global::Android.Runtime.Register ("io/radar/sdk/model/RadarRoutes", DoNotGenerateAcw=true)]
    public sealed class RadarRoutes : global::Java.Lang.Object {
        /// <summary>
        /// Binds this wrapper to the Java class and caches lookups of its members.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarRoutes", typeof (RadarRoutes));

        /// <summary>
        /// <para>Creates a <c>RadarRoutes</c> instance with the provided routes.</para>
        /// </summary>
        /// <remarks>
        /// <para>Creates a <c>RadarRoutes</c> instance with the provided routes.</para>
        /// </remarks>
        [Register (".ctor", "(Lio/radar/sdk/model/RadarRoute;Lio/radar/sdk/model/RadarRoute;Lio/radar/sdk/model/RadarRoute;Lio/radar/sdk/model/RadarRoute;Lio/radar/sdk/model/RadarRoute;Lio/radar/sdk/model/RadarRoute;)V", "")]
        public unsafe RadarRoutes (global::VelteLix.AndroidBinding.RadarRoute? geodesic, global::VelteLix.AndroidBinding.RadarRoute? foot, global::VelteLix.AndroidBinding.RadarRoute? bike, global::VelteLix.AndroidBinding.RadarRoute? car, global::VelteLix.AndroidBinding.RadarRoute? truck, global::VelteLix.AndroidBinding.RadarRoute? motorbike)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The six parameters keep a fixed order: geodesic, foot, bike, car, truck, motorbike.
            // Reordering the arguments silently swaps the travel modes.
            const string __id = "(Lio/radar/sdk/model/RadarRoute;Lio/radar/sdk/model/RadarRoute;Lio/radar/sdk/model/RadarRoute;Lio/radar/sdk/model/RadarRoute;Lio/radar/sdk/model/RadarRoute;Lio/radar/sdk/model/RadarRoute;)V";

            // When the Java object already exists, the constructor only attaches to it.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                // Each null route is passed as a Java null reference, so any subset of modes may
                // be left out.
                __args [0] = new JniArgumentValue (geodesic == null ? IntPtr.Zero : ((global::Java.Lang.Object) geodesic).Handle);
                __args [1] = new JniArgumentValue (foot == null ? IntPtr.Zero : ((global::Java.Lang.Object) foot).Handle);
                __args [2] = new JniArgumentValue (bike == null ? IntPtr.Zero : ((global::Java.Lang.Object) bike).Handle);
                __args [3] = new JniArgumentValue (car == null ? IntPtr.Zero : ((global::Java.Lang.Object) car).Handle);
                __args [4] = new JniArgumentValue (truck == null ? IntPtr.Zero : ((global::Java.Lang.Object) truck).Handle);
                __args [5] = new JniArgumentValue (motorbike == null ? IntPtr.Zero : ((global::Java.Lang.Object) motorbike).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
                // The handle must be in place before FinishCreateInstance binds this peer.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Every route wrapper is kept alive until Java has finished with its handle;
                // leaving one out risks it being collected during the call.
                GC.KeepAlive (geodesic);
                GC.KeepAlive (foot);
                GC.KeepAlive (bike);
                GC.KeepAlive (car);
                GC.KeepAlive (truck);
                GC.KeepAlive (motorbike);
            }
        }

        /// <summary>
        /// Raw class handle for other bindings that need this Java class.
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        internal RadarRoutes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// <para>Gets the bike route.</para>
        /// </summary>
        /// <returns>
        /// <para>The bike route if present. Otherwise null.</para>
        /// </returns>
        /// <remarks>
        /// <para>Gets the bike route.</para>
        /// </remarks>
        public unsafe global::VelteLix.AndroidBinding.RadarRoute? Bike {
            [Register ("getBike", "()Lio/radar/sdk/model/RadarRoute;", "")]
            get {
                const string __id = "getBike.()Lio/radar/sdk/model/RadarRoute;";
                // The ! only asserts a non-null local reference object; a missing route still maps
                // to a null handle, so the result can be null.
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRoute> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// <para>Gets the car route.</para>
        /// </summary>
        /// <returns>
        /// <para>The car route if present. Otherwise null.</para>
        /// </returns>
        /// <remarks>
        /// <para>Gets the car route.</para>
        /// </remarks>
        public unsafe global::VelteLix.AndroidBinding.RadarRoute? Car {
            [Register ("getCar", "()Lio/radar/sdk/model/RadarRoute;", "")]
            get {
                const string __id = "getCar.()Lio/radar/sdk/model/RadarRoute;";
                // Same pattern as Bike: the result is null when no car route is present.
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRoute> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// <para>Gets the foot route.</para>
        /// </summary>
        /// <returns>
        /// <para>The foot route if present. Otherwise null.</para>
        /// </returns>
        /// <remarks>
        /// <para>Gets the foot route.</para>
        /// </remarks>
        public unsafe global::VelteLix.AndroidBinding.RadarRoute? Foot {
            [Register ("getFoot", "()Lio/radar/sdk/model/RadarRoute;", "")]
            get {
                const string __id = "getFoot.()Lio/radar/sdk/model/RadarRoute;";
                // Returns null when no foot route is present.
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRoute> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// <para>Gets the geodesic route.</para>
        /// </summary>
        /// <returns>
        /// <para>The geodesic route if present. Otherwise null.</para>
        /// </returns>
        /// <remarks>
        /// <para>Gets the geodesic route.</para>
        /// </remarks>
        public unsafe global::VelteLix.AndroidBinding.RadarRoute? Geodesic {
            [Register ("getGeodesic", "()Lio/radar/sdk/model/RadarRoute;", "")]
            get {
                const string __id = "getGeodesic.()Lio/radar/sdk/model/RadarRoute;";
                // Returns null when no geodesic route is present.
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRoute> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// <para>Gets the motorbike route.</para>
        /// </summary>
        /// <returns>
        /// <para>The motorbike route if present. Otherwise null.</para>
        /// </returns>
        /// <remarks>
        /// <para>Gets the motorbike route.</para>
        /// </remarks>
        public unsafe global::VelteLix.AndroidBinding.RadarRoute? Motorbike {
            [Register ("getMotorbike", "()Lio/radar/sdk/model/RadarRoute;", "")]
            get {
                const string __id = "getMotorbike.()Lio/radar/sdk/model/RadarRoute;";
                // Returns null when no motorbike route is present.
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRoute> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// <para>Gets the truck route.</para>
        /// </summary>
        /// <returns>
        /// <para>The truck route if present. Otherwise null.</para>
        /// </returns>
        /// <remarks>
        /// <para>Gets the truck route.</para>
        /// </remarks>
        public unsafe global::VelteLix.AndroidBinding.RadarRoute? Truck {
            [Register ("getTruck", "()Lio/radar/sdk/model/RadarRoute;", "")]
            get {
                const string __id = "getTruck.()Lio/radar/sdk/model/RadarRoute;";
                // Returns null when no truck route is present.
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRoute> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// <para>Creates a <c>RadarRoutes</c> instance from a JSON object.</para>
        /// </summary>
        /// <returns>
        /// <para>The <c>RadarRoutes</c> instance.</para>
        /// </returns>
        /// <param name="obj">The JSON object.</param>
        /// <remarks>
        /// <para>Creates a <c>RadarRoutes</c> instance from a JSON object.</para>
        /// </remarks>
        [Register ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarRoutes;", "")]
        public static unsafe global::VelteLix.AndroidBinding.RadarRoutes? FromJson (global::Org.Json.JSONObject obj)
        {
            const string __id = "fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarRoutes;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null JSON object is passed through to Java unchanged.
                __args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRoutes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Holds the wrapper until the static call completes.
                GC.KeepAlive (obj);
            }
        }

        /// <summary>
        /// <para>Converts this <c>RadarRoutes</c> instance to JSON.</para>
        /// </summary>
        /// <returns>
        /// <para>The JSON object.</para>
        /// </returns>
        /// <remarks>
        /// <para>Converts this <c>RadarRoutes</c> instance to JSON.</para>
        /// </remarks>
        [Register ("toJson", "()Lorg/json/JSONObject;", "")]
        public unsafe global::Org.Json.JSONObject? ToJson ()
        {
            const string __id = "toJson.()Lorg/json/JSONObject;";
            // The converted JSON object owns the returned local reference.
            return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
