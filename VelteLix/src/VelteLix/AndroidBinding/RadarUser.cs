/*
 * Wraps a Java user object so .NET code can build and read it. The 22-argument constructor turns
 * managed strings and arrays into JNI references, creates the Java object, and then releases those
 * references. Each data property and getter calls the matching Java accessor and turns the
 * returned JNI reference into a managed string, array or wrapper. Every call resolves its Java
 * method through the one static _members table by JNI name and signature string, so a signature
 * that does not match the Java class cannot be resolved at run time. Nothing is cached on the
 * managed side, so every read goes to the Java object.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding {
	/// <summary>
	/// <para>RadarUser is a data structure representing the current SDK user.</para>
	/// </summary>
	/// <java-name>
	/// io/radar/sdk/model/RadarUser
	/// </java-name>
	[global::Android.Runtime.Register ("io/radar/sdk/model/RadarUser", DoNotGenerateAcw=true)]
	public sealed class RadarUser : global::Java.Lang.Object {


		/// <summary>
		/// Handle of the Java class itself, read from the shared _members table rather than kept in
		/// a field of its own.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the member table that the instance calls use to look up Java methods
		/// on this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class and managed type reported here are the ones this wrapper was registered
		/// for, and the runtime compares against them when it decides how to dispatch calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists without creating a new one, as GetObject does
		/// when FromJson returns a result; transfer says whether this wrapper takes ownership of
		/// the incoming reference.
		/// </summary>
		internal RadarUser (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarUser']/constructor[@name='RadarUser' and count(parameter)=22 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='org.json.JSONObject'] and parameter[6][@type='android.location.Location'] and parameter[7][@type='io.radar.sdk.model.RadarGeofence[]'] and parameter[8][@type='io.radar.sdk.model.RadarPlace'] and parameter[9][@type='io.radar.sdk.model.RadarBeacon[]'] and parameter[10][@type='boolean'] and parameter[11][@type='boolean'] and parameter[12][@type='io.radar.sdk.model.RadarRegion'] and parameter[13][@type='io.radar.sdk.model.RadarRegion'] and parameter[14][@type='io.radar.sdk.model.RadarRegion'] and parameter[15][@type='io.radar.sdk.model.RadarRegion'] and parameter[16][@type='io.radar.sdk.model.RadarChain[]'] and parameter[17][@type='io.radar.sdk.model.RadarSegment[]'] and parameter[18][@type='io.radar.sdk.model.RadarChain[]'] and parameter[19][@type='io.radar.sdk.Radar.RadarLocationSource'] and parameter[20][@type='io.radar.sdk.model.RadarTrip'] and parameter[21][@type='boolean'] and parameter[22][@type='io.radar.sdk.model.RadarFraud']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;Landroid/location/Location;[Lio/radar/sdk/model/RadarGeofence;Lio/radar/sdk/model/RadarPlace;[Lio/radar/sdk/model/RadarBeacon;ZZLio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;[Lio/radar/sdk/model/RadarChain;[Lio/radar/sdk/model/RadarSegment;[Lio/radar/sdk/model/RadarChain;Lio/radar/sdk/Radar$RadarLocationSource;Lio/radar/sdk/model/RadarTrip;ZLio/radar/sdk/model/RadarFraud;)V", "")]
		public unsafe RadarUser (string _id, string userId, string deviceId, string description, global::Org.Json.JSONObject? metadata, global::Android.Locations.Location? location, global::VelteLix.AndroidBinding.RadarGeofence[]? geofences, global::VelteLix.AndroidBinding.RadarPlace? place, global::VelteLix.AndroidBinding.RadarBeacon[]? beacons, bool stopped, bool foreground, global::VelteLix.AndroidBinding.RadarRegion? country, global::VelteLix.AndroidBinding.RadarRegion? state, global::VelteLix.AndroidBinding.RadarRegion? dma, global::VelteLix.AndroidBinding.RadarRegion? postalCode, global::VelteLix.AndroidBinding.RadarChain[]? nearbyPlaceChains, global::VelteLix.AndroidBinding.RadarSegment[]? segments, global::VelteLix.AndroidBinding.RadarChain[]? topChains, global::VelteLix.AndroidBinding.Radar.RadarLocationSource? source, global::VelteLix.AndroidBinding.RadarTrip? trip, bool debug, global::VelteLix.AndroidBinding.RadarFraud? fraud) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already bound to this instance, the constructor returns early so
			// that no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Each NewString call makes a JNI local reference that this method owns; the finally
			// block deletes all four whether or not construction succeeds.
			IntPtr native__id = global::Android.Runtime.JNIEnv.NewString (_id);
			IntPtr native_userId = global::Android.Runtime.JNIEnv.NewString (userId);
			IntPtr native_deviceId = global::Android.Runtime.JNIEnv.NewString (deviceId);
			IntPtr native_description = global::Android.Runtime.JNIEnv.NewString (description);
			// The five arrays are copied into new Java arrays; a null managed array is passed on
			// as a zero handle, and the finally block checks for null before touching it again.
			IntPtr native_geofences = global::Android.Runtime.JNIEnv.NewArray (geofences);
			IntPtr native_beacons = global::Android.Runtime.JNIEnv.NewArray (beacons);
			IntPtr native_nearbyPlaceChains = global::Android.Runtime.JNIEnv.NewArray (nearbyPlaceChains);
			IntPtr native_segments = global::Android.Runtime.JNIEnv.NewArray (segments);
			IntPtr native_topChains = global::Android.Runtime.JNIEnv.NewArray (topChains);
			try {
				// The 22 slots follow the order of the JNI signature exactly, so booleans go in
				// slots 9, 10 and 20 and the rest are references; reordering parameters needs the
				// signature string and these indexes changed together.
				JniArgumentValue* __args = stackalloc JniArgumentValue [22];
				__args [0] = new JniArgumentValue (native__id);
				__args [1] = new JniArgumentValue (native_userId);
				__args [2] = new JniArgumentValue (native_deviceId);
				__args [3] = new JniArgumentValue (native_description);
				// Optional wrapper arguments are passed as a zero handle when null, so the Java
				// constructor receives a Java null for them.
				__args [4] = new JniArgumentValue ((metadata == null) ? IntPtr.Zero : ((global::Java.Lang.Object) metadata).Handle);
				__args [5] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
				__args [6] = new JniArgumentValue (native_geofences);
				__args [7] = new JniArgumentValue ((place == null) ? IntPtr.Zero : place.Handle);
				__args [8] = new JniArgumentValue (native_beacons);
				// Booleans are passed by value, matching the Z entries in the signature, and need
				// no reference cleanup.
				__args [9] = new JniArgumentValue (stopped);
				__args [10] = new JniArgumentValue (foreground);
				__args [11] = new JniArgumentValue ((country == null) ? IntPtr.Zero : country.Handle);
				__args [12] = new JniArgumentValue ((state == null) ? IntPtr.Zero : state.Handle);
				__args [13] = new JniArgumentValue ((dma == null) ? IntPtr.Zero : dma.Handle);
				__args [14] = new JniArgumentValue ((postalCode == null) ? IntPtr.Zero : postalCode.Handle);
				__args [15] = new JniArgumentValue (native_nearbyPlaceChains);
				__args [16] = new JniArgumentValue (native_segments);
				__args [17] = new JniArgumentValue (native_topChains);
				__args [18] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [19] = new JniArgumentValue ((trip == null) ? IntPtr.Zero : trip.Handle);
				__args [20] = new JniArgumentValue (debug);
				__args [21] = new JniArgumentValue ((fraud == null) ? IntPtr.Zero : fraud.Handle);
				// Creating the object takes three steps that must run in this order:
				// StartCreateInstance gets the new Java object as a local reference, SetHandle
				// binds it to this wrapper, and FinishCreateInstance completes construction with
				// the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;Landroid/location/Location;[Lio/radar/sdk/model/RadarGeofence;Lio/radar/sdk/model/RadarPlace;[Lio/radar/sdk/model/RadarBeacon;ZZLio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;[Lio/radar/sdk/model/RadarChain;[Lio/radar/sdk/model/RadarSegment;[Lio/radar/sdk/model/RadarChain;Lio/radar/sdk/Radar$RadarLocationSource;Lio/radar/sdk/model/RadarTrip;ZLio/radar/sdk/model/RadarFraud;)V", GetType (), __args);
				// SetHandle takes ownership of the local reference, so it is not deleted in the
				// finally block with the others.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;Landroid/location/Location;[Lio/radar/sdk/model/RadarGeofence;Lio/radar/sdk/model/RadarPlace;[Lio/radar/sdk/model/RadarBeacon;ZZLio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;[Lio/radar/sdk/model/RadarChain;[Lio/radar/sdk/model/RadarSegment;[Lio/radar/sdk/model/RadarChain;Lio/radar/sdk/Radar$RadarLocationSource;Lio/radar/sdk/model/RadarTrip;ZLio/radar/sdk/model/RadarFraud;)V", this, __args);
			} finally {
				// These string references are deleted without a null check, because they were
				// created unconditionally above.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native__id);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_deviceId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_description);
				if (geofences != null) {
					// CopyArray writes the Java array's elements back into the caller's managed
					// array before the reference is freed, so any change the Java constructor made
					// to the array shows up on the managed side.
					global::Android.Runtime.JNIEnv.CopyArray (native_geofences, geofences);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_geofences);
				}
				if (beacons != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_beacons, beacons);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_beacons);
				}
				if (nearbyPlaceChains != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_nearbyPlaceChains, nearbyPlaceChains);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nearbyPlaceChains);
				}
				if (segments != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_segments, segments);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_segments);
				}
				if (topChains != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_topChains, topChains);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_topChains);
				}
				// KeepAlive holds each managed wrapper reachable until the JNI call has returned,
				// so none is collected while the Java side still uses the handle that was read
				// from it.
				global::System.GC.KeepAlive (metadata);
				global::System.GC.KeepAlive (location);
				global::System.GC.KeepAlive (geofences);
				global::System.GC.KeepAlive (place);
				global::System.GC.KeepAlive (beacons);
				global::System.GC.KeepAlive (country);
				global::System.GC.KeepAlive (state);
				global::System.GC.KeepAlive (dma);
				global::System.GC.KeepAlive (postalCode);
				global::System.GC.KeepAlive (nearbyPlaceChains);
				global::System.GC.KeepAlive (segments);
				global::System.GC.KeepAlive (topChains);
				global::System.GC.KeepAlive (source);
				global::System.GC.KeepAlive (trip);
				global::System.GC.KeepAlive (fraud);
			}
		}

		/// <summary>
		/// Static, so it is initialised before any instance or static call uses it, even though it
		/// is declared after the constructor; the class name string must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarUser", typeof (RadarUser));

		public unsafe global::VelteLix.AndroidBinding.RadarRegion? Country {
			[Register ("getCountry", "()Lio/radar/sdk/model/RadarRegion;", "")]
			get {
				const string __id = "getCountry.()Lio/radar/sdk/model/RadarRegion;";
				try {
					// The call is nonvirtual, bound to this class's own getCountry, which fits a
					// sealed wrapper with no managed overrides.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetObject takes over the returned local reference and gives back a
					// RadarRegion wrapper, or null when the Java getter returned null.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRegion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe bool Debug {
			[Register ("getDebug", "()Z", "")]
			get {
				const string __id = "getDebug.()Z";
				try {
					// Boolean getters return the JNI value directly, with no reference to release;
					// Debug, Foreground and Stopped all follow this pattern.
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe string? Description {
			[Register ("getDescription", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDescription.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a managed string and frees the local
					// reference, giving null when the Java value is null.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string? DeviceId {
			[Register ("getDeviceId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDeviceId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::VelteLix.AndroidBinding.RadarRegion? Dma {
			[Register ("getDma", "()Lio/radar/sdk/model/RadarRegion;", "")]
			get {
				const string __id = "getDma.()Lio/radar/sdk/model/RadarRegion;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRegion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe bool Foreground {
			[Register ("getForeground", "()Z", "")]
			get {
				const string __id = "getForeground.()Z";
				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe global::VelteLix.AndroidBinding.RadarFraud? Fraud {
			[Register ("getFraud", "()Lio/radar/sdk/model/RadarFraud;", "")]
			get {
				const string __id = "getFraud.()Lio/radar/sdk/model/RadarFraud;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarFraud> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::Android.Locations.Location? Location {
			[Register ("getLocation", "()Landroid/location/Location;", "")]
			get {
				const string __id = "getLocation.()Landroid/location/Location;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Location comes back as the platform's Android.Locations.Location wrapper,
					// not as one of this library's model types.
					return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::Org.Json.JSONObject? Metadata {
			[Register ("getMetadata", "()Lorg/json/JSONObject;", "")]
			get {
				const string __id = "getMetadata.()Lorg/json/JSONObject;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::VelteLix.AndroidBinding.RadarPlace? Place {
			[Register ("getPlace", "()Lio/radar/sdk/model/RadarPlace;", "")]
			get {
				const string __id = "getPlace.()Lio/radar/sdk/model/RadarPlace;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarPlace> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::VelteLix.AndroidBinding.RadarRegion? PostalCode {
			[Register ("getPostalCode", "()Lio/radar/sdk/model/RadarRegion;", "")]
			get {
				const string __id = "getPostalCode.()Lio/radar/sdk/model/RadarRegion;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRegion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::VelteLix.AndroidBinding.Radar.RadarLocationSource? Source {
			[Register ("getSource", "()Lio/radar/sdk/Radar$RadarLocationSource;", "")]
			get {
				const string __id = "getSource.()Lio/radar/sdk/Radar$RadarLocationSource;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The enum-like source value crosses as an object reference, so a null Java
					// value becomes a null Source here.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::VelteLix.AndroidBinding.RadarRegion? State {
			[Register ("getState", "()Lio/radar/sdk/model/RadarRegion;", "")]
			get {
				const string __id = "getState.()Lio/radar/sdk/model/RadarRegion;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRegion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe bool Stopped {
			[Register ("getStopped", "()Z", "")]
			get {
				const string __id = "getStopped.()Z";
				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe global::VelteLix.AndroidBinding.RadarTrip? Trip {
			[Register ("getTrip", "()Lio/radar/sdk/model/RadarTrip;", "")]
			get {
				const string __id = "getTrip.()Lio/radar/sdk/model/RadarTrip;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarTrip> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string? UserId {
			[Register ("getUserId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUserId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarUser']/method[@name='get_id' and count(parameter)=0]"
		[Register ("get_id", "()Ljava/lang/String;", "")]
		public unsafe string? Get_id ()
		{
			// Reads the Java get_id accessor, a separate field from UserId and DeviceId; its value
			// matches the _id argument the constructor received.
			const string __id = "get_id.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarUser']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarUser;", "")]
		public static unsafe global::VelteLix.AndroidBinding.RadarUser? FromJson (global::Org.Json.JSONObject? obj)
		{
			// Static factory: the call goes through StaticMethods with no instance, and a
			// Java-side RadarUser is wrapped by the internal handle constructor.
			const string __id = "fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarUser;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null obj is passed on to Java as null; what fromJson returns then depends
				// entirely on the Java method.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarUser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps obj reachable until the static call has finished reading it through its
				// handle.
				global::System.GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarUser']/method[@name='getBeacons' and count(parameter)=0]"
		[Register ("getBeacons", "()[Lio/radar/sdk/model/RadarBeacon;", "")]
		public unsafe global::VelteLix.AndroidBinding.RadarBeacon[]? GetBeacons ()
		{
			const string __id = "getBeacons.()[Lio/radar/sdk/model/RadarBeacon;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetArray builds a new managed RadarBeacon array from the Java array and releases
				// the reference; a null Java array gives null.
				return (global::VelteLix.AndroidBinding.RadarBeacon[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarBeacon));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarUser']/method[@name='getGeofences' and count(parameter)=0]"
		[Register ("getGeofences", "()[Lio/radar/sdk/model/RadarGeofence;", "")]
		public unsafe global::VelteLix.AndroidBinding.RadarGeofence[]? GetGeofences ()
		{
			const string __id = "getGeofences.()[Lio/radar/sdk/model/RadarGeofence;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return (global::VelteLix.AndroidBinding.RadarGeofence[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarGeofence));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarUser']/method[@name='getNearbyPlaceChains' and count(parameter)=0]"
		[Register ("getNearbyPlaceChains", "()[Lio/radar/sdk/model/RadarChain;", "")]
		public unsafe global::VelteLix.AndroidBinding.RadarChain[]? GetNearbyPlaceChains ()
		{
			const string __id = "getNearbyPlaceChains.()[Lio/radar/sdk/model/RadarChain;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// NearbyPlaceChains and TopChains share the RadarChain element type but call
				// different Java getters, which are kept apart only by their __id strings.
				return (global::VelteLix.AndroidBinding.RadarChain[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarChain));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarUser']/method[@name='getSegments' and count(parameter)=0]"
		[Register ("getSegments", "()[Lio/radar/sdk/model/RadarSegment;", "")]
		public unsafe global::VelteLix.AndroidBinding.RadarSegment[]? GetSegments ()
		{
			const string __id = "getSegments.()[Lio/radar/sdk/model/RadarSegment;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return (global::VelteLix.AndroidBinding.RadarSegment[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarSegment));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarUser']/method[@name='getTopChains' and count(parameter)=0]"
		[Register ("getTopChains", "()[Lio/radar/sdk/model/RadarChain;", "")]
		public unsafe global::VelteLix.AndroidBinding.RadarChain[]? GetTopChains ()
		{
			const string __id = "getTopChains.()[Lio/radar/sdk/model/RadarChain;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return (global::VelteLix.AndroidBinding.RadarChain[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarChain));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarUser']/method[@name='toJson' and count(parameter)=0]"
		[Register ("toJson", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject? ToJson ()
		{
			const string __id = "toJson.()Lorg/json/JSONObject;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Returns a JSONObject wrapper over whatever the Java toJson builds; changes made
				// to it do not write back into this user.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
