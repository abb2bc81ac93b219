/*
 * Exposes a Java analytics collector class to managed Android code, with its callable methods and
 * properties forwarding through JNI to the Java class or object they mirror. One static
 * JniPeerMembers table per type looks up each Java method by name and JNI signature; instance
 * calls pass this wrapper as the target, static calls pass none. Arguments are packed into a
 * stack-allocated JniArgumentValue array, Java strings made for a call have their local references
 * deleted in a finally block, and managed objects passed in are kept alive until the call returns.
 * Returned local references are handed to the resulting wrapper or string. The nested Companion
 * type offers the same settings as instance calls on a separate Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zalvefen.Api.Analytics {
	/// <summary>
	/// Binds this managed type to the named Java class; DoNotGenerateAcw means no Java wrapper
	/// class is produced for it, so the Java class itself must already exist in the app.
	/// </summary>
	[global::Android.Runtime.Register ("com/zalvefen/api/analytics/AnalyticsCollector", DoNotGenerateAcw=true)]
	public sealed class AnalyticsCollector : global::Java.Lang.Object, global::Android.Views.View.IOnClickListener, global::Android.Views.View.IOnFocusChangeListener, global::Android.Widget.AdapterView.IOnItemClickListener, global::Android.Widget.AdapterView.IOnItemSelectedListener, global::Android.Views.View.IOnKeyListener, global::Android.Views.View.IOnTouchListener {
		/// <summary>
		/// Handle of the Java class, read from the shared member table rather than looked up again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared lookup table for every JNI call in the outer class; the Java class name here must
		/// match the one in the Register attribute, or every lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/zalvefen/api/analytics/AnalyticsCollector", typeof (AnalyticsCollector));

		/// <summary>
		/// Lets the base Java.Lang.Object find this type's member table when it dispatches calls;
		/// hidden from the debugger and from IntelliSense.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class the base type uses to decide whether a call targets this exact Java class; it
		/// points to the same class handle as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass, so the base type can tell whether the runtime
		/// type is this one or a subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Static property with no setter; each read calls the Java static getter again, so the
		/// value reflects the Java side at that moment rather than a cached copy.
		/// </summary>
		public static unsafe global::Com.Zalvefen.Api.Analytics.DeviceDataCollector.CollectionStatus CollectionStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='getCollectionStatus' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCollectionStatus", "()Lcom/zalvefen/api/analytics/DeviceDataCollector$CollectionStatus;", "")]
			get {
				global::Com.Zalvefen.Api.Analytics.DeviceDataCollector.CollectionStatus __ret;
				// The returned local reference is wrapped as a CollectionStatus, and
				// TransferLocalRef gives that wrapper ownership, so the wrapper frees the JNI
				// reference and no explicit delete is needed here.
				__ret = (global::Com.Zalvefen.Api.Analytics.DeviceDataCollector.CollectionStatus) global::Java.Lang.Object.GetObject < global::Com.Zalvefen.Api.Analytics.DeviceDataCollector.CollectionStatus > (_members.StaticMethods.InvokeObjectMethod ("getCollectionStatus.()Lcom/zalvefen/api/analytics/DeviceDataCollector$CollectionStatus;", null ).Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		/// <summary>
		/// Instance property tied to this object's Java peer; the getter calls getContext and the
		/// setter calls setContext non-virtually on this exact Java class.
		/// </summary>
		public unsafe global::Android.Content.Context Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='getContext' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				global::Android.Content.Context __ret;
				// InvokeNonvirtualObjectMethod calls the Java method declared on this class,
				// bypassing Java overrides, which fits a sealed wrapper whose Java class is fixed.
				__ret = (global::Android.Content.Context) global::Java.Lang.Object.GetObject < global::Android.Content.Context > (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getContext.()Landroid/content/Context;", this, null ).Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='setContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[global::Android.Runtime.Register ("setContext", "(Landroid/content/Context;)V", "")]
			set {
				// The id string joins the Java method name and JNI signature with a dot, which is
				// the key format the member table resolves.
				const string __id = "setContext.(Landroid/content/Context;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Context is sent to Java as a zero handle, so Java receives null
					// rather than the call failing on the managed side.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed Context reachable until the JNI call has finished, so its
					// handle cannot be collected or disposed while Java is still reading it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Static session id shared through the Java class; the getter turns the returned Java
		/// string into a managed string.
		/// </summary>
		public static unsafe string SessionId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='getSessionId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSessionId", "()Ljava/lang/String;", "")]
			get {
				string __ret;
				// GetString reads the Java string and, with TransferLocalRef, releases the local
				// reference after copying, so repeated reads do not pile up references.
				__ret = JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getSessionId.()Ljava/lang/String;", null ).Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='setSessionId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setSessionId", "(Ljava/lang/String;)V", "")]
			set {
				// The Java string is made before the try block, and deleting it in finally covers
				// both success and a thrown Java exception.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setSessionId.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Local references are limited per JNI frame, so deleting this one matters
					// when the setter is called in a loop.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/constructor[@name='AnalyticsCollector' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AnalyticsCollector (global::Android.Content.Context? context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already left a Java handle on this object, a Java instance
			// already exists and creating a second one would replace it, so construction stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			// The argument array lives on the stack only for this block; the try/finally exists to
			// keep the context alive for the whole creation sequence.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Starts creating the Java object for the runtime type, using the constructor with
				// the given JNI signature; the signature must match a real Java constructor or
				// creation fails.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// The handle is attached before FinishCreateInstance so that this managed object
				// is already paired with its Java object while the rest of construction runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments; Start and Finish
				// must use identical signatures, as here.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context's managed wrapper alive until both creation steps have used
				// its handle.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/constructor[@name='AnalyticsCollector' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/view/View;Landroid/content/Context;)V", "")]
		public unsafe AnalyticsCollector (global::Android.Views.View? view, global::Android.Content.Context? context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the single-argument constructor: an existing handle means the
			// Java object has already been created for this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Each nullable argument becomes a zero handle when null, and the Java constructor
				// receives a view and a context in that order, matching the signature string.
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The two-argument signature picks the Java constructor that takes a View before a
				// Context; swapping the argument order would not match it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/View;Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/View;Landroid/content/Context;)V", this, __args);
			} finally {
				// Both managed wrappers stay reachable until the Java constructor has run, since
				// only their raw handles were copied into the argument array.
				GC.KeepAlive (view);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists, used when a reference comes back from Java; the
		/// transfer mode says whether this wrapper takes ownership of that reference.
		/// </summary>
		internal AnalyticsCollector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='collectAnalytics' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("collectAnalytics", "(Z)V", "")]
		public static unsafe void CollectAnalytics (bool flag)
		{
			// A single boolean argument; JniArgumentValue stores it as a Java boolean to match the
			// Z in the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (flag);
			// Static call on the Java class, so it works without any AnalyticsCollector instance;
			// the setting lives on the Java side.
			_members.StaticMethods.InvokeVoidMethod ("collectAnalytics.(Z)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='collectAnalyticsForScreen' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("collectAnalyticsForScreen", "(Z)V", "")]
		public static unsafe void CollectAnalyticsForScreen (bool flag)
		{
			// Same pattern as CollectAnalytics, forwarding the flag to a separate Java static
			// method.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (flag);
			_members.StaticMethods.InvokeVoidMethod ("collectAnalyticsForScreen.(Z)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='collectBatteryInfo' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("collectBatteryInfo", "(Z)V", "")]
		public static unsafe void CollectBatteryInfo (bool flag)
		{
			// Forwards the flag to the Java static method collectBatteryInfo; no value is returned
			// or checked here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (flag);
			_members.StaticMethods.InvokeVoidMethod ("collectBatteryInfo.(Z)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[global::Android.Runtime.Register ("onClick", "(Landroid/view/View;)V", "")]
		public unsafe void OnClick (global::Android.Views.View? view)
		{
			// Listener callback forwarded to the Java implementation, so a managed caller or an
			// Android view holding this object reaches the same Java handler.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// InvokeAbstractVoidMethod dispatches virtually, as needed for an interface
				// method, so the Java class's own onClick runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onClick.(Landroid/view/View;)V", this, __args);
			} finally {
				GC.KeepAlive (view);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='onFocusChange' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("onFocusChange", "(Landroid/view/View;Z)V", "")]
		public unsafe void OnFocusChange (global::Android.Views.View? view, bool hasFocus)
		{
			try {
				// Two arguments, a view handle and a boolean, laid out in the order the JNI
				// signature lists them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// hasFocus is passed as a Java boolean; the method has no return value, so the
				// result of the Java handler is not observable here.
				__args [1] = new JniArgumentValue (hasFocus);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onFocusChange.(Landroid/view/View;Z)V", this, __args);
			} finally {
				GC.KeepAlive (view);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='onItemClick' and count(parameter)=4 and parameter[1][@type='android.widget.AdapterView'] and parameter[2][@type='android.view.View'] and parameter[3][@type='int'] and parameter[4][@type='long']]"
		[global::Android.Runtime.Register ("onItemClick", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", "")]
		public unsafe void OnItemClick (global::Android.Widget.AdapterView? parent, global::Android.Views.View? view, int position, long id)
		{
			// Item click callbacks carry the adapter, the clicked view, the position and the row
			// id; both object arguments may be null and become zero handles.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [2] = new JniArgumentValue (position);
				__args [3] = new JniArgumentValue (id);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onItemClick.(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", this, __args);
			} finally {
				GC.KeepAlive (parent);
				GC.KeepAlive (view);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='onItemSelected' and count(parameter)=4 and parameter[1][@type='android.widget.AdapterView'] and parameter[2][@type='android.view.View'] and parameter[3][@type='int'] and parameter[4][@type='long']]"
		[global::Android.Runtime.Register ("onItemSelected", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", "")]
		public unsafe void OnItemSelected (global::Android.Widget.AdapterView? parent, global::Android.Views.View? view, int position, long id)
		{
			// Mirrors OnItemClick exactly but calls onItemSelected; both share the same
			// four-argument signature.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [2] = new JniArgumentValue (position);
				__args [3] = new JniArgumentValue (id);
				// Virtual dispatch again, so the Java class's selection handler runs with the same
				// arguments Android would pass.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onItemSelected.(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", this, __args);
			} finally {
				GC.KeepAlive (parent);
				GC.KeepAlive (view);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='onKey' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='int'] and parameter[3][@type='android.view.KeyEvent']]"
		[global::Android.Runtime.Register ("onKey", "(Landroid/view/View;ILandroid/view/KeyEvent;)Z", "")]
		public unsafe bool OnKey (global::Android.Views.View? v, [global::Android.Runtime.GeneratedEnum] global::Android.Views.Keycode keyCode, global::Android.Views.KeyEvent? e)
		{
			// Key callback whose boolean result is returned unchanged from Java, so whether the
			// event counts as consumed is decided on the Java side.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				// The Keycode enum is cast to its int value because Java expects an int key code;
				// values outside the enum still pass through as plain ints.
				__args [1] = new JniArgumentValue ((int) keyCode);
				__args [2] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// The Java boolean becomes the managed return value before the finally block
				// releases its hold on the view and key event.
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("onKey.(Landroid/view/View;ILandroid/view/KeyEvent;)Z", this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (v);
				GC.KeepAlive (e);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='onNothingSelected' and count(parameter)=1 and parameter[1][@type='android.widget.AdapterView']]"
		[global::Android.Runtime.Register ("onNothingSelected", "(Landroid/widget/AdapterView;)V", "")]
		public unsafe void OnNothingSelected (global::Android.Widget.AdapterView? parent)
		{
			// Called when a selection becomes empty; only the adapter is passed, and a null
			// adapter becomes a zero handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onNothingSelected.(Landroid/widget/AdapterView;)V", this, __args);
			} finally {
				GC.KeepAlive (parent);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='onTouch' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.view.MotionEvent']]"
		[global::Android.Runtime.Register ("onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z", "")]
		public unsafe bool OnTouch (global::Android.Views.View? view, global::Android.Views.MotionEvent? e)
		{
			// Touch callback forwarding the view and motion event; like OnKey, its result tells
			// Android whether the touch was consumed.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// The Java result is returned as is, so a true from Java stops other touch
				// handling in Android's usual way.
				bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("onTouch.(Landroid/view/View;Landroid/view/MotionEvent;)Z", this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (view);
				GC.KeepAlive (e);
			}
		}

		/// <summary>
		/// Value mirrored from the Java field named in Register; as a const it is copied into
		/// calling code when that code is built, so it will not follow later changes on the Java
		/// side.
		/// </summary>
		[global::Android.Runtime.Register ("ENVIRONMENT_PRODUCTION")]
		public const int EnvironmentProduction = (int) 2;

		/// <summary>
		/// Companion value to EnvironmentProduction; these two constants are the values shown for
		/// SetEnvironment, which itself accepts any int.
		/// </summary>
		[global::Android.Runtime.Register ("ENVIRONMENT_TEST")]
		public const int EnvironmentTest = (int) 1;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='setEnvironment' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setEnvironment", "(I)V", "")]
		public static unsafe void SetEnvironment (int environment)
		{
			// The environment int is passed unchecked, so any range rule belongs to the Java
			// method.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (environment);
			_members.StaticMethods.InvokeVoidMethod ("setEnvironment.(I)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='setMerchantId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setMerchantId", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetMerchantId (string? merchantId)
		{
			// The Java string is created before the try block, so its local reference exists for
			// the whole call and is released in finally.
			IntPtr native_merchantId = JNIEnv.NewString (merchantId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_merchantId);
				_members.StaticMethods.InvokeVoidMethod ("setMerchantId.(Ljava/lang/String;)V", __args);
			} finally {
				// Deleting the local reference after the call keeps repeated calls from filling
				// the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_merchantId);
			}
		}

		/// <summary>
		/// Mirrors the Java constant by its registered name; its value is copied into callers when
		/// they are built and is not used anywhere in this class.
		/// </summary>
		[global::Android.Runtime.Register ("REQUEST_PERMISSION_LOCATION")]
		public const int RequestPermissionLocation = (int) 1234;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='submitInputSession' and count(parameter)=0]"
		[global::Android.Runtime.Register ("submitInputSession", "()V", "")]
		public unsafe void SubmitInputSession ()
		{
			// Instance call with no arguments, made non-virtually on this exact Java class and
			// sending this object's handle as the target.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("submitInputSession.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector']/method[@name='trackLoginEvent' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("trackLoginEvent", "(Z)V", "")]
		public static unsafe void TrackLoginEvent (bool loginStatus)
		{
			// Forwards the login status as a Java boolean to a static method; no result comes
			// back.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (loginStatus);
			_members.StaticMethods.InvokeVoidMethod ("trackLoginEvent.(Z)V", __args);
		}

		// Metadata.xml XPath class path: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector.Companion']"
		[global::Android.Runtime.Register ("com/zalvefen/api/analytics/AnalyticsCollector$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Handle of the nested Java class, kept separate from the outer class's handle because
			/// it comes from Companion's own member table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Companion has its own member table, keyed by the nested Java class name, so its
			/// calls never resolve against the outer class.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/zalvefen/api/analytics/AnalyticsCollector$Companion", typeof (Companion));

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

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector.Companion']/method[@name='getCollectionStatus' and count(parameter)=0]"
			public unsafe global::Com.Zalvefen.Api.Analytics.DeviceDataCollector.CollectionStatus CollectionStatus {
				// The getter alone is registered; this instance property reads the same Java
				// method name as the outer static property, called on a Companion object.
				[global::Android.Runtime.Register ("getCollectionStatus", "()Lcom/zalvefen/api/analytics/DeviceDataCollector$CollectionStatus;", "")]
				get {
					global::Com.Zalvefen.Api.Analytics.DeviceDataCollector.CollectionStatus __ret;
					// Same wrapping and ownership transfer as the outer getter, but invoked
					// non-virtually on this Companion instance instead of statically.
					__ret = (global::Com.Zalvefen.Api.Analytics.DeviceDataCollector.CollectionStatus) global::Java.Lang.Object.GetObject < global::Com.Zalvefen.Api.Analytics.DeviceDataCollector.CollectionStatus > (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCollectionStatus.()Lcom/zalvefen/api/analytics/DeviceDataCollector$CollectionStatus;", this, null ).Handle, JniHandleOwnership.TransferLocalRef);
					return __ret;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector.Companion']/method[@name='getSessionId' and count(parameter)=0]"
			public unsafe string SessionId {
				[global::Android.Runtime.Register ("getSessionId", "()Ljava/lang/String;", "")]
				get {
					string __ret;
					// The returned Java string is copied into a managed string and its local
					// reference is released by TransferLocalRef.
					__ret = JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSessionId.()Ljava/lang/String;", this, null ).Handle, JniHandleOwnership.TransferLocalRef);
					return __ret;
				}
				[global::Android.Runtime.Register ("setSessionId", "(Ljava/lang/String;)V", "")]
				set {
					// The Java string is made before the try block so that finally can always
					// delete it, even if the call throws.
					IntPtr native_value = JNIEnv.NewString (value);
					const string __id = "setSessionId.(Ljava/lang/String;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
					} finally {
						// Releases the Java string made for this call; the Java side keeps its own
						// reference if it stores the value.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector.Companion']/method[@name='collectAnalytics' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("collectAnalytics", "(Z)V", "")]
			public unsafe void CollectAnalytics (bool flag)
			{
				// The id constant holds the method name and signature used for the lookup; the
				// flag is forwarded non-virtually to this Companion object.
				const string __id = "collectAnalytics.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (flag);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector.Companion']/method[@name='collectAnalyticsForScreen' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("collectAnalyticsForScreen", "(Z)V", "")]
			public unsafe void CollectAnalyticsForScreen (bool flag)
			{
				const string __id = "collectAnalyticsForScreen.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (flag);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector.Companion']/method[@name='collectBatteryInfo' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("collectBatteryInfo", "(Z)V", "")]
			public unsafe void CollectBatteryInfo (bool flag)
			{
				const string __id = "collectBatteryInfo.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (flag);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector.Companion']/method[@name='setEnvironment' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setEnvironment", "(I)V", "")]
			public unsafe void SetEnvironment (int environment)
			{
				// The environment int is forwarded unchecked; EnvironmentTest and
				// EnvironmentProduction on the outer class are the named values available.
				const string __id = "setEnvironment.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (environment);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector.Companion']/method[@name='setMerchantId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setMerchantId", "(Ljava/lang/String;)V", "")]
			public unsafe void SetMerchantId (string? merchantId)
			{
				// The merchant id becomes a Java string whose local reference is deleted in
				// finally after the non-virtual call.
				IntPtr native_merchantId = JNIEnv.NewString (merchantId);
				const string __id = "setMerchantId.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_merchantId);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_merchantId);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsCollector.Companion']/method[@name='trackLoginEvent' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("trackLoginEvent", "(Z)V", "")]
			public unsafe void TrackLoginEvent (bool loginStatus)
			{
				// Forwards the login status as a Java boolean to the Companion instance's
				// trackLoginEvent method.
				const string __id = "trackLoginEvent.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (loginStatus);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// The only constructor, and it is internal: a Companion wrapper is built from an
			/// existing Java reference and cannot be created from managed code on its own.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}
	}
}
