/*
 * Base view model that screens inherit for shared services, busy-state tracking, sign-in and
 * sign-out flows, an app-version deprecation check, drive-thru geofence data and the order badge
 * count. Services resolve lazily from ServicesProvider on first use and are then kept per
 * instance. Work wrapped in IsBusyFor raises a shared busy counter that drives IsBusy and the
 * progress indicator, and passes any failure to the exception handler under the screen name.
 * InitializeAsyncCommand runs InitializeAsync and then sets IsInitialized, so overrides finish
 * their setup before the flag turns true.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Messages;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.ApplicationVersion;
using OBDATEC.Mobile.CX.Maui.Services.ExceptionHandler;
using OBDATEC.Mobile.CX.Maui.Services.ExternalAuthentication;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Maps;
using OBDATEC.Mobile.CX.Maui.Services.Menu;
using OBDATEC.Mobile.CX.Maui.Services.Offers;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Services.Providers.ProgressIndicator;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;
using OBDATEC.Mobile.CX.Maui.Services.Rewards;
using OBDATEC.Mobile.CX.Maui.Services.Radar;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Geolocation;
using OBDATEC.Mobile.CX.Client.Services.Providers.Launcher;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.DeepLink;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Base
{
    public abstract partial class BaseViewModel : ObservableObject, IBaseViewModel, IQueryAttributable
    {
        /// <summary>
        /// Busy counter, changed only through Interlocked; IsBusy reads true while it is above
        /// zero, so overlapping units of work keep the screen busy until the last one ends.
        /// </summary>
        private long isBusy;
        /// <summary>
        /// Set to true by InitializeAsyncCommand only after InitializeAsync completes without
        /// throwing.
        /// </summary>
        [ObservableProperty] private bool isInitialized;

        #region Services
        /// <summary>
        /// Backing fields for the lazily resolved services below; each stays null until its
        /// property is first read.
        /// </summary>
        private IDeviceInfoProvider _deviceInfo;
        private INavigationService _navigation;
        private ISecurityContextProvider _securityContext;
        private ITokenInfoProvider _tokenInfo;
        private IDialogProvider _dialog;
        private IExceptionHandlerService _exceptionHandler;
        private IProgressIndicatorProvider _progressIndicator;
        private ILauncherProvider _launcher;
        private IExternalMapsService _externalMapsService;
        private IAppSettings _appSettings;
        private IBrazeService _braze;
        private IRadarService _radar;
        private IShoppingCartService _shoppingCart;
        private IActionSheetService _actionSheetService;
        private IApplicationVersionService _applicationVersionService;
        private IMessengerProvider _messenger;
        private IGeolocationProvider _geoLocationProvider;
        private ILocationsService _locationsService;
        private IFirebaseAnalytics _firebaseAnalytics;
        private IDeepLinkService _deepLinkService;
        private IRewardOfferNavigationService _rewardOfferNavigationService;
        private IOffersService _offersService;
        private IMenuService _menuService;
        private IPushNotificationService _pushNotification;

        /// <summary>
        /// Each service property resolves its provider on first access through ??= and returns the
        /// stored instance afterwards.
        /// </summary>
        protected IDeviceInfoProvider DeviceInfo => _deviceInfo ??= ServicesProvider.GetProvider<IDeviceInfoProvider>();

        public INavigationService Navigation =>  _navigation ??= ServicesProvider.GetProvider<INavigationService>();

        protected ISecurityContextProvider SecurityContext =>  _securityContext ??= ServicesProvider.GetProvider<ISecurityContextProvider>();

        protected ITokenInfoProvider TokenInfo =>  _tokenInfo ??= ServicesProvider.GetProvider<ITokenInfoProvider>();

        protected IDialogProvider Dialog =>  _dialog ??= ServicesProvider.GetProvider<IDialogProvider>();

        protected IExceptionHandlerService ExceptionHandler =>  _exceptionHandler ??= ServicesProvider.GetProvider<IExceptionHandlerService>();

        protected IProgressIndicatorProvider ProgressIndicator =>  _progressIndicator ??= ServicesProvider.GetProvider<IProgressIndicatorProvider>();

        protected ILauncherProvider Launcher =>  _launcher ??= ServicesProvider.GetProvider<ILauncherProvider>();

        protected IExternalMapsService ExternalMapsService => _externalMapsService ??= ServicesProvider.GetProvider<IExternalMapsService>();

        protected IAppSettings AppSettings => _appSettings ??= ServicesProvider.GetProvider<IAppSettings>();

        protected IBrazeService Braze => _braze ??= ServicesProvider.GetProvider<IBrazeService>();

        protected IRadarService Radar => _radar ??= ServicesProvider.GetProvider<IRadarService>();

        protected IShoppingCartService ShoppingCart => _shoppingCart ??= ServicesProvider.GetProvider<IShoppingCartService>();

        protected IActionSheetService ActionSheetService => _actionSheetService ??= ServicesProvider.GetProvider<IActionSheetService>();

        protected IApplicationVersionService ApplicationVersionService => _applicationVersionService ??= ServicesProvider.GetProvider<IApplicationVersionService>();

        protected IMessengerProvider Messenger => _messenger ??= ServicesProvider.GetProvider<IMessengerProvider>();

        protected IGeolocationProvider GeoLocationProvider => _geoLocationProvider ??= ServicesProvider.GetProvider<IGeolocationProvider>();

        protected ILocationsService LocationsService => _locationsService ??= ServicesProvider.GetProvider<ILocationsService>();

        protected IFirebaseAnalytics FirebaseAnalytics => _firebaseAnalytics ??= ServicesProvider.GetProvider<IFirebaseAnalytics>();

        protected IDeepLinkService DeepLinkService => _deepLinkService ??= ServicesProvider.GetProvider<IDeepLinkService>();

        protected IRewardOfferNavigationService RewardOfferNavigationService => _rewardOfferNavigationService ??= ServicesProvider.GetProvider<IRewardOfferNavigationService>();

        protected IOffersService OffersService => _offersService ??= ServicesProvider.GetProvider<IOffersService>();

        protected IMenuService MenuService => _menuService ??= ServicesProvider.GetProvider<IMenuService>();

        protected IPushNotificationService PushNotification => _pushNotification ??= ServicesProvider.GetProvider<IPushNotificationService>();
        #endregion

        /// <summary>
        /// Badge text for the order count, set by SetOrderCountAsync and capped at "9+".
        /// </summary>
        [ObservableProperty]
        private string orderCount;

        #region Deprecated App
        /// <summary>
        /// Per-instance state: once IsDeprecated is true, CheckVersionAvailability stops querying,
        /// and the visible flag prevents a second deprecation dialog from being stacked.
        /// </summary>
        protected bool IsDeprecated;
        bool isDeprecatedDialogVisible;
        #endregion

        public bool IsBusy => Interlocked.Read(ref isBusy) > 0;

        [JsonIgnore] public AsyncRelayCommand InitializeAsyncCommand { get; }

        [JsonIgnore] public AsyncRelayCommand DisappearAsyncCommand { get; }

        /// <summary>
        /// Generates a StartMyOrderCommand that opens the order tab with pickup preselected and
        /// categories as the destination route.
        /// </summary>
        [RelayCommand]
        protected async Task StartMyOrderAsync()
        {
            LocationViewContext context = new LocationViewContext()
            {
                Route = nameof(CategoriesViewModel),
                InitialSelectedTab = OrderFlowType.Pickup
            };
            await Navigation.NavigateToAsync($"//{NavigationTabs.Order}", context, true);
        }

        public BaseViewModel()
        {
            // IsInitialized is set only after InitializeAsync returns, so a thrown exception
            // leaves it false; with FlowExceptionsToTaskScheduler, failures go to the task
            // scheduler instead of being thrown from Execute.
            InitializeAsyncCommand = new AsyncRelayCommand(async () =>
            {
                await InitializeAsync();
                IsInitialized = true;
            }, AsyncRelayCommandOptions.FlowExceptionsToTaskScheduler);

            DisappearAsyncCommand = new AsyncRelayCommand(DisappearAsync, AsyncRelayCommandOptions.FlowExceptionsToTaskScheduler);
        }

        /// <summary>
        /// Default no-op for Shell query parameters; subclasses override it to read navigation
        /// values.
        /// </summary>
        public virtual void ApplyQueryAttributes(IDictionary<string, object> query)
        {
        }

        /// <summary>
        /// Re-enables back and back-to-root navigation each time a screen initializes; an override
        /// that skips the base call leaves both flags as they were.
        /// </summary>
        public virtual Task InitializeAsync()
        {
            Navigation.CanGoBack = true;
            Navigation.CanGoBackToRoot = true;
            return Task.CompletedTask;
        }

        public virtual Task DisappearAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Runs a unit of work with the busy counter raised; any exception is routed to the
        /// exception handler instead of propagating, and the finally block lowers the counter on
        /// success and failure alike.
        /// </summary>
        public async Task IsBusyFor(Func<Task> unitOfWork)
        {
            await OnIsBusyAsync();
            try
            {
                await unitOfWork();
            }
            catch (Exception exception)
            {
                await ExceptionHandler.HandleExceptionAsync(exception, ScreenName);
            }
            finally
            {
                await OffIsBusyAsync();
            }
        }

        /// <summary>
        /// The counter rises before the change notification so bindings read the new IsBusy value,
        /// then the progress indicator is shown.
        /// </summary>
        private async Task OnIsBusyAsync()
        {
            Interlocked.Increment(ref isBusy);
            OnPropertyChanged(nameof(IsBusy));
            await ProgressIndicator.ShowAsync();
        }

        private async Task OffIsBusyAsync()
        {
            // The 200 ms pause keeps IsBusy true and the indicator up briefly after the work ends
            // before the counter drops and the indicator is hidden.
            await Task.Delay(200);
            Interlocked.Decrement(ref isBusy);
            OnPropertyChanged(nameof(IsBusy));
            await ProgressIndicator.HideAsync();
        }

        public bool IsAuthenticated => SecurityContext.IsSessionValid;

        protected bool IsiOS => DeviceInfo.IsIOS;

        protected bool IsAndroid => DeviceInfo.IsAndroid;

        /// <summary>
        /// The runtime type name of the concrete subclass, used to tag exceptions by screen.
        /// </summary>
        protected string ScreenName => GetType().Name;

        protected bool IsSimulator => DeviceInfo.IsSimulator;

        /// <summary>
        /// Maps true to a counter increment and false to a decrement; callers pair them themselves,
        /// as SignOutAsync does on both its success and error paths.
        /// </summary>
        protected Task SetIsBusyAsync(bool isBusy) => isBusy ? OnIsBusyAsync() : OffIsBusyAsync();

        /// <summary>
        /// Restores the user session. When a legacy access token exists it is adopted and the
        /// method returns early, skipping the analytics, rewards and Radar steps below; otherwise a
        /// profile without an email deletes the stored token info, and a profile with an email
        /// fills the user and token.
        /// </summary>
        protected async Task SetupSignInUserAsync(IAccountService accountService, bool isLogin = false)
        {
            LocalLogger.Log("SetupSignInUserAsync");
            // An already valid session skips restoration but still runs the registration steps
            // that follow.
            if (!IsAuthenticated)
            {
                var token = await TokenInfo.GetLegacySecureStorageTokenInfoAsync();
                if (!string.IsNullOrEmpty(token?.AccessToken))
                {
                    SecurityContext.IsLegacyToken = true;
                    SecurityContext.Token = token;
                    var loggedInUser = await accountService.GetProfileAsync(false);
                    SecurityContext.User = loggedInUser;
                    return;
                }
                else
                {
                    var user = await accountService.GetProfileAsync();
                    LocalLogger.Log("SetupSignInUserAsync user");
                    if (string.IsNullOrEmpty(user.Email))
                    {
                        await TokenInfo.DeleteTokenInfoAsync();
                    }
                    else
                    {
                        SecurityContext.User = user;
                        SecurityContext.Token = await TokenInfo.GetTokenInfoAsync();
                    }
                }
            }
            
            // These steps run for anonymous users too; only the rewards refresh depends on a valid
            // session.
            ExceptionHandler.SetUserId(isLogin);
            await Braze.RegisterUserAsync(SecurityContext.User);
            if(IsAuthenticated)
            {
                var rewardsService = ServicesProvider.GetProvider<IRewardsService>();
                // Reads rewards bypassing the cache; a null response or null item list counts as
                // 0, so the badge message is always sent with a number.
                var redeemedRewardCount = (await rewardsService.GetMyPointsRewardsItemsAsync(fromCache: false))?.Items?.Count  ?? 0;
                Messenger.Send(new RewardRedeemedMsg { RedeemedRewardCount = redeemedRewardCount });
            }

            Radar.SetUserId();
        }

        /// <summary>
        /// Starts the version check without awaiting it, so callers are never blocked; it does
        /// nothing while the dialog is open or once the app is already known to be deprecated.
        /// </summary>
        public void CheckVersionAvailability()
        {
            if (isDeprecatedDialogVisible)
                return;

            if (IsDeprecated == false)
            {
                GetAppVersionStatusAsync()
                    .ContinueWith(t =>
                    {
                        // A faulted request or an exception raised while reading the result is
                        // ignored, so IsDeprecated stays false and a later call checks again.
                        if (t.IsFaulted == false)
                        { try
                            {
                                var isDeprecated = t.Result == AppStatus.Deprecated;
                                IsDeprecated = isDeprecated;
                                if (isDeprecated)
                                {
                                    // The continuation may run off the UI thread, so the dialog is
                                    // marshalled to the main thread.
                                    MainThread.BeginInvokeOnMainThread(async () =>
                                    {
                                        await ShowDeprecationDialogAsync();
                                    });
                                }
                            }
                            catch (Exception)
                            { }
                        }
                    });
            }
        }

        async Task ShowDeprecationDialogAsync()
        {
            // Marked visible before the dialog opens so repeated checks during display return
            // early; it is reset once the dialog call returns.
            isDeprecatedDialogVisible = true;

            var items = new List<IDialogItem>
            {
                new DialogButtonItem
                {
                    Title = AppStrings.UpdateAppButton,
                    ButtonAction = async () =>
                    {
                        try
                        {
                            // Tries the store links in order and opens the first one the launcher
                            // reports it can open; failures are swallowed so the dialog action
                            // never throws.
                            foreach (var uri in DeviceInfo.GetStoreLinks())
                            {
                                var canOpen = await Launcher.CanOpenAsync(uri);
                                if (canOpen)
                                {
                                    await Launcher.OpenUriAsync(uri);
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        { }
                    }
                }
            };

            var title = AppStrings.AppVersionDeprecatedTitle;
            var message = AppStrings.AppVersionDeprecatedMessage;

            var result = await Dialog.ShowAlertAsync(items, title, message, false, false);
            isDeprecatedDialogVisible = false;
        }
        /// <summary>
        /// Sends the app version and component name; a null response or null status counts as Live,
        /// so only an explicit Deprecated status triggers the dialog.
        /// </summary>
        async Task<AppStatus> GetAppVersionStatusAsync()
        {
            var request = new AppVersionRequest
            {
                ComponentVersion = DeviceInfo.AppVersion,
                ComponentName = DeviceInfo.ComponentName
            };

            var result = await ApplicationVersionService.GetAppVersionStatusAsync(request);
            return result?.Status ?? AppStatus.Live;
        }

        /// <summary>
        /// Navigates directly when signed in; otherwise asks the user to sign up, sign in or
        /// cancel, and passes the target route on so the chosen flow can continue to it.
        /// </summary>
        protected async Task SignInRequiredAsync(string route, object context = null, bool isAnimated = true)
        {
            if (IsAuthenticated)
            {
                await Navigation.NavigateToAsync(route, context, isAnimated);
            }
            else
            {
                var dialogButtonItem = await Dialog.ShowAlertAsync(new List<IDialogItem>
                {
                    new DialogButtonItem { Title = AppStrings.SignUp },
                    new DialogButtonItem { Title = AppStrings.SignInText, ButtonStyle = ButtonStyle.Secondary },
                    new DialogButtonItem { Title = AppStrings.NevermindCancelText, ButtonStyle = ButtonStyle.Cancel }
                }, AppStrings.SignUpLoginInTitleText, AppStrings.SignUpLoginInMessageText);

                // Dismissing the dialog (null) or choosing the cancel button abandons navigation.
                if (dialogButtonItem == null || dialogButtonItem.ButtonStyle == ButtonStyle.Cancel) return;

                // The route is placed under the More tab, so "Orders" becomes "//More/Orders"
                // before being handed to the sign-in or sign-up screen.
                route = "//More/" + route;
                // A primary choice leads to sign-up; any other non-cancel choice leads to sign-in.
                if (dialogButtonItem.IsPrimary)
                    await SignUpAsync(route, context);
                else
                    await SignInAsync(route, context);
            }
        }

        /// <summary>
        /// Wraps the return route and its context so the login screen can navigate on after
        /// success.
        /// </summary>
        protected async Task SignInAsync(string route, object context = null)
        {
            var signInSignUpContext = new SignInSignUpContext { Route = route, Context = context };
            await Navigation.NavigateToAsync(nameof(LogInViewModel), signInSignUpContext);
        }

        protected async Task SignUpAsync(string route, object context = null)
        {
            var signInSignUpContext = new SignInSignUpContext { Route = route, Context = context };
            await Navigation.NavigateToAsync(nameof(SignUpViewModel), signInSignUpContext);
        }

        /// <summary>
        /// Signs out only when the user picks the primary confirm button; a dismissed dialog or the
        /// keep-signed-in choice leaves the session untouched.
        /// </summary>
        protected async Task SignOutAsync(IAccountService accountService)
        {
            var result = await Dialog.ShowAlertAsync(new List<IDialogItem>
            {
                new DialogButtonItem { Title = AppStrings.YesSignOutText },
                new DialogButtonItem { Title = AppStrings.NoKeepSignedInText, ButtonStyle = ButtonStyle.Secondary }
            }, AppStrings.SignoutMessageText);
            if (result?.IsPrimary != true) return;
            // The rewards badge is reset before the logout attempt, so it reads 0 even if a later
            // step fails.
            Messenger.Send(new RewardRedeemedMsg { RedeemedRewardCount = 0 });
            try
            {
                
                await SetIsBusyAsync(true);

                // The account type is read before the logout call, so the external sign-out below
                // does not depend on what LogoutAsync changes in the security context.
                var userMainAccountType = SecurityContext.User?.MainAccountType;
                await accountService.LogoutAsync();
                LogoutExternalUser(userMainAccountType);
                await ShoppingCart.ClearCacheAsync();
                FirebaseAnalytics.SignOut();
                // Tab stacks are reset before going home so no screen built for the signed-out
                // user remains reachable.
                await Navigation.ResetTabViewsAsync();
                await Navigation.NavigateToAsync("//Home");
                await SetIsBusyAsync(false);
            }
            catch (Exception ex)
            {
                // The busy counter is lowered before the error is reported, matching the increment
                // made at the start of the try.
                await SetIsBusyAsync(false);
                await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
            }
        }

        /// <summary>
        /// Compares against enum names, so only "Facebook" or "Google" trigger a provider sign-out;
        /// any other value, including null, does nothing.
        /// </summary>
        private void LogoutExternalUser(string mainAccountType)
        {
            if (mainAccountType == SocialType.Facebook.ToString())
            {
                IExternalAuthenticationService facebookAuthenticationService = new FacebookAuthenticationService();
                facebookAuthenticationService.SignOutUser();
                return;
            }

            if (mainAccountType == SocialType.Google.ToString())
            {
                IExternalAuthenticationService googleAuthenticationService = new GoogleAuthenticationService();
                googleAuthenticationService.SignOutUser();
                return;
            }
        }

        /// <summary>
        /// Lowers the busy counter and hides the indicator first, then shows the dialog with the
        /// given items and returns the button the user picked.
        /// </summary>
        protected async Task<DialogButtonItem> ShowAlertAsync(string title, string message,bool isCloseVisible, params IDialogItem[] dialogItems)
        {
            await SetIsBusyAsync(false);
            return await Dialog.ShowAlertAsync(dialogItems.ToList(), title, message, isCloseVisible);
        }
        
        /// <summary>
        /// Returns null when no location service is given or the pickup type is not drive-thru;
        /// otherwise it builds, caches and returns drive-thru data.
        /// </summary>
        protected async Task<DigitalDrivethruData> UpdateRadarDataForDigitalDriveThruOnlyAsync(PickupType pickupType, IUnitLocationService locationService)
        {
            if( locationService == null ) {
                return null;
            }

            if( pickupType != PickupType.DriveThru ) {
                return null;
            }

            var currentLocationCoordinates = await GeoLocationProvider.GetCurrentLocationAsync();
            // A null coordinate result means the device location could not be read, recorded as
            // foreground location not allowed.
            var isLocationServiceEnabled = currentLocationCoordinates.HasValue; /*can access device location*/

            var isWithinGeofence = false;
            // The Radar geofence is queried only when location is available and the unit is
            // digital-drive-thru-only with that pickup type enabled; in every other case
            // IsWithinGeofence stays false.
            if (isLocationServiceEnabled && locationService.IsDigitalDriveThruOnly && locationService.IsDigitalDriveThruPickupTypeEnabled )
            {
                isWithinGeofence = await Radar.IsWithinGeofenceAsync("drivethru", locationService.Unit.ToString());
            }

            var digitalDrivethruData = new DigitalDrivethruData
            {
                IsForegroundLocationAllowed = isLocationServiceEnabled,
                IsWithinGeofence = isWithinGeofence,
            };

            // The result is cached through the locations service before it is returned to the
            // caller.
            await LocationsService.CacheDigitalDrivethruDataAsync(digitalDrivethruData);
            return digitalDrivethruData;
        }

        protected async Task SetOrderCountAsync()
        {
            var orderCount = await ShoppingCart.GetUserMealRecipeCountAsync();

            // Counts above 9 collapse to "9+": 12 shows "9+", while 9 shows "9" and 0 shows "0".
            OrderCount = orderCount > 9
                    ? $"9+"
                    : $"{orderCount}";
        }
    }
}
