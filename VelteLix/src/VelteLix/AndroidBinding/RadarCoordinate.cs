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
    // Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarCoordinate']"
    [global::Android.Runtime.Register("io/radar/sdk/model/RadarCoordinate", DoNotGenerateAcw=true)]
    public sealed class RadarCoordinate : global::Java.Lang.Object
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

        internal RadarCoordinate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarCoordinate']/constructor[@name='RadarCoordinate' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
        [global::Android.Runtime.Register (".ctor", "(DD)V", "")]
        public unsafe RadarCoordinate (double latitude, double longitude) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(DD)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (latitude);
				__args [1] = new JniArgumentValue (longitude);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarCoordinate", typeof (global::VelteLix.AndroidBinding.RadarCoordinate));

        // Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarCoordinate']/field[@name='latitude']"
        public unsafe double Latitude {
            [global::Android.Runtime.Register ("getLatitude", "()D", "")]
            get {
                const string __id = "getLatitude.()D";

				var __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod (__id, this, null);
				return __rm;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarCoordinate']/field[@name='longitude']"
        public unsafe double Longitude {
            [global::Android.Runtime.Register ("getLongitude", "()D", "")]
            get {
                const string __id = "getLongitude.()D";

				var __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod (__id, this, null);
				return __rm;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarCoordinate']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
        [global::Android.Runtime.Register ("fromJson", "(Lorg/json/JSONArray;)[Lio/radar/sdk/model/RadarCoordinate;", "")]
        public static unsafe global::VelteLix.AndroidBinding.RadarCoordinate[] FromJson (global::Org.Json.JSONArray? arr)
        {
            const string __id = "fromJson.(Lorg/json/JSONArray;)[Lio/radar/sdk/model/RadarCoordinate;";
            try {
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((arr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arr).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return (global::VelteLix.AndroidBinding.RadarCoordinate[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::VelteLix.AndroidBinding.RadarCoordinate));
            } finally {
		GC.KeepAlive (arr);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarCoordinate']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [global::Android.Runtime.Register ("fromJson", "(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarCoordinate;", "")]
        public static unsafe global::VelteLix.AndroidBinding.RadarCoordinate? FromJson (global::Org.Json.JSONObject? obj)
        {
            const string __id = "fromJson.(Lorg/json/JSONObject;)Lio/radar/sdk/model/RadarCoordinate;";
            try {
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarCoordinate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
		GC.KeepAlive (obj);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarCoordinate']/method[@name='toJson' and count(parameter)=0]"
        [global::Android.Runtime.Register ("toJson", "()Lorg/json/JSONObject;", "")]
        public unsafe global::Org.Json.JSONObject ToJson ()
        {
            const string __id = "toJson.()Lorg/json/JSONObject;";

			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
