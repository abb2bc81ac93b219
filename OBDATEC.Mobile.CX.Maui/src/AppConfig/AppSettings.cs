using Microsoft.Extensions.Configuration;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.AppConfig
{
    /// <summary>
    /// Get all app settings
    /// </summary>
    public class AppSettings : IAppSettings
    {
        private readonly IConfiguration configuration;

        public AppSettings(IConfiguration configuration)
        {
            this.configuration = configuration;
        }

        public string BaseSvcUri => configuration.GetValue<string>(nameof(BaseSvcUri));

        public string ImageBaseUrl => configuration.GetValue<string>(nameof(ImageBaseUrl));

        public string FoodImageBaseUrl => configuration.GetValue<string>(nameof(FoodImageBaseUrl));

        public string SignalRHubUri => configuration.GetValue<string>(nameof(SignalRHubUri));
        public string AppVersionUrl => configuration.GetValue<string>(nameof(AppVersionUrl));

        public string MarketingImageURLPrefix => configuration.GetValue<string>(nameof(MarketingImageURLPrefix));

        public string VersionType => configuration.GetValue<string>(nameof(VersionType));

        public string WBAPIKey => configuration.GetValue<string>(nameof(WBAPIKey));

        public string StripeApiKeyPubKey => configuration.GetValue<string>(nameof(StripeApiKeyPubKey));

        public string StripeVersion => configuration.GetValue<string>(nameof(StripeVersion));

        public string ChaseSubscriberId => configuration.GetValue<string>(nameof(ChaseSubscriberId));

        public string ChaseEncryptionUrl => configuration.GetValue<string>(nameof(ChaseEncryptionUrl));

        public string ChaseGooglePayMerchantId => configuration.GetValue<string>(nameof(ChaseGooglePayMerchantId));

        public int ZalvefenMerchantId => configuration.GetValue<int>(nameof(ZalvefenMerchantId));

        public FraudDataEnvironment ZalvefenEnvironment => Enum.Parse<FraudDataEnvironment>(configuration.GetValue<string>(nameof(ZalvefenEnvironment)));

        public PlatformConfig<string> WebAuthenticatorCallbackUrl => configuration.GetSection(nameof(WebAuthenticatorCallbackUrl)).Get<PlatformConfig<string>>();

        public string PayPalClientId => configuration.GetValue<string>(nameof(PayPalClientId));

        public bool AddPayPalEnabled => configuration.GetValue<bool>(nameof(AddPayPalEnabled));

        public string BraintreeTokenizationKey => configuration.GetValue<string>(nameof(BraintreeTokenizationKey));

        public PlatformConfig<string> PayPalLaunchScheme => configuration.GetSection(nameof(PayPalLaunchScheme)).Get<PlatformConfig<string>>();

        public List<string> LegacyDeepLinkHostnames => configuration.GetRequiredSection(nameof(LegacyDeepLinkHostnames)).Get<List<string>>();

        public List<FirebaseDynamicLinkConfig> FirebaseDynamicLinkConfig => configuration.GetRequiredSection(nameof(FirebaseDynamicLinkConfig)).Get<List<FirebaseDynamicLinkConfig>>();

        public bool FirebaseAnalyticsDebugEnabled => configuration.GetValue<bool>(nameof(FirebaseAnalyticsDebugEnabled));

        public string TestDeepLinkUrl => configuration.GetValue<string>(nameof(TestDeepLinkUrl));

        public bool LogHttpRequests => configuration.GetValue<bool>(nameof(LogHttpRequests));

        public ConfigurationEnvironment Environment => configuration.GetValue<ConfigurationEnvironment>(nameof(Environment));

        public string AppleSignInClientId => configuration.GetValue<string>(nameof(AppleSignInClientId));

        public string AppleSignInRedirectUri => configuration.GetValue<string>(nameof(AppleSignInRedirectUri));

        public string GcmSenderId => configuration.GetValue<string>(nameof(GcmSenderId));

        public GoogleWalletEnvironment GoogleWalletEnvironment => configuration.GetValue<GoogleWalletEnvironment>(nameof(GoogleWalletEnvironment));

        public bool DeliveryAtFrontOfFlowEnabled => configuration.GetValue<bool>(nameof(DeliveryAtFrontOfFlowEnabled));

        public BrazeConfig BrazeConfig => configuration.GetRequiredSection(nameof(BrazeConfig)).Get<BrazeConfig>();

        public double NearByLocationDistance => configuration.GetValue<double>(nameof(NearByLocationDistance));

        public bool AssumedLocationFlowEnabled => configuration.GetValue<bool>(nameof(AssumedLocationFlowEnabled));

        public int DeliveryAddressCount => configuration.GetValue<int>(nameof(DeliveryAddressCount));

        public PlatformConfig<string> GoogleSignInClientId => configuration.GetSection(nameof(GoogleSignInClientId)).Get<PlatformConfig<string>>();

        public string GoogleApiKey => configuration.GetValue<string>(nameof(GoogleApiKey));

        public string FacebookAppId => configuration.GetValue<string>(nameof(FacebookAppId));

        public string FacebookClientToken => configuration.GetValue<string>(nameof(FacebookClientToken));

        public string StripeApplePayMerchantId => configuration.GetValue<string>(nameof(StripeApplePayMerchantId));

        public string ChaseApplePayMerchantId => configuration.GetValue<string>(nameof(ChaseApplePayMerchantId));

        public PayPalEnvironment PayPalEnvironment => configuration.GetValue<PayPalEnvironment>(nameof(PayPalEnvironment));

        public PlatformConfig<bool> EnableTestAutomation => configuration.GetSection(nameof(EnableTestAutomation)).Get<PlatformConfig<bool>>();

        public RadarConfig RadarConfig => configuration.GetSection(nameof(RadarConfig)).Get<RadarConfig>();

        public OneTrustConfig OneTrustConfig => configuration.GetSection(nameof(OneTrustConfig)).Get<OneTrustConfig>();

        public mParticleConfig mParticleConfig => configuration.GetSection(nameof(mParticleConfig)).Get<mParticleConfig>();

        public bool UsingCategoryMenu => configuration.GetValue<bool>(nameof(UsingCategoryMenu));

        public int? FormattedMaxLoyaltyPoints => configuration.GetValue<int?>(nameof(FormattedMaxLoyaltyPoints));

        public AnalyticsConfig AnalyticsConfig => configuration.GetSection(nameof(AnalyticsConfig)).Get<AnalyticsConfig>();

        public PlatformConfig<string> AppInsights => configuration.GetSection(nameof(AppInsights)).Get<PlatformConfig<string>>();

        public ConfigurationEnvironment CurrentEnvironment => Environment;

        public bool IsDebugBuild()
        {
            #if DEBUG
                    return true;
            #else
                return false;
            #endif
        }

        public bool IsLoyaltyPointsEnable => true;
    }

    public class OneTrustConfig
    {
        public PlatformConfig<string> MobileAppId { get; set; }
        public PlatformConfig<string> SdkVersion { get; set; }
        public string CdnLocation { get; set; }
    }
}
