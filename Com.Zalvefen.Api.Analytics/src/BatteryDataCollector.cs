/*
 * Wraps a Java class that collects battery information using an Android Context, plus its nested
 * Companion, which holds a battery receiver and registers or unregisters receivers for a given
 * Context. A caller builds a collector with a Context, which creates the Java object, and then
 * calls CollectBatteryInformation. The Context can be read or replaced later through the Context
 * property. The Companion methods take their own Context and pass it through to Java. Apart from
 * each type's static member table, no managed state is kept, so all state lives in the Java
 * objects.
 */
using Android.Content;
using Android.Runtime;
using System;
using System.Diagnostics;
using Java.Interop;
using System.ComponentModel;

namespace Com.Zalvefen.Api.Analytics
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='BatteryDataCollector']"
    [global::Android.Runtime.Register("com/zalvefen/api/analytics/BatteryDataCollector", DoNotGenerateAcw = true)]
    public class BatteryDataCollector : global::Java.Lang.Object
    {
        /// <summary>
        /// Handle of the Java class object, internal so other wrappers in this assembly can pass it
        /// to JNI calls.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Used by the runtime to wrap an existing Java object. It is protected so managed
		/// subclasses can chain to it.
		/// </summary>
		protected BatteryDataCollector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='BatteryDataCollector']/constructor[@name='BatteryDataCollector' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe BatteryDataCollector (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already bound to this wrapper, and making
            // another would leave one unused. In that case the constructor stops here.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null context reaches the Java constructor as Java null.
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Creates the Java object for GetType(), so a managed subclass maps to its own
                // Java type rather than this base class.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
                // The handle is set before FinishCreateInstance runs the Java constructor. That
                // order lets any call back into managed code during construction find this
                // wrapper.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
            } finally {
                // Keeps the context wrapper reachable until the Java constructor has finished with
                // its handle.
                global::System.GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Member table for this class, keyed by its Java name. The nested Companion keeps a
        /// separate table for its own Java name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/zalvefen/api/analytics/BatteryDataCollector", typeof (BatteryDataCollector));
        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='BatteryDataCollector']/method[@name='getContext' and count(parameter)=0]"
        public unsafe global::Android.Content.Context Context {
            [Register ("getContext", "()Landroid/content/Context;", "")]
            get {
                return global::Java.Lang.Object.GetObject<Android.Content.Context> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getContext.()Landroid/content/Context;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setContext", "(Landroid/content/Context;)V", "")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Same null-to-zero-handle and KeepAlive steps as the constructor.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setContext.(Landroid/content/Context;)V", this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='BatteryDataCollector']/method[@name='collectBatteryInformation' and count(parameter)=0]"
        [Register ("collectBatteryInformation", "()V", "")]
        public unsafe void CollectBatteryInformation ()
        {
            // Nonvirtual call, so this Java class's own method runs even if a Java subclass
            // overrides it. The method returns nothing, so any result stays on the Java side.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("collectBatteryInformation.()V", this, null);
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='BatteryDataCollector.Companion']"
        [global::Android.Runtime.Register ("com/zalvefen/api/analytics/BatteryDataCollector$Companion", DoNotGenerateAcw=true)]
        public sealed class Companion : global::Java.Lang.Object
        {
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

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
			/// Managed code cannot construct a Companion; an instance has to come from an existing
			/// Java reference handed to the runtime.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// The Companion's own member table, bound to the "$Companion" Java name, so its
            /// lookups never reach the outer class.
            /// </summary>
            static readonly JniPeerMembers _members =  new XAPeerMembers ("com/zalvefen/api/analytics/BatteryDataCollector$Companion", typeof (BatteryDataCollector.Companion));
            // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='BatteryDataCollector.Companion']/method[@name='getBatteryInfoReceiver' and count(parameter)=0]"
            public unsafe global::Com.Zalvefen.Api.Analytics.BatteryInfoReceiver BatteryInfoReceiver {
                [Register ("getBatteryInfoReceiver", "()Lcom/zalvefen/api/analytics/BatteryInfoReceiver;", "")]
                get {
                    // Wraps the receiver object held by the Java companion, taking over the
                    // returned local reference.
                    return global::Java.Lang.Object.GetObject<Com.Zalvefen.Api.Analytics.BatteryInfoReceiver> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBatteryInfoReceiver.()Lcom/zalvefen/api/analytics/BatteryInfoReceiver;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                [Register ("setBatteryInfoReceiver", "(Lcom/zalvefen/api/analytics/BatteryInfoReceiver;)V", "")]
                set {
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                        _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBatteryInfoReceiver.(Lcom/zalvefen/api/analytics/BatteryInfoReceiver;)V", this, __args);
                    } finally {
                        global::System.GC.KeepAlive (value);
                    }
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='BatteryDataCollector.Companion']/method[@name='registerAllReceivers' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
            [Register ("registerAllReceivers", "(Landroid/content/Context;)V", "")]
            public unsafe void RegisterAllReceivers (global::Android.Content.Context context)
            {
                // Passes the context handle to Java, with null sent as a zero handle. Which
                // receivers get registered is decided on the Java side.
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("registerAllReceivers.(Landroid/content/Context;)V", this, __args);
                } finally {
                    global::System.GC.KeepAlive (context);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zalvefen.api.analytics']/class[@name='BatteryDataCollector.Companion']/method[@name='unRegisterReceivers' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
            [Register ("unRegisterReceivers", "(Landroid/content/Context;)V", "")]
            public unsafe void UnRegisterReceivers (global::Android.Content.Context context)
            {
                // Unregistering takes a Context just as registering does. The handle is passed
                // unchanged, and KeepAlive holds the wrapper until Java returns.
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("unRegisterReceivers.(Landroid/content/Context;)V", this, __args);
                } finally {
                    global::System.GC.KeepAlive (context);
                }
            }

        }
    }
}
