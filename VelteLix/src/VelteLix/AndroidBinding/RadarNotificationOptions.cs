/*
 * Binds the Java RadarNotificationOptions class as a managed peer that carries no members of its
 * own, so it can only be held and passed back to the SDK.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarNotificationOptions']"
	[global::Android.Runtime.Register ("io/radar/sdk/RadarNotificationOptions", DoNotGenerateAcw=true)]
	public sealed class RadarNotificationOptions : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/RadarNotificationOptions", typeof (RadarNotificationOptions));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer takes ownership of
		/// it.
		/// </summary>
		internal RadarNotificationOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
