/*
 * Binds the Java RadarEvent model class and its nested RadarEventType enum as managed peers, and
 * exposes only the event's type. Reading Type calls the Java getType method and wraps the returned
 * enum object. RadarEvent.From then turns that object into a managed enum by name through
 * RadarSDKImpl.ToEnum.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarEvent']"
	[global::Android.Runtime.Register ("io/radar/sdk/model/RadarEvent", DoNotGenerateAcw=true)]
	public sealed class RadarEvent : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarEvent", typeof (RadarEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal RadarEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::VelteLix.AndroidBinding.RadarEvent.RadarEventType? Type {
			[Register ("getType", "()Lio/radar/sdk/model/RadarEvent$RadarEventType;", "")]
			get {
				const string __id = "getType.()Lio/radar/sdk/model/RadarEvent$RadarEventType;";
				// Calls getType on this exact Java class without virtual dispatch and passes no
				// arguments.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns it. A null Java result gives null, and ToEnum reads that as Unknown.
				return global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarEvent.RadarEventType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarEvent.RadarEventType']"
		[global::Android.Runtime.Register ("io/radar/sdk/model/RadarEvent$RadarEventType", DoNotGenerateAcw=true)]
		public sealed class RadarEventType : global::Java.Lang.Enum {
			/// <summary>
			/// The nested enum keeps its own member cache, keyed by the Java name of the inner
			/// class, which uses the $ separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarEvent$RadarEventType", typeof (RadarEventType));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			internal RadarEventType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
