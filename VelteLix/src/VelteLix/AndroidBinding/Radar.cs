/*
 * Exposes static methods of the Java class io.radar.sdk.Radar to C# callers through JNI. Each
 * wrapper turns its managed arguments into JNI values in a stack-allocated JniArgumentValue
 * buffer: object peers go as their raw Handle, strings and string arrays as new Java local
 * references, and primitives by value. It then invokes the Java static method through
 * _members.StaticMethods, using a key made of the Java name, a dot and the JNI signature. A
 * finally block releases every local reference the wrapper created and calls GC.KeepAlive on the
 * managed arguments whose handles were passed. The wrappers share no state of their own beyond the
 * _members lookup, and none of them has to be called before another.
 */
using System;
using Android.Content;
using Android.Locations;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Json;
using VelteLix.AndroidBinding;
using System.Collections.Generic;

namespace VelteLix.AndroidBinding
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']"
    public sealed partial class Radar : global::Java.Lang.Object
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='logConversion' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='io.radar.sdk.Radar.RadarLogConversionCallback']]"
        [global::Android.Runtime.Register("logConversion", "(Ljava/lang/String;Lorg/json/JSONObject;Lio/radar/sdk/Radar$RadarLogConversionCallback;)V", "")]
        public static unsafe void LogConversion (string? name, global::Org.Json.JSONObject? metadata, global::VelteLix.AndroidBinding.Radar.IRadarLogConversionCallback? callback)
        {
            // The name string becomes a new Java string local reference before the try block. The
            // finally block can then release it whatever the Java call does, and this method owns
            // that reference until the release.
            IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
            try {
                // The buffer has three slots because the signature has three parameters, and slot
                // order must follow the signature: String, JSONObject, then the callback. A
                // swapped slot would hand Java an object of the wrong type. stackalloc memory is
                // freed when the method returns, so the buffer must not outlive the call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_name);
                // A null metadata becomes IntPtr.Zero, which Java receives as null. A non-null
                // peer is passed as its existing raw Handle, and no new reference is created for
                // it, so nothing here needs deleting for this argument.
                __args [1] = new JniArgumentValue ((metadata == null) ? IntPtr.Zero : ((global::Java.Lang.Object) metadata).Handle);
                // The explicit cast to Java.Lang.Object throws InvalidCastException if the
                // callback implementation does not derive from Java.Lang.Object. That failure
                // happens before Java is called, and the finally block still releases native_name.
                __args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                // The key must match the signature in the Register attribute character for
                // character. If the name or signature differs from the Java method, the lookup
                // fails at runtime rather than at build time.
                _members.StaticMethods.InvokeVoidMethod ("logConversion.(Ljava/lang/String;Lorg/json/JSONObject;Lio/radar/sdk/Radar$RadarLogConversionCallback;)V", __args);
            } finally {
                // This release runs even when the Java method throws. JNI local references count
                // against a limited per-frame table, and repeated calls from a thread that stays
                // in managed code would otherwise keep adding to it.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
                // Only raw handles went into the buffer, and a raw handle does not keep a managed
                // peer reachable. Without these KeepAlive calls the GC could collect metadata or
                // callback during the Java call, and their finalizers could invalidate the handles
                // Java is still using.
                global::System.GC.KeepAlive (metadata);
                global::System.GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='logResigningActive' and count(parameter)=0]"
        [global::Android.Runtime.Register("logResigningActive", "()V", "")]
        public static unsafe void LogResigningActive ()
        {
            // With no parameters, a null argument pointer is passed. Nothing is allocated, so
            // there is nothing to release and no try/finally is needed.
            _members.StaticMethods.InvokeVoidMethod ("logResigningActive.()V", null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='mockTracking' and count(parameter)=6 and parameter[1][@type='android.location.Location'] and parameter[2][@type='android.location.Location'] and parameter[3][@type='io.radar.sdk.Radar.RadarRouteMode'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='io.radar.sdk.Radar.RadarTrackCallback']]"
        [global::Android.Runtime.Register("mockTracking", "(Landroid/location/Location;Landroid/location/Location;Lio/radar/sdk/Radar$RadarRouteMode;IILio/radar/sdk/Radar$RadarTrackCallback;)V", "")]
        public static unsafe void MockTracking (global::Android.Locations.Location? origin, global::Android.Locations.Location? destination, global::VelteLix.AndroidBinding.Radar.RadarRouteMode? mode, int steps, int interval, global::VelteLix.AndroidBinding.Radar.IRadarTrackCallback? callback)
        {
            // No strings or arrays are converted here. Every reference argument is an existing
            // peer handle, so the finally block only has to keep those peers alive and deletes
            // nothing.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue ((origin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) origin).Handle);
                __args [1] = new JniArgumentValue ((destination == null) ? IntPtr.Zero : ((global::Java.Lang.Object) destination).Handle);
                // mode is a bound Java object rather than a C# enum, so it travels as a handle and
                // may be null. A null mode reaches Java as a null RadarRouteMode.
                __args [2] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
                __args [3] = new JniArgumentValue (steps);
                __args [4] = new JniArgumentValue (interval);
                __args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("mockTracking.(Landroid/location/Location;Landroid/location/Location;Lio/radar/sdk/Radar$RadarRouteMode;IILio/radar/sdk/Radar$RadarTrackCallback;)V", __args);
            } finally {
                // Only the four reference arguments need KeepAlive. The two ints were copied into
                // the buffer by value and have no peer to protect.
                global::System.GC.KeepAlive (origin);
                global::System.GC.KeepAlive (destination);
                global::System.GC.KeepAlive (mode);
                global::System.GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='rejectEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("rejectEvent", "(Ljava/lang/String;)V", "")]
        public static unsafe void RejectEvent (string? eventId)
        {
            // This follows the same pattern as LogConversion. The id becomes a Java string local
            // reference owned by this method, and no KeepAlive is needed because the managed
            // string was copied into that Java string and its handle was never passed.
            IntPtr native_eventId = global::Android.Runtime.JNIEnv.NewString (eventId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_eventId);
                _members.StaticMethods.InvokeVoidMethod ("rejectEvent.(Ljava/lang/String;)V", __args);
            } finally {
                // The Java string is released after the call returns or throws. Java had the
                // reference only for the duration of the call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eventId);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='reverseGeocode' and count(parameter)=2 and parameter[1][@type='android.location.Location'] and parameter[2][@type='io.radar.sdk.Radar.RadarGeocodeCallback']]"
        [global::Android.Runtime.Register("reverseGeocode", "(Landroid/location/Location;Lio/radar/sdk/Radar$RadarGeocodeCallback;)V", "")]
        public static unsafe void ReverseGeocode (global::Android.Locations.Location? location, global::VelteLix.AndroidBinding.Radar.IRadarGeocodeCallback? callback)
        {
            // Both arguments are existing peers passed by handle. A null location or callback is
            // sent as Java null rather than rejected here.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("reverseGeocode.(Landroid/location/Location;Lio/radar/sdk/Radar$RadarGeocodeCallback;)V", __args);
            } finally {
                global::System.GC.KeepAlive (location);
                global::System.GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='reverseGeocode' and count(parameter)=1 and parameter[1][@type='io.radar.sdk.Radar.RadarGeocodeCallback']]"
        [global::Android.Runtime.Register("reverseGeocode", "(Lio/radar/sdk/Radar$RadarGeocodeCallback;)V", "")]
        public static unsafe void ReverseGeocode (global::VelteLix.AndroidBinding.Radar.IRadarGeocodeCallback? callback)
        {
            // This overload differs from the two-argument one only by its key, whose one-parameter
            // signature selects the matching Java overload. Slot 0 therefore holds the callback,
            // not a location.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("reverseGeocode.(Lio/radar/sdk/Radar$RadarGeocodeCallback;)V", __args);
            } finally {
                global::System.GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='sdkVersion' and count(parameter)=0]"
        [global::Android.Runtime.Register("sdkVersion", "()Ljava/lang/String;", "")]
        public static unsafe string SdkVersion ()
        {
            // InvokeObjectMethod returns a local reference to the Java string. TransferLocalRef
            // hands that reference to GetString, which converts it and takes care of releasing it,
            // so no try/finally is needed. The null-forgiving operator adds no runtime check.
            return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("sdkVersion.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='searchGeofences' and count(parameter)=6 and parameter[1][@type='android.location.Location'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String[]'] and parameter[4][@type='org.json.JSONObject'] and parameter[5][@type='java.lang.Integer'] and parameter[6][@type='io.radar.sdk.Radar.RadarSearchGeofencesCallback']]"
        [global::Android.Runtime.Register("searchGeofences", "(Landroid/location/Location;I[Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/Integer;Lio/radar/sdk/Radar$RadarSearchGeofencesCallback;)V", "")]
        public static unsafe void SearchGeofences (global::Android.Locations.Location? near, int radius, string[] tags, global::Org.Json.JSONObject? metadata, global::Java.Lang.Integer? limit, global::VelteLix.AndroidBinding.Radar.IRadarSearchGeofencesCallback? callback)
        {
            // tags is converted into a new Java String[] local reference before the try block.
            // This is the only resource this overload creates and must release.
            IntPtr native_tags = JNIEnv.NewArray (tags);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue ((near == null) ? IntPtr.Zero : ((global::Java.Lang.Object) near).Handle);
                // radius is a primitive int, so it always carries a value. A radius of 0 is sent
                // as 0 rather than as "no radius".
                __args [1] = new JniArgumentValue (radius);
                __args [2] = new JniArgumentValue (native_tags);
                __args [3] = new JniArgumentValue ((metadata == null) ? IntPtr.Zero : ((global::Java.Lang.Object) metadata).Handle);
                // limit is a boxed Java.Lang.Integer, so it can be Java null, unlike radius.
                // Passing null sends null, while passing new Java.Lang.Integer(10) sends the
                // handle of a boxed 10.
                __args [4] = new JniArgumentValue ((limit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) limit).Handle);
                __args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("searchGeofences.(Landroid/location/Location;I[Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/Integer;Lio/radar/sdk/Radar$RadarSearchGeofencesCallback;)V", __args);
            } finally {
                // tags is declared non-nullable but is still checked for null. When it is null
                // there is no Java array to copy back or release, so both steps are skipped.
                if (tags != null) {
                    // CopyArray writes the Java array's elements back into the managed tags array,
                    // so any element Java replaced during the call shows up in tags afterwards. It
                    // must run before DeleteLocalRef, because the handle is invalid once it has
                    // been deleted.
                    JNIEnv.CopyArray (native_tags, tags);
                    JNIEnv.DeleteLocalRef (native_tags);
                }
                // tags is kept alive alongside the peers because the copy-back above writes into
                // it. The object arguments need KeepAlive for the same raw-handle reason as in the
                // other wrappers.
                global::System.GC.KeepAlive (near);
                global::System.GC.KeepAlive (tags);
                global::System.GC.KeepAlive (metadata);
                global::System.GC.KeepAlive (limit);
                global::System.GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='searchGeofences' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='java.lang.Integer'] and parameter[5][@type='io.radar.sdk.Radar.RadarSearchGeofencesCallback']]"
        [global::Android.Runtime.Register("searchGeofences", "(I[Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/Integer;Lio/radar/sdk/Radar$RadarSearchGeofencesCallback;)V", "")]
        public static unsafe void SearchGeofences (int radius, string[] tags, global::Org.Json.JSONObject? metadata, global::Java.Lang.Integer? limit, global::VelteLix.AndroidBinding.Radar.IRadarSearchGeofencesCallback? callback)
        {
            // This overload has no location, so every slot shifts down by one compared with the
            // six-argument version: radius is at 0, tags at 1, and the callback at 4.
            IntPtr native_tags = JNIEnv.NewArray (tags);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (radius);
                __args [1] = new JniArgumentValue (native_tags);
                __args [2] = new JniArgumentValue ((metadata == null) ? IntPtr.Zero : ((global::Java.Lang.Object) metadata).Handle);
                __args [3] = new JniArgumentValue ((limit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) limit).Handle);
                __args [4] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("searchGeofences.(I[Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/Integer;Lio/radar/sdk/Radar$RadarSearchGeofencesCallback;)V", __args);
            } finally {
                if (tags != null) {
                    JNIEnv.CopyArray (native_tags, tags);
                    JNIEnv.DeleteLocalRef (native_tags);
                }
                // near is absent here, so only the four remaining reference arguments are kept
                // alive.
                global::System.GC.KeepAlive (tags);
                global::System.GC.KeepAlive (metadata);
                global::System.GC.KeepAlive (limit);
                global::System.GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='searchPlaces' and count(parameter)=7 and parameter[1][@type='android.location.Location'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String[]'] and parameter[4][@type='java.lang.String[]'] and parameter[5][@type='java.lang.String[]'] and parameter[6][@type='java.lang.Integer'] and parameter[7][@type='io.radar.sdk.Radar.RadarSearchPlacesCallback']]"
        [global::Android.Runtime.Register("searchPlaces", "(Landroid/location/Location;I[Ljava/lang/String;[Ljava/lang/String;[Ljava/lang/String;Ljava/lang/Integer;Lio/radar/sdk/Radar$RadarSearchPlacesCallback;)V", "")]
        public static unsafe void SearchPlaces (global::Android.Locations.Location? near, int radius, string[] chains, string[] categories, string[] groups, global::Java.Lang.Integer? limit, global::VelteLix.AndroidBinding.Radar.IRadarSearchPlacesCallback? callback)
        {
            // Three separate Java String[] local references are created, one for each array. Each
            // is released on its own in the finally block.
            IntPtr native_chains = JNIEnv.NewArray (chains);
            IntPtr native_categories = JNIEnv.NewArray (categories);
            IntPtr native_groups = JNIEnv.NewArray (groups);
            try {
                // Seven slots match the seven parameters. The three arrays sit at slots 2 to 4 in
                // the order chains, categories, groups, which must match the three
                // [Ljava/lang/String; entries in the signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue [7];
                __args [0] = new JniArgumentValue ((near == null) ? IntPtr.Zero : ((global::Java.Lang.Object) near).Handle);
                __args [1] = new JniArgumentValue (radius);
                __args [2] = new JniArgumentValue (native_chains);
                __args [3] = new JniArgumentValue (native_categories);
                __args [4] = new JniArgumentValue (native_groups);
                __args [5] = new JniArgumentValue ((limit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) limit).Handle);
                __args [6] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                // The three arrays share the same Java type, so a swapped chains and groups slot
                // would not fail; Java would simply read the wrong list.
                _members.StaticMethods.InvokeVoidMethod ("searchPlaces.(Landroid/location/Location;I[Ljava/lang/String;[Ljava/lang/String;[Ljava/lang/String;Ljava/lang/Integer;Lio/radar/sdk/Radar$RadarSearchPlacesCallback;)V", __args);
            } finally {
                // Each array is copied back and released independently, so a null array skips only
                // its own steps. For example, with chains null and categories { "cafe" }, only
                // categories is copied back and freed, and groups is handled on its own.
                if (chains != null) {
                    JNIEnv.CopyArray (native_chains, chains);
                    JNIEnv.DeleteLocalRef (native_chains);
                }
                if (categories != null) {
                    JNIEnv.CopyArray (native_categories, categories);
                    JNIEnv.DeleteLocalRef (native_categories);
                }
                if (groups != null) {
                    JNIEnv.CopyArray (native_groups, groups);
                    JNIEnv.DeleteLocalRef (native_groups);
                }
                // All seven arguments except the int radius are kept alive. This covers the arrays
                // that receive copy-back data and the peers whose handles were passed.
                global::System.GC.KeepAlive (near);
                global::System.GC.KeepAlive (chains);
                global::System.GC.KeepAlive (categories);
                global::System.GC.KeepAlive (groups);
                global::System.GC.KeepAlive (limit);
                global::System.GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='searchPlaces' and count(parameter)=8 and parameter[1][@type='android.location.Location'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String[]'] and parameter[4][@type='java.util.Map'] and parameter[5][@type='java.lang.String[]'] and parameter[6][@type='java.lang.String[]'] and parameter[7][@type='java.lang.Integer'] and parameter[8][@type='io.radar.sdk.Radar.RadarSearchPlacesCallback']]"
        [global::Android.Runtime.Register("searchPlaces", "(Landroid/location/Location;I[Ljava/lang/String;Ljava/util/Map;[Ljava/lang/String;[Ljava/lang/String;Ljava/lang/Integer;Lio/radar/sdk/Radar$RadarSearchPlacesCallback;)V", "")]
        public static unsafe void SearchPlaces (global::Android.Locations.Location? near, int radius, string[] chains, global::System.Collections.Generic.IDictionary<string, string>? chainMetadata, string[] categories, string[] groups, global::Java.Lang.Integer? limit, global::VelteLix.AndroidBinding.Radar.IRadarSearchPlacesCallback? callback)
        {
            // This overload adds chainMetadata, converted by JavaDictionary<string,
            // string>.ToLocalJniHandle into a java.util.Map local reference. It sits between the
            // chains and categories conversions, in signature order.
            IntPtr native_chains = JNIEnv.NewArray (chains);
            IntPtr native_chainMetadata = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (chainMetadata);
            IntPtr native_categories = JNIEnv.NewArray (categories);
            IntPtr native_groups = JNIEnv.NewArray (groups);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [8];
                __args [0] = new JniArgumentValue ((near == null) ? IntPtr.Zero : ((global::Java.Lang.Object) near).Handle);
                __args [1] = new JniArgumentValue (radius);
                __args [2] = new JniArgumentValue (native_chains);
                // Slot 3 holds the map handle, matching the Ljava/util/Map; entry that follows the
                // chains array in the signature.
                __args [3] = new JniArgumentValue (native_chainMetadata);
                __args [4] = new JniArgumentValue (native_categories);
                __args [5] = new JniArgumentValue (native_groups);
                __args [6] = new JniArgumentValue ((limit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) limit).Handle);
                __args [7] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("searchPlaces.(Landroid/location/Location;I[Ljava/lang/String;Ljava/util/Map;[Ljava/lang/String;[Ljava/lang/String;Ljava/lang/Integer;Lio/radar/sdk/Radar$RadarSearchPlacesCallback;)V", __args);
            } finally {
                if (chains != null) {
                    JNIEnv.CopyArray (native_chains, chains);
                    JNIEnv.DeleteLocalRef (native_chains);
                }
                // Unlike the arrays, the map has no copy-back step. Only its local reference is
                // released, and this happens regardless of whether chainMetadata was null.
                JNIEnv.DeleteLocalRef (native_chainMetadata);
                if (categories != null) {
                    JNIEnv.CopyArray (native_categories, categories);
                    JNIEnv.DeleteLocalRef (native_categories);
                }
                if (groups != null) {
                    JNIEnv.CopyArray (native_groups, groups);
                    JNIEnv.DeleteLocalRef (native_groups);
                }
                // chainMetadata is kept alive along with the other arguments until the finally
                // block has finished with every handle.
                global::System.GC.KeepAlive (near);
                global::System.GC.KeepAlive (chains);
                global::System.GC.KeepAlive (chainMetadata);
                global::System.GC.KeepAlive (categories);
                global::System.GC.KeepAlive (groups);
                global::System.GC.KeepAlive (limit);
                global::System.GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='searchPlaces' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='java.lang.String[]'] and parameter[4][@type='java.lang.String[]'] and parameter[5][@type='java.lang.Integer'] and parameter[6][@type='io.radar.sdk.Radar.RadarSearchPlacesCallback']]"
        [global::Android.Runtime.Register("searchPlaces", "(I[Ljava/lang/String;[Ljava/lang/String;[Ljava/lang/String;Ljava/lang/Integer;Lio/radar/sdk/Radar$RadarSearchPlacesCallback;)V", "")]
        public static unsafe void SearchPlaces (int radius, string[] chains, string[] categories, string[] groups, global::Java.Lang.Integer? limit, global::VelteLix.AndroidBinding.Radar.IRadarSearchPlacesCallback? callback)
        {
            // This is the location-free form of the three-array search. Its arrays are converted
            // in the same order as in the seven-argument version but end up one slot lower.
            IntPtr native_chains = JNIEnv.NewArray (chains);
            IntPtr native_categories = JNIEnv.NewArray (categories);
            IntPtr native_groups = JNIEnv.NewArray (groups);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue (radius);
                __args [1] = new JniArgumentValue (native_chains);
                __args [2] = new JniArgumentValue (native_categories);
                __args [3] = new JniArgumentValue (native_groups);
                __args [4] = new JniArgumentValue ((limit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) limit).Handle);
                __args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("searchPlaces.(I[Ljava/lang/String;[Ljava/lang/String;[Ljava/lang/String;Ljava/lang/Integer;Lio/radar/sdk/Radar$RadarSearchPlacesCallback;)V", __args);
            } finally {
                if (chains != null) {
                    JNIEnv.CopyArray (native_chains, chains);
                    JNIEnv.DeleteLocalRef (native_chains);
                }
                if (categories != null) {
                    JNIEnv.CopyArray (native_categories, categories);
                    JNIEnv.DeleteLocalRef (native_categories);
                }
                if (groups != null) {
                    JNIEnv.CopyArray (native_groups, groups);
                    JNIEnv.DeleteLocalRef (native_groups);
                }
                // There is no near to keep alive in this overload. The three arrays, limit and the
                // callback remain.
                global::System.GC.KeepAlive (chains);
                global::System.GC.KeepAlive (categories);
                global::System.GC.KeepAlive (groups);
                global::System.GC.KeepAlive (limit);
                global::System.GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='searchPlaces' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='java.util.Map'] and parameter[4][@type='java.lang.String[]'] and parameter[5][@type='java.lang.String[]'] and parameter[6][@type='java.lang.Integer'] and parameter[7][@type='io.radar.sdk.Radar.RadarSearchPlacesCallback']]"
        [global::Android.Runtime.Register("searchPlaces", "(I[Ljava/lang/String;Ljava/util/Map;[Ljava/lang/String;[Ljava/lang/String;Ljava/lang/Integer;Lio/radar/sdk/Radar$RadarSearchPlacesCallback;)V", "")]
        public static unsafe void SearchPlaces (int radius, string[] chains, global::System.Collections.Generic.IDictionary<string, string>? chainMetadata, string[] categories, string[] groups, global::Java.Lang.Integer? limit, global::VelteLix.AndroidBinding.Radar.IRadarSearchPlacesCallback? callback)
        {
            // This is the location-free form with chainMetadata. The conversions happen in
            // signature order: chains, map, categories, groups.
            IntPtr native_chains = JNIEnv.NewArray (chains);
            IntPtr native_chainMetadata = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (chainMetadata);
            IntPtr native_categories = JNIEnv.NewArray (categories);
            IntPtr native_groups = JNIEnv.NewArray (groups);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [7];
                __args [0] = new JniArgumentValue (radius);
                __args [1] = new JniArgumentValue (native_chains);
                // The map handle is at slot 2 here, one lower than in the overload that takes a
                // location.
                __args [2] = new JniArgumentValue (native_chainMetadata);
                __args [3] = new JniArgumentValue (native_categories);
                __args [4] = new JniArgumentValue (native_groups);
                __args [5] = new JniArgumentValue ((limit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) limit).Handle);
                __args [6] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("searchPlaces.(I[Ljava/lang/String;Ljava/util/Map;[Ljava/lang/String;[Ljava/lang/String;Ljava/lang/Integer;Lio/radar/sdk/Radar$RadarSearchPlacesCallback;)V", __args);
            } finally {
                if (chains != null) {
                    JNIEnv.CopyArray (native_chains, chains);
                    JNIEnv.DeleteLocalRef (native_chains);
                }
                // As in the other map overload, only the map's local reference is released, with
                // no copy-back into chainMetadata.
                JNIEnv.DeleteLocalRef (native_chainMetadata);
                if (categories != null) {
                    JNIEnv.CopyArray (native_categories, categories);
                    JNIEnv.DeleteLocalRef (native_categories);
                }
                if (groups != null) {
                    JNIEnv.CopyArray (native_groups, groups);
                    JNIEnv.DeleteLocalRef (native_groups);
                }
                global::System.GC.KeepAlive (chains);
                global::System.GC.KeepAlive (chainMetadata);
                global::System.GC.KeepAlive (categories);
                global::System.GC.KeepAlive (groups);
                global::System.GC.KeepAlive (limit);
                global::System.GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='setAnonymousTrackingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register("setAnonymousTrackingEnabled", "(Z)V", "")]
        public static unsafe void SetAnonymousTrackingEnabled (bool enabled)
        {
            // A bool is passed as a Java boolean, the Z in the signature. Value arguments need no
            // release and no KeepAlive, so this wrapper has no try/finally.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (enabled);
            _members.StaticMethods.InvokeVoidMethod ("setAnonymousTrackingEnabled.(Z)V", __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='setForegroundServiceOptions' and count(parameter)=1 and parameter[1][@type='io.radar.sdk.RadarTrackingOptions.RadarTrackingOptionsForegroundService']]"
        [global::Android.Runtime.Register("setForegroundServiceOptions", "(Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsForegroundService;)V", "")]
        public static unsafe void SetForegroundServiceOptions (global::VelteLix.AndroidBinding.RadarTrackingOptions.RadarTrackingOptionsForegroundService? options)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // options is a concrete bound class, so its Handle is read directly without the
                // cast used for interface parameters. A null options is sent as Java null.
                __args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : options.Handle);
                _members.StaticMethods.InvokeVoidMethod ("setForegroundServiceOptions.(Lio/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsForegroundService;)V", __args);
            } finally {
                // options must stay reachable until the Java call has returned, since only its raw
                // handle was passed.
                global::System.GC.KeepAlive (options);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='setLogLevel' and count(parameter)=1 and parameter[1][@type='io.radar.sdk.Radar.RadarLogLevel']]"
        [global::Android.Runtime.Register("setLogLevel", "(Lio/radar/sdk/Radar$RadarLogLevel;)V", "")]
        public static unsafe void SetLogLevel (global::VelteLix.AndroidBinding.Radar.RadarLogLevel? level)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // level is a bound Java object, so null is sent as Java null rather than as a
                // default level.
                __args [0] = new JniArgumentValue ((level == null) ? IntPtr.Zero : ((global::Java.Lang.Object) level).Handle);
                _members.StaticMethods.InvokeVoidMethod ("setLogLevel.(Lio/radar/sdk/Radar$RadarLogLevel;)V", __args);
            } finally {
                global::System.GC.KeepAlive (level);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='setNotificationOptions' and count(parameter)=1 and parameter[1][@type='io.radar.sdk.RadarNotificationOptions']]"
        [global::Android.Runtime.Register("setNotificationOptions", "(Lio/radar/sdk/RadarNotificationOptions;)V", "")]
        public static unsafe void SetNotificationOptions (global::VelteLix.AndroidBinding.RadarNotificationOptions? options)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The options peer is passed by handle and kept alive through the call in the same
                // way as in SetForegroundServiceOptions.
                __args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : options.Handle);
                _members.StaticMethods.InvokeVoidMethod ("setNotificationOptions.(Lio/radar/sdk/RadarNotificationOptions;)V", __args);
            } finally {
                global::System.GC.KeepAlive (options);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='setReceiver' and count(parameter)=1 and parameter[1][@type='io.radar.sdk.RadarReceiver']]"
        [global::Android.Runtime.Register("setReceiver", "(Lio/radar/sdk/RadarReceiver;)V", "")]
        public static unsafe void SetReceiver (global::VelteLix.AndroidBinding.RadarReceiver? receiver)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // receiver is a class type, so its Handle is read directly. A null receiver
                // reaches Java as null.
                __args [0] = new JniArgumentValue ((receiver == null) ? IntPtr.Zero : receiver.Handle);
                _members.StaticMethods.InvokeVoidMethod ("setReceiver.(Lio/radar/sdk/RadarReceiver;)V", __args);
            } finally {
                global::System.GC.KeepAlive (receiver);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='setVerifiedReceiver' and count(parameter)=1 and parameter[1][@type='io.radar.sdk.RadarVerifiedReceiver']]"
        [global::Android.Runtime.Register("setVerifiedReceiver", "(Lio/radar/sdk/RadarVerifiedReceiver;)V", "")]
        public static unsafe void SetVerifiedReceiver (global::VelteLix.AndroidBinding.RadarVerifiedReceiver? verifiedReceiver)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // This follows the same handle-and-KeepAlive pattern as SetReceiver, using the
                // verified receiver type.
                __args [0] = new JniArgumentValue ((verifiedReceiver == null) ? IntPtr.Zero : verifiedReceiver.Handle);
                _members.StaticMethods.InvokeVoidMethod ("setVerifiedReceiver.(Lio/radar/sdk/RadarVerifiedReceiver;)V", __args);
            } finally {
                global::System.GC.KeepAlive (verifiedReceiver);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='startTracking' and count(parameter)=1 and parameter[1][@type='io.radar.sdk.RadarTrackingOptions']]"
        [global::Android.Runtime.Register("startTracking", "(Lio/radar/sdk/RadarTrackingOptions;)V", "")]
        public static unsafe void StartTracking (global::VelteLix.AndroidBinding.RadarTrackingOptions? options)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The tracking options travel as a raw handle. A null value is passed through to
                // Java unchanged, with no check here.
                __args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : options.Handle);
                _members.StaticMethods.InvokeVoidMethod ("startTracking.(Lio/radar/sdk/RadarTrackingOptions;)V", __args);
            } finally {
                global::System.GC.KeepAlive (options);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='startTrackingVerified' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
        [global::Android.Runtime.Register("startTrackingVerified", "(ZIZ)V", "")]
        public static unsafe void StartTrackingVerified (bool token, int interval, bool beacons)
        {
            // The three value arguments follow the signature ZIZ: token, interval, beacons.
            // Swapping token and beacons would still compile, because both are bool, but it would
            // change which flag Java receives.
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (token);
            __args [1] = new JniArgumentValue (interval);
            __args [2] = new JniArgumentValue (beacons);
            _members.StaticMethods.InvokeVoidMethod ("startTrackingVerified.(ZIZ)V", __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='startTrip' and count(parameter)=2 and parameter[1][@type='io.radar.sdk.RadarTripOptions'] and parameter[2][@type='io.radar.sdk.Radar.RadarTripCallback']]"
        [global::Android.Runtime.Register("startTrip", "(Lio/radar/sdk/RadarTripOptions;Lio/radar/sdk/Radar$RadarTripCallback;)V", "")]
        public static unsafe void StartTrip (global::VelteLix.AndroidBinding.RadarTripOptions? options, global::VelteLix.AndroidBinding.Radar.IRadarTripCallback? callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // The two-argument form sends trip options and a callback. The callback must
                // derive from Java.Lang.Object or the cast throws before the call.
                __args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : options.Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("startTrip.(Lio/radar/sdk/RadarTripOptions;Lio/radar/sdk/Radar$RadarTripCallback;)V", __args);
            } finally {
                global::System.GC.KeepAlive (options);
                global::System.GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='startTrip' and count(parameter)=3 and parameter[1][@type='io.radar.sdk.RadarTripOptions'] and parameter[2][@type='io.radar.sdk.RadarTrackingOptions'] and parameter[3][@type='io.radar.sdk.Radar.RadarTripCallback']]"
        [global::Android.Runtime.Register("startTrip", "(Lio/radar/sdk/RadarTripOptions;Lio/radar/sdk/RadarTrackingOptions;Lio/radar/sdk/Radar$RadarTripCallback;)V", "")]
        public static unsafe void StartTrip (global::VelteLix.AndroidBinding.RadarTripOptions? options, global::VelteLix.AndroidBinding.RadarTrackingOptions? trackingOptions, global::VelteLix.AndroidBinding.Radar.IRadarTripCallback? callback)
        {
            // This overload adds trackingOptions in slot 1, between the trip options and the
            // callback, as its signature requires.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : options.Handle);
                __args [1] = new JniArgumentValue ((trackingOptions == null) ? IntPtr.Zero : trackingOptions.Handle);
                __args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.StaticMethods.InvokeVoidMethod ("startTrip.(Lio/radar/sdk/RadarTripOptions;Lio/radar/sdk/RadarTrackingOptions;Lio/radar/sdk/Radar$RadarTripCallback;)V", __args);
            } finally {
                global::System.GC.KeepAlive (options);
                global::System.GC.KeepAlive (trackingOptions);
                global::System.GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='stopTracking' and count(parameter)=0]"
        [global::Android.Runtime.Register("stopTracking", "()V", "")]
        public static unsafe void StopTracking ()
        {
            // With no parameters, there are no arguments to marshal and nothing to release.
            _members.StaticMethods.InvokeVoidMethod ("stopTracking.()V", null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='stringForMode' and count(parameter)=1 and parameter[1][@type='io.radar.sdk.Radar.RadarRouteMode']]"
        [global::Android.Runtime.Register("stringForMode", "(Lio/radar/sdk/Radar$RadarRouteMode;)Ljava/lang/String;", "")]
        public static unsafe string StringForMode (global::VelteLix.AndroidBinding.Radar.RadarRouteMode? mode)
        {
            // StringForMode, StringForSource and StringForTripStatus share one shape: a single
            // handle argument in, a Java string out, converted to a C# string.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
                // __rm holds the local reference returned by Java. It is handed to GetString on
                // the next line rather than released in the finally block.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("stringForMode.(Lio/radar/sdk/Radar$RadarRouteMode;)Ljava/lang/String;", __args);
                // TransferLocalRef makes GetString responsible for the returned reference. The
                // return happens inside try, so the finally block still runs KeepAlive after the
                // conversion.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // mode stays reachable until after both the Java call and the string conversion
                // have completed.
                global::System.GC.KeepAlive (mode);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='stringForSource' and count(parameter)=1 and parameter[1][@type='io.radar.sdk.Radar.RadarLocationSource']]"
        [global::Android.Runtime.Register("stringForSource", "(Lio/radar/sdk/Radar$RadarLocationSource;)Ljava/lang/String;", "")]
        public static unsafe string StringForSource (global::VelteLix.AndroidBinding.Radar.RadarLocationSource? source)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null source is sent as Java null. What Java returns for it is decided on the
                // Java side.
                __args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("stringForSource.(Lio/radar/sdk/Radar$RadarLocationSource;)Ljava/lang/String;", __args);
                // The null-forgiving operator adds no runtime check, so whatever GetString yields
                // is returned as is.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                global::System.GC.KeepAlive (source);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']/method[@name='stringForTripStatus' and count(parameter)=1 and parameter[1][@type='io.radar.sdk.model.RadarTrip.RadarTripStatus']]"
        [global::Android.Runtime.Register("stringForTripStatus", "(Lio/radar/sdk/model/RadarTrip$RadarTripStatus;)Ljava/lang/String;", "")]
        public static unsafe string StringForTripStatus (global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus? status)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The status type is nested in the RadarTrip binding rather than in Radar,
                // matching the io/radar/sdk/model/RadarTrip$RadarTripStatus entry in the
                // signature.
                __args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("stringForTripStatus.(Lio/radar/sdk/model/RadarTrip$RadarTripStatus;)Ljava/lang/String;", __args);
                // Ownership of the returned reference passes to GetString here, just as in the
                // other two string-returning wrappers.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                global::System.GC.KeepAlive (status);
            }
        }
    }
}
