/*
 * Lets managed code call onComplete on a Java place search callback object, and lets Java call a
 * managed implementation of that callback through a native entry point. A global reference to the
 * wrapped object's class is taken in the constructor, used for the one-time method ID lookup in
 * OnComplete, and freed in Dispose. Status and location travel as plain object handles, while the
 * places array is converted on each call and synchronized back once the other side returns.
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
        [Register("io/radar/sdk/Radar$RadarSearchPlacesCallback", DoNotGenerateAcw = true)]
        internal class IRadarSearchPlacesCallbackInvoker : Java.Lang.Object, Radar.IRadarSearchPlacesCallback
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("io/radar/sdk/Radar$RadarSearchPlacesCallback", typeof(Radar.IRadarSearchPlacesCallbackInvoker));

            static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

            public override JniPeerMembers JniPeerMembers => _members;

            protected override IntPtr ThresholdClass => class_ref;

            protected override Type ThresholdType => _members.ManagedPeerType;

            IntPtr class_ref;

            /// <summary>
            /// Gives back the managed callback for a handle; transfer controls whether the result
            /// owns that reference.
            /// </summary>
            public static Radar.IRadarSearchPlacesCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<Radar.IRadarSearchPlacesCallback>(handle, transfer);
            }

            /// <summary>
            /// Evaluated before the base constructor stores the handle, so a wrong object type
            /// throws InvalidCastException naming the actual Java class.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'io.radar.sdk.Radar.RadarSearchPlacesCallback'.");
                return handle;
            }

            /// <summary>
            /// Releases the cached class reference before base disposal; zeroing it makes repeated
            /// Dispose calls harmless.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Promotes the object's class from a local to a global reference, because the local
            /// one becomes invalid once the current JNI call returns.
            /// </summary>
            public IRadarSearchPlacesCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            static Delegate cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarPlace_;

            /// <summary>
            /// Builds the delegate lazily and reuses it on every later request; the static field
            /// keeps it alive.
            /// </summary>
            static Delegate GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarPlace_Handler()
            {
                if (cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarPlace_ == null)
                    cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarPlace_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarPlace_));
                return cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarPlace_;
            }

            static void n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarPlace_(IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_location, IntPtr native_places)
            {
                // The incoming references are borrowed from Java's call frame, hence DoNotTransfer
                // on every wrapper.
                var __this = Java.Lang.Object.GetObject<Radar.IRadarSearchPlacesCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var status = Java.Lang.Object.GetObject<Radar.RadarStatus>(native_status, JniHandleOwnership.DoNotTransfer);
                var location = Java.Lang.Object.GetObject<Location>(native_location, JniHandleOwnership.DoNotTransfer);
                var places = (RadarPlace[])JNIEnv.GetArray(native_places, JniHandleOwnership.DoNotTransfer, typeof(RadarPlace));
                __this.OnComplete(status, location, places);
                // Copies the elements of the managed places array back into the Java array so that
                // edits made by the managed callback reach the Java caller.
                if (places != null)
                    JNIEnv.CopyArray<RadarPlace>(places, native_places);
            }

            IntPtr id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarPlace_;

            public unsafe void OnComplete(Radar.RadarStatus status, Location location, RadarPlace[] places)
            {
                // The method ID is resolved on this instance's first call and reused; the lookup
                // uses class_ref, the wrapped object's runtime class.
                if (id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarPlace_ == IntPtr.Zero)
                    id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarPlace_ = JNIEnv.GetMethodID(class_ref, "onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Landroid/location/Location;[Lio/radar/sdk/model/RadarPlace;)V");
                IntPtr native_places = JNIEnv.NewArray<RadarPlace>(places);
                JValue* __args = stackalloc JValue[3];
                // A null status or location becomes a Java null argument.
                __args[0] = new JValue(status == null ? IntPtr.Zero : status.Handle);
                __args[1] = new JValue(location == null ? IntPtr.Zero : location.Handle);
                __args[2] = new JValue(native_places);
                JNIEnv.CallVoidMethod(Handle, id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarPlace_, __args);
                // For a non-null array, say 3 places, the Java side's element changes are copied
                // back before the temporary Java array reference is deleted.
                if (places != null)
                {
                    JNIEnv.CopyArray<RadarPlace>(native_places, places);
                    JNIEnv.DeleteLocalRef(native_places);
                }
            }
        }
    }
}
