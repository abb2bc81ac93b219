using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Messages;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Menu;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Services.Rewards;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;
using OBDATEC.Mobile.CX.Maui.Views;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward;

public partial class MyRewardsViewModel : BaseRewardTabViewModel
{
    private readonly IRewardsService rewardsService;
    private readonly IMenuService menuService;

    [ObservableProperty]
    private bool hasRedeemedRewardsInAccount;

    [ObservableProperty]
    private RangeObservableCollection<Templates.RedeemedRewardItem> redeemedRewards;

    public MyRewardsViewModel(IRewardsService rewardsService, IMenuService menuService, IMessengerProvider messengerProvider, ICacheStateService cacheStateService) : base(RewardTemplate.MyRewards, messengerProvider, cacheStateService)
    {
        Title = AppStrings.MyRewards;

        this.rewardsService = rewardsService;
        this.menuService = menuService;
    }

    public override async Task LoadRewardsDataAsync(bool fromCache)
    {
        var rewardsSummary = await rewardsService.GetMyPointsRewardsItemsAsync(fromCache);
        

        RewardsPoints = rewardsSummary?.Points ?? 0;
        HasRedeemedRewardsInAccount = rewardsSummary?.Items?.Count > 0;
        
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            if (!HasRedeemedRewardsInAccount)
            {
                RedeemedRewards?.Clear();
                return;
            }

            if (RedeemedRewards == null)
            {
                RedeemedRewards = new RangeObservableCollection<Templates.RedeemedRewardItem>();
            }

            RedeemedRewards.AddRange(rewardsSummary?.Items?.Select(x => new Templates.RedeemedRewardItem(x)), true);

            await UpdateRewardAvailabilitesAsync();
        });

        if (!fromCache)
		{
			messengerProvider.Send(new RewardRedeemedMsg()
			{
				RedeemedRewardCount = RedeemedRewards?.Count ?? 0
			});
		}
	}

    public override Task DisappearAsync()
    {
        /// proactively reset tab re-initialization status
        /// if cached items (stale or not) exist on appearance
        /// we want to make sure user is aware of item unavailability 
        /// before attempting ANY tap on reward card as this will push them further along flow
        /// tapping on reward card should really be the last action
        if (HasRedeemedRewardsInAccount)
        {
            ResetTabInitilizationStatus();
        }
        return Task.CompletedTask;
    }

    [RelayCommand]
    private async Task RefundPointsForRewardAsync(Templates.RedeemedRewardItem reward)
    {
        if (!reward.IsAvailable)
        {
            return;
        }

        var buttons = new List<IDialogItem>()
        {
            new DialogButtonItem()
            {
                ButtonStyle = ButtonStyle.Primary,
                IsAutoDismiss = true,
                Title = AppStrings.MyRewardsRefundRewardConfirmationPrimaryCTA
            },
            new DialogButtonItem()
            {
                ButtonStyle = ButtonStyle.Cancel,
                IsAutoDismiss = true,
                IsCancel = true,
                Title = AppStrings.NevermindCancelText
            }
        };

        var message = string.Format(AppStrings.MyRewardsRefundRewardConfirmationMsg, reward.PointsCost);

        var button = await Dialog.ShowAlertAsync(buttons, AppStrings.MyRewardsRefundRewardConfirmationTitle, message, true, true);
        if (button is null || button?.IsCancel == true)
        {
            return;
        }

        await SetIsBusyAsync(true);

        try
        {
            var refundedForPoints = await rewardsService.RefundRedeemedRewardForPointsAsync(new RewardRefundRequest()
            {
                ItemId = reward.PointMenuItemDto.Id
            });
            RedeemedRewards.Remove(reward);
            HasRedeemedRewardsInAccount = RedeemedRewards?.Any() == true;
            RewardsPoints = refundedForPoints.RevisedPointsTotal;

            Messenger.Send(new RewardRedeemedMsg()
            {
                RedeemedRewardCount = RedeemedRewards?.Count ?? 0               
            });

            await SetIsBusyAsync(false);
        }
        catch (Exception excep)
        {
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(excep, nameof(Maui.Views.Rewards.Templates.MyRewardsView));
        }

    }

    [RelayCommand]
    private async Task AddRewardToOrderAsync(Templates.RedeemedRewardItem reward)
    {
        if (!reward.IsAvailable)
        {
            return;
        }

        var buttons = new List<IDialogItem>()
        {
            new DialogButtonItem()
            {
                ButtonStyle = ButtonStyle.Primary,
                IsAutoDismiss = true,
                Title = AppStrings.MyRewardsRedeemRewardConfirmationPrimaryCTA
            },
            new DialogButtonItem()
            {
                ButtonStyle = ButtonStyle.Secondary,
                IsAutoDismiss = true,
                Title = AppStrings.MyRewardsRedeemRewardConfirmationSecondaryCTA
            },
            new DialogButtonItem()
            {
                ButtonStyle = ButtonStyle.Cancel,
                IsAutoDismiss = true,
                IsCancel = true,
                Title = AppStrings.NevermindCancelText
            }
        };

        var button = await Dialog.ShowAlertAsync(buttons, reward.ItemName, AppStrings.MyRewardsRedeemRewardConfirmationMsg, true, true);
        if (button is null || button?.IsCancel == true)
        {
            return;
        }
        else if (button.IsPrimary)
        {
            if (ShoppingCart.HasOfferInCart())
            {
                await ShowRewardOfferDiscountNotRedeemErrorAsync(true);
                return;
            }

            var mealContext = new MealContext()
            {
                Location = ShoppingCart.PickupLocation,
                RewardItemUniqueId = reward.UniqueId,
                ChildRecipeIds = reward.PointMenuItemDto?.ChildRecipeIds?.ToList(),
                CategoryId = reward.PointMenuItemDto?.CategoryId ?? 0,
                ParentRecipeId = reward.PointMenuItemDto?.ParentRecipeId ?? 0,
                CustomizationFor = Maui.ViewModels.Customization.CustomizationFor.Add,
                UseMealBuilder = reward.PointMenuItemDto.UseMealBuilder,
            };

            var page = reward.PointMenuItemDto.UseMealBuilder ? nameof(BuildYourMealViewModel) : nameof(CustomizeViewModel);
            if (!ShoppingCart.IsEmptyStatus)
            {
                await Navigation.NavigateToAsync(page, mealContext, modalView: true);
                return;
            }

            /// we haven't began guest flow so load meal prior to beginning journey
            /// we'll resume this flow by landing user in customize view on cache restart
            /// serving as an optimal user experience
            var locationViewContext = new LocationViewContext()
            {
                InitialSelectedTab = OrderFlowType.Pickup,
                PointMenuItemDto = reward.PointMenuItemDto,
                Route = page,
                RouteContext = mealContext,
                RouteContextName = nameof(MealContext)
            };

            await Navigation.NavigateToAsync(nameof(LocationViewModel), locationViewContext, modalView: true);
            return;
        }

        await ScanInStoreButtonTappedAsync();
    }

    public async Task UpdateRewardAvailabilitesAsync()
    {
        /// reasonable check within MainThread dispatch is to isolate
        /// main thread bounded operation which computes local reference of 
        /// cached pos user meal prior to appearance of this rewards screen.
        /// we are comparing against labels that represent redeemed rewards in this collection
        /// and marking them unavailable/greyed out to avoid user tap
        /// 
        /// PRIMARY prerequisite to this task call MUST be to statically set CURRENT count  prior to  
        /// setting redeemedRewards - main thread dispatched
        /// 
        /// second is similar check but comparing against  ItemChosenMenuId within ShoppingCart.RecipeViewModels
        /// collection.  This shopping cart collection is loaded already if users navigating from Loading Screen
        /// to Handoff ID screen - check redundancy before throwing BOTH of these async tasks into their separate main thread dispatch. 


        if (RedeemedRewards is null || RedeemedRewards?.Count == 0)
        {
            return;
        }
        else if (ShoppingCart.RecipeViewModels is null || ShoppingCart.RecipeViewModels?.Count == 0 || ShoppingCart.IsEmptyStatus)
        {
            /// we are early in flow and need to check local pos entity representing user meal - 
            /// going to compare mealEntries.ClientId to  RedeemedRewards.UniqueId 


            var cachedUserMeal = await ShoppingCart.GetUserMealFromCacheAsync();
            if (cachedUserMeal is not null)
            {
                RedeemedRewards.ForEach(x =>
                {
                    x.IsAvailable = cachedUserMeal.Recipes.Any(y => y.ClientId == x.UniqueId) == false;
                });
            }
            else
            {
                RedeemedRewards.ForEach(x =>
                {
                    x.IsAvailable = true;
                });
            }

            return;           
        }

        RedeemedRewards.ForEach(x =>
        {
            x.IsAvailable = ShoppingCart.IsRewardInCart(x.UniqueId) == false;
        });

        return;
        
    }

    private async Task SetRewardRecipeAsync(MealContext mealContext)
    {
        await SetIsBusyAsync(true);
        try
        {
            var childRecipes = await menuService.GetChildRecipes(mealContext.Location.Id, false, mealContext.ChildRecipeIds.ToArray());
            if (childRecipes?.Recipes?.Any() != true)
            {
                await SetIsBusyAsync(false);
                return;
            }
            var mainRecipeInfo = childRecipes.GetDefaultRecipeInfo();
            mealContext.AllIngredients = childRecipes.Ingredients;
            mealContext.ExpandedOrderRecipes = childRecipes;
            mealContext.MainRecipeInfo = mainRecipeInfo;
            mealContext.RecipeId = mainRecipeInfo.Id;

            var mainRecipeViewModel = new Maui.ViewModels.Customization.Core.RecipeViewModel(mealContext.MainRecipeInfo,
                                mealContext.ExpandedOrderRecipes,
                                mealContext.RewardItemUniqueId,
                                isBuildWithDefaultItems: true,
                                useMealBuilder: mealContext.UseMealBuilder);

            mealContext.MainRecipeViewModel = mainRecipeViewModel;

            await ShoppingCart.SaveUserMealAsync(mainRecipeViewModel, mealContext?.Location?.Id ?? -1);

            await SetIsBusyAsync(false);
        }
        catch (Exception e)
        {
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(e, ScreenName);
        }
    }
}
