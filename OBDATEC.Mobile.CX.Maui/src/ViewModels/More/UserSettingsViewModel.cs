/*
 * Builds the user settings screen as one group of switches and buttons from the user's profile,
 * and applies changes to push notifications, email subscription and the PopPay link. The cache
 * state service drives loading: the constructor hands it LoadDataAsync and SetIsBusyAsync.
 * InitializeAsync then loads from cache and starts a remote load in the background. Each load
 * stores the profile in the user field and rebuilds UserSettings from it. A return to the
 * foreground rebuilds the list again, so a location permission changed outside the app shows up.
 * Switch and button commands dispatch on the item's Setting; push changes update both the profile
 * and SecurityContext.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using System.Collections.ObjectModel;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.Template;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More;

public partial class UserSettingsViewModel : BaseViewModel
{
    private readonly IAccountService accountService;
    private readonly IPushNotificationService pushNotificationService;
    private readonly ILocationPermissionProvider locationPermissionsProvider;
    private readonly IPermissionProvider permissionsProvider;
    private readonly ICacheStateService cacheStateService;
    private readonly IMessengerProvider messengerProvider;
    /// <summary>
    /// Profile from the latest successful load. It is null before that, which is why the list
    /// builder reads it with null-conditional access.
    /// </summary>
    private Dtos.User user;

    [ObservableProperty]
    private ObservableCollection<UserSettingsGroup> userSettings;

    public UserSettingsViewModel(
        IAccountService accountService,
        IPushNotificationService pushNotificationService,
        ILocationPermissionProvider locationPermissionsProvider,
        IPermissionProvider permissionsProvider,
        ICacheStateService cacheStateService,
        IMessengerProvider messengerProvider)
    {
        this.accountService = accountService;
        this.pushNotificationService = pushNotificationService;
        this.locationPermissionsProvider = locationPermissionsProvider;
        this.permissionsProvider = permissionsProvider;
        this.cacheStateService = cacheStateService;
        this.messengerProvider = messengerProvider;

        // The cache service supplies the fromCache flag, which LoadDataAsync forwards to the
        // profile fetch.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.CatchExceptions = true;
        // Each foreground return rebuilds the settings list, which refreshes the location On/Off
        // text.
        this.messengerProvider.Subscribe<AppReturnedToForegroundMessage>(this, this.OnAppReturnedToForegroundAfterLocationServicePermissionAsync);
    }

    public override async Task InitializeAsync()
    {
        // Awaited, so cached settings appear first. The remote load is started without awaiting.
        await cacheStateService.LoadFromCacheAsync();
        cacheStateService.LoadFromRemoteInBackground();
    }

    [RelayCommand]
    private async Task SwitchSettingToggled(UserSettingSwitchItem item)
    {
        // Settings without a case here are ignored.
        switch (item.Setting)
        {
            case UserSetting.PushNotifications:
                await UpdatePushSubscriptionStatusAsync(item.IsToggled);
                break;

            case UserSetting.SubscribeToEmails:
                await UpdateEmailSubscriptionSettingAsync(item.IsToggled);
                break;
        }
    }

    [RelayCommand]
    private async Task TapUserSettingsButtonAsync(UserSettingButtonItem item)
    {
        switch (item.Setting)
        {
            case UserSetting.ChangePassword:
                await this.ChangePasswordAsync();
                break;
                
            case UserSetting.LocationPermissions:
                // Opens the platform app settings instead of asking in-app. The list refreshes
                // through the foreground message when the user comes back.
                this.permissionsProvider.OpenAppSettings();
                break;

            case UserSetting.PopPay:
                await UnlinkPopPayAsync();
                break;
        }
    }

    [RelayCommand]
    private async Task TapDeleteAccountAsync()
    {
        await this.Navigation.NavigateToAsync(nameof(DeleteUserAccountViewModel), isAnimated: true);
    }

    private async Task RefreshSettingsAsync()
    {
        // Built in a local collection and assigned once, so UserSettings changes by a single
        // property replacement.
        ObservableCollection<UserSettingsGroup> localUserSettings = new ();

        localUserSettings.Add(await BuildPermissionsSettingsGroupAsync());

        this.UserSettings = localUserSettings;
    }

    private async Task LoadDataAsync(bool fromCache)
    {
        try
        {
            // Both the cache load and the remote load pass through here, and each replaces the
            // user field and rebuilds the list.
            this.user = await accountService.GetProfileAsync(fromCache);
            
            await RefreshSettingsAsync();
        }
        catch (Exception ex)
        {
            // If the profile fetch fails, user and UserSettings keep their previous values. If
            // only the rebuild fails, user is updated but the list is not.
            await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
        }
    }
    
    private async Task<UserSettingsGroup> BuildPermissionsSettingsGroupAsync()
    {
        // For example, an ID of 12345 gives "Reward ID: 12345". A null user or an empty ID gives
        // an empty subtitle.
        var subTitle = !string.IsNullOrEmpty(this.user?.BeanstalkContactId) ? $"Reward ID: {this.user.BeanstalkContactId}" : string.Empty;

        // The push switch is on only when the device reports push enabled and the profile flag is
        // set. The email switch mirrors the profile and is off when no profile is loaded.
        RangeObservableCollection<UserSettingSwitchItem> switchSettings = new()
        {
            new UserSettingSwitchItem
            {
                Title = AppStrings.PushNotifications,
                Setting = UserSetting.PushNotifications,
                IsToggled = await GetPushToggleAsync()
            },
            new UserSettingSwitchItem
            {
                Title = AppStrings.SubscribeToEmails,
                Setting = UserSetting.SubscribeToEmails,
                IsToggled = user?.IsEmailSubscriptionOn ?? false
            }
        };

        RangeObservableCollection<UserSettingButtonItem> buttonSettings = new();
        
        // Change password is offered only when the main account type is exactly "Local" (ordinal,
        // case-sensitive). A null type counts as not local.
        if (SecurityContext.User.MainAccountType?.Equals("Local", StringComparison.Ordinal) ?? false)
        {
            buttonSettings.Add(new UserSettingButtonItem
            {
                Title = AppStrings.ChangePassword,
                Setting = UserSetting.ChangePassword,
                ImageSource = "ic_lock_dark.png"
            });
        }

        // Reads On unless location services are denied, so any status other than denied shows On.
        bool isLocationServiceOn = !(await this.locationPermissionsProvider.GetLocationPermissionStatuses()).AreLocationServicesDenied;
        buttonSettings.Add(new UserSettingButtonItem
        {
            Title = AppStrings.LocationServices,
            ItemText = isLocationServiceOn ? "On" : "Off",
            Setting = UserSetting.LocationPermissions,
            ImageSource = "ic_location_pin_dark.png"
        });

        // The unlink button appears only while the loaded profile says a PopPay ID is linked.
        if (user?.PopIdLinked ?? false)
        {
            buttonSettings.Add(new UserSettingButtonItem
            {
                Title = AppStrings.PopPay,
                ItemText = "Unlink",
                Setting = UserSetting.PopPay,
                ImageSource = "ic_money_dark.png"
            });
        }

        // The location button is always added, so the collection is never empty and First() cannot
        // throw. The top item is change password for local accounts, otherwise location.
        buttonSettings.First().IsTopMostSetting = true;

        // Switches come before buttons in the group.
        RangeObservableCollection<BaseUserSettingsItem> groupItems = new();
        groupItems.AddRange(switchSettings);
        groupItems.AddRange(buttonSettings);

        return new UserSettingsGroup(AppStrings.Permissions, subTitle, groupItems);
    }

    private async Task UpdatePushSubscriptionStatusAsync(bool isActive)
    {
        try
        {
            await this.SetIsBusyAsync(isBusy: true);

            // Turning on sets the flag in both the profile and SecurityContext. If device-level
            // push is off, the app settings open instead of registering the device.
            if (isActive)
            {
                //device permissions are off
                if (!await this.pushNotificationService.IsPushNotificationEnabledAsync())
                {
                    SecurityContext.User.IsPushNotificationEnabled = user.IsPushNotificationEnabled = true;
                    this.permissionsProvider.OpenAppSettings();
                }
                else
                {
                    SecurityContext.User.IsPushNotificationEnabled = user.IsPushNotificationEnabled = true;
                    await this.pushNotificationService.RegisterDeviceForPushAsync();
                }
            }
            else
            {
                //turn off push notification
                await this.pushNotificationService.DeregisterDevicePushTokenAsync();
                // Deregistration runs first, and the flags are cleared only after it returns. If
                // it throws, both flags keep their old values.
                SecurityContext.User.IsPushNotificationEnabled = user.IsPushNotificationEnabled = false;
            }

            await this.SetIsBusyAsync(isBusy: false);
        }
        catch(Exception ex)
        {
            // The success path's busy reset is skipped when an exception occurs, so it is repeated
            // here.
            await this.SetIsBusyAsync(isBusy: false);
            await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
        }
    }

    private async Task UpdateEmailSubscriptionSettingAsync(bool isActive)
    {
        // Set before the try; the finally clears it whether the service call succeeds or fails.
        await SetIsBusyAsync(isBusy: true);
        try
        {
            if (isActive)
            {
                await accountService.RegisterEmailNotificationAsync();
                // The profile flag changes only after the service call returns, so a failed call
                // leaves it as it was.
                user.IsEmailSubscriptionOn = true;
            }
            else
            {
                await accountService.DeregisterEmailNotificationAsync();
                user.IsEmailSubscriptionOn = false;
            }
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
        }
        finally
        {
           await SetIsBusyAsync(isBusy: false);
        }
    }
    
    private async Task ChangePasswordAsync()
    {
        await this.Navigation.NavigateToAsync(nameof(ChangePasswordViewModel));
    }

    /// <summary>
    /// async void is needed to match the messenger callback; RefreshSettingsAsync has no try/catch
    /// of its own, so its exceptions are caught here.
    /// </summary>
    private async void OnAppReturnedToForegroundAfterLocationServicePermissionAsync(object? sender, AppReturnedToForegroundMessage msg)
    {
        try
        {
            await this.RefreshSettingsAsync();
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
        }
    }

    private async Task UnlinkPopPayAsync()
    {
        var okDialogItem = new DialogButtonItem
        {
            Title = AppStrings.UnlinkAccount,
            ButtonStyle = ButtonStyle.Primary
        };

        var cancelDialogItem = new DialogButtonItem
        {
            IsCancel = true,
            IsAutoDismiss = true,
            Title = AppStrings.NevermindCancelText,
            ButtonStyle = ButtonStyle.Cancel
        };

        List<IDialogItem> items = new () { okDialogItem, cancelDialogItem };
        DialogButtonItem? result = await Dialog.ShowAlertAsync(items, AppStrings.UnlinkPopPayAccountTitle, AppStrings.UnlinkPopPayAccountConfirmationTitle, isCancelable: true, shouldCenterTitle: true);

        // A null result counts as a cancel, the same as tapping the cancel button.
        if (result?.IsCancel ?? true)
        {
            return;
        }
        
        await SetIsBusyAsync(isBusy: true);
        
        try
        {
            await this.accountService.DeletePopIdFaceIdAsync();
            // Cleared only after the deletion call succeeds.
            user.PopIdLinked = false;
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
        }
        finally
        {
            await SetIsBusyAsync(isBusy: false);
        }
        
        // Runs after the finally on both success and handled failure. The PopPay button disappears
        // only if PopIdLinked was cleared.
        await RefreshSettingsAsync();
    }

    /// <summary>
    /// The device check is awaited first. The profile flag is read only when that check returns
    /// true, and a missing profile counts as off.
    /// </summary>
    private async Task<bool> GetPushToggleAsync() => await this.pushNotificationService.IsPushNotificationEnabledAsync() && (user?.IsPushNotificationEnabled ?? false);


}
