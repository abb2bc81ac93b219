using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zalvefen.Api.Analytics {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='BatteryInfoReceiver']"
	[global::Android.Runtime.Register ("com/zalvefen/api/analytics/BatteryInfoReceiver", DoNotGenerateAcw=true)]
	public  class BatteryInfoReceiver : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zalvefen/api/analytics/BatteryInfoReceiver", typeof (BatteryInfoReceiver));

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

		protected BatteryInfoReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
