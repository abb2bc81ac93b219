/*
 * Exposes four Java types to .NET: options for a browser switch, the result read back from one, an
 * annotation marker and a card client built from a client object. Each managed member forwards to
 * the Java method named in its Register attribute through a per-class JniPeerMembers table,
 * passing a JNI signature string and a stack-allocated argument array. In the other direction,
 * each bound method has a static n_ callback, which Java reaches through the handler named in
 * Register when a managed subclass overrides it; the callback looks up the managed peer and calls
 * the virtual member. Returned local references are taken over by wrappers, incoming ones are only
 * borrowed, and managed arguments are kept alive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchOptions']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/BrowserSwitchOptions", DoNotGenerateAcw=true)]
	public class BrowserSwitchOptions : global::Java.Lang.Object {
		/// <summary>
		/// One table per class, keyed by the Java class name; every property and method below looks
		/// up Java methods through it by their "name.(args)ret" id, so the name string must match
		/// the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/BrowserSwitchOptions", typeof (BrowserSwitchOptions));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer table, for code that needs the
		/// class reference itself rather than an instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base Java.Lang.Object the same table, so base-class JNI calls resolve
			// against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Threshold class and type tell the runtime which Java class and managed type this
			// binding stands for; calls made on an instance of a managed subclass are dispatched
			// non-virtually to this class's Java code, so a managed override that calls base does
			// not loop back into itself through Java.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Compared with the instance's runtime type to choose between virtual and non-virtual
			// dispatch.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from Java; transfer says
		/// whether the wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected BrowserSwitchOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchOptions']/constructor[@name='BrowserSwitchOptions' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BrowserSwitchOptions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java peer already exists, for instance when Java built
			// the object and is now creating its managed peer, so creating a second Java object
			// here would leave two peers for one instance.
			if (Handle != IntPtr.Zero)
				return;

				// GetType() rather than the fixed class lets a managed subclass get a Java object
				// of its own matching class instead of a plain BrowserSwitchOptions.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper takes over the new local reference, so it must not be deleted again
				// elsewhere.
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the handle just set; this has to come
				// after SetHandle because it works on this instance's reference.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			
		}

		/// <summary>
		/// Cached once per class and created lazily by the handler below, so repeated registrations
		/// reuse one delegate and it is not collected while Java can still call it.
		/// </summary>
		static Delegate? cb_isLaunchAsNewTask;
#pragma warning disable 0169
		/// <summary>
		/// Java resolves this by the name given in the Register attribute on IsLaunchAsNewTask, not
		/// through any C# call; a second call returns the cached delegate.
		/// </summary>
		static Delegate GetIsLaunchAsNewTaskHandler ()
		{
			if (cb_isLaunchAsNewTask == null)
				cb_isLaunchAsNewTask = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLaunchAsNewTask);
			return cb_isLaunchAsNewTask;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides IsLaunchAsNewTask; it runs the
		/// managed override and returns its value as a JNI boolean.
		/// </summary>
		static bool n_IsLaunchAsNewTask (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI reference to the calling object belongs to Java for
			// the duration of the call; the null-forgiving mark assumes Java never calls in
			// without an object.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.IsLaunchAsNewTask;
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchOptions']/method[@name='isLaunchAsNewTask' and count(parameter)=0]"
		public virtual unsafe bool IsLaunchAsNewTask {
			// The three strings tie this getter to the Java method name, its JNI signature (no
			// arguments, boolean result) and the static handler above that Java uses for
			// overrides.
			[global::Android.Runtime.Register ("isLaunchAsNewTask", "()Z", "GetIsLaunchAsNewTaskHandler")]
			get {
				// The id joins the Java method name and its JNI signature with a dot; a mismatch
				// with the Java class makes the method lookup fail at call time.
				const string __id = "isLaunchAsNewTask.()Z";
				// Calls the Java getter and returns its boolean directly; no reference needs
				// releasing for a primitive result.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_getMetadata;
#pragma warning disable 0169
		static Delegate GetGetMetadataHandler ()
		{
			if (cb_getMetadata == null)
				cb_getMetadata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMetadata);
			return cb_getMetadata;
		}

		static IntPtr n_GetMetadata (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed JSONObject is converted into a new local reference that Java receives as
			// this native method's return value.
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Metadata);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchOptions']/method[@name='getMetadata' and count(parameter)=0]"
		public virtual unsafe global::Org.Json.JSONObject? Metadata {
			[global::Android.Runtime.Register ("getMetadata", "()Lorg/json/JSONObject;", "GetGetMetadataHandler")]
			get {
				const string __id = "getMetadata.()Lorg/json/JSONObject;";
				// The returned local reference is given to the wrapper, so it is released by the
				// wrapper and not here; a null Java result comes back as a null JSONObject.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getRequestCode;
#pragma warning disable 0169
		static Delegate GetGetRequestCodeHandler ()
		{
			if (cb_getRequestCode == null)
				cb_getRequestCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRequestCode);
			return cb_getRequestCode;
		}

		static int n_GetRequestCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.RequestCode;
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchOptions']/method[@name='getRequestCode' and count(parameter)=0]"
		public virtual unsafe int RequestCode {
			[global::Android.Runtime.Register ("getRequestCode", "()I", "GetGetRequestCodeHandler")]
			get {
				const string __id = "getRequestCode.()I";
				// An int result likewise needs no reference handling; Java's int maps one to one
				// onto the C# int.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate? cb_getReturnUrlScheme;
#pragma warning disable 0169
		static Delegate GetGetReturnUrlSchemeHandler ()
		{
			if (cb_getReturnUrlScheme == null)
				cb_getReturnUrlScheme = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReturnUrlScheme);
			return cb_getReturnUrlScheme;
		}

		static IntPtr n_GetReturnUrlScheme (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed string is copied into a new Java string whose local reference is
			// returned to the Java caller.
			var __ret = global::Android.Runtime.JNIEnv.NewString (__this.ReturnUrlScheme);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchOptions']/method[@name='getReturnUrlScheme' and count(parameter)=0]"
		public virtual unsafe string? ReturnUrlScheme {
			[global::Android.Runtime.Register ("getReturnUrlScheme", "()Ljava/lang/String;", "GetGetReturnUrlSchemeHandler")]
			get {
				const string __id = "getReturnUrlScheme.()Ljava/lang/String;";
				// Copies the Java string into a managed string and releases the local reference,
				// since ownership is transferred; a null Java string gives null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getUrl;
#pragma warning disable 0169
		static Delegate GetGetUrlHandler ()
		{
			if (cb_getUrl == null)
				cb_getUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrl);
			return cb_getUrl;
		}

		static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Url);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchOptions']/method[@name='getUrl' and count(parameter)=0]"
		public virtual unsafe global::Android.Net.Uri? Url {
			[global::Android.Runtime.Register ("getUrl", "()Landroid/net/Uri;", "GetGetUrlHandler")]
			get {
				const string __id = "getUrl.()Landroid/net/Uri;";
				// Same ownership rule as Metadata: the Uri wrapper owns the returned reference.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_launchAsNewTask_Z;
#pragma warning disable 0169
		static Delegate GetLaunchAsNewTask_ZHandler ()
		{
			if (cb_launchAsNewTask_Z == null)
				cb_launchAsNewTask_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_LaunchAsNewTask_Z);
			return cb_launchAsNewTask_Z;
		}

		/// <summary>
		/// Java passes its boolean argument straight through to the managed override, and the
		/// BrowserSwitchOptions it returns goes back to Java as a local reference.
		/// </summary>
		static IntPtr n_LaunchAsNewTask_Z (IntPtr jnienv, IntPtr native__this, bool launchAsNewTask)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LaunchAsNewTask (launchAsNewTask));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchOptions']/method[@name='launchAsNewTask' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("launchAsNewTask", "(Z)Lcom/braintreepayments/api/BrowserSwitchOptions;", "GetLaunchAsNewTask_ZHandler")]
		public virtual unsafe global::Com.Braintreepayments.Api.BrowserSwitchOptions? LaunchAsNewTask (bool launchAsNewTask)
		{
			const string __id = "launchAsNewTask.(Z)Lcom/braintreepayments/api/BrowserSwitchOptions;";
			// A single-slot argument array on the stack avoids a heap allocation; it is only valid
			// inside this call, which suits the synchronous JNI call below.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (launchAsNewTask);
			// The result wraps whatever BrowserSwitchOptions reference the Java method returns,
			// which lets a caller chain further setters on the returned object.
			return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_metadata_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetInvokeMetadata_Lorg_json_JSONObject_Handler ()
		{
			if (cb_metadata_Lorg_json_JSONObject_ == null)
				cb_metadata_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokeMetadata_Lorg_json_JSONObject_);
			return cb_metadata_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Both incoming references, the object and the metadata argument, are borrowed from Java,
		/// so neither wrapper takes ownership of them.
		/// </summary>
		static IntPtr n_InvokeMetadata_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_metadata)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null metadata reference from Java is forced past the nullable check here even
			// though InvokeMetadata itself accepts null.
			var metadata = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_metadata, JniHandleOwnership.DoNotTransfer)!;
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.InvokeMetadata (metadata));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchOptions']/method[@name='metadata' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("metadata", "(Lorg/json/JSONObject;)Lcom/braintreepayments/api/BrowserSwitchOptions;", "GetInvokeMetadata_Lorg_json_JSONObject_Handler")]
		public virtual unsafe global::Com.Braintreepayments.Api.BrowserSwitchOptions? InvokeMetadata (global::Org.Json.JSONObject? metadata)
		{
			const string __id = "metadata.(Lorg/json/JSONObject;)Lcom/braintreepayments/api/BrowserSwitchOptions;";
			// The finally block guarantees the keep-alive point below is reached even if the Java
			// call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument becomes a zero handle, which Java sees as null; otherwise the
				// wrapper's own handle is passed without making a new reference.
				__args [0] = new JniArgumentValue (metadata == null ? IntPtr.Zero : ((global::Java.Lang.Object) metadata).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the metadata wrapper alive until after the Java call, so the handle read
				// above cannot be invalidated by the garbage collector finalizing the wrapper
				// mid-call.
				GC.KeepAlive (metadata);
			}
		}

		static Delegate? cb_requestCode_I;
#pragma warning disable 0169
		static Delegate GetInvokeRequestCode_IHandler ()
		{
			if (cb_requestCode_I == null)
				cb_requestCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_InvokeRequestCode_I);
			return cb_requestCode_I;
		}

		static IntPtr n_InvokeRequestCode_I (IntPtr jnienv, IntPtr native__this, int requestCode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.InvokeRequestCode (requestCode));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchOptions']/method[@name='requestCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("requestCode", "(I)Lcom/braintreepayments/api/BrowserSwitchOptions;", "GetInvokeRequestCode_IHandler")]
		public virtual unsafe global::Com.Braintreepayments.Api.BrowserSwitchOptions? InvokeRequestCode (int requestCode)
		{
			const string __id = "requestCode.(I)Lcom/braintreepayments/api/BrowserSwitchOptions;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int argument is copied by value into the slot, so nothing has to be kept alive
			// afterwards.
			__args [0] = new JniArgumentValue (requestCode);
			return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_returnUrlScheme_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInvokeReturnUrlScheme_Ljava_lang_String_Handler ()
		{
			if (cb_returnUrlScheme_Ljava_lang_String_ == null)
				cb_returnUrlScheme_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokeReturnUrlScheme_Ljava_lang_String_);
			return cb_returnUrlScheme_Ljava_lang_String_;
		}

		static IntPtr n_InvokeReturnUrlScheme_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_returnUrlScheme)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The borrowed Java string is copied into a managed string before the override runs;
			// the null-forgiving mark means a null from Java reaches the override as null.
			var returnUrlScheme = JNIEnv.GetString (native_returnUrlScheme, JniHandleOwnership.DoNotTransfer)!;
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.InvokeReturnUrlScheme (returnUrlScheme));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchOptions']/method[@name='returnUrlScheme' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("returnUrlScheme", "(Ljava/lang/String;)Lcom/braintreepayments/api/BrowserSwitchOptions;", "GetInvokeReturnUrlScheme_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Braintreepayments.Api.BrowserSwitchOptions? InvokeReturnUrlScheme (string? returnUrlScheme)
		{
			const string __id = "returnUrlScheme.(Ljava/lang/String;)Lcom/braintreepayments/api/BrowserSwitchOptions;";
			// A new local reference is created for the Java copy of the string, so it has to be
			// deleted by this method; unlike the object arguments, there is no wrapper to keep
			// alive here.
			var native_returnUrlScheme = JNIEnv.NewString (returnUrlScheme);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_returnUrlScheme);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the string's local reference in finally, so it is released whether or
				// not the Java call throws; without this, repeated calls could use up the thread's
				// local reference table.
				JNIEnv.DeleteLocalRef (native_returnUrlScheme);
			}
		}

		static Delegate? cb_url_Landroid_net_Uri_;
#pragma warning disable 0169
		static Delegate GetInvokeUrl_Landroid_net_Uri_Handler ()
		{
			if (cb_url_Landroid_net_Uri_ == null)
				cb_url_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokeUrl_Landroid_net_Uri_);
			return cb_url_Landroid_net_Uri_;
		}

		static IntPtr n_InvokeUrl_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var url = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_url, JniHandleOwnership.DoNotTransfer)!;
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.InvokeUrl (url));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchOptions']/method[@name='url' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[global::Android.Runtime.Register ("url", "(Landroid/net/Uri;)Lcom/braintreepayments/api/BrowserSwitchOptions;", "GetInvokeUrl_Landroid_net_Uri_Handler")]
		public virtual unsafe global::Com.Braintreepayments.Api.BrowserSwitchOptions? InvokeUrl (global::Android.Net.Uri? url)
		{
			const string __id = "url.(Landroid/net/Uri;)Lcom/braintreepayments/api/BrowserSwitchOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same handling as InvokeMetadata: a null Uri is passed as a zero handle and a
				// non-null one by its existing handle.
				__args [0] = new JniArgumentValue (url == null ? IntPtr.Zero : ((global::Java.Lang.Object) url).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Uri wrapper reachable until the Java call has finished using its
				// handle.
				GC.KeepAlive (url);
			}
		}

	}
}

namespace Com.Braintreepayments.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchResult']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/BrowserSwitchResult", DoNotGenerateAcw=true)]
	public class BrowserSwitchResult : global::Java.Lang.Object {
		/// <summary>
		/// A separate table for the result class; its members are looked up in the same way as in
		/// BrowserSwitchOptions.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/BrowserSwitchResult", typeof (BrowserSwitchResult));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, so managed code obtains instances only by wrapping
		/// references that Java returns, not by creating new ones.
		/// </summary>
		protected BrowserSwitchResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// These static fields belong to this class, so they do not clash with same-named fields in
		/// BrowserSwitchOptions.
		/// </summary>
		static Delegate? cb_getDeepLinkUrl;
#pragma warning disable 0169
		static Delegate GetGetDeepLinkUrlHandler ()
		{
			if (cb_getDeepLinkUrl == null)
				cb_getDeepLinkUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeepLinkUrl);
			return cb_getDeepLinkUrl;
		}

		static IntPtr n_GetDeepLinkUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.DeepLinkUrl);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchResult']/method[@name='getDeepLinkUrl' and count(parameter)=0]"
		public virtual unsafe global::Android.Net.Uri? DeepLinkUrl {
			[global::Android.Runtime.Register ("getDeepLinkUrl", "()Landroid/net/Uri;", "GetGetDeepLinkUrlHandler")]
			get {
				const string __id = "getDeepLinkUrl.()Landroid/net/Uri;";
				// The returned Uri reference belongs to the wrapper; a null from Java gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Its own cache for this class's getRequestCode callback, registered separately from the
		/// one in BrowserSwitchOptions even though the Java signature is the same.
		/// </summary>
		static Delegate? cb_getRequestCode;
#pragma warning disable 0169
		static Delegate GetGetRequestCodeHandler ()
		{
			if (cb_getRequestCode == null)
				cb_getRequestCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRequestCode);
			return cb_getRequestCode;
		}

		static int n_GetRequestCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.RequestCode;
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchResult']/method[@name='getRequestCode' and count(parameter)=0]"
		public virtual unsafe int RequestCode {
			[global::Android.Runtime.Register ("getRequestCode", "()I", "GetGetRequestCodeHandler")]
			get {
				const string __id = "getRequestCode.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate? cb_getRequestMetadata;
#pragma warning disable 0169
		static Delegate GetGetRequestMetadataHandler ()
		{
			if (cb_getRequestMetadata == null)
				cb_getRequestMetadata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestMetadata);
			return cb_getRequestMetadata;
		}

		static IntPtr n_GetRequestMetadata (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RequestMetadata);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchResult']/method[@name='getRequestMetadata' and count(parameter)=0]"
		public virtual unsafe global::Org.Json.JSONObject? RequestMetadata {
			[global::Android.Runtime.Register ("getRequestMetadata", "()Lorg/json/JSONObject;", "GetGetRequestMetadataHandler")]
			get {
				const string __id = "getRequestMetadata.()Lorg/json/JSONObject;";
				// The metadata JSONObject is wrapped with ownership of the returned local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getRequestUrl;
#pragma warning disable 0169
		static Delegate GetGetRequestUrlHandler ()
		{
			if (cb_getRequestUrl == null)
				cb_getRequestUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestUrl);
			return cb_getRequestUrl;
		}

		static IntPtr n_GetRequestUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RequestUrl);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchResult']/method[@name='getRequestUrl' and count(parameter)=0]"
		public virtual unsafe global::Android.Net.Uri? RequestUrl {
			[global::Android.Runtime.Register ("getRequestUrl", "()Landroid/net/Uri;", "GetGetRequestUrlHandler")]
			get {
				const string __id = "getRequestUrl.()Landroid/net/Uri;";
				// Same pattern as DeepLinkUrl, for the Java getRequestUrl method.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getStatus;
#pragma warning disable 0169
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatus);
			return cb_getStatus;
		}

		static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's int is handed back to Java unchanged; which values it may take is
			// decided by the Java side, not here.
			var __ret = __this.Status;
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchResult']/method[@name='getStatus' and count(parameter)=0]"
		public virtual unsafe int Status {
			[global::Android.Runtime.Register ("getStatus", "()I", "GetGetStatusHandler")]
			get {
				const string __id = "getStatus.()I";
				// Status comes back as a plain int, with no managed enum applied to it.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate? cb_toJson;
#pragma warning disable 0169
		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.BrowserSwitchResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed override's string becomes a new Java string returned to the Java caller.
			var __ret = global::Android.Runtime.JNIEnv.NewString (__this.ToJson ());
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='BrowserSwitchResult']/method[@name='toJson' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string? ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			// Copies the Java string into a managed string and releases its reference; a null
			// result from Java gives null.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}

	/// <summary>
	/// Marks a managed element with the Java annotation whose name is given here; the attribute
	/// carries no values of its own.
	/// </summary>
	[global::Android.Runtime.Annotation ("com.braintreepayments.api.BrowserSwitchStatus")]
	public class BrowserSwitchStatusAttribute : global::System.Attribute {

		public BrowserSwitchStatusAttribute ()
		{
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='CardClient']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/CardClient", DoNotGenerateAcw=true)]
	public class CardClient : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the card client class, used by its constructor to create the Java
		/// instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/CardClient", typeof (CardClient));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a card client that already exists in Java, with the given reference ownership.
		/// </summary>
		protected CardClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='CardClient']/constructor[@name='CardClient' and count(parameter)=1 and parameter[1][@type='com.braintreepayments.api.BraintreeClient']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/braintreepayments/api/BraintreeClient;)V", "")]
		public unsafe CardClient (global::Com.Braintreepayments.Api.BraintreeClient? braintreeClient) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in BrowserSwitchOptions, an existing handle means the Java peer is already there,
			// so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null client is passed to the Java constructor as a zero handle, which Java
				// sees as null; what the constructor does with null is decided in Java.
				__args [0] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
				// The signature string selects the Java constructor that takes one
				// BraintreeClient; GetType() lets a managed subclass get a Java object of its own
				// matching class.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Lcom/braintreepayments/api/BraintreeClient;)V", GetType (), __args);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and argument array after the
				// handle has been set.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/braintreepayments/api/BraintreeClient;)V", this, __args);
			} finally {
				// Keeps the client wrapper alive until construction has finished, so its handle
				// stays valid for both constructor steps, even when one of them throws.
				GC.KeepAlive (braintreeClient);
			}
		}

	}
}
