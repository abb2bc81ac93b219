using System;
using System.CodeDom.Compiler;
using Android.Runtime;

namespace Java.Interop {
	[GeneratedCode ("InternalJavaRuntimeGenerator", "0.9.5.0")]
	internal class __TypeRegistrations {
		private static string[] package_io_radar_sdk_mappings;
		private static string[] package_io_radar_sdk_model_mappings;
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{ "io/radar/sdk", "io/radar/sdk/model" },
					new Converter<string, Type>[]{ lookup_io_radar_sdk_package, lookup_io_radar_sdk_model_package });
		}
		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057", Justification = "Deprecated by TypeManager.Refactoring cleanup, see https://github.com/dotnet/android/issues/8724")]
		static Type Lookup (string[] mappings, string javaType)
		{
			var typeName = TypeManager.LookupTypeMapping (mappings, javaType);
			return typeName != null ? Type.GetType (typeName) : null;
		}
		
		static Type lookup_io_radar_sdk_package (string klass)
		{
			if (package_io_radar_sdk_mappings == null) {
				package_io_radar_sdk_mappings = new string[] {
					"io/radar/sdk/BuildConfig:VelteLix.AndroidBinding.BuildConfig",
					"io/radar/sdk/Radar:VelteLix.AndroidBinding.Radar",
					"io/radar/sdk/Radar$RadarAddressVerificationStatus:VelteLix.AndroidBinding.Radar/RadarAddressVerificationStatus",
					"io/radar/sdk/Radar$RadarBeaconCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarBeaconCallback/DefaultImpls",
					"io/radar/sdk/Radar$RadarContextCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarContextCallback/DefaultImpls",
					"io/radar/sdk/Radar$RadarGeocodeCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarGeocodeCallback/DefaultImpls",
					"io/radar/sdk/Radar$RadarIpGeocodeCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarIpGeocodeCallback/DefaultImpls",
					"io/radar/sdk/Radar$RadarLocationCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarLocationCallback/DefaultImpls",
					"io/radar/sdk/Radar$RadarLocationServicesProvider:VelteLix.AndroidBinding.Radar/RadarLocationServicesProvider",
					"io/radar/sdk/Radar$RadarLocationSource:VelteLix.AndroidBinding.Radar/RadarLocationSource",
					"io/radar/sdk/Radar$RadarLogConversionCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarLogConversionCallback/DefaultImpls",
					"io/radar/sdk/Radar$RadarLogLevel:VelteLix.AndroidBinding.Radar/RadarLogLevel",
					"io/radar/sdk/Radar$RadarLogLevel$Companion:VelteLix.AndroidBinding.Radar/RadarLogLevel/Companion",
					"io/radar/sdk/Radar$RadarLogType:VelteLix.AndroidBinding.Radar/RadarLogType",
					"io/radar/sdk/Radar$RadarLogType$Companion:VelteLix.AndroidBinding.Radar/RadarLogType/Companion",
					"io/radar/sdk/Radar$RadarMatrixCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarMatrixCallback/DefaultImpls",
					"io/radar/sdk/Radar$RadarRouteCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarRouteCallback/DefaultImpls",
					"io/radar/sdk/Radar$RadarRouteMode:VelteLix.AndroidBinding.Radar/RadarRouteMode",
					"io/radar/sdk/Radar$RadarRouteUnits:VelteLix.AndroidBinding.Radar/RadarRouteUnits",
					"io/radar/sdk/Radar$RadarSearchGeofencesCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarSearchGeofencesCallback/DefaultImpls",
					"io/radar/sdk/Radar$RadarSearchPlacesCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarSearchPlacesCallback/DefaultImpls",
					"io/radar/sdk/Radar$RadarStatus:VelteLix.AndroidBinding.Radar/RadarStatus",
					"io/radar/sdk/Radar$RadarTrackCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarTrackCallback/DefaultImpls",
					"io/radar/sdk/Radar$RadarTrackTokenCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarTrackTokenCallback/DefaultImpls",
					"io/radar/sdk/Radar$RadarTripCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarTripCallback/DefaultImpls",
					"io/radar/sdk/Radar$RadarValidateAddressCallback$DefaultImpls:VelteLix.AndroidBinding.Radar/IRadarValidateAddressCallback/DefaultImpls",
					"io/radar/sdk/Radar$WhenMappings:VelteLix.AndroidBinding.Radar/WhenMappings",
					"io/radar/sdk/RadarForegroundService:VelteLix.AndroidBinding.RadarForegroundService",
					"io/radar/sdk/RadarJobScheduler:VelteLix.AndroidBinding.RadarJobScheduler",
					"io/radar/sdk/RadarLocationReceiver:VelteLix.AndroidBinding.RadarLocationReceiver",
					"io/radar/sdk/RadarNotificationHelper:VelteLix.AndroidBinding.RadarNotificationHelper",
					"io/radar/sdk/RadarNotificationOptions:VelteLix.AndroidBinding.RadarNotificationOptions",
					"io/radar/sdk/RadarNotificationOptions$Companion:VelteLix.AndroidBinding.RadarNotificationOptions/Companion",
					"io/radar/sdk/RadarReceiver:VelteLix.AndroidBinding.RadarReceiver",
					"io/radar/sdk/RadarTrackingOptions:VelteLix.AndroidBinding.RadarTrackingOptions",
					"io/radar/sdk/RadarTrackingOptions$Companion:VelteLix.AndroidBinding.RadarTrackingOptions/Companion",
					"io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy:VelteLix.AndroidBinding.RadarTrackingOptions/RadarTrackingOptionsDesiredAccuracy",
					"io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsDesiredAccuracy$WhenMappings:VelteLix.AndroidBinding.RadarTrackingOptions/RadarTrackingOptionsDesiredAccuracy/WhenMappings",
					"io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsForegroundService:VelteLix.AndroidBinding.RadarTrackingOptions/RadarTrackingOptionsForegroundService",
					"io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsForegroundService$Companion:VelteLix.AndroidBinding.RadarTrackingOptions/RadarTrackingOptionsForegroundService/Companion",
					"io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay:VelteLix.AndroidBinding.RadarTrackingOptions/RadarTrackingOptionsReplay",
					"io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsReplay$WhenMappings:VelteLix.AndroidBinding.RadarTrackingOptions/RadarTrackingOptionsReplay/WhenMappings",
					"io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync:VelteLix.AndroidBinding.RadarTrackingOptions/RadarTrackingOptionsSync",
					"io/radar/sdk/RadarTrackingOptions$RadarTrackingOptionsSync$WhenMappings:VelteLix.AndroidBinding.RadarTrackingOptions/RadarTrackingOptionsSync/WhenMappings",
					"io/radar/sdk/RadarTripOptions:VelteLix.AndroidBinding.RadarTripOptions",
					"io/radar/sdk/RadarTripOptions$Companion:VelteLix.AndroidBinding.RadarTripOptions/Companion",
					"io/radar/sdk/RadarVerifiedReceiver:VelteLix.AndroidBinding.RadarVerifiedReceiver",
				};
			}
			return Lookup (package_io_radar_sdk_mappings, klass);
		}
				
		static Type lookup_io_radar_sdk_model_package (string klass)
		{
			if (package_io_radar_sdk_model_mappings == null) {
				package_io_radar_sdk_model_mappings = new string[] {
					"io/radar/sdk/model/RadarAddress:VelteLix.AndroidBinding.RadarAddress",
					"io/radar/sdk/model/RadarAddress$RadarAddressConfidence:VelteLix.AndroidBinding.RadarAddress/RadarAddressConfidence",
					"io/radar/sdk/model/RadarBeacon:VelteLix.AndroidBinding.RadarBeacon",
					"io/radar/sdk/model/RadarBeacon$RadarBeaconType:VelteLix.AndroidBinding.RadarBeacon/RadarBeaconType",
					"io/radar/sdk/model/RadarChain:VelteLix.AndroidBinding.RadarChain",
					"io/radar/sdk/model/RadarCircleGeometry:VelteLix.AndroidBinding.RadarCircleGeometry",
					"io/radar/sdk/model/RadarContext:VelteLix.AndroidBinding.RadarContext",
					"io/radar/sdk/model/RadarCoordinate:VelteLix.AndroidBinding.RadarCoordinate",
					"io/radar/sdk/model/RadarEvent:VelteLix.AndroidBinding.RadarEvent",
					"io/radar/sdk/model/RadarEvent$RadarEventConfidence:VelteLix.AndroidBinding.RadarEvent/RadarEventConfidence",
					"io/radar/sdk/model/RadarEvent$RadarEventType:VelteLix.AndroidBinding.RadarEvent/RadarEventType",
					"io/radar/sdk/model/RadarEvent$RadarEventVerification:VelteLix.AndroidBinding.RadarEvent/RadarEventVerification",
					"io/radar/sdk/model/RadarFraud:VelteLix.AndroidBinding.RadarFraud",
					"io/radar/sdk/model/RadarFraud$Companion:VelteLix.AndroidBinding.RadarFraud/Companion",
					"io/radar/sdk/model/RadarGeofence:VelteLix.AndroidBinding.RadarGeofence",
					"io/radar/sdk/model/RadarGeofenceGeometry:VelteLix.AndroidBinding.RadarGeofenceGeometry",
					"io/radar/sdk/model/RadarPlace:VelteLix.AndroidBinding.RadarPlace",
					"io/radar/sdk/model/RadarPolygonGeometry:VelteLix.AndroidBinding.RadarPolygonGeometry",
					"io/radar/sdk/model/RadarRegion:VelteLix.AndroidBinding.RadarRegion",
					"io/radar/sdk/model/RadarRoute:VelteLix.AndroidBinding.RadarRoute",
					"io/radar/sdk/model/RadarRouteDistance:VelteLix.AndroidBinding.RadarRouteDistance",
					"io/radar/sdk/model/RadarRouteDuration:VelteLix.AndroidBinding.RadarRouteDuration",
					"io/radar/sdk/model/RadarRouteGeometry:VelteLix.AndroidBinding.RadarRouteGeometry",
					"io/radar/sdk/model/RadarRouteMatrix:VelteLix.AndroidBinding.RadarRouteMatrix",
					"io/radar/sdk/model/RadarRoutes:VelteLix.AndroidBinding.RadarRoutes",
					"io/radar/sdk/model/RadarSegment:VelteLix.AndroidBinding.RadarSegment",
					"io/radar/sdk/model/RadarTrip:VelteLix.AndroidBinding.RadarTrip",
					"io/radar/sdk/model/RadarTrip$RadarTripStatus:VelteLix.AndroidBinding.RadarTrip/RadarTripStatus",
					"io/radar/sdk/model/RadarUser:VelteLix.AndroidBinding.RadarUser",
				};
			}
			return Lookup (package_io_radar_sdk_model_mappings, klass);
		}
				
	}
}
