/*
 * Binds the Java RadarRegion model class as a managed peer with no exposed members, so it can be
 * held but not read from managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarRegion']"
	[global::Android.Runtime.Register ("io/radar/sdk/model/RadarRegion", DoNotGenerateAcw=true)]
	public sealed class RadarRegion : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarRegion", typeof (RadarRegion));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer owns it.
		/// </summary>
		internal RadarRegion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
