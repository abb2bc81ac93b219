/*
 * View model for a barcode page that shows the signed-in user's loyalty barcode number, gift card
 * balance, reward points and reward count, plus a list of footer actions. The constructor hands
 * its busy setter and InternalLoadAsync to the cache-state service, so loading runs through that
 * service with fromCache set to true or false. InitializeAsync awaits the cache load, starts the
 * remote load without waiting, builds the footer for authenticated users and subscribes to
 * foreground messages. Entering the page or returning to the foreground raises screen brightness
 * for authenticated users, and DisappearAsync restores it. Footer taps lead to navigation, adding
 * a wallet pass, or a camera permission check.
 */
using System.Collections.Immutable;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Services.Providers;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;
using OBDATEC.Mobile.CX.Maui.Services.Rewards;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Earn;

public partial class ScanBarcodeViewModel : BaseViewModel
{
    #region Private Constants 

    // using constant for max screen brightness
    private const float MAX_SCREEN_BRIGHTNESS_FACTOR = 1f;

    #endregion

    #region Private Fields

    /// <summary>
    /// Services injected through the constructor; none is replaced after construction.
    /// </summary>
    private readonly IPaymentService paymentService;
    private readonly IDevicePaymentService devicePaymentService;
    private readonly ICacheStateService cacheStateService;
    private readonly IAccountService accountService;
    private readonly IRewardsService rewardsService;
    private readonly IBrightnessService brightnessService;
    private readonly IMessengerProvider messengerProvider;
    private readonly IPermissionProvider permissionProvider;

    #endregion

    #region Events / Actions / Commands 

    /// <summary>
    /// Footer actions; stays null until InitializeAsync runs for an authenticated user, then
    /// InitFooterItemsAsync fills it once.
    /// </summary>
    [ObservableProperty]
    private RangeObservableCollection<ScanBarcodeItemViewModel> layoutItems;

    [ObservableProperty]
    private decimal giftCardBalance;

    [ObservableProperty]
    private long rewardPoints;

    [ObservableProperty]
    private int rewardCount;

    /// <summary>
    /// Set from the user's loyalty card id; empty when there is no security context, user or id.
    /// </summary>
    [ObservableProperty]
    private string barcodeNumber;

    /// <summary>
    /// Set from the payment preference response on a remote load; false when that response is null.
    /// </summary>
    private bool isFirstLoad = false;

    [ObservableProperty]
    private bool isRefreshing;

    [ObservableProperty]
    private bool isGuestUser;
    #endregion

    #region Constructor

    /// <summary>
    /// The cache-state service is the only dependency that gets callbacks, and they must be
    /// assigned before InitializeAsync asks it to load.
    /// </summary>
    public ScanBarcodeViewModel(IPaymentService paymentService, ICacheStateService cacheStateService, IAccountService accountService,
        IDevicePaymentService devicePaymentService, IBrightnessService brightnessService, IMessengerProvider messengerProvider,
        IPermissionProvider permissionProvider, IRewardsService rewardsService)
    {
        this.paymentService = paymentService;
        this.accountService = accountService;
        this.devicePaymentService = devicePaymentService;
        this.brightnessService = brightnessService;
        this.messengerProvider = messengerProvider;
        this.permissionProvider = permissionProvider;
        this.rewardsService = rewardsService;

        this.cacheStateService = cacheStateService;
        // Lets the cache-state service toggle this page's busy state and run InternalLoadAsync for
        // both cached and remote loads.
        this.cacheStateService!.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.InternalLoadAsync = InternalLoadAsync;
    }

    #endregion

    /// <summary>
    /// When the cache is already loaded, the balance is first zeroed and then refilled from the
    /// cached gift card, before the regular cache load runs.
    /// </summary>
    public override async Task InitializeAsync()
    {
        if (cacheStateService.CacheLoaded)
        {
            // Always reset GiftCardBalance to zero before setting the new value
            // to ensure clean state before setting new balance value
            GiftCardBalance = decimal.Zero;

            if (IsAuthenticated)
            {
                // If Authenticated fetch from local cache the Gift Card Balance
                var giftCardResponse = await this.paymentService.GetGiftCardFromCacheAsync();

                // Set the GiftCardBalance with the new value or Default this property to zero
                GiftCardBalance = giftCardResponse?.Balance ?? decimal.Zero;
            }
        }

        // The cache load is awaited so cached values are on screen first; the remote load is only
        // started, and InitializeAsync continues without waiting for it.
        await cacheStateService.LoadFromCacheAsync();
        cacheStateService.LoadFromRemoteInBackground();
        IsGuestUser = !IsAuthenticated;

        if (IsAuthenticated)
        {
            // Init the Footer Items
            await InitFooterItemsAsync();
        }

        // handle the trigger for screen brightness
        HandleScreenBrightness(isEntering: true);

        //unsubscribing first to avoid a duplicate subscription
        this.messengerProvider.Unsubscribe<AppReturnedToForegroundMessage>(this);
        // OnAppReturnedToForeground raises brightness again; DisappearAsync removes this
        // subscription.
        this.messengerProvider.Subscribe<AppReturnedToForegroundMessage>(this, OnAppReturnedToForeground);
    }

    /// <summary>
    /// On a cached load the order count is refreshed first, and the rewards and balance are read
    /// with fromCache true; on a remote load the payment preference is fetched before the remote
    /// balance. For guests nothing is fetched, so points, count and balance become zero.
    /// </summary>
    private async Task InternalLoadAsync(bool fromCache)
    {
        try
        {
            if (fromCache)
            {
                await SetOrderCountAsync();
            }

            GiftCard giftCardBalance = null;
            RewardSummaryItems rewardsSummary = null;

            if (IsAuthenticated)
            {
                rewardsSummary = await rewardsService.GetMyPointsRewardsItemsAsync(fromCache);
                if (fromCache)
                {
                    // Get balance from local cache
                    giftCardBalance = await this.paymentService.GetGiftCardBalanceRemoteAsync(isFromCache: fromCache);
                }
                else
                {
                    // Initial call to Get Gift Card Balance API call along with the payment preference
                    var preferenceResponse = await this.paymentService.GetPaymentPreferenceAsync();
                    // A null preference response leaves isFirstLoad false.
                    isFirstLoad = preferenceResponse?.IsFirstLoad ?? false;
                    giftCardBalance = await this.paymentService.GetGiftCardBalanceRemoteAsync(isFromCache: false);
                }
            }

            // Set the UI properties with the new balance value
            RewardPoints = rewardsSummary?.Points ?? 0;
            // A summary with three items gives RewardCount 3; a null summary or null Items list
            // gives 0.
            RewardCount = rewardsSummary?.Items?.Count ?? 0;
            BarcodeNumber = SecurityContext?.User?.GetLoyaltyCardId() ?? string.Empty;
            // All four properties are assigned only after every await succeeds, so an exception
            // leaves them at their previous values.
            GiftCardBalance = giftCardBalance?.Balance ?? decimal.Zero;
        }
        catch (Exception exception)
        {
            // A FailedRewardDependency error ends the load silently, without passing it to the
            // exception handler.
            if (exception is AppException appException
                && appException.ErrorCode == ErrorCode.FailedRewardDependency)
            {
                //Prevent a double message due to retry login when RewardId not found
                return;
            }

            // Any other error goes to the shared handler tagged "ScanBarcodeView" and is not
            // rethrown.
            await ExceptionHandler.HandleExceptionAsync(exception, "ScanBarcodeView");
        }
    }

    /// <summary>
    /// Guests see no brightness change in either direction, so entering and leaving stay consistent
    /// for them.
    /// </summary>
    public void HandleScreenBrightness(bool isEntering)
    {
        //If user is not authenticated do nothing
        if (!IsAuthenticated)
        {
            return;
        }

        //If entering set the brightness (only for authenticated users)
        if (isEntering)
        {
            // MAX_SCREEN_BRIGHTNESS_FACTOR is 1f, the top of the brightness range.
            brightnessService.SetBrightness(MAX_SCREEN_BRIGHTNESS_FACTOR);
            return;
        }

        //Leaving returns to the default brightness
        brightnessService.ResetBrightness();
    }

    /// <summary>
    /// Because this is async void, callers do not wait for it. When the deep link key is present,
    /// the query is cleared only after the 200 ms delay; otherwise it is cleared at once.
    /// </summary>
    public override async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query?.TryGetValue("DeepLinkUrlInfo", out var deepLinkUrlAttribute) == true)
        {
            var deepLinkUrlInfo = deepLinkUrlAttribute as DeepLinkUrlInfo;
            await Task.Delay(200);

            //Normally we will have subroute
            if (!string.IsNullOrEmpty(deepLinkUrlInfo.SubRoute))
            {
                // Clearing busy and the sign-in navigation are posted to the main thread, and the
                // sub-route is passed on as the target.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    //You can use the query parameters to navigate to any page you need
                    await SetIsBusyAsync(false);
                    await SignInRequiredAsync(deepLinkUrlInfo.SubRoute, null, false);
                });
            }
        }

        // Clear the Query parameters to reset the state
        query?.Clear();
    }

    /// <summary>
    /// Brightness is reset and the foreground subscription removed before the base teardown, and
    /// the cache-state service is reset last.
    /// </summary>
    public override async Task DisappearAsync()
    {
        // Reset to the Default brightness
        HandleScreenBrightness(isEntering: false);
        messengerProvider.Unsubscribe<AppReturnedToForegroundMessage>(this);

        await base.DisappearAsync();
        cacheStateService?.Reset();
    }

    private void OnAppReturnedToForeground(object sender, AppReturnedToForegroundMessage msg)
    {
        // Only reapplies brightness; data is not reloaded on returning to the foreground.
        HandleScreenBrightness(isEntering: true);
    }

    #region Commands 

    [RelayCommand]
    private void PullToRefresh()
    {
        // The finally clears IsRefreshing even if RefreshAsync throws while it is being called.
        IsRefreshing = true;

        try
        {
            cacheStateService!.RefreshAsync();
        }
        finally
        {
            IsRefreshing = false;
        }
    }

    [RelayCommand]
    private async Task LoginAsync()
    {
        // Opens the login page with no parameters.
        await Navigation.NavigateToAsync("LogInViewModel", (IDictionary<string, object>)null, true, true);
    }

    [RelayCommand]
    private async Task SignUpAsync()
    {
        // Opens the sign-up page with no parameters.
        await Navigation.NavigateToAsync("SignUpViewModel", (IDictionary<string, object>)null, true, true);
    }

    #endregion Commands  

    #region Methods 

    /// <summary>
    /// Gets the latest gift card balance from the remote service
    /// </summary>
    /// <returns></returns>
    public async Task<GiftCard> GetBalanceAsync()
    {
        // Always asks the payment service for a fresh balance, bypassing the cache.
        return await paymentService.GetGiftCardBalanceRemoteAsync(isFromCache: false);
    }

    public async Task<GiftCard> GetBalanceAsync(GiftCardBalanceRequest giftCardBalanceRequest)
    {
        // Looks up a balance for the card described in the request instead of the user's own card.
        return await paymentService.GetGiftCardBalanceByNumberAsync(giftCardBalanceRequest);
    }

    /// <summary>
    /// Gets the gift card balance from the cache
    /// </summary>
    /// <returns></returns>
    public async Task<GiftCard> GetGiftCardFromCacheAsync()
    {
        // Uses the same service call as the remote overload, with isFromCache set to true.
        return await paymentService.GetGiftCardBalanceRemoteAsync(isFromCache: true);
    }

    //Initializes Footer Items
    private async Task InitFooterItemsAsync()
    {
        // Prevent duplicate items from being added if already the list has data.
        LayoutItems ??= [];

        //If page is first load and already list have some data dont add the data again.
        if (LayoutItems.Count > 0)
            return;

        // Earn free point.
        LayoutItems.Add(new ScanBarcodeItemViewModel
        {
            Text = AppStrings.RewardsEarnFreePointsText,
            ImageSource = "ic_trophy.png",
            ItemType = ItemType.EarnFreePoints
        });

        // Load Funds.
        LayoutItems.Add(new ScanBarcodeItemViewModel
        {
            Text = AppStrings.LoadFundsAccountText,
            ImageSource = "ic_white_money.png",
            ItemType = ItemType.LoadFunds
        });

        // If the device type supports wallet.
        if (await devicePaymentService.CheckIsDevicePaymentSupportedAsync())
        {
            // Add Pass to wallet, adds to Digital wallet.
            LayoutItems.Add(new ScanBarcodeItemViewModel
            {
                Text = IsiOS ? AppStrings.AddToAppleWallet : AppStrings.AddToGooglePay,
                ImageSource = "ic_wallet.png",
                ItemType = ItemType.AddPassToWallet
            });
        }

        // Add past visit.
        LayoutItems.Add(new ScanBarcodeItemViewModel
        {
            Text = AppStrings.RewardsAddPastVisitText,
            ImageSource = "ic_white_receipt.png",
            ItemType = ItemType.AddPastVisit
        });

        // Add coupon.
        LayoutItems.Add(new ScanBarcodeItemViewModel
        {
            Text = AppStrings.RewardsAddCouponText,
            ImageSource = "ic_scan.png",
            ItemType = ItemType.AddCoupon
        });
    }

    /// <summary>
    /// Busy is set on entry and cleared on every path: when a pass already exists, after a
    /// successful add, and after a failure.
    /// </summary>
    public async Task AddPassToDigitalWalletAsync()
    {
        await SetIsBusyAsync(true);

        try
        {
            //Checks if Apple or Google Pass already exist
            if (devicePaymentService.CheckDoesDigitalWalletPassExist())
            {
                await SetIsBusyAsync(false);
                return;
            }

            // Otherwise request the pass for the current platform
            if (IsiOS)
            {
                // Adds the Apple Wallet pass
                var passBytes = await accountService.AddAppleStorePass();
                // On iOS the pass bytes from the account service go straight to the device wallet
                // service.
                await devicePaymentService.AddPassToDigitalWalletAsync(passBytes);
            }
            else
            {
                // On other platforms the account service result is passed through the same wallet
                // call.
                var passBytesAsSaveToGoogleLink = await accountService.AddGooglePassAsync();
                await devicePaymentService.AddPassToDigitalWalletAsync(passBytesAsSaveToGoogleLink);
            }

            await SetIsBusyAsync(false);
        }
        catch (Exception excep)
        {
            await SetIsBusyAsync(false);
            // Errors are handled here and not rethrown, so a footer tap never sees them.
            await ExceptionHandler.HandleExceptionAsync(excep, nameof(ScanBarcodeViewModel));
        }
    }

    #endregion Methods 

    [RelayCommand]
    public async Task FooterItemTappedAsync(ScanBarcodeItemViewModel scanBarcodeItemViewModel)
    {
        // Each ItemType built by InitFooterItemsAsync has a case; any other value does nothing.
        switch (scanBarcodeItemViewModel.ItemType)
        {
            case ItemType.EarnFreePoints:
                await Navigation.NavigateToAsync("EarnFreePointsViewModel", (IDictionary<string, object>)null, true, true);
                break;
            case ItemType.LoadFunds:
                await Navigation.NavigateToAsync("LoadFundsViewModel", (IDictionary<string, object>)null, true, true);
                break;
            case ItemType.AddPastVisit:
                // Past visits start with a location picker that allows closed locations and then
                // routes to AddVisitViewModel.
                LocationViewContext context = new()
                {
                    IsOrderModeToggleVisible = false,
                    ScreenTitle = AppStrings.LocationsTitle,
                    AllowClosedLocationSelection = true,
                    LocationCardButtonTitle = "Select location",
                    Route = "AddVisitViewModel"
                };
                await Navigation.NavigateToAsync("LocationViewModel", (object)context, true);
                break;
            case ItemType.AddPassToWallet:
                await AddPassToDigitalWalletAsync();
                break;
            case ItemType.AddCoupon:
                // Without camera permission the user gets an alert pointing to settings, and the
                // coupon scanner is not opened.
                if (!await permissionProvider.HasCameraPermissionAsync())
                {
                    await ShowPermissionAlertAsync(AppStrings.CameraPermissionDeniedHeading, AppStrings.CameraPermissionDeniedMessage);
                    return;
                }
                await Navigation.NavigateToAsync("ScanOfferCouponViewModel", (IDictionary<string, object>)null, true, true);
                break;
        }
    }

    private async Task ShowPermissionAlertAsync(string title, string message)
    {
        // A single default button that opens the app settings and closes the dialog itself.
        var positiveActions = new List<IDialogItem>
        {
            new DialogButtonItem
            {
                ButtonAction = () =>
                {
                    permissionProvider.OpenAppSettings();
                },
                Title = AppStrings.Settings,
                IsAutoDismiss = true,
                IsDefault = true
            }
        };
        await Dialog.ShowAlertAsync(positiveActions, title, message, true, true);
    }
}
