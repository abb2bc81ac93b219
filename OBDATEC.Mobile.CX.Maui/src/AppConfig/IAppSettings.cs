/*
 * Declares the read-only app settings contract; in AppSettings most members are re-read from
 * IConfiguration on every access, under a key equal to the member name. Scalar members use
 * GetValue, which yields the type default when a key is absent, while object members are bound
 * from configuration sections.
 */
using OBDATEC.Mobile.CX.Maui.Services.Fraud;

namespace OBDATEC.Mobile.CX.Maui.AppConfig;

public partial interface IAppSettings
{
    string BaseSvcUri { get; }
    string ImageBaseUrl { get; }
    string FoodImageBaseUrl { get; }
    string SignalRHubUri { get; }
    string AppVersionUrl { get; }
    string MarketingImageURLPrefix { get; }
    string VersionType { get; }
    string WBAPIKey { get; }
    string StripeApiKeyPubKey { get; }
    string StripeVersion { get; }
    string ChaseSubscriberId { get; }
    string ChaseEncryptionUrl { get; }
    string ChaseGooglePayMerchantId { get; }
    int ZalvefenMerchantId { get; }
    /// <summary>
    /// AppSettings parses this with Enum.Parse, so a missing key or a name that is not a
    /// FraudDataEnvironment member throws on read.
    /// </summary>
    FraudDataEnvironment ZalvefenEnvironment { get; }
    /// <summary>
    /// Bound with GetSection(...).Get, so an absent section yields null rather than throwing.
    /// </summary>
    PlatformConfig<string> WebAuthenticatorCallbackUrl { get; }
    string PayPalClientId { get; }
    bool AddPayPalEnabled { get; }
    string BraintreeTokenizationKey { get; }
    PlatformConfig<string> PayPalLaunchScheme { get; }
    /// <summary>
    /// Read through GetRequiredSection, which throws InvalidOperationException when the section is
    /// missing.
    /// </summary>
    List<string> LegacyDeepLinkHostnames { get; }
    List<FirebaseDynamicLinkConfig> FirebaseDynamicLinkConfig { get; }
    bool FirebaseAnalyticsDebugEnabled { get; }
    string TestDeepLinkUrl { get; }
    bool LogHttpRequests { get;}
    ConfigurationEnvironment Environment { get; }
    string AppleSignInClientId { get; }
    string AppleSignInRedirectUri { get; }
    string GcmSenderId { get; }
    GoogleWalletEnvironment GoogleWalletEnvironment { get;}
    bool DeliveryAtFrontOfFlowEnabled { get; }
    BrazeConfig BrazeConfig { get; }
    double NearByLocationDistance { get; }
    bool AssumedLocationFlowEnabled { get; }
    int DeliveryAddressCount { get; }
    PlatformConfig<string> GoogleSignInClientId { get; }
    string GoogleApiKey { get; }
    string FacebookAppId { get; }
    string FacebookClientToken { get; }
    string StripeApplePayMerchantId { get; }
    string ChaseApplePayMerchantId { get; }
    PayPalEnvironment PayPalEnvironment { get;}
    PlatformConfig<bool> EnableTestAutomation { get; }
    RadarConfig RadarConfig { get; }
    OneTrustConfig OneTrustConfig { get; }
    mParticleConfig mParticleConfig { get; }
    bool UsingCategoryMenu { get; }
    /// <summary>
    /// Nullable, so an absent key reads as null instead of 0.
    /// </summary>
    int? FormattedMaxLoyaltyPoints { get;}
    AnalyticsConfig AnalyticsConfig { get; }
    PlatformConfig<string> AppInsights { get;}
    /// <summary>
    /// Returns the same value as Environment.
    /// </summary>
    ConfigurationEnvironment CurrentEnvironment { get; }
    /// <summary>
    /// Fixed at compile time by the DEBUG symbol, not by configuration.
    /// </summary>
    bool IsDebugBuild();
    /// <summary>
    /// AppSettings returns true regardless of configuration.
    /// </summary>
    bool IsLoyaltyPointsEnable { get;}
}
