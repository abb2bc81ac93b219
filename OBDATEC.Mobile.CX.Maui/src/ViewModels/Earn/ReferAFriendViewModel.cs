/*
 * Loads the user's referral data once from the account service, exposes it as bindable properties,
 * and offers commands to share the code, copy it or open the terms page. The share and code-tap
 * commands set a private flag. The foreground-return message handler that InitializeAsync
 * subscribes reads that flag, shows a single completion alert and clears it. DisappearAsync
 * removes the subscription, so the alert only appears while InitializeAsync has run and the page
 * has not disappeared since.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using System.Diagnostics.CodeAnalysis;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Earn;

public partial class ReferAFriendViewModel : BaseViewModel
{
    #region Fields
    private readonly IAccountService accountService;
    private readonly IMessengerProvider messengerProvider;
    private readonly IActionSheetService actionSheetService;
    private string referralLink;
    private bool willUserShareCode;
    private string shareMessageContent;
    #endregion
    #region Observable Properties
    [ObservableProperty]
    public string referralCode;
    [ObservableProperty]
    public string promotionText;
    [ObservableProperty]
    public int totalReferrals;
    [ObservableProperty]
    public List<string> sliderIntervals;
    [ObservableProperty]
    public bool isReferSliderVisible;
    #endregion

    #region Constructor
    public ReferAFriendViewModel(IAccountService accountService,
                                 IMessengerProvider messengerProvider,
                                 IActionSheetService actionSheetService)
    {
        this.accountService = accountService;
        this.messengerProvider = messengerProvider;
        this.actionSheetService = actionSheetService;
        // TotalReferrals starts at -1 and is replaced by the processed count once InitializeAsync
        // loads the referral data.
        SliderIntervals = new() { "0", "10", "20", "30", "40", "50" };
        TotalReferrals = -1;
    }
    #endregion

    #region Commands
    [RelayCommand]
    private async Task ShareYourCodeAsync()
    {
        // The flag is set before the share sheet opens, so that returning to the app afterwards
        // triggers the completion alert.
        willUserShareCode = true;

        //sharing this endorsement content to the users to spread with family and friends
        var message = shareMessageContent;
        try
        {
            // When the service gave no share text, the resource template is used instead; both
            // templates receive the code as {0} and the link as {1}.
            if (string.IsNullOrWhiteSpace(message))
            {
                message = AppStrings.ReferAFriendShareMsgContent;
            }
            // For example, "Join with {0}: {1}" with code ABC12 becomes "Join with ABC12: "
            // followed by the link.
            message = string.Format(message, ReferralCode, referralLink);
        }
        catch
        {
            // A malformed service template, such as one with a placeholder above {1}, makes
            // string.Format throw, so the resource template is formatted instead.
            message = string.Format(AppStrings.ReferAFriendShareMsgContent, ReferralCode, referralLink);
        }
            
        await Launcher.ShareAsync(string.Empty, message);
    }

    [RelayCommand]
    private async Task ViewTnCAsync()
    {
        await Launcher.OpenUriAsync("http://restaurant.example/home/termsandconditions");
    }
    #endregion

    #region BaseViewModel
    public override async Task InitializeAsync()
    {
        await SetIsBusyAsync(true);

        try
        {
            var referralInfo = await accountService.GetReferralCodeAsync();
            ReferralCode = referralInfo.Code;
            // The slider is hidden when the account has unlimited referrals.
            IsReferSliderVisible = !referralInfo.IsUnlimitedReferral;
            TotalReferrals = referralInfo.NumberOfReferralsProcessed;
            referralLink = referralInfo.Url;         
            PromotionText = referralInfo?.IncentiveText;

            // Busy is cleared inside both the try and the catch, so the indicator is dismissed
            // whether loading succeeds or fails.
            await SetIsBusyAsync(false);
            shareMessageContent = referralInfo?.ShareMessageContent;
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }

        // The subscription is made even after a load failure, so the post-share alert still works.
        messengerProvider.Subscribe<AppReturnedToForegroundMessage>(this, OnAppReturnedToForegroundAfterShareAsync);
        await base.InitializeAsync();
    }

    public override Task DisappearAsync()
    {
        //unsubscribe app
        messengerProvider.Unsubscribe<AppReturnedToForegroundMessage>(this);
        return base.DisappearAsync();
    }
    #endregion

    #region Commands

    [RelayCommand]
    private async Task ReferralCodeTappedAsync()
    {
        // The flag is set even if the user then cancels the sheet, so the next return to the
        // foreground still shows the alert.
        willUserShareCode = true;
        string result = await actionSheetService.DisplayActionSheetAsync(null, AppStrings.CancelButton, null, AppStrings.CopyButton);
        if (result == AppStrings.CopyButton)
        {
           await Clipboard.SetTextAsync(ReferralCode);
        }
    }
    #endregion
    private async void OnAppReturnedToForegroundAfterShareAsync(object sender, AppReturnedToForegroundMessage msg)
    {
        // Clearing the flag first means repeated foreground messages produce at most one alert per
        // share or tap.
        if (willUserShareCode)
        {
            willUserShareCode = false;
            var button = new DialogButtonItem
            {
                IsCancel = true,
                IsAutoDismiss = true,
                Title = AppStrings.CloseButton               
            };
            await Dialog.ShowAlertAsync(new List<IDialogItem> { button }, AppStrings.ReferAFriendPopupReferralCompleteTitle, AppStrings.ReferAFriendPopupReferrerIncentiveMsg, true, true);
        }
    }


}
