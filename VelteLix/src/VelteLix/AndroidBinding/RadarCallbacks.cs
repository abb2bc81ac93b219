/*
 * Declares the .NET side of the Java callback interfaces nested in io.radar.sdk.Radar. Each
 * interface's Register attribute gives its Java name and an invoker type that is used when a Java
 * object implementing it reaches .NET. Each OnComplete's Register attribute carries the JNI
 * signature and names the connector handler that routes a Java onComplete call to the .NET
 * implementation. Each OnComplete takes a non-nullable RadarStatus first, followed by nullable
 * results in signature order, where [L marks an array and Z a boolean. The Radar methods cast
 * callbacks to Java.Lang.Object, so implementations must derive from it as well as implement the
 * interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding
{
    public sealed partial class Radar
    {
        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarBeaconCallback']"
        [Register("io/radar/sdk/Radar$RadarBeaconCallback", "", "VelteLix.AndroidBinding.Radar/IRadarBeaconCallbackInvoker")]
        public partial interface IRadarBeaconCallback : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// Receives the status and an array of RadarBeacon wrappers; the third Register
            /// argument names the static handler on IRadarBeaconCallbackInvoker that the runtime
            /// uses to dispatch the Java call here.
            /// </summary>
            [Register("onComplete", "(Lio/radar/sdk/Radar$RadarStatus;[Lio/radar/sdk/model/RadarBeacon;)V", "GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarBeacon_Handler:VelteLix.AndroidBinding.Radar/IRadarBeaconCallbackInvoker, VelteLix")]
            void OnComplete(global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::VelteLix.AndroidBinding.RadarBeacon[]? beacons);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarContextCallback']"
        [Register("io/radar/sdk/Radar$RadarContextCallback", "", "VelteLix.AndroidBinding.Radar/IRadarContextCallbackInvoker")]
        public partial interface IRadarContextCallback : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// Receives the status, an Android Location and a RadarContext; the two L...; entries
            /// after the status map to these parameters in order.
            /// </summary>
            [Register("onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Landroid/location/Location;Lio/radar/sdk/model/RadarContext;)V", "GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Lio_radar_sdk_model_RadarContext_Handler:VelteLix.AndroidBinding.Radar/IRadarContextCallbackInvoker, VelteLix")]
            void OnComplete(global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::Android.Locations.Location? location, global::VelteLix.AndroidBinding.RadarContext? context);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarGeocodeCallback']"
        [Register("io/radar/sdk/Radar$RadarGeocodeCallback", "", "VelteLix.AndroidBinding.Radar/IRadarGeocodeCallbackInvoker")]
        public partial interface IRadarGeocodeCallback : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// Receives the status and an array of RadarAddress. Radar.Autocomplete and
            /// Radar.Geocode take this callback type, and each address is read through getters such
            /// as AddressLabel and City.
            /// </summary>
            [Register("onComplete", "(Lio/radar/sdk/Radar$RadarStatus;[Lio/radar/sdk/model/RadarAddress;)V", "GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarAddress_Handler:VelteLix.AndroidBinding.Radar/IRadarGeocodeCallbackInvoker, VelteLix")]
            void OnComplete(global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::VelteLix.AndroidBinding.RadarAddress[]? addresses);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarIpGeocodeCallback']"
        [Register("io/radar/sdk/Radar$RadarIpGeocodeCallback", "", "VelteLix.AndroidBinding.Radar/IRadarIpGeocodeCallbackInvoker")]
        public partial interface IRadarIpGeocodeCallback : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// Receives the status, a single RadarAddress rather than an array, and the Java
            /// boolean from the trailing Z as proxy; Radar.IpGeocode takes this type.
            /// </summary>
            [Register("onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Lio/radar/sdk/model/RadarAddress;Z)V", "GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarAddress_ZHandler:VelteLix.AndroidBinding.Radar/IRadarIpGeocodeCallbackInvoker, VelteLix")]
            void OnComplete(global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::VelteLix.AndroidBinding.RadarAddress? address, bool proxy);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarLocationCallback']"
        [Register("io/radar/sdk/Radar$RadarLocationCallback", "", "VelteLix.AndroidBinding.Radar/IRadarLocationCallbackInvoker")]
        public partial interface IRadarLocationCallback : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// Receives the status, a Location and a Java boolean passed as stopped; the handler
            /// name ends in ZHandler because the signature's last parameter is a primitive boolean.
            /// </summary>
            [Register("onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Landroid/location/Location;Z)V", "GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_ZHandler:VelteLix.AndroidBinding.Radar/IRadarLocationCallbackInvoker, VelteLix")]
            void OnComplete(global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::Android.Locations.Location? location, bool stopped);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarLogConversionCallback']"
        [Register("io/radar/sdk/Radar$RadarLogConversionCallback", "", "VelteLix.AndroidBinding.Radar/IRadarLogConversionCallbackInvoker")]
        public partial interface IRadarLogConversionCallback : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// Receives the status and one RadarEvent; the parameter e stands for that Java
            /// RadarEvent argument.
            /// </summary>
            [Register("onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Lio/radar/sdk/model/RadarEvent;)V", "GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarEvent_Handler:VelteLix.AndroidBinding.Radar/IRadarLogConversionCallbackInvoker, VelteLix")]
            void OnComplete(global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::VelteLix.AndroidBinding.RadarEvent? e);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarMatrixCallback']"
        [Register("io/radar/sdk/Radar$RadarMatrixCallback", "", "VelteLix.AndroidBinding.Radar/IRadarMatrixCallbackInvoker")]
        public partial interface IRadarMatrixCallback : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// Receives the status and a RadarRouteMatrix; Radar.GetMatrix passes a handle of this
            /// type as its last argument.
            /// </summary>
            [Register("onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Lio/radar/sdk/model/RadarRouteMatrix;)V", "GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarRouteMatrix_Handler:VelteLix.AndroidBinding.Radar/IRadarMatrixCallbackInvoker, VelteLix")]
            void OnComplete(global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::VelteLix.AndroidBinding.RadarRouteMatrix? matrix);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarRouteCallback']"
        [Register("io/radar/sdk/Radar$RadarRouteCallback", "", "VelteLix.AndroidBinding.Radar/IRadarRouteCallbackInvoker")]
        public partial interface IRadarRouteCallback : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// Receives the status and a RadarRoutes object; both Radar.GetDistance overloads take
            /// this callback type.
            /// </summary>
            [Register("onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Lio/radar/sdk/model/RadarRoutes;)V", "GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarRoutes_Handler:VelteLix.AndroidBinding.Radar/IRadarRouteCallbackInvoker, VelteLix")]
            void OnComplete(global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::VelteLix.AndroidBinding.RadarRoutes? routes);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarSearchGeofencesCallback']"
        [Register("io/radar/sdk/Radar$RadarSearchGeofencesCallback", "", "VelteLix.AndroidBinding.Radar/IRadarSearchGeofencesCallbackInvoker")]
        public partial interface IRadarSearchGeofencesCallback : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// Receives the status, a Location and an array of RadarGeofence; the arrayL in the
            /// handler name mirrors the [L array marker in the signature.
            /// </summary>
            [Register("onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Landroid/location/Location;[Lio/radar/sdk/model/RadarGeofence;)V", "GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarGeofence_Handler:VelteLix.AndroidBinding.Radar/IRadarSearchGeofencesCallbackInvoker, VelteLix")]
            void OnComplete(global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::Android.Locations.Location? location, global::VelteLix.AndroidBinding.RadarGeofence[]? geofences);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarSearchPlacesCallback']"
        [Register("io/radar/sdk/Radar$RadarSearchPlacesCallback", "", "VelteLix.AndroidBinding.Radar/IRadarSearchPlacesCallbackInvoker")]
        public partial interface IRadarSearchPlacesCallback : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// Same shape as the geofence callback, except that the array holds RadarPlace
            /// wrappers.
            /// </summary>
            [Register("onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Landroid/location/Location;[Lio/radar/sdk/model/RadarPlace;)V", "GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarPlace_Handler:VelteLix.AndroidBinding.Radar/IRadarSearchPlacesCallbackInvoker, VelteLix")]
            void OnComplete(global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::Android.Locations.Location? location, global::VelteLix.AndroidBinding.RadarPlace[]? places);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarTrackCallback']"
        [Register("io/radar/sdk/Radar$RadarTrackCallback", "", "VelteLix.AndroidBinding.Radar/IRadarTrackCallbackInvoker")]
        public partial interface IRadarTrackCallback : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// Receives four values in signature order: the status, a Location, an array of
            /// RadarEvent and a RadarUser.
            /// </summary>
            [Register("onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Landroid/location/Location;[Lio/radar/sdk/model/RadarEvent;Lio/radar/sdk/model/RadarUser;)V", "GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_arrayLio_radar_sdk_model_RadarEvent_Lio_radar_sdk_model_RadarUser_Handler:VelteLix.AndroidBinding.Radar/IRadarTrackCallbackInvoker, VelteLix")]
            void OnComplete(global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::Android.Locations.Location? location, global::VelteLix.AndroidBinding.RadarEvent[]? events, global::VelteLix.AndroidBinding.RadarUser? user);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarTrackTokenCallback']"
        [Register("io/radar/sdk/Radar$RadarTrackTokenCallback", "", "VelteLix.AndroidBinding.Radar/IRadarTrackTokenCallbackInvoker")]
        public partial interface IRadarTrackTokenCallback : IJavaObject, IJavaPeerable
        {        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarTripCallback']"
        [Register("io/radar/sdk/Radar$RadarTripCallback", "", "VelteLix.AndroidBinding.Radar/IRadarTripCallbackInvoker")]
        public partial interface IRadarTripCallback : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// Receives the status, a RadarTrip and an array of RadarEvent; Radar.CancelTrip and
            /// Radar.CompleteTrip both take this callback type.
            /// </summary>
            [Register("onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Lio/radar/sdk/model/RadarTrip;[Lio/radar/sdk/model/RadarEvent;)V", "GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarTrip_arrayLio_radar_sdk_model_RadarEvent_Handler:VelteLix.AndroidBinding.Radar/IRadarTripCallbackInvoker, VelteLix")]
            void OnComplete(global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::VelteLix.AndroidBinding.RadarTrip? trip, global::VelteLix.AndroidBinding.RadarEvent[]? events);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='io.radar.sdk']/interface[@name='Radar.RadarValidateAddressCallback']"
        [Register("io/radar/sdk/Radar$RadarValidateAddressCallback", "", "VelteLix.AndroidBinding.Radar/IRadarValidateAddressCallbackInvoker")]
        public partial interface IRadarValidateAddressCallback : IJavaObject, IJavaPeerable
        {        }
    }
}
