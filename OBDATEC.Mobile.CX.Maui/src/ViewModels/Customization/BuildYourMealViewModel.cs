/*
 * Drives a meal-builder screen. It shows placeholder meal groups at first, then loads the child
 * recipes through the cache state service and narrows them to what the offer allows. It picks a
 * main recipe, builds a RecipeViewModel from it and copies that model's meal groups, summary texts
 * and validity into bindable properties. The constructor points the cache service at LoadDataAsync
 * and SetIsBusyAsync, so InitializeAsync runs one load from cache and then starts a remote one.
 * The commands wait for the remote load before they use Context. Adding to the order checks the
 * offer and the drink choice, logs a tracking event, saves to the cart and then navigates.
 */
using System.Text;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Menu;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization;

public partial class BuildYourMealViewModel : BaseMealViewModel
{
    /// <summary>
    /// Starts as loading placeholders so the page has its layout before data arrives; SetMealItems
    /// later fills it from the RecipeViewModel's groups.
    /// </summary>
    public RangeObservableCollection<MealGroupItemViewModel> MealGroupItems { get; } = [.. GetDefaultMealGroupItems()];
    private readonly ICacheStateService cacheStateService;
    /// <summary>
    /// InstanceId of the RecipeViewModel whose groups were last added to MealGroupItems, compared
    /// so the same groups are not added again on each refresh.
    /// </summary>
    private string? mealGroupItemsInstance;
    private readonly IFacebookTrackingService facebookTrackingService;
    /// <summary>
    /// Set once the user taps a meal option; from then on, later loads no longer reset each
    /// option's IsSelected from the recipes' IsDefaultChild flag.
    /// </summary>
    private bool mealOptionSelected;

    [ObservableProperty]
    private List<ToggleOption> mealOptions;

    [ObservableProperty]
    private bool isMealOptionAvailable;

    [ObservableProperty]
    private bool isAddOrderButtonDisabled;

    [ObservableProperty]
    private string whatsOnItSummaryDescriptions;

    [ObservableProperty]
    private string yourItemIncludesTitle;

    [ObservableProperty]
    private string yourItemIncludesSummaryDescriptions;

    public BuildYourMealViewModel(IMenuService menuService, ICacheStateService cacheStateService, IFacebookTrackingService facebookTrackingService) : base(menuService, facebookTrackingService)
    {
        this.cacheStateService = cacheStateService;
        this.facebookTrackingService = facebookTrackingService;
        // The cache service calls back into this view model: LoadDataAsync runs once per load
        // pass, with fromCache telling which source to read, and SetIsBusyAsync drives the busy
        // state.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.CatchExceptions = true;
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // Without a Context nothing is loaded. The button stays disabled until SetMealItems works
        // out validity. Options are created before loading so MealOptionSelection can fill in
        // their RecipeIds. The cache load is awaited, while the remote load is started without
        // being awaited.
        if (Context != null)
        {
            IsAddOrderButtonDisabled = true;
            PopulateMealOptions();
            await cacheStateService.LoadFromCacheAsync();
            cacheStateService.LoadFromRemoteWithoutCacheInBackground(false);
        }
        // When a recipe view model is already set, its groups and summaries are refreshed right
        // away, apart from any load.
        if (RecipeViewModel != null)
        {
            SetMealItems();
            SetSummaryDescription();
        }
    }

    /// <summary>
    /// Three placeholder groups, entrée, side plus drink, and extras and sauces, each with items
    /// flagged IsLoading and blank titles.
    /// </summary>
    private static List<MealGroupItemViewModel> GetDefaultMealGroupItems()
    {
        return new List<MealGroupItemViewModel>
        {
            new()
            {
                Title = "Customize Item",
                MealItems = new RangeObservableCollection<MealItemViewModel>
                {
                    new()
                    {
                        ImageUrl = "img_placeholder.png",
                        ItemName = "Entrée",
                        Title = "                 ",
                        SubTitle = "                 ",
                        IsLoading = true
                    }
                }
            },
            new()
            {
                Title = "Add A Side & Drink",
                MealItems = new RangeObservableCollection<MealItemViewModel>
                {
                    new()
                    {
                        ImageUrl = "img_placeholder.png",
                        ItemName = AppStrings.SideText,
                        Title = "                ",
                        SubTitle = "                 ",
                        IsLoading = true
                    },
                    new()
                    {
                        ImageUrl = "img_placeholder.png",
                        ItemName = AppStrings.DrinkText,
                        Title = "              ",
                        SubTitle = "                 ",
                        IsLoading = true
                    }
                }
            },
            new MealGroupItemViewModel
            {
                Title = "Add Extras & sauces",
                MealItems = new RangeObservableCollection<MealItemViewModel>
                {
                    new MealItemViewModel
                    {
                        ImageUrl = "img_placeholder.png",
                        ItemName = "Extras & Sauces",
                        Title = "Select Extras",
                        SubTitle = "                 ",
                        IsLoading = true
                    }
                }
            }
        };
    }

    private void PopulateMealOptions()
    {
        // Leaves existing options, with their RecipeIds and selection, untouched when
        // InitializeAsync runs again.
        if (MealOptions?.Any() == true)
        {
            return;
        }

        // The meal option starts selected; the RecipeId of each option is filled later by
        // UpdateMealOption.
        MealOptions =
        [
            new ToggleOption
            {
                IsSelected = true,
                Title = AppStrings.OblenoMealOption,
                MealOptionType = MealOptionType.Meal,
            },
            new ToggleOption
            {
                Title = AppStrings.ALaCarteMealOption,
                MealOptionType = MealOptionType.ALaCarte
            }
        ];
    }

    [RelayCommand]
    private async Task MealOptionsAsync(ToggleOption selectedOption)
    {
        // The flag is set before waiting, so a remote load that finishes during the wait keeps the
        // user's choice. Waiting ensures ExpandedOrderRecipes holds the remote data. The option is
        // matched by its Title, not by its MealOptionType.
        this.mealOptionSelected = true;
        await this.cacheStateService.WaitForRemoteAsync();
        if (selectedOption.Title.Equals(AppStrings.OblenoMealOption, StringComparison.OrdinalIgnoreCase))
        {
            Context.MainRecipeInfo = Context.ExpandedOrderRecipes.Recipes.GetMealTypeRecipeInfo();
        }
        else
        {
            Context.MainRecipeInfo = Context.ExpandedOrderRecipes.Recipes.GetAlaCarteRecipeInfo();
        }

        // Passing true copies the customizations of the current Context.MainRecipeViewModel into
        // the new recipe view model.
        SetRecipeViewModel(true);
        LogFacebookItemViewedEvent();
    }

    [RelayCommand]
    private async Task MealItemSelectedAsync(MealItemViewModel mealItem)
    {
        // Waits for remote data so the customize screen gets the loaded Context; the busy state
        // covers the navigation, and the linked customize item is cleared before navigating.
        await this.cacheStateService.WaitForRemoteAsync();
        await SetIsBusyAsync(true);
        Context.MealItemViewModel = mealItem;
        Context.LinkedRecipeCustomizeItemViewModel = null;
        await this.Navigation.NavigateToAsync("CustomizeViewModel", Context);
        await SetIsBusyAsync(false);
    }

    [RelayCommand]
    private async Task AddToMyOrderAsync()
    {
        // Checks run in order, offer then drink; if either fails, nothing is logged or saved.
        // Editing returns to the previous page, while a new item goes to the order view.
        if (!await ValidateOfferAsync())
        {
            return;
        }

        if (!await ValidateDrinkAsync())
        {
            return;
        }

        LogFacebookItemAddedToCartEvent();
        await SaveDataInCartAsync();
        if (this.ForEdit)
        {
            await Navigation.NavigateToAsync("..", Context);
            return;
        }
        await Navigation.NavigateToMyOrderViewAsync(Context);
    }

    /// <summary>
    /// For each single-select drink group that has a default-selected modifier group, some modifier
    /// group must be selected. Example: a drink flagged as default but nothing selected shows the
    /// alert, opens that group's meal item and returns false. Only the first failing group is
    /// reported. The inner loop stops early once both a default and a selection are found.
    /// </summary>
    private async Task<bool> ValidateDrinkAsync()
    {
        foreach (var customizationGroup in RecipeViewModel.CustomizationGroupViewModels)
        {
            if (!customizationGroup.IsMultiSelect && customizationGroup.GroupType == CustomizationGroupType.Drink)
            {
                ModifierGroupViewModel? defaultDrinkModifier = null;
                ModifierGroupViewModel? selectedDrinkModifier = null;

                foreach (var modifierGroup in customizationGroup.ModifierGroupViewModels)
                {
                    if (modifierGroup.IsDefaultSelected)
                    {
                        defaultDrinkModifier = modifierGroup;
                    }
                    if (modifierGroup.IsSelected)
                    {
                        selectedDrinkModifier = modifierGroup;
                    }
                    if (selectedDrinkModifier != null && defaultDrinkModifier != null)
                    {
                        break;
                    }
                }
                if (defaultDrinkModifier != null && selectedDrinkModifier == null)
                {
                    await ShowAlertAsync(
                        AppStrings.AddDrinkTitle,
                        AppStrings.AddDrinkMessage,
                        false,
                        new DialogButtonItem
                        {
                            Title = AppStrings.AddDrinkButton,
                        });
                    await NavigateToCustomizationGroupAsync(customizationGroup.Id);
                    return false;
                }
            }
        }
        return true;
    }

    private void LogFacebookItemAddedToCartEvent()
    {
        if (RecipeViewModel == null)
        {
            return;
        }

        // Price is sent as a double in USD. With more than one component recipe, the type is a
        // product group and the contents list the parent with quantity 1 plus each child. Example:
        // a meal with three components gives four entries.
        var value = Convert.ToDouble(RecipeViewModel.Price);
        var type = RecipeViewModel.ComponentRecipes?.Count() > 1 ? FacebookEventContentType.ProductGroup : FacebookEventContentType.Product;
        var facebookContents = new List<FacebookEventContent>
        {
            new FacebookEventContent(RecipeViewModel.Id.ToString(), 1)
        };
        if (type == FacebookEventContentType.ProductGroup)
        {
            foreach (var childRecipe in RecipeViewModel.ComponentRecipes!)
            {
                facebookContents.Add(new FacebookEventContent(childRecipe.Id.ToString()));
            }
        }

        this.facebookTrackingService.LogAddedToCartEvent(
            facebookContents,
            type,
            value,
            "USD");
    }

    /// <summary>
    /// Keeps only the child recipes that the offer's menu filter for the parent recipe allows. With
    /// no recipes or no offer, the input is returned as is.
    /// </summary>
    private ExpandedOrderRecipes? FilterExpandedOrderRecipes(
        int parentRecipeId,
        ExpandedOrderRecipes? childRecipes,
        Offer? offer)
    {
        if(childRecipes?.Recipes?.Any() != true || offer == null)
            return childRecipes;

        var recipeFilter = offer.GetMatchingMenuFilterForParentRecipe(Context.ParentRecipeId);

        var filteredRecipes = new ExpandedOrderRecipes
        {
            Recipes = childRecipes?.Recipes?.Where(r => recipeFilter.ChildRecipes.Any(cr => cr.ChildRecipeId == r.Id)).ToList(),
            Ingredients = childRecipes?.Ingredients
        };

        // When editing, if the edited recipe (Context.RecipeId) was filtered out, the list is
        // rebuilt from the recipes named by the offer's AddItemsAfterValidation rules instead.
        if (this.ForEdit)
        {
            var isEditItemExists = filteredRecipes?.Recipes?.FirstOrDefault(x => x.Id == Context.RecipeId) != null;
            if (!isEditItemExists)
            {
                filteredRecipes = new ExpandedOrderRecipes
                {
                    Recipes = childRecipes?.Recipes?.Where(r => offer?.Rules?.AddItemsAfterValidation?.Any(pr => pr.ChildRecipes.Any(cr => cr.ChildRecipeId == r.Id)) == true).ToList(),
                    Ingredients = childRecipes?.Ingredients
                };
            }
        }

        return filteredRecipes;
    }

    /// <summary>
    /// Runs once per load pass, both for cache and for remote. The data is fetched and filtered by
    /// the offer. When editing and the cart's offer check fails for the edited line, only the
    /// edited recipe is kept.
    /// </summary>
    private async Task LoadDataAsync(bool fromCache)
    {
        var childRecipes = await GetExpandedOrderRecipesAsync(fromCache);

        childRecipes = FilterExpandedOrderRecipes(Context.ParentRecipeId, childRecipes, Context.Offer);

        if (this.ForEdit && !ShoppingCart!.ValidateOffers(new[] { Context.ClientIdForEdit }))
        {
            childRecipes!.Recipes.RemoveAll(
                cr => cr.Id != Context.RecipeId);
        }

        // If no recipes remain, Context is left unchanged. Adding picks the default recipe, while
        // editing picks Context.RecipeId. Context.RecipeId is then set to the chosen recipe's id.
        if (childRecipes?.Recipes?.Any() == true)
        {
            var mainRecipe =
                Context.CustomizationFor == CustomizationFor.Add ?
                    childRecipes.GetDefaultRecipeInfo() :
                    childRecipes.GetRecipeInfo(Context.RecipeId);

            Context.AllIngredients = childRecipes.Ingredients;
            Context.ExpandedOrderRecipes = childRecipes;
            Context.MainRecipeInfo = mainRecipe;
            Context.RecipeId = mainRecipe.Id;

            // Runs before the recipe view model is built, so the options have RecipeIds when the
            // edit path matches the cart recipe against them.
            MealOptionSelection(childRecipes?.Recipes);

            if (Context.CustomizationFor == CustomizationFor.Add)
            {
                // Passing false builds a fresh view model without copying customizations.
                SetRecipeViewModel(false);
                LogFacebookItemViewedEvent();
            }
            else
            {
                await SetRecipeViewModelForEditAsync();
                LogFacebookItemViewedEvent();
            }
        }
    }

    /// <summary>
    /// Rebuilds the recipe view model from an existing cart line. If the cart has no line for the
    /// client id, RecipeViewModel stays set but Context.MainRecipeViewModel and the meal items are
    /// not updated. For reward items the display price is forced to zero. Customizations are loaded
    /// from the cart line's meal recipe for the current location.
    /// </summary>
    private async Task SetRecipeViewModelForEditAsync()
    {
        if (Context.CustomizationFor != CustomizationFor.Edit)
        {
            return;
        }

        if (string.IsNullOrEmpty(Context.ClientIdForEdit))
        {
            return;
        }

        RecipeViewModel = new RecipeViewModel(
            Context.MainRecipeInfo,
            Context.ExpandedOrderRecipes,
            false,
            Context.UseMealBuilder);
        RecipeViewModel.Offer = Context.Offer;
        RecipeViewModel.OfferAttached = Context.Offer != null;

        var sourceRecipeViewModel = ShoppingCart!.GetRecipeViewModel(Context.ClientIdForEdit);
        if (sourceRecipeViewModel == null)
        {
            return;
        }
        RecipeViewModel.UseReward = sourceRecipeViewModel.UseReward;

        if (RecipeViewModel.UseReward)
        {
            RecipeViewModel.OnDisplayPriceChanged(decimal.Zero);
        }

        var mealRecipe = sourceRecipeViewModel.GetMealRecipe();

        await RecipeViewModel.LoadCustomizationsAsync(
            Context.Location.Id,
            mealRecipe);

        // Client id and quantity come from the cart line, so the rebuilt model carries the same
        // identity and amount.
        RecipeViewModel.ClientId = sourceRecipeViewModel.ClientId;
        RecipeViewModel.Quantity = sourceRecipeViewModel.Quantity;

        // Add to Context
        Context.MainRecipeViewModel = RecipeViewModel;

        // Selects the option whose RecipeId equals the cart recipe's id; this relies on
        // UpdateMealOption having set the RecipeIds during the load.
        if (IsMealOptionAvailable && MealOptions?.Any() == true)
        {
            var recipeId = sourceRecipeViewModel.Id;
            foreach (var item in MealOptions)
            {
                item.IsSelected = item.RecipeId == recipeId;
            }
        }

        SetSummaryDescription();

        SetMealItems();
    }

    private void SetRecipeViewModel(bool isChangeRecipe)
    {
        RecipeViewModel = new RecipeViewModel(Context.MainRecipeInfo, Context.ExpandedOrderRecipes, Context.RewardItemUniqueId, !isChangeRecipe, Context.UseMealBuilder);
        RecipeViewModel.Offer = Context.Offer;
        if (isChangeRecipe)
        {
            // The previous model's customizations and client id are copied before
            // Context.MainRecipeViewModel is replaced below; the refresh calls then update its
            // cells and selection state.
            Context.MainRecipeViewModel.CopyRecipeCustomizations(RecipeViewModel);
            RecipeViewModel.ClientId = Context.MainRecipeViewModel.ClientId;
            RecipeViewModel.RefreshCustomizationCells();
            RecipeViewModel.OnModifierSelectionChanged();
        }

        // Add to Context
        Context.MainRecipeViewModel = RecipeViewModel;

        SetSummaryDescription();

        SetMealItems();
    }

    /// <summary>
    /// Only non-empty values are copied, so earlier text stays shown when the new recipe lacks one.
    /// </summary>
    private void SetSummaryDescription()
    {
        if (!string.IsNullOrEmpty(RecipeViewModel?.WhatsOnItSummaryDescriptions))
        {
            WhatsOnItSummaryDescriptions = RecipeViewModel.WhatsOnItSummaryDescriptions;
        }

        if (!string.IsNullOrEmpty(RecipeViewModel?.YourItemIncludesTitle))
        {
            YourItemIncludesTitle = RecipeViewModel.YourItemIncludesTitle;
        }

        if (!string.IsNullOrEmpty(RecipeViewModel?.YourItemIncludesSummaryDescriptions))
        {
            YourItemIncludesSummaryDescriptions = RecipeViewModel.YourItemIncludesSummaryDescriptions;
        }
    }

    /// <summary>
    /// Returns an empty subtitle when isShowTitle is false, otherwise the price and calories text.
    /// </summary>
    private string GetSubTitle(bool isShowTitle, decimal? price, decimal calories)
    {
        return isShowTitle
            ? GetFormattedPriceAndCalories(price, calories)
            : string.Empty;
    }

    /// <summary>
    /// Examples with hideNoExtraCharge false: price null and 250 calories give "No Extra Charge,
    /// 250 Cal"; price 1.5 gives "$1.50 Extra, 250 Cal" under a US culture, since C2 follows the
    /// current culture. With hideNoExtraCharge true, price 0 and 120 calories give "120 Cal", and
    /// zero for both gives an empty string.
    /// </summary>
    private string GetFormattedPriceAndCalories(decimal? price, decimal calories, bool hideNoExtraCharge = false)
    {
        var stringBuilder = new StringBuilder();
        if (!hideNoExtraCharge || price is > decimal.Zero)
        {
            stringBuilder.Append(price.GetValueOrDefault() == decimal.Zero ? "No Extra Charge" : $"{price:C2} Extra");
        }

        if (!hideNoExtraCharge || calories > decimal.Zero)
        {
            if (stringBuilder.Length > 0)
                stringBuilder.Append(", ");

            stringBuilder.Append($"{calories} Cal");
        }

        return stringBuilder.ToString();
    }

    private bool IsValid()
    {
        return RecipeViewModel.IsValid;
    }

    private void SetMealItems()
    {
        // For items that show their selection, the first matching customization group is used,
        // then its first selected modifier group. The image falls back from the group to the
        // modifier and then to the component default, and the title falls back to the default
        // text.
        var mealGroupItems = RecipeViewModel.MealGroupItems;

        foreach (var mealGroupItem in mealGroupItems)
        {
            foreach (var mealItem in mealGroupItem.MealItems)
            {
                if (mealItem.MealBuilderComponent.ShowSelectedItem)
                {
                    var customizationGroup = RecipeViewModel.CustomizationGroupViewModels
                        .FirstOrDefault(cg => mealItem.MealBuilderComponent.CustomizationGroupIds.Contains(cg.Id));

                    var modifierGroup = customizationGroup?.ModifierGroupViewModels?
                        .FirstOrDefault(mg => mg.IsSelected);

                    var selectedModifier = modifierGroup?.SelectedModifierViewModel;
                    mealItem.SetImageUrl(
                        modifierGroup?.ImageUrl ??
                        selectedModifier?.ImageUrl ??
                        mealItem.MealBuilderComponent.DefaultImage);
                    mealItem.Title = selectedModifier?.SummaryTitle ?? mealItem.MealBuilderComponent.DefaultText;
                }
                // A missing entry leaves price and nutrition null, which gives "No Extra Charge, 0
                // Cal" unless the item has upsell items.
                RecipeViewModel.MealComponentPrices.TryGetValue(mealItem.MealBuilderComponent.Id, out var price);
                RecipeViewModel.MealNutritionInfos.TryGetValue(mealItem.MealBuilderComponent.Id, out var nutrition);
                RecipeViewModel.MealComponentSelections.TryGetValue(mealItem.MealBuilderComponent.Id, out var modifierSelections);
                mealItem.SubTitle = GetFormattedPriceAndCalories(price, nutrition?.Calories ?? decimal.Zero, mealItem.HasUpsellItems);
            }
        }

        // Groups are added to the bound collection only when the recipe view model instance has
        // changed.
        if (!string.Equals(this.mealGroupItemsInstance, RecipeViewModel.InstanceId, StringComparison.OrdinalIgnoreCase))
        {
            this.MealGroupItems.AddRange(mealGroupItems, true);
            this.mealGroupItemsInstance = RecipeViewModel.InstanceId;
        }

        // The button's state follows the recipe's validity on every refresh.
        IsAddOrderButtonDisabled = !IsValid();
    }

    /// <summary>
    /// The meal and à la carte toggle is offered only when there is more than one child recipe and
    /// both a meal-type and an à la carte recipe are among them. Example: one of each gives the
    /// toggle, while two meal-type recipes do not.
    /// </summary>
    private void MealOptionSelection(List<ExpandedOrderRecipeInfo>? childRecipes)
    {
        if (childRecipes is not { Count: > 0 })
        {
            return;
        }

        var isMealRecipe = childRecipes.Any(x => x?.IsMealTypeRecipe() == true);
        var isAlaCarte = childRecipes.Any(x => x?.IsAlaCarteRecipe() == true);

        IsMealOptionAvailable = childRecipes.Count > 1 && isMealRecipe && isAlaCarte;

        if (IsMealOptionAvailable)
        {
            var mealRecipe = childRecipes.GetMealTypeRecipeInfo();
            UpdateMealOption(MealOptionType.Meal, mealRecipe);

            var aLaCarteRecipe = childRecipes.GetAlaCarteRecipeInfo();
            UpdateMealOption(MealOptionType.ALaCarte, aLaCarteRecipe);
        }
    }

    /// <summary>
    /// Links the option to its recipe id. Until the user picks an option, its selection follows the
    /// recipe's IsDefaultChild flag.
    /// </summary>
    private void UpdateMealOption(MealOptionType optionType, ExpandedOrderRecipeInfo? recipe)
    {
        if (recipe == null)
        {
            return;
        }

        var mealOption = MealOptions?.FirstOrDefault(mo => mo.MealOptionType == optionType);

        if (mealOption != null)
        {
            mealOption.RecipeId = recipe!.Id;

            if (!mealOptionSelected)
            {
                mealOption.IsSelected = recipe!.IsDefaultChild;
            }
        }
    }

    private CustomizationGroupViewModel? GetCustomizationGroupById(int customizationGroupId)
    {
        return RecipeViewModel?.CustomizationGroupViewModels?
            .FirstOrDefault(x => x.Id == customizationGroupId);
    }

    /// <summary>
    /// Maps the group to its meal item through the meal builder component id and opens it as if
    /// tapped; it does nothing when any lookup finds nothing.
    /// </summary>
    protected override async Task NavigateToCustomizationGroupAsync(int customizationGroupId)
    {
        var customizationGroup = GetCustomizationGroupById(customizationGroupId);
        if (customizationGroup != null)
        {
            var mealBuilderComponent = customizationGroup.MealBuilderComponent;

            if (mealBuilderComponent != null)
            {
                var mealItem = MealGroupItems.GetMealItemByComponentId(mealBuilderComponent.Id);

                if (mealItem != null)
                {
                    await MealItemSelectedAsync(mealItem);
                }
            }
        }
    }
}
