/*
 * Exposes static Java methods of the Radar Android SDK to C# through JNI: tracking, trip updates,
 * address validation and turning a verification status into text, plus a nested enum wrapper and
 * invoker classes for the SDK's callback interfaces. Each static wrapper packs its arguments into
 * a stack array of JNI values, passing object handles or a zero handle for null. It then calls the
 * Java method through the shared `_members` table, keyed by name and JNI signature. The invokers
 * wrap a Java object that implements a callback interface. Their `n_` methods are entry points
 * where Java calls into a managed implementation, with arguments mapped to managed wrappers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding
{
    /**
	 * <summary>
	 * Radar SDK support for Android.
	 * </summary>
	 */
    [Register("io/radar/sdk/Radar", DoNotGenerateAcw=true)]
    public sealed partial class Radar : Java.Lang.Object {
        /// <summary>
        /// Peer-member table bound to the Java class `io/radar/sdk/Radar`; every static wrapper
        /// below resolves its Java method through it by a "name.signature" key, so a key whose text
        /// does not match a real Java method fails only when that wrapper is called.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/Radar", typeof (Radar));

        [global::Android.Runtime.Register ("stringForVerificationStatus", "(Lio/radar/sdk/Radar$RadarAddressVerificationStatus;)Ljava/lang/String;", "")]
        public static unsafe global::System.String StringForVerificationStatus (global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus verificationStatus)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null status is sent to Java as a zero handle, so the Java side receives null
                // rather than the call throwing here.
                __args [0] = new JniArgumentValue ((verificationStatus == null) ? IntPtr.Zero : ((global::Java.Lang.Object) verificationStatus).Handle);
                // `InvokeObjectMethod` returns a JNI local reference to the Java string result,
                // which is handed straight to the conversion on the next line.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("stringForVerificationStatus.(Lio/radar/sdk/Radar$RadarAddressVerificationStatus;)Ljava/lang/String;", __args);
                // `TransferLocalRef` lets the string conversion take and release the local
                // reference, so no separate delete is needed here.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the managed enum wrapper reachable until the Java call has returned, so
                // its handle cannot be released by collection while Java still uses it.
                GC.KeepAlive (verificationStatus);
            }
        }

        /// <summary>
        /// Overload that tracks from a caller-supplied `Location`; in the JNI signature the two
        /// `L...;` entries are the location and the callback, and `V` means no return value.
        /// </summary>
        [global::Android.Runtime.Register ("trackOnce", "(Landroid/location/Location;Lio/radar/sdk/Radar$RadarTrackCallback;)V", "")]
        public static unsafe void TrackOnce (global::Android.Locations.Location? location, global::VelteLix.AndroidBinding.Radar.IRadarTrackCallback callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Location is declared nullable; null becomes a zero handle and reaches Java as
                // null.
                __args [0] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                // Void Java call; any result reaches managed code only later, through the callback
                // object passed in slot 1.
                _members.StaticMethods.InvokeVoidMethod ("trackOnce.(Landroid/location/Location;Lio/radar/sdk/Radar$RadarTrackCallback;)V", __args);
            } finally {
                // Both arguments are kept alive in `finally` so they survive even if the Java call
                // throws.
                GC.KeepAlive (location);
                GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Overload with only a callback, matching the Java `trackOnce(RadarTrackCallback)`
        /// signature.
        /// </summary>
        [global::Android.Runtime.Register ("trackOnce", "(Lio/radar/sdk/Radar$RadarTrackCallback;)V", "")]
        public static unsafe void TrackOnce (global::VelteLix.AndroidBinding.Radar.IRadarTrackCallback callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                // The key differs from the two-argument overload only in its signature part, which
                // is how the peer table tells the overloads apart.
                _members.StaticMethods.InvokeVoidMethod ("trackOnce.(Lio/radar/sdk/Radar$RadarTrackCallback;)V", __args);
            } finally {
                GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Overload choosing a desired accuracy and whether to use beacons; `Z` in the signature is
        /// the JNI code for a Java `boolean`.
        /// </summary>
        [global::Android.Runtime.Register ("trackOnce", "(Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;ZLio/radar/sdk/Radar$RadarTrackCallback;)V", "")]
        public static unsafe void TrackOnce (global::VelteLix.AndroidBinding.RadarTrackingOptions.RadarTrackingOptionsDesiredAccuracy desiredAccuracy, bool beacons, global::VelteLix.AndroidBinding.Radar.IRadarTrackCallback callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // The accuracy value is an enum wrapper object, so it travels as an object handle,
                // not as a number.
                __args [0] = new JniArgumentValue ((desiredAccuracy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) desiredAccuracy).Handle);
                // A `bool` is packed directly as a JNI boolean value; no handle or keep-alive is
                // needed for it, which is why only two arguments appear in the `finally` block.
                __args [1] = new JniArgumentValue (beacons);
                __args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("trackOnce.(Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy;ZLio/radar/sdk/Radar$RadarTrackCallback;)V", __args);
            } finally {
                GC.KeepAlive (desiredAccuracy);
                GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Wraps Java `trackVerified(boolean, RadarTrackCallback)`; the flag is passed first,
        /// matching the order in the signature.
        /// </summary>
        [global::Android.Runtime.Register ("trackVerified", "(ZLio/radar/sdk/Radar$RadarTrackCallback;)V", "")]
        public static unsafe void TrackVerified (bool beacons, global::VelteLix.AndroidBinding.Radar.IRadarTrackCallback callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (beacons);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("trackVerified.(ZLio/radar/sdk/Radar$RadarTrackCallback;)V", __args);
            } finally {
                GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Same shape as `TrackVerified`, but the callback type is `RadarTrackTokenCallback`, so
        /// results arrive through a different interface.
        /// </summary>
        [global::Android.Runtime.Register ("trackVerifiedToken", "(ZLio/radar/sdk/Radar$RadarTrackTokenCallback;)V", "")]
        public static unsafe void TrackVerifiedToken (bool beacons, global::VelteLix.AndroidBinding.Radar.IRadarTrackTokenCallback callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (beacons);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                // Key and signature must name `RadarTrackTokenCallback`; using the track-callback
                // signature here would bind a different Java method or fail lookup.
                _members.StaticMethods.InvokeVoidMethod ("trackVerifiedToken.(ZLio/radar/sdk/Radar$RadarTrackTokenCallback;)V", __args);
            } finally {
                GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Three object arguments: trip options, a trip status from the `model.RadarTrip` nested
        /// enum, and the callback; all three map to handles or zero.
        /// </summary>
        [global::Android.Runtime.Register ("updateTrip", "(Lio/radar/sdk/RadarTripOptions;Lio/radar/sdk/model/RadarTrip$RadarTripStatus;Lio/radar/sdk/Radar$RadarTripCallback;)V", "")]
        public static unsafe void UpdateTrip (global::VelteLix.AndroidBinding.RadarTripOptions options, global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus? status, global::VelteLix.AndroidBinding.Radar.IRadarTripCallback callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
                // Status is nullable; passing null sends a Java null for the status argument.
                __args [1] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
                __args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("updateTrip.(Lio/radar/sdk/RadarTripOptions;Lio/radar/sdk/model/RadarTrip$RadarTripStatus;Lio/radar/sdk/Radar$RadarTripCallback;)V", __args);
            } finally {
                // Every reference-type argument is kept alive until the Java call finishes.
                GC.KeepAlive (options);
                GC.KeepAlive (status);
                GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Sends an address model object and a validate-address callback to Java; the outcome is
        /// delivered through the callback.
        /// </summary>
        [global::Android.Runtime.Register ("validateAddress", "(Lio/radar/sdk/model/RadarAddress;Lio/radar/sdk/Radar$RadarValidateAddressCallback;)V", "")]
        public static unsafe void ValidateAddress (global::VelteLix.AndroidBinding.RadarAddress address, global::VelteLix.AndroidBinding.Radar.IRadarValidateAddressCallback callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((address == null) ? IntPtr.Zero : address.Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("validateAddress.(Lio/radar/sdk/model/RadarAddress;Lio/radar/sdk/Radar$RadarValidateAddressCallback;)V", __args);
            } finally {
                GC.KeepAlive (address);
                GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Managed wrapper for the Java enum `Radar.RadarAddressVerificationStatus`; instances
        /// stand for Java enum constants and are obtained through the static properties, `ValueOf`
        /// or `Values`, not by public construction.
        /// </summary>
        [global::Android.Runtime.Register ("io/radar/sdk/Radar$RadarAddressVerificationStatus", DoNotGenerateAcw=true)]
        public sealed class RadarAddressVerificationStatus : global::Java.Lang.Enum {

            /// <summary>
            /// Separate peer-member table for the enum class, so its static fields and methods
            /// resolve against the enum and not against `Radar`.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/Radar$RadarAddressVerificationStatus", typeof (RadarAddressVerificationStatus));

            /// <summary>
            /// Handle of the Java class behind the enum, read from the peer table on each access.
            /// </summary>
            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                // Unlike the invokers below, which use the runtime class of one instance, the enum
                // reports its declared Java class as its threshold class.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used by the binding runtime to wrap an existing Java enum reference; `transfer`
            /// states whether this wrapper takes over releasing that reference.
            /// </summary>
            internal RadarAddressVerificationStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Maps a constant name to the enum value through Java `valueOf`; standard Java enums
            /// reject a name that matches no constant, which surfaces here as a Java exception.
            /// </summary>
            [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarAddressVerificationStatus;", "")]
            public static unsafe global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus ValueOf (string value)
            {
                // Creates a Java string local reference from the managed string; it must be freed
                // manually because JNI does not own it once the call returns.
                var native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarAddressVerificationStatus;", __args);
                    // `TransferLocalRef` hands the returned enum reference to the wrapper lookup,
                    // which then owns its release.
                    return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Deletes the argument string in `finally`, so the local reference is released
                    // even when `valueOf` throws.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            [global::Android.Runtime.Register ("values", "()[Lio/radar/sdk/Radar$RadarAddressVerificationStatus;", "")]
            public static unsafe global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus[] Values ()
            {
                // Calls Java `values()` with no arguments, hence `null` for the argument array,
                // then converts the returned Java array into a managed array of enum wrappers; the
                // array's local reference is transferred and released by the conversion.
                return (global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/radar/sdk/Radar$RadarAddressVerificationStatus;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus));
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar.RadarAddressVerificationStatus']/field[@name='AMBIGUOUS']"
            [Register ("AMBIGUOUS")]
            public static global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus Ambiguous {
                get {
                    // Each access reads the Java static field again through the peer table; the
                    // key pairs the field name with its JNI type descriptor.
                    var __v = _members.StaticFields.GetObjectValue ("AMBIGUOUS.Lio/radar/sdk/Radar$RadarAddressVerificationStatus;");
                    // The static field value arrives as a local reference that the wrapper lookup
                    // takes over and releases.
                    return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar.RadarAddressVerificationStatus']/field[@name='NONE']"
            [Register ("NONE")]
            public static global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus None {
                get {
                    // Same pattern as `Ambiguous`: read the `NONE` static field and wrap it.
                    var __v = _members.StaticFields.GetObjectValue ("NONE.Lio/radar/sdk/Radar$RadarAddressVerificationStatus;");
                    return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar.RadarAddressVerificationStatus']/field[@name='PARTIALLY_VERIFIED']"
            [Register ("PARTIALLY_VERIFIED")]
            public static global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus PartiallyVerified {
                get {
                    // Reads the `PARTIALLY_VERIFIED` constant; the key's type part must match the
                    // enum's descriptor or the field lookup fails.
                    var __v = _members.StaticFields.GetObjectValue ("PARTIALLY_VERIFIED.Lio/radar/sdk/Radar$RadarAddressVerificationStatus;");
                    return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar.RadarAddressVerificationStatus']/field[@name='UNVERIFIED']"
            [Register ("UNVERIFIED")]
            public static global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus Unverified {
                get {
                    // Reads the `UNVERIFIED` constant in the same way.
                    var __v = _members.StaticFields.GetObjectValue ("UNVERIFIED.Lio/radar/sdk/Radar$RadarAddressVerificationStatus;");
                    return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar.RadarAddressVerificationStatus']/field[@name='VERIFIED']"
            [Register ("VERIFIED")]
            public static global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus Verified {
                get {
                    // Reads the `VERIFIED` constant in the same way.
                    var __v = _members.StaticFields.GetObjectValue ("VERIFIED.Lio/radar/sdk/Radar$RadarAddressVerificationStatus;");
                    return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarAddressVerificationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarBeaconCallback']"
        [global::Android.Runtime.Register ("io/radar/sdk/Radar$RadarBeaconCallback", DoNotGenerateAcw=true)]
        internal class IRadarBeaconCallbackInvoker : global::Java.Lang.Object, IRadarBeaconCallback {
            /// <summary>
            /// Peer-member table for the `RadarBeaconCallback` interface; its class handle is what
            /// `Validate` checks incoming objects against.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/Radar$RadarBeaconCallback", typeof (IRadarBeaconCallbackInvoker));

            /// <summary>
            /// Handle of the Java interface class, used only for the instance-of check in
            /// `Validate`.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                // Returns the runtime class of the wrapped object, cached in `class_ref`, not the
                // interface class held in `_members`.
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the concrete Java class of the wrapped object; set in the
            /// constructor, used for method-ID lookup, released in `Dispose`.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the managed view of a Java callback handle; `new` hides the base `GetObject`
            /// so the result is typed as the callback interface.
            /// </summary>
            public static new IRadarBeaconCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IRadarBeaconCallback> (handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor, so an object that does not implement the interface
            /// is rejected before any wrapper state exists.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                // The error message names both the object's actual Java class and the expected
                // interface to make a wrong cast easy to diagnose.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "io.radar.sdk.Radar.RadarBeaconCallback"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // Deletes the global class reference only if one was created; resetting it to zero
                // afterwards makes a second `Dispose` call skip the delete.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                // Base disposal runs last, after the class reference this type owns has been
                // released.
                base.Dispose (disposing);
            }

            /// <summary>
            /// `Validate` is evaluated inside the base-constructor call, so the instance-of check
            /// happens on the raw handle before the peer is created.
            /// </summary>
            public IRadarBeaconCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // `GetObjectClass` yields a local reference that would become invalid once the
                // current JNI frame ends.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                // Promotes the class to a global reference so it stays valid for the whole life of
                // this invoker.
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                // The local reference is no longer needed once the global one exists, so it is
                // freed at once.
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Static cache for the delegate that Java calls into for `onComplete`; null until the
            /// handler getter first runs.
            /// </summary>
            static Delegate? cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarBeacon_;
#pragma warning disable 0169
            /// <summary>
            /// Creates the native-callable delegate on first use and returns the same delegate on
            /// later calls; `JNINativeWrapper.CreateDelegate` wraps the static method so managed
            /// exceptions are handled before control returns to Java.
            /// </summary>
            static Delegate GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarBeacon_Handler ()
            {
                if (cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarBeacon_ == null)
                    cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarBeacon_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarBeacon_);
                return cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarBeacon_;
            }

            /// <summary>
            /// Entry point when Java calls `onComplete(RadarStatus, RadarBeacon[])` on a Java
            /// object backed by a managed implementation; raw handles are turned into managed
            /// objects and forwarded.
            /// </summary>
            static void n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarBeacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_beacons)
            {
                // `DoNotTransfer` is used for every argument because these references belong to
                // the Java caller's frame and must not be released by the wrappers.
                global::VelteLix.AndroidBinding.Radar.IRadarBeaconCallback? __this = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.IRadarBeaconCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::VelteLix.AndroidBinding.Radar.RadarStatus? status = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarStatus> (native_status, JniHandleOwnership.DoNotTransfer);
                // Copies the Java beacon array into a new managed array of wrappers; a null Java
                // array gives a null managed array.
                global::VelteLix.AndroidBinding.RadarBeacon[]? beacons = (global::VelteLix.AndroidBinding.RadarBeacon[]?) JNIEnv.GetArray (native_beacons, JniHandleOwnership.DoNotTransfer, typeof (global::VelteLix.AndroidBinding.RadarBeacon));
                // Forwards the converted values as they are; the `!` operators only silence
                // nullability warnings and do not stop null values from reaching the
                // implementation.
                __this.OnComplete (status!, beacons!);
                // After the managed handler returns, element changes it made to the managed array
                // are written back into the Java array, so Java observes them; skipped when Java
                // passed null.
                if (beacons != null)
                    JNIEnv.CopyArray (beacons, native_beacons);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance cache for the JNI method ID of `onComplete`; zero until the first call
            /// looks it up.
            /// </summary>
            IntPtr id_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarBeacon_;
            /// <summary>
            /// Managed-to-Java direction: calls `onComplete` on the wrapped Java object,
            /// marshalling the beacon array into a temporary Java array.
            /// </summary>
            public unsafe void OnComplete (global::VelteLix.AndroidBinding.Radar.RadarStatus? status, global::VelteLix.AndroidBinding.RadarBeacon[]? beacons)
            {
                // The method ID is looked up against the object's own class through `class_ref`,
                // so `class_ref` must still be valid, which holds until `Dispose`.
                if (id_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarBeacon_ == IntPtr.Zero)
                    id_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarBeacon_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lio/radar/sdk/Radar$RadarStatus;[Lio/radar/sdk/model/RadarBeacon;)V");
                // Builds a new Java array from the managed beacons; it is the Java copy that the
                // callee sees and may change.
                IntPtr native_beacons = JNIEnv.NewArray (beacons);
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (status);
                __args [1] = new JValue (native_beacons);
                // Calls through the cached method ID with the object's current handle; `JValue`
                // arguments are used because this goes through `JNIEnv` directly rather than the
                // peer table.
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarBeacon_, __args);
                if (beacons != null) {
                    // Copies elements back from the Java array into the caller's managed array, so
                    // changes made by the Java callee show up to the caller, then frees the
                    // temporary Java array.
                    JNIEnv.CopyArray (native_beacons, beacons);
                    JNIEnv.DeleteLocalRef (native_beacons);
                }
            }

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarContextCallback']"
        [global::Android.Runtime.Register ("io/radar/sdk/Radar$RadarContextCallback", DoNotGenerateAcw=true)]
        internal class IRadarContextCallbackInvoker : global::Java.Lang.Object, IRadarContextCallback {
            /// <summary>
            /// Peer-member table for the `RadarContextCallback` interface; its pattern matches the
            /// beacon invoker, with a three-argument `onComplete`.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/Radar$RadarContextCallback", typeof (IRadarContextCallbackInvoker));

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                // Reports the object's concrete Java class from `class_ref`, as in the beacon
                // invoker.
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's runtime class; created in the constructor
            /// and deleted in `Dispose`.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Typed lookup that returns the managed callback interface for a Java handle.
            /// </summary>
            public static new IRadarContextCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IRadarContextCallback> (handle, transfer);
            }

            /// <summary>
            /// Rejects handles whose Java object is not a `RadarContextCallback`, before the base
            /// constructor runs.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "io.radar.sdk.Radar.RadarContextCallback"));
                return handle;
            }

            /// <summary>
            /// Releases the cached global class reference once and clears it, then lets the base
            /// class release the object handle.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Validates the handle first, then caches a global reference to its class for method
            /// lookups.
            /// </summary>
            public IRadarContextCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Static cache for the Java-to-managed delegate of the three-argument `onComplete`;
            /// the delegate type takes five pointers: JNI environment, `this`, and the three
            /// arguments.
            /// </summary>
            static Delegate? cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Lio_radar_sdk_model_RadarContext_;
#pragma warning disable 0169
            /// <summary>
            /// Builds the delegate on first request and returns the cached one afterwards.
            /// </summary>
            static Delegate GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Lio_radar_sdk_model_RadarContext_Handler ()
            {
                if (cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Lio_radar_sdk_model_RadarContext_ == null)
                    cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Lio_radar_sdk_model_RadarContext_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Lio_radar_sdk_model_RadarContext_);
                return cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Lio_radar_sdk_model_RadarContext_;
            }

            /// <summary>
            /// Java-to-managed entry point for `onComplete(RadarStatus, Location, RadarContext)`;
            /// there are no arrays, so nothing is copied back after the call.
            /// </summary>
            static void n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Lio_radar_sdk_model_RadarContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_location, IntPtr native_context)
            {
                global::VelteLix.AndroidBinding.Radar.IRadarContextCallback? __this = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.IRadarContextCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::VelteLix.AndroidBinding.Radar.RadarStatus? status = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarStatus> (native_status, JniHandleOwnership.DoNotTransfer);
                // The location is wrapped without taking ownership, since the reference belongs to
                // the Java caller.
                global::Android.Locations.Location? location = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_location, JniHandleOwnership.DoNotTransfer);
                // The context is wrapped the same way and passed without a null-forgiving operator
                // because the managed signature already accepts null.
                global::VelteLix.AndroidBinding.RadarContext? context = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarContext> (native_context, JniHandleOwnership.DoNotTransfer);
                __this.OnComplete (status!, location!, context);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance cache for the method ID of the three-argument `onComplete`.
            /// </summary>
            IntPtr id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Lio_radar_sdk_model_RadarContext_;
            /// <summary>
            /// Calls the Java implementation of `onComplete` with status, location and context as
            /// object arguments.
            /// </summary>
            public unsafe void OnComplete (global::VelteLix.AndroidBinding.Radar.RadarStatus? status, global::Android.Locations.Location? location, global::VelteLix.AndroidBinding.RadarContext? context)
            {
                // Looks up the method ID once per invoker instance on the first call, against the
                // object's own class.
                if (id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Lio_radar_sdk_model_RadarContext_ == IntPtr.Zero)
                    id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Lio_radar_sdk_model_RadarContext_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Landroid/location/Location;Lio/radar/sdk/model/RadarContext;)V");
                // Three `JValue` slots, one per object argument, in the order given by the JNI
                // signature.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (status);
                __args [1] = new JValue (location);
                __args [2] = new JValue (context);
                // Void call; any result is whatever the Java callback does with the values,
                // nothing is returned here.
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Lio_radar_sdk_model_RadarContext_, __args);
            }

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarGeocodeCallback']"
        [global::Android.Runtime.Register ("io/radar/sdk/Radar$RadarGeocodeCallback", DoNotGenerateAcw=true)]
        internal partial class IRadarGeocodeCallbackInvoker : global::Java.Lang.Object, IRadarGeocodeCallback {

            /// <summary>
            /// Handle of the `RadarGeocodeCallback` interface class, used by `Validate` for the
            /// instance-of check.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                // Reports the wrapped object's concrete class, cached in `class_ref`.
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's class; valid from construction until
            /// `Dispose`.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Per-instance cache slot for the method ID of `onComplete(RadarStatus,
            /// RadarAddress[])`; zero until looked up.
            /// </summary>
            IntPtr id_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarAddress_;

            /// <summary>
            /// Returns the managed geocode-callback view of a Java handle, hiding the base
            /// `GetObject`.
            /// </summary>
            public static new IRadarGeocodeCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IRadarGeocodeCallback> (handle, transfer);
            }

            /// <summary>
            /// Throws `InvalidCastException` for a handle whose object does not implement
            /// `RadarGeocodeCallback`.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "io.radar.sdk.Radar.RadarGeocodeCallback"));
                return handle;
            }

            /// <summary>
            /// Frees the global class reference at most once, then defers to the base disposal.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Checks the handle, then turns the object's class into a global reference and drops
            /// the local one.
            /// </summary>
            public IRadarGeocodeCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Static cache for the Java-to-managed geocode `onComplete` delegate.
            /// </summary>
            static Delegate? cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarAddress_;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates the delegate with exception wrapping and keeps it for reuse.
            /// </summary>
            static Delegate GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarAddress_Handler ()
            {
                if (cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarAddress_ == null)
                    cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarAddress_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarAddress_);
                return cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarAddress_;
            }

            /// <summary>
            /// Java-to-managed entry point for geocode results: status plus an array of addresses.
            /// </summary>
            static void n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_addresses)
            {
                global::VelteLix.AndroidBinding.Radar.IRadarGeocodeCallback? __this = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.IRadarGeocodeCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::VelteLix.AndroidBinding.Radar.RadarStatus? status = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarStatus> (native_status, JniHandleOwnership.DoNotTransfer);
                // Converts the Java address array into a managed array of address wrappers without
                // taking ownership of the Java array.
                global::VelteLix.AndroidBinding.RadarAddress[]? addresses = (global::VelteLix.AndroidBinding.RadarAddress[]?) JNIEnv.GetArray (native_addresses, JniHandleOwnership.DoNotTransfer, typeof (global::VelteLix.AndroidBinding.RadarAddress));
                // Hands the status and addresses to the managed implementation; nulls from Java
                // pass through unchanged.
                __this.OnComplete (status!, addresses!);
                // Writes any element changes made by the managed handler back into the Java array,
                // skipped when Java passed a null array.
                if (addresses != null)
                    JNIEnv.CopyArray (addresses, native_addresses);
            }
#pragma warning restore 0169
        }
    }
}
