/*
 * Holds the customization state of one menu recipe for the ordering screens and recomputes
 * everything derived from it whenever a selection changes. The full constructors chain to the
 * parameterless one for calculators and identity, then InitializeCommonProperties stores the
 * recipe, creates one CustomizationGroupViewModel per group, and, when default items are
 * requested, builds the row view models. OnModifierSelectionChanged is the hub: it recomputes
 * price, per-component prices and selections, nutrition, both summary texts and the disabling of
 * incompatible groups. Saved orders are restored through LoadCustomizationsAsync, and offers
 * through the Offer and OfferAttached setters, which reprice as they change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Graphics;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Recipe;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Util;
using System.Text;


namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core
{
    public partial class RecipeViewModel : BaseViewModel, IRecipeInfo
    {
        /// <summary>
        /// Prominent ingredient names joined with ", ", each name followed by the separator, and
        /// later put in front of the what's-on-it summary. Only SetProminentIngredients writes it,
        /// and it stays null when the recipe has no prominent ingredient found in AllIngredients.
        /// </summary>
        string prominentIngredients;
        /// <summary>
        /// Cache behind MealGroupItems, filled on the first read and not rebuilt afterwards.
        /// </summary>
        private List<MealGroupItemViewModel> mealGroupItems;
        private Offer offer;
        private bool offerAttached;

        /// <summary>
        /// Every full constructor chains here to resolve both calculators from the service
        /// provider, get a fresh GUID ClientId, seed default component prices and start with empty
        /// selections. The missing-recipe constructor does not chain here, so on those instances
        /// both calculators stay null and no pricing runs.
        /// </summary>
        public RecipeViewModel()
        {
            this.NutritionCalculator = ServicesProvider.GetProvider<INutritionCalculatorService>();
            PriceCalculator = ServicesProvider.GetProvider<IPriceCalculatorService>();
            // ClientId identifies the order line; the reward constructor and
            // LoadCustomizationsAsync overwrite this GUID.
            ClientId = $"{Guid.NewGuid()}";
            // Seeded so MealComponentPrices is never null before the first repricing in
            // OnPriceChanged.
            MealComponentPrices = PriceCalculator.GetDefaultMealComponentPrices();
            MealComponentSelections = new Dictionary<int, List<ModifierViewModel>>();
        }

        public INutritionCalculatorService NutritionCalculator { get; private set; }

        public IPriceCalculatorService PriceCalculator { get; private set; }

        public ExpandedOrderRecipeInfo RecipeInfo { get; private set; }

        public List<ExpandedIngredient> AllIngredients { get; private set; }

        public NutritionInfo NutritionInfo { get; private set; }

        /// <summary>
        /// Nutrition per meal builder component id, with key 0 for modifiers whose group has no
        /// component; replaced as a whole on each nutrition recompute.
        /// </summary>
        public Dictionary<int, NutritionInfo> MealNutritionInfos { get; private set; }

        public Dictionary<int, decimal> MealComponentPrices { get; private set; }

        /// <summary>
        /// Selected modifiers per meal builder component id, key 0 for groups without a component;
        /// rebuilt by GetMealComponentSelections on every repricing.
        /// </summary>
        public Dictionary<int, List<ModifierViewModel>> MealComponentSelections { get; private set; }

        /// <summary>
        /// Becomes true once any created group has CanOverride; nothing here sets it back to false.
        /// </summary>
        public bool IsCanOverride { get; private set; }

        /// <summary>
        /// Deferred LINQ query over the expanded recipe set, so each enumeration re-runs the
        /// component-to-recipe match.
        /// </summary>
        public IEnumerable<ExpandedOrderRecipeInfo> ComponentRecipes { get; private set; }

        /// <summary>
        /// Unlike ClientId, this is new for every object, copies included, and is never reassigned.
        /// </summary>
        public string InstanceId { get; } = Guid.NewGuid().ToString();

        /// <summary>
        /// SetComponentRecipes must run first: GetCustomizationGroups, reached from
        /// InitializeCommonProperties, reads ComponentRecipes to add the components' inheritable
        /// groups.
        /// </summary>
        public RecipeViewModel(ExpandedOrderRecipeInfo recipeInfo, ExpandedOrderRecipes expandedOrderRecipes, bool isBuildWithDefaultItems, bool useMealBuilder)
            : this()
        {
            SetComponentRecipes(recipeInfo, expandedOrderRecipes);
            InitializeCommonProperties(recipeInfo, expandedOrderRecipes.Ingredients, isBuildWithDefaultItems, useMealBuilder);
        }

        /// <summary>
        /// No component recipes are set on this path, so only the recipe's own customization groups
        /// are created.
        /// </summary>
        public RecipeViewModel(ExpandedOrderRecipeInfo recipeInfo, List<ExpandedIngredient> allIngredients, bool isBuildWithDefaultItems, bool useMealBuilder)
            : this()
        {
            InitializeCommonProperties(recipeInfo, allIngredients, isBuildWithDefaultItems, useMealBuilder);
        }


        /// <summary>
        /// Builds a recipe opened from a modifier of another recipe. The settings are stored before
        /// InitializeCommonProperties because SetBasicProperties takes RecipeType from them, and
        /// the screen-one rows read ShouldIncludeUpsell from them. IsLinkedRecipe is set first too,
        /// so the first price shown already gets the "+" prefix.
        /// </summary>
        public RecipeViewModel(ExpandedOrderRecipeInfo recipeInfo, List<ExpandedIngredient> allIngredients, bool isBuildWithDefaultItems, LinkedRecipeSettings linkedRecipeSettings)
            : this()
        {
            LinkedRecipeSettings = linkedRecipeSettings;
            IsLinkedRecipe = linkedRecipeSettings != null;
            InitializeCommonProperties(recipeInfo, allIngredients, isBuildWithDefaultItems, recipeInfo.UseMealBuilder);
        }

        /// <summary>
        /// Placeholder for a saved line whose recipe is no longer on the menu: it keeps only id,
        /// name, image and the caller's ClientId, and it has no RecipeInfo, groups or calculators.
        /// </summary>
        public RecipeViewModel(OrderRecipeBasicInfo missingRecipe, string clientId)
        {
            IsMissingRecipe = true;
            ClientId = clientId;
            Id = missingRecipe.RecipeId;
            Name = missingRecipe.Name;
            ImageUrl = missingRecipe.ImageUrl?.GetFullImageUrl(AppSettings.FoodImageBaseUrl);
        }

        /// <summary>
        /// Reward line: a non-empty reward id becomes the ClientId and sets UseReward, which makes
        /// IsDiscountedRecipe true; an empty or null id leaves the GUID in place.
        /// </summary>
        public RecipeViewModel(ExpandedOrderRecipeInfo recipeInfo, ExpandedOrderRecipes expandedOrderRecipes, string rewardItemUniqueId, bool isBuildWithDefaultItems, bool useMealBuilder)
            : this()
        {
            UseReward = !String.IsNullOrEmpty(rewardItemUniqueId);
            if (UseReward)
            {
                ClientId = rewardItemUniqueId;
            }

            SetComponentRecipes(recipeInfo, expandedOrderRecipes);
            InitializeCommonProperties(recipeInfo, expandedOrderRecipes.Ingredients, isBuildWithDefaultItems, useMealBuilder);
        }

        // Map to a new instance in order to maintain selection separately, concurrently
        public RecipeViewModel(RecipeViewModel recipeViewModel) : this()
        {
            // LinkedRecipeSettings is not carried over, so RecipeType here comes from the recipe's
            // own type id even when the source was a linked recipe.
            SetBasicProperties(recipeViewModel.RecipeInfo, recipeViewModel.AllIngredients);

            CustomizationGroupViewModels = recipeViewModel.CustomizationGroupViewModels;
            UseMealBuilder = recipeViewModel.UseMealBuilder;
            DisplayParentRecipeName = recipeViewModel.DisplayParentRecipeName;
            DisplaySubTitle = recipeViewModel.DisplaySubTitle;

            // The rows are built by this instance and stored in its own row caches, and prices,
            // nutrition and summaries are computed for it right away.
            BuildCustomizeItemViewModels();
        }

        /// <summary>
        /// Null when RecipeInfo or its basic info is absent; ServeTime wraps this and ServeEndTime
        /// into one range.
        /// </summary>
        public TimeSpan? ServeStartTime => RecipeInfo?.RecipeBasicInfo?.StartTime;

        public TimeSpan? ServeEndTime => RecipeInfo?.RecipeBasicInfo?.EndTime;

        public string ClientId { get; set; }

        public bool IsOversize => RecipeInfo.IsOversize;

        public bool IsMissingRecipe { get; set; }

        public bool UseMealBuilder { get; private set; }

        public List<CustomizationGroupViewModel> CustomizationGroupViewModels { get; private set; } = new List<CustomizationGroupViewModel>();

        public Availability Availability => RecipeInfo?.Availability;

        /// <summary>
        /// Line total, for example Quantity 2 at Price 5.49 gives 10.98.
        /// </summary>
        public decimal QuantityPrice => Quantity * Price;

        public TimeSpanRange ServeTime => new TimeSpanRange { StartTime = ServeStartTime, EndTime = ServeEndTime };

        /// <summary>
        /// True when no groups exist, since All over an empty list is true.
        /// </summary>
        public bool IsValid => CustomizationGroupViewModels.All(c => c.IsValid);

        public LinkedRecipeSettings LinkedRecipeSettings { get; private set; }

        public bool IsDiscountedRecipe => UseReward || OfferAttached;

        /// <summary>
        /// False unless CreateCustomizationGroupViewModels found a whatasizable group on a recipe
        /// whose basic info allows it; then every whatasizable group must report itself available.
        /// </summary>
        public bool IsWhatasizeAvailable
        {
            get
            {
                if (IsWhatasizable)
                {
                    return CustomizationGroupViewModels
                        .Where(cg => cg.IsWhatasizable)
                        .All(cg => cg.IsWhatasizeAvailable);
                }

                return false;
            }
        }

        public bool IsWhatasized
        {
            // True only if at least one group is whatasizable and each such group is whatasized.
            // For example, groups A whatasized and B not gives false; no whatasizable groups at
            // all also gives false.
            get
            {
                var isWhatasized = false;

                foreach (var cg in CustomizationGroupViewModels)
                {
                    if (cg.IsWhatasizable)
                    {
                        if (cg.IsWhatasized)
                        {
                            isWhatasized = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                return isWhatasized;
            }
            set
            {
                // Ignored unless IsWhatasizeAvailable; otherwise the value is pushed to every
                // whatasizable group and, if any was touched, price, nutrition and summaries are
                // recomputed.
                var isWhatasized = false;
                if (IsWhatasizeAvailable)
                {
                    foreach (var cg in CustomizationGroupViewModels)
                    {
                        if (cg.IsWhatasizable)
                        {
                            cg.IsWhatasized = value;
                            isWhatasized = true;
                        }
                    }

                    if (isWhatasized)
                    {
                        OnModifierSelectionChanged();
                    }
                }
            }
        }

        public int Id { get; set; }

        public int RecipeTypeId => RecipeInfo.RecipeTypeId;

        public int CategoryId => RecipeInfo.CategoryId;

        public int ParentRecipeId => RecipeInfo.ParentRecipeId;

        public Offer Offer
        {
            get => offer;
            set
            {
                offer = value;
                // Attachment comes from the offer's menu filter entry for this parent and child
                // recipe id; a null offer or no matching entry gives false.
                offerAttached = value?.GetMatchingMenuFilterForChildRecipe(ParentRecipeId, Id)?.AttachToOffer ?? false;

                // Only an attached offer reprices here; setting null clears the flag silently, and
                // RemoveOffer relies on that order.
                if (value != null && OfferAttached)
                {
                    OnPriceChanged();
                }
            }
        }

        public bool OfferAttached
        {
            get => offerAttached;
            set
            {
                offerAttached = value;
                // Reprices only when the flag agrees with the offer: an offer present and
                // attached, or no offer and detached. Setting true while no offer is held, or
                // false while one is held, stores the flag without repricing.
                if ((offer != null && value) || (offer == null && !value))
                {
                    OnPriceChanged();
                }
            }
        }

        public bool UseReward { get; set; }

        public IEnumerable<int> ComponentRecipeIds { get; set; }

        public IEnumerable<ICustomizationGroupInfo> CustomizationGroups => CustomizationGroupViewModels;

        /// <summary>
        /// Rebuilds the rows for the active mode, ignoring the caches, then recomputes all derived
        /// state. Rows come first because CheckGroupIncompatibilities walks them.
        /// SetProminentIngredients runs before OnModifierSelectionChanged because the what's-on-it
        /// summary puts that text in front.
        /// </summary>
        public void BuildCustomizeItemViewModels()
        {
            if (UseMealBuilder)
            {
                GetMealBuilderCustomizeRowViewModels(forceRefresh: true);
            }
            else
            {
                GetScreenOneCustomizeRowViewModels(forceRefresh: true);
            }

            ResetMealNutritionInfos();
            SetProminentIngredients();
            SetYourItemIncludesDescriptions();
            OnModifierSelectionChanged();
        }

        /// <summary>
        /// Keeps the existing rows and only has each cell re-read its model's selection, which is
        /// needed after UpdateRecipeCustomizations or other changes made to the models rather than
        /// through the cells.
        /// </summary>
        public void RefreshCustomizationCells()
        {
            foreach (var row in GetAllCustomizeRowViewModels())
            {
                foreach (var cell in row.GetCells())
                {
                    cell.RefreshSelection();
                }
            }

            ResetMealNutritionInfos();
            SetProminentIngredients();
            SetYourItemIncludesDescriptions();
            OnModifierSelectionChanged();
        }

        public async Task LoadCustomizationsAsync(int locationId, MealRecipe mealRecipe)
        {
            // A dish without options is saved with no customizations; its line id, quantity,
            // reward and offer are applied all the same.
            if (mealRecipe == null)
            {
                return;
            }

            // Customizations go in first so LoadLinkedRecipesAsync sees which modifiers are
            // selected and what child customizations they carry.
            UpdateRecipeCustomizations(mealRecipe.Customizations);
            await LoadLinkedRecipesAsync(locationId);
            UseReward = mealRecipe.UseReward;
            OnModifierSelectionChanged();
            ClientId = mealRecipe.ClientId;
            Quantity = mealRecipe.Quantity;
            if (mealRecipe.OfferId.HasValue)
            {
                // The fetched offer is attached unconditionally, even when its menu filter would
                // not attach it to this recipe, and each setter reprices.
                var offer = await OffersService.GetOfferByIdAsync(mealRecipe.OfferId.Value);
                Offer = offer;
                OfferAttached = true;
            }

            // Syncs the cells with the restored models and recomputes everything once more, now
            // with linked recipes and offer in place.
            RefreshCustomizationCells();
        }

        /// <summary>
        /// For each selected modifier group with a linked recipe id whose selected modifier has no
        /// linked view model yet, fetches the child recipe with this recipe's type id and attaches
        /// a new linked RecipeViewModel. Any exception for one modifier is swallowed, so that
        /// modifier stays without a linked recipe and the loop moves on.
        /// </summary>
        private async Task LoadLinkedRecipesAsync(int locationId)
        {
            foreach (var customizationGroupViewModel in this.CustomizationGroupViewModels)
            {
                foreach (var modifierGroupViewModel in customizationGroupViewModel.ModifierGroupViewModels)
                {
                    if (modifierGroupViewModel.IsSelected)
                    {
                        if (modifierGroupViewModel.LinkedRecipeId != null)
                        {
                            var selectedModifierViewModel = modifierGroupViewModel.SelectedModifierViewModel;
                            if (selectedModifierViewModel != null)
                            {
                                try
                                {
                                    if (selectedModifierViewModel.LinkedRecipeViewModel == null)
                                    {
                                        // The settings make the child a linked recipe: its
                                        // RecipeType comes from the parent and its price shows a
                                        // "+" prefix.
                                        var settings = new LinkedRecipeSettings(modifierGroupViewModel);
                                        var chr = await MenuService.GetChildRecipe(locationId, modifierGroupViewModel.LinkedRecipeId.Value, RecipeTypeId);
                                        // Built with default items, so rows, price and nutrition
                                        // exist before the saved child customizations override
                                        // them.
                                        var linkedRecipeVm = new RecipeViewModel(chr.Recipe, chr.Ingredients, true, settings);
                                        selectedModifierViewModel.LinkedRecipeViewModel = linkedRecipeVm;

                                        if (selectedModifierViewModel.ChildCustomizations?.Any() == true)
                                        {
                                            linkedRecipeVm.UpdateRecipeCustomizations(selectedModifierViewModel.ChildCustomizations);
                                            // UpdateRecipeCustomizations changes only the models,
                                            // so the child's cells and totals are refreshed
                                            // afterwards.
                                            linkedRecipeVm.RefreshCustomizationCells();
                                        }
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes everything that depends on the selection. Both lists are materialized once so
        /// every step sees the same snapshot. The pricing-and-nutrition list feeds price and
        /// nutrition; the full selected list feeds both summaries and the incompatibility check.
        /// </summary>
        public void OnModifierSelectionChanged()
        {
            var selectedModifiers = this.GetSelectedModifiers().ToList();
            var selectedModifiersForPricingAndNutrition = this.GetSelectedModifiersForPricingAndNutrition().ToList();

            OnPriceChanged(selectedModifiersForPricingAndNutrition);
            OnNutritionInfoChanged(selectedModifiersForPricingAndNutrition);
            OnWhatsOnItSummaryDescriptionsChanged(selectedModifiers);
            OnDrinkOrSideSummaryDescriptionsChanged(selectedModifiers);
            CheckGroupIncompatibilities(selectedModifiers);
        }

        /// <summary>
        /// Used by the offer setters; unlike OnModifierSelectionChanged it prices from
        /// GetSelectedModifiers, not the pricing-and-nutrition list.
        /// </summary>
        private void OnPriceChanged()
        {
            OnPriceChanged(this.GetSelectedModifiers().ToList());
        }

        private void OnPriceChanged(List<ModifierViewModel> selectedModifiers)
        {
            MealComponentPrices = PriceCalculator.GetMealComponentPrices(this, selectedModifiers);
            // Assigning Price fires the generated partial OnPriceChanged(decimal), which refreshes
            // DisplayPrice.
            Price = PriceCalculator.CalculateMealPrice(this, selectedModifiers).Price;
            MealComponentSelections = GetMealComponentSelections(selectedModifiers);
        }

        /// <summary>
        /// Buckets modifiers by component id in input order. For example, modifiers a and b in
        /// groups of component 5 and c in a group without a component give {5: [a, b], 0: [c]}.
        /// </summary>
        private Dictionary<int, List<ModifierViewModel>> GetMealComponentSelections(List<ModifierViewModel> selectedModifiers)
        {
            Dictionary<int, List<ModifierViewModel>> selectionsByComponent = new Dictionary<int, List<ModifierViewModel>>();

            foreach (var selectedModifier in selectedModifiers)
            {
                int componentId = selectedModifier.CustomizationGroupViewModel.MealBuilderComponent?.Id ?? 0;

                if (selectionsByComponent.TryGetValue(componentId, out var existingSelections))
                {
                    existingSelections.Add(selectedModifier);
                }
                else
                {
                    selectionsByComponent.Add(componentId, [selectedModifier]);
                }
            }

            return selectionsByComponent;
        }

        private void OnNutritionInfoChanged(IEnumerable<ModifierViewModel> selectedModifiers)
        {
            // The dictionary is cleared first, but AggregateNutritionInfo then assigns a new one,
            // so the later sum covers only this pass.
            ResetMealNutritionInfos();
            AggregateNutritionInfo(selectedModifiers);
            var totalNutritionInfo = SummarizeMealNutritionInfos();
            CalculateRecipeNutritionInfo(totalNutritionInfo);
        }

        public void ResetMealNutritionInfos()
        {
            // Reuses the existing dictionary when there is one and creates it on first use.
            MealNutritionInfos = MealNutritionInfos ?? new Dictionary<int, NutritionInfo>();
            MealNutritionInfos.Clear();
        }

        /// <summary>
        /// Builds per-component nutrition from each modifier's figures. Each enabled special
        /// instruction is added on top of the running value: a modifier at 100 calories with
        /// instructions at 10 and 20 ends at 130. Summing into a new object each time keeps the
        /// modifier's own NutritionInfo out of the accumulation.
        /// </summary>
        private void AggregateNutritionInfo(IEnumerable<ModifierViewModel> selectedModifiers)
        {
            var mealNutritionInfos = new Dictionary<int, NutritionInfo>();

            foreach (var modifierViewModel in selectedModifiers)
            {
                var nutrionInfo = modifierViewModel.NutritionInfo;

                if (modifierViewModel.HasSpecialInstructions)
                {
                    var selectedSpecialInstructions =
                        modifierViewModel.SpecialInstructionViewModels?.Where(si => si.IsEnabled);

                    if (selectedSpecialInstructions is not null && selectedSpecialInstructions.Any())
                    {
                        foreach (var selectedSpecialInstruction in selectedSpecialInstructions)
                        {
                            nutrionInfo = new NutritionInfo().Sum(nutrionInfo).Sum(selectedSpecialInstruction.NutritionInfo);
                        }
                    }
                }

                // A selected child recipe, or failing that a linked recipe, supplies its whole
                // computed nutrition instead, replacing the modifier figure together with any
                // instructions added above.
                if (modifierViewModel.SelectedChildRecipeViewModel != null)
                {
                    nutrionInfo = modifierViewModel.SelectedChildRecipeViewModel.NutritionInfo;
                }
                else if (modifierViewModel.LinkedRecipeViewModel != null)
                {
                    nutrionInfo = modifierViewModel.LinkedRecipeViewModel.NutritionInfo;
                }

                int componentId = modifierViewModel.CustomizationGroupViewModel.MealBuilderComponent?.Id ?? 0;

                if (mealNutritionInfos.TryGetValue(componentId, out var existingNutritionInfo))
                {
                    existingNutritionInfo.Sum(nutrionInfo);
                }
                else
                {
                    // A fresh accumulator per bucket, so later Sum calls never add into the first
                    // modifier's own NutritionInfo.
                    var newNutritionInfo = new NutritionInfo();
                    newNutritionInfo.Sum(nutrionInfo);
                    mealNutritionInfos.Add(componentId, newNutritionInfo);
                }
            }

            MealNutritionInfos = mealNutritionInfos;
        }

        private NutritionInfo SummarizeMealNutritionInfos()
        {
            // Totals all buckets into a fresh object, giving zero values when nothing is selected.
            return MealNutritionInfos.Values
                        .Aggregate(new NutritionInfo(), (current, nutritionInfo) => current.Sum(nutritionInfo));
        }

        private void CalculateRecipeNutritionInfo(NutritionInfo totalNutritionInfo)
        {
            // Base nutrition comes from the recipe's own ingredients; the modifier total is added,
            // and Calories mirrors the result as text.
            var recipeNutritionInfo = NutritionCalculator.CalculateNutritionsInfo(this.AllIngredients, this.RecipeInfo.Ingredients);
            NutritionInfo = recipeNutritionInfo.Sum(totalNutritionInfo);

            Calories = NutritionInfo.Calories.ToString(); ;
        }

        /// <summary>
        /// Recomputed on every read: the recipe's base ingredients plus those of each
        /// pricing-and-nutrition modifier, all resolved against AllIngredients. The same ingredient
        /// can appear more than once.
        /// </summary>
        public List<Ingredient> SelectedIngredients
        {
            get
            {
                List<Ingredient> ingredients = new List<Ingredient>();

                ingredients.AddRange(NutritionCalculator.GetIngredients(this.AllIngredients, this.RecipeInfo.Ingredients));

                foreach (var modifierViewModel in this.GetSelectedModifiersForPricingAndNutrition())
                    ingredients.AddRange(NutritionCalculator.GetIngredients(this.AllIngredients,
                        modifierViewModel.ModifierInfo.Ingredients));

                return ingredients;
            }
        }

        /// <summary>
        /// Deduplicates allergens across all selected ingredients using AllergenComparer.Default.
        /// </summary>
        public List<Allergen> SelectedAllergens => SelectedIngredients.SelectMany(p => p.Allergens).Distinct(AllergenComparer.Default).ToList();

        public RecipeType RecipeType { get; private set; }

        public bool IsWhatasizable { get; private set; }

        /// <summary>
        /// Keyed by the stored recipe's RecipeInfo.Id; AddLinkedRecipe fills it and GetLinkedRecipe
        /// reads it.
        /// </summary>
        public Dictionary<int, RecipeViewModel> LinkedRecipes { get; private set; } = new Dictionary<int, RecipeViewModel>();

        public Dictionary<int, RecipeViewModel> SelectedRecipes { get; private set; } = new Dictionary<int, RecipeViewModel>();

        /// <summary>
        /// Null is ignored; otherwise the entry for this recipe id is replaced, so the latest
        /// instance for that id wins.
        /// </summary>
        public void AddLinkedRecipe(RecipeViewModel recipeViewModel)
        {
            if (recipeViewModel == null)
            {
                return;
            }

            LinkedRecipes.TryGetValue(recipeViewModel.RecipeInfo.Id, out var currentRecipeViewModel);
            LinkedRecipes[recipeViewModel.RecipeInfo.Id] = recipeViewModel ?? currentRecipeViewModel;
        }

        /// <summary>
        /// Returns null when no recipe with that id was stored.
        /// </summary>
        public RecipeViewModel GetLinkedRecipe(int linkedRecipeId)
        {
            LinkedRecipes.TryGetValue(linkedRecipeId, out var recipeViewModel);
            return recipeViewModel;
        }

        /// <summary>
        /// Same rules as AddLinkedRecipe, for the selected-recipe map.
        /// </summary>
        public void AddSelectedRecipe(RecipeViewModel recipeViewModel)
        {
            if (recipeViewModel == null)
            {
                return;
            }

            SelectedRecipes.TryGetValue(recipeViewModel.RecipeInfo.Id, out var currentRecipeViewModel);
            SelectedRecipes[recipeViewModel.RecipeInfo.Id] = recipeViewModel ?? currentRecipeViewModel;
        }

        public RecipeViewModel GetSelectedRecipe(int linkedRecipeId)
        {
            SelectedRecipes.TryGetValue(linkedRecipeId, out var recipeViewModel);
            return recipeViewModel;
        }

        /// <summary>
        /// RecipeInfo must be set before the groups are created, since group creation and the meal
        /// builder map read it. Without default items the method stops after the groups, and rows,
        /// price and nutrition stay unset until BuildCustomizeItemViewModels or a refresh runs.
        /// </summary>
        private void InitializeCommonProperties(ExpandedOrderRecipeInfo recipeInfo, List<ExpandedIngredient> allIngredients, bool isBuildWithDefaultItems, bool useMealBuilder)
        {
            SetBasicProperties(recipeInfo, allIngredients);

            UseMealBuilder = useMealBuilder;

            CreateCustomizationGroupViewModels();

            if (!isBuildWithDefaultItems)
            {
                return;
            }

            BuildCustomizeItemViewModels();
        }

        private void SetBasicProperties(ExpandedOrderRecipeInfo recipeInfo, List<ExpandedIngredient> allIngredients)
        {
            RecipeInfo = recipeInfo;
            AllIngredients = allIngredients;
            // A linked recipe is typed as its parent's recipe type, taken from the settings; any
            // other recipe uses its own type id cast to RecipeType.
            if (LinkedRecipeSettings != null)
            {
                RecipeType = (RecipeType)LinkedRecipeSettings.ParentRecipeTypeId;
            }
            else
            {
                RecipeType = (RecipeType)recipeInfo.RecipeTypeId;
            }

            Id = RecipeInfo.Id;
            Name = RecipeInfo.Name;
            SubTitle = RecipeInfo.SubTitle;
            // The stored relative path is resolved against the food image base URL.
            ImageUrl = RecipeInfo.ImageUrl.GetFullImageUrl(AppSettings.FoodImageBaseUrl);
        }

        private void SetComponentRecipes(ExpandedOrderRecipeInfo recipeInfo, ExpandedOrderRecipes expandedOrderRecipes)
        {
            // For each component, selects the expanded recipes with a matching id; null when the
            // recipe has no Components, and a missing expanded set contributes nothing.
            ComponentRecipes = recipeInfo.Components?.SelectMany(component => expandedOrderRecipes?.Recipes?.Where(recipe => recipe.Id == component.RecipeId));

            var firstComponentRecipe = ComponentRecipes?.FirstOrDefault();
            // When no component recipe matches, name and image of the component are left unset.
            if (firstComponentRecipe == null)
            {
                return;
            }

            ComponentRecipeName = firstComponentRecipe?.Name;
            ComponentRecipeImageUrl = firstComponentRecipe?.ImageUrl.GetFullImageUrl(AppSettings.FoodImageBaseUrl);
        }

        /// <summary>
        /// Maps each customization group id to the meal builder component listing it; if two
        /// components list the same group id, the later one wins.
        /// </summary>
        private Dictionary<int, MealBuilderComponent> GetCustomizationGroupMealBuilderComponentMap()
        {
            Dictionary<int, MealBuilderComponent> components = new Dictionary<int, MealBuilderComponent>();

            if (RecipeInfo?.MealBuilderGroups != null)
            {
                foreach (var mealBuilderGroup in RecipeInfo.MealBuilderGroups)
                {
                    foreach (var mealBuilderComponent in mealBuilderGroup.Components)
                    {
                        if (mealBuilderComponent.CustomizationGroupIds != null)
                        {
                            foreach (var customizationGroupId in mealBuilderComponent.CustomizationGroupIds)
                            {
                                components[customizationGroupId] = mealBuilderComponent;
                            }
                        }
                    }
                }
            }

            return components;
        }

        /// <summary>
        /// Starts at 1; the generated property notifies bindings. Quantity only affects
        /// QuantityPrice, not Price.
        /// </summary>
        [ObservableProperty]
        private int quantity = 1;

        /// <summary>
        /// Clears and refills the group list, giving each group this recipe and its meal builder
        /// component, or null when none lists it. The recipe becomes whatasizable only when a group
        /// is whatasizable and the recipe's basic info allows it; neither flag is cleared here.
        /// </summary>
        private void CreateCustomizationGroupViewModels()
        {
            CustomizationGroupViewModels.Clear();

            IEnumerable<ExpandedCustomizationGroup> customizationGroups = GetCustomizationGroups();
            Dictionary<int, MealBuilderComponent> customizationGroupMappings = GetCustomizationGroupMealBuilderComponentMap();

            foreach (var componentCustomizationGroup in customizationGroups)
            {
                if (componentCustomizationGroup.CanOverride)
                {
                    IsCanOverride = true;
                }

                MealBuilderComponent mealBuilderComponent = null;
                if (customizationGroupMappings.TryGetValue(componentCustomizationGroup.Id, out var value))
                {
                    mealBuilderComponent = value;
                }

                var customizationViewModel = new CustomizationGroupViewModel(componentCustomizationGroup, this, mealBuilderComponent);
                if (customizationViewModel.IsWhatasizable && this.RecipeInfo.RecipeBasicInfo.WhatASizable)
                {
                    IsWhatasizable = true;
                }

                CustomizationGroupViewModels.Add(customizationViewModel);
            }
        }

        private IEnumerable<ExpandedCustomizationGroup> GetCustomizationGroups()
        {
            // Inheritable groups of the component recipes; null when there are no component
            // recipes.
            var nestedCustomizationGroups = ComponentRecipes?.SelectMany(component => component.CustomizationGroups?.Where(cg => cg.IsInheritable));
            var customizationGroups = (nestedCustomizationGroups?.Any() == true)
                                      ? RecipeInfo.CustomizationGroups.Concat(nestedCustomizationGroups)
                                      : RecipeInfo.CustomizationGroups;

            // Deduplicates by group id, keeping the first occurrence, so the recipe's own group
            // wins over an inherited one with the same id. Own groups 1 and 2 plus component
            // groups 2 and 3 give 1, own 2, 3.
            return customizationGroups.GroupBy(group => group.Id)
                                      .Select(group => group.FirstOrDefault());
        }

        public void UpdateRecipeCustomizations(List<MealRecipeCustomization> mealRecipeCustomizations)
        {
            // With no groups or no saved customizations, nothing changes and current selections
            // stay as they are.
            if (this?.CustomizationGroupViewModels == null ||
                CustomizationGroupViewModels.Any() == false ||
                mealRecipeCustomizations == null ||
                mealRecipeCustomizations.Any() == false)
            {
                return;
            }

            foreach (var modifierGroup in this.CustomizationGroupViewModels.SelectMany(cg => cg.ModifierGroupViewModels))
            {
                foreach (var m in modifierGroup.ModifierViewModels)
                {
                    // Every modifier in the group is deselected first, so groups without a saved
                    // entry end up with nothing selected.
                    m.IsSelected = false;
                }

                foreach (var customization in mealRecipeCustomizations.Where(mrc => mrc.ModifierGroupId.Equals(modifierGroup.Id)))
                {
                    // A saved modifier id that no longer exists in the group is skipped.
                    var modifier = modifierGroup.ModifierViewModels.FirstOrDefault(m => m.Id.Equals(customization.ModifierId));
                    if (modifier != null)
                    {
                        modifier.ChildCustomizations = customization.ChildCustomizations;
                        modifier.IsSelected = true;

                        if (modifier.HasSpecialInstructions)
                        {
                            // Special instructions are set only when the saved entry lists ids;
                            // each is then enabled exactly when its id is listed, and with an
                            // empty list the current states remain.
                            if (customization.SpecialInstructionIds?.Any() == true)
                            {
                                foreach (var special in modifier.SpecialInstructionViewModels)
                                {
                                    special.IsEnabled = customization.SpecialInstructionIds.Contains(special.Id);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flattens all modifier groups of the given groups and keeps those selected by default.
        /// </summary>
        public List<ModifierGroupViewModel> GetDefaultModifierGroupViewModels(List<CustomizationGroupViewModel> customizationGroupViewModels) =>
            customizationGroupViewModels.SelectMany(x => x.ModifierGroupViewModels)?.Where(y => y.IsDefaultSelected)?.ToList();

        public List<ModifierGroupViewModel> GetSelectedModifierGroupViewModels(List<CustomizationGroupViewModel> customizationGroupViewModels) =>
            customizationGroupViewModels.SelectMany(x => x.ModifierGroupViewModels)?.Where(y => y.IsSelected)?.ToList();

        /// <summary>
        /// Returns the first selected cell in row order, checking left before right and skipping
        /// header rows; null for null or empty input or when nothing is selected.
        /// </summary>
        private CustomizeItemViewModel GetSelectedCustomizeItem(IEnumerable<CustomizeRowViewModel> customizeRowViewModels)
        {
            if (customizeRowViewModels?.Any() != true)
            {
                return null;
            }

            foreach (var customizeRow in customizeRowViewModels)
            {
                if (customizeRow.RowType == CustomizeRowType.Header)
                {
                    continue;
                }

                if (customizeRow.LeftCell?.IsSelected == true)
                {
                    return customizeRow.LeftCell;
                }

                if (customizeRow.RightCell?.IsSelected == true)
                {
                    return customizeRow.RightCell;
                }
            }

            return null;
        }
        /// <summary>
        /// Drinks, pops, sauces and sizes are told in the drink-or-side summary, the rest in what's on it.
        /// </summary>
        private static bool ShouldDisplayInSideOrDrinkDescription(CustomizationGroupViewModel customizationGroup) =>
            customizationGroup?.GroupType is CustomizationGroupType.Drink or CustomizationGroupType.Pop or CustomizationGroupType.Sauce or CustomizationGroupType.whatasize;

        /// <summary>
        /// Joins the drink, pop, sauce and size selections with ", ". Group types are recorded as
        /// they are seen, so a pop's text is added only when a sauce modifier came earlier in the
        /// list.
        /// </summary>
        private void OnDrinkOrSideSummaryDescriptionsChanged(List<ModifierViewModel> selectedModifiers)
        {
            StringBuilder summaryDescriptionsBuilder = new StringBuilder();
            HashSet<CustomizationGroupType> selectedTypes = new();

            foreach (var modifier in selectedModifiers)
            {
                if (ShouldDisplayInSideOrDrinkDescription(modifier.CustomizationGroupViewModel))
                {
                    if (summaryDescriptionsBuilder.Length > 0)
                    {
                        summaryDescriptionsBuilder.Append(", ");
                    }

                    selectedTypes.Add(modifier.CustomizationGroupViewModel.GroupType);

                    if (modifier.CustomizationGroupViewModel.GroupType is not CustomizationGroupType.Pop || selectedTypes.Contains(CustomizationGroupType.Sauce))
                    {
                        summaryDescriptionsBuilder.Append(modifier.SummaryDescription);
                    }
                }
            }

            DrinkOrSideSummaryDescriptions = $"{summaryDescriptionsBuilder}";
            LocalLogger.Log(DrinkOrSideSummaryDescriptions);
        }

        /// <summary>
        /// Joins all other selections with ", " and puts the prominent ingredients in front. That
        /// text already ends in ", ", so "Beef, Cheese, " plus "Pickles" gives "Beef, Cheese,
        /// Pickles".
        /// </summary>
        private void OnWhatsOnItSummaryDescriptionsChanged(List<ModifierViewModel> selectedModifiers)
        {
            StringBuilder summaryDescriptionsBuilder = new StringBuilder();
            foreach (var modifier in selectedModifiers.Where(m => !ShouldDisplayInSideOrDrinkDescription(m.CustomizationGroupViewModel)))
            {
                if (summaryDescriptionsBuilder.Length > 0)
                {
                    summaryDescriptionsBuilder.Append(", ");
                }

                summaryDescriptionsBuilder.Append(modifier.SummaryDescription);
            }

            if (!string.IsNullOrEmpty(prominentIngredients))
            {
                var comboStringBuilder = new StringBuilder(prominentIngredients);
                comboStringBuilder.Append(summaryDescriptionsBuilder);
                WhatsOnItSummaryDescriptions = $"{comboStringBuilder}";
            }
            else
            {
                WhatsOnItSummaryDescriptions = $"{summaryDescriptionsBuilder}";
            }
        }

        /// <summary>
        /// Looks each prominent ingredient up in AllIngredients by IngredientId and adds its
        /// trimmed name followed by ", "; ingredients not found are skipped. When nothing is found
        /// the field keeps its earlier value.
        /// </summary>
        private void SetProminentIngredients()
        {
            StringBuilder summaryDescriptionsBuilder = new StringBuilder();
            var prominentIngredients = RecipeInfo.Ingredients?.Where(i => i.IsProminent);
            if (prominentIngredients == null || !prominentIngredients.Any())
            {
                return;
            }

            foreach (var ingredient in prominentIngredients)
            {
                var recipeIngredient = AllIngredients?.FirstOrDefault(i => ingredient.IngredientId.Equals(i.Id));
                if (recipeIngredient != null)
                {
                    summaryDescriptionsBuilder.Append($"{recipeIngredient?.Name?.Trim()}, ");
                }
            }

            if (summaryDescriptionsBuilder.Length < 1)
            {
                return;
            }

            this.prominentIngredients = $"{summaryDescriptionsBuilder}";
        }

        public string WhatsOnItSummaryDescriptions { get; private set; }

        public string DrinkOrSideSummaryDescriptions { get; private set; }

        private void SetYourItemIncludesDescriptions()
        {
            // The recipe's own title wins; otherwise the localized text is formatted with the item
            // kind from GetYourIncludesSummaryDescriptionsItemTitle.
            YourItemIncludesTitle = RecipeInfo.IncludesTitle ?? String.Format(AppStrings.YourItemIncludesText, GetYourIncludesSummaryDescriptionsItemTitle());
            // The recipe's includes description wins, then its comes-with text, and only then the
            // generated associated-items text.
            YourItemIncludesSummaryDescriptions = RecipeInfo?.IncludesDescription ?? RecipeInfo?.ComesWithText ?? GetAssociatedItemsDescription() ;
        }

        public string YourItemIncludesTitle { get; private set; }

        public string YourItemIncludesSummaryDescriptions { get; private set; }

        /// <summary>
        /// A la carte recipes are checked before the kids meal type; every other recipe falls back
        /// to the meal text.
        /// </summary>
        private string GetYourIncludesSummaryDescriptionsItemTitle()
        {
            if (RecipeInfo.IsAlaCarteRecipe())
            {
                return AppStrings.ItemText;
            }
            else if (RecipeInfo.RecipeTypeId.IsEqualRecipeType(RecipeType.KidsMeal))
            {
                return AppStrings.KidsMealText;
            }
            return AppStrings.WhatamealText;
        }

        /// <summary>
        /// Joins associated item names into one sentence; for example Fries, Drink and Pie give
        /// "Comes with Fries and a Drink and a Pie.". Without associated items, the
        /// choose-side-and-drink text is returned.
        /// </summary>
        private string GetAssociatedItemsDescription()
        {
            if (!RecipeInfo.HasAssociatedItems())
            {
                return AppStrings.ChooseSideAndDrinkText;
            }

            var comesWithBuilder = new StringBuilder("Comes with ");
            var lastAccociatedItem = RecipeInfo.AssociatedItems?.LastOrDefault();
            foreach (var associatedItem in RecipeInfo.AssociatedItems)
            {
                // Compared by reference with the last item, so only that exact object gets the
                // closing period.
                if (associatedItem != lastAccociatedItem)
                {
                    comesWithBuilder.Append($"{associatedItem.Name} and a ");
                }
                else
                {
                    comesWithBuilder.Append($"{associatedItem.Name}.");
                }
            }
            return $"{comesWithBuilder}";
        }

        /// <summary>
        /// Collects the target group ids of every rule whose trigger group has a selected modifier.
        /// It then walks every group id named by any rule and sets IsDisabled on that group's
        /// items. For example, rule 10 to [20, 21]: selecting in 10 disables the items of 20 and
        /// 21, and clearing 10 re-enables them.
        /// </summary>
        private void CheckGroupIncompatibilities(IEnumerable<ModifierViewModel> selectedModifiers)
        {
            var incompatibleModifierGroupIds = new HashSet<int>();
            var incompatibleGroups = RecipeInfo.GroupIncompatibilities?.Where(g => g?.IncompatibleModifierGroupIds != null);
            var existingIncompatibleGroupIds = incompatibleGroups?.SelectMany(g => g.IncompatibleModifierGroupIds)?.Distinct();

            foreach (var incompatibleGroup in RecipeInfo.GroupIncompatibilities?.Where(g => g?.IncompatibleModifierGroupIds?.Any() == true))
            {
                if (selectedModifiers.Any(m => m.ModifierGroupViewModel.Id == incompatibleGroup.ModifierGroupId))
                {
                    incompatibleModifierGroupIds.UnionWith(incompatibleGroup.IncompatibleModifierGroupIds);
                }
            }

            foreach (var incompatibleModifierGroupId in existingIncompatibleGroupIds)
            {
                var isIncompatibleGroup = incompatibleModifierGroupIds.Contains(incompatibleModifierGroupId);

                foreach (var customizeItemViewModel in this.GetAllCustomizeRowViewModels().GetCustomizeItemViewModels().Where(ci => ci.ModifierGroupViewModel.Id == incompatibleModifierGroupId))
                {
                    // Acts only when the state flips, so a recompute does not reset choices the
                    // user made in groups that stay enabled.
                    if (customizeItemViewModel.IsDisabled != isIncompatibleGroup)
                    {
                        customizeItemViewModel.IsDisabled = isIncompatibleGroup;

                        if (isIncompatibleGroup)
                        {
                            // Disabling also drops the item's selection, so a disabled group keeps
                            // no choice.
                            customizeItemViewModel.UpdateMultiSelectItemSelection(false);
                        }
                        else
                        {
                            // Re-enabling restores the group's default modifier for items selected
                            // by default; other items come back unselected.
                            if (customizeItemViewModel.IsDefaultSelected)
                            {
                                if (customizeItemViewModel.ModifierGroupViewModel != null)
                                {
                                    customizeItemViewModel.ModifierGroupViewModel.IsSelected = true;
                                    customizeItemViewModel.ModifierGroupViewModel.SelectedModifierViewModel = customizeItemViewModel.ModifierGroupViewModel.DefaultModifierViewModel;
                                }

                                customizeItemViewModel.RefreshSelection();
                            }
                        }
                    }
                }
            }
        }

        [ObservableProperty]
        private string name;

        [ObservableProperty]
        private string subTitle;

        [ObservableProperty]
        private string imageUrl;

        [ObservableProperty]
        private string componentRecipeName;

        [ObservableProperty]
        private string componentRecipeImageUrl;

        [ObservableProperty]
        private decimal price;

        [ObservableProperty]
        private string displayParentRecipeName;

        [ObservableProperty]
        private string displaySubTitle;

        [ObservableProperty]
        private string displayPrice;

        /// <summary>
        /// Generated hook for Price changes; keeps DisplayPrice in step with each new price.
        /// </summary>
        partial void OnPriceChanged(decimal value)
        {
            OnDisplayPriceChanged(value);
        }

        public void OnDisplayPriceChanged(decimal value)
        {
            // Formatted as currency with the current culture, for example 1.5 as "$1.50" under
            // en-US; linked recipes show it as an extra charge such as "+$1.50".
            string formatted = value.ToString("C2");
            DisplayPrice = !IsLinkedRecipe ? formatted : "+" + formatted;
        }

        [ObservableProperty]
        private string calories;

        [ObservableProperty]
        private bool isFavoriteIconShow;

        [ObservableProperty]
        private bool isFavorite;

        [ObservableProperty]
        private bool refreshUI;

        [ObservableProperty]
        private bool isLinkedRecipe;

        /// <summary>
        /// Requires both an offer and the attached flag; IsDiscountedRecipe also counts rewards.
        /// </summary>
        public bool HasOffer => Offer != null && OfferAttached;

        public void RemoveOffer()
        {
            // Clearing Offer first drops the flag without repricing. Then OfferAttached = false,
            // with no offer held, reprices once. In the reverse order neither setter would
            // reprice.
            Offer = null;
            OfferAttached = false;
        }

        /// <summary>
        /// No offer gives no alert.
        /// </summary>
        public OfferAlert GetOfferAlert() => Offer?.GetOfferAlert(GetOfferValidationFilter());

        /// <summary>
        /// Returns true when the offer is detached or has no validation rules; only an attached
        /// offer with rules is checked against the current selection.
        /// </summary>
        public bool ValidateOffer()
        {
            if (OfferAttached && Offer?.Rules?.Validation != null)
            {
                return Offer.Validate(GetOfferValidationFilter());
            }

            return true;
        }

        /// <summary>
        /// Describes this line for offer checks. It holds one category, parent and child path from
        /// RecipeInfo plus the selected modifier of each selected group. Modifier groups with no
        /// selected modifier, and customization groups left empty by that, are omitted.
        /// CustomizationGroups stays unset when nothing is selected.
        /// </summary>
        private OfferFilterItems GetOfferValidationFilter()
        {
            var offerFilterItems = new OfferFilterItems();
            offerFilterItems.Categories = new OfferRecipeCategories
            {
                new OfferRecipeCategory
                {
                    CategoryId = RecipeInfo.CategoryId,
                    Recipes = new List<OfferParentRecipe>
                    {
                        new OfferParentRecipe
                        {
                            RecipeId = RecipeInfo.ParentRecipeId,
                            ChildRecipes = new List<OfferChildRecipe>
                            {
                                new OfferChildRecipe
                                {
                                    ChildRecipeId = RecipeInfo.Id,
                                    AttachToOffer = this.OfferAttached
                                }
                            }
                        }
                    }
                }
            };
            var offerCustomizationGroups = new List<OfferCustomizationGroup>();
            foreach (var cg in CustomizationGroups)
            {
                var offerCustomizationGroup = new OfferCustomizationGroup();
                offerCustomizationGroup.CustomizationGroupId = cg.Id;
                offerCustomizationGroup.ModifierGroups = new List<OfferModifierGroup>();
                foreach (var mg in cg.ModifierGroups)
                {
                    var offerModifierGroup = new OfferModifierGroup();
                    offerModifierGroup.ModifierGroupId = mg.Id;
                    offerModifierGroup.Modifiers = new List<OfferModifier>();
                    if (mg.IsSelected)
                    {
                        var selectedModifier = mg.SelectedModifier;
                        if (selectedModifier != null)
                        {
                            offerModifierGroup.Modifiers.Add(new OfferModifier { ModifierId = selectedModifier.Id });
                        }
                    }
                    if (offerModifierGroup.Modifiers.Count > 0)
                    {
                        offerCustomizationGroup.ModifierGroups.Add(offerModifierGroup);
                    }
                }

                if (offerCustomizationGroup.ModifierGroups.Count > 0)
                {
                    offerCustomizationGroups.Add(offerCustomizationGroup);
                }
            }
            if (offerCustomizationGroups.Count > 0)
            {
                offerFilterItems.CustomizationGroups = offerCustomizationGroups;
            }
            return offerFilterItems;
        }

        /// <summary>
        /// Lazy iterator: meal builder rows in dictionary order, then the screen-one rows; both
        /// sets appear when both caches were built, and none before any build.
        /// </summary>
        public IEnumerable<CustomizeRowViewModel> GetAllCustomizeRowViewModels()
        {
            if (mealBuilderCustomizeRowViewModels != null)
            {
                foreach (var rows in mealBuilderCustomizeRowViewModels.Values)
                {
                    foreach (var row in rows)
                    {
                        yield return row;
                    }
                }
            }

            if (screenOneCustomizeRowViewModels != null)
            {
                foreach (var row in screenOneCustomizeRowViewModels)
                {
                    yield return row;
                }
            }
        }

        /// <summary>
        /// Row cache keyed by meal builder component id, filled by
        /// GetMealBuilderCustomizeRowViewModels.
        /// </summary>
        Dictionary<int, CustomizeRowViewModels> mealBuilderCustomizeRowViewModels;

        private Dictionary<int, CustomizeRowViewModels> GetMealBuilderCustomizeRowViewModels(bool forceRefresh = false)
        {
            // Rebuilt on first use or when forced. Only components that have a meal item, meaning
            // at least one group, get an entry, and a repeated component id keeps the last rows
            // built.
            if (mealBuilderCustomizeRowViewModels == null || forceRefresh)
            {
                Dictionary<int, CustomizeRowViewModels> retValue = new();

                foreach (var mealGroupItem in MealGroupItems)
                {
                    foreach (var mealItem in mealGroupItem.MealItems)
                    {
                        if (mealItem.MealBuilderComponent != null)
                        {
                            retValue[mealItem.MealBuilderComponent.Id] = CustomizeRowViewModels.GetMealTypeCustomizations(this, mealItem.MealBuilderComponent);
                        }
                    }
                }

                mealBuilderCustomizeRowViewModels = retValue;

                return retValue;
            }

            return mealBuilderCustomizeRowViewModels;
        }

        CustomizeRowViewModels screenOneCustomizeRowViewModels;

        private CustomizeRowViewModels GetScreenOneCustomizeRowViewModels(bool forceRefresh = false)
        {
            if (screenOneCustomizeRowViewModels == null || forceRefresh)
            {
                // Non-linked recipes always include upsell rows; linked ones follow their
                // settings.
                var shouldIncludeUpsell = LinkedRecipeSettings?.ShouldIncludeUpsell ?? true;
                screenOneCustomizeRowViewModels = CustomizeRowViewModels.GetScreenOneCustomizations(this, shouldIncludeUpsell);
            }

            return screenOneCustomizeRowViewModels;
        }

        public CustomizeRowViewModels GetLinkedRecipeCustomizations()
        {
            return GetCustomizeRowViewModels(null);
        }

        /// <summary>
        /// Returns the cached rows for the component, building the cache once if needed. A
        /// component without its own entry, or a null component, falls back to the screen-one rows,
        /// built on demand.
        /// </summary>
        public CustomizeRowViewModels GetCustomizeRowViewModels(MealBuilderComponent mealBuilderComponent)
        {
            if (mealBuilderComponent != null)
            {
                if (GetMealBuilderCustomizeRowViewModels().TryGetValue(mealBuilderComponent.Id, out var value))
                {
                    return value;
                }

                return GetScreenOneCustomizeRowViewModels();
            }
            else
            {
                return GetScreenOneCustomizeRowViewModels();
            }
        }

        public List<MealGroupItemViewModel> MealGroupItems
        {
            get
            {
                // Built from CustomizationGroupViewModels on the first read, so it must not be
                // read before the groups are created.
                return mealGroupItems ?? (mealGroupItems = GetMealItemGroups());
            }
        }

        /// <summary>
        /// Creates one meal item per component that lists at least one existing group. Such an item
        /// is required if any of its groups is required and flagged when any is an upsell. It takes
        /// the component's image or a placeholder, and its default text as title. Meal groups left
        /// with no items are dropped.
        /// </summary>
        private List<MealGroupItemViewModel> GetMealItemGroups()
        {
            List<MealBuilderGroup> mealBuilderGroups = RecipeInfo?.MealBuilderGroups;

            List<MealGroupItemViewModel> mealGroupItems = new List<MealGroupItemViewModel>();

            if (mealBuilderGroups != null)
            {
                foreach (MealBuilderGroup mealBuilderGroup in mealBuilderGroups)
                {
                    List<MealItemViewModel> mealItems = new List<MealItemViewModel>();
                    foreach (MealBuilderComponent mealBuilderComponent in mealBuilderGroup.Components)
                    {
                        MealItemViewModel mealItemForSimpleMode = new MealItemViewModel
                        {
                            ItemName = mealBuilderComponent.Name,
                            MealBuilderComponent = mealBuilderComponent,
                            CustomizationGroups = new List<CustomizationGroupViewModel>(),
                        };

                        foreach (CustomizationGroupViewModel customizationGroupViewModel in CustomizationGroupViewModels)
                        {
                            if (mealBuilderComponent.CustomizationGroupIds.Contains(customizationGroupViewModel.Id))
                            {
                                mealItemForSimpleMode.CustomizationGroups.Add(customizationGroupViewModel);
                                if (customizationGroupViewModel.IsRequired)
                                {
                                    mealItemForSimpleMode.IsRequired = true;
                                }
                                if (customizationGroupViewModel.IsUpsell)
                                {
                                    mealItemForSimpleMode.HasUpsellItems = true;
                                }
                            }
                        }

                        if (mealItemForSimpleMode.CustomizationGroups.Any())
                        {
                            if (!string.IsNullOrEmpty(mealBuilderComponent.DefaultImage))
                            {
                                mealItemForSimpleMode.SetImageUrl(mealBuilderComponent.DefaultImage);
                            }
                            else
                            {
                                mealItemForSimpleMode.ImageUrl = "img_placeholder.png";
                            }

                            if (!string.IsNullOrEmpty(mealBuilderComponent.DefaultText))
                            {
                                mealItemForSimpleMode.Title = mealBuilderComponent.DefaultText;
                            }

                            mealItems.Add(mealItemForSimpleMode);
                        }
                    }

                    if (mealItems.Any())
                    {
                        MealGroupItemViewModel mealGroupItemViewModel = new MealGroupItemViewModel
                        {
                            Id = mealBuilderGroup.Id,
                            Title = mealBuilderGroup.Name,
                            MealBuilderGroup = mealBuilderGroup,
                            MealItems = new RangeObservableCollection<MealItemViewModel>(mealItems),
                        };
                        mealGroupItems.Add(mealGroupItemViewModel);
                    }
                }
            }

            return mealGroupItems;
        }
    }
}
