/*
 * Exposes three Java enums nested in the Java Radar class as managed wrapper classes: status
 * codes, route mode and route units. It also declares the fields of a wrapper for the Java track
 * callback interface. Each constant property, ValueOf and Values call goes through a per-type
 * static JniPeerMembers object that names the Java class, so every read is a fresh JNI lookup
 * rather than a managed cache. Results come back as local references whose ownership passes to the
 * returned wrapper, while ValueOf releases the Java string it creates itself.
 */
using System;
using Android.Locations;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace VelteLix.AndroidBinding
{
    public sealed partial class Radar
    {
        // --- Nested Enums ---

        [Register("io/radar/sdk/Radar$RadarStatus", DoNotGenerateAcw = true)]
        public sealed class RadarStatus : Java.Lang.Enum
        {
            /// <summary>
            /// Binds the Java class name to this managed type; every static field read and static
            /// method call below resolves its member through this object, using keys that join the
            /// member name and its JNI signature with a dot.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/Radar$RadarStatus", typeof(Radar.RadarStatus));

            /// <summary>
            /// Each constant property performs a JNI static field read on every access instead of
            /// storing the result in a managed field.
            /// </summary>
            [Register("ERROR_BAD_REQUEST")]
            public static Radar.RadarStatus ErrorBadRequest
            {
                get
                {
                    // TransferLocalRef hands the local reference returned by the field read to the
                    // wrapper, so no separate delete is needed here.
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("ERROR_BAD_REQUEST.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("ERROR_BLUETOOTH")]
            public static Radar.RadarStatus ErrorBluetooth
            {
                get
                {
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("ERROR_BLUETOOTH.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("ERROR_FORBIDDEN")]
            public static Radar.RadarStatus ErrorForbidden
            {
                get
                {
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("ERROR_FORBIDDEN.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("ERROR_LOCATION")]
            public static Radar.RadarStatus ErrorLocation
            {
                get
                {
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("ERROR_LOCATION.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("ERROR_NETWORK")]
            public static Radar.RadarStatus ErrorNetwork
            {
                get
                {
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("ERROR_NETWORK.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("ERROR_NOT_FOUND")]
            public static Radar.RadarStatus ErrorNotFound
            {
                get
                {
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("ERROR_NOT_FOUND.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("ERROR_PAYMENT_REQUIRED")]
            public static Radar.RadarStatus ErrorPaymentRequired
            {
                get
                {
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("ERROR_PAYMENT_REQUIRED.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("ERROR_PERMISSIONS")]
            public static Radar.RadarStatus ErrorPermissions
            {
                get
                {
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("ERROR_PERMISSIONS.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("ERROR_PUBLISHABLE_KEY")]
            public static Radar.RadarStatus ErrorPublishableKey
            {
                get
                {
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("ERROR_PUBLISHABLE_KEY.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("ERROR_RATE_LIMIT")]
            public static Radar.RadarStatus ErrorRateLimit
            {
                get
                {
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("ERROR_RATE_LIMIT.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("ERROR_SERVER")]
            public static Radar.RadarStatus ErrorServer
            {
                get
                {
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("ERROR_SERVER.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("ERROR_UNAUTHORIZED")]
            public static Radar.RadarStatus ErrorUnauthorized
            {
                get
                {
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("ERROR_UNAUTHORIZED.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("ERROR_UNKNOWN")]
            public static Radar.RadarStatus ErrorUnknown
            {
                get
                {
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("ERROR_UNKNOWN.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("SUCCESS")]
            public static Radar.RadarStatus Success
            {
                get
                {
                    return GetObject<Radar.RadarStatus>(_members.StaticFields.GetObjectValue("SUCCESS.Lio/radar/sdk/Radar$RadarStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Java class handle for this enum, resolved through _members, for other code in the
            /// assembly that must pass the class to JNI calls.
            /// </summary>
            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            public override JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
            /// is bound to, both read from _members, for use by the Java.Lang.Object base class.
            /// </summary>
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            protected override Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Wraps an existing Java enum object given its JNI handle; transfer tells whether the
            /// wrapper takes ownership of that reference.
            /// </summary>
            internal RadarStatus(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // RadarStatus.valueOf(String)
            [Register("valueOf", "(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarStatus;", "")]
            public static unsafe Radar.RadarStatus ValueOf(string value)
            {
                // Converts the managed name to a Java string; this local reference belongs to the
                // method and is deleted in the finally block.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    // One-slot argument buffer on the stack, matching the single String parameter
                    // of the Java valueOf.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    // Calls the static Java valueOf; a name with no matching constant, for example
                    // "SUCCES", makes the Java side throw, and the finally block still releases
                    // the string.
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarStatus;", __args);
                    return GetObject<Radar.RadarStatus>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Runs on both success and exception, so the Java string never outlives this
                    // call.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }

            // RadarStatus.values()
            [Register("values", "()[Lio/radar/sdk/Radar$RadarStatus;", "")]
            public static unsafe Radar.RadarStatus[] Values()
            {
                // Calls the static Java values(), which lists the constants in their Java
                // declaration order, and converts that array into a managed RadarStatus array
                // while taking ownership of its local reference.
                return (Radar.RadarStatus[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lio/radar/sdk/Radar$RadarStatus;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(Radar.RadarStatus));
            }
        }

        public sealed partial class RadarRouteMode : Java.Lang.Enum
        {
            /// <summary>
            /// Binds the route mode Java enum's class name to this managed type for the ValueOf and
            /// Values calls below.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/Radar$RadarRouteMode", typeof(Radar.RadarRouteMode));

            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            protected override Type ThresholdType => _members.ManagedPeerType;

            internal RadarRouteMode(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // RadarRouteMode.valueOf(String)
            [Register("valueOf", "(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarRouteMode;", "")]
            public static unsafe Radar.RadarRouteMode ValueOf(string value)
            {
                // Java string for the lookup name, released in finally even when valueOf throws
                // for an unknown name.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    // Same static valueOf call as in RadarStatus, keyed by the route mode class's
                    // signature.
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarRouteMode;", __args);
                    return GetObject<Radar.RadarRouteMode>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }

            // RadarRouteMode.values()
            [Register("values", "()[Lio/radar/sdk/Radar$RadarRouteMode;", "")]
            public static unsafe Radar.RadarRouteMode[] Values()
            {
                // Returns every route mode constant as a managed array built from the Java
                // values() result.
                return (Radar.RadarRouteMode[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lio/radar/sdk/Radar$RadarRouteMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(Radar.RadarRouteMode));
            }
        }

        /// <summary>
        /// Route unit enum whose two constants shown here, Imperial and Metric, are exposed as
        /// properties, with ValueOf and Values following the same JNI flow as RadarStatus.
        /// </summary>
        [Register("io/radar/sdk/Radar$RadarRouteUnits", DoNotGenerateAcw = true)]
        public sealed class RadarRouteUnits : Java.Lang.Enum
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/Radar$RadarRouteUnits", typeof(Radar.RadarRouteUnits));

            /// <summary>
            /// Like the status constants, each access reads the Java static field by name and
            /// signature again.
            /// </summary>
            [Register("IMPERIAL")]
            public static Radar.RadarRouteUnits Imperial
            {
                get
                {
                    return GetObject<Radar.RadarRouteUnits>(_members.StaticFields.GetObjectValue("IMPERIAL.Lio/radar/sdk/Radar$RadarRouteUnits;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("METRIC")]
            public static Radar.RadarRouteUnits Metric
            {
                get
                {
                    return GetObject<Radar.RadarRouteUnits>(_members.StaticFields.GetObjectValue("METRIC.Lio/radar/sdk/Radar$RadarRouteUnits;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Java class handle for the route units enum, resolved through _members, for other
            /// code in the assembly.
            /// </summary>
            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            public override JniPeerMembers JniPeerMembers => _members;

            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            protected override Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Wraps an existing Java route units object; transfer decides whether the wrapper owns
            /// the handle.
            /// </summary>
            internal RadarRouteUnits(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // RadarRouteUnits.valueOf(String)
            [Register("valueOf", "(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarRouteUnits;", "")]
            public static unsafe Radar.RadarRouteUnits ValueOf(string value)
            {
                // Local Java string for the name argument; it is deleted in the finally block
                // whether or not the Java lookup succeeds.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    // For example, ValueOf("METRIC") yields the METRIC constant, while lowercase
                    // "metric" finds no match because Java enum names are case sensitive.
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarRouteUnits;", __args);
                    return GetObject<Radar.RadarRouteUnits>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }

            // RadarRouteUnits.values()
            [Register("values", "()[Lio/radar/sdk/Radar$RadarRouteUnits;", "")]
            public static unsafe Radar.RadarRouteUnits[] Values()
            {
                // Converts the Java array from values() into a managed RadarRouteUnits array,
                // taking over its local reference.
                return (Radar.RadarRouteUnits[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lio/radar/sdk/Radar$RadarRouteUnits;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(Radar.RadarRouteUnits));
            }
        }

        // --- Nested Interfaces (Callbacks) ---

        [Register("io/radar/sdk/Radar$RadarTrackCallback", DoNotGenerateAcw = true)]
        internal partial class IRadarTrackCallbackInvoker : Java.Lang.Object, Radar.IRadarTrackCallback
        {
            /// <summary>
            /// Class handle of the callback interface itself, taken from the static _members
            /// lookup; it is distinct from the per-instance class_ref below.
            /// </summary>
            static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

            public override JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// Returns the per-instance class_ref rather than the interface class handle.
            /// </summary>
            protected override IntPtr ThresholdClass => class_ref;

            protected override Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Holds a JNI class handle for the wrapped object; ThresholdClass returns it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Static delegate slot for an onComplete callback that takes a status, a Location, a
            /// RadarEvent array and a RadarUser; being static, one slot serves every instance.
            /// </summary>
            static Delegate cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_;
            /// <summary>
            /// Per-instance field for the JNI method ID of onComplete with that same signature; it
            /// starts as IntPtr.Zero.
            /// </summary>
            IntPtr id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_;
        }
    }
}
