/*
 * Wraps the Java class io/radar/sdk/model/RadarTrip and its nested RadarTripStatus enum as managed
 * peers, so .NET code can create trips, read their fields and convert them to and from org.json
 * objects. Every member resolves its Java method or field through a static JniPeerMembers table
 * keyed by the Java class name, using an id of the form "name.signature". Instance getters call
 * the Java getter without virtual dispatch and wrap the returned local reference, and the wrapper
 * takes ownership of it. The constructor turns strings into temporary Java strings, passes object
 * arguments by their existing handles, and afterwards frees those strings and keeps the argument
 * wrappers alive until the Java call has returned. Each RadarTripStatus constant is read from the
 * Java enum's static field through JNI on every access.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding
{
	/// <summary>
	/// Binds this type to the existing Java class named here; DoNotGenerateAcw stops the build from
	/// emitting a Java-side wrapper class, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("io/radar/sdk/model/RadarTrip", DoNotGenerateAcw=true)]
	public sealed unsafe class RadarTrip : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref so code that needs the JNI class handle gets RadarTrip's class
		/// from _members rather than java.lang.Object's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's own table makes inherited Java.Lang.Object members resolve
			// methods against RadarTrip's Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the base class which Java class and managed
			// type this binding stops at; both come from the same _members table, so they stay
			// consistent with the method lookups.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java reference is wrapped as a RadarTrip, as the getters and
		/// FromJson do through GetObject; transfer decides whether the wrapper takes ownership of
		/// that reference.
		/// </summary>
		internal RadarTrip (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI signature lists the ten parameter types in Java order; it must match the Java
		/// constructor exactly and the argument array below slot for slot, or the constructor
		/// lookup fails at run time.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;Lio/radar/sdk/model/RadarCoordinate;Lio/radar/sdk/Radar$RadarRouteMode;Ljava/lang/Double;Ljava/lang/Double;Lio/radar/sdk/model/RadarTrip$RadarTripStatus;)V", "")]
		public unsafe RadarTrip (string _id, string? externalId, global::Org.Json.JSONObject? metadata, string? destinationGeofenceTag, string? destinationGeofenceExternalId, global::VelteLix.AndroidBinding.RadarCoordinate? destinationLocation, global::VelteLix.AndroidBinding.Radar.RadarRouteMode? mode, global::Java.Lang.Double? etaDistance, global::Java.Lang.Double? etaDuration, global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus? status) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this wrapper, so the
			// Java constructor must not run a second time.
			if (Handle != IntPtr.Zero)
				return;

			// The four strings become new Java local references before the try block, so the
			// finally block can always delete them.
			IntPtr native__id = JNIEnv.NewString (_id);
			IntPtr native_externalId = JNIEnv.NewString (externalId);
			IntPtr native_destinationGeofenceTag = JNIEnv.NewString (destinationGeofenceTag);
			IntPtr native_destinationGeofenceExternalId = JNIEnv.NewString (destinationGeofenceExternalId);
		
			try {
				// Ten argument slots on the stack; index i must hold the i-th parameter of the
				// signature, so reordering slots silently passes values to the wrong Java
				// parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (native__id);
				__args [1] = new JniArgumentValue (native_externalId);
				// A null managed object is passed as a null reference (IntPtr.Zero), which Java
				// receives as null; otherwise the wrapper's existing handle is passed.
				__args [2] = new JniArgumentValue ((metadata == null) ? IntPtr.Zero : ((global::Java.Lang.Object) metadata).Handle);
				__args [3] = new JniArgumentValue (native_destinationGeofenceTag);
				__args [4] = new JniArgumentValue (native_destinationGeofenceExternalId);
				__args [5] = new JniArgumentValue ((destinationLocation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) destinationLocation).Handle);
				__args [6] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				__args [7] = new JniArgumentValue ((etaDistance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) etaDistance).Handle);
				__args [8] = new JniArgumentValue ((etaDuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) etaDuration).Handle);
				__args [9] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				// Starts creating the Java instance with the chosen constructor signature and
				// returns a reference to the new object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;Lio/radar/sdk/model/RadarCoordinate;Lio/radar/sdk/Radar$RadarRouteMode;Ljava/lang/Double;Ljava/lang/Double;Lio/radar/sdk/model/RadarTrip$RadarTripStatus;)V", this.GetType (), __args);
				// The wrapper takes over the local reference before FinishCreateInstance runs, so
				// the peer is bound to the Java object by the time creation completes; this Start,
				// SetHandle, Finish order is required.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;Lio/radar/sdk/model/RadarCoordinate;Lio/radar/sdk/Radar$RadarRouteMode;Ljava/lang/Double;Ljava/lang/Double;Lio/radar/sdk/model/RadarTrip$RadarTripStatus;)V", this, __args);
			} finally {
				// Deleting the temporary string references in finally frees them even when
				// construction throws; leaked local references would accumulate in the JNI local
				// reference table.
				JNIEnv.DeleteLocalRef (native__id);
				JNIEnv.DeleteLocalRef (native_externalId);
				JNIEnv.DeleteLocalRef (native_destinationGeofenceTag);
				JNIEnv.DeleteLocalRef (native_destinationGeofenceExternalId);
				// The handles of these wrappers were copied into __args, so KeepAlive stops the
				// garbage collector from finalizing a wrapper, and releasing its handle, before
				// the Java constructor has used it.
				GC.KeepAlive (metadata);
				GC.KeepAlive (destinationLocation);
				GC.KeepAlive (mode);
				GC.KeepAlive (etaDistance);
				GC.KeepAlive (etaDuration);
				GC.KeepAlive (status);
			}
		}

		public string? DestinationGeofenceExternalId {
			[Register ("getDestinationGeofenceExternalId", "()Ljava/lang/String;", "")]
			get {
				// The id joins the Java method name and its JNI signature; _members uses it to
				// find and cache the method.
				const string __id = "getDestinationGeofenceExternalId.()Ljava/lang/String;";
		
				try {
			// A nonvirtual call invokes RadarTrip's own getter implementation directly.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString turns the Java string into a .NET string and, through
					// TransferLocalRef, releases the local reference; a null Java result yields
					// null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public string? DestinationGeofenceTag {
			[Register ("getDestinationGeofenceTag", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDestinationGeofenceTag.()Ljava/lang/String;";
		
				try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Same pattern as the other string getters: nonvirtual call, then convert and
					// release the returned reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public global::VelteLix.AndroidBinding.RadarCoordinate? DestinationLocation {
			[Register ("getDestinationLocation", "()Lio/radar/sdk/model/RadarCoordinate;", "")]
			get {
				const string __id = "getDestinationLocation.()Lio/radar/sdk/model/RadarCoordinate;";
		
				try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetObject returns a managed RadarCoordinate for the returned handle, or null
					// when Java returned null, and takes ownership of the local reference.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarCoordinate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public global::Java.Lang.Double? EtaDistance {
			[Register ("getEtaDistance", "()Ljava/lang/Double;", "")]
			get {
				const string __id = "getEtaDistance.()Ljava/lang/Double;";
		
				try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The value stays a boxed Java Double, so a missing value stays null instead
					// of collapsing into 0.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public global::Java.Lang.Double? EtaDuration {
			[Register ("getEtaDuration", "()Ljava/lang/Double;", "")]
			get {
				const string __id = "getEtaDuration.()Ljava/lang/Double;";
		
				try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public string? ExternalId {
			[Register ("getExternalId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getExternalId.()Ljava/lang/String;";
		
				try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Returns the externalId value as a .NET string, or null when Java returns
					// null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public global::Org.Json.JSONObject? Metadata {
			[Register ("getMetadata", "()Lorg/json/JSONObject;", "")]
			get {
				const string __id = "getMetadata.()Lorg/json/JSONObject;";
		
				try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Yields a managed JSONObject wrapper around the Java object the getter
					// returns.
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public global::VelteLix.AndroidBinding.Radar.RadarRouteMode? Mode {
			[Register ("getMode", "()Lio/radar/sdk/Radar$RadarRouteMode;", "")]
			get {
				const string __id = "getMode.()Lio/radar/sdk/Radar$RadarRouteMode;";
		
				try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The route mode type is the nested Radar.RadarRouteMode binding, wrapped the
					// same way as other object results.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarRouteMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus? Status {
			[Register ("getStatus", "()Lio/radar/sdk/model/RadarTrip$RadarTripStatus;", "")]
			get {
				const string __id = "getStatus.()Lio/radar/sdk/model/RadarTrip$RadarTripStatus;";
		
				try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Status comes back as a RadarTripStatus wrapper, comparable to the constants
					// exposed by the nested class below.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static overload for JSON arrays; because the other FromJson takes a JSONObject, a call
		/// with a literal null is ambiguous in C# and needs a cast to pick one.
		/// </summary>
		[Register ("fromJson", "(Lorg/json/JSONArray;)[Lio/radar/sdk/model/RadarTrip;", "")]
		public static unsafe global::VelteLix.AndroidBinding.RadarTrip?[]? FromJson (global::Org.Json.JSONArray? arr)
		{
			const string __id = "fromJson.(Lorg/json/JSONArray;)[Lio/radar/sdk/model/RadarTrip;";
			try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null array is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((arr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arr).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetArray builds a managed array of the element type passed last from the
				// returned Java array handle; the annotations allow both a null array and null
				// entries.
				return (global::VelteLix.AndroidBinding.RadarTrip?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarTrip));
			} finally {
				// Keeps arr alive until the static Java call has used its handle.
				global::System.GC.KeepAlive (arr);
			}
		}

		[Register ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarTrip;", "")]
		public static unsafe global::VelteLix.AndroidBinding.RadarTrip? FromJson (global::Org.Json.JSONObject? obj)
		{
			// Single-object overload; the signature differs from the array overload only in
			// parameter and return types.
			const string __id = "fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarTrip;";
			try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned trip, or gives null if Java returned null.
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTrip> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (obj);
			}
		}

		[Register ("get_id", "()Ljava/lang/String;", "")]
		public unsafe string Get_id ()
		{
			// Exposed as a method, not a property, but it follows the same nonvirtual
			// string-getter pattern and is annotated as non-null.
			const string __id = "get_id.()Ljava/lang/String;";
		
			try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("toJson", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject? ToJson ()
		{
			// Asks the Java object to build a JSONObject and wraps the result; this is the
			// opposite direction of FromJson(JSONObject) at the binding level.
			const string __id = "toJson.()Lorg/json/JSONObject;";
		
			try {
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Shared by every member of RadarTrip and created once per type; the class name must match
		/// the Java class exactly, or lookups fail on first use.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarTrip", typeof (RadarTrip));

		/// <summary>
		/// The Java enum is bound as a class deriving from Java.Lang.Enum, not as a C# enum, so its
		/// values are reference objects and switch statements over C# constants do not apply.
		/// </summary>
		[global::Android.Runtime.Register ("io/radar/sdk/model/RadarTrip$RadarTripStatus", DoNotGenerateAcw=true)]
		public sealed class RadarTripStatus : global::Java.Lang.Enum {

			[global::Android.Runtime.Register ("APPROACHING")]
			public static global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus Approaching {
				get {
					// Static field ids take the form "FIELDNAME.type signature".
					const string __id = "APPROACHING.Lio/radar/sdk/model/RadarTrip$RadarTripStatus;";
		
					// Reads the static field through JNI on every access; cache the result locally
					// if it is used in a tight loop.
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ARRIVED")]
			public static global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus Arrived {
				get {
					const string __id = "ARRIVED.Lio/radar/sdk/model/RadarTrip$RadarTripStatus;";
		
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// Same static-field read as Approaching, for the ARRIVED constant.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("CANCELED")]
			public static global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus Canceled {
				get {
					const string __id = "CANCELED.Lio/radar/sdk/model/RadarTrip$RadarTripStatus;";
		
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// Reads the CANCELED constant.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("COMPLETED")]
			public static global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus Completed {
				get {
					const string __id = "COMPLETED.Lio/radar/sdk/model/RadarTrip$RadarTripStatus;";
		
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// Reads the COMPLETED constant.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("EXPIRED")]
			public static global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus Expired {
				get {
					const string __id = "EXPIRED.Lio/radar/sdk/model/RadarTrip$RadarTripStatus;";
		
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// Reads the EXPIRED constant.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("STARTED")]
			public static global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus Started {
				get {
					const string __id = "STARTED.Lio/radar/sdk/model/RadarTrip$RadarTripStatus;";
		
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// Reads the STARTED constant.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("UNKNOWN")]
			public static global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus Unknown {
				get {
					const string __id = "UNKNOWN.Lio/radar/sdk/model/RadarTrip$RadarTripStatus;";
		
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// Reads the UNKNOWN constant.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				// Hides the outer and base class_ref so the nested enum reports its own Java class
				// handle.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Uses the enum's own _members table, separate from RadarTrip's.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The threshold class and type come from the enum's table, so they match its
				// method and field lookups.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java enum reference, as GetObject does for the constants and for
			/// Status.
			/// </summary>
			internal RadarTripStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register ("valueOf", "(Ljava/lang/String;)Lio/radar/sdk/model/RadarTrip$RadarTripStatus;", "")]
			public static unsafe global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus ValueOf (string value)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lio/radar/sdk/model/RadarTrip$RadarTripStatus;";
				// The name becomes a temporary Java string, deleted in finally whether or not
				// valueOf succeeds.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Java's valueOf matches exact constant names such as "ARRIVED" and throws
					// IllegalArgumentException for any other name, which surfaces in .NET as a
					// Java exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("values", "()[Lio/radar/sdk/model/RadarTrip$RadarTripStatus;", "")]
			public static unsafe global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus[] Values ()
			{
				const string __id = "values.()[Lio/radar/sdk/model/RadarTrip$RadarTripStatus;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Java's values() returns the constants in declaration order; GetArray turns that
				// array into a managed RadarTripStatus array.
				return (global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarTrip.RadarTripStatus));
			}

			/// <summary>
			/// The "$" in the name is the JNI form of a nested Java class; this table is distinct
			/// from RadarTrip's own _members.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarTrip$RadarTripStatus", typeof (RadarTrip.RadarTripStatus));
		}
	}
}
