/*
 * Wraps a Java polygon geometry, a subclass of the geofence geometry binding, and exposes its
 * constructor, its center, its radius and its coordinate list through JNI. Each getter calls its
 * Java method nonvirtually by a "name.signature" key through the shared static member table. It
 * then turns the result into a .NET value, wrapper or array.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPolygonGeometry']"
	[global::Android.Runtime.RegisterAttribute ("io/radar/sdk/model/RadarPolygonGeometry", DoNotGenerateAcw=true)]
	public sealed unsafe partial class RadarPolygonGeometry : global::VelteLix.AndroidBinding.RadarGeofenceGeometry {

		/// <summary>
		/// Class handle from this type's own member table; it hides the base geometry type's
		/// class_ref.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points inherited operations at this class's member table instead of the parent
		/// geometry's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// The class handle and the managed type below both come from _members, so they stay
			// paired.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java instance; the ownership flag
		/// is passed on to the base.
		/// </summary>
		internal RadarPolygonGeometry (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}



		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPolygonGeometry']/constructor[@name='RadarPolygonGeometry' and count(parameter)=3 and parameter[1][@type='io.radar.sdk.model.RadarCoordinate[]'] and parameter[2][@type='io.radar.sdk.model.RadarCoordinate'] and parameter[3][@type='double']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "([Lio/radar/sdk/model/RadarCoordinate;Lio/radar/sdk/model/RadarCoordinate;D)V", "")]
		public unsafe RadarPolygonGeometry (global::VelteLix.AndroidBinding.RadarCoordinate?[]? coordinates, global::VelteLix.AndroidBinding.RadarCoordinate? center, double radius) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this peer, so no second
			// one is built.
			if (Handle != IntPtr.Zero)
				return;

			// The coordinates are copied into a new Java array that this constructor owns and
			// releases in finally.
			IntPtr native_coordinates = global::Android.Runtime.JNIEnv.NewArray (coordinates);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_coordinates);
				__args [1] = new JniArgumentValue ((center == null) ? IntPtr.Zero : ((global::Java.Lang.Object) center).Handle);
				// The radius is a primitive double, carried by value in its slot, so there is no
				// reference to release.
				__args [2] = new JniArgumentValue (radius);
				// Start, SetHandle and Finish share one signature and one argument block, and the
				// handle is attached before Finish runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("([Lio/radar/sdk/model/RadarCoordinate;Lio/radar/sdk/model/RadarCoordinate;D)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([Lio/radar/sdk/model/RadarCoordinate;Lio/radar/sdk/model/RadarCoordinate;D)V", this, __args);
			} finally {
				// The copy-back and release run only for a non-null coordinates array. CopyArray
				// writes the Java elements back into the managed array.
				if (coordinates != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_coordinates, coordinates);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_coordinates);
				}
				// Keeps the managed array and the center wrapper reachable until the call has used
				// their handles.
				global::System.GC.KeepAlive (coordinates);
				global::System.GC.KeepAlive (center);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPolygonGeometry']/method[@name='getCenter' and count(parameter)=0]"
		public global::VelteLix.AndroidBinding.RadarCoordinate? Center {
			[global::Android.Runtime.RegisterAttribute ("getCenter", "()Lio/radar/sdk/model/RadarCoordinate;", "")]
			get {
				const string __id = "getCenter.()Lio/radar/sdk/model/RadarCoordinate;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarCoordinate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPolygonGeometry']/method[@name='getRadius' and count(parameter)=0]"
		public unsafe double Radius {
			[global::Android.Runtime.RegisterAttribute ("getRadius", "()D", "")]
			get {
				const string __id = "getRadius.()D";
				// The Java double comes back by value, so nothing needs freeing.
				var __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarPolygonGeometry']/method[@name='getCoordinates' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("getCoordinates", "()[Lio/radar/sdk/model/RadarCoordinate;", "")]
		public unsafe global::VelteLix.AndroidBinding.RadarCoordinate?[]? GetCoordinates ()
		{
			const string __id = "getCoordinates.()[Lio/radar/sdk/model/RadarCoordinate;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// GetArray returns a plain Array, which is cast to the coordinate wrapper array; the
			// returned local reference is freed through the transfer flag.
			return (global::VelteLix.AndroidBinding.RadarCoordinate?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarCoordinate));
		}

		/// <summary>
		/// Static member table for this Java class; each "name.signature" key above must match one
		/// of its methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarPolygonGeometry", typeof (RadarPolygonGeometry));
	}
}
