using Microsoft.Extensions.Configuration;
using Mopups.Interfaces;
using Mopups.Services;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Client.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Client.Services.Providers.Launcher;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Handlers;
using OBDATEC.Mobile.CX.Maui.Platforms.Services;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.ApplicationVersion;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.DeepLink;
using OBDATEC.Mobile.CX.Maui.Services.ExceptionHandler;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Maps;
using OBDATEC.Mobile.CX.Maui.Services.Offers;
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
using OBDATEC.Mobile.CX.Maui.Views.Earn;
using OBDATEC.Mobile.CX.Maui.Views.Location;
using OBDATEC.Mobile.CX.Maui.Views.More;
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
        services.AddSingleton<IActionSheetService, ActionSheetService>();
        services.AddSingleton<IApplicationVersionService, ApplicationVersionService>();
        services.AddSingleton<IBrazeService, BrazeService>();
        services.AddSingleton<ICacheStateService, CacheStateService>();
        services.AddSingleton<IConnectivityProvider, ConnectivityProvider>();
        services.AddSingleton<ICrashHandlerService, CrashHandlerService>();
        services.AddSingleton<IDeepLinkService, DeepLinkService>();
        services.AddSingleton<IDeviceInfoProvider, DeviceInfoProvider>();
        services.AddSingleton<IDialogProvider, DialogProvider>();
        services.AddSingleton<IExceptionHandlerService, ExceptionHandlerService>();
        services.AddSingleton<IExternalMapsService, ExternalMapsService>();
        services.AddSingleton<IGeolocationProvider, GeolocationProvider>();
        services.AddSingleton<IGiftShoppingCartService, GiftShoppingCartService>();
        services.AddSingleton<IGreetingService, GreetingService>();
        services.AddSingleton<IInsights, InsightsService>();
        services.AddSingleton<ILauncherProvider, LauncherProvider>();
        services.AddSingleton<ILocalCacheProvider, LocalCacheProvider>();
        services.AddSingleton<ILocationPermissionProvider, LocationPermissionProvider>();
        services.AddSingleton<ILocationsService, LocationsService>();
        services.AddSingleton<IMessengerProvider, MessengerProvider>();
        services.AddSingleton<IOffersService, OffersService>();
        services.AddSingleton<IPaymentProviderServiceManager, PaymentProviderServiceManager>();
        services.AddSingleton<IPaymentService, PaymentService>();
        services.AddSingleton<IPreferencesProvider, PreferencesProvider>();
        services.AddSingleton<IProgressIndicatorProvider, ProgressIndicatorProvider>();
        services.AddSingleton<IRewardsService, RewardsService>();
        services.AddSingleton<ISecureStorageProvider, SecureStorageProvider>();
        services.AddSingleton<ISecurityContextProvider, SecurityContextProvider>();
        services.AddSingleton<ITokenInfoProvider, TokenInfoProvider>();

        // REST clients: Newtonsoft JSON, the placeholder headers filled on every request.
        services.AddTransient<AuthHeaderHandler>();
        services.AddTransient<VerboseHttpClientHandler>();
        var refitSettings = new RefitSettings(new NewtonsoftJsonContentSerializer());
        void AddApi<TApi>(string baseUrl) where TApi : class =>
            services.AddRefitClient<TApi>(refitSettings)
                .ConfigureHttpClient(client => client.BaseAddress = new Uri(baseUrl))
                .AddHttpMessageHandler<AuthHeaderHandler>()
                .AddHttpMessageHandler<VerboseHttpClientHandler>();
        AddApi<IApplicationVersionApi>(settings.AppVersionUrl);
        AddApi<ILocationsApi>(settings.BaseSvcUri);
        AddApi<IOffersApi>(settings.BaseSvcUri);
        AddApi<IPaymentApi>(settings.BaseSvcUri);
        AddApi<IRewardsApi>(settings.BaseSvcUri);


        services.AddTransient<LoadFundsView>();
        services.AddTransient<LocationDetailsView>();
        services.AddTransient<ReceiptView>();
        services.AddTransient<TransferGiftCardBalanceView>();


        var app = builder.Build();
        ServicesProvider.Initialize(app.Services);
        return app;
    }
}
