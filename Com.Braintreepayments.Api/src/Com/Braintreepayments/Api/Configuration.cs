/*
 * Exposes a Java configuration object to managed code as properties, mostly strings, booleans and
 * string lists, each read by calling the matching Java getter through JNI. Calls are looked up in
 * the static peer-member table by a "name.signature" id, and each returned local reference is
 * converted and released. A Configuration is obtained through FromJson, on the class or on its
 * Companion, and ToJson turns one back into a string. Virtual getters also register connector
 * methods, so Java callers reach managed overrides through the n_ callbacks. Non-virtual getters
 * always run the Java implementation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='Configuration']"
	[global::Android.Runtime.Register ("com/braintreepayments/api/Configuration", DoNotGenerateAcw=true)]
	public class Configuration : global::Java.Lang.Object
	{
		/// <summary>
		/// Method lookup table for the Java class com/braintreepayments/api/Configuration. Every
		/// getter, FromJson, IsGraphQLFeatureEnabled and ToJson pass it an id of the form
		/// "methodName.jniSignature"; for example "getEnvironment.()Ljava/lang/String;" means a
		/// method taking no arguments and returning java.lang.String.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/Configuration", typeof (Configuration));

		/// <summary>
		/// JNI handle of the Java class, taken from the peer table; it hides the base class member
		/// of the same name so that lookups resolve against this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this type's table, so that base-class calls also resolve
		/// against com/braintreepayments/api/Configuration.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle that the runtime uses as the boundary between this bound class and any
		/// managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type registered with the peer table; comparing it with an instance's runtime
		/// type is how virtual calls tell a plain Configuration from a managed subclass that may
		/// override getters.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// reference. Being protected, managed callers get instances from FromJson or from values
		/// the Java side returns, not by constructing them.
		/// </summary>
		protected Configuration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Cached callback delegate for getAssetsUrl; it stays null until GetGetAssetsUrlHandler
		/// first runs and is then reused for every later registration.
		/// </summary>
		static Delegate cb_getAssetsUrl;
		/// <summary>
		/// Virtual, with a connector name in its Register attribute, so a managed subclass can
		/// override it and Java code calling getAssetsUrl on that object lands in the override
		/// through n_GetAssetsUrl.
		/// </summary>
		public virtual unsafe string AssetsUrl
		{
			[global::Android.Runtime.Register ("getAssetsUrl", "()Ljava/lang/String;", "GetGetAssetsUrlHandler")]
			get {
			// The id must match the Java method name and descriptor exactly, or the lookup fails
			// at run time.
			const string __id = "getAssetsUrl.()Ljava/lang/String;";
			
			// Virtual dispatch: on a plain Configuration the Java method runs normally, while a
			// managed subclass still gets the Java implementation here rather than its own
			// override, so the override does not call itself again.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the returned java.lang.String into a managed string and frees the local
			// reference, since TransferLocalRef hands its ownership to this call; a Java null
			// comes back as null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual: the Register attribute has no connector, so Java callers cannot be
		/// redirected to managed code, and the call below always runs the Java getter.
		/// </summary>
		public unsafe string BraintreeApiAccessToken {
			[global::Android.Runtime.Register ("getBraintreeApiAccessToken", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBraintreeApiAccessToken.()Ljava/lang/String;";
				// InvokeNonvirtualObjectMethod calls the exact Java method of this class
				// regardless of the object's runtime type; the string is then converted and its
				// local reference freed as in AssetsUrl.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string BraintreeApiUrl {
			[global::Android.Runtime.Register ("getBraintreeApiUrl", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBraintreeApiUrl.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getCardinalAuthenticationJwt callback, filled on first request
		/// by GetGetCardinalAuthenticationJwtHandler.
		/// </summary>
		static Delegate cb_getCardinalAuthenticationJwt;
		/// <summary>
		/// Overridable string getter following the AssetsUrl pattern; Java calls reach overrides
		/// through n_GetCardinalAuthenticationJwt.
		/// </summary>
		public virtual unsafe string CardinalAuthenticationJwt
		{
			[global::Android.Runtime.Register ("getCardinalAuthenticationJwt", "()Ljava/lang/String;", "GetGetCardinalAuthenticationJwtHandler")]
			get {
			const string __id = "getCardinalAuthenticationJwt.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getClientApiUrl callback, created once by
		/// GetGetClientApiUrlHandler.
		/// </summary>
		static Delegate cb_getClientApiUrl;
		/// <summary>
		/// Overridable string getter; same dispatch and conversion as AssetsUrl.
		/// </summary>
		public virtual unsafe string ClientApiUrl
		{
			[global::Android.Runtime.Register ("getClientApiUrl", "()Ljava/lang/String;", "GetGetClientApiUrlHandler")]
			get {
			const string __id = "getClientApiUrl.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getEnvironment callback.
		/// </summary>
		static Delegate cb_getEnvironment;
		/// <summary>
		/// Overridable string getter for getEnvironment, paired with n_GetEnvironment for calls
		/// coming from Java.
		/// </summary>
		public virtual unsafe string Environment
		{
			[global::Android.Runtime.Register ("getEnvironment", "()Ljava/lang/String;", "GetGetEnvironmentHandler")]
			get {
			const string __id = "getEnvironment.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter; each read makes a fresh JNI call, so repeated reads each
		/// convert a new Java string.
		/// </summary>
		public unsafe string GooglePayAuthorizationFingerprint {
			[global::Android.Runtime.Register ("getGooglePayAuthorizationFingerprint", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getGooglePayAuthorizationFingerprint.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getGooglePayDisplayName, same call-and-convert steps as
		/// BraintreeApiAccessToken.
		/// </summary>
		public unsafe string GooglePayDisplayName {
			[global::Android.Runtime.Register ("getGooglePayDisplayName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getGooglePayDisplayName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getGooglePayEnvironment.
		/// </summary>
		public unsafe string GooglePayEnvironment {
			[global::Android.Runtime.Register ("getGooglePayEnvironment", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getGooglePayEnvironment.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getGooglePayPayPalClientId.
		/// </summary>
		public unsafe string GooglePayPayPalClientId {
			[global::Android.Runtime.Register ("getGooglePayPayPalClientId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getGooglePayPayPalClientId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual getter whose Java method returns java.util.List, exposed as
		/// IList&lt;string&gt;.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<string> GooglePaySupportedNetworks {
			[global::Android.Runtime.Register ("getGooglePaySupportedNetworks", "()Ljava/util/List;", "")]
			get {
				const string __id = "getGooglePaySupportedNetworks.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// FromJniHandle builds the managed list from the returned reference and takes
				// ownership of that local reference.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getGraphQLUrl.
		/// </summary>
		public unsafe string GraphQLUrl {
			[global::Android.Runtime.Register ("getGraphQLUrl", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getGraphQLUrl.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Descriptor "()Z" means no arguments and a Java boolean result.
		/// </summary>
		public unsafe bool IsBraintreeApiEnabled {
			[global::Android.Runtime.Register ("isBraintreeApiEnabled", "()Z", "")]
			get {
				const string __id = "isBraintreeApiEnabled.()Z";
				// Primitive results come back by value, so there is no reference to convert or
				// free, unlike the string getters.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the isCvvChallengePresent callback, created by
		/// GetIsCvvChallengePresentHandler.
		/// </summary>
		static Delegate cb_isCvvChallengePresent;
		/// <summary>
		/// Overridable boolean getter; Java callers reach a managed override through
		/// n_IsCvvChallengePresent.
		/// </summary>
		public virtual unsafe bool IsCvvChallengePresent
		{
			[global::Android.Runtime.Register ("isCvvChallengePresent", "()Z", "GetIsCvvChallengePresentHandler")]
			get {
			const string __id = "isCvvChallengePresent.()Z";
			
			// Virtual boolean call, with the same subclass handling as AssetsUrl.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Non-virtual boolean getter for isFraudDataCollectionEnabled.
		/// </summary>
		public unsafe bool IsFraudDataCollectionEnabled {
			[global::Android.Runtime.Register ("isFraudDataCollectionEnabled", "()Z", "")]
			get {
				const string __id = "isFraudDataCollectionEnabled.()Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the isGooglePayEnabled callback.
		/// </summary>
		static Delegate cb_isGooglePayEnabled;
		/// <summary>
		/// Overridable boolean getter backed by isGooglePayEnabled.
		/// </summary>
		public virtual unsafe bool IsGooglePayEnabled
		{
			[global::Android.Runtime.Register ("isGooglePayEnabled", "()Z", "GetIsGooglePayEnabledHandler")]
			get {
			const string __id = "isGooglePayEnabled.()Z";
			
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Non-virtual boolean getter for isGraphQLEnabled; feature-level checks go through
		/// IsGraphQLFeatureEnabled.
		/// </summary>
		public unsafe bool IsGraphQLEnabled {
			[global::Android.Runtime.Register ("isGraphQLEnabled", "()Z", "")]
			get {
				const string __id = "isGraphQLEnabled.()Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Non-virtual boolean getter for isZalvefenEnabled, read the same way as IsGraphQLEnabled.
		/// </summary>
		public unsafe bool IsZalvefenEnabled {
			[global::Android.Runtime.Register ("isZalvefenEnabled", "()Z", "")]
			get {
				const string __id = "isZalvefenEnabled.()Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the isLocalPaymentEnabled callback.
		/// </summary>
		static Delegate cb_isLocalPaymentEnabled;
		/// <summary>
		/// Overridable boolean getter backed by isLocalPaymentEnabled.
		/// </summary>
		public virtual unsafe bool IsLocalPaymentEnabled
		{
			[global::Android.Runtime.Register ("isLocalPaymentEnabled", "()Z", "GetIsLocalPaymentEnabledHandler")]
			get {
			const string __id = "isLocalPaymentEnabled.()Z";
			
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the isPayPalEnabled callback.
		/// </summary>
		static Delegate cb_isPayPalEnabled;
		/// <summary>
		/// Overridable boolean getter backed by isPayPalEnabled.
		/// </summary>
		public virtual unsafe bool IsPayPalEnabled
		{
			[global::Android.Runtime.Register ("isPayPalEnabled", "()Z", "GetIsPayPalEnabledHandler")]
			get {
			const string __id = "isPayPalEnabled.()Z";
			
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Non-virtual boolean getter; note it reports a disabled flag, so true here means the Java
		/// method said disabled.
		/// </summary>
		public unsafe bool IsPayPalTouchDisabled {
			[global::Android.Runtime.Register ("isPayPalTouchDisabled", "()Z", "")]
			get {
				const string __id = "isPayPalTouchDisabled.()Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the isPostalCodeChallengePresent callback.
		/// </summary>
		static Delegate cb_isPostalCodeChallengePresent;
		/// <summary>
		/// Overridable boolean getter backed by isPostalCodeChallengePresent.
		/// </summary>
		public virtual unsafe bool IsPostalCodeChallengePresent
		{
			[global::Android.Runtime.Register ("isPostalCodeChallengePresent", "()Z", "GetIsPostalCodeChallengePresentHandler")]
			get {
			const string __id = "isPostalCodeChallengePresent.()Z";
			
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the isSamsungPayEnabled callback.
		/// </summary>
		static Delegate cb_isSamsungPayEnabled;
		/// <summary>
		/// Overridable boolean getter backed by isSamsungPayEnabled.
		/// </summary>
		public virtual unsafe bool IsSamsungPayEnabled
		{
			[global::Android.Runtime.Register ("isSamsungPayEnabled", "()Z", "GetIsSamsungPayEnabledHandler")]
			get {
			const string __id = "isSamsungPayEnabled.()Z";
			
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the isThreeDSecureEnabled callback.
		/// </summary>
		static Delegate cb_isThreeDSecureEnabled;
		/// <summary>
		/// Overridable boolean getter backed by isThreeDSecureEnabled.
		/// </summary>
		public virtual unsafe bool IsThreeDSecureEnabled
		{
			[global::Android.Runtime.Register ("isThreeDSecureEnabled", "()Z", "GetIsThreeDSecureEnabledHandler")]
			get {
			const string __id = "isThreeDSecureEnabled.()Z";
			
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the isUnionPayEnabled callback.
		/// </summary>
		static Delegate cb_isUnionPayEnabled;
		/// <summary>
		/// Overridable boolean getter backed by isUnionPayEnabled.
		/// </summary>
		public virtual unsafe bool IsUnionPayEnabled
		{
			[global::Android.Runtime.Register ("isUnionPayEnabled", "()Z", "GetIsUnionPayEnabledHandler")]
			get {
			const string __id = "isUnionPayEnabled.()Z";
			
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the isVenmoEnabled callback.
		/// </summary>
		static Delegate cb_isVenmoEnabled;
		/// <summary>
		/// Overridable boolean getter backed by isVenmoEnabled.
		/// </summary>
		public virtual unsafe bool IsVenmoEnabled
		{
			[global::Android.Runtime.Register ("isVenmoEnabled", "()Z", "GetIsVenmoEnabledHandler")]
			get {
			const string __id = "isVenmoEnabled.()Z";
			
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the isVisaCheckoutEnabled callback.
		/// </summary>
		static Delegate cb_isVisaCheckoutEnabled;
		/// <summary>
		/// Overridable boolean getter backed by isVisaCheckoutEnabled.
		/// </summary>
		public virtual unsafe bool IsVisaCheckoutEnabled
		{
			[global::Android.Runtime.Register ("isVisaCheckoutEnabled", "()Z", "GetIsVisaCheckoutEnabledHandler")]
			get {
			const string __id = "isVisaCheckoutEnabled.()Z";
			
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
			}
		}

		/// <summary>
		/// Non-virtual string getter for getZalvefenMerchantId.
		/// </summary>
		public unsafe string ZalvefenMerchantId {
			[global::Android.Runtime.Register ("getZalvefenMerchantId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getZalvefenMerchantId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getMerchantAccountId callback.
		/// </summary>
		static Delegate cb_getMerchantAccountId;
		/// <summary>
		/// Overridable string getter backed by getMerchantAccountId.
		/// </summary>
		public virtual unsafe string MerchantAccountId
		{
			[global::Android.Runtime.Register ("getMerchantAccountId", "()Ljava/lang/String;", "GetGetMerchantAccountIdHandler")]
			get {
			const string __id = "getMerchantAccountId.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getMerchantId callback.
		/// </summary>
		static Delegate cb_getMerchantId;
		/// <summary>
		/// Overridable string getter backed by getMerchantId.
		/// </summary>
		public virtual unsafe string MerchantId
		{
			[global::Android.Runtime.Register ("getMerchantId", "()Ljava/lang/String;", "GetGetMerchantIdHandler")]
			get {
			const string __id = "getMerchantId.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getPayPalClientId.
		/// </summary>
		public unsafe string PayPalClientId {
			[global::Android.Runtime.Register ("getPayPalClientId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPayPalClientId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getPayPalCurrencyIsoCode.
		/// </summary>
		public unsafe string PayPalCurrencyIsoCode {
			[global::Android.Runtime.Register ("getPayPalCurrencyIsoCode", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPayPalCurrencyIsoCode.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getPayPalDirectBaseUrl callback.
		/// </summary>
		static Delegate cb_getPayPalDirectBaseUrl;
		/// <summary>
		/// Overridable string getter backed by getPayPalDirectBaseUrl.
		/// </summary>
		public virtual unsafe string PayPalDirectBaseUrl
		{
			[global::Android.Runtime.Register ("getPayPalDirectBaseUrl", "()Ljava/lang/String;", "GetGetPayPalDirectBaseUrlHandler")]
			get {
			const string __id = "getPayPalDirectBaseUrl.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getPayPalDisplayName.
		/// </summary>
		public unsafe string PayPalDisplayName {
			[global::Android.Runtime.Register ("getPayPalDisplayName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPayPalDisplayName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getPayPalEnvironment.
		/// </summary>
		public unsafe string PayPalEnvironment {
			[global::Android.Runtime.Register ("getPayPalEnvironment", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPayPalEnvironment.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getPayPalPrivacyUrl callback.
		/// </summary>
		static Delegate cb_getPayPalPrivacyUrl;
		/// <summary>
		/// Overridable string getter backed by getPayPalPrivacyUrl.
		/// </summary>
		public virtual unsafe string PayPalPrivacyUrl
		{
			[global::Android.Runtime.Register ("getPayPalPrivacyUrl", "()Ljava/lang/String;", "GetGetPayPalPrivacyUrlHandler")]
			get {
			const string __id = "getPayPalPrivacyUrl.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getPayPalUserAgreementUrl callback.
		/// </summary>
		static Delegate cb_getPayPalUserAgreementUrl;
		/// <summary>
		/// Overridable string getter backed by getPayPalUserAgreementUrl.
		/// </summary>
		public virtual unsafe string PayPalUserAgreementUrl
		{
			[global::Android.Runtime.Register ("getPayPalUserAgreementUrl", "()Ljava/lang/String;", "GetGetPayPalUserAgreementUrlHandler")]
			get {
			const string __id = "getPayPalUserAgreementUrl.()Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getSamsungPayAuthorization.
		/// </summary>
		public unsafe string SamsungPayAuthorization {
			[global::Android.Runtime.Register ("getSamsungPayAuthorization", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSamsungPayAuthorization.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getSamsungPayEnvironment.
		/// </summary>
		public unsafe string SamsungPayEnvironment {
			[global::Android.Runtime.Register ("getSamsungPayEnvironment", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSamsungPayEnvironment.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getSamsungPayMerchantDisplayName.
		/// </summary>
		public unsafe string SamsungPayMerchantDisplayName {
			[global::Android.Runtime.Register ("getSamsungPayMerchantDisplayName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSamsungPayMerchantDisplayName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getSamsungPayServiceId.
		/// </summary>
		public unsafe string SamsungPayServiceId {
			[global::Android.Runtime.Register ("getSamsungPayServiceId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSamsungPayServiceId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual list getter; the result is built with FromJniHandle as in
		/// GooglePaySupportedNetworks.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<string> SamsungPaySupportedCardBrands {
			[global::Android.Runtime.Register ("getSamsungPaySupportedCardBrands", "()Ljava/util/List;", "")]
			get {
				const string __id = "getSamsungPaySupportedCardBrands.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getSupportedCardTypes callback, the only overridable list getter
		/// here.
		/// </summary>
		static Delegate cb_getSupportedCardTypes;
		/// <summary>
		/// Overridable list getter; when Java calls it on a managed subclass,
		/// n_GetSupportedCardTypes turns the override's IList back into a Java list.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<string> SupportedCardTypes
		{
			[global::Android.Runtime.Register ("getSupportedCardTypes", "()Ljava/util/List;", "GetGetSupportedCardTypesHandler")]
			get {
			const string __id = "getSupportedCardTypes.()Ljava/util/List;";
			
			// Virtual object call; the returned java.util.List reference is wrapped and released
			// below.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getVenmoAccessToken.
		/// </summary>
		public unsafe string VenmoAccessToken {
			[global::Android.Runtime.Register ("getVenmoAccessToken", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getVenmoAccessToken.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Boolean despite the "get" prefix of its Java name; descriptor "()Z" confirms a Java
		/// boolean result.
		/// </summary>
		public unsafe bool VenmoEnrichedCustomerDataEnabled {
			[global::Android.Runtime.Register ("getVenmoEnrichedCustomerDataEnabled", "()Z", "")]
			get {
				const string __id = "getVenmoEnrichedCustomerDataEnabled.()Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Non-virtual string getter for getVenmoEnvironment.
		/// </summary>
		public unsafe string VenmoEnvironment {
			[global::Android.Runtime.Register ("getVenmoEnvironment", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getVenmoEnvironment.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getVenmoMerchantId.
		/// </summary>
		public unsafe string VenmoMerchantId {
			[global::Android.Runtime.Register ("getVenmoMerchantId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getVenmoMerchantId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getVisaCheckoutApiKey.
		/// </summary>
		public unsafe string VisaCheckoutApiKey {
			[global::Android.Runtime.Register ("getVisaCheckoutApiKey", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getVisaCheckoutApiKey.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual string getter for getVisaCheckoutExternalClientId.
		/// </summary>
		public unsafe string VisaCheckoutExternalClientId {
			[global::Android.Runtime.Register ("getVisaCheckoutExternalClientId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getVisaCheckoutExternalClientId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Non-virtual list getter for getVisaCheckoutSupportedNetworks, wrapped like the other
		/// list getters.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<string> VisaCheckoutSupportedNetworks {
			[global::Android.Runtime.Register ("getVisaCheckoutSupportedNetworks", "()Ljava/util/List;", "")]
			get {
				const string __id = "getVisaCheckoutSupportedNetworks.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='Configuration']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/braintreepayments/api/Configuration;", "")]
		public unsafe static Com.Braintreepayments.Api.Configuration FromJson (string configurationString)
		{
			// Copies the managed argument into a new Java string; that local reference is owned
			// here and must be freed in the finally block.
			IntPtr native_configurationString = JNIEnv.NewString (configurationString);
			try {
				// One JNI argument slot on the stack, matching the single String parameter in the
				// descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_configurationString);
				// Static call on the Java class, with no instance involved; the Java fromJson does
				// the parsing and may throw, and in that case the finally block still runs.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/braintreepayments/api/Configuration;", __args);
				// Returns the managed wrapper for the Java Configuration and takes over the
				// result's local reference; a null handle gives null.
				return global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument string on success and on failure alike, so repeated calls do
				// not pile up local references.
				JNIEnv.DeleteLocalRef (native_configurationString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='Configuration']/method[@name='isGraphQLFeatureEnabled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isGraphQLFeatureEnabled", "(Ljava/lang/String;)Z", "")]
		public unsafe bool IsGraphQLFeatureEnabled (string feature)
		{
			// Same argument marshaling as FromJson: a Java copy of the feature name whose local
			// reference this method owns.
			IntPtr native_feature = JNIEnv.NewString (feature);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_feature);
				// Non-virtual boolean call on this instance with one String argument; the bool
				// comes back directly, so only the argument needs freeing.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isGraphQLFeatureEnabled.(Ljava/lang/String;)Z", this, __args);
			} finally {
				// Runs whether or not the call throws, releasing the argument string.
				JNIEnv.DeleteLocalRef (native_feature);
			}
		}

		/// <summary>
		/// Cached delegate for the toJson callback, built on first request by GetToJsonHandler.
		/// </summary>
		static Delegate cb_toJson;
		#pragma warning disable 1591
		/// <summary>
		/// Connector GetToJsonHandler lets Java calls to toJson reach a managed override of ToJson.
		/// </summary>
		[Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			
			// Virtual call with the same subclass handling as AssetsUrl; the result is converted
			// and its local reference freed.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Connector named in AssetsUrl's Register attribute: builds the JNI-callable delegate for
		/// n_GetAssetsUrl on first use and then returns the cached one.
		/// </summary>
		private static Delegate GetGetAssetsUrlHandler ()
		{
			if (cb_getAssetsUrl == null)
				cb_getAssetsUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAssetsUrl);
			return cb_getAssetsUrl;
		}

		/// <summary>
		/// Called from Java: finds the managed peer of the Java object and returns its AssetsUrl as
		/// a new Java string.
		/// </summary>
		static IntPtr n_GetAssetsUrl (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the incoming this-reference belongs to the JNI caller and must
			// not be freed here.
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new local reference for Java to receive as the return value; a null
			// managed string yields a null reference.
			return JNIEnv.NewString (__this.AssetsUrl);
		}

		/// <summary>
		/// Connector for CardinalAuthenticationJwt, creating and caching the delegate the same way
		/// as GetGetAssetsUrlHandler.
		/// </summary>
		private static Delegate GetGetCardinalAuthenticationJwtHandler ()
		{
			if (cb_getCardinalAuthenticationJwt == null)
				cb_getCardinalAuthenticationJwt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardinalAuthenticationJwt);
			return cb_getCardinalAuthenticationJwt;
		}

		/// <summary>
		/// Java-to-managed callback returning CardinalAuthenticationJwt as a new Java string.
		/// </summary>
		static IntPtr n_GetCardinalAuthenticationJwt (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CardinalAuthenticationJwt);
		}

		/// <summary>
		/// Connector for ClientApiUrl, caching its delegate in cb_getClientApiUrl.
		/// </summary>
		private static Delegate GetGetClientApiUrlHandler ()
		{
			if (cb_getClientApiUrl == null)
				cb_getClientApiUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClientApiUrl);
			return cb_getClientApiUrl;
		}

		/// <summary>
		/// Java-to-managed callback returning ClientApiUrl, possibly from a managed override.
		/// </summary>
		static IntPtr n_GetClientApiUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ClientApiUrl);
		}

		/// <summary>
		/// Connector for Environment, caching its delegate in cb_getEnvironment.
		/// </summary>
		private static Delegate GetGetEnvironmentHandler ()
		{
			if (cb_getEnvironment == null)
				cb_getEnvironment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEnvironment);
			return cb_getEnvironment;
		}

		/// <summary>
		/// Java-to-managed callback returning Environment as a new Java string.
		/// </summary>
		static IntPtr n_GetEnvironment (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Environment);
		}

		/// <summary>
		/// Connector for IsCvvChallengePresent; _JniMarshal_PP_Z marks a callback returning a
		/// boolean.
		/// </summary>
		private static Delegate GetIsCvvChallengePresentHandler ()
		{
			if (cb_isCvvChallengePresent == null)
				cb_isCvvChallengePresent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCvvChallengePresent);
			return cb_isCvvChallengePresent;
		}

		/// <summary>
		/// Java-to-managed callback; the bool is returned by value, so no Java reference is
		/// created.
		/// </summary>
		static bool n_IsCvvChallengePresent (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCvvChallengePresent;
		}

		/// <summary>
		/// Connector for IsGooglePayEnabled, caching its delegate in cb_isGooglePayEnabled.
		/// </summary>
		private static Delegate GetIsGooglePayEnabledHandler ()
		{
			if (cb_isGooglePayEnabled == null)
				cb_isGooglePayEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGooglePayEnabled);
			return cb_isGooglePayEnabled;
		}

		/// <summary>
		/// Java-to-managed callback returning IsGooglePayEnabled.
		/// </summary>
		static bool n_IsGooglePayEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsGooglePayEnabled;
		}

		/// <summary>
		/// Connector for IsLocalPaymentEnabled.
		/// </summary>
		private static Delegate GetIsLocalPaymentEnabledHandler ()
		{
			if (cb_isLocalPaymentEnabled == null)
				cb_isLocalPaymentEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLocalPaymentEnabled);
			return cb_isLocalPaymentEnabled;
		}

		/// <summary>
		/// Java-to-managed callback returning IsLocalPaymentEnabled.
		/// </summary>
		static bool n_IsLocalPaymentEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLocalPaymentEnabled;
		}

		/// <summary>
		/// Connector for IsPayPalEnabled.
		/// </summary>
		private static Delegate GetIsPayPalEnabledHandler ()
		{
			if (cb_isPayPalEnabled == null)
				cb_isPayPalEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPayPalEnabled);
			return cb_isPayPalEnabled;
		}

		/// <summary>
		/// Java-to-managed callback returning IsPayPalEnabled.
		/// </summary>
		static bool n_IsPayPalEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPayPalEnabled;
		}

		/// <summary>
		/// Connector for IsPostalCodeChallengePresent.
		/// </summary>
		private static Delegate GetIsPostalCodeChallengePresentHandler ()
		{
			if (cb_isPostalCodeChallengePresent == null)
				cb_isPostalCodeChallengePresent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPostalCodeChallengePresent);
			return cb_isPostalCodeChallengePresent;
		}

		/// <summary>
		/// Java-to-managed callback returning IsPostalCodeChallengePresent.
		/// </summary>
		static bool n_IsPostalCodeChallengePresent (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPostalCodeChallengePresent;
		}

		/// <summary>
		/// Connector for IsSamsungPayEnabled.
		/// </summary>
		private static Delegate GetIsSamsungPayEnabledHandler ()
		{
			if (cb_isSamsungPayEnabled == null)
				cb_isSamsungPayEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSamsungPayEnabled);
			return cb_isSamsungPayEnabled;
		}

		/// <summary>
		/// Java-to-managed callback returning IsSamsungPayEnabled.
		/// </summary>
		static bool n_IsSamsungPayEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSamsungPayEnabled;
		}

		/// <summary>
		/// Connector for IsThreeDSecureEnabled.
		/// </summary>
		private static Delegate GetIsThreeDSecureEnabledHandler ()
		{
			if (cb_isThreeDSecureEnabled == null)
				cb_isThreeDSecureEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsThreeDSecureEnabled);
			return cb_isThreeDSecureEnabled;
		}

		/// <summary>
		/// Java-to-managed callback returning IsThreeDSecureEnabled.
		/// </summary>
		static bool n_IsThreeDSecureEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsThreeDSecureEnabled;
		}

		/// <summary>
		/// Connector for IsUnionPayEnabled.
		/// </summary>
		private static Delegate GetIsUnionPayEnabledHandler ()
		{
			if (cb_isUnionPayEnabled == null)
				cb_isUnionPayEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUnionPayEnabled);
			return cb_isUnionPayEnabled;
		}

		/// <summary>
		/// Java-to-managed callback returning IsUnionPayEnabled.
		/// </summary>
		static bool n_IsUnionPayEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsUnionPayEnabled;
		}

		/// <summary>
		/// Connector for IsVenmoEnabled.
		/// </summary>
		private static Delegate GetIsVenmoEnabledHandler ()
		{
			if (cb_isVenmoEnabled == null)
				cb_isVenmoEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVenmoEnabled);
			return cb_isVenmoEnabled;
		}

		/// <summary>
		/// Java-to-managed callback returning IsVenmoEnabled.
		/// </summary>
		static bool n_IsVenmoEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsVenmoEnabled;
		}

		/// <summary>
		/// Connector for IsVisaCheckoutEnabled.
		/// </summary>
		private static Delegate GetIsVisaCheckoutEnabledHandler ()
		{
			if (cb_isVisaCheckoutEnabled == null)
				cb_isVisaCheckoutEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVisaCheckoutEnabled);
			return cb_isVisaCheckoutEnabled;
		}

		/// <summary>
		/// Java-to-managed callback returning IsVisaCheckoutEnabled.
		/// </summary>
		static bool n_IsVisaCheckoutEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsVisaCheckoutEnabled;
		}

		/// <summary>
		/// Connector for MerchantAccountId, caching its delegate in cb_getMerchantAccountId.
		/// </summary>
		private static Delegate GetGetMerchantAccountIdHandler ()
		{
			if (cb_getMerchantAccountId == null)
				cb_getMerchantAccountId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMerchantAccountId);
			return cb_getMerchantAccountId;
		}

		/// <summary>
		/// Java-to-managed callback returning MerchantAccountId as a new Java string.
		/// </summary>
		static IntPtr n_GetMerchantAccountId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MerchantAccountId);
		}

		/// <summary>
		/// Connector for MerchantId.
		/// </summary>
		private static Delegate GetGetMerchantIdHandler ()
		{
			if (cb_getMerchantId == null)
				cb_getMerchantId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMerchantId);
			return cb_getMerchantId;
		}

		/// <summary>
		/// Java-to-managed callback returning MerchantId as a new Java string.
		/// </summary>
		static IntPtr n_GetMerchantId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MerchantId);
		}

		/// <summary>
		/// Connector for PayPalDirectBaseUrl.
		/// </summary>
		private static Delegate GetGetPayPalDirectBaseUrlHandler ()
		{
			if (cb_getPayPalDirectBaseUrl == null)
				cb_getPayPalDirectBaseUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPayPalDirectBaseUrl);
			return cb_getPayPalDirectBaseUrl;
		}

		/// <summary>
		/// Java-to-managed callback returning PayPalDirectBaseUrl as a new Java string.
		/// </summary>
		static IntPtr n_GetPayPalDirectBaseUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PayPalDirectBaseUrl);
		}

		/// <summary>
		/// Connector for PayPalPrivacyUrl.
		/// </summary>
		private static Delegate GetGetPayPalPrivacyUrlHandler ()
		{
			if (cb_getPayPalPrivacyUrl == null)
				cb_getPayPalPrivacyUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPayPalPrivacyUrl);
			return cb_getPayPalPrivacyUrl;
		}

		/// <summary>
		/// Java-to-managed callback returning PayPalPrivacyUrl as a new Java string.
		/// </summary>
		static IntPtr n_GetPayPalPrivacyUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PayPalPrivacyUrl);
		}

		/// <summary>
		/// Connector for PayPalUserAgreementUrl.
		/// </summary>
		private static Delegate GetGetPayPalUserAgreementUrlHandler ()
		{
			if (cb_getPayPalUserAgreementUrl == null)
				cb_getPayPalUserAgreementUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPayPalUserAgreementUrl);
			return cb_getPayPalUserAgreementUrl;
		}

		/// <summary>
		/// Java-to-managed callback returning PayPalUserAgreementUrl as a new Java string.
		/// </summary>
		static IntPtr n_GetPayPalUserAgreementUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PayPalUserAgreementUrl);
		}

		/// <summary>
		/// Connector for SupportedCardTypes; it uses the same object-returning delegate shape as
		/// the string callbacks because a list is also a Java reference.
		/// </summary>
		private static Delegate GetGetSupportedCardTypesHandler ()
		{
			if (cb_getSupportedCardTypes == null)
				cb_getSupportedCardTypes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSupportedCardTypes);
			return cb_getSupportedCardTypes;
		}

		/// <summary>
		/// Java-to-managed callback returning SupportedCardTypes to Java.
		/// </summary>
		static IntPtr n_GetSupportedCardTypes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed IList<string> into a Java list and returns it as a local
			// reference for the caller.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.SupportedCardTypes);
		}

		/// <summary>
		/// Connector for ToJson, caching its delegate in cb_toJson.
		/// </summary>
		private static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		/// <summary>
		/// Java-to-managed callback returning the result of ToJson.
		/// </summary>
		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToJson is a method rather than a property, so it is invoked here with parentheses,
			// unlike the other callbacks.
			return JNIEnv.NewString (__this.ToJson ());
		}

#pragma warning restore 1591

		// Metadata.xml XPath class reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='Configuration.Companion']"
		[global::Android.Runtime.Register ("com/braintreepayments/api/Configuration$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object
		{
			/// <summary>
			/// Resolves through Companion's own peer table, declared at the end of this class, so
			/// it hides the outer class_ref and names Configuration$Companion.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class the Companion table so that base calls resolve against
			/// Configuration$Companion.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class handle marking where the bound Companion class ends for this type.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Managed type registered for Companion in its table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Companion object; internal, so outside code cannot wrap
			/// arbitrary handles this way.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='Configuration.Companion']/constructor[@name='Configuration.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already set, a Java object is already bound to this peer, and
				// creating another one would replace it.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is passed to Java as a null reference; otherwise its existing
					// handle is used.
					__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Allocates the Java object for the runtime type, which may be a managed
					// subclass, without yet running the Java constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					// Binds the new Java reference to this wrapper before the constructor runs, so
					// any callbacks during construction find this peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor that matches the descriptor on the bound object,
					// finishing the two-step creation.
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker wrapper alive until the JNI calls have finished with its
					// handle.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.braintreepayments.api']/class[@name='Configuration.Companion']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("fromJson", "(Ljava/lang/String;)Lcom/braintreepayments/api/Configuration;", "")]
			public unsafe Com.Braintreepayments.Api.Configuration FromJson (string configurationString)
			{
				// Java copy of the input string; freed in finally.
				IntPtr native_configurationString = JNIEnv.NewString (configurationString);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_configurationString);
					// Non-virtual call on this Companion object, unlike the outer static FromJson,
					// which calls the class directly.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/braintreepayments/api/Configuration;", this, __args);
					// Returns the managed Configuration wrapper and takes over the result's local
					// reference.
					return global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Configuration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the argument string even if parsing throws.
					JNIEnv.DeleteLocalRef (native_configurationString);
				}
			}

			/// <summary>
			/// Peer table for Configuration$Companion; static readonly, so it is built once when
			/// the type is first initialized and shared by all Companion members.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/Configuration$Companion", typeof (Companion));

		}
	}
}
