/*
 * Presents a Java payment-request object to C# code as an abstract managed class whose state lives
 * entirely in the Java instance it wraps. Each property getter, setter and method marshals its
 * arguments to JNI values and invokes the matching Java method through the shared `_members`
 * table, then converts the result back to a managed string, list, address or primitive. In the
 * other direction, each Java method is paired with a static `n_` callback and a lazily created
 * delegate, so Java can call into a managed subclass that overrides the property or method. Those
 * callbacks resolve the managed wrapper for the Java `this` and forward to the same virtual
 * member. A constructor must bind the Java handle before any member is used, because every member
 * dispatches through that handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api
{
    /// <summary>
    /// Abstract managed peer of the Java class named in the attribute; concrete subclasses supply
    /// the rest. It also implements `IParcelable`, so instances can be written to and rebuilt from
    /// an Android `Parcel`.
    /// </summary>
    [Register("com/braintreepayments/api/PayPalRequest", DoNotGenerateAcw = true)]
    public abstract class PayPalRequest : Java.Lang.Object, IParcelable, IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// One of the two values listed by the `StringDef` on `LandingPageType`'s getter as
        /// expected values for that property.
        /// </summary>
        [Register("LANDING_PAGE_TYPE_BILLING")]
        public const string LandingPageTypeBilling = "billing";

        /// <summary>
        /// The other value listed by the `StringDef` on `LandingPageType`; the property itself
        /// accepts any string and passes it to Java unchecked here.
        /// </summary>
        [Register("LANDING_PAGE_TYPE_LOGIN")]
        public const string LandingPageTypeLogin = "login";

        /// <summary>
        /// Shared JNI lookup table for the Java class; every constructor, getter, setter and method
        /// below finds its Java counterpart through this object by name and signature string.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/braintreepayments/api/PayPalRequest", typeof(PayPalRequest));

        /// <summary>
        /// Cache for the delegate Java uses to call back into managed code; it stays null until its
        /// handler method is first asked for, then is reused for every later request.
        /// </summary>
        private static Delegate cb_getBillingAgreementDescription;
        private static Delegate cb_setBillingAgreementDescription_Ljava_lang_String_;
        private static Delegate cb_getDisplayName;
        private static Delegate cb_setDisplayName_Ljava_lang_String_;
        private static Delegate cb_hasUserLocationConsent;
        private static Delegate cb_getLandingPageType;
        private static Delegate cb_setLandingPageType_Ljava_lang_String_;
        private static Delegate cb_getLineItems;
        private static Delegate cb_getLocaleCode;
        private static Delegate cb_setLocaleCode_Ljava_lang_String_;
        private static Delegate cb_getMerchantAccountId;
        private static Delegate cb_setMerchantAccountId_Ljava_lang_String_;
        private static Delegate cb_getRiskCorrelationId;
        private static Delegate cb_setRiskCorrelationId_Ljava_lang_String_;
        private static Delegate cb_isShippingAddressEditable;
        private static Delegate cb_setShippingAddressEditable_Z;
        private static Delegate cb_getShippingAddressOverride;
        private static Delegate cb_setShippingAddressOverride_Lcom_braintreepayments_api_PostalAddress_;
        private static Delegate cb_isShippingAddressRequired;
        private static Delegate cb_setShippingAddressRequired_Z;
        private static Delegate cb_describeContents;
        private static Delegate cb_setLineItems_Ljava_util_Collection_;
        private static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

        /// <summary>
        /// Raw JNI handle of the Java class object, read from the shared member table on each
        /// access.
        /// </summary>
        internal static nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the base class the member table for this type, so base-class JNI calls resolve
        /// against this Java class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Java class handle the base class compares against when deciding how to dispatch calls
        /// for this instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override nint ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type paired with `ThresholdClass`, taken from the member table.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object reference instead of creating a new one; `transfer`
        /// decides whether this wrapper takes ownership of that reference.
        /// </summary>
        protected PayPalRequest(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its no-argument constructor.
        /// </summary>
        [Register(".ctor", "()V", "")]
        [Obsolete("deprecated")]
        public unsafe PayPalRequest() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists before this body runs, so
            // creating a second one is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // `GetType()` is passed so that, for a managed subclass, the Java instance is created
            // for that subclass's Java type rather than this abstract one.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The local reference returned by creation is handed to the wrapper, which takes
            // ownership of it.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the allocated instance; it must follow `SetHandle` so
            // `this` already refers to the new Java object.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Rebuilds a request from a `Parcel` by calling the Java constructor with the parcel's
        /// handle; this is the read side of `WriteToParcel`.
        /// </summary>
        [Register(".ctor", "(Landroid/os/Parcel;)V", "")]
        protected unsafe PayPalRequest(Parcel @in) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null parcel is passed to Java as a null reference, so any null check is left
                // to the Java constructor.
                args[0] = new JniArgumentValue(@in == null ? IntPtr.Zero : @in.Handle);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("(Landroid/os/Parcel;)V", GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/os/Parcel;)V", this, args);
            }
            finally
            {
                // Only the parcel's raw handle crosses into JNI, so the managed wrapper is kept
                // reachable until the call ends; without this it could be collected and its Java
                // reference released mid-call.
                GC.KeepAlive(@in);
            }
        }

        /// <summary>
        /// Creates a Java instance with the location-consent flag fixed at construction. The
        /// managed side exposes only a getter for `HasUserLocationConsent`, so this constructor is
        /// the only place the value is supplied here.
        /// </summary>
        [Register(".ctor", "(Z)V", "")]
        public unsafe PayPalRequest(bool hasUserLocationConsent) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The bool is passed directly as a JNI boolean argument; no reference is created, so
            // no cleanup block is needed.
            args[0] = new JniArgumentValue(hasUserLocationConsent);
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("(Z)V", GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Z)V", this, args);
        }

        /// <summary>
        /// Returns the cached callback for Java's `getBillingAgreementDescription`, building it on
        /// first use. The `Register` attribute on the getter names this method, so it is found by
        /// name and not called directly from C#.
        /// </summary>
        private static Delegate GetGetBillingAgreementDescriptionHandler()
        {
            if (cb_getBillingAgreementDescription == null)
                cb_getBillingAgreementDescription = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetBillingAgreementDescription);
            return cb_getBillingAgreementDescription;
        }

        /// <summary>
        /// Entry point Java uses when the method is overridden in managed code. It looks up the
        /// managed wrapper for the Java `this` without taking ownership of that reference, then
        /// reads the virtual property, so a subclass override is what runs.
        /// </summary>
        private static nint n_GetBillingAgreementDescription(nint jnienv, nint native__this)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed string is turned into a new Java string local reference that is returned
            // to the Java caller.
            return JNIEnv.NewString(self.BillingAgreementDescription);
        }

        private static Delegate GetSetBillingAgreementDescription_Ljava_lang_String_Handler()
        {
            if (cb_setBillingAgreementDescription_Ljava_lang_String_ == null)
                cb_setBillingAgreementDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetBillingAgreementDescription_Ljava_lang_String_);
            return cb_setBillingAgreementDescription_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry point for the setter; it converts the incoming Java string and
        /// assigns it through the virtual property.
        /// </summary>
        private static void n_SetBillingAgreementDescription_Ljava_lang_String_(nint jnienv, nint native__this, nint native_description)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // `DoNotTransfer` leaves the argument reference owned by the Java caller, so it is
            // read here but not deleted.
            var description = JNIEnv.GetString(native_description, JniHandleOwnership.DoNotTransfer);
            self.BillingAgreementDescription = description;
        }

        /// <summary>
        /// Reads and writes the value held in the Java object; nothing is cached on the managed
        /// side, so every access is a JNI call.
        /// </summary>
        public virtual unsafe string BillingAgreementDescription
        {
            [Register("getBillingAgreementDescription", "()Ljava/lang/String;", "GetGetBillingAgreementDescriptionHandler")]
            get
            {
                // The member key joins the Java method name and JNI signature, and the lookup must
                // match the Java declaration exactly.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getBillingAgreementDescription.()Ljava/lang/String;", this, null);
                // `TransferLocalRef` lets the conversion delete the returned local reference once
                // it has produced the managed string.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setBillingAgreementDescription", "(Ljava/lang/String;)V", "GetSetBillingAgreementDescription_Ljava_lang_String_Handler")]
            set
            {
                // Creates a Java string local reference that this setter owns until the finally
                // block deletes it.
                nint native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setBillingAgreementDescription.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    // Deletes the local reference even if the Java call throws, so repeated sets
                    // do not leak local references.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached callback for Java's `getDisplayName`; it follows the same lazy create-then-reuse
        /// pattern as the other handlers.
        /// </summary>
        private static Delegate GetGetDisplayNameHandler()
        {
            if (cb_getDisplayName == null)
                cb_getDisplayName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetDisplayName);
            return cb_getDisplayName;
        }

        private static nint n_GetDisplayName(nint jnienv, nint native__this)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.DisplayName);
        }

        private static Delegate GetSetDisplayName_Ljava_lang_String_Handler()
        {
            if (cb_setDisplayName_Ljava_lang_String_ == null)
                cb_setDisplayName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetDisplayName_Ljava_lang_String_);
            return cb_setDisplayName_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed setter entry point; it converts the Java string without taking ownership
        /// and assigns it through the virtual property.
        /// </summary>
        private static void n_SetDisplayName_Ljava_lang_String_(nint jnienv, nint native__this, nint native_displayName)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var displayName = JNIEnv.GetString(native_displayName, JniHandleOwnership.DoNotTransfer);
            self.DisplayName = displayName;
        }

        /// <summary>
        /// String property stored in the Java object. Its get and set marshal strings exactly as
        /// `BillingAgreementDescription` does.
        /// </summary>
        public virtual unsafe string DisplayName
        {
            [Register("getDisplayName", "()Ljava/lang/String;", "GetGetDisplayNameHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getDisplayName.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setDisplayName", "(Ljava/lang/String;)V", "GetSetDisplayName_Ljava_lang_String_Handler")]
            set
            {
                nint native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setDisplayName.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached callback letting Java read the consent flag from a managed override.
        /// </summary>
        private static Delegate GetHasUserLocationConsentHandler()
        {
            if (cb_hasUserLocationConsent == null)
                cb_hasUserLocationConsent = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_HasUserLocationConsent);
            return cb_hasUserLocationConsent;
        }

        private static bool n_HasUserLocationConsent(nint jnienv, nint native__this)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Primitive result; the bool goes back to Java directly, with no reference to create
            // or free.
            return self.HasUserLocationConsent;
        }

        /// <summary>
        /// Read-only from managed code; the flag comes in through the `(Z)V` constructor.
        /// </summary>
        public virtual unsafe bool HasUserLocationConsent
        {
            [Register("hasUserLocationConsent", "()Z", "GetHasUserLocationConsentHandler")]
            get
            {
                // A boolean Java result needs no handle conversion, so the value is returned as
                // is.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("hasUserLocationConsent.()Z", this, null);
            }
        }

        /// <summary>
        /// Cached callback for Java's `getLandingPageType`.
        /// </summary>
        private static Delegate GetGetLandingPageTypeHandler()
        {
            if (cb_getLandingPageType == null)
                cb_getLandingPageType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetLandingPageType);
            return cb_getLandingPageType;
        }

        private static nint n_GetLandingPageType(nint jnienv, nint native__this)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.LandingPageType);
        }

        private static Delegate GetSetLandingPageType_Ljava_lang_String_Handler()
        {
            if (cb_setLandingPageType_Ljava_lang_String_ == null)
                cb_setLandingPageType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetLandingPageType_Ljava_lang_String_);
            return cb_setLandingPageType_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed setter entry point; the string is converted without taking ownership and
        /// assigned through the virtual property.
        /// </summary>
        private static void n_SetLandingPageType_Ljava_lang_String_(nint jnienv, nint native__this, nint native_landingPageType)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var landingPageType = JNIEnv.GetString(native_landingPageType, JniHandleOwnership.DoNotTransfer);
            self.LandingPageType = landingPageType;
        }

        /// <summary>
        /// Landing-page choice stored in the Java object.
        /// </summary>
        public virtual unsafe string LandingPageType
        {
            // Marks `LandingPageTypeBilling` and `LandingPageTypeLogin` as the expected values;
            // nothing in this class enforces them.
            [StringDef(Type = "Com.Braintreepayments.Api.PayPalRequest", Fields = new string[] { "LandingPageTypeBilling", "LandingPageTypeLogin" })]
            [Register("getLandingPageType", "()Ljava/lang/String;", "GetGetLandingPageTypeHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLandingPageType.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLandingPageType", "(Ljava/lang/String;)V", "GetSetLandingPageType_Ljava_lang_String_Handler")]
            set
            {
                // The setter owns this new local string reference until the finally block below
                // deletes it.
                nint native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setLandingPageType.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached callback for Java's `getLineItems`.
        /// </summary>
        private static Delegate GetGetLineItemsHandler()
        {
            if (cb_getLineItems == null)
                cb_getLineItems = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetLineItems);
            return cb_getLineItems;
        }

        private static nint n_GetLineItems(nint jnienv, nint native__this)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies or wraps the managed list as a Java collection local reference to return to
            // Java.
            return JavaList<PayPalLineItem>.ToLocalJniHandle(self.LineItems);
        }

        /// <summary>
        /// Read-only property; line items are supplied through `SetLineItems`, which takes a wider
        /// `ICollection` while this getter returns the Java `ArrayList` as an `IList`.
        /// </summary>
        public virtual unsafe IList<PayPalLineItem> LineItems
        {
            [Register("getLineItems", "()Ljava/util/ArrayList;", "GetGetLineItemsHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLineItems.()Ljava/util/ArrayList;", this, null);
                // The returned `ArrayList` reference is handed to a `JavaList` wrapper, which
                // takes ownership of it.
                return JavaList<PayPalLineItem>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached callback for Java's `getLocaleCode`.
        /// </summary>
        private static Delegate GetGetLocaleCodeHandler()
        {
            if (cb_getLocaleCode == null)
                cb_getLocaleCode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetLocaleCode);
            return cb_getLocaleCode;
        }

        private static nint n_GetLocaleCode(nint jnienv, nint native__this)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.LocaleCode);
        }

        private static Delegate GetSetLocaleCode_Ljava_lang_String_Handler()
        {
            if (cb_setLocaleCode_Ljava_lang_String_ == null)
                cb_setLocaleCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetLocaleCode_Ljava_lang_String_);
            return cb_setLocaleCode_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed setter entry point for the locale code, using the same string conversion
        /// as the other string setters.
        /// </summary>
        private static void n_SetLocaleCode_Ljava_lang_String_(nint jnienv, nint native__this, nint native_localeCode)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var localeCode = JNIEnv.GetString(native_localeCode, JniHandleOwnership.DoNotTransfer);
            self.LocaleCode = localeCode;
        }

        /// <summary>
        /// Locale code stored in the Java object; get and set marshal strings the same way as the
        /// other string properties here.
        /// </summary>
        public virtual unsafe string LocaleCode
        {
            [Register("getLocaleCode", "()Ljava/lang/String;", "GetGetLocaleCodeHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLocaleCode.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLocaleCode", "(Ljava/lang/String;)V", "GetSetLocaleCode_Ljava_lang_String_Handler")]
            set
            {
                nint native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setLocaleCode.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached callback for Java's `getMerchantAccountId`.
        /// </summary>
        private static Delegate GetGetMerchantAccountIdHandler()
        {
            if (cb_getMerchantAccountId == null)
                cb_getMerchantAccountId = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetMerchantAccountId);
            return cb_getMerchantAccountId;
        }

        private static nint n_GetMerchantAccountId(nint jnienv, nint native__this)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.MerchantAccountId);
        }

        private static Delegate GetSetMerchantAccountId_Ljava_lang_String_Handler()
        {
            if (cb_setMerchantAccountId_Ljava_lang_String_ == null)
                cb_setMerchantAccountId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetMerchantAccountId_Ljava_lang_String_);
            return cb_setMerchantAccountId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed setter entry point for the merchant account id.
        /// </summary>
        private static void n_SetMerchantAccountId_Ljava_lang_String_(nint jnienv, nint native__this, nint native_merchantAccountId)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var merchantAccountId = JNIEnv.GetString(native_merchantAccountId, JniHandleOwnership.DoNotTransfer);
            self.MerchantAccountId = merchantAccountId;
        }

        /// <summary>
        /// Merchant account id stored in the Java object; each access is a JNI string round trip.
        /// </summary>
        public virtual unsafe string MerchantAccountId
        {
            [Register("getMerchantAccountId", "()Ljava/lang/String;", "GetGetMerchantAccountIdHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getMerchantAccountId.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setMerchantAccountId", "(Ljava/lang/String;)V", "GetSetMerchantAccountId_Ljava_lang_String_Handler")]
            set
            {
                nint native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setMerchantAccountId.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached callback for Java's `getRiskCorrelationId`.
        /// </summary>
        private static Delegate GetGetRiskCorrelationIdHandler()
        {
            if (cb_getRiskCorrelationId == null)
                cb_getRiskCorrelationId = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetRiskCorrelationId);
            return cb_getRiskCorrelationId;
        }

        private static nint n_GetRiskCorrelationId(nint jnienv, nint native__this)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.RiskCorrelationId);
        }

        private static Delegate GetSetRiskCorrelationId_Ljava_lang_String_Handler()
        {
            if (cb_setRiskCorrelationId_Ljava_lang_String_ == null)
                cb_setRiskCorrelationId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetRiskCorrelationId_Ljava_lang_String_);
            return cb_setRiskCorrelationId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed setter entry point for the risk correlation id.
        /// </summary>
        private static void n_SetRiskCorrelationId_Ljava_lang_String_(nint jnienv, nint native__this, nint native_riskCorrelationId)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var riskCorrelationId = JNIEnv.GetString(native_riskCorrelationId, JniHandleOwnership.DoNotTransfer);
            self.RiskCorrelationId = riskCorrelationId;
        }

        /// <summary>
        /// Risk correlation id stored in the Java object; each access is a JNI string round trip.
        /// </summary>
        public virtual unsafe string RiskCorrelationId
        {
            [Register("getRiskCorrelationId", "()Ljava/lang/String;", "GetGetRiskCorrelationIdHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getRiskCorrelationId.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setRiskCorrelationId", "(Ljava/lang/String;)V", "GetSetRiskCorrelationId_Ljava_lang_String_Handler")]
            set
            {
                nint native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setRiskCorrelationId.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached callback for Java's `isShippingAddressEditable`.
        /// </summary>
        private static Delegate GetIsShippingAddressEditableHandler()
        {
            if (cb_isShippingAddressEditable == null)
                cb_isShippingAddressEditable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsShippingAddressEditable);
            return cb_isShippingAddressEditable;
        }

        private static bool n_IsShippingAddressEditable(nint jnienv, nint native__this)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.ShippingAddressEditable;
        }

        private static Delegate GetSetShippingAddressEditable_ZHandler()
        {
            if (cb_setShippingAddressEditable_Z == null)
                cb_setShippingAddressEditable_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetShippingAddressEditable_Z);
            return cb_setShippingAddressEditable_Z;
        }

        /// <summary>
        /// The flag arrives from Java as a plain bool, so no conversion or reference handling is
        /// needed before the property is assigned.
        /// </summary>
        private static void n_SetShippingAddressEditable_Z(nint jnienv, nint native__this, bool shippingAddressEditable)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.ShippingAddressEditable = shippingAddressEditable;
        }

        /// <summary>
        /// Boolean flag stored in the Java object. The Java getter is named `is...`, which is why
        /// it is registered under a different name than the setter.
        /// </summary>
        public virtual unsafe bool ShippingAddressEditable
        {
            [Register("isShippingAddressEditable", "()Z", "GetIsShippingAddressEditableHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isShippingAddressEditable.()Z", this, null);
            }
            [Register("setShippingAddressEditable", "(Z)V", "GetSetShippingAddressEditable_ZHandler")]
            set
            {
                // Only a primitive is passed, so unlike the string setters there is no local
                // reference to free afterward.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setShippingAddressEditable.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Cached callback for Java's `getShippingAddressOverride`.
        /// </summary>
        private static Delegate GetGetShippingAddressOverrideHandler()
        {
            if (cb_getShippingAddressOverride == null)
                cb_getShippingAddressOverride = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetShippingAddressOverride);
            return cb_getShippingAddressOverride;
        }

        private static nint n_GetShippingAddressOverride(nint jnienv, nint native__this)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a local reference to the Java peer of the managed address for the Java
            // caller.
            return JNIEnv.ToLocalJniHandle(self.ShippingAddressOverride);
        }

        private static Delegate GetSetShippingAddressOverride_Lcom_braintreepayments_api_PostalAddress_Handler()
        {
            if (cb_setShippingAddressOverride_Lcom_braintreepayments_api_PostalAddress_ == null)
                cb_setShippingAddressOverride_Lcom_braintreepayments_api_PostalAddress_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetShippingAddressOverride_Lcom_braintreepayments_api_PostalAddress_);
            return cb_setShippingAddressOverride_Lcom_braintreepayments_api_PostalAddress_;
        }

        /// <summary>
        /// Java-to-managed setter entry point; it resolves the address wrapper without taking
        /// ownership of the caller's reference.
        /// </summary>
        private static void n_SetShippingAddressOverride_Lcom_braintreepayments_api_PostalAddress_(nint jnienv, nint native__this, nint native_shippingAddressOverride)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var shippingAddressOverride = Java.Lang.Object.GetObject<PostalAddress>(native_shippingAddressOverride, JniHandleOwnership.DoNotTransfer);
            self.ShippingAddressOverride = shippingAddressOverride;
        }

        /// <summary>
        /// Address object held by the Java request; the managed value is a wrapper around that Java
        /// object.
        /// </summary>
        public virtual unsafe PostalAddress ShippingAddressOverride
        {
            [Register("getShippingAddressOverride", "()Lcom/braintreepayments/api/PostalAddress;", "GetGetShippingAddressOverrideHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getShippingAddressOverride.()Lcom/braintreepayments/api/PostalAddress;", this, null);
                // The local reference from the call is handed to the returned wrapper, which takes
                // ownership of it.
                return Java.Lang.Object.GetObject<PostalAddress>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setShippingAddressOverride", "(Lcom/braintreepayments/api/PostalAddress;)V", "GetSetShippingAddressOverride_Lcom_braintreepayments_api_PostalAddress_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null address is sent to Java as a null reference. Otherwise the wrapper's
                    // existing handle is passed, so no new reference is created and none needs
                    // deleting.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setShippingAddressOverride.(Lcom/braintreepayments/api/PostalAddress;)V", this, args);
                }
                finally
                {
                    // Keeps the address wrapper alive until Java has received its handle.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Cached callback for Java's `isShippingAddressRequired`.
        /// </summary>
        private static Delegate GetIsShippingAddressRequiredHandler()
        {
            if (cb_isShippingAddressRequired == null)
                cb_isShippingAddressRequired = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsShippingAddressRequired);
            return cb_isShippingAddressRequired;
        }

        private static bool n_IsShippingAddressRequired(nint jnienv, nint native__this)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.ShippingAddressRequired;
        }

        private static Delegate GetSetShippingAddressRequired_ZHandler()
        {
            if (cb_setShippingAddressRequired_Z == null)
                cb_setShippingAddressRequired_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetShippingAddressRequired_Z);
            return cb_setShippingAddressRequired_Z;
        }

        /// <summary>
        /// Java-to-managed entry point; it assigns the incoming bool through the virtual property.
        /// </summary>
        private static void n_SetShippingAddressRequired_Z(nint jnienv, nint native__this, bool shippingAddressRequired)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.ShippingAddressRequired = shippingAddressRequired;
        }

        /// <summary>
        /// Boolean flag stored in the Java object; it is marshalled like `ShippingAddressEditable`.
        /// </summary>
        public virtual unsafe bool ShippingAddressRequired
        {
            [Register("isShippingAddressRequired", "()Z", "GetIsShippingAddressRequiredHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isShippingAddressRequired.()Z", this, null);
            }
            [Register("setShippingAddressRequired", "(Z)V", "GetSetShippingAddressRequired_ZHandler")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setShippingAddressRequired.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Cached callback for Java's `describeContents`, part of the `Parcelable` contract.
        /// </summary>
        private static Delegate GetDescribeContentsHandler()
        {
            if (cb_describeContents == null)
                cb_describeContents = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_DescribeContents);
            return cb_describeContents;
        }

        /// <summary>
        /// Forwards to the virtual method, so a managed override's int goes straight back to Java.
        /// </summary>
        private static int n_DescribeContents(nint jnienv, nint native__this)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.DescribeContents();
        }

        /// <summary>
        /// Returns the Java object's `describeContents` result unchanged.
        /// </summary>
        [Register("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual unsafe int DescribeContents()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method("describeContents.()I", this, null);
        }

        /// <summary>
        /// Cached callback for Java's `setLineItems`.
        /// </summary>
        private static Delegate GetSetLineItems_Ljava_util_Collection_Handler()
        {
            if (cb_setLineItems_Ljava_util_Collection_ == null)
                cb_setLineItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetLineItems_Ljava_util_Collection_);
            return cb_setLineItems_Ljava_util_Collection_;
        }

        private static void n_SetLineItems_Ljava_util_Collection_(nint jnienv, nint native__this, nint native_lineItems)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming Java collection is wrapped without taking ownership, since the Java
            // caller still owns that reference.
            var lineItems = JavaCollection<PayPalLineItem>.FromJniHandle(native_lineItems, JniHandleOwnership.DoNotTransfer);
            self.SetLineItems(lineItems);
        }

        /// <summary>
        /// Replaces the line items on the Java object with the given collection.
        /// </summary>
        [Register("setLineItems", "(Ljava/util/Collection;)V", "GetSetLineItems_Ljava_util_Collection_Handler")]
        public virtual unsafe void SetLineItems(ICollection<PayPalLineItem> lineItems)
        {
            // Produces a Java collection local reference for the managed items; this method owns
            // it and must delete it.
            nint native_lineItems = JavaCollection<PayPalLineItem>.ToLocalJniHandle(lineItems);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_lineItems);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setLineItems.(Ljava/util/Collection;)V", this, args);
            }
            finally
            {
                // Deletes the temporary collection reference whether or not the Java call
                // succeeded.
                JNIEnv.DeleteLocalRef(native_lineItems);
                // Keeps the managed collection reachable until the Java call has returned.
                GC.KeepAlive(lineItems);
            }
        }

        /// <summary>
        /// Cached callback for Java's `writeToParcel`.
        /// </summary>
        private static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
        {
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_V)n_WriteToParcel_Landroid_os_Parcel_I);
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Java-to-managed entry point for parceling; it wraps the parcel without ownership and
        /// forwards to the virtual method.
        /// </summary>
        private static void n_WriteToParcel_Landroid_os_Parcel_I(nint jnienv, nint native__this, nint native_parcel, int native_i)
        {
            var self = Java.Lang.Object.GetObject<PayPalRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var parcel = Java.Lang.Object.GetObject<Parcel>(native_parcel, JniHandleOwnership.DoNotTransfer);
            // The raw JNI int becomes the managed flags enum by a direct cast, so unknown bits
            // pass through unchanged.
            var flags = (ParcelableWriteFlags)native_i;
            self.WriteToParcel(parcel, flags);
        }

        /// <summary>
        /// Writes this request into `parcel` through the Java implementation. The `Parcel`
        /// constructor above reads the result back.
        /// </summary>
        [Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe void WriteToParcel(Parcel parcel, [GeneratedEnum] ParcelableWriteFlags i)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null parcel becomes a null Java reference; its handling is left to the Java
                // method.
                args[0] = new JniArgumentValue(parcel == null ? IntPtr.Zero : parcel.Handle);
                // The flags enum is passed to Java as its underlying int value.
                args[1] = new JniArgumentValue((int)i);
                _members.InstanceMethods.InvokeVirtualVoidMethod("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
            }
            finally
            {
                // Keeps the parcel wrapper alive until the Java write has finished with its
                // handle.
                GC.KeepAlive(parcel);
            }
        }
    }
}
