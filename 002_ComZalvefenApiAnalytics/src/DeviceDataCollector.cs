using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zalvefen.Api.Analytics {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='DeviceDataCollector']"
	[global::Android.Runtime.Register ("com/zalvefen/api/analytics/DeviceDataCollector", DoNotGenerateAcw=true)]
	public  class DeviceDataCollector : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zalvefen/api/analytics/DeviceDataCollector", typeof (DeviceDataCollector));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected DeviceDataCollector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='DeviceDataCollector.CollectionStatus']"
		[global::Android.Runtime.Register ("com/zalvefen/api/analytics/DeviceDataCollector$CollectionStatus", DoNotGenerateAcw=true)]
		public sealed class CollectionStatus : global::Java.Lang.Enum {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/zalvefen/api/analytics/DeviceDataCollector$CollectionStatus", typeof (CollectionStatus));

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

			internal CollectionStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
