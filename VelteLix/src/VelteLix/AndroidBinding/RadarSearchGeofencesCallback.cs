/*
 * Wraps a Java object that implements the geofence search callback so managed code can invoke its
 * onComplete. It also supplies the native entry point through which Java reaches a managed
 * implementation of the same callback. The constructor checks the handle's type and caches a
 * global reference to the object's class, which OnComplete uses to look up the method ID and
 * Dispose releases. In both directions the geofence array is converted, handed to the other side,
 * and its elements are copied back afterward.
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
        [Register("io/radar/sdk/Radar$RadarSearchGeofencesCallback", DoNotGenerateAcw = true)]
        internal class IRadarSearchGeofencesCallbackInvoker : Java.Lang.Object, Radar.IRadarSearchGeofencesCallback
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/Radar$RadarSearchGeofencesCallback", typeof(Radar.IRadarSearchGeofencesCallbackInvoker));

            static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

            public override JniPeerMembers JniPeerMembers => _members;

            protected override IntPtr ThresholdClass => class_ref;

            protected override Type ThresholdType => _members.ManagedPeerType;

            IntPtr class_ref;

            /// <summary>
            /// Returns the managed object for a handle, typed as the callback interface; transfer
            /// decides whether the returned wrapper owns the reference.
            /// </summary>
            public static Radar.IRadarSearchGeofencesCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<Radar.IRadarSearchGeofencesCallback>(handle, transfer);
            }

            /// <summary>
            /// Runs inside the base constructor call, so a handle whose object does not implement
            /// the Java callback interface is rejected with InvalidCastException before any wrapper
            /// state is set up.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'io.radar.sdk.Radar.RadarSearchGeofencesCallback'.");
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference at most once: it is zeroed afterward, so a second
            /// Dispose skips the delete.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// GetObjectClass returns a local reference that would not outlive the current JNI
            /// frame, so it is promoted to a global reference for later method lookups and the
            /// local one is dropped at once.
            /// </summary>
            public IRadarSearchGeofencesCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            static Delegate cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarGeofence_;

            /// <summary>
            /// Creates the delegate on the first request and reuses it afterward; holding it in a
            /// static field also keeps it reachable while Java may call it.
            /// </summary>
            static Delegate GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarGeofence_Handler()
            {
                if (cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarGeofence_ == null)
                    cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarGeofence_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarGeofence_));
                return cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarGeofence_;
            }

            static void n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarGeofence_(IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_location, IntPtr native_geofences)
            {
                // DoNotTransfer because these references belong to the Java caller's frame, so the
                // wrappers must not delete them.
                var __this = Java.Lang.Object.GetObject<Radar.IRadarSearchGeofencesCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var status = Java.Lang.Object.GetObject<Radar.RadarStatus>(native_status, JniHandleOwnership.DoNotTransfer);
                var location = Java.Lang.Object.GetObject<Location>(native_location, JniHandleOwnership.DoNotTransfer);
                var geofences = (RadarGeofence[])JNIEnv.GetArray(native_geofences, JniHandleOwnership.DoNotTransfer, typeof(RadarGeofence));
                __this.OnComplete(status, location, geofences);
                // After the managed callback returns, its array elements are written back into the
                // Java array; for example, replacing element 0 in managed code changes element 0
                // on the Java side.
                if (geofences != null)
                    JNIEnv.CopyArray<RadarGeofence>(geofences, native_geofences);
            }

            IntPtr id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarGeofence_;

            public unsafe void OnComplete(Radar.RadarStatus status, Location location, RadarGeofence[] geofences)
            {
                // Looks up the method ID only on the first call and caches it on this instance,
                // searching the object's own class held in class_ref.
                if (id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarGeofence_ == IntPtr.Zero)
                    id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarGeofence_ = JNIEnv.GetMethodID(class_ref, "onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Landroid/location/Location;[Lio/radar/sdk/model/RadarGeofence;)V");
                IntPtr native_geofences = JNIEnv.NewArray<RadarGeofence>(geofences);
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(status == null ? IntPtr.Zero : status.Handle);
                __args[1] = new JValue(location == null ? IntPtr.Zero : location.Handle);
                __args[2] = new JValue(native_geofences);
                JNIEnv.CallVoidMethod(Handle, id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarGeofence_, __args);
                // When an array was passed, for example one with 2 elements, elements changed by
                // the Java side are copied back into it before the local Java array reference is
                // deleted.
                if (geofences != null)
                {
                    JNIEnv.CopyArray<RadarGeofence>(native_geofences, geofences);
                    JNIEnv.DeleteLocalRef(native_geofences);
                }
            }
        }
    }
}
