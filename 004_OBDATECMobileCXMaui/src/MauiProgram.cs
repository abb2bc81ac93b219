using Microsoft.Extensions.Configuration;
using Mopups.Interfaces;
using Mopups.Services;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Client.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Client.Services.Providers.Launcher;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Handlers;
using OBDATEC.Mobile.CX.Maui.Platforms.Services;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Services.ApplicationVersion;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.DeepLink;
using OBDATEC.Mobile.CX.Maui.Services.ExceptionHandler;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Maps;
using OBDATEC.Mobile.CX.Maui.Services.Menu;
using OBDATEC.Mobile.CX.Maui.Services.Offers;
using OBDATEC.Mobile.CX.Maui.Services.OneTrust;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Connectivity;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Geolocation;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;
using OBDATEC.Mobile.CX.Maui.Services.Providers.ProgressIndicator;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;
using OBDATEC.Mobile.CX.Maui.Services.Rewards;
using OBDATEC.Mobile.CX.Maui.Services.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.ViewModels;
using OBDATEC.Mobile.CX.Maui.ViewModels.AddVisit;
using OBDATEC.Mobile.CX.Maui.ViewModels.Earn;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.AddVisit;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Benefits;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.TNC;
using OBDATEC.Mobile.CX.Maui.ViewModels.More;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;
using OBDATEC.Mobile.CX.Maui.Views;
using OBDATEC.Mobile.CX.Maui.Views.AddVisit;
using OBDATEC.Mobile.CX.Maui.Views.Earn;
using OBDATEC.Mobile.CX.Maui.Views.Location;
using OBDATEC.Mobile.CX.Maui.Views.Menu;
using OBDATEC.Mobile.CX.Maui.Views.ModalPopups;
using OBDATEC.Mobile.CX.Maui.Views.ModalPopups.AddVisit;
using OBDATEC.Mobile.CX.Maui.Views.ModalPopups.Benefits;
using OBDATEC.Mobile.CX.Maui.Views.ModalPopups.Customization;
using OBDATEC.Mobile.CX.Maui.Views.ModalPopups.TNC;
using OBDATEC.Mobile.CX.Maui.Views.More;
using OBDATEC.Mobile.CX.Maui.Views.More.ContactCustomerCare;
using OBDATEC.Mobile.CX.Maui.Views.Order;
using Refit;
using TinyInsights;
namespace OBDATEC.Mobile.CX.Maui;

/// <summary>
/// Builds the app: settings, services, REST clients, view models, pages, routes and handlers.
/// </summary>
public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .ConfigureMauiHandlers(handlers =>
            {
                handlers.AddHandler<ExtendedLabel, ExtendedLabelHandler>();
                handlers.AddHandler<ExtendedCollectionView, ExtendedCollectionHandler>();
            });

        // The embedded settings, with OBDATEC_-prefixed environment variables over them
        // (OBDATEC_BaseSvcUri, OBDATEC_RadarConfig__Endpoint, ...).
        builder.Configuration
            .AddJsonStream(typeof(MauiProgram).Assembly.GetManifestResourceStream("OBDATEC.Mobile.CX.Maui.appsettings.json"))
            .AddEnvironmentVariables("OBDATEC_");
        var settings = new AppSettings(builder.Configuration);

        var services = builder.Services;
        services.AddSingleton<AppConfig.IAppSettings>(settings);
        services.AddSingleton(DeviceDisplay.Current);
        services.AddSingleton(DeviceInfo.Current);
        services.AddSingleton(MopupService.Instance);
        services.AddSingleton<IATTService, ATTService>();
        services.AddSingleton<IAccountService, AccountService>();
        services.AddSingleton<IActionSheetService, ActionSheetService>();
        services.AddSingleton<IApplicationService, ApplicationService>();
        services.AddSingleton<IApplicationVersionService, ApplicationVersionService>();
        services.AddSingleton<IBrazeService, BrazeService>();
        services.AddSingleton<IBrightnessService, BrightnessService>();
        services.AddSingleton<ICacheStateService, CacheStateService>();
        services.AddSingleton<IChasePaymentProviderService, ChasePaymentProviderService>();
        services.AddSingleton<IConnectivityProvider, ConnectivityProvider>();
        services.AddSingleton<ICrashHandlerService, CrashHandlerService>();
        services.AddSingleton<IDeepLinkService, DeepLinkService>();
        services.AddSingleton<IDeviceInfoProvider, DeviceInfoProvider>();
        services.AddSingleton<IDevicePaymentService, DevicePaymentService>();
        services.AddSingleton<IDialogProvider, DialogProvider>();
        services.AddSingleton<IExceptionHandlerService, ExceptionHandlerService>();
        services.AddSingleton<IExternalMapsService, ExternalMapsService>();
        services.AddSingleton<IFavoritesService, FavoritesService>();
        services.AddSingleton<IFirebaseAnalytics, FirebaseAnalytics>();
        services.AddSingleton<IFirebaseAnalyticsNativeService, FirebaseAnalyticsNativeService>();
        services.AddSingleton<IGeolocationProvider, GeolocationProvider>();
        services.AddSingleton<IGiftShoppingCartService, GiftShoppingCartService>();
        services.AddSingleton<IGreetingService, GreetingService>();
        services.AddSingleton<IIdempotencyService, IdempotencyService>();
        services.AddSingleton<IInsights, InsightsService>();
        services.AddSingleton<IJavascriptEngineService, JavascriptEngineService>();
        services.AddSingleton<ILauncherProvider, LauncherProvider>();
        services.AddSingleton<ILocalCacheProvider, LocalCacheProvider>();
        services.AddSingleton<ILocationPermissionProvider, LocationPermissionProvider>();
        services.AddSingleton<ILocationsService, LocationsService>();
        services.AddSingleton<IMenuService, MenuService>();
        services.AddSingleton<IMessengerProvider, MessengerProvider>();
        services.AddSingleton<IOffersService, OffersService>();
        services.AddSingleton<IOneTrustService, OneTrustService>();
        services.AddSingleton<IPaymentProviderServiceManager, PaymentProviderServiceManager>();
        services.AddSingleton<IPaymentService, PaymentService>();
        services.AddSingleton<IPermissionProvider, PermissionProvider>();
        services.AddSingleton<IPreferencesProvider, PreferencesProvider>();
        services.AddSingleton<IProgressIndicatorProvider, ProgressIndicatorProvider>();
        services.AddSingleton<IPushNotificationService, PushNotificationService>();
        services.AddSingleton<IRewardsService, RewardsService>();
        services.AddSingleton<ISecureStorageProvider, SecureStorageProvider>();
        services.AddSingleton<ISecurityContextProvider, SecurityContextProvider>();
        services.AddSingleton<IShoppingCartService, ShoppingCartService>();
        services.AddSingleton<ITokenInfoProvider, TokenInfoProvider>();
        services.AddSingleton<IZalvefenFraudDataCollector, ZalvefenFraudDataCollector>();

        // REST clients: Newtonsoft JSON, the placeholder headers filled on every request.
        services.AddTransient<AuthHeaderHandler>();
        services.AddTransient<VerboseHttpClientHandler>();
        var refitSettings = new RefitSettings(new NewtonsoftJsonContentSerializer());
        void AddApi<TApi>(string baseUrl) where TApi : class =>
            services.AddRefitClient<TApi>(refitSettings)
                .ConfigureHttpClient(client => client.BaseAddress = new Uri(baseUrl))
                .AddHttpMessageHandler<AuthHeaderHandler>()
                .AddHttpMessageHandler<VerboseHttpClientHandler>();
        AddApi<IAccountApi>(settings.BaseSvcUri);
        AddApi<IApplicationApi>(settings.BaseSvcUri);
        AddApi<IApplicationVersionApi>(settings.AppVersionUrl);
        AddApi<IFavoritesApi>(settings.BaseSvcUri);
        AddApi<ILocationsApi>(settings.BaseSvcUri);
        AddApi<IMenuApi>(settings.BaseSvcUri);
        AddApi<IOffersApi>(settings.BaseSvcUri);
        AddApi<IPaymentApi>(settings.BaseSvcUri);
        AddApi<IRewardsApi>(settings.BaseSvcUri);

        services.AddTransient<AddTipViewModel>();
        services.AddTransient<AddVisitTutorialViewModel>();
        services.AddTransient<AlreadyAddedVisitViewModel>();
        services.AddSingleton<AppShellViewModel>();
        services.AddSingleton<AppViewModel>();
        services.AddTransient<BenefitsViewModel>();
        services.AddTransient<CategoriesViewModel>();
        services.AddTransient<ChangePasswordViewModel>();
        services.AddTransient<LogInViewModel>();
        services.AddTransient<NutritionAndAllergenViewModel>();
        services.AddTransient<PaymentSettingsViewModel>();
        services.AddTransient<PermissionPrimersViewModel>();
        services.AddTransient<ReferAFriendViewModel>();
        services.AddTransient<ScanBarcodeViewModel>();
        services.AddTransient<SignUpViewModel>();
        services.AddTransient<SpecialInstructionsViewModel>();
        services.AddTransient<TemporaryPasswordViewModel>();
        services.AddTransient<TermAndConditionViewModel>();
        services.AddTransient<ThankYouFeedbackViewModel>();
        services.AddTransient<TutorialViewModel>();
        services.AddTransient<AddTipView>();
        services.AddTransient<AddVisitTutorialView>();
        services.AddTransient<AlreadyAddedVisitView>();
        services.AddTransient<BenefitsView>();
        services.AddTransient<CategoriesView>();
        services.AddTransient<ChangePasswordView>();
        services.AddTransient<LoadFundsView>();
        services.AddTransient<LocationDetailsView>();
        services.AddTransient<LogInView>();
        services.AddTransient<NutritionAndAllergenView>();
        services.AddTransient<PaymentSettingsView>();
        services.AddTransient<PermissionPrimersView>();
        services.AddTransient<ReceiptView>();
        services.AddTransient<ReferAFriendView>();
        services.AddTransient<ScanBarcodeView>();
        services.AddTransient<ShareContactInformationView>();
        services.AddTransient<SignUpView>();
        services.AddTransient<SpecialInstructionsView>();
        services.AddTransient<TemporaryPasswordView>();
        services.AddTransient<TermAndConditionView>();
        services.AddTransient<ThankYouFeedbackView>();
        services.AddTransient<TransferGiftCardBalanceView>();
        services.AddTransient<TutorialView>();
        Routing.RegisterRoute(nameof(AddTipViewModel), typeof(AddTipView));
        Routing.RegisterRoute(nameof(AddVisitTutorialViewModel), typeof(AddVisitTutorialView));
        Routing.RegisterRoute(nameof(CategoriesViewModel), typeof(CategoriesView));
        Routing.RegisterRoute(nameof(ChangePasswordViewModel), typeof(ChangePasswordView));
        Routing.RegisterRoute(nameof(LogInViewModel), typeof(LogInView));
        Routing.RegisterRoute(nameof(NutritionAndAllergenViewModel), typeof(NutritionAndAllergenView));
        Routing.RegisterRoute(nameof(PaymentSettingsViewModel), typeof(PaymentSettingsView));
        Routing.RegisterRoute(nameof(ReferAFriendViewModel), typeof(ReferAFriendView));
        Routing.RegisterRoute(nameof(ScanBarcodeViewModel), typeof(ScanBarcodeView));
        Routing.RegisterRoute(nameof(ShareContactInformationViewModel), typeof(ShareContactInformationView));
        Routing.RegisterRoute(nameof(SignUpViewModel), typeof(SignUpView));
        Routing.RegisterRoute(nameof(TemporaryPasswordViewModel), typeof(TemporaryPasswordView));
        Routing.RegisterRoute(nameof(ThankYouFeedbackViewModel), typeof(ThankYouFeedbackView));
        Routing.RegisterRoute(nameof(TutorialViewModel), typeof(TutorialView));

        var app = builder.Build();
        ServicesProvider.Initialize(app.Services);
        return app;
    }
}
