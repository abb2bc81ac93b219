/*
 * Exposes static methods of the Java io.radar.sdk Radar class to .NET through JNI. Each wrapper
 * packs its arguments into a stack buffer of JniArgumentValue, invokes the static Java method
 * whose name and signature match its Register attribute, and then releases what it created.
 * Strings and arrays become new JNI local references that a finally block deletes. Java-backed
 * arguments are kept alive with GC.KeepAlive until the call returns. Every method returns void,
 * and methods that take a callback get their results through the callback interfaces declared on
 * Radar. Interface-typed arguments are cast to Java.Lang.Object, so an implementation that does
 * not derive from it throws InvalidCastException before the Java call is made.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding
{
    public sealed partial class Radar
    {
        /// <summary>
        /// Binds initialize(Context, String, RadarReceiver, RadarLocationServicesProvider,
        /// boolean). A null context, receiver or provider is sent as IntPtr.Zero, which JNI reads
        /// as a Java null, and fraud becomes the primitive boolean given by the trailing Z of the
        /// signature.
        /// </summary>
        [Register("initialize", "(Landroid/content/Context;Ljava/lang/String;Lio/radar/sdk/RadarReceiver;Lio/radar/sdk/Radar$RadarLocationServicesProvider;Z)V", "")]
        public static unsafe void Initialize(global::Android.Content.Context? context, string? publishableKey, global::VelteLix.AndroidBinding.RadarReceiver? receiver, global::VelteLix.AndroidBinding.Radar.RadarLocationServicesProvider? provider, bool fraud)
        {
            // The key becomes a new JNI local string before the try, so the finally block can
            // delete it even when the Java call throws.
            IntPtr native_publishableKey = JNIEnv.NewString(publishableKey);
            try {
                // Five slots, one for each Java parameter in signature order; the count and order
                // must match the signature, or Java receives the wrong values. Memory from
                // stackalloc is freed when the method returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                // The cast to Java.Lang.Object reaches the wrapper's Handle. The receiver and
                // provider below read Handle directly because their own types expose it.
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args[1] = new JniArgumentValue(native_publishableKey);
                __args[2] = new JniArgumentValue((receiver == null) ? IntPtr.Zero : receiver.Handle);
                __args[3] = new JniArgumentValue((provider == null) ? IntPtr.Zero : provider.Handle);
                __args[4] = new JniArgumentValue(fraud);
                // The id is the Java method name, a dot, and the same JNI signature as in the
                // Register attribute; the static method is looked up by this exact text.
                _members.StaticMethods.InvokeVoidMethod("initialize.(Landroid/content/Context;Ljava/lang/String;Lio/radar/sdk/RadarReceiver;Lio/radar/sdk/Radar$RadarLocationServicesProvider;Z)V", __args);
            } finally {
                // Releases the local string reference. The KeepAlive calls that follow keep the
                // wrappers, whose handles were passed as raw pointers, from being collected before
                // the call returns.
                JNIEnv.DeleteLocalRef(native_publishableKey);
                GC.KeepAlive(context);
                GC.KeepAlive(receiver);
                GC.KeepAlive(provider);
            }
        }

        /// <summary>
        /// Write-only: only a setter is bound, and it forwards the value to the static Java
        /// setUserId(String).
        /// </summary>
        public static unsafe string? UserId {
            [Register("setUserId", "(Ljava/lang/String;)V", "")]
            set {
                // The value is converted to a JNI local string, which the finally block deletes
                // even if setUserId throws.
                IntPtr native_value = JNIEnv.NewString(value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.StaticMethods.InvokeVoidMethod("setUserId.(Ljava/lang/String;)V", __args);
                } finally {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Write-only binding of setMetadata(JSONObject). The JSONObject wrapper already holds a
        /// Java reference, so no local reference is created here and the finally block only needs
        /// KeepAlive.
        /// </summary>
        public static unsafe global::Org.Json.JSONObject? Metadata {
            [Register("setMetadata", "(Lorg/json/JSONObject;)V", "")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.StaticMethods.InvokeVoidMethod("setMetadata.(Lorg/json/JSONObject;)V", __args);
                } finally {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Calls the static cancelTrip with the callback's handle, or with a Java null when
        /// callback is null.
        /// </summary>
        [Register("cancelTrip", "(Lio/radar/sdk/Radar$RadarTripCallback;)V", "")]
        public static unsafe void CancelTrip(global::VelteLix.AndroidBinding.Radar.IRadarTripCallback? callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod("cancelTrip.(Lio/radar/sdk/Radar$RadarTripCallback;)V", __args);
            } finally {
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Has the same shape as CancelTrip but targets completeTrip; the callback type is
        /// IRadarTripCallback, whose OnComplete takes a status, a trip and an array of events.
        /// </summary>
        [Register("completeTrip", "(Lio/radar/sdk/Radar$RadarTripCallback;)V", "")]
        public static unsafe void CompleteTrip(global::VelteLix.AndroidBinding.Radar.IRadarTripCallback? callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod("completeTrip.(Lio/radar/sdk/Radar$RadarTripCallback;)V", __args);
            } finally {
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Binds autocomplete with six arguments. query, layers and country are converted to new
        /// JNI references first, while near, limit and callback pass the handles they already have.
        /// </summary>
        [Register("autocomplete", "(Ljava/lang/String;Landroid/location/Location;[Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/String;Lio/radar/sdk/Radar$RadarGeocodeCallback;)V", "")]
        public static unsafe void Autocomplete(string? query, global::Android.Locations.Location? near, string[]? layers, global::Java.Lang.Integer? limit, string? country, global::VelteLix.AndroidBinding.Radar.IRadarGeocodeCallback? callback)
        {
            IntPtr native_query = JNIEnv.NewString(query);
            // layers becomes a new Java String[], whose local reference has to be released after
            // the call.
            IntPtr native_layers = JNIEnv.NewArray(layers);
            IntPtr native_country = JNIEnv.NewString(country);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[6];
                __args[0] = new JniArgumentValue(native_query);
                __args[1] = new JniArgumentValue((near == null) ? IntPtr.Zero : ((global::Java.Lang.Object) near).Handle);
                __args[2] = new JniArgumentValue(native_layers);
                // limit is a boxed Java Integer rather than a primitive int, so a Java null can be
                // sent in place of a number.
                __args[3] = new JniArgumentValue((limit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) limit).Handle);
                __args[4] = new JniArgumentValue(native_country);
                __args[5] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod("autocomplete.(Ljava/lang/String;Landroid/location/Location;[Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/String;Lio/radar/sdk/Radar$RadarGeocodeCallback;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_query);
                // Skipped when layers is null. Otherwise CopyArray writes the Java array's
                // elements back into layers, so changes made on the Java side reach the caller's
                // array, and then the reference is deleted.
                if (layers != null) {
                    JNIEnv.CopyArray(native_layers, layers);
                    JNIEnv.DeleteLocalRef(native_layers);
                }
                JNIEnv.DeleteLocalRef(native_country);
                GC.KeepAlive(near);
                GC.KeepAlive(limit);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Binds geocode(String, callback); the callback type's OnComplete receives a status and an
        /// array of RadarAddress.
        /// </summary>
        [Register("geocode", "(Ljava/lang/String;Lio/radar/sdk/Radar$RadarGeocodeCallback;)V", "")]
        public static unsafe void Geocode(string? query, global::VelteLix.AndroidBinding.Radar.IRadarGeocodeCallback? callback)
        {
            IntPtr native_query = JNIEnv.NewString(query);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_query);
                __args[1] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod("geocode.(Ljava/lang/String;Lio/radar/sdk/Radar$RadarGeocodeCallback;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_query);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// The callback handle, or a Java null, is the only JNI argument; its OnComplete receives a
        /// single RadarAddress.
        /// </summary>
        [Register("ipGeocode", "(Lio/radar/sdk/Radar$RadarIpGeocodeCallback;)V", "")]
        public static unsafe void IpGeocode(global::VelteLix.AndroidBinding.Radar.IRadarIpGeocodeCallback? callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod("ipGeocode.(Lio/radar/sdk/Radar$RadarIpGeocodeCallback;)V", __args);
            } finally {
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Overload with no origin, mapped to the four-parameter getDistance. modes is a Java
        /// EnumSet, so one call can carry several route modes, while units is a single
        /// RadarRouteUnits read straight from its Handle.
        /// </summary>
        [Register("getDistance", "(Landroid/location/Location;Ljava/util/EnumSet;Lio/radar/sdk/Radar$RadarRouteUnits;Lio/radar/sdk/Radar$RadarRouteCallback;)V", "")]
        public static unsafe void GetDistance(global::Android.Locations.Location? destination, global::Java.Util.EnumSet? modes, global::VelteLix.AndroidBinding.Radar.RadarRouteUnits? units, global::VelteLix.AndroidBinding.Radar.IRadarRouteCallback? callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue((destination == null) ? IntPtr.Zero : ((global::Java.Lang.Object) destination).Handle);
                __args[1] = new JniArgumentValue((modes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) modes).Handle);
                __args[2] = new JniArgumentValue((units == null) ? IntPtr.Zero : units.Handle);
                __args[3] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod("getDistance.(Landroid/location/Location;Ljava/util/EnumSet;Lio/radar/sdk/Radar$RadarRouteUnits;Lio/radar/sdk/Radar$RadarRouteCallback;)V", __args);
            } finally {
                GC.KeepAlive(destination);
                GC.KeepAlive(modes);
                GC.KeepAlive(units);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Overload that takes an explicit origin first and maps to the five-parameter Java
        /// getDistance; the JNI signature in the id is what separates the two overloads at run
        /// time.
        /// </summary>
        [Register("getDistance", "(Landroid/location/Location;Landroid/location/Location;Ljava/util/EnumSet;Lio/radar/sdk/Radar$RadarRouteUnits;Lio/radar/sdk/Radar$RadarRouteCallback;)V", "")]
        public static unsafe void GetDistance(global::Android.Locations.Location? origin, global::Android.Locations.Location? destination, global::Java.Util.EnumSet? modes, global::VelteLix.AndroidBinding.Radar.RadarRouteUnits? units, global::VelteLix.AndroidBinding.Radar.IRadarRouteCallback? callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue((origin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) origin).Handle);
                __args[1] = new JniArgumentValue((destination == null) ? IntPtr.Zero : ((global::Java.Lang.Object) destination).Handle);
                __args[2] = new JniArgumentValue((modes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) modes).Handle);
                __args[3] = new JniArgumentValue((units == null) ? IntPtr.Zero : units.Handle);
                __args[4] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod("getDistance.(Landroid/location/Location;Landroid/location/Location;Ljava/util/EnumSet;Lio/radar/sdk/Radar$RadarRouteUnits;Lio/radar/sdk/Radar$RadarRouteCallback;)V", __args);
            } finally {
                GC.KeepAlive(origin);
                GC.KeepAlive(destination);
                GC.KeepAlive(modes);
                GC.KeepAlive(units);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Converts origins and destinations to new Java Location[] arrays. Unlike GetDistance,
        /// mode is a single RadarRouteMode rather than an EnumSet.
        /// </summary>
        [Register("getMatrix", "([Landroid/location/Location;[Landroid/location/Location;Lio/radar/sdk/Radar$RadarRouteMode;Lio/radar/sdk/Radar$RadarRouteUnits;Lio/radar/sdk/Radar$RadarMatrixCallback;)V", "")]
        public static unsafe void GetMatrix(global::Android.Locations.Location[]? origins, global::Android.Locations.Location[]? destinations, global::VelteLix.AndroidBinding.Radar.RadarRouteMode? mode, global::VelteLix.AndroidBinding.Radar.RadarRouteUnits? units, global::VelteLix.AndroidBinding.Radar.IRadarMatrixCallback? callback)
        {
            IntPtr native_origins = JNIEnv.NewArray(origins);
            IntPtr native_destinations = JNIEnv.NewArray(destinations);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(native_origins);
                __args[1] = new JniArgumentValue(native_destinations);
                __args[2] = new JniArgumentValue((mode == null) ? IntPtr.Zero : mode.Handle);
                __args[3] = new JniArgumentValue((units == null) ? IntPtr.Zero : units.Handle);
                __args[4] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod("getMatrix.([Landroid/location/Location;[Landroid/location/Location;Lio/radar/sdk/Radar$RadarRouteMode;Lio/radar/sdk/Radar$RadarRouteUnits;Lio/radar/sdk/Radar$RadarMatrixCallback;)V", __args);
            } finally {
                // Each array is copied back and released on its own null check, so a call with
                // origins null and destinations set still syncs and deletes the destinations
                // reference.
                if (origins != null) {
                    JNIEnv.CopyArray(native_origins, origins);
                    JNIEnv.DeleteLocalRef(native_origins);
                }
                if (destinations != null) {
                    JNIEnv.CopyArray(native_destinations, destinations);
                    JNIEnv.DeleteLocalRef(native_destinations);
                }
                GC.KeepAlive(mode);
                GC.KeepAlive(units);
                GC.KeepAlive(callback);
            }
        }
    }
}
