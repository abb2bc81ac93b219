/*
 * Binds the sealed Java class FormSession from the analytics model package. Its wrappers share one
 * static members object, and the type cannot be subclassed in C#.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zalvefen.Api.Analytics.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='FormSession']"
	[global::Android.Runtime.Register ("com/zalvefen/api/analytics/model/FormSession", DoNotGenerateAcw=true)]
	public sealed class FormSession : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zalvefen/api/analytics/model/FormSession", typeof (FormSession));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so only this assembly can create wrappers from raw Java handles.
		/// </summary>
		internal FormSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
