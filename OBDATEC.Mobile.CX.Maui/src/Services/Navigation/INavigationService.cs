using System.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Navigation;

/// <summary>
/// App navigation: routes, popups and tab resets.
/// </summary>
public interface INavigationService
{
    Task InitializeAsync();
    /// <summary>
    /// This overload passes a single object rather than a dictionary of parameters.
    /// isAnimated, animate and animated all ask for the animation; modalView shows the page
    /// modally; clearNavStack trims the current tab to its root first; isPopingCurrentPage takes
    /// the page navigated from off the stack; refreshPreviousPage reloads the page shown when
    /// going back; disableSelectableState keeps the page navigated from from taking taps meanwhile.
    /// </summary>
    Task NavigateToAsync(string route, object parameters, bool isAnimated = true, bool animate = true, bool animated = true,
        bool modalView = false, bool clearNavStack = false, bool isPopingCurrentPage = false, bool refreshPreviousPage = false, bool disableSelectableState = false);
    /// <summary>
    /// Parameters are optional. canGoBackToRoot defaults to true.
    /// </summary>
    Task NavigateToAsync(string route, IDictionary<string, object> routeParameters = null, bool isAnimated = true, bool canGoBackToRoot = true,
        bool animate = true, bool animated = true, bool modalView = false, bool clearNavStack = false, bool isPopingCurrentPage = false,
        bool refreshPreviousPage = false, bool disableSelectableState = false);
    /// <summary>
    /// animated false or hideAnimation true drop the animation; refreshPreviousPage reloads the
    /// page that comes back into view.
    /// </summary>
    Task PopAsync(IDictionary<string, object> routeParameters = null, bool isAnimated = true, bool animated = true, bool hideAnimation = false, bool refreshPreviousPage = false);
    Task PopModalPopupAsync(bool isAnimated = true);
    bool CanGoBack { get; set; }
    bool CanGoBackToRoot { get; set; }
    /// <summary>
    /// Shows a popup for TViewModel, passes it the input and returns its output.
    /// </summary>
    Task<TOutput> ShowModalPopupAsync<TViewModel, TInput, TOutput>(TInput input) where TViewModel : INotifyPropertyChanged;
    void SetOrderTabView();
    Task NavigateToOrderStatusAsync(UserOrderInfo userOrderInfo);
    /// <summary>
    /// A call with just a param is ambiguous between this and the next overload; pass both
    /// arguments to choose this one.
    /// </summary>
    Task NavigateToMyOrderViewAsync(object param = null, bool resetCurrentTabNavigation = true);
    Task NavigateToMyOrderViewAsync(object param);
    Task UpdateRootViewForOrderTabAsync(object param = null);
    Task UpdateRootViewForOrderTabToOrderStatusAsync(UserOrderInfo userOrderInfo);
    Task ResetTabViewsAsync();
    /// <summary>
    /// navigationDepth is a string route depth, not a count.
    /// </summary>
    Task NavigateFromLocationViewAsync(string navigationDepth, object param = null);
    void ResetCurrentTab();
    Type GetOrderStatusViewType(UserOrderInfo userOrderInfo);
    bool IsRootView();
    void ClearTitlePage();
    bool IsPageCurrentlyVisible(Type viewType);
}
