/*
 * Exposes a Java toolbar customization class to .NET as a wrapper whose three string properties
 * (background color, button text, header text) read and write the Java object through JNI calls.
 * All JNI lookups go through the static _members table, which is shared by the constructor, the
 * properties, the CREATOR field and the static callbacks. Each property also has a static callback
 * pair that Java can invoke; each callback finds the wrapper for the Java object and runs its .NET
 * property, so a managed override takes effect. Creating an instance with the parameterless
 * constructor builds the Java object first and then binds this wrapper to it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureV2ToolbarCustomization']"
    [global::Android.Runtime.Register("com/braintreepayments/api/ThreeDSecureV2ToolbarCustomization", DoNotGenerateAcw = true)]
    public class ThreeDSecureV2ToolbarCustomization : global::Com.Braintreepayments.Api.ThreeDSecureV2BaseCustomization, global::Android.OS.IParcelable
    {
        /// <summary>
        /// Returns the JNI class handle held by _members, so it always names the same Java class as
        /// the method lookups below.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the base class this type's Java class handle, read from _members just as class_ref
        /// does.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }

        /// <summary>
        /// Gives the base class the managed type recorded in _members, the type passed where
        /// _members is created.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }

        /// <summary>
        /// Wraps an existing Java reference; transfer tells the base class whether this wrapper
        /// takes over that JNI reference or leaves it with the caller.
        /// </summary>
        protected ThreeDSecureV2ToolbarCustomization(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Keyed by the JNI class name and this managed type; every method call, static field read
        /// and instance creation in this class resolves through it, so the name must match the Java
        /// class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/braintreepayments/api/ThreeDSecureV2ToolbarCustomization", typeof(ThreeDSecureV2ToolbarCustomization));
        [Register("CREATOR")]
        public static global::Android.OS.IParcelableCreator Creator
        {
            get
            {
                // The CREATOR static field is looked up by name and type signature on every
                // access, and TransferLocalRef passes the returned local reference to the wrapper,
                // which releases it.
                return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(_members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            // Returns the same static table used inside this class, so base-class calls resolve
            // against this Java class.
            get { return _members; }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureV2ToolbarCustomization']/constructor[@name='ThreeDSecureV2ToolbarCustomization' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public unsafe ThreeDSecureV2ToolbarCustomization() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of the Java no-argument constructor.
            const string __id = "()V";

            // A nonzero handle means this object is already bound to a Java peer, so a second Java
            // object is not created.
            if (Handle != IntPtr.Zero)
                return;

            {
                // The runtime type is passed rather than this class, so a managed subclass is
                // taken into account when the Java instance is started.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
                // The handle is stored between the start and finish calls, so FinishCreateInstance
                // runs on a wrapper already bound to its reference; TransferLocalRef makes this
                // wrapper the owner of that reference.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, null);
            }
        }

        /// <summary>
        /// Caches the JNI callback for the Java getter; it stays null until the handler below first
        /// asks for it.
        /// </summary>
        static Delegate? cb_getBackgroundColor;
#pragma warning disable 0169
        /// <summary>
        /// Named in the getter's Register attribute; builds the wrapped delegate once and returns
        /// the same one on later requests.
        /// </summary>
        static Delegate GetGetBackgroundColorHandler()
        {
            if (cb_getBackgroundColor == null)
                cb_getBackgroundColor = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetBackgroundColor);
            return cb_getBackgroundColor;
        }

        /// <summary>
        /// Called from Java: finds the wrapper for the Java object without taking its reference,
        /// then reads the .NET property so an override runs, and hands the result back as a new
        /// Java string.
        /// </summary>
        static IntPtr n_GetBackgroundColor(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Braintreepayments.Api.ThreeDSecureV2ToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureV2ToolbarCustomization>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.BackgroundColor);
        }
#pragma warning restore 0169

        /// <summary>
        /// Caches the JNI callback for the Java setter, created on first request like the getter's.
        /// </summary>
        static Delegate? cb_setBackgroundColor_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetBackgroundColor_Ljava_lang_String_Handler()
        {
            if (cb_setBackgroundColor_Ljava_lang_String_ == null)
                cb_setBackgroundColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetBackgroundColor_Ljava_lang_String_);
            return cb_setBackgroundColor_Ljava_lang_String_;
        }

        /// <summary>
        /// Called from Java with a string it still owns, hence DoNotTransfer; the converted value
        /// goes through the .NET setter so an override runs.
        /// </summary>
        static void n_SetBackgroundColor_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_backgroundColor)
        {
            global::Com.Braintreepayments.Api.ThreeDSecureV2ToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureV2ToolbarCustomization>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? backgroundColor = JNIEnv.GetString(native_backgroundColor, JniHandleOwnership.DoNotTransfer);
            __this.BackgroundColor = backgroundColor;
        }
#pragma warning restore 0169

        /// <summary>
        /// Getter and setter call the Java methods virtually, so the Java object's own
        /// implementation decides the stored value.
        /// </summary>
        public virtual unsafe string? BackgroundColor
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureV2ToolbarCustomization']/method[@name='getBackgroundColor' and count(parameter)=0]"
            [Register("getBackgroundColor", "()Ljava/lang/String;", "GetGetBackgroundColorHandler")]
            get
            {
                const string __id = "getBackgroundColor.()Ljava/lang/String;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // TransferLocalRef lets the conversion release the local reference to the returned
                // Java string once it has been copied into a .NET string.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureV2ToolbarCustomization']/method[@name='setBackgroundColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("setBackgroundColor", "(Ljava/lang/String;)V", "GetSetBackgroundColor_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setBackgroundColor.(Ljava/lang/String;)V";

                // A local Java string is made from the value and must be freed here, since the
                // Java call does not take it over.
                IntPtr native_backgroundColor = JNIEnv.NewString(value);
                try
                {
                    // The single argument is placed in a stack buffer, so no heap allocation is
                    // made for the call.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_backgroundColor);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Runs even if the Java setter throws, so the local reference is never left
                    // behind.
                    JNIEnv.DeleteLocalRef(native_backgroundColor);
                }
            }
        }

        /// <summary>
        /// Cached callback for the Java getButtonText, filled on the first handler request.
        /// </summary>
        static Delegate? cb_getButtonText;
#pragma warning disable 0169
        static Delegate GetGetButtonTextHandler()
        {
            if (cb_getButtonText == null)
                cb_getButtonText = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetButtonText);
            return cb_getButtonText;
        }

        /// <summary>
        /// Java-side entry for getButtonText: resolves the wrapper without owning the reference and
        /// returns the .NET property as a new Java string.
        /// </summary>
        static IntPtr n_GetButtonText(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Braintreepayments.Api.ThreeDSecureV2ToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureV2ToolbarCustomization>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.ButtonText);
        }
#pragma warning restore 0169

        static Delegate? cb_setButtonText_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetButtonText_Ljava_lang_String_Handler()
        {
            if (cb_setButtonText_Ljava_lang_String_ == null)
                cb_setButtonText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetButtonText_Ljava_lang_String_);
            return cb_setButtonText_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-side entry for setButtonText: converts the caller-owned string and assigns it
        /// through the .NET property.
        /// </summary>
        static void n_SetButtonText_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_buttonText)
        {
            global::Com.Braintreepayments.Api.ThreeDSecureV2ToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureV2ToolbarCustomization>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? buttonText = JNIEnv.GetString(native_buttonText, JniHandleOwnership.DoNotTransfer);
            __this.ButtonText = buttonText;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same round trip as BackgroundColor: reads convert the Java result into a .NET string,
        /// writes pass a temporary Java string.
        /// </summary>
        public virtual unsafe string? ButtonText
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureV2ToolbarCustomization']/method[@name='getButtonText' and count(parameter)=0]"
            [Register("getButtonText", "()Ljava/lang/String;", "GetGetButtonTextHandler")]
            get
            {
                const string __id = "getButtonText.()Ljava/lang/String;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // The local reference from the Java call is released by the conversion.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureV2ToolbarCustomization']/method[@name='setButtonText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("setButtonText", "(Ljava/lang/String;)V", "GetSetButtonText_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setButtonText.(Ljava/lang/String;)V";

                // Temporary Java string for the argument, freed in the finally block below.
                IntPtr native_buttonText = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_buttonText);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Releases the argument even when the call fails, keeping the per-call local
                    // references from building up.
                    JNIEnv.DeleteLocalRef(native_buttonText);
                }
            }
        }

        /// <summary>
        /// Cached callback for the Java getHeaderText, made on the first handler request.
        /// </summary>
        static Delegate? cb_getHeaderText;
#pragma warning disable 0169
        static Delegate GetGetHeaderTextHandler()
        {
            if (cb_getHeaderText == null)
                cb_getHeaderText = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetHeaderText);
            return cb_getHeaderText;
        }

        /// <summary>
        /// Java-side entry for getHeaderText: finds the wrapper for the Java object and returns its
        /// .NET property as a new Java string.
        /// </summary>
        static IntPtr n_GetHeaderText(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Braintreepayments.Api.ThreeDSecureV2ToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureV2ToolbarCustomization>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.HeaderText);
        }
#pragma warning restore 0169

        static Delegate? cb_setHeaderText_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetHeaderText_Ljava_lang_String_Handler()
        {
            if (cb_setHeaderText_Ljava_lang_String_ == null)
                cb_setHeaderText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetHeaderText_Ljava_lang_String_);
            return cb_setHeaderText_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-side entry for setHeaderText: the Java caller keeps its string, and the copy goes
        /// through the .NET property.
        /// </summary>
        static void n_SetHeaderText_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_headerText)
        {
            global::Com.Braintreepayments.Api.ThreeDSecureV2ToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.ThreeDSecureV2ToolbarCustomization>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? headerText = JNIEnv.GetString(native_headerText, JniHandleOwnership.DoNotTransfer);
            __this.HeaderText = headerText;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same pattern as the other two properties, bound to getHeaderText and setHeaderText.
        /// </summary>
        public virtual unsafe string? HeaderText
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureV2ToolbarCustomization']/method[@name='getHeaderText' and count(parameter)=0]"
            [Register("getHeaderText", "()Ljava/lang/String;", "GetGetHeaderTextHandler")]
            get
            {
                const string __id = "getHeaderText.()Ljava/lang/String;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Conversion takes over the returned local reference and releases it.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='ThreeDSecureV2ToolbarCustomization']/method[@name='setHeaderText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("setHeaderText", "(Ljava/lang/String;)V", "GetSetHeaderText_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setHeaderText.(Ljava/lang/String;)V";

                // Temporary Java string for the argument, released in the finally block.
                IntPtr native_headerText = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_headerText);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Frees the argument whether or not the Java setter throws.
                    JNIEnv.DeleteLocalRef(native_headerText);
                }
            }
        }
    }
}
