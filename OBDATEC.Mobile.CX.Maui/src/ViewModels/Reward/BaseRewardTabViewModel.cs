/*
 * Abstract base for reward tab view models that routes all data loading through the subclass's
 * LoadRewardsDataAsync, using a cache state service. Initialization awaits a cache load and then
 * starts a remote load in the background, while pull-to-refresh goes straight to the network.
 * Commands navigate to login, sign-up, benefits, scan and ordering. Any change to RewardsPoints is
 * forwarded to PointsUpdated subscribers.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Benefits;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward;

public abstract partial class BaseRewardTabViewModel : BaseViewModel
{
    protected readonly ICacheStateService cacheStateService;
    public readonly IMessengerProvider messengerProvider;
    [ObservableProperty]
    protected bool isGuestUser;
    [ObservableProperty]
    protected string title;
    [ObservableProperty]
    protected List<string> sliderIntervals;
    [ObservableProperty]
    protected int rewardsPoints;
    [ObservableProperty]
    protected bool isRefreshing;

    public event EventHandler<int> PointsUpdated;

    public RewardTemplate Tab { get; private set; }

    public BaseRewardTabViewModel(RewardTemplate tab, IMessengerProvider messengerProvider,
        ICacheStateService cacheStateService)
    {
        Tab = tab;
        this.messengerProvider = messengerProvider;
        // Evaluated once at construction; nothing in this class updates it afterwards if the user
        // signs in.
        IsGuestUser = !IsAuthenticated;
        // Tick labels for the points slider, from zero in steps of 1000, with the last label
        // marking no upper bound.
        SliderIntervals = new List<string> { "0", "1000", "2000", "3000", "4000", "5000", "∞" };

        this.cacheStateService = cacheStateService;
        // The service is configured here, before InitializeAsync uses it, so that its busy
        // indicator and loader delegates point at this view model.
        this.cacheStateService.CatchExceptions = false;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.InternalLoadAsync = LoadRewardsDataAsync;
    }

    [RelayCommand]
    protected virtual async Task LoginAsync()
    {
        await Navigation.NavigateToAsync(nameof(LogInViewModel));
    }

    [RelayCommand]
    protected virtual async Task SignUpAsync()
    {
        await Navigation.NavigateToAsync(nameof(SignUpViewModel));
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // The cached load is awaited first so cached data can show at once; the remote load is not
        // awaited, so IsInitialized becomes true before it finishes.
        await cacheStateService.LoadFromCacheAsync();
        cacheStateService.LoadFromRemoteInBackground();
        IsInitialized = true;
    }

    /// <summary>
    /// Loads the rewards data.
    /// </summary>
    /// <param name="fromCache">If <c>true</c>, tries to load from cache first. Otherwise always loads from remote (network).</param>
    public abstract Task LoadRewardsDataAsync(bool fromCache);

    /// <summary>
    /// Handles the view benefits button tapped command.
    /// </summary>
    [RelayCommand]
    public async Task ViewBenefitsButtonTappedAsync()
    {
        await Navigation.ShowModalPopupAsync<BenefitsViewModel, object, bool>(null);
    }

    /// <summary>
    /// Handles the scan in store button tapped command.
    /// </summary>
    [RelayCommand]
    public async Task ScanInStoreButtonTappedAsync()
    {
        await Navigation.NavigateToAsync("///Earn");
    }

    [RelayCommand]
    protected virtual async Task RefreshTabDataAsync()
    {
        IsRefreshing = true;

        // Passing false skips the cache and forces a network load.
        await LoadRewardsDataAsync(false);

        // Reached only if the load completes without throwing; otherwise IsRefreshing stays true.
        IsRefreshing = false;
    }

    [RelayCommand]
    private async Task OrderNowButtonTappedAsync()
    {
        var locationViewContext = new LocationViewContext
        {
            Route = nameof(CategoriesViewModel),
            InitialSelectedTab = OrderFlowType.Delivery
        };

        await Navigation.NavigateToAsync($"//{NavigationTabs.Order}", locationViewContext);
    }

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);

        // Runs after the base notification, so subscribers receive the new RewardsPoints value on
        // every change, including the first assignment.
        if (e.PropertyName == nameof(RewardsPoints))
        {
            PointsUpdated?.Invoke(this, RewardsPoints);
        }
    }

    protected async Task ShowRewardOfferDiscountNotRedeemErrorAsync(bool forReward)
    {
        // When forReward is true, the heading asks the user to remove the offer; otherwise it asks
        // them to remove the reward.
        var title = forReward ? AppStrings.WithRewardRemoveOfferHeading : AppStrings.WithOfferRemoveRewardHeading;

        await ShowAlertAsync(
            title,
            AppStrings.OneOfferOrRewardMessage,
            true,
            new DialogButtonItem { Title = AppStrings.OkGotItButton });
    }

    protected void ResetTabInitilizationStatus()
    {
        // Clearing the flag and resetting the service lets a later InitializeAsync load again from
        // cache and remote; the null-conditional tolerates a missing service.
        IsInitialized = false;
        cacheStateService?.Reset();
    }
}
