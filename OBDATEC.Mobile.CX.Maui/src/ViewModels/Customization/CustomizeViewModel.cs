/*
 * Drives a menu item customization page in one of three modes, chosen by what the shared Context
 * holds: a linked recipe reached from a modifier, a meal builder item, or a standalone recipe
 * being added or edited. The cache state service owns loading: it is given LoadDataAsync as its
 * loader, InitializeAsync runs a cache pass and then starts a remote pass in the background, and
 * each user command first awaits the remote pass. Selection commands change the tapped
 * CustomizeItemViewModel and its peers, then refresh the parent item's price and calorie subtitle
 * and the save button. Picking a modifier with a linked recipe opens another page of this same
 * view model, handing the item over through Context.
 */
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
using OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization;

public partial class CustomizeViewModel : BaseMealViewModel
{
    /// <summary>
    /// Its InternalLoadAsync and SetIsBusyAsync callbacks are wired in the constructor, so
    /// InitializeAsync, the commands and SetSelectedChildRecipeAsync all reach LoadDataAsync
    /// through this service.
    /// </summary>
    private readonly ICacheStateService cacheStateService;

    /// <summary>
    /// Starts with the three blank placeholder rows from GetMockCustomizeRowViewModel, so the page
    /// has a layout before any data arrives; every loader swaps in real rows with AddRange and
    /// reset: true.
    /// </summary>
    public RangeObservableCollection<CustomizeRowViewModel> CustomizeRows { get; }
        = new(GetMockCustomizeRowViewModel());

    /// <summary>
    /// Set from Context in InitializeAsync. Together with the field below it selects the mode. When
    /// both are null the page is a standalone recipe, which IsSingleChildRecipe tests.
    /// </summary>
    private MealItemViewModel? mealItemViewModel;
    /// <summary>
    /// Set only on a page opened by SendToLinkedRecipeCustomizationAsync. When present it takes
    /// priority over the meal item in LoadDataAsync and IsValid.
    /// </summary>
    private CustomizeItemViewModel? linkedRecipeCustomizeItemViewModel;

    public CustomizeViewModel(
        IMenuService menuService,
        ICacheStateService cacheStateService,
        FacebookTrackingService facebookTrackingService)
        : base(menuService, facebookTrackingService)
    {
        this.cacheStateService = cacheStateService;
        // The bool the service passes to this callback is read as fromCache by every load method
        // below.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.CatchExceptions = true;
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        if (Context is null)
        {
            // With no Context nothing is loaded, and the placeholder rows stay on screen.
            return;
        }

        mealItemViewModel = Context.MealItemViewModel;

        if (Context.LinkedRecipeCustomizeItemViewModel is not null)
        {
            linkedRecipeCustomizeItemViewModel = Context.LinkedRecipeCustomizeItemViewModel;
            // Clearing the hand-off slot means a later page initialized with the same Context
            // object does not inherit the linked mode.
            Context.LinkedRecipeCustomizeItemViewModel = null;
        }

        ShowNutritionInfo = Context?.UseMealBuilder == false;

        // The cache pass is awaited so rows appear quickly. The remote pass is not awaited here;
        // commands wait for it through WaitForRemoteAsync, so taps never act on data the remote
        // pass is about to replace.
        await cacheStateService.LoadFromCacheAsync();
        cacheStateService.LoadFromRemoteInBackground();
    }

    public override Task DisappearAsync()
    {
        return base.DisappearAsync();
    }

    /// <summary>
    /// Deselects an item. Required multi-select items cannot be removed. Single-select items can
    /// only be cleared when their group offers a "none" choice. In every other case the tap does
    /// nothing.
    /// </summary>
    [RelayCommand]
    private async Task ExcludeCustomizeAsync(CustomizeItemViewModel customizeItemViewModel)
    {
        await cacheStateService.WaitForRemoteAsync();

        if (customizeItemViewModel.IsMultiSelect)
        {
            if (customizeItemViewModel.IsRequired)
            {
                return;
            }

            customizeItemViewModel.UpdateMultiSelectItemSelection(isSelected: false);
            customizeItemViewModel.IsCellSelected = false;
            UpdateLinkedRecipePriceAndCalories();

            SetCustomizeButtonTitle(RecipeViewModel.DisplayPrice, IsValid());
        }
        else if (customizeItemViewModel.HasNoneSelection)
        {
            customizeItemViewModel.UpdateNonMultiSelectItem(isSelected: false);
            customizeItemViewModel.IsCellSelected = false;
            UpdateLinkedRecipePriceAndCalories();

            SetCustomizeButtonTitle(RecipeViewModel.DisplayPrice, IsValid());
        }
    }

    /// <summary>
    /// Linked mode reports whether the linked recipe is valid, and false while that recipe is not
    /// built yet. Meal mode needs every customization group to be valid, so an item with no groups
    /// counts as valid. Otherwise the result is the recipe's own validity.
    /// </summary>
    private bool IsValid()
    {
        if (linkedRecipeCustomizeItemViewModel is not null)
        {
            return linkedRecipeCustomizeItemViewModel.ModifierViewModel.LinkedRecipeViewModel?.IsValid ?? false;
        }

        if (mealItemViewModel is not null)
        {
            foreach (var customizationGroupViewModel in mealItemViewModel.CustomizationGroups)
            {
                if (!customizationGroupViewModel.IsValid)
                {
                    return false;
                }
            }

            return true;
        }

        return RecipeViewModel.IsValid;
    }

    [RelayCommand]
    private async Task CustomizeSelectionAsync(CustomizeItemViewModel customizeItemViewModel)
    {
        await cacheStateService.WaitForRemoteAsync();

        if (customizeItemViewModel.IsDisabled)
        {
            return;
        }

        // The action type is captured before the selection changes, so it records the direction of
        // this tap: an unselected item yields Selected.
        SelectionActionType actionType = SelectionActionType.Deselected;

        if (!customizeItemViewModel.IsSelected)
        {
            actionType = SelectionActionType.Selected;
        }

        if (customizeItemViewModel.IsSelected)
        {
            // Clicked a selected item
            if (customizeItemViewModel.HasLinkedRecipe())
            {
                // Go to the linked recipe page
                await SendToLinkedRecipeCustomizationAsync(customizeItemViewModel);
            }
            else
            {
                await ExcludeCustomizeAsync(customizeItemViewModel);
            }

            return;
        }

        if (customizeItemViewModel.IsRadioButton || !customizeItemViewModel.IsMultiSelect)
        {
            // Single-select and radio items must clear their peers, so every item across all rows
            // is gathered and then filtered down to the peers.
            IEnumerable<CustomizeItemViewModel>? customizeItemViewModelsForGroup = CustomizeRows.GetCustomizeItemViewModels();

            // A group with exactly one modifier group that refuses customization is left
            // unchanged.
            if (customizeItemViewModel.CustomizationGroupViewModel.ModifierGroupViewModels.Count == 1
                && !customizeItemViewModel.CustomizationGroupViewModel.CanPerformCustomization())
            {
                // We skipped modifier group selection.
                return;
            }

            if (customizeItemViewModel.IsRadioButton)
            {
                // Radio peers share the same modifier group. Other single-select peers share the
                // same customization group and are not multi-select.
                customizeItemViewModelsForGroup = customizeItemViewModelsForGroup?.Where(x => x.IsRadioButton
                                                                                             && x.ModifierGroupViewModel ==
                                                                                                 customizeItemViewModel
                                                                                                     .ModifierGroupViewModel);
            }
            else
            {
                customizeItemViewModelsForGroup = customizeItemViewModelsForGroup?.Where(x => !x.IsMultiSelect
                    && x.CustomizationGroupViewModel == customizeItemViewModel.CustomizationGroupViewModel);
            }

            foreach (var singleSelectCustomizeItemViewModel in customizeItemViewModelsForGroup)
            {
                if (singleSelectCustomizeItemViewModel.IsSelected)
                {
                    // Records the child recipe of the peer that was selected before this tap.
                    // TrySetSelectedChildRecipeAsync then compares the new item's child recipe
                    // against this value.
                    Context.SelectedChildRecipeId = singleSelectCustomizeItemViewModel.ModifierViewModel.SelectedChildRecipeId;
                }

                var isStepperMultiSelect = singleSelectCustomizeItemViewModel == customizeItemViewModel;
                // Only the tapped item comes out selected. For example, with peers A (selected)
                // and B, tapping B calls UpdateNonMultiSelectItem(false) on A and
                // UpdateNonMultiSelectItem(true) on B.
                singleSelectCustomizeItemViewModel.UpdateNonMultiSelectItem(isStepperMultiSelect);

                // Radio items keep their cell highlight untouched. Only other single-select cells
                // mirror the new selection.
                if (!singleSelectCustomizeItemViewModel.IsRadioButton)
                {
                    singleSelectCustomizeItemViewModel.IsCellSelected = isStepperMultiSelect;
                }
            }
        }
        else if (customizeItemViewModel.IsMultiSelect)
        {
            // The item's own CanSelectTheItem check can block a multi-select tap, which then ends
            // with no change.
            if (!customizeItemViewModel.CanSelectTheItem())
            {
                return;
            }

            customizeItemViewModel.UpdateMultiSelectItemSelection(isSelected: true);
            customizeItemViewModel.IsCellSelected = true;
        }

        // Prices from the group's currently selected modifier when there is one, falling back to
        // the item's own modifier.
        customizeItemViewModel.UpdatePriceAndCalories(customizeItemViewModel.ModifierGroupViewModel.SelectedModifierViewModel ?? customizeItemViewModel.ModifierViewModel, actionType);

        // Choosing an item that has a linked recipe opens that recipe's page straight away, before
        // the steps below.
        if (customizeItemViewModel.HasLinkedRecipe())
        {
            await SendToLinkedRecipeCustomizationAsync(customizeItemViewModel);
        }

        await TrySetSelectedChildRecipeAsync(customizeItemViewModel?.ModifierViewModel?.SelectedChildRecipeId);

        UpdateLinkedRecipePriceAndCalories();

        SetCustomizeButtonTitle(RecipeViewModel.DisplayPrice, IsValid());
    }

    /// <summary>
    /// Shared by the increase and decrease commands. On an unselected item the stepper first goes
    /// through the full selection path. On a selected item it marks the stepper's modifier as
    /// selected and reprices with the given direction.
    /// </summary>
    private async Task UpdateStepperAsync(CustomizationStepperItem customizationStepperItem, SelectionActionType selectionActionType)
    {
        await cacheStateService.WaitForRemoteAsync();

        var customizeItemViewModel = customizationStepperItem.CustomizeItemViewModel;

        if (!customizeItemViewModel.IsSelected)
        {
            await CustomizeSelectionAsync(customizeItemViewModel);
        }
        else
        {
            customizeItemViewModel.IsSelectedChangedFor(customizationStepperItem.SelectedModifier, value: true);
            // Uses the stepper's own modifier rather than the item's, so the price reflects the
            // option the stepper points at.
            customizeItemViewModel.UpdatePriceAndCalories(customizationStepperItem.SelectedModifier, selectionActionType);

            await TrySetSelectedChildRecipeAsync(customizationStepperItem?.SelectedModifier?.SelectedChildRecipeId);
        }

        UpdateLinkedRecipePriceAndCalories();

        SetCustomizeButtonTitle(RecipeViewModel.DisplayPrice, IsValid());
    }

    [RelayCommand]
    private async Task DecreaseStepperAsync(CustomizationStepperItem customizationStepperItem)
    {
        await UpdateStepperAsync(customizationStepperItem, SelectionActionType.DecreaseStepper);
    }

    [RelayCommand]
    private async Task IncreaseStepperAsync(CustomizationStepperItem customizationStepperItem)
    {
        await UpdateStepperAsync(customizationStepperItem, SelectionActionType.IncreaseStepper);
    }

    [RelayCommand]
    private async Task ShowCustomizePopupAsync(CustomizeItemViewModel customizeItemViewModel)
    {
        await cacheStateService.WaitForRemoteAsync();

        if (customizeItemViewModel.HasLinkedRecipe())
        {
            if (!customizeItemViewModel.IsSelected)
            {
                await CustomizeSelectionAsync(customizeItemViewModel);
            }
            else
            {
                await SendToLinkedRecipeCustomizationAsync(customizeItemViewModel);
            }

            return;
        }

        await Navigation.ShowModalPopupAsync<SpecialInstructionsViewModel, CustomizeItemViewModel, object>(customizeItemViewModel);

        // Runs once the awaited popup call returns, reporting the item's modifier with the Code
        // action type.
        customizeItemViewModel.OnChangedSelectedItem(customizeItemViewModel.ModifierViewModel, SelectionActionType.Code);
    }

    [RelayCommand]
    private async Task SaveSelectionAsync()
    {
        if (linkedRecipeCustomizeItemViewModel is not null)
        {
            Context.MainRecipeViewModel?.OnModifierSelectionChanged();
        }
        else if (Context.MealItemViewModel is null)
        {
            if (!await ValidateOfferAsync())
            {
                return;
            }

            await SaveDataInCartAsync();

            if (ForEdit)
            {
                await Navigation.PopAsync();
            }
            else
            {
                await Navigation.NavigateToMyOrderViewAsync(Context);
            }
        }
        else
        {
            await Navigation.PopAsync();
        }
    }

    /// <summary>
    /// Yields rows 1 to 3. Each row has two cells with blank titles and subtitles and the
    /// placeholder image.
    /// </summary>
    private static IEnumerable<CustomizeRowViewModel> GetMockCustomizeRowViewModel()
    {
        for (var i = 1; i <= 3; i++)
        {
            yield return new CustomizeRowViewModel
            {
                RowType = CustomizeRowType.Cells,
                Row = i,
                LeftCell = new CustomizeItemViewModel
                {
                    Title = "        ",
                    SubTitle = "        ",
                    ImageUrl = "img_placeholder.png"
                },
                RightCell = new CustomizeItemViewModel
                {
                    Title = "        ",
                    SubTitle = "        ",
                    ImageUrl = "img_placeholder.png"
                }
            };
        }
    }

    /// <summary>
    /// Called by the cache state service for each load pass. The branches follow the same mode
    /// order as IsValid. The Facebook view event is logged after every pass, even when the chosen
    /// loader returned early.
    /// </summary>
    private async Task LoadDataAsync(bool fromCache)
    {
        if (linkedRecipeCustomizeItemViewModel is not null)
        {
            await LoadLinkedRecipeAsync(fromCache);
        }
        else if (mealItemViewModel is not null)
        {
            LoadMealRecipe(fromCache);
        }
        else
        {
            await LoadOnlyChildRecipeAsync(fromCache);
        }

        LogFacebookItemViewedEvent();
    }

    private void LoadMealRecipe(bool fromCache)
    {
        // A meal item's recipe is already built in Context by the meal page, so only the cache
        // pass fills the page and the remote pass leaves it alone.
        if (!fromCache)
        {
            return;
        }

        RecipeViewModel = Context.MainRecipeViewModel;

        SetCustomizeButtonTitle(RecipeViewModel.DisplayPrice, IsValid());
        CustomizeRows.AddRange(GetCustomizeRowViewModels(), reset: true);

        IsImageBannerVisible = Context.IsImageBannerVisible();
        (PageTitle, BreadcrumbTitle) = GetPageAndBreadcrumbTitle(Context);
    }

    /// <summary>
    /// In meal mode the rows are limited by the meal builder component. Otherwise null is passed.
    /// </summary>
    private CustomizeRowViewModels? GetCustomizeRowViewModels() =>
        RecipeViewModel.GetCustomizeRowViewModels(mealItemViewModel?.MealBuilderComponent);

    /// <summary>
    /// Fetches the expanded recipes, stores them and the default recipe info in Context, then
    /// builds RecipeViewModel fresh for a new item or from the cart entry when editing. The rows,
    /// titles and button are rebuilt afterwards.
    /// </summary>
    private async Task LoadOnlyChildRecipeAsync(bool fromCache)
    {
        ExpandedOrderRecipes? expandedOrderRecipes = await GetExpandedOrderRecipesAsync(fromCache);

        // A null result, null Recipes or an empty list all stop the load here, leaving the current
        // rows in place.
        if (expandedOrderRecipes is null || (expandedOrderRecipes.Recipes?.Any() != true))
        {
            return;
        }

        var notExcludedRecipeInfos = expandedOrderRecipes.GetDefaultRecipeInfo();

        Context.AllIngredients = expandedOrderRecipes.Ingredients;
        Context.ExpandedOrderRecipes = expandedOrderRecipes;
        Context.MainRecipeInfo = notExcludedRecipeInfos;
        Context.RecipeId = notExcludedRecipeInfos.Id;

        AddForOnlyChildRecipe();
        await EditForOnlyChildRecipeAsync();

        CustomizeRows.AddRange(GetCustomizeRowViewModels(), reset: true);
        (PageTitle, BreadcrumbTitle) = GetPageAndBreadcrumbTitle(Context);
        SetCustomizeButtonTitle(RecipeViewModel.DisplayPrice, IsValid());
    }

    private void AddForOnlyChildRecipe()
    {
        // Only one of this method and EditForOnlyChildRecipeAsync acts on a given load, because
        // each returns early on the other's ForEdit value.
        if (ForEdit)
        {
            return;
        }

        // A new item starts from the default choices. It is stored as Context.MainRecipeViewModel
        // so later selections and saving act on the same object.
        RecipeViewModel = new RecipeViewModel(Context.MainRecipeInfo,
            Context.ExpandedOrderRecipes,
            Context.RewardItemUniqueId,
            isBuildWithDefaultItems: true,
            useMealBuilder: false);

        RecipeViewModel.Offer = Context.Offer;
        Context.MainRecipeViewModel = RecipeViewModel;
    }

    private async Task EditForOnlyChildRecipeAsync()
    {
        if (!ForEdit)
        {
            return;
        }

        if (string.IsNullOrEmpty(Context.ClientIdForEdit))
        {
            return;
        }

        // An edit starts without defaults, and the cart entry's customizations are replayed onto
        // it below. If the cart has no entry for the id, RecipeViewModel keeps this bare build and
        // Context.MainRecipeViewModel is left unchanged.
        RecipeViewModel = new RecipeViewModel(Context.MainRecipeInfo,
                                              Context.ExpandedOrderRecipes,
                                              isBuildWithDefaultItems: false,
                                              Context.UseMealBuilder)
        {
            Offer = Context.Offer,
            OfferAttached = Context.Offer is not null
        };

        RecipeViewModel? sourceRecipeViewModel = ShoppingCart.GetRecipeViewModel(Context.ClientIdForEdit);

        if (sourceRecipeViewModel is null)
        {
            return;
        }

        MealRecipe? mealRecipe = sourceRecipeViewModel.GetMealRecipe();

        await RecipeViewModel.LoadCustomizationsAsync(Context.Location.Id, mealRecipe);
        RecipeViewModel.RefreshCustomizationCells();

        // Copies the cart entry's ClientId onto the rebuilt recipe.
        RecipeViewModel.ClientId = sourceRecipeViewModel.ClientId;
        Context.MainRecipeViewModel = RecipeViewModel;
    }

    /// <summary>
    /// Builds the linked recipe once and keeps it on the modifier. A return visit, or the remote
    /// pass, reuses it along with the choices already made on it.
    /// </summary>
    private async Task LoadLinkedRecipeAsync(bool fromCacheToRemoteResult)
    {
        if (linkedRecipeCustomizeItemViewModel is null)
        {
            return;
        }

        var recipeTypeId = linkedRecipeCustomizeItemViewModel.ModifierGroupViewModel.CustomizationGroupViewModel.RecipeViewModel.RecipeTypeId;
        // A null LinkedRecipeId becomes 0 here.
        var recipeId = linkedRecipeCustomizeItemViewModel.LinkedRecipeId!.GetValueOrDefault();
        var modifierGroup = linkedRecipeCustomizeItemViewModel.ModifierGroupViewModel;
        var modifier = linkedRecipeCustomizeItemViewModel.ModifierViewModel;
        LinkedRecipeSettings linkedRecipeSettings = new(modifierGroup);

        if (modifier.LinkedRecipeViewModel is null)
        {
            // The recipe type comes from the parent recipe that owns the tapped modifier.
            ExpandedOrderRecipe? expandedOrderRecipe = await MenuService.GetChildRecipe(Context.Location.Id,
                                                                                        recipeId,
                                                                                        recipeTypeId,
                                                                                        fromCacheToRemoteResult);

            if (expandedOrderRecipe is null)
            {
                return;
            }

            var linkedRecipeViewModel = new RecipeViewModel(expandedOrderRecipe.Recipe,
                                            expandedOrderRecipe.Ingredients,
                                            isBuildWithDefaultItems: true,
                                            linkedRecipeSettings);

            // Customizations already stored on the modifier are applied over the defaults, so
            // earlier choices for this linked recipe reappear.
            if (modifier.ChildCustomizations?.Any() == true)
            {
                linkedRecipeViewModel.UpdateRecipeCustomizations(modifier.ChildCustomizations);
                linkedRecipeViewModel.RefreshCustomizationCells();
            }

            modifier.LinkedRecipeViewModel = linkedRecipeViewModel;
        }

        RecipeViewModel = modifier.LinkedRecipeViewModel;
        CustomizeRows.AddRange(RecipeViewModel.GetLinkedRecipeCustomizations(), reset: true);

        // The page and breadcrumb both show the modifier group's display text.
        string? linkedRecipeTitle =
            linkedRecipeCustomizeItemViewModel.ModifierGroupViewModel.DisplayText ??
            linkedRecipeCustomizeItemViewModel.ModifierGroupViewModel.DisplayText;
        PageTitle = linkedRecipeTitle;
        BreadcrumbTitle = linkedRecipeTitle;

        SetCustomizeButtonTitle(RecipeViewModel.DisplayPrice, IsValid());
    }

    private async Task LoadSelectedChildRecipeDataAsync(bool fromCache)
    {
        if (Context.SelectedChildRecipeId is null)
        {
            return;
        }

        var recipeId = (int)Context.SelectedChildRecipeId;
        ExpandedOrderRecipe? expandedOrderRecipe = await MenuService.GetChildRecipe(Context.Location.Id, recipeId, fromCache);

        if (expandedOrderRecipe is null)
        {
            return;
        }

        var recipeViewModel = new RecipeViewModel(expandedOrderRecipe.Recipe,
                                                  expandedOrderRecipe.Ingredients,
                                                  isBuildWithDefaultItems: false,
                                                  useMealBuilder: false);

        if (!fromCache)
        {
            RefreshUIForSelectedLinkedRecipe(recipeViewModel);
        }
    }

    /// <summary>
    /// Switches only from one child recipe to another. It returns false when the id is unchanged,
    /// when the new id is null, or when Context has no current child recipe. For example, a Context
    /// id of 12 and a new id of 15 sets 15 and refreshes the page, while a new id of 12 returns
    /// false.
    /// </summary>
    private async Task<bool> TrySetSelectedChildRecipeAsync(int? selectedChildRecipeId)
    {
        if (Context.SelectedChildRecipeId == selectedChildRecipeId)
        {
            return false;
        }

        if (selectedChildRecipeId is null)
        {
            return false;
        }

        if (Context.SelectedChildRecipeId is null)
        {
            return false;
        }

        // Guarding against setting the Context too many times
        Context.SelectedChildRecipeId = selectedChildRecipeId;

        await SetSelectedChildRecipeAsync(selectedChildRecipeId);

        return true;
    }

    /// <summary>
    /// The caller has already rejected a null id. A recipe the main recipe already holds is shown
    /// directly. Otherwise the cache state service refreshes, which reloads through LoadDataAsync.
    /// </summary>
    private async Task SetSelectedChildRecipeAsync(int? selectedChildRecipeId)
    {
        var recipeViewModel = Context.MainRecipeViewModel?.GetSelectedRecipe((int)selectedChildRecipeId);

        if (recipeViewModel is not null)
        {
            RefreshUIForSelectedLinkedRecipe(recipeViewModel);
        }
        else
        {
            await cacheStateService.RefreshAsync();
        }
    }

    /// <summary>
    /// Swaps the page to another recipe. The current and new recipes are both passed to
    /// CopyRecipeCustomizations before the swap, while the current one can still be reached.
    /// </summary>
    private void RefreshUIForSelectedLinkedRecipe(RecipeViewModel recipeViewModel)
    {
        if (RecipeViewModel is not null)
        {
            RecipeViewModel.CopyRecipeCustomizations(recipeViewModel);
        }

        recipeViewModel.ResetMealNutritionInfos();
        recipeViewModel.OnModifierSelectionChanged();

        // The swap has to come before UpdateLinkedRecipePriceAndCalories, which reads price and
        // calories from RecipeViewModel.
        RecipeViewModel = recipeViewModel;
        if (linkedRecipeCustomizeItemViewModel is not null)
        {
            RecipeViewModel.Name = linkedRecipeCustomizeItemViewModel.ModifierGroupViewModel.DisplayText;
        }

        UpdateLinkedRecipePriceAndCalories();

        if (linkedRecipeCustomizeItemViewModel is not null)
        {
            linkedRecipeCustomizeItemViewModel.ModifierViewModel.SelectedChildRecipeViewModel = RecipeViewModel;
        }
        // Registers the shown recipe with the main recipe, then rebuilds the rows from its linked
        // customizations.
        Context.MainRecipeViewModel.AddSelectedRecipe(RecipeViewModel);
        CustomizeRows.AddRange(RecipeViewModel.GetLinkedRecipeCustomizations(), reset: true);
    }

    /// <summary>
    /// Puts the item in Context, then opens another page of this same view model with that Context.
    /// That page's InitializeAsync takes the item and clears the slot. The busy state covers the
    /// navigation.
    /// </summary>
    private async Task SendToLinkedRecipeCustomizationAsync(CustomizeItemViewModel customizeItemViewModel)
    {
        Context.LinkedRecipeCustomizeItemViewModel = customizeItemViewModel;

        await SetIsBusyAsync(isBusy: true);

        await Navigation.NavigateToAsync(nameof(CustomizeViewModel), Context);

        await SetIsBusyAsync(isBusy: false);
    }

    /// <summary>
    /// Applies only on a linked recipe page whose recipe is marked as linked. It rewrites the
    /// subtitle of the item on the parent page, then tells the main recipe its modifiers changed. A
    /// missing calorie value counts as 0.
    /// </summary>
    private void UpdateLinkedRecipePriceAndCalories()
    {
        if (linkedRecipeCustomizeItemViewModel is null)
        {
            return;
        }

        if (!RecipeViewModel.IsLinkedRecipe)
        {
            return;
        }

        linkedRecipeCustomizeItemViewModel.SubTitle = GetFormattedPriceAndCalories(RecipeViewModel.Price,
                                                                                   RecipeViewModel.NutritionInfo?.Calories ?? (decimal)0.0);
        Context.MainRecipeViewModel.OnModifierSelectionChanged();
    }

    /// <summary>
    /// A null or zero price reads "No Extra Charge". Otherwise the price uses the current culture's
    /// currency format with two decimals. For example, a price of 1.5 and 120 calories gives "$1.50
    /// Extra, 120 Cal" under a US culture.
    /// </summary>
    private string GetFormattedPriceAndCalories(decimal? price, decimal calories)
    {
        var formattedPrice = price.GetValueOrDefault() == 0.0m ? "No Extra Charge" : $"{price:C2} Extra";

        return $"{formattedPrice}, {calories} Cal";
    }

    /// <summary>
    /// Defaults to the localized customize title, upper-cased for the page and as is for the
    /// breadcrumb. In meal mode the item's PageTitle and Name replace them when they are not null.
    /// </summary>
    private (string, string) GetPageAndBreadcrumbTitle(MealContext context)
    {
        var pageTitle = AppStrings.CustomizeTitle.ToUpper();
        var breadcrumbTitle = AppStrings.CustomizeTitle;

        if (mealItemViewModel is not null)
        {
            pageTitle = mealItemViewModel.PageTitle ?? pageTitle;
            breadcrumbTitle = mealItemViewModel.Name ?? breadcrumbTitle;
        }

        return (pageTitle, breadcrumbTitle);
    }

    /// <summary>
    /// Rebuilds the rows whenever the recipe reports a change to its RefreshUI property.
    /// </summary>
    private void RecipeViewModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName.Equals(nameof(RecipeViewModel.RefreshUI)))
        {
            CustomizeRows.AddRange(GetCustomizeRowViewModels(), reset: true);
        }
    }

    private bool IsSingleChildRecipe()
    {
        return linkedRecipeCustomizeItemViewModel == null
            && mealItemViewModel == null;
    }

    /// <summary>
    /// The button is disabled whenever the selection is invalid. A standalone recipe shows
    /// "CONTINUE" when editing, or "ADD TO ORDER | price" otherwise. Linked and meal pages show
    /// "SAVE SELECTION | price".
    /// </summary>
    private void SetCustomizeButtonTitle(string displayPrice, bool enabled)
    {
        CustomizeButtonDisabled = !enabled;

        if (IsSingleChildRecipe())
        {
            CustomizeButtonTitle = ForEdit ? "CONTINUE" : $"ADD TO ORDER | {displayPrice}";
            return;
        }

        CustomizeButtonTitle = $"SAVE SELECTION | {displayPrice}";
    }

    /// <summary>
    /// Group navigation is a no-op on this page.
    /// </summary>
    protected override Task NavigateToCustomizationGroupAsync(int customizationGroupId)
    {
        return Task.CompletedTask;
    }
}
