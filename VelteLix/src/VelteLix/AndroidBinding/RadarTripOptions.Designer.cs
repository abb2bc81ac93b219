#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding {
	
	
	[Register("io/radar/sdk/RadarTripOptions", DoNotGenerateAcw=true)]
	public sealed class RadarTripOptions : global::Java.Lang.Object {
		static readonly JniPeerMembers _members =  new XAPeerMembers ("io/radar/sdk/RadarTripOptions", typeof (RadarTripOptions));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[Register ("KEY_APPROACHING_THRESHOLD")]
		public const string KeyApproachingThreshold = "approachingThreshold";


		[Register ("KEY_DESTINATION_GEOFENCE_EXTERNAL_ID")]
		public const string KeyDestinationGeofenceExternalId = "destinationGeofenceExternalId";


		[Register ("KEY_DESTINATION_GEOFENCE_TAG")]
		public const string KeyDestinationGeofenceTag = "destinationGeofenceTag";


		[Register ("KEY_EXTERNAL_ID")]
		public const string KeyExternalId = "externalId";


		[Register ("KEY_METADATA")]
		public const string KeyMetadata = "metadata";


		[Register ("KEY_MODE")]
		public const string KeyMode = "mode";


		[Register ("KEY_SCHEDULED_ARRIVAL_AT")]
		public const string KeyScheduledArrivalAt = "scheduledArrivalAt";

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal RadarTripOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;Lio/radar/sdk/Radar$RadarRouteMode;Ljava/util/Date;I)V", "")]
		public unsafe RadarTripOptions (string? externalId, global::Org.Json.JSONObject? metadata, string? destinationGeofenceTag, string? destinationGeofenceExternalId, global::VelteLix.AndroidBinding.Radar.RadarRouteMode? mode, global::Java.Util.Date? scheduledArrivalAt, int approachingThreshold) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_externalId = JNIEnv.NewString (externalId);
			IntPtr native_destinationGeofenceTag = JNIEnv.NewString (destinationGeofenceTag);
			IntPtr native_destinationGeofenceExternalId = JNIEnv.NewString (destinationGeofenceExternalId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_externalId);
				__args [1] = new JniArgumentValue ((metadata is null) ? IntPtr.Zero : ((global::Java.Lang.Object) metadata).Handle);
				__args [2] = new JniArgumentValue (native_destinationGeofenceTag);
				__args [3] = new JniArgumentValue (native_destinationGeofenceExternalId);
				__args [4] = new JniArgumentValue ((mode is null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				__args [5] = new JniArgumentValue ((scheduledArrivalAt is null) ? IntPtr.Zero : ((global::Java.Lang.Object) scheduledArrivalAt).Handle);
				__args [6] = new JniArgumentValue (approachingThreshold);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;Lio/radar/sdk/Radar$RadarRouteMode;Ljava/util/Date;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;Lio/radar/sdk/Radar$RadarRouteMode;Ljava/util/Date;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_externalId);
				JNIEnv.DeleteLocalRef (native_destinationGeofenceTag);
				JNIEnv.DeleteLocalRef (native_destinationGeofenceExternalId);
				GC.KeepAlive (metadata);
				GC.KeepAlive (mode);
				GC.KeepAlive (scheduledArrivalAt);
			}
		}

		public unsafe int ApproachingThreshold {
			[Register ("getApproachingThreshold", "()I", "")]
			get {
				const string __id = "getApproachingThreshold.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[Register ("setApproachingThreshold", "(I)V", "")]
			set {
				const string __id = "setApproachingThreshold.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		public unsafe string? DestinationGeofenceExternalId {
			[Register ("getDestinationGeofenceExternalId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDestinationGeofenceExternalId.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDestinationGeofenceExternalId", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setDestinationGeofenceExternalId.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public unsafe string? DestinationGeofenceTag {
			[Register ("getDestinationGeofenceTag", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDestinationGeofenceTag.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDestinationGeofenceTag", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setDestinationGeofenceTag.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public unsafe string? ExternalId {
			[Register ("getExternalId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getExternalId.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setExternalId", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setExternalId.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public unsafe global::Org.Json.JSONObject? Metadata {
			[Register ("getMetadata", "()Lorg/json/JSONObject;", "")]
			get {
				const string __id = "getMetadata.()Lorg/json/JSONObject;";
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMetadata", "(Lorg/json/JSONObject;)V", "")]
			set {
				const string __id = "setMetadata.(Lorg/json/JSONObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		public unsafe global::VelteLix.AndroidBinding.Radar.RadarRouteMode? Mode {
			[Register ("getMode", "()Lio/radar/sdk/Radar$RadarRouteMode;", "")]
			get {
				const string __id = "getMode.()Lio/radar/sdk/Radar$RadarRouteMode;";
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarRouteMode> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMode", "(Lio/radar/sdk/Radar$RadarRouteMode;)V", "")]
			set {
				const string __id = "setMode.(Lio/radar/sdk/Radar$RadarRouteMode;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		public unsafe global::Java.Util.Date? ScheduledArrivalAt {
			[Register ("getScheduledArrivalAt", "()Ljava/util/Date;", "")]
			get {
				const string __id = "getScheduledArrivalAt.()Ljava/util/Date;";
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setScheduledArrivalAt", "(Ljava/util/Date;)V", "")]
			set {
				const string __id = "setScheduledArrivalAt.(Ljava/util/Date;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			const string __id = "component1.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component2", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject? Component2 ()
		{
			const string __id = "component2.()Lorg/json/JSONObject;";
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string? Component3 ()
		{
			const string __id = "component3.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string? Component4 ()
		{
			const string __id = "component4.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component5", "()Lio/radar/sdk/Radar$RadarRouteMode;", "")]
		public unsafe global::VelteLix.AndroidBinding.Radar.RadarRouteMode? Component5 ()
		{
			const string __id = "component5.()Lio/radar/sdk/Radar$RadarRouteMode;";
			return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarRouteMode> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component6", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date? Component6 ()
		{
			const string __id = "component6.()Ljava/util/Date;";
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component7", "()I", "")]
		public unsafe int Component7 ()
		{
			const string __id = "component7.()I";
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}

		[Register ("copy", "(Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;Lio/radar/sdk/Radar$RadarRouteMode;Ljava/util/Date;I)Lio/radar/sdk/RadarTripOptions;", "")]
		public unsafe global::VelteLix.AndroidBinding.RadarTripOptions? Copy (string? externalId, global::Org.Json.JSONObject? metadata, string? destinationGeofenceTag, string? destinationGeofenceExternalId, global::VelteLix.AndroidBinding.Radar.RadarRouteMode? mode, global::Java.Util.Date? scheduledArrivalAt, int approachingThreshold)
		{
			const string __id = "copy.(Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;Lio/radar/sdk/Radar$RadarRouteMode;Ljava/util/Date;I)Lio/radar/sdk/RadarTripOptions;";
			IntPtr native_externalId = JNIEnv.NewString (externalId);
			IntPtr native_destinationGeofenceTag = JNIEnv.NewString (destinationGeofenceTag);
			IntPtr native_destinationGeofenceExternalId = JNIEnv.NewString (destinationGeofenceExternalId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_externalId);
				__args [1] = new JniArgumentValue ((metadata is null) ? IntPtr.Zero : ((global::Java.Lang.Object) metadata).Handle);
				__args [2] = new JniArgumentValue (native_destinationGeofenceTag);
				__args [3] = new JniArgumentValue (native_destinationGeofenceExternalId);
				__args [4] = new JniArgumentValue ((mode is null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				__args [5] = new JniArgumentValue ((scheduledArrivalAt is null) ? IntPtr.Zero : ((global::Java.Lang.Object) scheduledArrivalAt).Handle);
				__args [6] = new JniArgumentValue (approachingThreshold);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTripOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_externalId);
				JNIEnv.DeleteLocalRef (native_destinationGeofenceTag);
				JNIEnv.DeleteLocalRef (native_destinationGeofenceExternalId);
				GC.KeepAlive (metadata);
				GC.KeepAlive (mode);
				GC.KeepAlive (scheduledArrivalAt);
			}
		}
		
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/RadarTripOptions;", "")]
		public static unsafe global::VelteLix.AndroidBinding.RadarTripOptions? FromJson (global::Org.Json.JSONObject? obj)
		{
			const string __id = "fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/RadarTripOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTripOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (obj);
			}
		}
		
		[Register ("toJson", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject? ToJson ()
		{
			const string __id = "toJson.()Lorg/json/JSONObject;";
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("io/radar/sdk/RadarTripOptions$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			static readonly JniPeerMembers _members =  new XAPeerMembers ("io/radar/sdk/RadarTripOptions$Companion", typeof (Companion));

			internal static new IntPtr class_ref {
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
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			[Register ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/RadarTripOptions;", "")]
			public unsafe global::VelteLix.AndroidBinding.RadarTripOptions? FromJson (global::Org.Json.JSONObject? obj)
			{
				const string __id = "fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/RadarTripOptions;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTripOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (obj);
				}
			}
		}
	}
}
