/*
 * Wraps a Java payment-request object so managed code can use it as a Java.Lang.Object peer that
 * also implements Android's IParcelable; the fields live in the Java instance, not in .NET. Each
 * public member forwards to a Java method: it looks up the method by name and JNI signature in the
 * shared static _members table and invokes it virtually. In the other direction, when Java calls a
 * method that a managed subclass overrides, the runtime gets a delegate from the matching
 * Get…Handler connector and enters the static n_… callback. That callback finds the managed peer
 * and calls the managed member. Strings cross as JNI local references that are released after each
 * outgoing call, and JSON and Parcel arguments are kept reachable until the Java call returns. The
 * only managed state is the member table and the lazily built callback delegates.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {

    /// <summary>
    /// Binds this managed type to the Java class by its JNI name. DoNotGenerateAcw=true stops a
    /// Java callable wrapper from being emitted for this exact type, because the Java class already
    /// exists; managed subclasses still get their own wrappers.
    /// </summary>
    [global::Android.Runtime.Register("com/braintreepayments/api/GooglePayRequest", DoNotGenerateAcw=true)]
    public class GooglePayRequest : global::Java.Lang.Object, global::Android.OS.IParcelable
    {
        /// <summary>
        /// Per-type member table shared by every instance. It resolves and caches the Java class
        /// and the method and field IDs named by the "name.signature" strings below. If the class
        /// name here does not match the Java class, no member of this type can be resolved.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/GooglePayRequest", typeof (GooglePayRequest));

        /// <summary>
        /// Internal access to the raw JNI class handle, hiding the base member of the same name.
        /// The handle is owned by _members, so callers must not delete it or keep it past the
        /// table's lifetime.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                // Reads the handle through the cached peer type, so the Java class is looked up
                // once and not per access.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hidden from the debugger and editor lists because only the interop runtime needs it.
        /// Returning the shared table lets base Java.Lang.Object code resolve members against this
        /// Java class instead of a base class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark where this binding sits in the hierarchy. The
        /// runtime compares them with an instance's actual type to tell a plain instance of this
        /// class from a managed subclass, and that choice affects how calls are dispatched.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed counterpart of ThresholdClass: the .NET type registered in _members, not the
        /// runtime type of the current instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. With
        /// JniHandleOwnership.TransferLocalRef the peer takes over and later releases the passed
        /// local reference; with DoNotTransfer the caller keeps it and the peer makes its own.
        /// </summary>
        protected GooglePayRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/constructor[@name='GooglePayRequest' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe GooglePayRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // "()V" selects the Java constructor with no parameters and a void result, as JNI
            // requires for constructors.
            const string __id = "()V";

            // A non-zero handle here means the Java object already exists, for example when Java
            // code built it and the runtime is now creating the managed peer. Running the steps
            // below in that case would create a second Java object unrelated to the first.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Passing the actual runtime type, not just this class, lets a managed subclass be
            // created as its own Java wrapper class so Java-side calls can reach its overrides.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // The new local reference is handed to the peer, which converts it into the reference
            // it keeps for its lifetime and releases the local one.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Construction is finished only after SetHandle, so the Java object is already
            // attached to this peer when the constructor step completes. Calls that come back into
            // managed code at that point can therefore find this peer.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Exposes the static CREATOR field that Android's Parcelable contract requires on the Java
        /// class, under a .NET-style name.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("CREATOR")]
        public static global::Android.OS.IParcelableCreator Creator {
            get {
                // Each read fetches the static field again, and nothing is cached on the managed
                // side. The field read yields a new local reference, which GetObject takes over
                // with TransferLocalRef, wraps as IParcelableCreator and releases.
                return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(_members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Holds the delegate Java uses to call a managed override of getAllowPrepaidCards. It
        /// stays null until a subclass's native methods are first registered.
        /// </summary>
        static global::System.Delegate? cb_getAllowPrepaidCards;
#pragma warning disable 0169
        /// <summary>
        /// This connector is named in the getter's Register attribute. The runtime calls it by that
        /// name only when a managed subclass needs its native methods registered, so ordinary
        /// instances never create the delegate.
        /// </summary>
        static global::System.Delegate GetGetAllowPrepaidCardsHandler ()
        {
            // JNINativeWrapper.CreateDelegate wraps the static callback so that an exception
            // thrown in managed code is passed back to the Java caller instead of unwinding
            // through native frames.
            if (cb_getAllowPrepaidCards == null)
                cb_getAllowPrepaidCards = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAllowPrepaidCards);
            return cb_getAllowPrepaidCards;
        }

        /// <summary>
        /// Entry point from Java: the environment pointer, the Java this reference and a boolean
        /// result, matching the "()Z" signature of the getter.
        /// </summary>
        static bool n_GetAllowPrepaidCards (IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed peer for the Java this without taking ownership, because that
            // reference belongs to the JNI caller. The ! relies on a peer existing, which holds
            // when Java entered through a registered managed subclass.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Goes through the virtual property, so a subclass override runs instead of a call
            // straight back into Java.
            return __this.AllowPrepaidCards;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same lazy-delegate scheme for the setter. The _Z suffix comes from the boolean parameter
        /// in the Java signature "(Z)V".
        /// </summary>
        static global::System.Delegate? cb_setAllowPrepaidCards_Z;
#pragma warning disable 0169
        static global::System.Delegate GetSetAllowPrepaidCards_ZHandler ()
        {
            if (cb_setAllowPrepaidCards_Z == null)
                cb_setAllowPrepaidCards_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAllowPrepaidCards_Z);
            return cb_setAllowPrepaidCards_Z;
        }

        /// <summary>
        /// Java passes the boolean as a plain value, so nothing needs to be wrapped, copied or
        /// released here.
        /// </summary>
        static void n_SetAllowPrepaidCards_Z (IntPtr jnienv, IntPtr native__this, bool allowPrepaidCards)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Assigning through the property dispatches to any managed override of the setter.
            __this.AllowPrepaidCards = allowPrepaidCards;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='getAllowPrepaidCards' and count(parameter)=0]"
        public virtual unsafe bool AllowPrepaidCards {
            // The third Register argument names the connector above. The pairing of Java name,
            // signature and connector has to stay exact, or Java calls will not reach managed
            // overrides.
            [Register ("getAllowPrepaidCards", "()Z", "GetGetAllowPrepaidCardsHandler")]
            get {
                const string __id = "getAllowPrepaidCards.()Z";
                // Resolves the method ID on the first call and then invokes it virtually, so an
                // override in a Java subclass of the object takes effect. The value is returned
                // without any conversion.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            // The Java setter returns void, so the managed setter has nothing to read back; any
            // check on the value happens on the Java side.
            [Register ("setAllowPrepaidCards", "(Z)V", "GetSetAllowPrepaidCards_ZHandler")]
            set {
                const string __id = "setAllowPrepaidCards.(Z)V";
                // A single argument slot on the stack is enough because the JNI call finishes
                // before this method returns. No heap allocation or pinning is involved.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A boolean argument is passed by value and holds no JNI reference, so there is
                // nothing to release in a finally block.
                __args [0] = new JniArgumentValue (value);
                // A Java exception thrown by the setter reaches the managed caller from this call.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Delegate cache for getBillingAddressFormat. It follows the same lazy scheme but uses an
        /// int-returning marshal shape.
        /// </summary>
        static global::System.Delegate? cb_getBillingAddressFormat;
#pragma warning disable 0169
        static global::System.Delegate GetGetBillingAddressFormatHandler ()
        {
            if (cb_getBillingAddressFormat == null)
                cb_getBillingAddressFormat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBillingAddressFormat);
            return cb_getBillingAddressFormat;
        }

        /// <summary>
        /// Returns the managed override's int to Java unchanged. This layer gives no meaning to
        /// particular values, and any range checks belong to the Java class.
        /// </summary>
        static int n_GetBillingAddressFormat (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A subclass override can return any int. The value reaches Java as it is.
            return __this.BillingAddressFormat;
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_setBillingAddressFormat_I;
#pragma warning disable 0169
        static global::System.Delegate GetSetBillingAddressFormat_IHandler ()
        {
            if (cb_setBillingAddressFormat_I == null)
                cb_setBillingAddressFormat_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBillingAddressFormat_I);
            return cb_setBillingAddressFormat_I;
        }

        static void n_SetBillingAddressFormat_I (IntPtr jnienv, IntPtr native__this, int billingAddressFormat)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.BillingAddressFormat = billingAddressFormat;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='getBillingAddressFormat' and count(parameter)=0]"
        public virtual unsafe int BillingAddressFormat {
            // "()I" returns a Java int, which maps directly onto a 32-bit C# int with no narrowing
            // or widening.
            [Register ("getBillingAddressFormat", "()I", "GetGetBillingAddressFormatHandler")]
            get {
                const string __id = "getBillingAddressFormat.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
            // Setter for the same int. Whatever validation or mapping exists lives in the Java
            // method, not here.
            [Register ("setBillingAddressFormat", "(I)V", "GetSetBillingAddressFormat_IHandler")]
            set {
                const string __id = "setBillingAddressFormat.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // The int is copied into the argument slot by value before the virtual call.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Callback cache for the Java getter isBillingAddressRequired; on the managed side the
        /// "is" prefix is dropped and the property is named BillingAddressRequired.
        /// </summary>
        static global::System.Delegate? cb_isBillingAddressRequired;
#pragma warning disable 0169
        static global::System.Delegate GetIsBillingAddressRequiredHandler ()
        {
            if (cb_isBillingAddressRequired == null)
                cb_isBillingAddressRequired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBillingAddressRequired);
            return cb_isBillingAddressRequired;
        }

        static bool n_IsBillingAddressRequired (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads the managed property, so a subclass override decides what Java sees.
            return __this.BillingAddressRequired;
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_setBillingAddressRequired_Z;
#pragma warning disable 0169
        static global::System.Delegate GetSetBillingAddressRequired_ZHandler ()
        {
            if (cb_setBillingAddressRequired_Z == null)
                cb_setBillingAddressRequired_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBillingAddressRequired_Z);
            return cb_setBillingAddressRequired_Z;
        }

        static void n_SetBillingAddressRequired_Z (IntPtr jnienv, IntPtr native__this, bool billingAddressRequired)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.BillingAddressRequired = billingAddressRequired;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='isBillingAddressRequired' and count(parameter)=0]"
        public virtual unsafe bool BillingAddressRequired {
            // The Java getter uses the "is" naming convention, while the setter below uses "set".
            // Both map onto a single managed property.
            [Register ("isBillingAddressRequired", "()Z", "GetIsBillingAddressRequiredHandler")]
            get {
                const string __id = "isBillingAddressRequired.()Z";
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            [Register ("setBillingAddressRequired", "(Z)V", "GetSetBillingAddressRequired_ZHandler")]
            set {
                const string __id = "setBillingAddressRequired.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Delegate cache for getCountryCode. Its marshal shape ends in _L because it returns a JNI
        /// object reference, here a Java string.
        /// </summary>
        static global::System.Delegate? cb_getCountryCode;
#pragma warning disable 0169
        static global::System.Delegate GetGetCountryCodeHandler ()
        {
            if (cb_getCountryCode == null)
                cb_getCountryCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCountryCode);
            return cb_getCountryCode;
        }

        /// <summary>
        /// Returns an IntPtr because the Java string is handed back as a raw JNI reference, not as
        /// a managed object.
        /// </summary>
        static IntPtr n_GetCountryCode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // NewString builds a new Java string as a local reference and returns it to Java. It
            // is not deleted here, because JNI frees local references made in a native method once
            // that method returns to Java.
            return JNIEnv.NewString (__this.CountryCode);
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_setCountryCode_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetSetCountryCode_Ljava_lang_String_Handler ()
        {
            if (cb_setCountryCode_Ljava_lang_String_ == null)
                cb_setCountryCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCountryCode_Ljava_lang_String_);
            return cb_setCountryCode_Ljava_lang_String_;
        }

        /// <summary>
        /// The extra IntPtr parameter is the Java string argument, still a JNI reference at this
        /// point.
        /// </summary>
        static void n_SetCountryCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_countryCode)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer copies the characters into a managed string and leaves the caller's
            // reference alone; deleting it here would invalidate a reference owned by Java.
            var countryCode = JNIEnv.GetString (native_countryCode, JniHandleOwnership.DoNotTransfer);
            // The property setter runs with a managed copy, so later changes to the Java string
            // cannot affect it.
            __this.CountryCode = countryCode;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='getCountryCode' and count(parameter)=0]"
        public virtual unsafe string? CountryCode {
            // Nullable because the Java method may return null, which maps to a null managed
            // string.
            [Register ("getCountryCode", "()Ljava/lang/String;", "GetGetCountryCodeHandler")]
            get {
                const string __id = "getCountryCode.()Ljava/lang/String;";
                // The string result arrives as a JniObjectReference wrapping a fresh local
                // reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef makes GetString copy the text and then release the returned
                // local reference. Without that, each read would use up a slot in the thread's
                // local reference table.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setCountryCode", "(Ljava/lang/String;)V", "GetSetCountryCode_Ljava_lang_String_Handler")]
            set {
                const string __id = "setCountryCode.(Ljava/lang/String;)V";
                // The managed value is turned into a new Java string local reference before the
                // call. This method owns that reference.
                var native_value = JNIEnv.NewString (value);
                // The try makes sure the local reference is released even when the Java setter
                // throws.
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Deleting the reference after the call keeps repeated assignments from
                    // filling the local reference table, which matters on threads that stay in
                    // managed code a long time.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Callback cache for isEmailRequired, registered only when a managed subclass overrides
        /// the EmailRequired getter.
        /// </summary>
        static global::System.Delegate? cb_isEmailRequired;
#pragma warning disable 0169
        static global::System.Delegate GetIsEmailRequiredHandler ()
        {
            if (cb_isEmailRequired == null)
                cb_isEmailRequired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEmailRequired);
            return cb_isEmailRequired;
        }

        static bool n_IsEmailRequired (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.EmailRequired;
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_setEmailRequired_Z;
#pragma warning disable 0169
        static global::System.Delegate GetSetEmailRequired_ZHandler ()
        {
            if (cb_setEmailRequired_Z == null)
                cb_setEmailRequired_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEmailRequired_Z);
            return cb_setEmailRequired_Z;
        }

        static void n_SetEmailRequired_Z (IntPtr jnienv, IntPtr native__this, bool emailRequired)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.EmailRequired = emailRequired;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='isEmailRequired' and count(parameter)=0]"
        public virtual unsafe bool EmailRequired {
            // Another boolean pair: the Java names isEmailRequired and setEmailRequired are
            // combined into one property.
            [Register ("isEmailRequired", "()Z", "GetIsEmailRequiredHandler")]
            get {
                const string __id = "isEmailRequired.()Z";
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            [Register ("setEmailRequired", "(Z)V", "GetSetEmailRequired_ZHandler")]
            set {
                const string __id = "setEmailRequired.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Callback cache for getEnvironment. Like the other string getters, it hands Java a new
        /// string reference built from the managed result.
        /// </summary>
        static global::System.Delegate? cb_getEnvironment;
#pragma warning disable 0169
        static global::System.Delegate GetGetEnvironmentHandler ()
        {
            if (cb_getEnvironment == null)
                cb_getEnvironment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEnvironment);
            return cb_getEnvironment;
        }

        static IntPtr n_GetEnvironment (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A subclass override of Environment supplies the string. The callback only converts
            // it to a Java string local reference.
            return JNIEnv.NewString (__this.Environment);
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_setEnvironment_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetSetEnvironment_Ljava_lang_String_Handler ()
        {
            if (cb_setEnvironment_Ljava_lang_String_ == null)
                cb_setEnvironment_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEnvironment_Ljava_lang_String_);
            return cb_setEnvironment_Ljava_lang_String_;
        }

        static void n_SetEnvironment_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_environment)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The environment text is copied out of the Java argument before the managed setter
            // sees it.
            var environment = JNIEnv.GetString (native_environment, JniHandleOwnership.DoNotTransfer);
            __this.Environment = environment;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='getEnvironment' and count(parameter)=0]"
        public virtual unsafe string? Environment {
            [Register ("getEnvironment", "()Ljava/lang/String;", "GetGetEnvironmentHandler")]
            get {
                const string __id = "getEnvironment.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The returned string reference is consumed here. The managed caller gets a copy,
                // and null stays null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setEnvironment", "(Ljava/lang/String;)V", "GetSetEnvironment_Ljava_lang_String_Handler")]
            set {
                const string __id = "setEnvironment.(Ljava/lang/String;)V";
                // Same ownership rule as the other string setters: a reference is created here and
                // deleted in the finally below.
                var native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Callback cache for the deprecated getGoogleMerchantId. The 0612 suppression covers this
        /// class using its own obsolete members.
        /// </summary>
        static global::System.Delegate? cb_getGoogleMerchantId;
#pragma warning disable 0169, 0612
        /// <summary>
        /// Marked obsolete to match the deprecation of the Java method. The connector still has to
        /// exist, because Register on the property names it.
        /// </summary>
        [global::System.Obsolete ("deprecated")]
        static global::System.Delegate GetGetGoogleMerchantIdHandler ()
        {
            if (cb_getGoogleMerchantId == null)
                cb_getGoogleMerchantId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGoogleMerchantId);
            return cb_getGoogleMerchantId;
        }

        /// <summary>
        /// Still needed for subclasses that override the obsolete property, even though new code is
        /// steered away from it.
        /// </summary>
        [global::System.Obsolete ("deprecated")]
        static IntPtr n_GetGoogleMerchantId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.GoogleMerchantId);
        }
#pragma warning restore 0169, 0612

        static global::System.Delegate? cb_setGoogleMerchantId_Ljava_lang_String_;
#pragma warning disable 0169
        [global::System.Obsolete ("deprecated")]
        static global::System.Delegate GetSetGoogleMerchantId_Ljava_lang_String_Handler ()
        {
            if (cb_setGoogleMerchantId_Ljava_lang_String_ == null)
                cb_setGoogleMerchantId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGoogleMerchantId_Ljava_lang_String_);
            return cb_setGoogleMerchantId_Ljava_lang_String_;
        }

        [global::System.Obsolete ("deprecated")]
        static void n_SetGoogleMerchantId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merchantId)
        {
            // Resolves the managed peer in the same way as the non-deprecated setters.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
#pragma warning disable 0612
            // The merchant id string is copied into managed memory without taking over the
            // caller's reference.
            var merchantId = JNIEnv.GetString (native_merchantId, JniHandleOwnership.DoNotTransfer);
            __this.GoogleMerchantId = merchantId;
#pragma warning restore 0612
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='getGoogleMerchantId' and count(parameter)=0]"
        [global::System.Obsolete ("deprecated")]
        public virtual unsafe string? GoogleMerchantId {
            // The Java method keeps its registered name and signature despite the deprecation.
            // Renaming or removing it here would cut the link to the Java class.
            [Register ("getGoogleMerchantId", "()Ljava/lang/String;", "GetGetGoogleMerchantIdHandler")]
            get {
                const string __id = "getGoogleMerchantId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setGoogleMerchantId", "(Ljava/lang/String;)V", "GetSetGoogleMerchantId_Ljava_lang_String_Handler")]
            set {
                const string __id = "setGoogleMerchantId.(Ljava/lang/String;)V";
                // The string follows the same create, call and delete order as the other setters,
                // with the reference released in finally.
                var native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Callback cache for getGoogleMerchantName, the merchant name counterpart that carries no
        /// deprecation.
        /// </summary>
        static global::System.Delegate? cb_getGoogleMerchantName;
#pragma warning disable 0169
        static global::System.Delegate GetGetGoogleMerchantNameHandler ()
        {
            if (cb_getGoogleMerchantName == null)
                cb_getGoogleMerchantName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGoogleMerchantName);
            return cb_getGoogleMerchantName;
        }

        static IntPtr n_GetGoogleMerchantName (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Converts the override's managed string into a Java string for the caller; JNI frees
            // it once control returns to Java.
            return JNIEnv.NewString (__this.GoogleMerchantName);
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_setGoogleMerchantName_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetSetGoogleMerchantName_Ljava_lang_String_Handler ()
        {
            if (cb_setGoogleMerchantName_Ljava_lang_String_ == null)
                cb_setGoogleMerchantName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGoogleMerchantName_Ljava_lang_String_);
            return cb_setGoogleMerchantName_Ljava_lang_String_;
        }

        static void n_SetGoogleMerchantName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merchantName)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The argument is read without taking ownership, then passed on to the managed setter.
            var merchantName = JNIEnv.GetString (native_merchantName, JniHandleOwnership.DoNotTransfer);
            __this.GoogleMerchantName = merchantName;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='getGoogleMerchantName' and count(parameter)=0]"
        public virtual unsafe string? GoogleMerchantName {
            [Register ("getGoogleMerchantName", "()Ljava/lang/String;", "GetGetGoogleMerchantNameHandler")]
            get {
                const string __id = "getGoogleMerchantName.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Copies the returned Java string and releases its local reference in the same
                // step.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setGoogleMerchantName", "(Ljava/lang/String;)V", "GetSetGoogleMerchantName_Ljava_lang_String_Handler")]
            set {
                const string __id = "setGoogleMerchantName.(Ljava/lang/String;)V";
                var native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Callback cache for isCreditCardsAllowed. This property has a getter only, so no setter
        /// callback is paired with it.
        /// </summary>
        static global::System.Delegate? cb_isCreditCardsAllowed;
#pragma warning disable 0169
        static global::System.Delegate GetIsCreditCardsAllowedHandler ()
        {
            if (cb_isCreditCardsAllowed == null)
                cb_isCreditCardsAllowed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCreditCardsAllowed);
            return cb_isCreditCardsAllowed;
        }

        static bool n_IsCreditCardsAllowed (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads the read-only property. A subclass can override it to change what Java callers
            // see.
            return __this.IsCreditCardsAllowed;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='isCreditCardsAllowed' and count(parameter)=0]"
        public virtual unsafe bool IsCreditCardsAllowed {
            // No managed setter exists because the Java write method is setAllowCreditCards, whose
            // name does not pair with isCreditCardsAllowed. Writes go through SetAllowCreditCards
            // further down.
            [Register ("isCreditCardsAllowed", "()Z", "GetIsCreditCardsAllowedHandler")]
            get {
                const string __id = "isCreditCardsAllowed.()Z";
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Callback cache for isPayPalEnabled, the getter side of the PayPalEnabled property.
        /// </summary>
        static global::System.Delegate? cb_isPayPalEnabled;
#pragma warning disable 0169
        static global::System.Delegate GetIsPayPalEnabledHandler ()
        {
            if (cb_isPayPalEnabled == null)
                cb_isPayPalEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPayPalEnabled);
            return cb_isPayPalEnabled;
        }

        static bool n_IsPayPalEnabled (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.PayPalEnabled;
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_setPayPalEnabled_Z;
#pragma warning disable 0169
        static global::System.Delegate GetSetPayPalEnabled_ZHandler ()
        {
            if (cb_setPayPalEnabled_Z == null)
                cb_setPayPalEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPayPalEnabled_Z);
            return cb_setPayPalEnabled_Z;
        }

        /// <summary>
        /// The Java parameter is named enablePayPal, but it is passed straight to the PayPalEnabled
        /// setter.
        /// </summary>
        static void n_SetPayPalEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enablePayPal)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.PayPalEnabled = enablePayPal;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='isPayPalEnabled' and count(parameter)=0]"
        public virtual unsafe bool PayPalEnabled {
            // Virtual invoke of the Java boolean getter, returned without conversion.
            [Register ("isPayPalEnabled", "()Z", "GetIsPayPalEnabledHandler")]
            get {
                const string __id = "isPayPalEnabled.()Z";
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            [Register ("setPayPalEnabled", "(Z)V", "GetSetPayPalEnabled_ZHandler")]
            set {
                const string __id = "setPayPalEnabled.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Callback cache for isPhoneNumberRequired. The setter callback below handles the write
        /// direction.
        /// </summary>
        static global::System.Delegate? cb_isPhoneNumberRequired;
#pragma warning disable 0169
        static global::System.Delegate GetIsPhoneNumberRequiredHandler ()
        {
            if (cb_isPhoneNumberRequired == null)
                cb_isPhoneNumberRequired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPhoneNumberRequired);
            return cb_isPhoneNumberRequired;
        }

        static bool n_IsPhoneNumberRequired (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.PhoneNumberRequired;
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_setPhoneNumberRequired_Z;
#pragma warning disable 0169
        static global::System.Delegate GetSetPhoneNumberRequired_ZHandler ()
        {
            if (cb_setPhoneNumberRequired_Z == null)
                cb_setPhoneNumberRequired_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPhoneNumberRequired_Z);
            return cb_setPhoneNumberRequired_Z;
        }

        static void n_SetPhoneNumberRequired_Z (IntPtr jnienv, IntPtr native__this, bool phoneNumberRequired)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.PhoneNumberRequired = phoneNumberRequired;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='isPhoneNumberRequired' and count(parameter)=0]"
        public virtual unsafe bool PhoneNumberRequired {
            // The Java "is" getter and "set" setter are joined into the PhoneNumberRequired
            // property, as with the other required-field flags.
            [Register ("isPhoneNumberRequired", "()Z", "GetIsPhoneNumberRequiredHandler")]
            get {
                const string __id = "isPhoneNumberRequired.()Z";
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            [Register ("setPhoneNumberRequired", "(Z)V", "GetSetPhoneNumberRequired_ZHandler")]
            set {
                const string __id = "setPhoneNumberRequired.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Callback cache for isShippingAddressRequired, used only for Java calls into a managed
        /// override.
        /// </summary>
        static global::System.Delegate? cb_isShippingAddressRequired;
#pragma warning disable 0169
        static global::System.Delegate GetIsShippingAddressRequiredHandler ()
        {
            if (cb_isShippingAddressRequired == null)
                cb_isShippingAddressRequired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShippingAddressRequired);
            return cb_isShippingAddressRequired;
        }

        static bool n_IsShippingAddressRequired (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ShippingAddressRequired;
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_setShippingAddressRequired_Z;
#pragma warning disable 0169
        static global::System.Delegate GetSetShippingAddressRequired_ZHandler ()
        {
            if (cb_setShippingAddressRequired_Z == null)
                cb_setShippingAddressRequired_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShippingAddressRequired_Z);
            return cb_setShippingAddressRequired_Z;
        }

        static void n_SetShippingAddressRequired_Z (IntPtr jnienv, IntPtr native__this, bool shippingAddressRequired)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ShippingAddressRequired = shippingAddressRequired;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='isShippingAddressRequired' and count(parameter)=0]"
        public virtual unsafe bool ShippingAddressRequired {
            // Reading this property crosses JNI on every access. Nothing is cached, so each read
            // reflects the current state of the Java object.
            [Register ("isShippingAddressRequired", "()Z", "GetIsShippingAddressRequiredHandler")]
            get {
                const string __id = "isShippingAddressRequired.()Z";
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            [Register ("setShippingAddressRequired", "(Z)V", "GetSetShippingAddressRequired_ZHandler")]
            set {
                const string __id = "setShippingAddressRequired.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Callback cache for getTotalPriceLabel, which returns a string reference to Java.
        /// </summary>
        static global::System.Delegate? cb_getTotalPriceLabel;
#pragma warning disable 0169
        static global::System.Delegate GetGetTotalPriceLabelHandler ()
        {
            if (cb_getTotalPriceLabel == null)
                cb_getTotalPriceLabel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTotalPriceLabel);
            return cb_getTotalPriceLabel;
        }

        static IntPtr n_GetTotalPriceLabel (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The label string the override returns becomes a new Java local reference, freed by
            // JNI when the callback returns.
            return JNIEnv.NewString (__this.TotalPriceLabel);
        }
#pragma warning restore 0169

        static global::System.Delegate? cb_setTotalPriceLabel_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetSetTotalPriceLabel_Ljava_lang_String_Handler ()
        {
            if (cb_setTotalPriceLabel_Ljava_lang_String_ == null)
                cb_setTotalPriceLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTotalPriceLabel_Ljava_lang_String_);
            return cb_setTotalPriceLabel_Ljava_lang_String_;
        }

        static void n_SetTotalPriceLabel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_totalPriceLabel)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var totalPriceLabel = JNIEnv.GetString (native_totalPriceLabel, JniHandleOwnership.DoNotTransfer);
            // The managed setter gets a copied string. The Java argument reference stays owned by
            // the JNI caller.
            __this.TotalPriceLabel = totalPriceLabel;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='getTotalPriceLabel' and count(parameter)=0]"
        public virtual unsafe string? TotalPriceLabel {
            [Register ("getTotalPriceLabel", "()Ljava/lang/String;", "GetGetTotalPriceLabelHandler")]
            get {
                const string __id = "getTotalPriceLabel.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setTotalPriceLabel", "(Ljava/lang/String;)V", "GetSetTotalPriceLabel_Ljava_lang_String_Handler")]
            set {
                const string __id = "setTotalPriceLabel.(Ljava/lang/String;)V";
                // Creates the Java string for the label. The finally below deletes it whether or
                // not the call throws.
                var native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Callback cache for billingAddressFormatToString, a Java method with no parameters that
        /// returns a string.
        /// </summary>
        static global::System.Delegate? cb_billingAddressFormatToString;
#pragma warning disable 0169
        static global::System.Delegate GetBillingAddressFormatToStringHandler ()
        {
            if (cb_billingAddressFormatToString == null)
                cb_billingAddressFormatToString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BillingAddressFormatToString);
            return cb_billingAddressFormatToString;
        }

        static IntPtr n_BillingAddressFormatToString (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Calls the managed method, which may be overridden, and turns its result into a Java
            // string local reference for the caller.
            return JNIEnv.NewString (__this.BillingAddressFormatToString ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='billingAddressFormatToString' and count(parameter)=0]"
        [Register ("billingAddressFormatToString", "()Ljava/lang/String;", "GetBillingAddressFormatToStringHandler")]
        public virtual unsafe string BillingAddressFormatToString ()
        {
            // Unlike the string properties, this method is declared with a non-nullable return
            // type.
            const string __id = "billingAddressFormatToString.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // The result is copied and its local reference released. The ! reflects the
            // non-nullable declaration and adds no runtime check.
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        /// <summary>
        /// Callback cache for describeContents, part of the Parcelable contract this class
        /// implements.
        /// </summary>
        static global::System.Delegate? cb_describeContents;
#pragma warning disable 0169
        static global::System.Delegate GetDescribeContentsHandler ()
        {
            if (cb_describeContents == null)
                cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
            return cb_describeContents;
        }

        static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns whatever the managed override reports. This layer passes the int through
            // unchanged.
            return __this.DescribeContents ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='describeContents' and count(parameter)=0]"
        [Register ("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual unsafe int DescribeContents ()
        {
            const string __id = "describeContents.()I";
            // Calls the Java describeContents and returns its int as it is.
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            return __rm;
        }

        /// <summary>
        /// Callback cache for getAllowedAuthMethodsForType. Its shape takes one object argument and
        /// returns one, shown by _PPL_L.
        /// </summary>
        static global::System.Delegate? cb_getAllowedAuthMethodsForType_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetGetAllowedAuthMethodsForType_Ljava_lang_String_Handler ()
        {
            if (cb_getAllowedAuthMethodsForType_Ljava_lang_String_ == null)
                cb_getAllowedAuthMethodsForType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAllowedAuthMethodsForType_Ljava_lang_String_);
            return cb_getAllowedAuthMethodsForType_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives the Java type string as a reference and must return a JNI reference to a
        /// JSONArray.
        /// </summary>
        static IntPtr n_GetAllowedAuthMethodsForType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the type argument into a managed string, leaving ownership with the caller.
            var type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the array wrapped by the
            // managed result, or a null reference if the override returns null.
            return JNIEnv.ToLocalJniHandle (__this.GetAllowedAuthMethodsForType (type));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='getAllowedAuthMethodsForType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getAllowedAuthMethodsForType", "(Ljava/lang/String;)Lorg/json/JSONArray;", "GetGetAllowedAuthMethodsForType_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Json.JSONArray? GetAllowedAuthMethodsForType (string? type)
        {
            // The signature takes a String and returns org.json.JSONArray, so the result is
            // wrapped as a managed JSONArray peer.
            const string __id = "getAllowedAuthMethodsForType.(Ljava/lang/String;)Lorg/json/JSONArray;";
            // The type string becomes a local reference owned by this method, deleted in the
            // finally below.
            var native_type = JNIEnv.NewString (type);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_type);
                // Invoked virtually, so a Java subclass's version of the lookup is used when
                // present.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps the returned array and takes over its local reference. A null Java result
                // gives a null managed value.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Only the argument string is deleted here. The result reference already belongs
                // to the returned wrapper.
                JNIEnv.DeleteLocalRef (native_type);
            }
        }

        /// <summary>
        /// Callback cache for getAllowedCardNetworksForType, which has the same one-string-in,
        /// JSONArray-out shape as the auth-methods lookup.
        /// </summary>
        static global::System.Delegate? cb_getAllowedCardNetworksForType_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetGetAllowedCardNetworksForType_Ljava_lang_String_Handler ()
        {
            if (cb_getAllowedCardNetworksForType_Ljava_lang_String_ == null)
                cb_getAllowedCardNetworksForType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAllowedCardNetworksForType_Ljava_lang_String_);
            return cb_getAllowedCardNetworksForType_Ljava_lang_String_;
        }

        static IntPtr n_GetAllowedCardNetworksForType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
            // Hands Java a local reference to the override's JSONArray result.
            return JNIEnv.ToLocalJniHandle (__this.GetAllowedCardNetworksForType (type));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='getAllowedCardNetworksForType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getAllowedCardNetworksForType", "(Ljava/lang/String;)Lorg/json/JSONArray;", "GetGetAllowedCardNetworksForType_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Json.JSONArray? GetAllowedCardNetworksForType (string? type)
        {
            const string __id = "getAllowedCardNetworksForType.(Ljava/lang/String;)Lorg/json/JSONArray;";
            var native_type = JNIEnv.NewString (type);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_type);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The returned JSONArray reference moves into the managed wrapper, so the caller
                // does not have to release it.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_type);
            }
        }

        /// <summary>
        /// Callback cache for getAllowedPaymentMethod, which returns a JSONObject instead of an
        /// array.
        /// </summary>
        static global::System.Delegate? cb_getAllowedPaymentMethod_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetGetAllowedPaymentMethod_Ljava_lang_String_Handler ()
        {
            if (cb_getAllowedPaymentMethod_Ljava_lang_String_ == null)
                cb_getAllowedPaymentMethod_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAllowedPaymentMethod_Ljava_lang_String_);
            return cb_getAllowedPaymentMethod_Ljava_lang_String_;
        }

        static IntPtr n_GetAllowedPaymentMethod_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
            // Converts the override's JSONObject into a local reference for Java.
            return JNIEnv.ToLocalJniHandle (__this.GetAllowedPaymentMethod (type));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='getAllowedPaymentMethod' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getAllowedPaymentMethod", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetAllowedPaymentMethod_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Json.JSONObject? GetAllowedPaymentMethod (string? type)
        {
            const string __id = "getAllowedPaymentMethod.(Ljava/lang/String;)Lorg/json/JSONObject;";
            var native_type = JNIEnv.NewString (type);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_type);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps the returned JSONObject peer and takes ownership of its local reference.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_type);
            }
        }

        /// <summary>
        /// Callback cache for getTokenizationSpecificationForType, another string-keyed lookup that
        /// returns a JSONObject.
        /// </summary>
        static global::System.Delegate? cb_getTokenizationSpecificationForType_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetGetTokenizationSpecificationForType_Ljava_lang_String_Handler ()
        {
            if (cb_getTokenizationSpecificationForType_Ljava_lang_String_ == null)
                cb_getTokenizationSpecificationForType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTokenizationSpecificationForType_Ljava_lang_String_);
            return cb_getTokenizationSpecificationForType_Ljava_lang_String_;
        }

        static IntPtr n_GetTokenizationSpecificationForType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
            // The type string is copied into managed memory before the override is called, and the
            // result is returned to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.GetTokenizationSpecificationForType (type));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='getTokenizationSpecificationForType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getTokenizationSpecificationForType", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetTokenizationSpecificationForType_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Json.JSONObject? GetTokenizationSpecificationForType (string? type)
        {
            const string __id = "getTokenizationSpecificationForType.(Ljava/lang/String;)Lorg/json/JSONObject;";
            var native_type = JNIEnv.NewString (type);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_type);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Takes over the returned object reference, as the other JSON getters do.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_type);
            }
        }

        /// <summary>
        /// Callback cache for setAllowCreditCards, the write side that pairs with
        /// IsCreditCardsAllowed.
        /// </summary>
        static global::System.Delegate? cb_setAllowCreditCards_Z;
#pragma warning disable 0169
        static global::System.Delegate GetSetAllowCreditCards_ZHandler ()
        {
            if (cb_setAllowCreditCards_Z == null)
                cb_setAllowCreditCards_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAllowCreditCards_Z);
            return cb_setAllowCreditCards_Z;
        }

        static void n_SetAllowCreditCards_Z (IntPtr jnienv, IntPtr native__this, bool allowCreditCards)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Calls the managed method, so a subclass can intercept the write before or instead of
            // reaching Java.
            __this.SetAllowCreditCards (allowCreditCards);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='setAllowCreditCards' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setAllowCreditCards", "(Z)V", "GetSetAllowCreditCards_ZHandler")]
        public virtual unsafe void SetAllowCreditCards (bool allowCreditCards)
        {
            // Plain method and not a property setter; the boolean is passed by value as the Z in
            // "(Z)V".
            const string __id = "setAllowCreditCards.(Z)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (allowCreditCards);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Callback cache for setAllowedAuthMethods, whose two object arguments give the _PPLL_V
        /// shape.
        /// </summary>
        static global::System.Delegate? cb_setAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_;
#pragma warning disable 0169
        static global::System.Delegate GetSetAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_Handler ()
        {
            if (cb_setAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_ == null)
                cb_setAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_);
            return cb_setAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_;
        }

        /// <summary>
        /// Both arguments arrive as JNI references owned by the Java caller.
        /// </summary>
        static void n_SetAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paymentMethodType, IntPtr native_authMethods)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The payment method type string is copied to managed memory.
            var paymentMethodType = JNIEnv.GetString (native_paymentMethodType, JniHandleOwnership.DoNotTransfer);
            // Wraps the caller's JSONArray without taking its reference. The managed peer refers
            // to the same Java array, so later changes to either side are visible to both.
            var authMethods = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_authMethods, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the managed method, which a subclass may override.
            __this.SetAllowedAuthMethods (paymentMethodType, authMethods);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='setAllowedAuthMethods' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONArray']]"
        [Register ("setAllowedAuthMethods", "(Ljava/lang/String;Lorg/json/JSONArray;)V", "GetSetAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_Handler")]
        public virtual unsafe void SetAllowedAuthMethods (string? paymentMethodType, global::Org.Json.JSONArray? authMethods)
        {
            const string __id = "setAllowedAuthMethods.(Ljava/lang/String;Lorg/json/JSONArray;)V";
            // Only the string needs a new reference. The JSONArray is already a Java object, and
            // its existing handle is passed.
            var native_paymentMethodType = JNIEnv.NewString (paymentMethodType);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_paymentMethodType);
                // The argument slot takes the peer's current handle and creates no new reference,
                // so nothing for it is deleted in finally.
                __args [1] = new JniArgumentValue (authMethods);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // The string reference is released first, once the call has returned or thrown.
                JNIEnv.DeleteLocalRef (native_paymentMethodType);
                // Keeps the managed JSONArray reachable until this point, so a collection during
                // the JNI call cannot release the handle Java is still using.
                GC.KeepAlive (authMethods);
            }
        }

        /// <summary>
        /// Callback cache for setAllowedCardNetworks, with the same string and JSONArray argument
        /// pair.
        /// </summary>
        static global::System.Delegate? cb_setAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_;
#pragma warning disable 0169
        static global::System.Delegate GetSetAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_Handler ()
        {
            if (cb_setAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_ == null)
                cb_setAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_);
            return cb_setAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_;
        }

        static void n_SetAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paymentMethodType, IntPtr native_cardNetworks)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var paymentMethodType = JNIEnv.GetString (native_paymentMethodType, JniHandleOwnership.DoNotTransfer);
            // The card networks array is wrapped, not copied, and the Java caller keeps its
            // reference.
            var cardNetworks = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_cardNetworks, JniHandleOwnership.DoNotTransfer);
            __this.SetAllowedCardNetworks (paymentMethodType, cardNetworks);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='setAllowedCardNetworks' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONArray']]"
        [Register ("setAllowedCardNetworks", "(Ljava/lang/String;Lorg/json/JSONArray;)V", "GetSetAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_Handler")]
        public virtual unsafe void SetAllowedCardNetworks (string? paymentMethodType, global::Org.Json.JSONArray? cardNetworks)
        {
            const string __id = "setAllowedCardNetworks.(Ljava/lang/String;Lorg/json/JSONArray;)V";
            var native_paymentMethodType = JNIEnv.NewString (paymentMethodType);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_paymentMethodType);
                // Passes the array's existing handle. Passing null sends a Java null, and the Java
                // method decides what that means.
                __args [1] = new JniArgumentValue (cardNetworks);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_paymentMethodType);
                // Protects the array wrapper from collection for the length of the JNI call.
                GC.KeepAlive (cardNetworks);
            }
        }

        /// <summary>
        /// Callback cache for setAllowedPaymentMethod, which takes a string and a JSONObject.
        /// </summary>
        static global::System.Delegate? cb_setAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
        static global::System.Delegate GetSetAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
        {
            if (cb_setAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_ == null)
                cb_setAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_);
            return cb_setAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_;
        }

        static void n_SetAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paymentMethodType, IntPtr native_parameters)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var paymentMethodType = JNIEnv.GetString (native_paymentMethodType, JniHandleOwnership.DoNotTransfer);
            // The parameters JSONObject is wrapped as a peer of the same Java object without
            // taking its reference.
            var parameters = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_parameters, JniHandleOwnership.DoNotTransfer);
            __this.SetAllowedPaymentMethod (paymentMethodType, parameters);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='setAllowedPaymentMethod' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject']]"
        [Register ("setAllowedPaymentMethod", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "GetSetAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
        public virtual unsafe void SetAllowedPaymentMethod (string? paymentMethodType, global::Org.Json.JSONObject? parameters)
        {
            const string __id = "setAllowedPaymentMethod.(Ljava/lang/String;Lorg/json/JSONObject;)V";
            var native_paymentMethodType = JNIEnv.NewString (paymentMethodType);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_paymentMethodType);
                // The JSONObject goes to Java by its existing handle, shared with the managed
                // caller and not copied.
                __args [1] = new JniArgumentValue (parameters);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_paymentMethodType);
                // GC.KeepAlive covers the parameters object until the Java setter has returned.
                GC.KeepAlive (parameters);
            }
        }

        /// <summary>
        /// Callback cache for setTokenizationSpecificationForType, the write side of the
        /// tokenization lookup above.
        /// </summary>
        static global::System.Delegate? cb_setTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
        static global::System.Delegate GetSetTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
        {
            if (cb_setTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_ == null)
                cb_setTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_);
            return cb_setTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_;
        }

        static void n_SetTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paymentMethodType, IntPtr native_parameters)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var paymentMethodType = JNIEnv.GetString (native_paymentMethodType, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java parameters object for the managed override without copying its JSON.
            var parameters = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_parameters, JniHandleOwnership.DoNotTransfer);
            __this.SetTokenizationSpecificationForType (paymentMethodType, parameters);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='setTokenizationSpecificationForType' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject']]"
        [Register ("setTokenizationSpecificationForType", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "GetSetTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
        public virtual unsafe void SetTokenizationSpecificationForType (string? paymentMethodType, global::Org.Json.JSONObject? parameters)
        {
            const string __id = "setTokenizationSpecificationForType.(Ljava/lang/String;Lorg/json/JSONObject;)V";
            var native_paymentMethodType = JNIEnv.NewString (paymentMethodType);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_paymentMethodType);
                // The same JSONObject can be read back through
                // GetTokenizationSpecificationForType, but whether the Java side stores it or a
                // copy is up to the Java class.
                __args [1] = new JniArgumentValue (parameters);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_paymentMethodType);
                // Keeps the parameters peer reachable, and its handle valid, for the whole call.
                GC.KeepAlive (parameters);
            }
        }

        /// <summary>
        /// Callback cache for toJson, which takes no arguments and returns a string.
        /// </summary>
        static global::System.Delegate? cb_toJson;
#pragma warning disable 0169
        static global::System.Delegate GetToJsonHandler ()
        {
            if (cb_toJson == null)
                cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
            return cb_toJson;
        }

        static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed override's JSON text becomes a new Java string. A subclass can therefore
            // change what Java code receives from toJson.
            return JNIEnv.NewString (__this.ToJson ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='toJson' and count(parameter)=0]"
        [Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
        public virtual unsafe string? ToJson ()
        {
            const string __id = "toJson.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // Returns a managed copy of the JSON text and releases the Java string reference. Each
            // call asks the Java object again.
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Callback cache for writeToParcel. Its shape takes a Parcel reference and an int flags
        /// value.
        /// </summary>
        static global::System.Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
        static global::System.Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
        {
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Called when Java writes this object to a Parcel through a managed subclass override.
        /// </summary>
        static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Braintreepayments.Api.GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the destination Parcel without taking ownership. The ! relies on Java
            // supplying a non-null Parcel.
            var dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer)!;
            // Casting the raw int to ParcelableWriteFlags keeps every bit, including values the
            // enum does not name.
            var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
            // The managed override writes into the same Java Parcel the caller passed, not a copy.
            __this.WriteToParcel (dest, flags);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='GooglePayRequest']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
        [Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
        {
            // "(Landroid/os/Parcel;I)V" takes a Parcel and an int and returns nothing.
            const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Passes the Parcel's existing handle, so the Java side writes into the managed
                // caller's Parcel.
                __args [0] = new JniArgumentValue (dest);
                __args [1] = new JniArgumentValue ((int) flags);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // No local reference was created here, so the only cleanup is keeping the Parcel
                // wrapper alive until the Java write has finished.
                GC.KeepAlive (dest);
            }
        }
    }
}
