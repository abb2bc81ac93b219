/*
 * Binds the Java RadarChain model class as a managed peer that only holds a Java instance; it
 * exposes no Java members, just the JNI class lookup and the handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk.model']/class[@name='RadarChain']"
	[global::Android.Runtime.Register ("io/radar/sdk/model/RadarChain", DoNotGenerateAcw=true)]
	public sealed class RadarChain : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/model/RadarChain", typeof (RadarChain));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The runtime calls this to wrap an existing Java reference; transfer says whether the new
		/// peer takes ownership of it.
		/// </summary>
		internal RadarChain (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
