// WARNING: This file is auto-generated. Do not edit.

using System;
using Android.Runtime;
using Java.Interop;
using Android.OS;
using Android.Graphics;
using Java.Util;
using Java.Lang;

namespace VelteLix.AndroidBinding
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarContext']"
    [global::Android.Runtime.Register("io/radar/sdk/model/RadarContext", DoNotGenerateAcw=true)]
    public sealed class RadarContext : global::Java.Lang.Object
    {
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        internal RadarContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarContext']/constructor[@name='RadarContext' and count(parameter)=6 and parameter[1][@type='io.radar.sdk.model.RadarGeofence[]'] and parameter[2][@type='io.radar.sdk.model.RadarPlace'] and parameter[3][@type='io.radar.sdk.model.RadarRegion'] and parameter[4][@type='io.radar.sdk.model.RadarRegion'] and parameter[5][@type='io.radar.sdk.model.RadarRegion'] and parameter[6][@type='io.radar.sdk.model.RadarRegion']]"
        [global::Android.Runtime.Register (".ctor", "([Lio/radar/sdk/model/RadarGeofence;Lio/radar/sdk/model/RadarPlace;Lio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;)V", "")]
        public unsafe RadarContext (global::VelteLix.AndroidBinding.RadarGeofence[] geofences, global::VelteLix.AndroidBinding.RadarPlace? place, global::VelteLix.AndroidBinding.RadarRegion? country, global::VelteLix.AndroidBinding.RadarRegion? state, global::VelteLix.AndroidBinding.RadarRegion? dma, global::VelteLix.AndroidBinding.RadarRegion? postalCode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_geofences = JNIEnv.NewArray (geofences);
            try {
                const string __id = "([Lio/radar/sdk/model/RadarGeofence;Lio/radar/sdk/model/RadarPlace;Lio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;Lio/radar/sdk/model/RadarRegion;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_geofences);
				__args [1] = new JniArgumentValue ((place == null) ? IntPtr.Zero : ((global::Java.Lang.Object) place).Handle);
				__args [2] = new JniArgumentValue ((country == null) ? IntPtr.Zero : ((global::Java.Lang.Object) country).Handle);
				__args [3] = new JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				__args [4] = new JniArgumentValue ((dma == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dma).Handle);
				__args [5] = new JniArgumentValue ((postalCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) postalCode).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                if (geofences != null) {
                    JNIEnv.CopyArray (native_geofences, geofences);
                    JNIEnv.DeleteLocalRef (native_geofences);
                }
		GC.KeepAlive (geofences);
		GC.KeepAlive (place);
		GC.KeepAlive (country);
		GC.KeepAlive (state);
		GC.KeepAlive (dma);
		GC.KeepAlive (postalCode);
            }
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarContext", typeof (global::VelteLix.AndroidBinding.RadarContext));

        // Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarContext']/field[@name='country']"
        public unsafe global::VelteLix.AndroidBinding.RadarRegion? Country {
            [global::Android.Runtime.Register ("getCountry", "()Lio/radar/sdk/model/RadarRegion;", "")]
            get {
                const string __id = "getCountry.()Lio/radar/sdk/model/RadarRegion;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRegion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarContext']/field[@name='dma']"
        public unsafe global::VelteLix.AndroidBinding.RadarRegion? Dma {
            [global::Android.Runtime.Register ("getDma", "()Lio/radar/sdk/model/RadarRegion;", "")]
            get {
                const string __id = "getDma.()Lio/radar/sdk/model/RadarRegion;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRegion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarContext']/field[@name='place']"
        public unsafe global::VelteLix.AndroidBinding.RadarPlace? Place {
            [global::Android.Runtime.Register ("getPlace", "()Lio/radar/sdk/model/RadarPlace;", "")]
            get {
                const string __id = "getPlace.()Lio/radar/sdk/model/RadarPlace;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarPlace> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarContext']/field[@name='postalCode']"
        public unsafe global::VelteLix.AndroidBinding.RadarRegion? PostalCode {
            [global::Android.Runtime.Register ("getPostalCode", "()Lio/radar/sdk/model/RadarRegion;", "")]
            get {
                const string __id = "getPostalCode.()Lio/radar/sdk/model/RadarRegion;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRegion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarContext']/field[@name='state']"
        public unsafe global::VelteLix.AndroidBinding.RadarRegion? State {
            [global::Android.Runtime.Register ("getState", "()Lio/radar/sdk/model/RadarRegion;", "")]
            get {
                const string __id = "getState.()Lio/radar/sdk/model/RadarRegion;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarRegion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarContext']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [global::Android.Runtime.Register ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarContext;", "")]
        public static unsafe global::VelteLix.AndroidBinding.RadarContext? FromJson (global::Org.Json.JSONObject? obj)
        {
            const string __id = "fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarContext;";
            try {
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarContext> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
		GC.KeepAlive (obj);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarContext']/method[@name='getGeofences' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getGeofences", "()[Lio/radar/sdk/model/RadarGeofence;", "")]
        public unsafe global::VelteLix.AndroidBinding.RadarGeofence[] GetGeofences ()
        {
            const string __id = "getGeofences.()[Lio/radar/sdk/model/RadarGeofence;";

			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return (global::VelteLix.AndroidBinding.RadarGeofence[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarGeofence));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarContext']/method[@name='toJson' and count(parameter)=0]"
        [global::Android.Runtime.Register ("toJson", "()Lorg/json/JSONObject;", "")]
        public unsafe global::Org.Json.JSONObject ToJson ()
        {
            const string __id = "toJson.()Lorg/json/JSONObject;";

			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
