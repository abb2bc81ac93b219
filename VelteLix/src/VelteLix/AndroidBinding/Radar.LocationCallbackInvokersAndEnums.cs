/*
 * Lets .NET code call and implement Java callback interfaces and read Java enum constants across
 * JNI. Each invoker class wraps a Java object that implements a callback interface. Its OnComplete
 * method marshals managed arguments into a JValue array and calls the Java onComplete method
 * through a method ID that it looks up once and then reuses. The static n_ methods run the other
 * way: Java calls them, they turn raw handles into managed peers and pass them to the managed
 * implementation. The two enum classes read their constants from Java static fields and forward
 * valueOf and values to the Java static methods, releasing the temporary local references they
 * create.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar']"
	public sealed partial class Radar : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarGeocodeCallback']"
		internal partial class IRadarGeocodeCallbackInvoker : global::Java.Lang.Object, global::VelteLix.AndroidBinding.Radar.IRadarGeocodeCallback {

			/// <summary>
			/// JNI peer metadata for the Java callback type, shared by all instances and used to
			/// resolve the type's class and members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/Radar$RadarGeocodeCallback", typeof (IRadarGeocodeCallbackInvoker));

			/// <summary>
			/// Java receives a Java array built from the managed array. Any element changes Java
			/// makes are copied back into the managed array after the call returns.
			/// </summary>
			public unsafe void OnComplete (global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::VelteLix.AndroidBinding.RadarAddress[] addresses)
			{
				// The JNI method ID is looked up on the first call and kept in a field, so later
				// calls skip the lookup by name and signature. The signature must match the Java
				// method exactly or GetMethodID finds nothing.
				if (id_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarAddress_ == IntPtr.Zero)
					id_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarAddress_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lio/radar/sdk/Radar$RadarStatus;[Lio/radar/sdk/model/RadarAddress;)V");
				// Builds a Java array holding the handles of the RadarAddress elements; Java
				// receives this array, not the managed one.
				IntPtr native_addresses = JNIEnv.NewArray<VelteLix.AndroidBinding.RadarAddress> (addresses);
				// One JValue per Java parameter, in declaration order: slot 0 is the status and
				// slot 1 is the address array. The buffer lives on the stack and is gone when the
				// method returns.
				JValue* __args = stackalloc JValue [2];
				// A null managed argument is passed as a zero handle, which Java sees as null.
				__args [0] = new JValue (status == null ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				__args [1] = new JValue (native_addresses);
				// Runs the Java method on this object's own handle, so Java's virtual dispatch
				// picks the implementing class's override.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lio_radar_sdk_Radar_RadarStatus_arrayLio_radar_sdk_model_RadarAddress_, __args);
				// The copy-back and the release of the temporary Java array both happen only when
				// a managed array was supplied.
				if (addresses != null) {
					JNIEnv.CopyArray (native_addresses, addresses);
					JNIEnv.DeleteLocalRef (native_addresses);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarIpGeocodeCallback']"
		[global::Android.Runtime.Register ("io/radar/sdk/Radar$RadarIpGeocodeCallback", DoNotGenerateAcw=true)]
		internal partial class IRadarIpGeocodeCallbackInvoker : global::Java.Lang.Object, global::VelteLix.AndroidBinding.Radar.IRadarIpGeocodeCallback {

			/// <summary>
			/// Metadata for the Java interface type; java_class_ref below reads its class handle.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/Radar$RadarIpGeocodeCallback", typeof (IRadarIpGeocodeCallbackInvoker));

			/// <summary>
			/// Class of the Java interface itself. Validate checks incoming handles against it,
			/// unlike the per-instance class_ref, which is the object's concrete runtime class.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete runtime class found in the constructor, not the interface
				// class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class. It is set in the constructor
			/// and released in Dispose, and the method ID lookup in OnComplete needs it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Turns a raw JNI handle into the managed interface. transfer decides whether the
			/// returned peer takes over the caller's reference.
			/// </summary>
			public static global::VelteLix.AndroidBinding.Radar.IRadarIpGeocodeCallback GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.IRadarIpGeocodeCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument, so a handle whose object does not
			/// implement the Java interface throws InvalidCastException before any peer exists. The
			/// message names the Java class actually found.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
											JNIEnv.GetClassNameFromInstance (handle), "io.radar.sdk.Radar.RadarIpGeocodeCallback"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference before the base class releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field makes a second Dispose skip DeleteGlobalRef, so the same
				// global reference is never deleted twice.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The handle passes through Validate first, and the base constructor takes ownership
			/// of it according to transfer.
			/// </summary>
			public IRadarIpGeocodeCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is only valid within the current
				// JNI frame. It is promoted to a global reference so class_ref stays valid for the
				// life of this object, and the local reference is freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cache for the native-callable delegate, shared across instances and created on first
			/// request.
			/// </summary>
			static Delegate cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarAddress_Z;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate once and hands out the same instance on every later request. The
			/// cast to _JniMarshal_PPLLZ_V fixes the native shape: JNI env pointer, object handle,
			/// two object handles and a boolean, returning nothing.
			/// </summary>
			static Delegate GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarAddress_ZHandler ()
			{
				if (cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarAddress_Z == null)
					cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarAddress_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarAddress_Z);
				return cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarAddress_Z;
			}

			/// <summary>
			/// Entry point for Java calling onComplete on an object whose implementation lives in
			/// .NET. The arguments arrive as raw handles.
			/// </summary>
			static void n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarAddress_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_address, bool proxy)
			{
				// DoNotTransfer: the incoming references belong to the JNI call frame, so the
				// managed peers must not take them over or release them.
				global::VelteLix.AndroidBinding.Radar.IRadarIpGeocodeCallback __this = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.IRadarIpGeocodeCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::VelteLix.AndroidBinding.Radar.RadarStatus? status = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarStatus> (native_status, JniHandleOwnership.DoNotTransfer)!;
				global::VelteLix.AndroidBinding.RadarAddress? address = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarAddress> (native_address, JniHandleOwnership.DoNotTransfer)!;
				// A Java null status or address arrives here as null in spite of the
				// null-forgiving operators, so implementations must accept null arguments.
				__this.OnComplete (status!, address!, proxy);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID, filled on the first OnComplete call for this instance.
			/// </summary>
			IntPtr id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarAddress_Z;
			/// <summary>
			/// Three JValue slots: status, address and the boolean. Null objects become zero
			/// handles, as in the geocode invoker.
			/// </summary>
			public unsafe void OnComplete (global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::VelteLix.AndroidBinding.RadarAddress address, bool proxy)
			{
				if (id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarAddress_Z == IntPtr.Zero)
					id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarAddress_Z = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Lio/radar/sdk/model/RadarAddress;Z)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (status == null ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				__args [1] = new JValue (address == null ? IntPtr.Zero : ((global::Java.Lang.Object) address).Handle);
				// The boolean travels by value in its own JValue slot, with no handle involved.
				__args [2] = new JValue (proxy);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarAddress_Z, __args);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationCallback']"
		[global::Android.Runtime.Register ("io/radar/sdk/Radar$RadarLocationCallback", DoNotGenerateAcw=true)]
		internal partial class IRadarLocationCallbackInvoker : global::Java.Lang.Object, global::VelteLix.AndroidBinding.Radar.IRadarLocationCallback {

			/// <summary>
			/// Peer metadata for the location callback interface; java_class_ref and ThresholdType
			/// read it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/Radar$RadarLocationCallback", typeof (IRadarLocationCallbackInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the object's runtime class, owned by this instance from the
			/// constructor until Dispose.
			/// </summary>
			IntPtr class_ref;

			public static global::VelteLix.AndroidBinding.Radar.IRadarLocationCallback GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.IRadarLocationCallback> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles whose Java object does not implement the location callback
			/// interface, before the base constructor runs.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
											JNIEnv.GetClassNameFromInstance (handle), "io.radar.sdk.Radar.RadarLocationCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Releases the global reference only when one is held.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle, then takes a global reference to the concrete class, using the
			/// same local-to-global sequence as the other invokers.
			/// </summary>
			public IRadarLocationCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Z;
#pragma warning disable 0169
			/// <summary>
			/// Creates the wrapping delegate once; n_OnComplete below must keep the same parameter
			/// shape as _JniMarshal_PPLLZ_V.
			/// </summary>
			static Delegate GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_ZHandler ()
			{
				if (cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Z == null)
					cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Z);
				return cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Z;
			}

			/// <summary>
			/// Called from Java with raw handles for the status and the android.location.Location,
			/// plus the stopped flag.
			/// </summary>
			static void n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_location, bool stopped)
			{
				global::VelteLix.AndroidBinding.Radar.IRadarLocationCallback __this = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.IRadarLocationCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::VelteLix.AndroidBinding.Radar.RadarStatus? status = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarStatus> (native_status, JniHandleOwnership.DoNotTransfer)!;
				// The Location handle is wrapped without taking ownership, because the JNI frame
				// still owns it.
				global::Android.Locations.Location? location = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_location, JniHandleOwnership.DoNotTransfer)!;
				// Null Java arguments reach the managed implementation as null values.
				__this.OnComplete (status!, location!, stopped);
			}
#pragma warning restore 0169

			IntPtr id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Z;
			/// <summary>
			/// Packs status, location and stopped into three JValue slots, with zero handles
			/// standing for null objects.
			/// </summary>
			public unsafe void OnComplete (global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::Android.Locations.Location location, bool stopped)
			{
				// The descriptor names android.location.Location, so the Java method must take
				// that exact type for the lookup to succeed.
				if (id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Z == IntPtr.Zero)
					id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Z = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Landroid/location/Location;Z)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (status == null ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				__args [1] = new JValue (location == null ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
				__args [2] = new JValue (stopped);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Landroid_location_Location_Z, __args);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationServicesProvider']"
		[global::Android.Runtime.Register ("io/radar/sdk/Radar$RadarLocationServicesProvider", DoNotGenerateAcw=true)]
		public sealed partial class RadarLocationServicesProvider : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationServicesProvider']/field[@name='GOOGLE']"
			[Register ("GOOGLE")]
			public static global::VelteLix.AndroidBinding.Radar.RadarLocationServicesProvider Google {
				get {
					// The key has the form field name, dot, JNI type descriptor. Each access reads
					// the static field again and wraps the local reference that comes back;
					// TransferLocalRef lets the wrapper take over and release that reference.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationServicesProvider> (_members.StaticFields.GetObjectValue ("GOOGLE.Lio/radar/sdk/Radar$RadarLocationServicesProvider;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationServicesProvider']/field[@name='HUAWEI']"
			[Register ("HUAWEI")]
			public static global::VelteLix.AndroidBinding.Radar.RadarLocationServicesProvider Huawei {
				get {
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationServicesProvider> (_members.StaticFields.GetObjectValue ("HUAWEI.Lio/radar/sdk/Radar$RadarLocationServicesProvider;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Peer metadata for the Java enum. Every static field read and static method call in
			/// this class goes through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/Radar$RadarLocationServicesProvider", typeof (RadarLocationServicesProvider));

			/// <summary>
			/// Handle of the Java enum class, from the shared metadata rather than from any
			/// instance.
			/// </summary>
			internal static IntPtr class_ref {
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
				// Returns the enum class itself; because the enum is sealed, no subclass can have
				// a different runtime class.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java enum constant; transfer decides whether this peer owns the
			/// reference.
			/// </summary>
			internal RadarLocationServicesProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationServicesProvider']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarLocationServicesProvider;", "")]
			public static unsafe global::VelteLix.AndroidBinding.Radar.RadarLocationServicesProvider ValueOf (string? value)
			{
				// Makes a Java string from the managed name; the finally block releases it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Java's Enum.valueOf throws for a name with no matching constant or for a
					// null name, and that Java exception reaches the caller here.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarLocationServicesProvider;", __args);
					// The returned reference is local, and TransferLocalRef hands its release to
					// the managed peer.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationServicesProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Runs on success and on exception, so the temporary Java string is freed on
					// every path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationServicesProvider']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/radar/sdk/Radar$RadarLocationServicesProvider;", "")]
			public static unsafe global::VelteLix.AndroidBinding.Radar.RadarLocationServicesProvider[] Values ()
			{
				const string __id = "values.()[Lio/radar/sdk/Radar$RadarLocationServicesProvider;";
				// values takes no parameters, so no argument buffer is passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the returned Java array to a managed array of peers and takes over the
				// array's local reference. Java's values() returns a fresh array on each call, so
				// changing it has no effect on the enum.
				return (global::VelteLix.AndroidBinding.Radar.RadarLocationServicesProvider[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.Radar.RadarLocationServicesProvider));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationSource']"
		[global::Android.Runtime.Register ("io/radar/sdk/Radar$RadarLocationSource", DoNotGenerateAcw=true)]
		public sealed partial class RadarLocationSource : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationSource']/field[@name='BACKGROUND_LOCATION']"
			[Register ("BACKGROUND_LOCATION")]
			public static global::VelteLix.AndroidBinding.Radar.RadarLocationSource BackgroundLocation {
				get {
					// For example, the key
					// BACKGROUND_LOCATION.Lio/radar/sdk/Radar$RadarLocationSource; means field
					// BACKGROUND_LOCATION of that enum type. Each read returns a wrapper for the
					// current field value.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationSource> (_members.StaticFields.GetObjectValue ("BACKGROUND_LOCATION.Lio/radar/sdk/Radar$RadarLocationSource;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationSource']/field[@name='BEACON_ENTER']"
			[Register ("BEACON_ENTER")]
			public static global::VelteLix.AndroidBinding.Radar.RadarLocationSource BeaconEnter {
				get {
					// Same field-read pattern as the other constants: a fresh lookup on every
					// access, with the local reference handed to the wrapper.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationSource> (_members.StaticFields.GetObjectValue ("BEACON_ENTER.Lio/radar/sdk/Radar$RadarLocationSource;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationSource']/field[@name='BEACON_EXIT']"
			[Register ("BEACON_EXIT")]
			public static global::VelteLix.AndroidBinding.Radar.RadarLocationSource BeaconExit {
				get {
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationSource> (_members.StaticFields.GetObjectValue ("BEACON_EXIT.Lio/radar/sdk/Radar$RadarLocationSource;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationSource']/field[@name='FOREGROUND_LOCATION']"
			[Register ("FOREGROUND_LOCATION")]
			public static global::VelteLix.AndroidBinding.Radar.RadarLocationSource ForegroundLocation {
				get {
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationSource> (_members.StaticFields.GetObjectValue ("FOREGROUND_LOCATION.Lio/radar/sdk/Radar$RadarLocationSource;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationSource']/field[@name='GEOFENCE_DWELL']"
			[Register ("GEOFENCE_DWELL")]
			public static global::VelteLix.AndroidBinding.Radar.RadarLocationSource GeofenceDwell {
				get {
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationSource> (_members.StaticFields.GetObjectValue ("GEOFENCE_DWELL.Lio/radar/sdk/Radar$RadarLocationSource;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationSource']/field[@name='GEOFENCE_ENTER']"
			[Register ("GEOFENCE_ENTER")]
			public static global::VelteLix.AndroidBinding.Radar.RadarLocationSource GeofenceEnter {
				get {
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationSource> (_members.StaticFields.GetObjectValue ("GEOFENCE_ENTER.Lio/radar/sdk/Radar$RadarLocationSource;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationSource']/field[@name='GEOFENCE_EXIT']"
			[Register ("GEOFENCE_EXIT")]
			public static global::VelteLix.AndroidBinding.Radar.RadarLocationSource GeofenceExit {
				get {
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationSource> (_members.StaticFields.GetObjectValue ("GEOFENCE_EXIT.Lio/radar/sdk/Radar$RadarLocationSource;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationSource']/field[@name='MANUAL_LOCATION']"
			[Register ("MANUAL_LOCATION")]
			public static global::VelteLix.AndroidBinding.Radar.RadarLocationSource ManualLocation {
				get {
					// The text before the dot must match the Java field name exactly, or the
					// static field lookup fails.
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationSource> (_members.StaticFields.GetObjectValue ("MANUAL_LOCATION.Lio/radar/sdk/Radar$RadarLocationSource;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationSource']/field[@name='MOCK_LOCATION']"
			[Register ("MOCK_LOCATION")]
			public static global::VelteLix.AndroidBinding.Radar.RadarLocationSource MockLocation {
				get {
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationSource> (_members.StaticFields.GetObjectValue ("MOCK_LOCATION.Lio/radar/sdk/Radar$RadarLocationSource;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationSource']/field[@name='UNKNOWN']"
			[Register ("UNKNOWN")]
			public static global::VelteLix.AndroidBinding.Radar.RadarLocationSource Unknown {
				get {
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationSource> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lio/radar/sdk/Radar$RadarLocationSource;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Metadata shared by every constant property and static method of this enum.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/Radar$RadarLocationSource", typeof (RadarLocationSource));

			internal static IntPtr class_ref {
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
				// Uses the enum class from the shared metadata, as in the other enum.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java constant handle; GetObject reaches this constructor when it builds a
			/// new peer.
			/// </summary>
			internal RadarLocationSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationSource']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarLocationSource;", "")]
			public static unsafe global::VelteLix.AndroidBinding.Radar.RadarLocationSource ValueOf (string? value)
			{
				// Temporary Java string holding the constant name, freed in the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// The lookup key joins the method name and its JNI signature with a dot.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/radar/sdk/Radar$RadarLocationSource;", __args);
					return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarLocationSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Frees the Java string even when valueOf throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLocationSource']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/radar/sdk/Radar$RadarLocationSource;", "")]
			public static unsafe global::VelteLix.AndroidBinding.Radar.RadarLocationSource[] Values ()
			{
				const string __id = "values.()[Lio/radar/sdk/Radar$RadarLocationSource;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Builds a managed array of peers from the Java array and releases the local array
				// reference.
				return (global::VelteLix.AndroidBinding.Radar.RadarLocationSource[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.Radar.RadarLocationSource));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk']/class[@name='Radar$RadarLogConversionCallback']"
		[global::Android.Runtime.Register ("io/radar/sdk/Radar$RadarLogConversionCallback", DoNotGenerateAcw=true)]
		internal partial class IRadarLogConversionCallbackInvoker : global::Java.Lang.Object, global::VelteLix.AndroidBinding.Radar.IRadarLogConversionCallback {

			/// <summary>
			/// Peer metadata for the conversion callback interface; java_class_ref and
			/// ThresholdType read it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/Radar$RadarLogConversionCallback", typeof (IRadarLogConversionCallbackInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the implementing object's concrete class, which the constructor found.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static global::VelteLix.AndroidBinding.Radar.IRadarLogConversionCallback GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.IRadarLogConversionCallback> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException naming the actual Java class when the handle does
				// not implement the expected interface.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
											JNIEnv.GetClassNameFromInstance (handle), "io.radar.sdk.Radar.RadarLogConversionCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// After this the instance holds no class reference, and a repeated Dispose does
				// nothing here.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs before the base constructor, and the global class reference is taken
			/// only after the handle is accepted.
			/// </summary>
			public IRadarLogConversionCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarEvent_;
#pragma warning disable 0169
			/// <summary>
			/// This callback has no boolean parameter, so the delegate shape is _JniMarshal_PPLL_V:
			/// env, object and two object handles.
			/// </summary>
			static Delegate GetOnComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarEvent_Handler ()
			{
				if (cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarEvent_ == null)
					cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarEvent_);
				return cb_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarEvent_;
			}

			/// <summary>
			/// Receives raw handles for status and event from Java, with no ownership handed over.
			/// </summary>
			static void n_OnComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_e)
			{
				global::VelteLix.AndroidBinding.Radar.IRadarLogConversionCallback __this = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.IRadarLogConversionCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::VelteLix.AndroidBinding.Radar.RadarStatus? status = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.Radar.RadarStatus> (native_status, JniHandleOwnership.DoNotTransfer)!;
				global::VelteLix.AndroidBinding.RadarEvent? e = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarEvent> (native_e, JniHandleOwnership.DoNotTransfer)!;
				// Passes the wrapped status and event to the managed implementation, as null when
				// Java passed null.
				__this.OnComplete (status!, e!);
			}
#pragma warning restore 0169

			IntPtr id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarEvent_;
			/// <summary>
			/// Two JValue slots: status in slot 0 and the event in slot 1, with zero handles for
			/// null objects.
			/// </summary>
			public unsafe void OnComplete (global::VelteLix.AndroidBinding.Radar.RadarStatus status, global::VelteLix.AndroidBinding.RadarEvent e)
			{
				if (id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarEvent_ == IntPtr.Zero)
					id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarEvent_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lio/radar/sdk/Radar$RadarStatus;Lio/radar/sdk/model/RadarEvent;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (status == null ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				__args [1] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// Calls the Java implementation through the cached method ID on this object's
				// handle.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lio_radar_sdk_Radar_RadarStatus_Lio_radar_sdk_model_RadarEvent_, __args);
			}

		}
	}
}
