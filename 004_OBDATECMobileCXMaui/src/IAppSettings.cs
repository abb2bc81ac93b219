using System;
using System.Collections.Generic;
using ZXing.Net.Maui;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;

namespace OBDATEC.Mobile.CX.Maui
{
    public enum ConfigurationEnvironment
    {
        DEV,
        QA,
        STG,
        PREPROD,
        PROD
    }

    public enum FacebookEventContentType
    {
        Product,
        ProductGroup
    }

    public enum RedemptionMode
    {
        Barcode,
        OnlineOrder,
        WithActiveOnlineOrder
    }

    public enum LocationAccessMode
    {
        Foreground,
        Background
    }

    public enum MenuFlowMode
    {
        Order,
        EditFavorite
    }

    public enum MenuListMode
    {
        Default,
        ViewCategory,
        ViewFavorites
    }

    /// <summary>
    /// Values start at 1, so the default of 0 matches no member.
    /// </summary>
    public enum ProvisioningStyle
    {
        Android = 1,
        iOSAdHoc = 2,
        iOSEnterprise = 3,
        iOSAppStore = 4,
        Unknown = 5
    }
}

namespace OBDATEC.Mobile.CX.Maui.AppConfig
{
    public enum GoogleWalletEnvironment
    {
        /// <summary>
        /// The numbers are explicit because the value itself is used, not just the name.
        /// </summary>
        Production = 1,
        // Value of 2 is deliberately skipped since that represents the meaning of 'Sandbox' which does not exist for Google Wallet. The name is just 'Test'. 
        // This way the enum value of 3 equates to what Google expects. 
        Test = 3
    }

    /// <summary>
    /// These explicit values start at 1, so 0 means unset.
    /// </summary>
    public enum PayPalEnvironment
    {
        Sandbox = 1,
        Production = 2
    }

    /// <summary>
    /// Read-only configuration for each environment, covering service URIs, payment, fraud,
    /// sign-in, deep links and analytics.
    /// </summary>
    public interface IAppSettings
    {
        //base svc config
        string BaseSvcUri { get; }
        string ImageBaseUrl { get; }
        string FoodImageBaseUrl { get; }
        string SignalRHubUri { get; }

        string AppVersionUrl { get; }
        string MarketingImageURLPrefix { get; }
        string VersionType { get; }
        string WBAPIKey { get; }
        bool UsingCategoryMenu { get; }

        //stripe
        string StripeApiKeyPubKey { get; }
        string StripeVersion { get; }

        //fraud
        int ZalvefenMerchantId { get; }
        FraudDataEnvironment ZalvefenEnvironment { get; }

        //chase
        string ChaseSubscriberId { get; }
        string ChaseEncryptionUrl { get; }
        string ChaseGooglePayMerchantId { get; }

        //web authenticator
        PlatformConfig<string> WebAuthenticatorCallbackUrl { get; }

        //paypal
        string PayPalClientId { get; }
        bool AddPayPalEnabled { get; }
        string BraintreeTokenizationKey { get; }
        PlatformConfig<string> PayPalLaunchScheme { get; }

        //deep linking
        List<string> LegacyDeepLinkHostnames { get; }
        List<FirebaseDynamicLinkConfig> FirebaseDynamicLinkConfig { get; }

        bool FirebaseAnalyticsDebugEnabled { get; }

        //testing
        string TestDeepLinkUrl { get; }
        bool LogHttpRequests { get; }

        //environment
        ConfigurationEnvironment Environment { get; }

        /// <summary>
        /// This is a method rather than a property, unlike the other members.
        /// </summary>
        bool IsDebugBuild();

        //Google Wallet
        GoogleWalletEnvironment GoogleWalletEnvironment { get; }

        bool DeliveryAtFrontOfFlowEnabled { get; }

        BrazeConfig BrazeConfig { get; }

        double NearByLocationDistance { get; }
        bool AssumedLocationFlowEnabled { get; }

        int DeliveryAddressCount { get; }

        //Google SignIn
        PlatformConfig<string> GoogleSignInClientId { get; }
        string GoogleApiKey { get; }
        string AppleSignInClientId { get; }
        string AppleSignInRedirectUri { get; }
        string GcmSenderId { get; }
        string FacebookAppId { get; }
        string FacebookClientToken { get; }

        //Apply Pay
        string StripeApplePayMerchantId { get; }
        string ChaseApplePayMerchantId { get; }
        //PayPal
        PayPalEnvironment PayPalEnvironment { get; }

        PlatformConfig<bool> EnableTestAutomation { get; }

        RadarConfig RadarConfig { get; }

        OneTrustConfig OneTrustConfig { get; }

        mParticleConfig mParticleConfig { get; }

        /// <summary>
        /// Nullable, so no cap can be expressed as null.
        /// </summary>
        int? FormattedMaxLoyaltyPoints { get; }

        AnalyticsConfig AnalyticsConfig { get; }

        /// <summary>
        /// This sits alongside Environment, and both have the same type.
        /// </summary>
        ConfigurationEnvironment CurrentEnvironment { get; }

        bool IsLoyaltyPointsEnable { get; }

        PlatformConfig<string> AppInsights { get; }


    }
}
