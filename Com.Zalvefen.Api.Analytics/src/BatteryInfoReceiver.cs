/*
 * Binds the Java broadcast receiver com/zalvefen/api/analytics/BatteryInfoReceiver on top of
 * Android's BroadcastReceiver binding. Its three overrides return, in expression form, the shared
 * static members, the Java class handle and the managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zalvefen.Api.Analytics {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='BatteryInfoReceiver']"
	[global::Android.Runtime.Register ("com/zalvefen/api/analytics/BatteryInfoReceiver", DoNotGenerateAcw=true)]
	public class BatteryInfoReceiver : global::Android.Content.BroadcastReceiver {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zalvefen/api/analytics/BatteryInfoReceiver", typeof (BatteryInfoReceiver));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps a Java receiver that already exists, passing the handle and the ownership choice
		/// to the BroadcastReceiver base.
		/// </summary>
		protected BatteryInfoReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
