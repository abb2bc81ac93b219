/*
 * Wraps the Java class com/braintreepayments/api/PayPalDataCollectorRequest, which holds a
 * location-consent flag and a risk correlation id and is passed to the request-based
 * CollectDeviceData overload. The public constructor builds the Java object from those two values.
 * Each property and method is a single nonvirtual Java call made through the static _members
 * table. Strings are turned into Java local references for the call and released afterwards, and
 * returned Java strings and objects are converted with ownership of their local reference taken
 * over.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalDataCollectorRequest']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/PayPalDataCollectorRequest", DoNotGenerateAcw=true)]
	public sealed class PayPalDataCollectorRequest : global::Java.Lang.Object {
		/// <summary>
		/// Static JNI lookup table for this Java class; every member below resolves its Java method
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/PayPalDataCollectorRequest", typeof (PayPalDataCollectorRequest));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object resolve its JNI calls against this class's _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:RUC", Justification="It is not possible to trim Java Object constructors.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:RUC", Justification="It is not possible to trim Java Object constructors.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override unsafe IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:RUC", Justification="It is not possible to trim Java Object constructors.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override unsafe global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Internal, so outside code cannot wrap an arbitrary Java reference as a request and must
		/// use the public constructor.
		/// </summary>
		internal PayPalDataCollectorRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalDataCollectorRequest']/constructor[@name='PayPalDataCollectorRequest' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(ZLjava/lang/String;)V", "")]
		public unsafe PayPalDataCollectorRequest (bool hasUserLocationConsent, string riskCorrelationId)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a handle is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// The Java copy of riskCorrelationId lives only as a local reference, which is deleted
			// in the finally block once construction ends.
			IntPtr native_riskCorrelationId = JNIEnv.NewString (riskCorrelationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The bool is passed as a JNI boolean, matching the Z in the constructor
				// signature.
				__args [0] = new JniArgumentValue (hasUserLocationConsent);
				__args [1] = new JniArgumentValue (native_riskCorrelationId);
				// Same start, attach, finish order as the collector's constructor: the handle is
				// set on this peer before FinishCreateInstance uses it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ZLjava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ZLjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_riskCorrelationId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalDataCollectorRequest']/method[@name='getHasUserLocationConsent' and count(parameter)=0]"
		public unsafe bool HasUserLocationConsent {
			[global::Android.Runtime.Register ("getHasUserLocationConsent", "()Z", "")]
			get {
				const string __id = "getHasUserLocationConsent.()Z";
				try {
					// No arguments are needed, so null is passed in place of an argument array.
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalDataCollectorRequest']/method[@name='getRiskCorrelationId' and count(parameter)=0]"
		public unsafe string? RiskCorrelationId {
			[global::Android.Runtime.Register ("getRiskCorrelationId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getRiskCorrelationId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Converts the returned Java string to a managed string; TransferLocalRef
					// releases the returned local reference as part of the conversion.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalDataCollectorRequest']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Z", "")]
		public unsafe bool Component1 ()
		{
			// Calls the Java component1 accessor nonvirtually and returns its boolean result as
			// is.
			const string __id = "component1.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalDataCollectorRequest']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string? Component2 ()
		{
			const string __id = "component2.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Returns the component2 string from Java, with the returned local reference
				// released during conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='PayPalDataCollectorRequest']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("copy", "(ZLjava/lang/String;)Lcom/braintreepayments/api/PayPalDataCollectorRequest;", "")]
		public unsafe global::Com.Braintreepayments.Api.PayPalDataCollectorRequest? Copy (bool hasUserLocationConsent, string? riskCorrelationId)
		{
			const string __id = "copy.(ZLjava/lang/String;)Lcom/braintreepayments/api/PayPalDataCollectorRequest;";
			// The new correlation id is sent as a temporary Java string; the current object is
			// called as the target, so the copy is produced on the Java side.
			IntPtr native_riskCorrelationId = JNIEnv.NewString (riskCorrelationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (hasUserLocationConsent);
				__args [1] = new JniArgumentValue (native_riskCorrelationId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java object as a managed request peer that takes over the
				// returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.PayPalDataCollectorRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the temporary Java string whether or not the copy call succeeded.
				JNIEnv.DeleteLocalRef (native_riskCorrelationId);
			}
		}
	}
}
