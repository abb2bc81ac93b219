/*
 * Wraps .NET MAUI Shell and Mopups navigation for the app. It covers route navigation (pushed or
 * modal), going back, popups that return a result, and the Order tab, whose root page is swapped
 * between a location page, an order page and order-status pages depending on cart and order state.
 * InitializeAsync hooks the Shell Navigating and Navigated events. On a tab switch, Navigating
 * records the section being left and logs analytics, and Navigated trims that section to its root
 * and may replace the Order root. Tabs are found by using the NavigationTabs value as an index
 * into the current TabBar, so the enum order must match the tab order.
 */
using Mopups.Interfaces;
using System.ComponentModel;
using System.Reflection;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.FoodLocker;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Views.Base;
using OBDATEC.Mobile.CX.Maui.Views.Location;
using OBDATEC.Mobile.CX.Maui.Views.Order;
using OBDATEC.Mobile.CX.Maui.Views.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;

namespace OBDATEC.Mobile.CX.Maui.Services.Navigation;

public class MauiNavigationService : INavigationService
{
    readonly IPopupNavigation popupNavigation;
    readonly IServiceProvider serviceProvider;
    private readonly IShoppingCartService shoppingCartService;
    readonly IDeviceInfoProvider deviceInfoProvider;
    readonly IMessengerProvider messengerProvider;
    private readonly IFirebaseAnalytics firebaseAnalytics;
    private bool isOrderViewNavigationCancelled = false;
    /// <summary>
    /// Used on Android only: the first Order root page that implements ITitleViewUpdate, cached by
    /// ReplaceShellContentAsync so later root swaps can push their title to it; ClearTitlePage
    /// drops it.
    /// </summary>
    private ITitleViewUpdate titlePage;
    bool canGoBack = true;
    bool canGoBackToRoot = true;
    /// <summary>
    /// Location before the navigation now in progress; it stays empty until the first Navigating
    /// event, which keeps that first event from capturing a section to trim.
    /// </summary>
    private string _previousRoute = string.Empty;
    /// <summary>
    /// Section being left by a tab switch; set in Current_Navigating and consumed and cleared in
    /// Current_Navigated.
    /// </summary>
    private ShellSection sectionLeft;

    public MauiNavigationService(IPopupNavigation popupNavigation,
                                 IServiceProvider serviceProvider,
                                 IShoppingCartService shoppingCartService,
                                 IDeviceInfoProvider deviceInfoProvider,
                                 IMessengerProvider messengerProvider,
                                 IFirebaseAnalytics firebaseAnalytics)
    {
        this.popupNavigation = popupNavigation;
        this.serviceProvider = serviceProvider;
        this.shoppingCartService = shoppingCartService;
        this.deviceInfoProvider = deviceInfoProvider;
        this.messengerProvider = messengerProvider;
        this.firebaseAnalytics = firebaseAnalytics;
    }

    /// <summary>
    /// Needs Shell.Current to be set. Each call adds the handlers again, so it should run once.
    /// </summary>
    public Task InitializeAsync()
    {
        Shell.Current.Navigating += Current_Navigating;
        Shell.Current.Navigated += Current_Navigated;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Runs before every Shell navigation, including pushes and pops, not only tab switches.
    /// </summary>
    private async void Current_Navigating(object sender, ShellNavigatingEventArgs e)
    {
        // On a tab switch, the stack of the tab being left is trimmed to its root once the switch
        // is done (Current_Navigated), so returning to it starts fresh and its root doesn't appear
        // again while it is still on screen. This is skipped for the very first navigation, when
        // no previous route has been recorded yet.
        if ((e.Source is ShellNavigationSource.ShellItemChanged or ShellNavigationSource.ShellSectionChanged) && !string.IsNullOrEmpty(_previousRoute))
        {
            sectionLeft = Shell.Current.CurrentItem?.CurrentItem;
        }

        // Recorded after the check above, so that check sees the location from the navigation
        // before this one.
        _previousRoute = e.Current.Location.OriginalString;
        if (e.Source is ShellNavigationSource.ShellItemChanged or ShellNavigationSource.ShellSectionChanged)
        {
            await OnTabChangingAsync(e);
        }
    }

    /// <summary>
    /// Runs after a navigation completes; the trimming waits until now so the tab being left is no
    /// longer on screen.
    /// </summary>
    private async void Current_Navigated(object sender, ShellNavigatedEventArgs e)
    {
        if (e.Source is ShellNavigationSource.ShellItemChanged or ShellNavigationSource.ShellSectionChanged)
        {
            ResetToRoot(sectionLeft);
            // Cleared so a later tab switch that captured nothing does not trim a stale section.
            sectionLeft = null;
            await OnTabChangedAsync(e);
        }
    }

    private Task OnTabChangingAsync(ShellNavigatingEventArgs args)
    {
        // Keeps the last path segment of the target, e.g. "//Home/Menu" gives "Menu" and "//Order"
        // gives "Order".
        var currentLocationLastPart = args.Target.Location.OriginalString.Split('/')?.Last();

        firebaseAnalytics.NavigationClick(currentLocationLastPart, currentLocationLastPart);
        return Task.CompletedTask;
    }

    /// <summary>
    /// If the user leaves the Order tab while its root is an order-status page, that root is
    /// replaced. It becomes LocationView when the cart is empty and MyOrderView otherwise, so
    /// returning shows the ordering flow.
    /// </summary>
    private async Task OnTabChangedAsync(ShellNavigatedEventArgs args)
    {
        var previousShellItemUri = args.Previous.Location;
        var previousTab = previousShellItemUri.ExtractTab();
        if(previousTab == NavigationTabs.Order)
        {
            var orderTabSection = GetShellSection(previousTab);
            if (orderTabSection.CurrentItem.Content is BaseOrderStatusContentPage)
            {
                if (shoppingCartService.IsEmptyStatus)
                {
                    await this.ReplaceShellContentAsync<LocationView>(orderTabSection);
                }
                else
                {
                    await this.ReplaceShellContentAsync<MyOrderView>(orderTabSection);
                }
            }
        }
    }
    
    /// <summary>
    /// Overwritten on every call to the dictionary overload of NavigateToAsync with that call's
    /// canGoBackToRoot argument.
    /// </summary>
    public bool CanGoBack
    {
        get => canGoBack;
        set => canGoBack = value;
    }

    public bool CanGoBackToRoot
    {
        get => canGoBackToRoot;
        set => canGoBackToRoot = value;
    }

    /// <summary>
    /// A non-dictionary argument is wrapped in a one-entry dictionary keyed by its runtime type
    /// name; a UserOrderInfo, for example, arrives as {"UserOrderInfo": info}, which receivers read
    /// by that key. A null argument gives an empty dictionary.
    /// </summary>
    public async Task NavigateToAsync(string route, object parameters, bool isAnimated = true, bool animate = true, bool animated = true,
        bool modalView = false, bool clearNavStack = false, bool isPopingCurrentPage = false, bool refreshPreviousPage = false, bool disableSelectableState = false)
    {
        if(parameters is IDictionary<string, object> dict)
        {
            await NavigateToAsync(route, dict, isAnimated, true, animate, animated, modalView, clearNavStack, isPopingCurrentPage, refreshPreviousPage, disableSelectableState);
            return;
        }

        var param = new Dictionary<string, object>();
        if (parameters != null)
        {
            param.Add(parameters?.GetType().Name, parameters);
        }

        await NavigateToAsync(route, param, isAnimated, true, animate, animated, modalView, clearNavStack, isPopingCurrentPage, refreshPreviousPage, disableSelectableState);
    }

    /// <summary>
    /// The three animation flags are combined with AND, so any one of them set to false turns
    /// animation off.
    /// </summary>
    public async Task NavigateToAsync(string route, IDictionary<string, object> routeParameters = null, bool isAnimated = true, bool canGoBackToRoot = true,
        bool animate = true, bool animated = true, bool modalView = false, bool clearNavStack = false, bool isPopingCurrentPage = false,
        bool refreshPreviousPage = false, bool disableSelectableState = false)
    {
        CanGoBack = canGoBackToRoot;
        var withAnimation = isAnimated && animate && animated;
        var fromPage = Shell.Current.CurrentPage;

        // Disabling the source page blocks repeated taps while the navigation runs; the finally
        // block enables it again even if navigation throws.
        if (disableSelectableState && fromPage != null)
        {
            fromPage.IsEnabled = false;
        }

        try
        {
            // Trimming first makes the new page land directly on top of the tab's root.
            if (clearNavStack)
            {
                ResetCurrentTab();
            }

            if (modalView)
            {
                // Resolves the page registered for the route through the service provider.
                // PushModalAsync takes no parameters, so they are applied to the view model here,
                // as a copy of the dictionary.
                var page = (Page)Routing.GetOrCreateContent(route, serviceProvider);
                if (routeParameters != null && page.BindingContext is IQueryAttributable queryAttributable)
                {
                    queryAttributable.ApplyQueryAttributes(new Dictionary<string, object>(routeParameters));
                }

                // Shell shows a pushed page that carries a registered route as a new page made from
                // that route; without the route it shows this page, which has the parameters.
                page.ClearValue(Routing.RouteProperty);
                await Shell.Current.Navigation.PushModalAsync(page, withAnimation);
            }
            else
            {
                ShellNavigationState state = new ShellNavigationState(route);
                // The overload with parameters is used only when some were given.
                await (routeParameters == null ? Shell.Current.GoToAsync(state, withAnimation) : Shell.Current.GoToAsync(state, withAnimation, routeParameters));
            }

            // Removes the source page after the new page is shown, so Back skips it. It is skipped
            // when the current page did not change or the source page is not in the pushed stack.
            if (isPopingCurrentPage && fromPage != null && fromPage != Shell.Current.CurrentPage
                && Shell.Current.Navigation.NavigationStack.Contains(fromPage))
            {
                Shell.Current.Navigation.RemovePage(fromPage);
            }

            // Re-initializes whatever page is current after the navigation, which is the
            // destination page here.
            if (refreshPreviousPage)
            {
                await RefreshCurrentPageAsync();
            }
        }
        finally
        {
            if (disableSelectableState && fromPage != null)
            {
                fromPage.IsEnabled = true;
            }
        }
    }

    /// <summary>
    /// ".." goes back one level. hideAnimation set to true forces no animation whatever the other
    /// flags say, and a refresh then re-initializes the page returned to.
    /// </summary>
    public async Task PopAsync(IDictionary<string, object> routeParameters = null, bool isAnimated = true, bool animated = true, bool hideAnimation = false, bool refreshPreviousPage = false)
    {
        var withAnimation = isAnimated && animated && !hideAnimation;
        await (routeParameters == null ? Shell.Current.GoToAsync("..", withAnimation) : Shell.Current.GoToAsync("..", withAnimation, routeParameters));

        if (refreshPreviousPage)
        {
            await RefreshCurrentPageAsync();
        }
    }

    /// <summary>
    /// Reloads the page now in view by initializing its view model again.
    /// </summary>
    private Task RefreshCurrentPageAsync() =>
        Shell.Current.CurrentPage?.BindingContext is BaseViewModel viewModel ? viewModel.InitializeAsync() : Task.CompletedTask;

    /// <summary>
    /// Pops every Mopups popup. Any exception is swallowed, so the call always completes.
    /// </summary>
    public async Task PopModalPopupAsync(bool isAnimated = true)
    {
        try
        {
            await popupNavigation.PopAllAsync(isAnimated);
        }
        catch { }
    }

    /// <summary>
    /// Resolves the popup page for the view model type and pushes it. If its view model implements
    /// IModalPopupParam with matching types, the task completes only when that view model returns
    /// its result. Otherwise default(TOutput) is returned right after the push and the popup stays
    /// open.
    /// </summary>
    public async Task<TOutput> ShowModalPopupAsync<TViewModel, TInput, TOutput>(TInput input) where TViewModel : INotifyPropertyChanged
    {
        var popupPage = serviceProvider.GetPopupPage(typeof(TViewModel));
        var viewModel = popupPage.BindingContext;

        await popupNavigation.PushAsync(popupPage);

        if (viewModel is IModalPopupParam<TInput, TOutput> inputOutputPopup)
        {
            return await inputOutputPopup.GetResultAsync(input);
        }

        return default;
    }

    /// <summary>
    /// Sets the Order tab content directly, without routing: LocationView for an empty cart,
    /// MyOrderView otherwise.
    /// </summary>
    public void SetOrderTabView()
    {
        var orderTab = GetTab(NavigationTabs.Order);
        if(shoppingCartService.IsEmptyStatus)
        {
            orderTab.Content = ServicesProvider.GetProvider<LocationView>();
        }
        else
        {
            orderTab.Content = ServicesProvider.GetProvider<MyOrderView>();
        }
    }

    /// <summary>
    /// Route names are view model class names. Arms are tried in order, so each guarded arm must
    /// stay above the plain arm of the same pickup type. DriveThru with Timer mode goes to
    /// DigitalLaneOrderStatusViewModel, while DriveThru with no location goes to
    /// DriveThruOrderStatusViewModel. An unlisted pickup type completes without navigating.
    /// </summary>
    public async Task NavigateToOrderStatusAsync(UserOrderInfo userOrderInfo)
    {
        await (userOrderInfo.PickupType switch
        {
            PickupType.DineIn when userOrderInfo.CheckInInfo?.IsCheckInRequired ?? false => NavigateToAsync(nameof(TableCheckInOrderStatusViewModel), userOrderInfo),
            PickupType.DineIn => NavigateToAsync(nameof(DineInOrderStatusViewModel), userOrderInfo),
            PickupType.TakeOut when userOrderInfo.FoodLockerInfo != null && userOrderInfo.FoodLockerInfo?.Status != null => NavigateToAsync(nameof(FoodLockerOrderStatusViewModel), userOrderInfo),
            PickupType.TakeOut => NavigateToAsync(nameof(TakeOutOrderStatusViewModel), userOrderInfo),
            PickupType.DriveThru when userOrderInfo.Location?.DriveThruMode == DriveThruMode.Endless => NavigateToAsync(nameof(DigitalDriveThruLaneOrderStatusViewModel), userOrderInfo),
            PickupType.DriveThru when userOrderInfo.Location?.DriveThruMode == DriveThruMode.Timer => NavigateToAsync(nameof(DigitalLaneOrderStatusViewModel), userOrderInfo),
            PickupType.DriveThru => NavigateToAsync(nameof(DriveThruOrderStatusViewModel), userOrderInfo),
            PickupType.Curbside => NavigateToAsync(nameof(CurbsideOrderStatusViewModel), userOrderInfo),
            PickupType.Delivery => NavigateToAsync(nameof(DeliveryOrderStatusViewModel), userOrderInfo),
            _ => Task.CompletedTask,
        });
    }

    /// <summary>
    /// Returns the view type for the same cases as NavigateToOrderStatusAsync, so the two switches
    /// must be kept in step; an unlisted pickup type gives null.
    /// </summary>
    public Type GetOrderStatusViewType(UserOrderInfo userOrderInfo)
    {
        return userOrderInfo.PickupType switch
        {
            PickupType.DineIn when userOrderInfo.CheckInInfo?.IsCheckInRequired ?? false => typeof(TableCheckInOrderStatusView),
            PickupType.DineIn => typeof(DineInOrderStatusView),
            PickupType.TakeOut when userOrderInfo.FoodLockerInfo != null && userOrderInfo.FoodLockerInfo?.Status != null => typeof(FoodLockerOrderStatusView),
            PickupType.TakeOut => typeof(TakeOutOrderStatusView),
            PickupType.DriveThru when userOrderInfo.Location?.DriveThruMode == DriveThruMode.Endless => typeof(DigitalDriveThruLaneOrderStatusView),
            PickupType.DriveThru when userOrderInfo.Location?.DriveThruMode == DriveThruMode.Timer => typeof(DigitalLaneOrderStatusView),
            PickupType.DriveThru => typeof(DriveThruOrderStatusView),
            PickupType.Curbside => typeof(CurbsideOrderStatusView),
            PickupType.Delivery => typeof(DeliveryOrderStatusView),
            _ => null,
        };
    }

    /// <summary>
    /// When GetOrderStatusViewType returns null, nothing changes.
    /// </summary>
    public async Task UpdateRootViewForOrderTabToOrderStatusAsync(UserOrderInfo userOrderInfo)
    {
        var orderTabSection = GetShellSection(NavigationTabs.Order);
        var orderTabSectionType = GetOrderStatusViewType(userOrderInfo);

        if (orderTabSectionType != null)
        {
            // The replacement method is generic and private, so it is found by name through
            // reflection and closed over the runtime view type. If no method has that name the
            // lookup gives null and nothing happens; the name must also stay unique.
            var method = typeof(MauiNavigationService)
                .GetMethod("ReplaceShellContentAsync", BindingFlags.NonPublic | BindingFlags.Instance)
                ?.MakeGenericMethod(orderTabSectionType);
            if (method != null)
            {
                // The arguments match ReplaceShellContentAsync's parameters: the section, no route
                // to navigate to, and the order info as its parameter.
                await (Task)method.Invoke(this, new object[] { orderTabSection, null, userOrderInfo });
            }
        }
    }

    public async Task NavigateToMyOrderViewAsync(object param = null, bool resetCurrentTabNavigation = true)
    {
        // Captured before switching tabs, so the section the user came from can be trimmed
        // afterwards.
        var currentSection = CurrentTabBar.CurrentItem;

        // With one argument this resolves to the single-parameter overload below, because the
        // overload that needs no default values is preferred.
        await NavigateToMyOrderViewAsync(param);
        await NavigateToAsync($"//{NavigationTabs.Order}", null);

        if (resetCurrentTabNavigation)
        {
            ResetToRoot(currentSection);
        }
    }

    /// <summary>
    /// Reuses an existing MyOrderView root when its view model is a MyOrderViewModel: it applies
    /// the parameters and pops the tab to that root. Otherwise the root is swapped through
    /// UpdateRootViewForOrderTabAsync. In both cases it ends on the Order tab.
    /// </summary>
    public async Task NavigateToMyOrderViewAsync(object param)
    {
        var orderTabSection = GetShellSection(NavigationTabs.Order);

        if ((orderTabSection.CurrentItem.Content as MyOrderView)?.BindingContext is MyOrderViewModel myOrderViewModel)
        {
            if (param != null)
            {
                // Only a Dictionary<string, object> is passed as is; any other object, including
                // other dictionary types, is wrapped under its type name.
                var paramDict = param as Dictionary<string, object> ?? new Dictionary<string, object>() { { param.GetType().Name, param } };
                myOrderViewModel.ApplyQueryAttributes(paramDict);
            }

            await orderTabSection.CurrentItem.Navigation.PopToRootAsync();
        }
        else
        {
            await UpdateRootViewForOrderTabAsync(param);
        }

        if (Shell.Current.CurrentItem.CurrentItem != orderTabSection)
        {
            await NavigateToAsync($"//{NavigationTabs.Order}", null);
        }
    }

    /// <summary>
    /// Toggles the root. MyOrderView becomes LocationView and the app then goes to the Home tab;
    /// LocationView becomes MyOrderView and stays in place. Any other root, such as a status page,
    /// is left unchanged.
    /// </summary>
    public async Task UpdateRootViewForOrderTabAsync(object param = null)
    {
        var orderTabSection = GetShellSection(NavigationTabs.Order);
        if (orderTabSection.CurrentItem.Content is MyOrderView)
        {
            await this.ReplaceShellContentAsync<LocationView>(orderTabSection, $"//{NavigationTabs.Home}", param);
        }
        else if (orderTabSection.CurrentItem.Content is LocationView)
        {
            await this.ReplaceShellContentAsync<MyOrderView>(orderTabSection, null, param);
        }
    }

    /// <summary>
    /// Sets the Order root back to LocationView, then trims every tab except the one titled with
    /// NavigationTabs.More's name, so tab titles must match the enum names.
    /// </summary>
    public async Task ResetTabViewsAsync()
    {
        var orderTabSection = GetShellSection(NavigationTabs.Order);

        if (orderTabSection.CurrentItem.Content is not LocationView)
        {
            await this.ReplaceShellContentAsync<LocationView>(orderTabSection);
        }
        foreach (var tab in CurrentTabBar.Items)
        {
            if(!tab.Title.Equals(NavigationTabs.More.ToString()))
            {
                ResetToRoot(tab);
            }
        }
    }

    public void ResetCurrentTab()
    {
        var section = Shell.Current.CurrentItem.CurrentItem;
        ResetToRoot(section);
    }

    /// <summary>
    /// Removes pages above the root one at a time, always at index 1. For example, [root, A, B]
    /// becomes [root, B], then [root]. A null section is ignored.
    /// </summary>
    private void ResetToRoot(ShellSection section)
    {
        if (section == null)
        {
            return;
        }

        while (section.Navigation.NavigationStack.Count > 1)
        {
            section.Navigation.RemovePage(section.Navigation.NavigationStack[1]);
        }
    }

    /// <summary>
    /// Already on the Order tab, the given relative route is followed. From another tab, it
    /// switches to //Order and then trims the tab that was left to its root.
    /// </summary>
    public async Task NavigateFromLocationViewAsync(string navigationDepth, object param = null)
    {
        var section = CurrentTabBar.CurrentItem;
        if (section.Title == NavigationTabs.Order.ToString())
        {
            await NavigateToAsync(navigationDepth, param);
        }
        else
        {
            await NavigateToAsync($"//{NavigationTabs.Order}", param);

            while (section.Navigation.NavigationStack.Count > 1)
            {
                section.Navigation.RemovePage(section.Navigation.NavigationStack[1]);
            }
        }
    }

    /// <summary>
    /// True when the current section holds at most one page, and also when its stack cannot be
    /// read, since the count then counts as 0.
    /// </summary>
    public bool IsRootView() => (Shell.Current.CurrentItem.CurrentItem.Navigation?.NavigationStack?.Count ?? 0) < 2;

    public void ClearTitlePage()
    {
        // titlePage is only ever set on Android, so there is nothing to clear elsewhere.
        if (!deviceInfoProvider.IsAndroid) return;

        titlePage = null;
    }

    /// <summary>
    /// Builds a new ShellContent, resolves a fresh page from ServicesProvider, applies the
    /// parameter to its BaseViewModel, and puts the content in the section's first slot.
    /// </summary>
    private async Task ReplaceShellContentAsync<TView>(ShellSection orderTabSection, string navigateToRoute = null, object param = null) where TView : Page
    {
        // Every replacement reuses the route "Order", so "//Order" keeps resolving to this section
        // whatever its root is.
        var contentRoute = $"{NavigationTabs.Order}";
        ShellContent content = new ()
        {
            Title = contentRoute,
            Route = contentRoute
        };

        var page = ServicesProvider.GetProvider<TView>();
        if (param != null)
        {
            if (page.BindingContext is BaseViewModel viewModel)
            {
                if (param is Dictionary<string, object> param1)
                {
                    viewModel.ApplyQueryAttributes(param1);
                }
                else
                {
                    // A non-dictionary parameter is keyed by its runtime type name, as in
                    // NavigateToAsync.
                    viewModel.ApplyQueryAttributes(new Dictionary<string, object> { { param.GetType().Name, param } });
                }
            }
        }

        content.Content = page;

        if (deviceInfoProvider.IsAndroid)
        {
            // Only the first ITitleViewUpdate root found is cached, read before the slot is
            // replaced; it is kept until ClearTitlePage.
            if (orderTabSection.Items[0].Content is ITitleViewUpdate _firstPage && titlePage == null)
            {
                titlePage = _firstPage;
            }

            if(Shell.GetTitleView(page) is TitleView titleView)
            {
            titlePage?.UpdatePageTitle(titleView.Title);
        }
        }

        orderTabSection.Items[0] = content;

        // After the swap, it either follows the given route or pops leftover pages without
        // animation so the new root is visible.
        if (navigateToRoute != null)
        {
            await NavigateToAsync(navigateToRoute);
        }
        else if(orderTabSection.CurrentItem.Navigation.NavigationStack.Count > 1)
        {
            await orderTabSection.CurrentItem.Navigation.PopToRootAsync(false);
        }
    }

    private ShellContent GetTab(NavigationTabs navigationTabs)
    {
        return GetShellSection(navigationTabs).CurrentItem;
    }

    /// <summary>
    /// The enum value is used as the position in the tab bar; the result is null when that position
    /// is past the last tab.
    /// </summary>
    private ShellSection GetShellSection(NavigationTabs navigationTabs)
    {
        return CurrentTabBar.Items.ElementAtOrDefault((int)navigationTabs);
    }

    /// <summary>
    /// The shown item if it is a TabBar, otherwise the first TabBar among the Shell items, or null
    /// if there is none.
    /// </summary>
    private TabBar CurrentTabBar
    {
        get
        {
            return Shell.Current.CurrentItem as TabBar ?? Shell.Current.Items.OfType<TabBar>()?.FirstOrDefault();
        }
    }
    
    /// <summary>
    /// Exact type match: a page of a derived type does not count.
    /// </summary>
    public bool IsPageCurrentlyVisible(Type viewType)
	{
        return Shell.Current.CurrentPage.GetType() == viewType;
	}
}
