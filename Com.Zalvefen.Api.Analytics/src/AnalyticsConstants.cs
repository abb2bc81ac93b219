/*
 * Exposes a Java analytics singleton to C#: string constants compiled into callers, one static
 * boolean Java field, and instance properties that each forward a get or set to a matching Java
 * method. Apart from the static `_members` table, no managed state is kept, so every property
 * access crosses JNI and sees the Java object's current value. Callers reach the shared settings
 * and session state through `Instance`, then read or change that one Java object through the
 * properties. `FocusByTap` and `FormSubmitByTap` both hold "Tapped", so the two cannot be told
 * apart by value. Being `const`, these strings reach other assemblies only when those are rebuilt.
 */
using Android.Runtime;
using System;
using System.Diagnostics;
using Java.Interop;
using Java.Util;
using Com.Zalvefen.Api.Analytics.Model;
using System.ComponentModel;
using Java.Lang;

namespace Com.Zalvefen.Api.Analytics
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']"
    [global::Android.Runtime.Register("com/zalvefen/api/analytics/AnalyticsConstants", DoNotGenerateAcw = true)]
    public sealed class AnalyticsConstants : global::Java.Lang.Object
    {


        // Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/field[@name='FOCUS_BY_TAB']"
        [Register("FOCUS_BY_TAB")]
        public const string FocusByTab = "Tabbed";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/field[@name='FOCUS_BY_TAP']"
        [Register("FOCUS_BY_TAP")]
        public const string FocusByTap = "Tapped";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/field[@name='FORM_SUBMIT_BY_ENTER']"
        [Register("FORM_SUBMIT_BY_ENTER")]
        public const string FormSubmitByEnter = "Enter";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/field[@name='FORM_SUBMIT_BY_TAP']"
        [Register("FORM_SUBMIT_BY_TAP")]
        public const string FormSubmitByTap = "Tapped";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/field[@name='LISTENER_CLICK']"
        [Register("LISTENER_CLICK")]
        public const string ListenerClick = "mOnClickListener";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/field[@name='LISTENER_DATE_CHANGE']"
        [Register("LISTENER_DATE_CHANGE")]
        public const string ListenerDateChange = "mOnDateChangeListener";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/field[@name='LISTENER_DELEGATE']"
        [Register("LISTENER_DELEGATE")]
        public const string ListenerDelegate = "mDelegate";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/field[@name='LISTENER_FOCUS_CHANGE']"
        [Register("LISTENER_FOCUS_CHANGE")]
        public const string ListenerFocusChange = "mOnFocusChangeListener";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/field[@name='LISTENER_TOUCH']"
        [Register("LISTENER_TOUCH")]
        public const string ListenerTouch = "mOnTouchListener";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/field[@name='TAG']"
        [Register("TAG")]
        public const string Tag = "Analytics";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/field[@name='collectDeviceDataForSession']"
        [Register("collectDeviceDataForSession")]
        public static bool CollectDeviceDataForSession {
            // Reads the Java static field directly, not through a method. The key is the field
            // name joined to its JNI type signature, where "Z" means boolean, and it must match
            // the Java field exactly or the lookup fails.
            get {
                return _members.StaticFields.GetBooleanValue("collectDeviceDataForSession.Z");
            }
            // Writes the Java static field itself, so Java code sees the new value at once and
            // there is no managed copy to keep in step.
            set {
                _members.StaticFields.SetValue("collectDeviceDataForSession.Z", value);
            }
        }



        // Metadata.xml XPath field reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/field[@name='INSTANCE']"
        [Register("INSTANCE")]
        public static Com.Zalvefen.Api.Analytics.AnalyticsConstants Instance {
            // Fetches the static INSTANCE field and wraps its local reference. TransferLocalRef
            // hands that reference to the runtime, which releases it once the wrapper holds its
            // own. The trailing `!` only silences the nullable warning; no null check happens
            // here.
            get {
                return global::Java.Lang.Object.GetObject<Com.Zalvefen.Api.Analytics.AnalyticsConstants>(_members.StaticFields.GetObjectValue("INSTANCE.Lcom/zalvefen/api/analytics/AnalyticsConstants;").Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Handle of the Java class object, taken from `_members`. It is internal so other wrappers
        /// in this assembly can pass it to JNI calls.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime this type's JNI member table. It is hidden from the debugger and from
        /// IntelliSense because callers have no use for it.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

        /// <summary>
        /// This and ThresholdType report which Java class and which managed type the runtime should
        /// associate with this wrapper.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only the runtime builds instances, from an existing Java reference. No public
		/// constructor exists, so C# code cannot create a second object and must go through
		/// `Instance`.
		/// </summary>
		internal AnalyticsConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Static table that binds this type to its Java class name. Every field and method lookup
        /// in the file goes through it with "name.signature" keys, so this class name must stay
        /// identical to the Java class.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/zalvefen/api/analytics/AnalyticsConstants", typeof (AnalyticsConstants));
        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='isActivityPaused' and count(parameter)=0]"
        public unsafe bool ActivityPaused {
            // Each accessor is registered under its Java name and JNI signature. For example,
            // "()Z" takes no arguments and returns a boolean, and "(Z)V" takes one boolean and
            // returns void.
            [Register ("isActivityPaused", "()Z", "")]
            get {
                // Nonvirtual invocation calls the method as declared on this Java class. Null is
                // passed as the argument pointer because the method takes no arguments.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isActivityPaused.()Z", this, null);
            }
            [Register ("setActivityPaused", "(Z)V", "")]
            set {
                // One-slot argument buffer on the stack. It lives only for this call, so it needs
                // no heap allocation or cleanup, and the same pattern serves every boolean setter
                // below.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setActivityPaused.(Z)V", this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getAnalyticsLog' and count(parameter)=0]"
        public unsafe Hashtable? AnalyticsLog {
            [Register ("getAnalyticsLog", "()Ljava/util/Hashtable;", "")]
            get {
                // Wraps the returned local reference. When Java returns null the handle is zero
                // and the property yields null, which is why the type is nullable.
                return global::Java.Lang.Object.GetObject<Java.Util.Hashtable> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAnalyticsLog.()Ljava/util/Hashtable;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setAnalyticsLog", "(Ljava/util/Hashtable;)V", "")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null value goes to Java as a zero handle, that is, Java null. Otherwise
                    // the wrapper's own handle is passed.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAnalyticsLog.(Ljava/util/Hashtable;)V", this, __args);
                } finally {
                    // KeepAlive keeps the managed wrapper reachable until the Java call has
                    // returned. Without it, the wrapper could be collected and its handle released
                    // while Java is still using it.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getBatteryDataCollectionFlag' and count(parameter)=0]"
        public unsafe bool BatteryDataCollectionFlag {
            [Register ("getBatteryDataCollectionFlag", "()Z", "")]
            get {
                // Same boolean round-trip as ActivityPaused. The flag is stored only in the Java
                // object, so reading it right after a set returns whatever Java now holds.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getBatteryDataCollectionFlag.()Z", this, null);
            }
            [Register ("setBatteryDataCollectionFlag", "(Z)V", "")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBatteryDataCollectionFlag.(Z)V", this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getCollectAnalyticsAppLevel' and count(parameter)=0]"
        public unsafe bool CollectAnalyticsAppLevel {
            [Register ("getCollectAnalyticsAppLevel", "()Z", "")]
            get {
                // App-level and screen-level collection switches are separate Java booleans.
                // Setting one does not change the other here.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getCollectAnalyticsAppLevel.()Z", this, null);
            }
            [Register ("setCollectAnalyticsAppLevel", "(Z)V", "")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCollectAnalyticsAppLevel.(Z)V", this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getCollectAnalyticsScreenLevel' and count(parameter)=0]"
        public unsafe bool CollectAnalyticsScreenLevel {
            [Register ("getCollectAnalyticsScreenLevel", "()Z", "")]
            get {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getCollectAnalyticsScreenLevel.()Z", this, null);
            }
            [Register ("setCollectAnalyticsScreenLevel", "(Z)V", "")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCollectAnalyticsScreenLevel.(Z)V", this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getCollectionUrl' and count(parameter)=0]"
        public unsafe string? CollectionUrl {
            [Register ("getCollectionUrl", "()Ljava/lang/String;", "")]
            get {
                // GetString turns the Java string into a .NET string and, through
                // TransferLocalRef, frees the local reference. A null Java string comes back as
                // null.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCollectionUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setCollectionUrl", "(Ljava/lang/String;)V", "")]
            set {
                // NewString makes a JNI local reference to a Java copy of the text. The finally
                // block deletes it even if the call throws, because JNI local references are
                // limited and would otherwise pile up on a long-lived thread.
                IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCollectionUrl.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getDeviceData' and count(parameter)=0]"
        public unsafe Com.Zalvefen.Api.Analytics.Model.DeviceData? DeviceData {
            [Register ("getDeviceData", "()Lcom/zalvefen/api/analytics/model/DeviceData;", "")]
            get {
                // Returns the Java DeviceData object wrapped as a managed peer, or null when Java
                // holds none.
                return global::Java.Lang.Object.GetObject<Com.Zalvefen.Api.Analytics.Model.DeviceData> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getDeviceData.()Lcom/zalvefen/api/analytics/model/DeviceData;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setDeviceData", "(Lcom/zalvefen/api/analytics/model/DeviceData;)V", "")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    // Same object-argument path as AnalyticsLog: a zero handle for null, then
                    // KeepAlive until the call ends.
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setDeviceData.(Lcom/zalvefen/api/analytics/model/DeviceData;)V", this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getDeviceDataCollectionStatus' and count(parameter)=0]"
        public unsafe Com.Zalvefen.Api.Analytics.DeviceDataCollector.CollectionStatus? DeviceDataCollectionStatus {
            [Register ("getDeviceDataCollectionStatus", "()Lcom/zalvefen/api/analytics/DeviceDataCollector$CollectionStatus;", "")]
            get {
                // The "$" in the signature marks CollectionStatus as a type nested in
                // DeviceDataCollector on the Java side. The signature must keep that exact form
                // for the method lookup to succeed.
                return global::Java.Lang.Object.GetObject<Com.Zalvefen.Api.Analytics.DeviceDataCollector.CollectionStatus> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getDeviceDataCollectionStatus.()Lcom/zalvefen/api/analytics/DeviceDataCollector$CollectionStatus;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setDeviceDataCollectionStatus", "(Lcom/zalvefen/api/analytics/DeviceDataCollector$CollectionStatus;)V", "")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setDeviceDataCollectionStatus.(Lcom/zalvefen/api/analytics/DeviceDataCollector$CollectionStatus;)V", this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getEnvironment' and count(parameter)=0]"
        public unsafe Integer? Environment {
            [Register ("getEnvironment", "()Ljava/lang/Integer;", "")]
            get {
                // Environment is a boxed java.lang.Integer rather than an int, so it can be null.
                // Read the number through the wrapper, for example with IntValue().
                return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getEnvironment.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setEnvironment", "(Ljava/lang/Integer;)V", "")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // To set a number, pass a Java Integer such as `new Java.Lang.Integer(2)`.
                    // Null reaches Java as null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setEnvironment.(Ljava/lang/Integer;)V", this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getFormSession' and count(parameter)=0]"
        public unsafe Com.Zalvefen.Api.Analytics.Model.FormSession? FormSession {
            [Register ("getFormSession", "()Lcom/zalvefen/api/analytics/model/FormSession;", "")]
            get {
                // Same wrapping as DeviceData; the result is null when Java has no form session.
                return global::Java.Lang.Object.GetObject<Com.Zalvefen.Api.Analytics.Model.FormSession> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFormSession.()Lcom/zalvefen/api/analytics/model/FormSession;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setFormSession", "(Lcom/zalvefen/api/analytics/model/FormSession;)V", "")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFormSession.(Lcom/zalvefen/api/analytics/model/FormSession;)V", this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getFormSessionId' and count(parameter)=0]"
        public unsafe string? FormSessionId {
            [Register ("getFormSessionId", "()Ljava/lang/String;", "")]
            get {
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFormSessionId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setFormSessionId", "(Ljava/lang/String;)V", "")]
            set {
                // Same string marshalling as CollectionUrl: create a local reference, make the
                // call, then delete the reference in finally.
                IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFormSessionId.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getMerchantId' and count(parameter)=0]"
        public unsafe string? MerchantId {
            [Register ("getMerchantId", "()Ljava/lang/String;", "")]
            get {
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getMerchantId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setMerchantId", "(Ljava/lang/String;)V", "")]
            set {
                // MerchantId follows the same path, so whatever string is set here is what Java
                // returns from its getter.
                IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMerchantId.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='isReadyToCollect' and count(parameter)=0]"
        public unsafe bool ReadyToCollect {
            [Register ("isReadyToCollect", "()Z", "")]
            get {
                // ReadyToCollect is a plain Java boolean. Nothing in this wrapper ties it to
                // CollectAnalyticsAppLevel or the other flags.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isReadyToCollect.()Z", this, null);
            }
            [Register ("setReadyToCollect", "(Z)V", "")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setReadyToCollect.(Z)V", this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getScreenName' and count(parameter)=0]"
        public unsafe string? ScreenName {
            [Register ("getScreenName", "()Ljava/lang/String;", "")]
            get {
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getScreenName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setScreenName", "(Ljava/lang/String;)V", "")]
            set {
                // Same local-reference lifetime as the other string setters.
                IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setScreenName.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getScreenStartTimestamp' and count(parameter)=0]"
        public unsafe Long? ScreenStartTimestamp {
            [Register ("getScreenStartTimestamp", "()Ljava/lang/Long;", "")]
            get {
                // The timestamp is a boxed java.lang.Long and may be null. Read it with
                // LongValue(), or pass a `new Java.Lang.Long(...)` to the setter.
                return global::Java.Lang.Object.GetObject<Java.Lang.Long> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getScreenStartTimestamp.()Ljava/lang/Long;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setScreenStartTimestamp", "(Ljava/lang/Long;)V", "")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setScreenStartTimestamp.(Ljava/lang/Long;)V", this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='AnalyticsConstants']/method[@name='getSessionId' and count(parameter)=0]"
        public unsafe string? SessionId {
            [Register ("getSessionId", "()Ljava/lang/String;", "")]
            get {
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSessionId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSessionId", "(Ljava/lang/String;)V", "")]
            set {
                // SessionId and FormSessionId are separate Java strings, and setting one leaves
                // the other as it was.
                IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setSessionId.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
            }
        }

    }
}
