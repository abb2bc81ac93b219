/*
 * Drives a sequence of permission primer screens that are shown before the app shell.
 * InitializeAsync asks the permission provider which primers are still outstanding. If there are
 * none, it goes straight to the shell. Otherwise PopulatePrimerItemViewModels builds one item per
 * primer, plus a trailing login item when no session is valid. EnablePermissionAsync acts on the
 * current item's primer, then GoToNextPrimerAsync either moves
 * CurrentPermissionPrimerItemViewModel forward or, past the last item, navigates to the shell. A
 * deferred referral deep link turns the login step into sign-up after the referral code is cached.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Client.Services.Providers.Launcher;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.DeepLink;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using Microsoft.Maui;
using OBDATEC.Mobile.CX.Maui.Services.Radar;

namespace OBDATEC.Mobile.CX.Maui.ViewModels
{
    public partial class PermissionPrimersViewModel : BaseViewModel
    {
        #region Properties
        /// <summary>
        /// Items in display order. PopulatePrimerItemViewModels replaces this collection as a
        /// whole, and GoToNextPrimerAsync advances by position in it.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<PermissionPrimerItemViewModel> permissionPrimerItems;

        /// <summary>
        /// The item the user is acting on. EnablePermissionAsync switches on its primer, and
        /// GoToNextPrimerAsync looks up its index to choose the next item.
        /// </summary>
        [ObservableProperty]
        private PermissionPrimerItemViewModel currentPermissionPrimerItemViewModel;

        private readonly ILocationPermissionProvider locationPermissionProvider;
        private readonly IPushNotificationService pushNotificationService;
        private readonly IATTService attService;
        private readonly ILauncherProvider launcherProvider;
        private readonly IPermissionProvider permissionProvider;
        private readonly IDeepLinkService deepLinkService;
        private readonly ILocalCacheProvider cache;
        /// <summary>
        /// One height shared by every item's template, fixed once in the constructor.
        /// </summary>
        private int templateHeight;
        #endregion

        #region Constructor
        public PermissionPrimersViewModel(ILocationPermissionProvider locationPermissionProvider, IPushNotificationService pushNotificationService, IATTService attService, ILauncherProvider launcherProvider, IPermissionProvider permissionProvider, IDeepLinkService deepLinkService, ILocalCacheProvider cache)
        {
            this.locationPermissionProvider = locationPermissionProvider;
            this.pushNotificationService = pushNotificationService;
            this.attService = attService;
            this.launcherProvider = launcherProvider;
            this.permissionProvider = permissionProvider;
            this.deepLinkService = deepLinkService;
            this.cache = cache;

            // Screens shorter than 700 get the smaller template: a height of 640 gives 275, while
            // 800 gives 350.
            templateHeight = DeviceInfo.ScreenHeight < 700 ? 275 : 350;
        }
        #endregion

        #region Methods
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // A null list and an empty list are treated the same way below.
            var primers = await permissionProvider.CheckForOutstandingPermissionPrimersAsync();

            // With nothing outstanding the page is popped and the shell root shown, so no item
            // list is built and no login item appears, even without a valid session.
            if (primers == null || !primers.Any())
                await Navigation.NavigateToAsync($"//{nameof(AppShell)}", isPopingCurrentPage: true);
            else
                PopulatePrimerItemViewModels(primers);

            // Set on both paths, including after navigating away.
            IsInitialized = true;
        }
        #endregion

        #region Commands
        [RelayCommand]
        private async Task EnablePermissionAsync()
        {
            // A primer value with no matching case does nothing and does not advance.
            switch (CurrentPermissionPrimerItemViewModel.PermissionPrimer)
            {
                case PermissionPrimer.Location:

                    // Records whether a failure happened while the system prompt was pending, when
                    // busy is still set, or after busy was already cleared, so the catch clears it
                    // only once.
                    var isRequestingLocation = true;
                    try
                    {
                        // Busy is cleared right after the system prompt returns; if the request
                        // throws, the catch below resets it.
                        await SetIsBusyAsync(true);
                        var permissionStatus = await locationPermissionProvider.RequestLocationPermissions(LocationAccessMode.Background);
                        isRequestingLocation = false;
                        await SetIsBusyAsync(false);

                        // Tracking is restarted only when location services are not denied. It is
                        // cleared first and then started in marketing mode, on a background thread
                        // via Task.Run.
                        if (!permissionStatus.AreLocationServicesDenied)
                        {
                            await Task.Run(() =>
                            {
                                Radar.ClearTracking();
                                Radar.StartTracking(RadarTrackingMode.Marketing);
                            });
                        }
                    }
                    catch
                    {
                        if (isRequestingLocation)
                        {
                            await SetIsBusyAsync(false);
                        }
                    }

                    // Reached after success, denial or an exception, so a failed request still
                    // moves the user on.
                    await GoToNextPrimerAsync();
                    break;

                case PermissionPrimer.PushNotification:
                    try
                    {
                        // Any failure is swallowed so the flow advances either way.
                        await pushNotificationService.RegisterDeviceForPushAsync();
                    }
                    catch
                    {
                    }

                    await GoToNextPrimerAsync();
                    break;

                case PermissionPrimer.Tracking:
                    try
                    {
                        // When the service reports that no request is needed, the primer simply
                        // advances.
                        if (attService.ShouldRequestTrackingPermission)
                        {
                            await attService.RequestTrackingAuthorizationAsync();
                        }
                    }
                    catch
                    {
                    }

                    await GoToNextPrimerAsync();
                    break;

                case PermissionPrimer.Login:
                    // The login item ends the flow: instead of advancing, it pops this page and
                    // opens login.
                    await Navigation.NavigateToAsync(nameof(LogInViewModel), isPopingCurrentPage: true);
                    break;
            }
        }

        private async Task GoToNextPrimerAsync()
        {
            // If the current item is not in the list, IndexOf gives -1, so the item at index 0
            // becomes the next one.
            var currentIndex = PermissionPrimerItems.IndexOf(CurrentPermissionPrimerItemViewModel);

            // Check if there is next primer we need show user.
            if (PermissionPrimerItems.Count > currentIndex + 1)
            {
                // With three items and the current item at index 1, 3 > 2 holds and index 2 is
                // shown. At index 2, 3 > 3 fails and the shell is shown instead.
                var nextPrimerItem = PermissionPrimerItems[currentIndex + 1];

                // If next primer is login and deferral deep link is referral, we should show sign up screen instead of login.
                if (nextPrimerItem.PermissionPrimer == PermissionPrimer.Login && deepLinkService.DeferredDeepLinkUrlInfo != null && deepLinkService.DeferredDeepLinkUrlInfo?.NavigateTo == Dtos.NavigateTo.Referral)
                {
                    var referralCode = string.Empty;

                    // The key is matched case-insensitively through the comparer lambda. A missing
                    // or empty code falls back to showing the login item as usual.
                    if (deepLinkService.DeferredDeepLinkUrlInfo.Properties.TryGetValue("ReferralCode", out referralCode, (x, y) => x.Equals(y, StringComparison.OrdinalIgnoreCase)) && !string.IsNullOrEmpty(referralCode))
                    {
                        // The deferred link is cleared before navigating, so it is not acted on a
                        // second time.
                        deepLinkService.DeferredDeepLinkUrlInfo = null;
                        await CacheReferralCodeAndGoToSignUpViewAsync(referralCode);
                    }
                    else
                        CurrentPermissionPrimerItemViewModel = nextPrimerItem;
                }
                else
                    CurrentPermissionPrimerItemViewModel = nextPrimerItem;
            }
            else
            {
                // Past the last item, this page is popped and the shell root is shown.
                await Navigation.NavigateToAsync($"//{nameof(AppShell)}", isPopingCurrentPage: true);
            }
        }

        [RelayCommand]
        private async Task SignUpAsync()
        {
            // Pops this page on the way. The referral path also reaches sign-up through here.
            await Navigation.NavigateToAsync(nameof(SignUpViewModel), isPopingCurrentPage: true);
        }

        [RelayCommand]
        private async Task ContinueAsGuestButtonAsync()
        {
            // Skips any remaining primers and goes to the same shell route used at the end of the
            // flow.
            await Navigation.NavigateToAsync($"//{nameof(AppShell)}", isPopingCurrentPage: true);
        }

        [RelayCommand]
        private async Task ViewPrivacyPolicyAsync()
        {
            // Opens the privacy policy page through the launcher provider.
            await launcherProvider.OpenUriAsync("https://obleno.com/home/privacypolicy");
        }
        #endregion

        #region Private Helpers
        /// <summary>
        /// Builds items in the order the primers arrive. Only Location, PushNotification and
        /// Tracking add an item, and a duplicate primer adds a duplicate item.
        /// </summary>
        private void PopulatePrimerItemViewModels(List<PermissionPrimer> primers)
        {
            List<PermissionPrimerItemViewModel> permissionPrimerItems = [];

            foreach (var primer in primers)
            {
                switch (primer)
                {
                    case PermissionPrimer.Location:
                        permissionPrimerItems.Add(new PermissionPrimerItemViewModel
                        {
                            PermissionPrimer = PermissionPrimer.Location,
                            LeftImage = "img_primer_left_burger.png",
                            RightImage = "img_primer_right_bread.png",
                            BlackTitle = AppStrings.GetYourFoodText,
                            OrangeTitle = AppStrings.FasterText,
                            DescriptionTitle = AppStrings.LocationPrimerDescriptionText,
                            ButtonTitle = AppStrings.ContinueButtonText,
                            LeftImageMargin = new Thickness(0, 15, 0, 0),
                            RightImageMargin = new Thickness(0, 0, 0, 0),
                            DescriptionTitleMargin = new Thickness(56, 14, 56, 14),
                            TemplateHeight = templateHeight
                        });

                        break;
                    case PermissionPrimer.PushNotification:
                        permissionPrimerItems.Add(new PermissionPrimerItemViewModel
                        {
                            PermissionPrimer = PermissionPrimer.PushNotification,
                            LeftImage = "img_primer_left_fries.png",
                            RightImage = IsiOS ? "img_primer_right_coffee.png" : "img_primer_right_hashbrown.png",
                            BlackTitle = AppStrings.BeTheFirstText,
                            OrangeTitle = AppStrings.ToKnowText,
                            DescriptionTitle = AppStrings.PushNotificationPrimerDescription,
                            ButtonTitle = AppStrings.ContinueButtonText,
                            LeftImageMargin = new Thickness(0, 0, 0, 0),
                            RightImageMargin = IsiOS ? new Thickness(0, 38, 0, 0) : new Thickness(0, 52, 0, 0),
                            DescriptionTitleMargin = new Thickness(56, 14, 56, 14),
                            TemplateHeight = templateHeight
                        });

                        break;
                    case PermissionPrimer.Tracking:
                        permissionPrimerItems.Add(new PermissionPrimerItemViewModel
                        {
                            PermissionPrimer = PermissionPrimer.Tracking,
                            LeftImage = "img_primer_left_coffee.png",
                            RightImage = "img_primer_right_hashbrown.png",
                            BlackTitle = AppStrings.GetTheBestInAppText,
                            OrangeTitle = AppStrings.ExperienceText,
                            DescriptionTitle = AppStrings.AppTrackingPrimerDescription,
                            ButtonTitle = AppStrings.ContinueButtonText,
                            LeftImageMargin = IsiOS ? new Thickness(0, 38, 0, 0) : new Thickness(0, 52, 0, 0),
                            RightImageMargin = new Thickness(0, 52, 0, 0),
                            DescriptionTitleMargin = new Thickness(46, 14, 46, 14),
                            TemplateHeight = templateHeight
                        });

                        break;
                }
            }

            // The login item is appended last, only when there is no valid session and at least
            // one permission item was built. A list of only unrecognized primers therefore ends up
            // empty.
            if (!SecurityContext.IsSessionValid && permissionPrimerItems.Count > 0)
            {
                permissionPrimerItems.Add(new PermissionPrimerItemViewModel
                {
                    PermissionPrimer = PermissionPrimer.Login,
                    LeftImage = "img_primer_left_chicken_sandwich.png",
                    RightImage = "img_primer_right_burger.png",
                    BlackTitle = AppStrings.StartEarningForText,
                    OrangeTitle = AppStrings.FreeFoodText,
                    DescriptionTitle = AppStrings.LoginInOrSignUpNowText,
                    ButtonTitle = AppStrings.SignInButton,
                    LeftImageMargin = new Thickness(0, 52, 0, 0),
                    RightImageMargin = new Thickness(0, 15, 0, 0),
                    DescriptionTitleMargin = new Thickness(46, 14, 46, 14),
                    IsLastScreen = true,
                    TemplateHeight = templateHeight
                });
            }

            // Assigning a new collection raises the property change. The current item is not set
            // here.
            PermissionPrimerItems = new(permissionPrimerItems);
        }

        private async Task CacheReferralCodeAndGoToSignUpViewAsync(string referralCode)
        {
            // Returns without caching or navigating when there is no code. The caller already
            // passes only non-empty codes.
            if (string.IsNullOrEmpty(referralCode))
                return;

            // The code is stored under the ReferralCode key before sign-up is opened.
            await cache.InsertObjectAsync("ReferralCode", referralCode);
            await SignUpAsync();
        }
        #endregion
    }
}
