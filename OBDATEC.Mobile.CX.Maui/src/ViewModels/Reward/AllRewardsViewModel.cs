/*
 * Builds the all-rewards tab. LoadRewardsDataAsync loads the nearest location and the point
 * balance, then loads the point menu and the exclusive rewards into one master category list,
 * placing each exclusive reward into a category by its point cost. From that list it builds the
 * reward types and picks a default type, and the type-selection command rebuilds the filtered
 * collection the view binds to. Selecting an available item shows a confirmation dialog and
 * redeems it, after which the balance and item availability are refreshed. The menu must load
 * before the exclusive rewards, because exclusive rewards are placed into categories built from
 * the menu.
 */
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Services.Rewards;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Reward.Templates;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward;

public partial class AllRewardsViewModel : BaseRewardTabViewModel
{
    #region Fields

    private readonly IAccountService accountService;
    private readonly IRewardsService rewardsService;
    private readonly INearbyLocationCacheService nearbyLocationCacheService;

    /// <summary>
    /// Master list of every loaded category, unfiltered. The menu load fills it and the
    /// exclusive-reward load adds to it. The view never binds to it directly;
    /// UpdateActiveCategories copies from it.
    /// </summary>
    private List<RewardCategoryItem> allCategories;

    #region ObservableProperties

    [ObservableProperty]
    private bool hasMultipleRewardTypes;

    [ObservableProperty]
    private RewardTypeItem selectedRewardType;

    [ObservableProperty]
    private RewardTypeItem selectedReward;

    /// <summary>
    /// The categories the view shows. They are rebuilt from allCategories each time the reward type
    /// selection changes.
    /// </summary>
    [ObservableProperty]
    private RangeObservableCollection<RewardCategoryItem> activeCategoriesFilteredByType;

    /// <summary>
    /// Created lazily in UpdateRewardTypesCollection, so it stays null until at least one reward
    /// has loaded.
    /// </summary>
    [ObservableProperty]
    private RangeObservableCollection<RewardTypeItem> rewardTypes;

    #endregion

    #endregion


    #region Constructors

    /// <summary>
    /// Creates the master and active category lists up front, so the load and filter methods can
    /// add to them without null checks.
    /// </summary>
    public AllRewardsViewModel(
        IAccountService accountService,
        IRewardsService rewardsService,
        INearbyLocationCacheService nearbyLocationCacheService,
        IMessengerProvider messengerProvider,
        ICacheStateService cacheStateService) : base(
        RewardTemplate.AllRewards,
        messengerProvider,
        cacheStateService)
    {
        Title = AppStrings.AllRewards;
        allCategories = new List<RewardCategoryItem>();
        ActiveCategoriesFilteredByType = new RangeObservableCollection<RewardCategoryItem>();

        this.accountService = accountService;
        this.rewardsService = rewardsService;
        this.nearbyLocationCacheService = nearbyLocationCacheService;
    }

    #endregion


    #region Lifecylce Methods

    /// <summary>
    /// Order matters here. The menu request uses the nearest location's id, exclusive rewards are
    /// merged into the menu's categories, and reward types are read from the merged list.
    /// CustomerRewards is preferred as the default type; otherwise the first type is used, or null
    /// when no rewards loaded.
    /// </summary>
    public override async Task LoadRewardsDataAsync(bool fromCache)
    {
        // Load nearby location
        await nearbyLocationCacheService.LoadAsync(fromCache);

        // Load user account summary
        await LoadUserAccountSummaryAsync(fromCache);

        // Load data here
        await LoadRewardMenuItemsAsync(fromCache);
        await LoadExclusiveRewardsAsync(fromCache);

        // Once loaded we can add the found reward types in the collection
        UpdateRewardTypesCollection();

        // Set current reward type to customer rewards or first
        SelectedRewardType = RewardTypes?.FirstOrDefault(x => x.RewardType == RewardType.CustomerRewards) ?? RewardTypes?.FirstOrDefault();
    }

    /// <summary>
    /// Failures are handled here and not rethrown, so the rest of the load and the redeem flows
    /// continue with the previous balance.
    /// </summary>
    private async Task LoadUserAccountSummaryAsync(bool fromCache)
    {
        try
        {
            // Load user account summary
            var accountSummary = await accountService.GetAccountSummaryAsync(fromCache);
            // A missing summary sets the balance to 0. Any item with a positive cost then becomes
            // unavailable.
            RewardsPoints = accountSummary?.Points ?? 0;
        }
        catch (Exception excep)
        {
            await ExceptionHandler.HandleExceptionAsync(excep, nameof(AllRewardsViewModel));
        }
    }

    /// <summary>
    /// The menu is requested for the nearest location's id, which is null when no location is
    /// known.
    /// </summary>
    private async Task LoadRewardMenuItemsAsync(bool fromCache)
    {
        try
        {
            // Load reward menu item categories and items
            var rewardMenuCategories = await rewardsService.GetPointMenuItemsAsync(fromCache, nearbyLocationCacheService?.NearestLocation?.Id);

            // Parse to categories
            if (rewardMenuCategories != null)
            {
                List<RewardCategoryItem> parsedCategories = new List<RewardCategoryItem>();

                // Parse and add categories and their reward items
                foreach (var category in rewardMenuCategories)
                {
                    // Categories with a null or empty item list are dropped, so every stored
                    // category has at least one reward.
                    if (category?.Items != null && category?.Items?.Count > 0)
                    {
                        // Each item records its category name. LoadExclusiveRewardsAsync later
                        // uses that name to find the category that owns a matched item.
                        var mappedItems = category.Items.Select(x => new RewardMenuItem(x, category.Name));

                        // The third argument becomes HasMaximumAllowedPointValue. It is true when
                        // the category has a point ceiling, which keeps exclusive rewards out of
                        // that category unless an item already in it matches by cost.
                        parsedCategories.Add(new RewardCategoryItem(
                            category.Name,
                            mappedItems.Select(x => (BaseRewardsItem)x).ToList(),
                            category.MaximumPoints != null
                        ));
                    }
                }

                // Save to collection
                allCategories.Clear();
                // The master list is replaced only when the service returned data. A null response
                // leaves the earlier categories in place.
                allCategories.AddRange(parsedCategories);
            }
        }
        catch (Exception excep)
        {
            await ExceptionHandler.HandleExceptionAsync(excep, nameof(AllRewardsViewModel));
        }
    }

    /// <summary>
    /// Each exclusive reward goes into the category of the first item costing at least as much, or
    /// else into the first category without a point ceiling, or else into a new "N+ Points"
    /// category.
    /// </summary>
    private async Task LoadExclusiveRewardsAsync(bool fromCache)
    {
        try
        {
            // Load exclusive reward categories and items
            var exclusiveRewardCategories = await rewardsService.GetExclusiveRewardsAsync(fromCache);

            // Parse categories
            if (exclusiveRewardCategories != null)
            {
                // Filter rewards by region
                if (nearbyLocationCacheService.NearestLocation is not null)
                {
                    // Rewards with no region lists always stay. Rewards with an included or
                    // excluded list stay only if the nearest location matches. With no known
                    // location, nothing is filtered.
                    exclusiveRewardCategories.RemoveAll(r => ContainsRegions(r) && !nearbyLocationCacheService.NearestLocation.MatchesRegion(r.IncludedRegions, r.ExcludedRegions));
                }

                foreach (var exclusiveReward in exclusiveRewardCategories)
                {
                    // This takes the first match in category and item order, not the closest cost.
                    // For example, with categories [100, 200] and [400], a 150-point reward
                    // matches the 200 item and joins the first category. Exclusive items added in
                    // earlier passes are part of this search too.
                    var itemWithinPointRange = allCategories.SelectMany(x => x.Rewards).FirstOrDefault(y => y.PointsCost >= exclusiveReward.Points);

                    if (itemWithinPointRange is null)
                    {
                        // Find a category that doesnt have a max point set
                        var categoryWithNoMax = allCategories.FirstOrDefault(x => !x.HasMaximumAllowedPointValue);

                        // A category created at the new-category step has no ceiling. For example,
                        // a 500-point reward creates "500+ Points", and a later 800-point reward
                        // with no match joins that category.
                        if (categoryWithNoMax is not null)
                        {
                            RewardExclusiveItem rewardExclusiveItem = new(exclusiveReward, categoryWithNoMax.CategoryName);
                            categoryWithNoMax.Rewards.Add(rewardExclusiveItem);
                        }
                        else
                        {
                            // The name comes from the points value, e.g. 500 gives "500+ Points".
                            var newCategoryName = $"{exclusiveReward.Points}+ Points";
                            RewardExclusiveItem rewardExclusiveItem = new(exclusiveReward, newCategoryName);
                            allCategories.Add(new RewardCategoryItem($"{exclusiveReward.Points}+ Points", new List<BaseRewardsItem> { rewardExclusiveItem }, false));
                        }
                    }
                    else
                    {
                        // This looks up the category by the matched item's ParentCategoryName
                        // rather than by the matched item's own container.
                        var categoryToAddItemsTo = allCategories.First(x => x.CategoryName == itemWithinPointRange.ParentCategoryName);

                        RewardExclusiveItem rewardExclusiveItem = new(exclusiveReward, categoryToAddItemsTo.CategoryName);
                        categoryToAddItemsTo.Rewards.Add(rewardExclusiveItem);
                    }
                }
            }
        }
        catch (Exception excep)
        {
            await ExceptionHandler.HandleExceptionAsync(excep, nameof(AllRewardsViewModel));
        }
    }

    /// <summary>
    /// True when either the included or the excluded region list has at least one entry. Null lists
    /// count as empty.
    /// </summary>
    private bool ContainsRegions(ExclusiveRewardItem exclusiveRewardItem)
    {
        return exclusiveRewardItem?.IncludedRegions?.Any() == true || exclusiveRewardItem?.ExcludedRegions?.Any() == true;
    }

    private void UpdateRewardTypesCollection()
    {
        // Yields one RewardTypeItem per distinct RewardType found across all rewards, in the order
        // each type first appears.
        var rewardTypes = allCategories
            ?.SelectMany(x => x.Rewards)
            .DistinctBy(y => y.RewardType)
            .Select(z => new RewardTypeItem((int)z.RewardType));

        // With no rewards, the collection is not created or changed, so RewardTypes can stay null.
        if (rewardTypes is not null && rewardTypes?.Count() > 0)
        {
            RewardTypes ??= new RangeObservableCollection<RewardTypeItem>();
            RewardTypes?.AddRange(rewardTypes, true);
        }

        // Set bool for view to display to disable/enable the list
        HasMultipleRewardTypes = RewardTypes is not null && RewardTypes?.Count > 1;
    }

    [RelayCommand]
    private async Task RewardSelectedAsync(BaseRewardsItem selectedItem)
    {
        // Items marked unavailable by UpdateItemAvailabilities cannot be redeemed from here.
        if (!selectedItem.IsAvailable) { return; }

        // Depending on reward type, we need to do different things
        switch (selectedItem)
        {
            case RewardMenuItem:
                var item = (RewardMenuItem)selectedItem;
                await RedeemMenuItemRewardAsync(item.PointMenuItemDto);
                break;
            case RewardExclusiveItem:
                var exclusiveItem = (RewardExclusiveItem)selectedItem;

                // Only retail discount codes have a redeem flow here. Physical and email exclusive
                // rewards do nothing when tapped.
                switch (exclusiveItem.ExclusiveItemDto.DeliveryType)
                {
                    case ExclusiveRewardDeliveryType.Physical:
                    case ExclusiveRewardDeliveryType.Email:
                        break;
                    case ExclusiveRewardDeliveryType.RetailDiscountCode:
                        await RedeemRetailDiscountCodeRewardAsync(exclusiveItem.ExclusiveItemDto);
                        break;
                    default:
                        break;
                }

                break;
        }
    }

    /// <summary>
    /// Asks for confirmation, then redeems the menu item by id. On success it refreshes the balance
    /// and availability, then asks the rewards screen to switch to the My Rewards tab and refresh
    /// it.
    /// </summary>
    private async Task RedeemMenuItemRewardAsync(PointMenuItem reward)
    {
        var dialogButtons = new List<IDialogItem>
                {
                    new DialogButtonItem
                    {
                        IsAutoDismiss = true,
                        ButtonStyle = ButtonStyle.Primary,
                        Title = AppStrings.AllRewardsRedeemRewardCTAText
                    },
                    new DialogButtonItem
                    {
                        IsAutoDismiss = true,
                        IsCancel = true,
                        ButtonStyle = ButtonStyle.Cancel,
                        Title = AppStrings.NevermindCancelText
                    }
                };

        string body = string.Format(AppStrings.AllRewardsRedeemRewardModalMsg, reward.Points);

        var dialogResult = await Dialog.ShowAlertAsync(dialogButtons, reward.Name, body, true, true);

        // A null result, from a dismissed dialog, is treated the same as pressing cancel.
        if (dialogResult is null || dialogResult?.IsCancel == true)
            return;

        try
        {
            await SetIsBusyAsync(true);

            // After redeeming, the balance is reloaded with fromCache false, so it reflects the
            // server rather than a local deduction.
            await rewardsService.RedeemPointsForRewardAsync(new RedeemMenuItemRequest
            {
                ItemId = reward.Id
            });

            // Reload point summary
            await LoadUserAccountSummaryAsync(false);

            // Update the view models available reward indicator
            UpdateItemAvailabilities();

            // The busy state is cleared before the tab switch is sent, and it is also cleared in
            // the catch block, so a failure never leaves the view busy.
            await SetIsBusyAsync(false);

            // Switch to the my rewards tab and refresh it
            messengerProvider.Send(new RewardsTabSwitchRequestMessage
            {
                RequestedTab = RewardTemplate.MyRewards,
                ShouldRefreshData = true
            });
        }
        catch (Exception excep)
        {
            await SetIsBusyAsync(false);

            await ExceptionHandler.HandleExceptionAsync(excep, nameof(Views.Rewards.Templates.AllRewardsView));
        }
    }

    /// <summary>
    /// Confirms, then submits a one-item order built from the signed-in user's profile. The spent
    /// points are deducted locally, and the user is taken to the discount code confirmation page
    /// with the reward.
    /// </summary>
    private async Task RedeemRetailDiscountCodeRewardAsync(ExclusiveRewardItem reward)
    {
        var dialogButtons = new List<IDialogItem>
                {
                    new DialogButtonItem
                    {
                        IsAutoDismiss = true,
                        ButtonStyle = ButtonStyle.Primary,
                        Title = AppStrings.RedeemPointsLabel
                    },
                    new DialogButtonItem
                    {
                        IsAutoDismiss = true,
                        IsCancel = true,
                        ButtonStyle = ButtonStyle.Cancel,
                        Title = AppStrings.NevermindCancelText
                    }
                };

        // The formatted name and points line is used as the dialog title, and the reward's HTML
        // description as the body.
        string body = string.Format(AppStrings.RedeemRetailDiscountCodeConfirmationTitle, reward.Name, reward.Points);

        var dialogResult = await Dialog.ShowAlertAsync(dialogButtons, body, reward.DescriptionHtml, true, true);

        if (dialogResult is null || dialogResult?.IsCancel == true)
            return;

        try
        {
            await SetIsBusyAsync(true);

            // The order has exactly one item with quantity 1 and no option groups. The contact and
            // address fields are copied from SecurityContext.User.
            var exclusiveRewardOrderRequest = new ExclusiveRewardOrderRequest
            {
                Email = SecurityContext.User.Email,
                Name = SecurityContext.User.FirstName + " " + SecurityContext.User.LastName,
                AddressLine1 = SecurityContext.User.Address1,
                AddressLine2 = SecurityContext.User.Address2,
                State = SecurityContext.User.State,
                City = SecurityContext.User.City,
                ZipCode = SecurityContext.User.ZipCode,
                PhoneNumber = SecurityContext.User.PhoneNumber,
                OrderItems = new List<ExclusiveRewardOrderItem> {
                            new ExclusiveRewardOrderItem {
                                Id = reward.Id,
                                Quantity = 1,
                                OptionGroups = new List<ExclusiveRewardOrderItemOption>() { }
                            }
                        }
            };

            // The balance is then reduced by the returned PointsTotal instead of being reloaded.
            // For example, 1200 points minus a 500 PointsTotal leaves 700, and items costing over
            // 700 become unavailable.
            var redeemedReward = await rewardsService.SubmitExclusiveRewardOrderAsync(exclusiveRewardOrderRequest);

            // Deduct the spent points from the local balance
            RewardsPoints -= redeemedReward.PointsTotal;

            // Update the view models available reward indicator
            UpdateItemAvailabilities();

            await SetIsBusyAsync(false);

            // Navigate to the confirmation view with discount code
            await Navigation.NavigateToAsync(nameof(DiscountCodeConfirmationViewModel), reward, true);
        }
        catch (Exception excep)
        {
            await SetIsBusyAsync(false);

            await ExceptionHandler.HandleExceptionAsync(excep, nameof(Views.Rewards.Templates.AllRewardsView));
        }
    }

    /// <summary>
    /// Clears IsSelected on every type before marking the chosen one, so exactly one type shows as
    /// selected. It then rebuilds the visible categories.
    /// </summary>
    [RelayCommand]
    private void RewardTypeSelectionChanged()
    {
        // Set the speicifc reward type to be has selected so that the UI can be updated
        if (SelectedRewardType is null) { return; }

        // Reset UI bools so that we get get fresh data
        RewardTypes?.ForEach(x => x.IsSelected = false);


        SelectedRewardType.IsSelected = true;

        UpdateActiveCategories();
    }

    /// <summary>
    /// The Unknown type means all rewards, and the master categories are shown as they are. Any
    /// other type builds new category objects holding only the matching rewards, and categories
    /// with none are left out.
    /// </summary>
    private void UpdateActiveCategories()
    {
        // If all rewards
        if (SelectedRewardType is null || SelectedRewardType?.RewardType == RewardType.Unknown)
        {
            ActiveCategoriesFilteredByType.AddRange(allCategories, true);
        }
        // Filter the categories that we have by reward type
        else
        {
            var filteredList = new List<RewardCategoryItem>();

            foreach (var category in allCategories)
            {
                // SelectedRewardType is already known to be non-null here, so this always takes
                // the selected type.
                var validRewardType = SelectedRewardType == null ? RewardType.Unknown : SelectedRewardType.RewardType;

                if (category.HasRewardsForType(validRewardType))
                {
                    filteredList.Add(new RewardCategoryItem(
                        category.CategoryName,
                        category.GetFilteredRewardsByRewardType(validRewardType),
                        category.HasMaximumAllowedPointValue
                    ));
                }
            }

            ActiveCategoriesFilteredByType.AddRange(filteredList, true);
        }

        // Availability is recomputed after each rebuild, because the filtered categories are new
        // objects.
        UpdateItemAvailabilities();
    }

    /// <summary>
    /// Public so the balance can be re-applied from outside. Only items in the visible categories
    /// are updated.
    /// </summary>
    public void UpdateItemAvailabilities()
    {
        // An item is available when its cost is no more than the balance. With 250 points, a
        // 250-point item is available and a 251-point item is not.
        ActiveCategoriesFilteredByType.ForEach(x => x.Rewards.ForEach(y => y.IsAvailable = y.PointsCost <= RewardsPoints));
    }

    #endregion
}
