/*
 * Gives .NET code a typed wrapper for a Java exception class, so that a Java exception of that
 * class surfaces as RateLimitException. The members below only tie the wrapper to its Java class
 * through the shared _members table.
 */
using System;
using System.Runtime.CompilerServices;
using Com.Braintreepayments.Api;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='RateLimitException']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/RateLimitException", DoNotGenerateAcw=true)]
	public partial class RateLimitException : global::Java.Lang.Exception {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1041:ObsoleteBecauseJniPeerMembers", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1041:ObsoleteBecauseJniPeerMembers", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1041:ObsoleteBecauseJniPeerMembers", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java exception reference. It is protected, so only this type and its
		/// subclasses can call it, and transfer decides who owns the reference afterwards.
		/// </summary>
		protected RateLimitException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lookup table built once from the JNI class name; class_ref and the overrides above all
		/// read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/RateLimitException", typeof (RateLimitException));
	}
}
