/*
 * Lets managed code receive the Java onTokenUpdated(Context, String) callback by subclassing the
 * abstract RadarVerifiedReceiver and overriding OnTokenUpdated. When Java calls the method, the
 * runtime looks up the handler named in the Register attribute, which returns a cached delegate to
 * n_OnTokenUpdated; that static method wraps the raw JNI arguments and dispatches to the managed
 * override. RadarVerifiedReceiverInvoker handles the opposite direction, wrapping a Java object
 * that has no managed subclass and forwarding OnTokenUpdated to Java.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace VelteLix.AndroidBinding {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarVerifiedReceiver']"
	[global::Android.Runtime.Register ("io/radar/sdk/RadarVerifiedReceiver", DoNotGenerateAcw=true)]
	public abstract class RadarVerifiedReceiver : global::Java.Lang.Object {


		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected RadarVerifiedReceiver (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarVerifiedReceiver']/constructor[@name='RadarVerifiedReceiver' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RadarVerifiedReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java peer is bound to this instance, so
			// creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() passes the actual managed subclass, so the Java object created stands for
			// that subclass and not for the abstract base.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate, built on first use and shared by all instances for the life of
		/// the process.
		/// </summary>
		static Delegate? cb_onTokenUpdated_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnTokenUpdated_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			// Lazy creation; two threads racing here would each build an equivalent delegate, and
			// either can be stored.
			if (cb_onTokenUpdated_Landroid_content_Context_Ljava_lang_String_ is null)
				cb_onTokenUpdated_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTokenUpdated_Landroid_content_Context_Ljava_lang_String_);
			return cb_onTokenUpdated_Landroid_content_Context_Ljava_lang_String_;
		}

		static void n_OnTokenUpdated_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_token)
		{
			// DoNotTransfer is used because the references in a callback belong to the Java
			// caller, so this wrapper must not free them.
			global::VelteLix.AndroidBinding.RadarVerifiedReceiver __this = global::Java.Lang.Object.GetObject<global::VelteLix.AndroidBinding.RadarVerifiedReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			string? token = global::Android.Runtime.JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operators only quiet the compiler; a null Context or token from
			// Java still reaches the override as null.
			__this.OnTokenUpdated (context!, token!);
		}
#pragma warning restore 0169

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/RadarVerifiedReceiver", typeof (RadarVerifiedReceiver));

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarVerifiedReceiver']/method[@name='onTokenUpdated' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("onTokenUpdated", "(Landroid/content/Context;Ljava/lang/String;)V", "GetOnTokenUpdated_Landroid_content_Context_Ljava_lang_String_Handler")]
		public abstract void OnTokenUpdated (global::Android.Content.Context? context, string? token);

	}

	[global::Android.Runtime.Register ("io/radar/sdk/RadarVerifiedReceiver", DoNotGenerateAcw=true)]
	internal class RadarVerifiedReceiverInvoker : RadarVerifiedReceiver {

		public RadarVerifiedReceiverInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/radar/sdk/RadarVerifiedReceiver", typeof (RadarVerifiedReceiverInvoker));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.radar.sdk']/class[@name='RadarVerifiedReceiver']/method[@name='onTokenUpdated' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("onTokenUpdated", "(Landroid/content/Context;Ljava/lang/String;)V", "GetOnTokenUpdated_Landroid_content_Context_Ljava_lang_String_Handler")]
		public override unsafe void OnTokenUpdated (global::Android.Content.Context? context, string? token)
		{
			// The token is copied into a new Java string owned by this method and deleted in the
			// finally block once the call returns.
			IntPtr native_token = global::Android.Runtime.JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_token);
				// InvokeAbstractVoidMethod dispatches to the Java object's own implementation of
				// onTokenUpdated, so the call does not loop back into this override.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onTokenUpdated.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_token);
				global::System.GC.KeepAlive (context);
			}
		}

	}
}
