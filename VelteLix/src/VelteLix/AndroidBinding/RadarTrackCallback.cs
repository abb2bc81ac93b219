/*
 * Marshals the track callback's onComplete between Java and .NET in both directions. When Java
 * calls a managed implementation, the handler delegate runs n_OnComplete. That method wraps each
 * JNI argument, calls the managed OnComplete, then copies the events array back. When managed code
 * calls a Java implementation, OnComplete builds a JNI argument block and calls the Java method
 * through a cached method id.
 */
using System;
using Android.Locations;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding
{
    public sealed partial class Radar
    {
        internal partial class IRadarTrackCallbackInvoker
        {
            /// <summary>
            /// Creates the marshalling delegate once and caches it in a static field, so every
            /// later lookup returns the same delegate.
            /// </summary>
            static Delegate GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_Handler()
            {
                if (cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_ == null)
                    cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLLL_V(n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_));
                return cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_;
            }

            static void n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_(IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_location, IntPtr native_events, IntPtr native_user)
            {
                // DoNotTransfer: Java still owns these references for the length of the call, so
                // the wrappers must not free them.
                var __this = Java.Lang.Object.GetObject<Radar.IRadarTrackCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var status = Java.Lang.Object.GetObject<Radar.RadarStatus>(native_status, JniHandleOwnership.DoNotTransfer);
                var location = Java.Lang.Object.GetObject<Location>(native_location, JniHandleOwnership.DoNotTransfer);
                // Copies the Java array into a new managed array of wrapped events; a null Java
                // array gives null.
                var events = (RadarEvent[])JNIEnv.GetArray(native_events, JniHandleOwnership.DoNotTransfer, typeof(RadarEvent));
                var user = Java.Lang.Object.GetObject<RadarUser>(native_user, JniHandleOwnership.DoNotTransfer);
                __this.OnComplete(status, location, events, user);
                // Writes the managed elements back into the Java array so that any changes the
                // handler made reach the Java caller. The copy is skipped when no array came in.
                if (events != null)
                    JNIEnv.CopyArray<RadarEvent>(events, native_events);
            }

            public unsafe void OnComplete(Radar.RadarStatus status, Location location, RadarEvent[] events, RadarUser user)
            {
                // Looks up the Java method id on class_ref the first time only and keeps it in a
                // static field.
                if (id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_ == IntPtr.Zero)
                    id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_ = JNIEnv.GetMethodID(class_ref, "onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Landroid/location/Location;[Lio/radar/sdk/model/RadarEvent;Lio/radar/sdk/model/RadarUser;)V");
                // Builds a new Java array from the managed events as a local reference.
                IntPtr native_events = JNIEnv.NewArray<RadarEvent>(events);
                JValue* __args = stackalloc JValue[4];
                // A null argument becomes a zero handle, which Java receives as null.
                __args[0] = new JValue(status == null ? IntPtr.Zero : status.Handle);
                __args[1] = new JValue(location == null ? IntPtr.Zero : location.Handle);
                __args[2] = new JValue(native_events);
                __args[3] = new JValue(user == null ? IntPtr.Zero : user.Handle);
                JNIEnv.CallVoidMethod(Handle, id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_, __args);
                if (events != null)
                {
                    // Copies back any changes Java made to the array elements, then frees the
                    // local array reference. With null events there is nothing to copy or free.
                    JNIEnv.CopyArray<RadarEvent>(native_events, events);
                    JNIEnv.DeleteLocalRef(native_events);
                }
            }
        }
    }
}
