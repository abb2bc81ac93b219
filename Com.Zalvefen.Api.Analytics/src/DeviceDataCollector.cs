/*
 * Binds the Java class DeviceDataCollector and its nested Java enum CollectionStatus. Each type
 * keeps its own static JNI members, so neither uses the other's class lookup. Outside code can
 * wrap Java objects as DeviceDataCollector only through a derived type, and cannot wrap them as
 * CollectionStatus at all.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zalvefen.Api.Analytics {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='DeviceDataCollector']"
	[global::Android.Runtime.Register ("com/zalvefen/api/analytics/DeviceDataCollector", DoNotGenerateAcw=true)]
	public class DeviceDataCollector : global::Java.Lang.Object {
		/// <summary>
		/// The members of the outer class only; the nested enum does not read this field.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zalvefen/api/analytics/DeviceDataCollector", typeof (DeviceDataCollector));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected DeviceDataCollector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='DeviceDataCollector.CollectionStatus']"
		[global::Android.Runtime.Register ("com/zalvefen/api/analytics/DeviceDataCollector$CollectionStatus", DoNotGenerateAcw=true)]
		public sealed class CollectionStatus : global::Java.Lang.Enum {
			/// <summary>
			/// The "$" in the JNI name marks a nested Java class. Inside CollectionStatus this
			/// field hides the outer field of the same name, so the overrides below resolve the
			/// enum's class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/zalvefen/api/analytics/DeviceDataCollector$CollectionStatus", typeof (CollectionStatus));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Internal, so only this assembly can wrap Java handles as CollectionStatus.
			/// </summary>
			internal CollectionStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
