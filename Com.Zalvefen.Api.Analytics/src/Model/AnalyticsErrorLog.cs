/*
 * Wraps a Java object of class com/zalvefen/api/analytics/model/AnalyticsErrorLog so managed code
 * can create it and read or write its two string values through JNI. Every member goes through the
 * one static _members lookup, which finds Java methods by name-and-signature strings such as
 * "getMessage.()Ljava/lang/String;". Managed strings are turned into JNI local references before
 * each call and deleted in finally blocks. Returned references are handed to managed wrappers with
 * TransferLocalRef. A Java instance must be attached by a constructor before any other member is
 * used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zalvefen.Api.Analytics.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AnalyticsErrorLog']"
	[global::Android.Runtime.Register ("com/zalvefen/api/analytics/model/AnalyticsErrorLog", DoNotGenerateAcw=true)]
	public sealed class AnalyticsErrorLog : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for com/zalvefen/api/analytics/model/AnalyticsErrorLog, taken from the
		/// shared _members lookup so the class is resolved once per type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared _members so the base Java.Lang.Object calls resolve against this Java
		/// class and not against java/lang/Object.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class handle to the base class; it comes from _members, as
		/// class_ref does, so the two always agree.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type that _members was built for, which is typeof
		/// (AnalyticsErrorLog).
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, such as the one returned by Copy. The
		/// transfer value says whether this wrapper takes over the handle or leaves it with the
		/// caller.
		/// </summary>
		internal AnalyticsErrorLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AnalyticsErrorLog']/constructor[@name='AnalyticsErrorLog']"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AnalyticsErrorLog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given IntPtr.Zero, so a non-zero Handle means a Java peer is
			// already attached; returning here keeps a second Java instance from being created.
			if (Handle != IntPtr.Zero)
				return;

			// Creation takes three steps that must stay in this order and use the same "()V"
			// signature: StartCreateInstance makes the Java object, SetHandle takes ownership of
			// its local reference, and FinishCreateInstance completes the setup for this wrapper.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AnalyticsErrorLog']/constructor[@name='AnalyticsErrorLog' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe AnalyticsErrorLog (string? exception, string? message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the no-argument constructor: an attached peer ends construction early.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_exception = JNIEnv.NewString (exception);
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// Argument order must match the signature: exception goes into slot 0, message
				// into slot 1.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_exception);
				__args [1] = new JniArgumentValue (native_message);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// The two string references are needed only during the call, so they are freed
				// here even if creation throws. The new object's own reference was already taken
				// over by SetHandle.
				JNIEnv.DeleteLocalRef (native_exception);
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		/// <summary>
		/// The Java class name here must match the Register attribute on the class, because every
		/// member resolves its methods through this lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zalvefen/api/analytics/model/AnalyticsErrorLog", typeof (AnalyticsErrorLog));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AnalyticsErrorLog']/method[@name='getException' and count(parameter)=0]"
		public unsafe string Exception {
			[global::Android.Runtime.Register ("getException", "()Ljava/lang/String;", "")]
			get {
				// Calls getException without virtual dispatch. GetString converts the result to a
				// managed string, and TransferLocalRef releases the local reference once that is
				// done.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getException.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setException", "(Ljava/lang/String;)V", "")]
			set {
				// Each set makes a new Java string, passes it to setException and deletes the
				// local reference afterwards, so no reference builds up over repeated sets.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setException.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AnalyticsErrorLog']/method[@name='getMessage' and count(parameter)=0]"
		public unsafe string Message {
			[global::Android.Runtime.Register ("getMessage", "()Ljava/lang/String;", "")]
			get {
				// Same read path as Exception, but calls the Java getMessage method.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getMessage.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setMessage", "(Ljava/lang/String;)V", "")]
			set {
				// Same write path as Exception, but calls setMessage.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMessage.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AnalyticsErrorLog']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string Component1 ()
		{
			// Calls the Java method component1 and converts its string result the way the property
			// getters do.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AnalyticsErrorLog']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string Component2 ()
		{
			// Calls the Java method component2 and converts its result the same way.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics.model']/class[@name='AnalyticsErrorLog']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Ljava/lang/String;)Lcom/zalvefen/api/analytics/model/AnalyticsErrorLog;", "")]
		public unsafe global::Com.Zalvefen.Api.Analytics.Model.AnalyticsErrorLog? Copy (string? exception, string? message)
		{
			// Sends the two strings to the Java copy method on this object. GetObject wraps the
			// returned reference in a new managed AnalyticsErrorLog, which is why the return type
			// is nullable. The argument references are freed afterwards.
			IntPtr native_exception = JNIEnv.NewString (exception);
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_exception);
				__args [1] = new JniArgumentValue (native_message);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;Ljava/lang/String;)Lcom/zalvefen/api/analytics/model/AnalyticsErrorLog;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Zalvefen.Api.Analytics.Model.AnalyticsErrorLog> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_exception);
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

	}
}
