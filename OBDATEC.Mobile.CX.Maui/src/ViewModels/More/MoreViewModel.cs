/*
 * Backs the More screen with two fixed groups of menu items and turns a tapped item, or an
 * incoming deep link, into a navigation, a sign-in or sign-out, a browser launch or a privacy
 * dialog. Each instance builds its own menu list when it is created. InitializeAsync then rewrites
 * the last item of the second group to match the current sign-in state and refreshes the version
 * text. Taps and most deep links meet in NavigateToViewAsync, whose switch picks the target for
 * each NavigateTo value; taps pass an animation flag of true, deep links pass false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Services.OneTrust;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.Template;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using OBDATEC.Mobile.CX.Maui.ViewModels.AddVisit;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More;

public partial class MoreViewModel : BaseViewModel
{
    /// <summary>
    /// The account service is used only for signing out, the OneTrust service only for the privacy
    /// choices item, and the application service only to load FAQ categories.
    /// </summary>
    private readonly IAccountService accountService;
    private readonly IOneTrustService oneTrustService;
    private readonly IApplicationService applicationService;

    /// <summary>
    /// Filled by the static GetDefaultMoreGroupItems during field initialization, so each instance
    /// gets its own items and toggling one page's sign-in item cannot affect another instance.
    /// </summary>
    private RangeObservableCollection<MoreGroupItemViewModel> moreItemViewModels = new(GetDefaultMoreGroupItems());

    /// <summary>
    /// The MVVM toolkit source generator turns this field into a public AppVersion property that
    /// raises change notifications.
    /// </summary>
    [ObservableProperty]
    private string appVersion;

    public MoreViewModel(
        IAccountService accountService,
        IOneTrustService oneTrustService,
        IApplicationService applicationService)
    {
        this.accountService = accountService;
        this.oneTrustService = oneTrustService;
        this.applicationService = applicationService;
    }

    /// <summary>
    /// Returns the same collection instance for the object's whole lifetime; items are edited in
    /// place, never replaced.
    /// </summary>
    public RangeObservableCollection<MoreGroupItemViewModel> MoreItemViewModels => moreItemViewModels;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        if (!IsInitialized)
        {
            AddPopIdForDevAndQA();
        }

        // Runs on every initialization, not just the first, so returning to the page after signing
        // in or out brings the last menu item in line with IsAuthenticated.
        ToggleSignInSignOutText();
        AppVersion = DeviceInfo.GetAppVersionType();
    }

    /// <summary>
    /// Handles three deep-link shapes in order: a non-empty SubRoute wins; otherwise, with
    /// properties, only the online gift card target is acted on; with no properties, the NavigateTo
    /// value goes through the same switch a tap uses. A null query skips every branch and reaches
    /// only the final Clear.
    /// </summary>
    public override async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query?.TryGetValue(nameof(DeepLinkUrlInfo), out object urlInfoObject) == true)
        {
            // The as cast gives null when the stored object is of another type.
            DeepLinkUrlInfo deepLinkUrlInfo = urlInfoObject as DeepLinkUrlInfo;

            // This fixes the issue on returning to this page when
            // comming back from one of the sub pages.
            await Task.Delay(200);

            if (!string.IsNullOrEmpty(deepLinkUrlInfo.SubRoute))
            {
                // Clears the busy flag before pushing the sub route. The navigation call passes
                // false as its animation argument, matching NavigateToViewAsync, which deep links
                // always call with isAnimated false.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await SetIsBusyAsync(false);
                    await Navigation.NavigateToAsync(deepLinkUrlInfo.SubRoute, null, false, true);
                });
            }
            else
            {
                // Properties present with any NavigateTo other than OnlineGiftCard falls through
                // and leads to no navigation at all.
                if (deepLinkUrlInfo.Properties?.Any() == true)
                {
                    if (deepLinkUrlInfo.NavigateTo == NavigateTo.OnlineGiftCard)
                    {
                        string cardId = deepLinkUrlInfo.GetValueOrDefault<string>("cardId");
                        string transferString = deepLinkUrlInfo.GetValueOrDefault<string>("transfer");
                        // Both the card id and the transfer flag must be present and non-empty; if
                        // either is missing, this returns before the query is cleared.
                        if (string.IsNullOrEmpty(cardId) || string.IsNullOrEmpty(transferString))
                        {
                            return;
                        }

                        // Convert.ToBoolean accepts "true" or "false" in any letter case; for
                        // example transfer=True sets IsTransfer to true, while text such as "1" or
                        // "yes" throws a FormatException.
                        bool transfer = Convert.ToBoolean(transferString);

                        var navigationPayload = new VirtualGiftCardBalanceData
                        {
                            CardGuidString = cardId,
                            IsTransfer = transfer
                        };

                        await Navigation.NavigateToAsync(nameof(OnlineGiftCardBalanceViewModel), navigationPayload);
                    }
                }
                else
                {
                    // The outer dispatch clears the busy flag, and the inner one queues the
                    // navigation as a separate main-thread callback after that.
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await SetIsBusyAsync(false);
                        MainThread.BeginInvokeOnMainThread(async () =>
                        {
                            await NavigateToViewAsync(deepLinkUrlInfo.NavigateTo, false);
                        });
                    });
                }
            }
        }

        query?.Clear();
    }

    /// <summary>
    /// Taps the more menu item asynchronous.
    /// </summary>
    /// <param name="moreMenuItemViewModel">The more menu item view model.</param>
    [RelayCommand]
    public async Task TapMoreMenuItemAsync(MoreItemViewModel moreMenuItemViewModel)
    {
        // Taps always animate, unlike deep-link calls of NavigateToViewAsync.
        await NavigateToViewAsync(moreMenuItemViewModel.NavigateTo, true);
    }

    /// <summary>
    /// Navigates to view asynchronous.
    /// </summary>
    public async Task NavigateToViewAsync(NavigateTo navigateTo, bool isAnimated)
    {
        // The switch has no default, so any value not listed, like those in the final group of
        // cases, returns without doing anything.
        switch (navigateTo)
        {
            // Account Info
            case NavigateTo.EditProfile:
                // Account pages go through SignInRequiredAsync with the target view model's name,
                // an optional payload and the animation flag.
                await SignInRequiredAsync(nameof(EditProfileViewModel), null, isAnimated);
                break;

            case NavigateTo.UserSettings:
                await SignInRequiredAsync(nameof(UserSettingsViewModel), null, isAnimated);
                break;

            case NavigateTo.AccountHistory:
                await SignInRequiredAsync(nameof(AccountHistoryViewModel), null, isAnimated);
                break;

            case NavigateTo.ManagePaymentMethods:
                await SignInRequiredAsync(nameof(PaymentSettingsViewModel), null, isAnimated);
                break;

            case NavigateTo.AddPastVisit:
                // Adding a past visit opens the location list first, configured to hide the order
                // mode toggle, to allow closed locations, and to carry AddVisitViewModel's name as
                // its Route.
                var locationViewContext = new LocationViewContext()
                {
                    IsOrderModeToggleVisible = false,
                    ScreenTitle = AppStrings.LocationsTitle,
                    LocationCardButtonTitle = "Select location",
                    AllowClosedLocationSelection = true,
                    Route = nameof(AddVisitViewModel)
                };

                await SignInRequiredAsync(nameof(LocationViewModel), locationViewContext, isAnimated);
                break;

            // Company
            case NavigateTo.ContactUs:
            // Both contact entries lead to the same FAQ page.
            case NavigateTo.ContactCustomerCare:
                await NavigateToFaqAsync(isAnimated);
                break;

            case NavigateTo.SendGiftCard:
                await SignInRequiredAsync(nameof(SendGiftCardViewModel), new SendGiftCardContext(), isAnimated);
                break;

            case NavigateTo.VisitObleno:
                // Web entries open a fixed address through Launcher and do not navigate inside the
                // app.
                await Launcher.OpenUriAsync("https://www.restaurant.example");
                break;

            case NavigateTo.VisitObvevia:
                await Launcher.OpenUriAsync("https://shop.restaurant.example/");
                break;

            case NavigateTo.LoyaltyRules:
                await Launcher.OpenUriAsync("https://www.restaurant.example/home/termsandconditions");
                break;

            case NavigateTo.PrivacyPolicy:
                await Launcher.OpenUriAsync("https://www.restaurant.example/home/privacypolicy");
                break;

            case NavigateTo.YourPrivacyChoices:
                // Load is called synchronously and is not awaited; no page navigation follows.
                oneTrustService.Load();
                break;

            // Sign In & Sign Out
            case NavigateTo.SignInSignUp:
                // "//Home" uses the Shell absolute route form and is passed to the base sign-in
                // flow.
                await SignInAsync("//Home");
                break;

            case NavigateTo.ReturnToHomescreen:
                // The menu item shows ReturnToHomescreen only after ToggleSignInSignOutText has
                // switched it to its signed-in form.
                await SignOutAsync(accountService);
                break;

            // PopId
            case NavigateTo.PopId:
                await Navigation.NavigateToAsync(nameof(PopIdViewModel), null, isAnimated, true);
                break;

            // Nothing NavigateTo would never go to anything else in the app
            case NavigateTo.ManageCompleteSignUp:
            case NavigateTo.CheckIn:
            case NavigateTo.CheckOut:
            case NavigateTo.MakePayment:
            case NavigateTo.OnlineGiftCard:
            case NavigateTo.ManageAccount:
            case NavigateTo.BillPayment:
            case NavigateTo.AuthenticationDebugPage:
            case NavigateTo.CodeReaderDebugPage:
            case NavigateTo.ManageRemittanceBalance:
            case NavigateTo.ManageOnlineGiftCards:
            case NavigateTo.SendDigitalGift:
            case NavigateTo.LinkGiftCard:
            case NavigateTo.UnlinkGiftCard:
                break;
        }
    }

    private async Task NavigateToFaqAsync(bool isAnimated)
    {
        // Passes true first; if that returns an empty sequence, the call is repeated with false
        // while the busy indicator is shown, and its result is discarded before navigating.
        IEnumerable<FaqsCategoryItemViewModel> faqsCategoryItemViewModel = await this.applicationService.GetFaqsCategoryItemViewModels(true);
        // A null result makes the comparison null == false, which is false, so only a non-null
        // empty sequence triggers the second load; for example, zero categories leads to a reload,
        // and null or three categories do not.
        if (faqsCategoryItemViewModel?.Any() == false)
        {
            await SetIsBusyAsync(true);
            await this.applicationService.GetFaqsCategoryItemViewModels(false);
            await SetIsBusyAsync(false);
        }
        // The FAQ page is opened whether or not the second load returned any categories.
        await Navigation.NavigateToAsync(nameof(FaqsViewModel), null, isAnimated, true);
    }

    /// <summary>
    /// Builds an Account Info group of five items and a second group of eight; the second header
    /// must equal AppStrings.OblenoText so that ToggleSignInSignOutText can find its last item.
    /// </summary>
    private static IEnumerable<MoreGroupItemViewModel> GetDefaultMoreGroupItems()
    {
        return new List<MoreGroupItemViewModel>
        {
            new(
                AppStrings.AccountInfo,
                
                new List<MoreItemViewModel>
                {
                    new()
                    {
                        ImageSource = "ic_user_dark.png",
                        Text = AppStrings.EditProfile,
                        Type = MoreMenuType.EditProfile,
                        NavigateTo = NavigateTo.EditProfile
                    },
                    new()
                    {
                        ImageSource = "ic_settings_dark.png",
                        Text = AppStrings.UserSettings,
                        Type = MoreMenuType.UserSettings,
                        NavigateTo = NavigateTo.UserSettings
                    },
                    new()
                    {
                        ImageSource = "ic_clock_dark.png",
                        Text = AppStrings.AccountHistoryHeading,
                        Type = MoreMenuType.AccountHistory,
                        NavigateTo = NavigateTo.AccountHistory
                    },
                    new()
                    {
                        ImageSource = "ic_money_dark.png",
                        Text = AppStrings.ManagePaymentMethods,
                        Type = MoreMenuType.ManagePaymentMethods,
                        NavigateTo = NavigateTo.ManagePaymentMethods
                    },
                    new()
                    {
                        ImageSource = "ic_receipt_dark.png",
                        Text = AppStrings.RewardsAddPastVisitText,
                        Type = MoreMenuType.AddAPastVisit,
                        NavigateTo = NavigateTo.AddPastVisit
                    }
                }),
            new(
                 AppStrings.OblenoText,
                 new List<MoreItemViewModel>
                 {
                     new()
                     {
                         // The terms and conditions entry below sets no Type, so it keeps the
                         // enum's default value and is still routed by its NavigateTo value alone.
                         ImageSource = "ic_heart_unfilled_dark.png",
                         Text = AppStrings.ContactCustomerCareTitle,
                         Type = MoreMenuType.ContactCustomerCare,
                         NavigateTo = NavigateTo.ContactCustomerCare
                     },
                     new()
                     {
                         ImageSource = "ic_giftcard_dark.png",
                         Text = AppStrings.SendGiftCard,
                         Type = MoreMenuType.SendGiftCard,
                         NavigateTo = NavigateTo.SendGiftCard
                     },
                     new()
                     {
                         ImageSource = "ic_wblogo_dark.png",
                         Text = AppStrings.VisitOblenoDotcom,
                         Type = MoreMenuType.VisitDorsarioDotCom,
                         NavigateTo = NavigateTo.VisitObleno
                     },
                     new()
                     {
                         ImageSource = "ic_merch_dark.png",
                         Text = AppStrings.VisitObvevia,
                         Type = MoreMenuType.VisitRalneria,
                         NavigateTo = NavigateTo.VisitObvevia
                     },
                     new()
                     {
                         ImageSource = "ic_receipt_dark.png",
                         Text = AppStrings.TermsAndConditions,
                         NavigateTo = NavigateTo.LoyaltyRules
                     },
                     new()
                     {
                         ImageSource = "ic_receipt_dark.png",
                         Text =  AppStrings.PrivacyPolicy,
                         Type = MoreMenuType.PrivacyPolicy,
                         NavigateTo = NavigateTo.PrivacyPolicy
                     },
                     new()
                     {
                         ImageSource = "ic_your_privacy_choices_dark.png",
                         Text = AppStrings.YourPrivacyChoices,
                         Type = MoreMenuType.YourPrivacyChoices,
                         NavigateTo = NavigateTo.YourPrivacyChoices
                     },
                     new()
                     {
                         ImageSource = "ic_signout_dark.png",
                         Text = AppStrings.SignIn,
                         Type = MoreMenuType.SignIn,
                         NavigateTo = NavigateTo.SignInSignUp
                     }
                })
        };
    }

    /// <summary>
    /// Rewrites the single sign-in/sign-out item in place by setting its text, type and navigation
    /// target together so the three stay consistent.
    /// </summary>
    private void ToggleSignInSignOutText()
    {
        // Searches for the item in its opposite state; for example, a signed-in user causes a
        // search for the SignIn item, which becomes SignOut with ReturnToHomescreen. A second call
        // while still signed in finds no SignIn item and changes nothing, so repeated calls are
        // harmless.
        MoreMenuType targetType = IsAuthenticated
            ? MoreMenuType.SignIn
            : MoreMenuType.SignOut;

        // The group is matched by its header text against a localized string, ignoring case. If
        // the header text for the second group ever stops matching OblenoText, the sign-in item
        // is not found and its text is never toggled.
        MoreItemViewModel menuItem = MoreItemViewModels?.FirstOrDefault(g => g.Header.Equals(AppStrings.OblenoText, StringComparison.OrdinalIgnoreCase))?
            .FirstOrDefault(i => i.Type == targetType);

        if (menuItem is not null)
        {
            menuItem.Text = IsAuthenticated
                ? AppStrings.SignOutButton
                : AppStrings.SignInButton;

            menuItem.Type = IsAuthenticated
                ? MoreMenuType.SignOut
                : MoreMenuType.SignIn;

            menuItem.NavigateTo = IsAuthenticated
                ? NavigateTo.ReturnToHomescreen
                : NavigateTo.SignInSignUp;
        }
    }

    private void AddPopIdForDevAndQA()
    {
    }
}
