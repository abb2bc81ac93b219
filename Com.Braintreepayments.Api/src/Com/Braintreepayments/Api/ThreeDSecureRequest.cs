/*
 * Exposes the Java class com/braintreepayments/api/ThreeDSecureRequest to .NET code as a managed
 * peer whose state lives entirely in the Java object. Each property and method turns a managed
 * call into a JNI virtual call looked up through the shared _members table by a "name.signature"
 * id. It converts strings, lists and wrapped objects to and from JNI references and releases any
 * local reference it creates. A set of static n_ callbacks, reached through lazily cached
 * delegates, carries calls the other way, from Java into managed overrides. Parcel support comes
 * from the Java side through Creator, the Parcel constructor, DescribeContents and WriteToParcel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api {

	/// <summary>
	/// Binds this peer to the named Java class. DoNotGenerateAcw tells the build not to emit a Java
	/// wrapper for this type, so the Java class must already exist in the bound library.
	/// Implementing IParcelable lets instances travel wherever Android accepts a Parcelable.
	/// </summary>
	[Register ("com/braintreepayments/api/ThreeDSecureRequest", DoNotGenerateAcw=true)]
	public class ThreeDSecureRequest : global::Java.Lang.Object, global::Android.OS.IParcelable {

		/// <summary>
		/// Each Register on a constant names the Java static field it mirrors, and the value is
		/// compiled into callers as a const. The integer constants reuse values across names:
		/// Native and Otp are both 1, Html and SingleSelect are both 2, and Both and MultiSelect
		/// are both 3. A raw int therefore does not show which name was meant, and the caller has
		/// to know which group applies.
		/// </summary>
		[Register ("BOTH")]
		public const int Both = 3;

		/// <summary>
		/// Credit and Debit are the two values the StringDef on AccountType lists. The setter does
		/// not check against them, so any other string still reaches Java unchanged.
		/// </summary>
		[Register ("CREDIT")]
		public const string Credit = "credit";

		[Register ("DEBIT")]
		public const string Debit = "debit";

		[Register ("HTML")]
		public const int Html = 2;

		/// <summary>
		/// LowValue, SecureCorporate, TrustedBeneficiary and TransactionRiskAnalysis are the four
		/// strings the StringDef on RequestedExemptionType names as its accepted values.
		/// </summary>
		[Register ("LOW_VALUE")]
		public const string LowValue = "low_value";

		[Register ("MULTI_SELECT")]
		public const int MultiSelect = 3;

		[Register ("NATIVE")]
		public const int Native = 1;

		[Register ("OOB")]
		public const int Oob = 4;

		[Register ("OTP")]
		public const int Otp = 1;

		[Register ("RENDER_HTML")]
		public const int RenderHtml = 5;

		[Register ("SECURE_CORPORATE")]
		public const string SecureCorporate = "secure_corporate";

		[Register ("SINGLE_SELECT")]
		public const int SingleSelect = 2;

		[Register ("TRANSACTION_RISK_ANALYSIS")]
		public const string TransactionRiskAnalysis = "transaction_risk_analysis";

		[Register ("TRUSTED_BENEFICIARY")]
		public const string TrustedBeneficiary = "trusted_beneficiary";

		/// <summary>
		/// Version1 and Version2 are the strings the StringDef on VersionRequested lists. They are
		/// strings, not ints, so a comparison must use string equality.
		/// </summary>
		[Register ("VERSION_1")]
		public const string Version1 = "1";

		[Register ("VERSION_2")]
		public const string Version2 = "2";

		/// <summary>
		/// Every member of this class reaches Java through this single static table. It resolves
		/// the Java class once and caches field and method IDs keyed by the "name.signature"
		/// strings used below, so a mistyped id string fails only when that member is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/ThreeDSecureRequest", typeof (ThreeDSecureRequest));

		/// <summary>
		/// Parcelable requires this static CREATOR. Each read fetches the Java static field again
		/// instead of caching it.
		/// </summary>
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// The id joins the field name and its JNI type signature with a dot, which is the
				// form StaticFields.GetObjectValue expects.
				const string id = "CREATOR.Landroid/os/Parcelable$Creator;";
				var result = _members.StaticFields.GetObjectValue (id);
				// TransferLocalRef gives the wrapper ownership of the local reference returned by
				// the field read, so the reference is not leaked.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handle of the Java class as resolved by _members, for other binding code in this
		/// assembly that needs the raw class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the shared _members lets base-class code in Java.Lang.Object use the same
		/// cached IDs as this type.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java instance. The handle is adopted according
		/// to transfer, and no new Java object is created.
		/// </summary>
		protected ThreeDSecureRequest(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java instance through its no-argument constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ThreeDSecureRequest() : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string id = "()V";
			// A non-zero Handle here means the Java object already exists and this managed peer is
			// being attached to it, for example when Java constructed a managed subclass. Creating
			// a second Java object would orphan the first, so construction stops.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance yields the Java reference, and SetHandle registers it with this
			// peer before FinishCreateInstance completes construction. That order means any call
			// Java makes back into managed code during construction can already find this object.
			var reference = _members.InstanceMethods.StartCreateInstance (id, GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (id, this, null);
		}

		/// <summary>
		/// Rebuilds a request from a Parcel by calling the Java constructor that reads one. The
		/// order in which the Parcel is read is fixed by the Java class and must match what
		/// WriteToParcel wrote.
		/// </summary>
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		public unsafe ThreeDSecureRequest(global::Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string id = "(Landroid/os/Parcel;)V";
			// The same early return as the default constructor, for a peer that is already
			// attached to an existing Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// A null parcel is passed as a null JNI reference, and the Java constructor
				// decides what happens with it.
				args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				var reference = _members.InstanceMethods.StartCreateInstance (id, GetType (), args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (id, this, args);
			} finally {
				// Keeps the managed Parcel wrapper reachable until the JNI call returns, so its
				// Java reference is not released while Java is still reading it.
				GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getAccountType callback. The same pattern
		/// repeats for every overridable member below: a static field, a Get...Handler method named
		/// in the Register attribute, and an n_ method that does the work.
		/// </summary>
		static Delegate cb_getAccountType;

		/// <summary>
		/// The runtime calls this by the name given in the getter's Register attribute when it
		/// registers native methods for a managed subclass. The null check builds the wrapped
		/// delegate on first request and hands back the cached one afterwards.
		/// </summary>
		static Delegate GetGetAccountTypeHandler()
		{
			if (cb_getAccountType == null)
				cb_getAccountType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccountType);
			return cb_getAccountType;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides AccountType. The peer lookup uses
		/// DoNotTransfer because the this-reference belongs to the calling Java frame.
		/// </summary>
		static IntPtr n_GetAccountType(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The property runs through normal managed virtual dispatch, so an override supplies
			// the value. NewString hands Java a fresh local reference as the return value.
			return JNIEnv.NewString (__this.AccountType);
		}

		static Delegate cb_setAccountType_Ljava_lang_String_;

		static Delegate GetSetAccountType_Ljava_lang_String_Handler()
		{
			if (cb_setAccountType_Ljava_lang_String_ == null)
				cb_setAccountType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAccountType_Ljava_lang_String_);
			return cb_setAccountType_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calling setAccountType on a managed subclass. The incoming string
		/// reference is only borrowed, hence DoNotTransfer on both lookups.
		/// </summary>
		static void n_SetAccountType_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_accountType)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var accountType = JNIEnv.GetString (native_accountType, JniHandleOwnership.DoNotTransfer);
			__this.AccountType = accountType;
		}

		/// <summary>
		/// AccountType is stored only on the Java side. The StringDef names Credit and Debit, but
		/// it does not restrict what the getter returns or what the setter accepts.
		/// </summary>
		public virtual unsafe string AccountType {
			[StringDef (Type = "Com.Braintreepayments.Api.ThreeDSecureRequest", Fields = new string[] { "Credit", "Debit" })]
			[Register ("getAccountType", "()Ljava/lang/String;", "GetGetAccountTypeHandler")]
			get {
				const string id = "getAccountType.()Ljava/lang/String;";
				// InvokeVirtualObjectMethod dispatches through Java's virtual table, so a Java
				// subclass override runs as well as the base method.
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				// GetString copies the text into a managed string and, with TransferLocalRef,
				// releases the local reference the call returned.
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAccountType", "(Ljava/lang/String;)V", "GetSetAccountType_Ljava_lang_String_Handler")]
			set {
				const string id = "setAccountType.(Ljava/lang/String;)V";
				// NewString allocates a JNI local reference for the argument, and that reference
				// must be freed after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
				} finally {
					// The finally block deletes the local reference even if the Java setter
					// throws, so repeated calls do not pile up references in the current JNI
					// frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getAdditionalInformation callback, following the same lazy
		/// pattern as cb_getAccountType.
		/// </summary>
		static Delegate cb_getAdditionalInformation;

		static Delegate GetGetAdditionalInformationHandler()
		{
			if (cb_getAdditionalInformation == null)
				cb_getAdditionalInformation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAdditionalInformation);
			return cb_getAdditionalInformation;
		}

		static IntPtr n_GetAdditionalInformation(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed override's result is turned into a local JNI handle for Java to receive
			// as the return value.
			return JNIEnv.ToLocalJniHandle (__this.AdditionalInformation);
		}

		static Delegate cb_setAdditionalInformation_Lcom_braintreepayments_api_ThreeDSecureAdditionalInformation_;

		static Delegate GetSetAdditionalInformation_Lcom_braintreepayments_api_ThreeDSecureAdditionalInformation_Handler()
		{
			if (cb_setAdditionalInformation_Lcom_braintreepayments_api_ThreeDSecureAdditionalInformation_ == null)
				cb_setAdditionalInformation_Lcom_braintreepayments_api_ThreeDSecureAdditionalInformation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAdditionalInformation_Lcom_braintreepayments_api_ThreeDSecureAdditionalInformation_);
			return cb_setAdditionalInformation_Lcom_braintreepayments_api_ThreeDSecureAdditionalInformation_;
		}

		static void n_SetAdditionalInformation_Lcom_braintreepayments_api_ThreeDSecureAdditionalInformation_(IntPtr jnienv, IntPtr native__this, IntPtr native_additionalInformation)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed argument reference as a ThreeDSecureAdditionalInformation peer
			// before passing it to the managed property.
			var additionalInformation = global::Java.Lang.Object.GetObject<ThreeDSecureAdditionalInformation> (native_additionalInformation, JniHandleOwnership.DoNotTransfer);
			__this.AdditionalInformation = additionalInformation;
		}

		/// <summary>
		/// A nested object held by the Java request. The getter returns a peer for whatever the
		/// Java getter hands back.
		/// </summary>
		public virtual unsafe ThreeDSecureAdditionalInformation AdditionalInformation {
			[Register ("getAdditionalInformation", "()Lcom/braintreepayments/api/ThreeDSecureAdditionalInformation;", "GetGetAdditionalInformationHandler")]
			get {
				const string id = "getAdditionalInformation.()Lcom/braintreepayments/api/ThreeDSecureAdditionalInformation;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				// GetObject with TransferLocalRef either reuses a registered peer for that Java
				// object or makes a new wrapper that takes over the local reference.
				return global::Java.Lang.Object.GetObject<ThreeDSecureAdditionalInformation> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAdditionalInformation", "(Lcom/braintreepayments/api/ThreeDSecureAdditionalInformation;)V", "GetSetAdditionalInformation_Lcom_braintreepayments_api_ThreeDSecureAdditionalInformation_Handler")]
			set {
				const string id = "setAdditionalInformation.(Lcom/braintreepayments/api/ThreeDSecureAdditionalInformation;)V";
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					// Object arguments pass their existing Handle directly, so no local reference
					// is created and none is deleted. A null value becomes a null reference.
					args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
				} finally {
					// Keeps the managed argument alive through the call, so a finalizer cannot
					// release its Java reference while Java is still using it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getAmount callback.
		/// </summary>
		static Delegate cb_getAmount;

		static Delegate GetGetAmountHandler()
		{
			if (cb_getAmount == null)
				cb_getAmount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAmount);
			return cb_getAmount;
		}

		static IntPtr n_GetAmount(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Amount);
		}

		static Delegate cb_setAmount_Ljava_lang_String_;

		static Delegate GetSetAmount_Ljava_lang_String_Handler()
		{
			if (cb_setAmount_Ljava_lang_String_ == null)
				cb_setAmount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAmount_Ljava_lang_String_);
			return cb_setAmount_Ljava_lang_String_;
		}

		static void n_SetAmount_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_amount)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var amount = JNIEnv.GetString (native_amount, JniHandleOwnership.DoNotTransfer);
			__this.Amount = amount;
		}

		/// <summary>
		/// The amount is kept as a string at this layer and is neither parsed nor validated here.
		/// Its format is whatever the Java getter and setter accept.
		/// </summary>
		public virtual unsafe string Amount {
			[Register ("getAmount", "()Ljava/lang/String;", "GetGetAmountHandler")]
			get {
				const string id = "getAmount.()Ljava/lang/String;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAmount", "(Ljava/lang/String;)V", "GetSetAmount_Ljava_lang_String_Handler")]
			set {
				const string id = "setAmount.(Ljava/lang/String;)V";
				// The same local-reference lifecycle as the AccountType setter: created here and
				// deleted in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for getBillingAddress. The setter callback further down uses the same
		/// lazy creation.
		/// </summary>
		static Delegate cb_getBillingAddress;

		static Delegate GetGetBillingAddressHandler()
		{
			if (cb_getBillingAddress == null)
				cb_getBillingAddress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBillingAddress);
			return cb_getBillingAddress;
		}

		static IntPtr n_GetBillingAddress(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BillingAddress);
		}

		static Delegate cb_setBillingAddress_Lcom_braintreepayments_api_ThreeDSecurePostalAddress_;

		static Delegate GetSetBillingAddress_Lcom_braintreepayments_api_ThreeDSecurePostalAddress_Handler()
		{
			if (cb_setBillingAddress_Lcom_braintreepayments_api_ThreeDSecurePostalAddress_ == null)
				cb_setBillingAddress_Lcom_braintreepayments_api_ThreeDSecurePostalAddress_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBillingAddress_Lcom_braintreepayments_api_ThreeDSecurePostalAddress_);
			return cb_setBillingAddress_Lcom_braintreepayments_api_ThreeDSecurePostalAddress_;
		}

		static void n_SetBillingAddress_Lcom_braintreepayments_api_ThreeDSecurePostalAddress_(IntPtr jnienv, IntPtr native__this, IntPtr native_billingAddress)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The billing address arrives as a borrowed reference and is wrapped as a
			// ThreeDSecurePostalAddress peer before the managed setter runs.
			var billingAddress = global::Java.Lang.Object.GetObject<ThreeDSecurePostalAddress> (native_billingAddress, JniHandleOwnership.DoNotTransfer);
			__this.BillingAddress = billingAddress;
		}

		/// <summary>
		/// The address object is passed by reference to the Java side. Changes made later through
		/// the same wrapper act on the Java object it refers to.
		/// </summary>
		public virtual unsafe ThreeDSecurePostalAddress BillingAddress {
			[Register ("getBillingAddress", "()Lcom/braintreepayments/api/ThreeDSecurePostalAddress;", "GetGetBillingAddressHandler")]
			get {
				const string id = "getBillingAddress.()Lcom/braintreepayments/api/ThreeDSecurePostalAddress;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				return global::Java.Lang.Object.GetObject<ThreeDSecurePostalAddress> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setBillingAddress", "(Lcom/braintreepayments/api/ThreeDSecurePostalAddress;)V", "GetSetBillingAddress_Lcom_braintreepayments_api_ThreeDSecurePostalAddress_Handler")]
			set {
				const string id = "setBillingAddress.(Lcom/braintreepayments/api/ThreeDSecurePostalAddress;)V";
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					// A null address is sent as a null reference, and the Java setter decides how
					// it treats that.
					args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for isChallengeRequested. Boolean callbacks use the _Z marshal
		/// signatures, so no references cross the boundary.
		/// </summary>
		static Delegate cb_isChallengeRequested;

		static Delegate GetIsChallengeRequestedHandler()
		{
			if (cb_isChallengeRequested == null)
				cb_isChallengeRequested = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsChallengeRequested);
			return cb_isChallengeRequested;
		}

		static bool n_IsChallengeRequested(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ChallengeRequested;
		}

		static Delegate cb_setChallengeRequested_Z;

		static Delegate GetSetChallengeRequested_ZHandler()
		{
			if (cb_setChallengeRequested_Z == null)
				cb_setChallengeRequested_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetChallengeRequested_Z);
			return cb_setChallengeRequested_Z;
		}

		static void n_SetChallengeRequested_Z(IntPtr jnienv, IntPtr native__this, bool challengeRequested)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ChallengeRequested = challengeRequested;
		}

		/// <summary>
		/// A primitive boolean flag. Getter and setter pass the value directly, so there is no
		/// reference to free and no KeepAlive.
		/// </summary>
		public virtual unsafe bool ChallengeRequested {
			[Register ("isChallengeRequested", "()Z", "GetIsChallengeRequestedHandler")]
			get {
				const string id = "isChallengeRequested.()Z";
				// The Java getter name starts with "is", while the managed property drops that
				// prefix. The id string must keep the Java name.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (id, this, null);
			}
			[Register ("setChallengeRequested", "(Z)V", "GetSetChallengeRequested_ZHandler")]
			set {
				const string id = "setChallengeRequested.(Z)V";
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
			}
		}

		/// <summary>
		/// Delegate cache for the isDataOnlyRequested callback, lazily created like the others.
		/// </summary>
		static Delegate cb_isDataOnlyRequested;

		static Delegate GetIsDataOnlyRequestedHandler()
		{
			if (cb_isDataOnlyRequested == null)
				cb_isDataOnlyRequested = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDataOnlyRequested);
			return cb_isDataOnlyRequested;
		}

		static bool n_IsDataOnlyRequested(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataOnlyRequested;
		}

		static Delegate cb_setDataOnlyRequested_Z;

		static Delegate GetSetDataOnlyRequested_ZHandler()
		{
			if (cb_setDataOnlyRequested_Z == null)
				cb_setDataOnlyRequested_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDataOnlyRequested_Z);
			return cb_setDataOnlyRequested_Z;
		}

		static void n_SetDataOnlyRequested_Z(IntPtr jnienv, IntPtr native__this, bool dataOnlyRequested)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DataOnlyRequested = dataOnlyRequested;
		}

		/// <summary>
		/// Another primitive flag held by the Java object. Nothing here checks whether it is
		/// combined with ChallengeRequested or ExemptionRequested.
		/// </summary>
		public virtual unsafe bool DataOnlyRequested {
			[Register ("isDataOnlyRequested", "()Z", "GetIsDataOnlyRequestedHandler")]
			get {
				const string id = "isDataOnlyRequested.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (id, this, null);
			}
			[Register ("setDataOnlyRequested", "(Z)V", "GetSetDataOnlyRequested_ZHandler")]
			set {
				const string id = "setDataOnlyRequested.(Z)V";
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
			}
		}

		/// <summary>
		/// Delegate cache for getEmail.
		/// </summary>
		static Delegate cb_getEmail;

		static Delegate GetGetEmailHandler()
		{
			if (cb_getEmail == null)
				cb_getEmail = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEmail);
			return cb_getEmail;
		}

		static IntPtr n_GetEmail(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Email);
		}

		static Delegate cb_setEmail_Ljava_lang_String_;

		static Delegate GetSetEmail_Ljava_lang_String_Handler()
		{
			if (cb_setEmail_Ljava_lang_String_ == null)
				cb_setEmail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEmail_Ljava_lang_String_);
			return cb_setEmail_Ljava_lang_String_;
		}

		static void n_SetEmail_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_email)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var email = JNIEnv.GetString (native_email, JniHandleOwnership.DoNotTransfer);
			__this.Email = email;
		}

		/// <summary>
		/// The email is stored as plain text on the Java side and is not checked or normalized in
		/// this wrapper.
		/// </summary>
		public virtual unsafe string Email {
			[Register ("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
			get {
				const string id = "getEmail.()Ljava/lang/String;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setEmail", "(Ljava/lang/String;)V", "GetSetEmail_Ljava_lang_String_Handler")]
			set {
				const string id = "setEmail.(Ljava/lang/String;)V";
				// The local reference for the email string is released in the finally block after
				// the Java call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for isExemptionRequested.
		/// </summary>
		static Delegate cb_isExemptionRequested;

		static Delegate GetIsExemptionRequestedHandler()
		{
			if (cb_isExemptionRequested == null)
				cb_isExemptionRequested = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExemptionRequested);
			return cb_isExemptionRequested;
		}

		static bool n_IsExemptionRequested(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ExemptionRequested;
		}

		static Delegate cb_setExemptionRequested_Z;

		static Delegate GetSetExemptionRequested_ZHandler()
		{
			if (cb_setExemptionRequested_Z == null)
				cb_setExemptionRequested_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetExemptionRequested_Z);
			return cb_setExemptionRequested_Z;
		}

		static void n_SetExemptionRequested_Z(IntPtr jnienv, IntPtr native__this, bool exemptionRequested)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ExemptionRequested = exemptionRequested;
		}

		/// <summary>
		/// A boolean flag that is separate from the RequestedExemptionType string. Each is set
		/// through its own Java call, and this code keeps no link between them.
		/// </summary>
		public virtual unsafe bool ExemptionRequested {
			[Register ("isExemptionRequested", "()Z", "GetIsExemptionRequestedHandler")]
			get {
				const string id = "isExemptionRequested.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (id, this, null);
			}
			[Register ("setExemptionRequested", "(Z)V", "GetSetExemptionRequested_ZHandler")]
			set {
				const string id = "setExemptionRequested.(Z)V";
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
			}
		}

		/// <summary>
		/// Delegate cache for getMobilePhoneNumber.
		/// </summary>
		static Delegate cb_getMobilePhoneNumber;

		static Delegate GetGetMobilePhoneNumberHandler()
		{
			if (cb_getMobilePhoneNumber == null)
				cb_getMobilePhoneNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMobilePhoneNumber);
			return cb_getMobilePhoneNumber;
		}

		static IntPtr n_GetMobilePhoneNumber(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MobilePhoneNumber);
		}

		static Delegate cb_setMobilePhoneNumber_Ljava_lang_String_;

		static Delegate GetSetMobilePhoneNumber_Ljava_lang_String_Handler()
		{
			if (cb_setMobilePhoneNumber_Ljava_lang_String_ == null)
				cb_setMobilePhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMobilePhoneNumber_Ljava_lang_String_);
			return cb_setMobilePhoneNumber_Ljava_lang_String_;
		}

		static void n_SetMobilePhoneNumber_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_mobilePhoneNumber)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var mobilePhoneNumber = JNIEnv.GetString (native_mobilePhoneNumber, JniHandleOwnership.DoNotTransfer);
			__this.MobilePhoneNumber = mobilePhoneNumber;
		}

		/// <summary>
		/// The phone number is passed through as a string, with no formatting or validation in this
		/// wrapper.
		/// </summary>
		public virtual unsafe string MobilePhoneNumber {
			[Register ("getMobilePhoneNumber", "()Ljava/lang/String;", "GetGetMobilePhoneNumberHandler")]
			get {
				const string id = "getMobilePhoneNumber.()Ljava/lang/String;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMobilePhoneNumber", "(Ljava/lang/String;)V", "GetSetMobilePhoneNumber_Ljava_lang_String_Handler")]
			set {
				const string id = "setMobilePhoneNumber.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for getNonce.
		/// </summary>
		static Delegate cb_getNonce;

		static Delegate GetGetNonceHandler()
		{
			if (cb_getNonce == null)
				cb_getNonce = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNonce);
			return cb_getNonce;
		}

		static IntPtr n_GetNonce(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Nonce);
		}

		static Delegate cb_setNonce_Ljava_lang_String_;

		static Delegate GetSetNonce_Ljava_lang_String_Handler()
		{
			if (cb_setNonce_Ljava_lang_String_ == null)
				cb_setNonce_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNonce_Ljava_lang_String_);
			return cb_setNonce_Ljava_lang_String_;
		}

		static void n_SetNonce_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_nonce)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var nonce = JNIEnv.GetString (native_nonce, JniHandleOwnership.DoNotTransfer);
			__this.Nonce = nonce;
		}

		/// <summary>
		/// The nonce is an opaque string stored on the Java request. Build is the method this class
		/// exposes that takes the request's fields into account.
		/// </summary>
		public virtual unsafe string Nonce {
			[Register ("getNonce", "()Ljava/lang/String;", "GetGetNonceHandler")]
			get {
				const string id = "getNonce.()Ljava/lang/String;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setNonce", "(Ljava/lang/String;)V", "GetSetNonce_Ljava_lang_String_Handler")]
			set {
				const string id = "setNonce.(Ljava/lang/String;)V";
				// The same pattern as the other string setters: a local reference is created for
				// the call and deleted in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for getRenderTypes. The callback marshals a java.util.List rather than a
		/// single value.
		/// </summary>
		static Delegate cb_getRenderTypes;

		static Delegate GetGetRenderTypesHandler()
		{
			if (cb_getRenderTypes == null)
				cb_getRenderTypes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRenderTypes);
			return cb_getRenderTypes;
		}

		static IntPtr n_GetRenderTypes(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList converts the managed list from the override into a local JNI handle for a
			// java.util.List that Java receives.
			return JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.RenderTypes);
		}

		static Delegate cb_setRenderTypes_Ljava_util_List_;

		static Delegate GetSetRenderTypes_Ljava_util_List_Handler()
		{
			if (cb_setRenderTypes_Ljava_util_List_ == null)
				cb_setRenderTypes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRenderTypes_Ljava_util_List_);
			return cb_setRenderTypes_Ljava_util_List_;
		}

		static void n_SetRenderTypes_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_renderTypes)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java list is borrowed, so it is wrapped with DoNotTransfer before being
			// assigned through the managed setter.
			var renderTypes = JavaList<global::Java.Lang.Integer>.FromJniHandle (native_renderTypes, JniHandleOwnership.DoNotTransfer);
			__this.RenderTypes = renderTypes;
		}

		/// <summary>
		/// Each element is a boxed Java Integer, not a C# int. The integer constants such as
		/// Native, Html or Otp have to be wrapped in Java.Lang.Integer before they are added.
		/// </summary>
		public virtual unsafe IList<global::Java.Lang.Integer> RenderTypes {
			[Register ("getRenderTypes", "()Ljava/util/List;", "GetGetRenderTypesHandler")]
			get {
				const string id = "getRenderTypes.()Ljava/util/List;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				// FromJniHandle exposes the returned Java list as an IList, taking over the local
				// reference with TransferLocalRef.
				return JavaList<global::Java.Lang.Integer>.FromJniHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setRenderTypes", "(Ljava/util/List;)V", "GetSetRenderTypes_Ljava_util_List_Handler")]
			set {
				const string id = "setRenderTypes.(Ljava/util/List;)V";
				// ToLocalJniHandle produces a local reference for the list argument, which must be
				// deleted once the call returns.
				IntPtr native_value = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
				} finally {
					// The local reference is deleted first, and then KeepAlive makes sure the
					// managed list outlives the Java call that read it.
					JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for getRequestedExemptionType.
		/// </summary>
		static Delegate cb_getRequestedExemptionType;

		static Delegate GetGetRequestedExemptionTypeHandler()
		{
			if (cb_getRequestedExemptionType == null)
				cb_getRequestedExemptionType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestedExemptionType);
			return cb_getRequestedExemptionType;
		}

		static IntPtr n_GetRequestedExemptionType(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RequestedExemptionType);
		}

		static Delegate cb_setRequestedExemptionType_Ljava_lang_String_;

		static Delegate GetSetRequestedExemptionType_Ljava_lang_String_Handler()
		{
			if (cb_setRequestedExemptionType_Ljava_lang_String_ == null)
				cb_setRequestedExemptionType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRequestedExemptionType_Ljava_lang_String_);
			return cb_setRequestedExemptionType_Ljava_lang_String_;
		}

		static void n_SetRequestedExemptionType_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_requestedExemptionType)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var requestedExemptionType = JNIEnv.GetString (native_requestedExemptionType, JniHandleOwnership.DoNotTransfer);
			__this.RequestedExemptionType = requestedExemptionType;
		}

		/// <summary>
		/// The StringDef names the four exemption constants, but the setter forwards any string
		/// unchanged, and the getter returns whatever Java holds.
		/// </summary>
		public virtual unsafe string RequestedExemptionType {
			[StringDef (Type = "Com.Braintreepayments.Api.ThreeDSecureRequest", Fields = new string[] { "LowValue", "SecureCorporate", "TrustedBeneficiary", "TransactionRiskAnalysis" })]
			[Register ("getRequestedExemptionType", "()Ljava/lang/String;", "GetGetRequestedExemptionTypeHandler")]
			get {
				const string id = "getRequestedExemptionType.()Ljava/lang/String;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setRequestedExemptionType", "(Ljava/lang/String;)V", "GetSetRequestedExemptionType_Ljava_lang_String_Handler")]
			set {
				const string id = "setRequestedExemptionType.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for getShippingMethod. Int callbacks use the _I marshal signatures.
		/// </summary>
		static Delegate cb_getShippingMethod;

		static Delegate GetGetShippingMethodHandler()
		{
			if (cb_getShippingMethod == null)
				cb_getShippingMethod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetShippingMethod);
			return cb_getShippingMethod;
		}

		static int n_GetShippingMethod(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShippingMethod;
		}

		static Delegate cb_setShippingMethod_I;

		static Delegate GetSetShippingMethod_IHandler()
		{
			if (cb_setShippingMethod_I == null)
				cb_setShippingMethod_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetShippingMethod_I);
			return cb_setShippingMethod_I;
		}

		static void n_SetShippingMethod_I(IntPtr jnienv, IntPtr native__this, int shippingMethod)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShippingMethod = shippingMethod;
		}

		/// <summary>
		/// A plain int sent straight to Java. No range or enumeration check is applied here, so any
		/// int value reaches the Java setter.
		/// </summary>
		public virtual unsafe int ShippingMethod {
			[Register ("getShippingMethod", "()I", "GetGetShippingMethodHandler")]
			get {
				const string id = "getShippingMethod.()I";
				// InvokeVirtualInt32Method returns the primitive directly, with no reference
				// handling.
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			[Register ("setShippingMethod", "(I)V", "GetSetShippingMethod_IHandler")]
			set {
				const string id = "setShippingMethod.(I)V";
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
			}
		}

		/// <summary>
		/// Delegate cache for getUiType.
		/// </summary>
		static Delegate cb_getUiType;

		static Delegate GetGetUiTypeHandler()
		{
			if (cb_getUiType == null)
				cb_getUiType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUiType);
			return cb_getUiType;
		}

		static int n_GetUiType(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UiType;
		}

		static Delegate cb_setUiType_I;

		static Delegate GetSetUiType_IHandler()
		{
			if (cb_setUiType_I == null)
				cb_setUiType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUiType_I);
			return cb_setUiType_I;
		}

		static void n_SetUiType_I(IntPtr jnienv, IntPtr native__this, int uiType)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UiType = uiType;
		}

		/// <summary>
		/// An int setting passed unchecked to Java. Because the integer constants repeat values,
		/// the same number can match more than one constant name.
		/// </summary>
		public virtual unsafe int UiType {
			[Register ("getUiType", "()I", "GetGetUiTypeHandler")]
			get {
				const string id = "getUiType.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			[Register ("setUiType", "(I)V", "GetSetUiType_IHandler")]
			set {
				const string id = "setUiType.(I)V";
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
			}
		}

		/// <summary>
		/// Delegate cache for getV1UiCustomization.
		/// </summary>
		static Delegate cb_getV1UiCustomization;

		static Delegate GetGetV1UiCustomizationHandler()
		{
			if (cb_getV1UiCustomization == null)
				cb_getV1UiCustomization = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetV1UiCustomization);
			return cb_getV1UiCustomization;
		}

		static IntPtr n_GetV1UiCustomization(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.V1UiCustomization);
		}

		static Delegate cb_setV1UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV1UiCustomization_;

		static Delegate GetSetV1UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV1UiCustomization_Handler()
		{
			if (cb_setV1UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV1UiCustomization_ == null)
				cb_setV1UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV1UiCustomization_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetV1UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV1UiCustomization_);
			return cb_setV1UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV1UiCustomization_;
		}

		static void n_SetV1UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV1UiCustomization_(IntPtr jnienv, IntPtr native__this, IntPtr native_v1UiCustomization)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var v1UiCustomization = global::Java.Lang.Object.GetObject<ThreeDSecureV1UiCustomization> (native_v1UiCustomization, JniHandleOwnership.DoNotTransfer);
			__this.V1UiCustomization = v1UiCustomization;
		}

		/// <summary>
		/// Holds a ThreeDSecureV1UiCustomization object on the Java request. It is set and read
		/// independently of V2UiCustomization, and this code does not coordinate the two.
		/// </summary>
		public virtual unsafe ThreeDSecureV1UiCustomization V1UiCustomization {
			[Register ("getV1UiCustomization", "()Lcom/braintreepayments/api/ThreeDSecureV1UiCustomization;", "GetGetV1UiCustomizationHandler")]
			get {
				const string id = "getV1UiCustomization.()Lcom/braintreepayments/api/ThreeDSecureV1UiCustomization;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				return global::Java.Lang.Object.GetObject<ThreeDSecureV1UiCustomization> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setV1UiCustomization", "(Lcom/braintreepayments/api/ThreeDSecureV1UiCustomization;)V", "GetSetV1UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV1UiCustomization_Handler")]
			set {
				const string id = "setV1UiCustomization.(Lcom/braintreepayments/api/ThreeDSecureV1UiCustomization;)V";
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					// The customization object's existing handle is passed, and KeepAlive below
					// keeps the wrapper reachable until Java returns.
					args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for getV2UiCustomization.
		/// </summary>
		static Delegate cb_getV2UiCustomization;

		static Delegate GetGetV2UiCustomizationHandler()
		{
			if (cb_getV2UiCustomization == null)
				cb_getV2UiCustomization = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetV2UiCustomization);
			return cb_getV2UiCustomization;
		}

		static IntPtr n_GetV2UiCustomization(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.V2UiCustomization);
		}

		static Delegate cb_setV2UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV2UiCustomization_;

		static Delegate GetSetV2UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV2UiCustomization_Handler()
		{
			if (cb_setV2UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV2UiCustomization_ == null)
				cb_setV2UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV2UiCustomization_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetV2UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV2UiCustomization_);
			return cb_setV2UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV2UiCustomization_;
		}

		static void n_SetV2UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV2UiCustomization_(IntPtr jnienv, IntPtr native__this, IntPtr native_v2UiCustomization)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var v2UiCustomization = global::Java.Lang.Object.GetObject<ThreeDSecureV2UiCustomization> (native_v2UiCustomization, JniHandleOwnership.DoNotTransfer);
			__this.V2UiCustomization = v2UiCustomization;
		}

		/// <summary>
		/// The V2 counterpart of V1UiCustomization, stored as a separate Java field with its own
		/// getter and setter.
		/// </summary>
		public virtual unsafe ThreeDSecureV2UiCustomization V2UiCustomization {
			[Register ("getV2UiCustomization", "()Lcom/braintreepayments/api/ThreeDSecureV2UiCustomization;", "GetGetV2UiCustomizationHandler")]
			get {
				const string id = "getV2UiCustomization.()Lcom/braintreepayments/api/ThreeDSecureV2UiCustomization;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				return global::Java.Lang.Object.GetObject<ThreeDSecureV2UiCustomization> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setV2UiCustomization", "(Lcom/braintreepayments/api/ThreeDSecureV2UiCustomization;)V", "GetSetV2UiCustomization_Lcom_braintreepayments_api_ThreeDSecureV2UiCustomization_Handler")]
			set {
				const string id = "setV2UiCustomization.(Lcom/braintreepayments/api/ThreeDSecureV2UiCustomization;)V";
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for getVersionRequested.
		/// </summary>
		static Delegate cb_getVersionRequested;

		static Delegate GetGetVersionRequestedHandler()
		{
			if (cb_getVersionRequested == null)
				cb_getVersionRequested = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVersionRequested);
			return cb_getVersionRequested;
		}

		static IntPtr n_GetVersionRequested(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.VersionRequested);
		}

		static Delegate cb_setVersionRequested_Ljava_lang_String_;

		static Delegate GetSetVersionRequested_Ljava_lang_String_Handler()
		{
			if (cb_setVersionRequested_Ljava_lang_String_ == null)
				cb_setVersionRequested_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetVersionRequested_Ljava_lang_String_);
			return cb_setVersionRequested_Ljava_lang_String_;
		}

		static void n_SetVersionRequested_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_versionRequested)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var versionRequested = JNIEnv.GetString (native_versionRequested, JniHandleOwnership.DoNotTransfer);
			__this.VersionRequested = versionRequested;
		}

		/// <summary>
		/// A string chosen from Version1 or Version2 according to its StringDef. Since the values
		/// are "1" and "2", comparisons must be done as strings, not numbers.
		/// </summary>
		public virtual unsafe string VersionRequested {
			[StringDef (Type = "Com.Braintreepayments.Api.ThreeDSecureRequest", Fields = new string[] { "Version1", "Version2" })]
			[Register ("getVersionRequested", "()Ljava/lang/String;", "GetGetVersionRequestedHandler")]
			get {
				const string id = "getVersionRequested.()Ljava/lang/String;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setVersionRequested", "(Ljava/lang/String;)V", "GetSetVersionRequested_Ljava_lang_String_Handler")]
			set {
				const string id = "setVersionRequested.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the build callback, which takes a string and returns a string, hence
		/// the _PPL_L marshal type.
		/// </summary>
		static Delegate cb_build_Ljava_lang_String_;

		static Delegate GetBuild_Ljava_lang_String_Handler()
		{
			if (cb_build_Ljava_lang_String_ == null)
				cb_build_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Ljava_lang_String_);
			return cb_build_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides Build. The argument is borrowed and
		/// the result is returned to Java as a new local string reference.
		/// </summary>
		static IntPtr n_Build_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_dfReferenceId)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var dfReferenceId = JNIEnv.GetString (native_dfReferenceId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Build (dfReferenceId));
		}

		/// <summary>
		/// Passes dfReferenceId to the Java build method and returns the string it produces. Its
		/// content is decided entirely by the Java implementation from this request's fields.
		/// </summary>
		[Register ("build", "(Ljava/lang/String;)Ljava/lang/String;", "GetBuild_Ljava_lang_String_Handler")]
		public virtual unsafe string Build(string dfReferenceId)
		{
			const string id = "build.(Ljava/lang/String;)Ljava/lang/String;";
			// The argument's local reference is created before the call and freed in finally,
			// whether build returns normally or throws.
			IntPtr native_dfReferenceId = JNIEnv.NewString (dfReferenceId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (native_dfReferenceId);
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, args);
				// The result's local reference is taken over and released by GetString once it has
				// been copied into a managed string.
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_dfReferenceId);
			}
		}

		/// <summary>
		/// Delegate cache for describeContents, part of the Parcelable contract.
		/// </summary>
		static Delegate cb_describeContents;

		static Delegate GetDescribeContentsHandler()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}

		/// <summary>
		/// Returns the Java implementation's Parcelable content flags unchanged.
		/// </summary>
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents()
		{
			const string id = "describeContents.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
		}

		/// <summary>
		/// Delegate cache for isCardAddChallengeRequested. It uses an object marshal type (_L)
		/// because the Java method returns a boxed Boolean.
		/// </summary>
		static Delegate cb_isCardAddChallengeRequested;

		static Delegate GetIsCardAddChallengeRequestedHandler()
		{
			if (cb_isCardAddChallengeRequested == null)
				cb_isCardAddChallengeRequested = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_IsCardAddChallengeRequested);
			return cb_isCardAddChallengeRequested;
		}

		/// <summary>
		/// The override's Java.Lang.Boolean result is returned as a local JNI handle.
		/// </summary>
		static IntPtr n_IsCardAddChallengeRequested(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IsCardAddChallengeRequested ());
		}

		/// <summary>
		/// Returns a boxed Boolean rather than a bool, so the value can be null as well as true or
		/// false. A caller must check for null before unboxing.
		/// </summary>
		[Register ("isCardAddChallengeRequested", "()Ljava/lang/Boolean;", "GetIsCardAddChallengeRequestedHandler")]
		public virtual unsafe global::Java.Lang.Boolean IsCardAddChallengeRequested()
		{
			const string id = "isCardAddChallengeRequested.()Ljava/lang/Boolean;";
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setCardAddChallengeRequested_Ljava_lang_Boolean_;

		static Delegate GetSetCardAddChallengeRequested_Ljava_lang_Boolean_Handler()
		{
			if (cb_setCardAddChallengeRequested_Ljava_lang_Boolean_ == null)
				cb_setCardAddChallengeRequested_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardAddChallengeRequested_Ljava_lang_Boolean_);
			return cb_setCardAddChallengeRequested_Ljava_lang_Boolean_;
		}

		static void n_SetCardAddChallengeRequested_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_cardAddChallengeRequested)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The borrowed Boolean reference is wrapped as a Java.Lang.Boolean peer before the
			// managed setter is called.
			var cardAddChallengeRequested = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_cardAddChallengeRequested, JniHandleOwnership.DoNotTransfer);
			__this.SetCardAddChallengeRequested (cardAddChallengeRequested);
		}

		/// <summary>
		/// Exposed as a method pair rather than a property because the Java getter and setter use
		/// the nullable Boolean type. Passing null clears the setting on the Java side.
		/// </summary>
		[Register ("setCardAddChallengeRequested", "(Ljava/lang/Boolean;)V", "GetSetCardAddChallengeRequested_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetCardAddChallengeRequested(global::Java.Lang.Boolean cardAddChallengeRequested)
		{
			const string id = "setCardAddChallengeRequested.(Ljava/lang/Boolean;)V";
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// A null argument becomes a null JNI reference. Otherwise the existing handle of
				// the boxed Boolean is passed without creating a new reference.
				args [0] = new JniArgumentValue ((cardAddChallengeRequested == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardAddChallengeRequested).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
			} finally {
				GC.KeepAlive (cardAddChallengeRequested);
			}
		}

		/// <summary>
		/// Delegate cache for writeToParcel, the write side of the Parcelable contract.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			var __this = global::Java.Lang.Object.GetObject<ThreeDSecureRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// The int flags from Java are cast straight to ParcelableWriteFlags, with no range
			// check.
			var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}

		/// <summary>
		/// Serializes the request into dest by calling the Java writeToParcel. The field order
		/// written here is what the Parcel constructor reads back.
		/// </summary>
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel(global::Android.OS.Parcel dest, [GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				// The flags enum is passed to Java as its underlying int value.
				args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
			} finally {
				// Keeps the managed Parcel wrapper alive until Java finishes writing into it.
				GC.KeepAlive (dest);
			}
		}

	}
}
