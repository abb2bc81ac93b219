using System;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarRegion']"
	[global::Android.Runtime.Register ("io/radar/sdk/model/RadarRegion", DoNotGenerateAcw=true)]
	public sealed class RadarRegion : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarRegion", typeof (RadarRegion));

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

		internal RadarRegion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
