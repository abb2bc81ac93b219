/*
 * Runs a three-tab rewards screen (My Rewards, All Rewards, Offers), where each tab is backed by a
 * child view model that, for signed-in users, is initialized the first time its tab is shown.
 * ApplyQueryAttributes may store a pending tab before InitializeAsync runs; InitializeAsync then
 * selects that tab, or picks one based on whether the member holds any rewards. Every selection
 * goes through SelectTabAsync into UpdateTabStatesAsync, which sets the visibility flags and
 * initializes or refreshes the chosen child. Child point events and tab-switch messages are
 * subscribed on initialization and removed in DisappearAsync, and the last reported balance is
 * cached and pushed into the tab being shown.
 */
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Behaviors;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Services.Rewards;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.Resources;
using Microsoft.Maui.ApplicationModel;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward
{
    public partial class RewardsViewModel : BaseViewModel
    {
        private readonly IRewardsService rewardsService;
        private readonly IMessengerProvider messengerProvider;

        public AllRewardsViewModel AllRewardsViewModel { get; private set; }
        public MyRewardsViewModel MyRewardsViewModel { get; private set; }
        public OffersViewModel OffersViewModel { get; private set; }
        /// <summary>
        /// Pending tab from navigation. InitializeAsync uses it once and clears it, so a later
        /// initialization falls back to the default choice.
        /// </summary>
        private RewardTemplate? initialTab = null;

        /// <summary>
        /// Guards against double subscription. It is true after construction and after a complete
        /// DisappearAsync, and false once SubscribeTabEvents has run.
        /// </summary>
        private bool shouldSubscribeToPageEvents = true;
        [ObservableProperty] bool isGuestUser;
        [ObservableProperty] bool isViewingMyRewards;
        [ObservableProperty] bool isViewingAllRewards;
        [ObservableProperty] bool isViewingOffers;
        [ObservableProperty] List<ToggleOption> rewardsToggleOptions;

        /// <summary>
        /// Latest balance reported by either child. It starts at 0, so a tab shown before any
        /// PointsUpdated event receives 0.
        /// </summary>
        private int lastFetchedPoints = 0;

        public RewardsViewModel(IRewardsService rewardsService, IMessengerProvider messengerProvider, AllRewardsViewModel allRewardsViewModel,
            MyRewardsViewModel myRewardsViewModel, OffersViewModel offersViewModel)
        {
            this.rewardsService = rewardsService;
            this.messengerProvider = messengerProvider;
            AllRewardsViewModel = allRewardsViewModel;
            MyRewardsViewModel = myRewardsViewModel;
            OffersViewModel = offersViewModel;
            this.shouldSubscribeToPageEvents = true;
            InitToggleOptions();
        }

        public override async Task InitializeAsync()
        {
            await SetOrderCountAsync();

            // Guest state is pushed into all three children before any tab is selected, so it is
            // already set when a child initializes.
            AllRewardsViewModel.IsGuestUser = MyRewardsViewModel.IsGuestUser = OffersViewModel.IsGuestUser = !IsAuthenticated;
            IsGuestUser = !IsAuthenticated;
            SubscribeTabEvents();

            if (initialTab.HasValue)
            {
                // If the requested tab is already selected, its cached data is reloaded instead of
                // running the selection again.
                if (RewardsToggleOptions?.FirstOrDefault(x => x.IsSelected)?.TabValue is RewardTemplate selectedTab
                    && selectedTab == initialTab.Value)
                    await RefreshTabData(initialTab.Value);
                else
                    await SelectTabAsync(initialTab.Value);
                initialTab = null;
            }
            else
            {
                // With no requested tab, a member holding at least one reward starts on My
                // Rewards; a guest, a null result or an empty list falls back to All Rewards.
                var myPoints = IsGuestUser ? null : await rewardsService.GetMyPointsRewardsItemsAsync(fromCache: false);
                // For example, three items select My Rewards, while a null Items list counts as 0
                // and selects All Rewards.
                if ((myPoints?.Items?.Count ?? 0) > 0)
                {
                    await SelectTabAsync(RewardTemplate.MyRewards);
                }
                else
                {
                    await SelectTabAsync(RewardTemplate.AllRewards);
                }
            }
            IsInitialized = true;
            await base.InitializeAsync();
        }

        public override async Task DisappearAsync()
        {
            try
            {
                // Unsub
                MyRewardsViewModel.PointsUpdated -= OnPointsUpdated;
                AllRewardsViewModel.PointsUpdated -= OnPointsUpdated;
                messengerProvider.Unsubscribe<RewardsTabSwitchRequestMessage>(this);

                // The three children are awaited in parallel, all bounded by one shared two-second
                // token. WaitAsync only stops the waiting; it does not stop a child's task.
                using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(2));
                await Task.WhenAll(
                MyRewardsViewModel.DisappearAsync().WaitAsync(cts.Token),
                AllRewardsViewModel.DisappearAsync().WaitAsync(cts.Token),
                OffersViewModel.DisappearAsync().WaitAsync(cts.Token)
                );

                // This line is reached only when every child finished in time. On a timeout the
                // flag keeps its current value.
                shouldSubscribeToPageEvents = true;
            }
            catch (OperationCanceledException)
            {
                // Timeout when calling DisappearAsync, ViewModel may not receive disappeared event
            }
            catch (Exception)
            {
                // Ignore Messenger issues following dispose
            }
        }

        public async override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // The value must be a boxed RewardTemplate; the cast throws otherwise.
            if (query.TryGetValue("RewardTemplate", out var value))
            {
                initialTab = (RewardTemplate)value;
            }
            // A deep link pointing at the offers route overrides any tab set from the
            // RewardTemplate entry.
            if (query?.TryGetValue("DeepLinkUrlInfo", out var deepLinkInfo) ?? false)
            {
                var deepLinkUrlInfo = deepLinkInfo as DeepLinkUrlInfo;
                if (deepLinkUrlInfo.NavigateTo is NavigateTo.CXMobileApp_Reward_Offers)
                {
                    initialTab = RewardTemplate.Offers;
                }
                await Task.Delay(200);
                if (!string.IsNullOrEmpty(deepLinkUrlInfo.SubRoute))
                {
                    // With a sub-route, the busy state is cleared and sign-in is requested for
                    // that route, both on the main thread.
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await SetIsBusyAsync(false);
                        await SignInRequiredAsync(deepLinkUrlInfo.SubRoute);
                    });
                }
                else
                {
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await SetIsBusyAsync(false);
                    });
                }
            }
            // Emptying the dictionary keeps the same entries from being processed again.
            query?.Clear();
        }

        private void SubscribeTabEvents()
        {
            if (!shouldSubscribeToPageEvents) return;

            // Guests get no point events, only tab-switch messages.
            if(!IsGuestUser)
            {
                MyRewardsViewModel.PointsUpdated += OnPointsUpdated;
                AllRewardsViewModel.PointsUpdated += OnPointsUpdated;
            }
            messengerProvider.Subscribe<RewardsTabSwitchRequestMessage>(this, OnTabSwitchRequested);
            shouldSubscribeToPageEvents = false;
        }

        private void InitToggleOptions()
        {
            var myRewardsOption = new ToggleOption
            {
                Title = AppStrings.MyRewards,
                TabValue = RewardTemplate.MyRewards
            };
            var allRewardsOption = new ToggleOption
            {
                Title = AppStrings.AllRewards,
                TabValue = RewardTemplate.AllRewards
            };
            var offersOption = new ToggleOption
            {
                Title = AppStrings.Offers,
                TabValue = RewardTemplate.Offers
            };

            // List order sets the order of the toggle options.
            RewardsToggleOptions = [myRewardsOption, allRewardsOption, offersOption];
        }

        /// <summary>
        /// The generated command is RewardOptionSelectedCommand. It does not change IsSelected
        /// itself; it recomputes the tab state from the flags already set on the options.
        /// </summary>
        [RelayCommand]
        async Task RewardOptionSelectedAsync(ToggleOption selectedOption)
        {
            if (selectedOption is null) return;
            await UpdateTabStatesAsync();
        }

        private async Task SelectTabAsync(RewardTemplate rewardTab)
        {
            // Rebuilds the options if the list was replaced with null.
            if (RewardsToggleOptions == null) InitToggleOptions();

            // Marks exactly the option whose TabValue matches and clears all the others. Every
            // TabValue must be a RewardTemplate.
            RewardsToggleOptions.ForEach(x => x.IsSelected = (RewardTemplate)x.TabValue == rewardTab);
            await UpdateTabStatesAsync();
        }

        private async Task UpdateTabStatesAsync()
        {
            // Each flag is true only when a selected option carries that tab's value; with nothing
            // selected, all three are false.
            IsViewingAllRewards = RewardsToggleOptions?.FirstOrDefault(x => x.IsSelected
                                                            && (RewardTemplate)x.TabValue == RewardTemplate.AllRewards)
                                                            is ToggleOption iar;
            IsViewingMyRewards = RewardsToggleOptions?.FirstOrDefault(x => x.IsSelected
                                                            && (RewardTemplate)x.TabValue == RewardTemplate.MyRewards)
                                                            is ToggleOption imr;
            IsViewingOffers = RewardsToggleOptions?.FirstOrDefault(x => x.IsSelected
                                                            && (RewardTemplate)x.TabValue == RewardTemplate.Offers)
                                                            is ToggleOption iof;

            // Guests still switch the visible tab, but no child is initialized or given data.
            if (IsGuestUser) return;

            if (IsViewingAllRewards)
            {
                if (!AllRewardsViewModel.IsInitialized)
                {
                    await AllRewardsViewModel.InitializeAsync();
                }

                // Points are set before availabilities are recomputed, so availability reflects
                // the cached balance.
                AllRewardsViewModel.RewardsPoints = lastFetchedPoints;
                AllRewardsViewModel.UpdateItemAvailabilities();
            }
            else if (IsViewingMyRewards)
            {
                if (!MyRewardsViewModel.IsInitialized)
                {
                    await MyRewardsViewModel.InitializeAsync();
                }
                else if (MyRewardsViewModel.IsInitialized && MyRewardsViewModel.HasRedeemedRewardsInAccount)
                {
                    await RefreshTabData(RewardTemplate.MyRewards);
                }

                // Offers take no point balance.
                MyRewardsViewModel.RewardsPoints = lastFetchedPoints;
            }
            else if (IsViewingOffers)
            {
                if (!OffersViewModel.IsInitialized)
                {
                    await OffersViewModel.InitializeAsync();
                }
            }
        }

        /// <summary>
        /// The sender is ignored, so whichever child reports last sets the value.
        /// </summary>
        private void OnPointsUpdated(object sender, int e)
        {
            lastFetchedPoints = e;
        }

        /// <summary>
        /// Selection runs first, so for signed-in users the tab is initialized before the optional
        /// refresh, which needs an initialized child.
        /// </summary>
        private async void OnTabSwitchRequested(object sender, RewardsTabSwitchRequestMessage args)
        {
            await SelectTabAsync(args.RequestedTab);
            if (args.ShouldRefreshData)
            {
                await RefreshTabData(args.RequestedTab);
            }
        }

        /// <summary>
        /// Reloads from cache only tabs whose child is initialized; an uninitialized tab or an
        /// unknown value does nothing.
        /// </summary>
        private async Task RefreshTabData(RewardTemplate tab)
        {
            switch (tab)
            {
                case RewardTemplate.MyRewards:
                    if (MyRewardsViewModel.IsInitialized)
                    {
                        await MyRewardsViewModel.LoadRewardsDataAsync(fromCache: true);
                    }
                    break;
                case RewardTemplate.AllRewards:
                    if (AllRewardsViewModel.IsInitialized)
                    {
                        await AllRewardsViewModel.LoadRewardsDataAsync(fromCache: true);
                    }
                    break;
                case RewardTemplate.Offers:
                    if (OffersViewModel.IsInitialized)
                    {
                        await OffersViewModel.LoadRewardsDataAsync(fromCache: true);
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
