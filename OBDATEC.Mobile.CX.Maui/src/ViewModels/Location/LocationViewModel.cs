/*
 * Runs a location screen with a pickup mode and a delivery mode: it holds one child view model per
 * mode and a two-entry toggle that decides which child is initialized. Navigation parameters
 * arrive in ApplyQueryAttributes, which stores the view context and may follow a deep-link
 * sub-route. It then completes a TaskCompletionSource that the first InitializeAsync waits on when
 * parameters are pending. InitializeAsync fills the title and toggle visibility from the context,
 * picks the small layout from the display height, and then selects or re-initializes a mode tab.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Utilities;
using DisplayInfo = OBDATEC.Mobile.CX.Maui.Utilities.DisplayInfo;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Location
{
    public partial class LocationViewModel : BaseViewModel
    {
        #region Properties

        private LocationViewContext viewContext;
        /// <summary>
        /// Created once in the constructor and set to null near the end of the first
        /// InitializeAsync, so only that first initialization can wait for parameter processing;
        /// later ApplyQueryAttributes calls have nothing to complete.
        /// </summary>
        private TaskCompletionSource navigationParamProcessingCompleteTcs;
        /// <summary>
        /// Copy of the last received query, set at the start of ApplyQueryAttributes and cleared
        /// when InitializeAsync finishes; InitializeAsync uses it to tell whether parameters are
        /// being processed.
        /// </summary>
        private IDictionary<string, object> activeQueryParams;

        [ObservableProperty]
        private string pageTitle;

        [ObservableProperty]
        private List<ToggleOption> locationModeOptions;

        [ObservableProperty]
        private bool isOrderModeToggleVisible;

        [ObservableProperty]
        private bool shouldRenderScreenInSmallMode;

        [ObservableProperty]
        private bool hideBackButton;

        public PickupLocationViewModel PickupModeViewModel { get; private set; }

        public DeliveryLocationViewModel DeliveryModeViewModel { get; private set; }
        #endregion Properties
        public LocationViewModel(DeliveryLocationViewModel deliveryViewModel, PickupLocationViewModel pickupViewModel)
        {
            PickupModeViewModel = pickupViewModel;
            DeliveryModeViewModel = deliveryViewModel;

            navigationParamProcessingCompleteTcs = new TaskCompletionSource();

            InitTabAndToggleOptions();
        }

        private void InitTabAndToggleOptions()
        {
            // Selection is matched on Title against these two strings, so the titles must stay
            // distinct; neither entry starts selected, which InitializeAsync treats as a first
            // appearance.
            LocationModeOptions =
                [
                    new ToggleOption
                    {
                        IconName = "ic_togobag_toggle",
                        Title = AppStrings.OrderForPickup,
                    },

                    new ToggleOption
                    {
                        IconName = "ic_location_delivery_pin",
                        Title = AppStrings.OrderForDelivery,
                    },
                ];
        }

        public override async Task InitializeAsync()
        {
            HideBackButton = Navigation.IsRootView();

            // Waits only when ApplyQueryAttributes has already started; with a deep link, the wait
            // includes its 200 ms delay before the task is completed.
            if (activeQueryParams != null && navigationParamProcessingCompleteTcs != null)
            {
                await navigationParamProcessingCompleteTcs?.Task;
            }

            // Without a LocationViewContext parameter, falls back to the pickup tab with the
            // categories route.
            viewContext ??= new()
            {
                Route = "CategoriesViewModel",
                InitialSelectedTab = OrderFlowType.Pickup
            };

            IsOrderModeToggleVisible = viewContext.IsOrderModeToggleVisible;
            PageTitle = viewContext.ScreenTitle;

            navigationParamProcessingCompleteTcs = null;

            DisplayInfo display = await DeviceInfo.GetDisplayInfoAsync();

            ShouldRenderScreenInSmallMode = display.Height <= Constants.SmallDevicePixelHeightThreshold;
            PickupModeViewModel.ShouldRenderScreenInSmallMode = ShouldRenderScreenInSmallMode;

            // On first appearance no option is selected, so the context's initial tab is chosen;
            // on later appearances the current selection is kept and only that tab is
            // re-initialized.
            if (LocationModeOptions.FirstOrDefault(x => x.IsSelected) == null)
            {
                await ToggleLocationModeAsync(viewContext.InitialSelectedTab);
            }
            else
            {
                await InitLocationTabsIfNeededAsync();
            }

            await base.InitializeAsync();

            // Cleared so that a later InitializeAsync without new parameters does not wait.
            activeQueryParams = null;

            IsInitialized = true;

            FirebaseAnalytics.TrackScreenView(AnalyticsScreen.Locations);
        }

        public override Task DisappearAsync()
        {
            // The child disappear tasks are started but not awaited, so this returns before they
            // finish.
            PickupModeViewModel?.DisappearAsync();
            DeliveryModeViewModel?.DisappearAsync();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Runs as async void, so callers cannot await it; completing the shared task is how
        /// InitializeAsync learns that processing is done.
        /// </summary>
        public override async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            activeQueryParams = query.ToDictionary(entry => entry.Key, entry => entry.Value);

            var hasViewContext = query.TryGetValue("LocationViewContext", out var viewContextObject);

            if (hasViewContext)
            {
                viewContext = (LocationViewContext)viewContextObject;

                // With the toggle hidden the mode cannot be switched, so the screen is pinned to
                // pickup whatever tab was requested.
                if (!viewContext.IsOrderModeToggleVisible)
                {
                    viewContext.InitialSelectedTab = OrderFlowType.Pickup;
                }
            }

            object deepLinkUrlInfoObj = null;
            var hasDeepLinkUrlInfo = query?.TryGetValue("DeepLinkUrlInfo", out deepLinkUrlInfoObj) ?? false;
            if (hasDeepLinkUrlInfo)
            {
                var deepLinkUrlInfo = deepLinkUrlInfoObj as DeepLinkUrlInfo;
                await Task.Delay(200); // To make navigation smooth
                if (!string.IsNullOrEmpty(deepLinkUrlInfo.SubRoute))
                {
                    // Navigation to the sub-route is posted to the main thread after the busy
                    // state is cleared; the context's Location is passed when a context exists,
                    // otherwise the other overload is used.
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await SetIsBusyAsync(false);
                        if (viewContext != null)
                        {
                            await Navigation.NavigateToAsync(deepLinkUrlInfo.SubRoute, viewContext?.Location, false);
                        }
                        else
                        {
                            await Navigation.NavigateToAsync(deepLinkUrlInfo.SubRoute, false, true);
                        }
                    });
                }
            }

            // Empties the caller's dictionary after reading it; the values survive in the
            // activeQueryParams copy made above.
            query.Clear();

            // Null-conditional because the task is dropped after the first InitializeAsync.
            navigationParamProcessingCompleteTcs?.TrySetResult();
        }

        private async Task ToggleLocationModeAsync(OrderFlowType orderLocationMode)
        {
            // Every option is cleared first so that exactly one stays selected; First throws if no
            // option has the matching title.
            LocationModeOptions.ForEach(x => x.IsSelected = false);

            if (orderLocationMode == OrderFlowType.Pickup)
            {
                LocationModeOptions.First(x => x.Title == AppStrings.OrderForPickup).IsSelected = true;
            }
            else
            {
                LocationModeOptions.First(x => x.Title == AppStrings.OrderForDelivery).IsSelected = true;
            }

            await InitLocationTabsIfNeededAsync();

            // IsPickup and IsDelivery are computed from the options and raise no change events
            // themselves, so they are announced here after the selection changes.
            OnPropertyChanged(nameof(IsPickup));
            OnPropertyChanged(nameof(IsDelivery));
        }

        [RelayCommand]
        private async Task LocationModeToggledAsync(ToggleOption selectedOption)
        {
            // Reads IsSelected as it already stands on the options, announces the derived flags,
            // and when pickup is selected clears the delivery search before initializing the
            // chosen tab.
            OnPropertyChanged(nameof(IsPickup));
            OnPropertyChanged(nameof(IsDelivery));

            if (IsPickup)
            {
                DeliveryModeViewModel.SearchBarClearButtonTapped();
            }

            await InitLocationTabsIfNeededAsync();
        }

        private async Task InitLocationTabsIfNeededAsync()
        {
            // Both children get the same context object, but only the selected one is initialized;
            // with nothing selected, neither is.
            PickupModeViewModel.ViewContext = viewContext;
            DeliveryModeViewModel.ViewContext = viewContext;

            if (IsPickup)
            {
                await PickupModeViewModel.InitializeAsync();
            }
            else if (IsDelivery)
            {
                await DeliveryModeViewModel.InitializeAsync();
            }
        }

        /// <summary>
        /// False when the options are null or the pickup entry is not selected.
        /// </summary>
        public bool IsPickup => LocationModeOptions?.FirstOrDefault(x => x.IsSelected == true && x.Title == AppStrings.OrderForPickup) != null;

        public bool IsDelivery => LocationModeOptions?.FirstOrDefault(x => x.IsSelected == true && x.Title == AppStrings.OrderForDelivery) != null;

    }
}
