/*
 * Extension helpers over recipe DTOs and customization view models: they classify recipe types,
 * pick child recipes, split names into titles, read and copy modifier selections, build the
 * `MealRecipe` payload, check date and serve-time availability and phrase the messages, hash saved
 * meals and compare them with the current selection. The selection queries
 * (`GetSelectedModifierGroups`, then `GetSelectedModifiers`, then
 * `GetSelectedSpecialInstructions`) feed most of the rest, including payload extraction,
 * unavailability checks, serve-time constraints and meal comparisons. The class holds no state,
 * but `FilterCustomizationGroups`, `CopyCustomizationGroups` and `UpdateSelectedModifierViewModel`
 * change the objects passed to them. Null arguments are mostly tolerated and give null, false or
 * an empty result.
 */
using System;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;
using System.Text;
using OBDATEC.Mobile.CX.Util;
using System.Collections.Generic;
using System.Linq;

namespace OBDATEC.Mobile.CX.Maui.Extensions;

public static class RecipeExtensions
{
    public static bool IsMealTypeRecipe(this ExpandedOrderRecipeInfo recipe)
    {
        return recipe.RecipeTypeId.IsMealTypeRecipe();
    }

    public static bool IsAlaCarteRecipe(this ExpandedOrderRecipeInfo recipe)
    {
        return recipe.RecipeTypeId.IsAlaCarteRecipe();
    }

    /// <summary>
    /// Every id whose `GetRecipeType` result is not `Ala` counts as a meal type, including a null
    /// result, so meal type and à la carte are exact complements.
    /// </summary>
    public static bool IsMealTypeRecipe(this int recipeTypeId)
    {
        return !recipeTypeId.IsEqualRecipeType(RecipeType.Ala);
    }

    public static bool IsAlaCarteRecipe(this int recipeTypeId)
    {
        return recipeTypeId.IsEqualRecipeType(RecipeType.Ala);
    }

    /// <summary>
    /// A null `RecipeType?` never equals a concrete enum value, so this is false whenever `GetEnum`
    /// yields null.
    /// </summary>
    public static bool IsEqualRecipeType(this int recipeTypeId, RecipeType recipeType)
    {
        return recipeTypeId.GetRecipeType() == recipeType;
    }

    public static RecipeType? GetRecipeType(this int recipeTypeId)
    {
        return recipeTypeId.GetEnum<RecipeType>();
    }

    public static bool HasAssociatedItems(this ExpandedOrderRecipeInfo recipe)
    {
        return recipe?.AssociatedItems?.Any() == true;
    }

    /// <summary>
    /// True when the group's type matches any of the given types; passing no types gives false.
    /// </summary>
    public static bool HasGroupType(this CustomizationGroupViewModel customizationGroup, params CustomizationGroupType[] types)
    {
        return types.Any(p => p == customizationGroup.GroupType);
    }

    /// <summary>
    /// Removes, in place, from each non-à-la-carte child recipe every customization group whose Id
    /// matches a Required or Optional group of the first à la carte child, so those choices are not
    /// offered twice. The same instance is returned, or null when there are no recipes.
    /// </summary>
    public static ExpandedOrderRecipes? FilterCustomizationGroups(this ExpandedOrderRecipes? childRecipes)
    {
        if (!childRecipes?.Recipes?.Any() ?? true)
            return null;

        // Only the first à la carte recipe supplies the Ids; later à la carte recipes are neither
        // used as a source nor filtered.
        var alaCarteRecipe = childRecipes?.Recipes?.FirstOrDefault(x => x.IsAlaCarteRecipe());
        if(alaCarteRecipe == null)
        {
            return childRecipes;
        }

        // Groups of other types on the à la carte recipe are ignored, so matching groups of those
        // types stay on the meal recipes.
        var alaCarteRecipeCustomizationGroupsIds = alaCarteRecipe?.CustomizationGroups?
            .Where(x => x.Type == CustomizationGroupType.Required || x.Type == CustomizationGroupType.Optional)
            .Select(x => x.Id);

        if (alaCarteRecipeCustomizationGroupsIds?.Any() != true)
        {
            return childRecipes;
        }

        foreach (var recipe in childRecipes?.Recipes)
        {
            if (!recipe.IsAlaCarteRecipe())
            {
                // Example: à la carte Required groups have Ids {4, 9}; a meal recipe with groups
                // {2, 4, 9} keeps only group 2.
                recipe.CustomizationGroups.RemoveAll(x => alaCarteRecipeCustomizationGroupsIds.Contains(x.Id));
            }
        }

        return childRecipes;
    }

    /// <summary>
    /// Looks up a child recipe by Id and falls back to the first child when the Id is absent, so a
    /// non-empty list never gives null.
    /// </summary>
    public static ExpandedOrderRecipeInfo? GetRecipeInfo(this ExpandedOrderRecipes? childRecipes, int recipeId)
    {
        if (!childRecipes?.Recipes?.Any() ?? true)
            return null;

        var recipeInfo = childRecipes.Recipes.FirstOrDefault(x => x.Id == recipeId);

        // Example: recipes with Ids [10, 11] and recipeId 12 return recipe 10.
        return recipeInfo ?? childRecipes?.Recipes?.FirstOrDefault();
    }


    /// <summary>
    /// Prefers the first child flagged `IsDefaultChild`, otherwise the first child; null only for a
    /// null or empty list.
    /// </summary>
    public static ExpandedOrderRecipeInfo? GetDefaultRecipeInfo(this ExpandedOrderRecipes? childRecipes)
    {
        if (!childRecipes?.Recipes?.Any() ?? true)
            return null;

        var recipeInfo = childRecipes?.Recipes?.FirstOrDefault(x => x.IsDefaultChild);

        return recipeInfo ?? childRecipes?.Recipes?.FirstOrDefault();
    }

    /// <summary>
    /// Chooses a meal-type child in two passes: first one that is both meal type and default child,
    /// then any meal type. It gives null when none is meal type.
    /// </summary>
    public static ExpandedOrderRecipeInfo? GetMealTypeRecipeInfo(this List<ExpandedOrderRecipeInfo>? childRecipesInfo) 
    {
        if (childRecipesInfo?.Any() != true)
            return null;

        ExpandedOrderRecipeInfo? mealTypeRecipeInfo = childRecipesInfo
               .FirstOrDefault(x => x.IsMealTypeRecipe() && x.IsDefaultChild);

        if (mealTypeRecipeInfo == null)
        {
            mealTypeRecipeInfo = childRecipesInfo
               .FirstOrDefault(x => x.IsMealTypeRecipe());
        }

        return mealTypeRecipeInfo;
    }

    /// <summary>
    /// Returns the first à la carte child, or null when the list is null, empty or has none.
    /// </summary>
    public static ExpandedOrderRecipeInfo? GetAlaCarteRecipeInfo(this List<ExpandedOrderRecipeInfo>? childRecipesInfo)
    {
        if (childRecipesInfo?.Any() != true)
            return null;

        return childRecipesInfo?
               .FirstOrDefault(x => x.IsAlaCarteRecipe());
    }

    /// <summary>
    /// Both checks treat a null recipe or null associated items as false.
    /// </summary>
    public static bool HasSide(this ExpandedOrderRecipeInfo recipe)
    {
        return recipe?.AssociatedItems?.Any(ai => ai.Type == AssociatedItemType.Side) == true;
    }

    public static bool HasDrink(this ExpandedOrderRecipeInfo recipe)
    {
        return recipe?.AssociatedItems?.Any(ai => ai.Type == AssociatedItemType.Beverage) == true;
    }

    /// <summary>
    /// Splits a child recipe name around its parent name. Example: name "Burger, Large" with parent
    /// "Burger" gives ("Burger", "Large") after trimming commas and spaces; a name that does not
    /// contain the parent keeps the full name as title and a null subtitle.
    /// </summary>
    public static (string? Title, string? Subtitle) GetTitles(this ExpandedOrderRecipeInfo recipeInfo, string? parentRecipeName)
    {
        string? title = recipeInfo?.Name;
        string? subtitle = default;

        // A null recipe or empty name returns (null, null).
        if (string.IsNullOrEmpty(title))
        {
            return default;
        }

        // `Contains` and `Replace` here are case-sensitive, so "burger" does not match a parent
        // named "Burger".
        if (!string.IsNullOrEmpty(parentRecipeName) && title.Contains(parentRecipeName))
        {
            subtitle = title.Replace(parentRecipeName, "").Trim(',', ' ');
            title = parentRecipeName;
        }


        return (title, subtitle);
    }

    public static bool IsRadioButtonsModifierGroup(this ModifierGroupViewModel? modifierGroup)
    {
        if (modifierGroup == null)
        {
            return false;
        }

        return modifierGroup.SelectionControl == SelectionControl.RadioButton;
    }

    /// <summary>
    /// Resolves a modifier group image against `foodImageUrl` through `GetFullImageUrl`; null group
    /// or null image gives null.
    /// </summary>
    public static string? GetModifierGroupImage(this ModifierGroupViewModel? modifierGroup, string? foodImageUrl)
    {
        if (modifierGroup == null)
        {
            return null;
        }

        // This one file name, compared without case, is returned as it stands and is not combined
        // with `foodImageUrl`.
        if (modifierGroup.ImageUrl?.Equals("ic_no_modifer_group.png", StringComparison.OrdinalIgnoreCase) == true)
        {
            return modifierGroup.ImageUrl;
        }

        return modifierGroup.ImageUrl?.GetFullImageUrl(foodImageUrl);
    }

    /// <summary>
    /// The banner shows by default: it is hidden only when a meal item exists and turns the recipe
    /// image off.
    /// </summary>
    public static bool IsImageBannerVisible(this MealContext context)
    {
        return context.MealItemViewModel?.ShowRecipeImageOnCustomization ?? true;
    }

    /// <summary>
    /// Scans groups, and items within each group, in order and returns the first item whose builder
    /// component has the given Id, or null.
    /// </summary>
    public static MealItemViewModel? GetMealItemByComponentId(this RangeObservableCollection<MealGroupItemViewModel> mealItemGroups, int mealComponentId)
    {
        foreach (var group in mealItemGroups)
        {
            foreach (var item in group.MealItems)
            {
                if (item.MealBuilderComponent?.Id == mealComponentId)
                {
                    return item;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// True only when the group's owning customization group holds exactly one modifier group and
    /// this group uses radio buttons; a missing back-reference gives false.
    /// </summary>
    public static bool ShouldModifierSelected(this ModifierGroupViewModel? modifierGroupViewModel)
    {
        if (modifierGroupViewModel?.CustomizationGroupViewModel == null)
        {
            return false;
        }

        return modifierGroupViewModel?.CustomizationGroupViewModel?.ModifierGroupViewModels.Count == 1
            && modifierGroupViewModel.IsRadioButtonsModifierGroup();
    }

    /// <summary>
    /// True for a single-select, non-overridable customization group with exactly one modifier
    /// group that is shown as a radio button; every other shape gives false.
    /// </summary>
    public static bool ShouldBuildCustomizationForModifiers(this CustomizationGroupViewModel? customizationGroupViewModel)
    {
        if (customizationGroupViewModel == null)
        {
            return false;
        }

        if (!customizationGroupViewModel.IsMultiSelect &&
            !customizationGroupViewModel.CanOverride &&
            customizationGroupViewModel.ModifierGroupViewModels?.Count == 1)
        {
            return customizationGroupViewModel.ModifierGroupViewModels[0].SelectionControl == SelectionControl.RadioButton;
        }

        return false;
    }

    /// <summary>
    /// Checks only the first modifier group and relies on its `CustomizationGroupViewModel`
    /// back-reference, so the result comes from `ShouldModifierSelected` on that group.
    /// </summary>
    public static bool CanPerformCustomization(this CustomizationGroupViewModel? customizationGroupViewModel)
    {
        if (customizationGroupViewModel == null)
        {
            return false;
        }

        var modifierGroupViewModel = customizationGroupViewModel.ModifierGroupViewModels?.FirstOrDefault();

        if (modifierGroupViewModel == null)
        {
            return false;
        }

        return modifierGroupViewModel.ShouldModifierSelected();
    }

    /// <summary>
    /// Flattens rows into cells in reading order (row 1 left, row 1 right, row 2 left, …), dropping
    /// null and hidden cells; a null input gives an empty list.
    /// </summary>
    public static List<CustomizeItemViewModel> GetCustomizeItemViewModels(this IEnumerable<CustomizeRowViewModel>? customizeRowViewModels)
    {
        return customizeRowViewModels?
                    .SelectMany(row => new[] { row.LeftCell, row.RightCell })?
                    .Where(cell => cell != null && cell.IsVisible)?
                    .ToList() ?? new List<CustomizeItemViewModel>();
    }

    /// <summary>
    /// Copies selections from one recipe to another group by group, skipping groups marked
    /// `DisableCopyCustomizations`; nothing happens if either recipe is null.
    /// </summary>
    public static void CopyRecipeCustomizations(this RecipeViewModel? sourceRecipe, RecipeViewModel? destinationRecipe)
    {
        if (sourceRecipe != null && destinationRecipe != null)
        {
            foreach (var sourceCustomizationGroup in sourceRecipe.CustomizationGroupViewModels.Where(cg => !cg.DisableCopyCustomizations))
            {
                // Overridable groups are matched, at every level, by display text ignoring case;
                // other groups are matched by Id.
                if (sourceCustomizationGroup.CanOverride)
                {
                    sourceCustomizationGroup.CopyCustomizationGroups(
                        destinationRecipe,
                        (c1, c2) => c1.CanOverride == c2.CanOverride && string.Equals(c1.DisplayText, c2.DisplayText, StringComparison.OrdinalIgnoreCase),
                        (mg1, mg2) => string.Equals(mg1.DisplayText, mg2.DisplayText, StringComparison.OrdinalIgnoreCase),
                        (m1, m2) => string.Equals(m1.DisplayText, m2.DisplayText, StringComparison.OrdinalIgnoreCase),
                        (s1, s2) => string.Equals(s1.DisplayText, s2.DisplayText, StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    // Id matching here also requires equal `CanOverride`, so an overridable
                    // destination group never receives a non-overridable source group's choices.
                    sourceCustomizationGroup.CopyCustomizationGroups(
                        destinationRecipe,
                        (c1, c2) => c1.CanOverride == c2.CanOverride && c1.Id == c2.Id,
                        (mg1, mg2) => mg1.Id == mg2.Id,
                        (m1, m2) => m1.Id == m2.Id,
                        (s1, s2) => s1.Id == s2.Id);
                }
            }
        }
    }

    /// <summary>
    /// Null quantities count as 1. Example: Quantity 2 and IntrinsicQuantity 3 give 6; both null
    /// give 1.
    /// </summary>
    public static int EffectiveQuantity(this ExpanderOrderModifier expandedOrderModifier)
    {
        return (expandedOrderModifier.Quantity ?? 1) * (expandedOrderModifier.IntrinsicQuantity ?? 1);
    }

    /// <summary>
    /// For each destination group the comparer matches, first deselects all its modifier groups,
    /// then reselects the ones whose source counterpart is selected and carries over the chosen
    /// modifier and its special instruction states.
    /// </summary>
    public static void CopyCustomizationGroups(this CustomizationGroupViewModel sourceCustomizationGroup, RecipeViewModel destinationRecipe, Func<CustomizationGroupViewModel, CustomizationGroupViewModel, bool> customizationGroupComparer, Func<ModifierGroupViewModel, ModifierGroupViewModel, bool> modifierGroupComparer, Func<ModifierViewModel, ModifierViewModel, bool> modifierComparer, Func<SpecialInstructionViewModel, SpecialInstructionViewModel, bool> specialInstructionComparer)
    {
        var destinationCustomizationGroups = destinationRecipe.CustomizationGroupViewModels.Where(cg => customizationGroupComparer(cg, sourceCustomizationGroup));
        foreach (var destinationCustomizationGroup in destinationCustomizationGroups)
        {
            // A null `ModifierGroupViewModels` makes this loop throw; the exception is swallowed
            // so the copy still continues for the group.
            try
            {
                foreach (var modifierGroup in destinationCustomizationGroup?.ModifierGroupViewModels)
                {
                    modifierGroup.IsSelected = false;
                }
            }
            catch (Exception)
            {

            }
            // Destination modifier groups with no matching source group keep the deselected state
            // set above.
            foreach (var sourceModifierGroup in sourceCustomizationGroup.ModifierGroupViewModels)
            {
                var modifierGroup = destinationCustomizationGroup?.ModifierGroupViewModels?.FirstOrDefault(mg => modifierGroupComparer(mg, sourceModifierGroup));
                if (modifierGroup != null)
                {
                    // The copy happens when both defaults have the same effective quantity or the
                    // groups differ in default selection. Example: source default 2×1 and
                    // destination default 1×2 both give 2, so the selection is copied; 2×1 against
                    // 1×1 with equal default flags is skipped and the group stays deselected.
                    if (((sourceModifierGroup?.DefaultModifierViewModel?.Quantity ?? 1) * (sourceModifierGroup?.DefaultModifierViewModel?.IntrinsicQuantity ?? 1)) == ((modifierGroup?.DefaultModifierViewModel?.Quantity ?? 1) * (modifierGroup?.DefaultModifierViewModel?.IntrinsicQuantity ?? 1)) || (sourceModifierGroup.IsDefaultSelected != modifierGroup.IsDefaultSelected))
                    {
                        if (modifierGroup.IsSelected != sourceModifierGroup.IsSelected)
                        {
                            modifierGroup.IsSelected = sourceModifierGroup.IsSelected;
                        }

                        // An unselected source group leaves the destination's chosen modifier
                        // untouched; only its selected flag changes.
                        if (sourceModifierGroup.IsSelected)
                        {
                            var sourceModifier = sourceModifierGroup.SelectedModifierViewModel;

                            if (sourceModifier != null)
                            {
                                var modifier = modifierGroup?.ModifierViewModels?.FirstOrDefault(m => modifierComparer(m, sourceModifier));

                                if (modifier != null)
                                {
                                    // The selected modifier is reassigned only when it differs or
                                    // is not marked selected, so an already matching choice is
                                    // left alone.
                                    if (modifier != modifierGroup.SelectedModifierViewModel || modifierGroup.SelectedModifierViewModel?.IsSelected != true)
                                    {
                                        modifierGroup.SelectedModifierViewModel = modifier;
                                    }

                                    // Special instructions are matched through the supplied
                                    // comparer, and only those found on the destination modifier
                                    // get the source's enabled flag.
                                    foreach (var sourceSpecialInstruction in sourceModifier.SpecialInstructionViewModels)
                                    {
                                        var specialInstruction = modifier?.SpecialInstructionViewModels?.FirstOrDefault(s => specialInstructionComparer(s, sourceSpecialInstruction));
                                        if (specialInstruction != null)
                                        {
                                            specialInstruction.IsEnabled = sourceSpecialInstruction.IsEnabled;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Lazily flattens all customization groups and keeps modifier groups marked selected; results
    /// follow later changes to the view models when enumerated.
    /// </summary>
    public static IEnumerable<ModifierGroupViewModel>? GetSelectedModifierGroups(this RecipeViewModel? recipeViewModel)
    {
        return recipeViewModel?.CustomizationGroupViewModels?.SelectMany(cg => cg.ModifierGroupViewModels)?.Where(mg => mg.IsSelected);
    }

    /// <summary>
    /// Filters on `IncludedInPriceOrNutrition` instead of `IsSelected`, so the set can differ from
    /// `GetSelectedModifierGroups`.
    /// </summary>
    public static IEnumerable<ModifierGroupViewModel>? GetSelectedModifierGroupsForPricingAndNutrition(this RecipeViewModel? recipeViewModel)
    {
        return recipeViewModel?.CustomizationGroupViewModels?.SelectMany(cg => cg.ModifierGroupViewModels)?.Where(mg => mg.IncludedInPriceOrNutrition);
    }

    /// <summary>
    /// Selected modifiers inside selected groups only; a selected modifier in an unselected group
    /// is left out.
    /// </summary>
    public static IEnumerable<ModifierViewModel>? GetSelectedModifiers(this RecipeViewModel? recipeViewModel)
    {
        return recipeViewModel?.GetSelectedModifierGroups()?.SelectMany(mg => mg.ModifierViewModels)?.Where(m => m.IsSelected);
    }

    /// <summary>
    /// Both levels filter on `IncludedInPriceOrNutrition`, not on selection flags.
    /// </summary>
    public static IEnumerable<ModifierViewModel>? GetSelectedModifiersForPricingAndNutrition(this RecipeViewModel? recipeViewModel)
    {
        return recipeViewModel?.GetSelectedModifierGroupsForPricingAndNutrition()?.SelectMany(mg => mg.ModifierViewModels)?.Where(m => m.IncludedInPriceOrNutrition);
    }

    public static IEnumerable<SpecialInstructionViewModel>? GetSelectedSpecialInstructions(this RecipeViewModel? recipeViewModel)
    {
        return recipeViewModel?.GetSelectedModifiers()?.GetSelectedSpecialInstructions();
    }

    /// <summary>
    /// Enabled special instructions of the given modifiers, taken in modifier order.
    /// </summary>
    public static IEnumerable<SpecialInstructionViewModel>? GetSelectedSpecialInstructions(this IEnumerable<ModifierViewModel>? selectedModifiers)
    {
        return selectedModifiers?.SelectMany(m => m.SpecialInstructionViewModels)?.Where(s => s.IsEnabled);
    }

    /// <summary>
    /// Builds the meal payload from the view model; `RecipeTypeId` is always 0 here, and `OfferId`
    /// is set only when an offer is attached.
    /// </summary>
    public static MealRecipe GetMealRecipe(this RecipeViewModel recipeViewModel)
    {
        return new MealRecipe
        {
            ClientId = recipeViewModel.ClientId,
            RecipeId = recipeViewModel.Id,
            UseMealBuilder = recipeViewModel.UseMealBuilder,
            RecipeTypeId = 0,
            CategoryId = recipeViewModel.CategoryId,
            OfferId = recipeViewModel.OfferAttached ? recipeViewModel.Offer?.Id : default,
            Quantity = recipeViewModel.Quantity,
            UseReward = recipeViewModel.UseReward,
            UseWhatASize = recipeViewModel.IsWhatasized,
            IsOversize = recipeViewModel.IsOversize,
            Customizations = recipeViewModel.ExtractRecipeCustomizations()
        };
    }

    /// <summary>
    /// Produces one customization entry per selected modifier group and recurses into a linked
    /// recipe's selections as `ChildCustomizations`. A recipe with a non-null but empty group list
    /// gives null; a null recipe gives an empty list.
    /// </summary>
    private static List<MealRecipeCustomization>? ExtractRecipeCustomizations(this RecipeViewModel? recipeViewModel)
    {
        if (recipeViewModel?.CustomizationGroupViewModels?.Any() == false)
        {
            return null;
        }
        // `ModifierId` falls back from the selected modifier to the default modifier and then to
        // -1 when a group has neither.
        return recipeViewModel?.GetSelectedModifierGroups()?
            .Select(mg => new MealRecipeCustomization
            {
                CustomizationGroupId = mg.CustomizationGroupViewModel.Id,
                ModifierGroupId = mg.Id,
                ModifierGroupName = mg.DisplayText,
                Name = mg.SelectedModifierViewModel?.SummaryDescription,
                ModifierId = mg.SelectedModifierViewModel?.Id ?? mg.DefaultModifierViewModel?.Id ?? -1,
                SpecialInstructionIds = mg.SelectedModifierViewModel?.SpecialInstructionViewModels?.Where(si => si.IsEnabled)?.Select(si => si.Id)?.ToList(),
                LinkedRecipeId = mg.SelectedModifierViewModel?.LinkedRecipeViewModel?.Id,
                ChildCustomizations = mg.SelectedModifierViewModel?.LinkedRecipeViewModel?.ExtractRecipeCustomizations()
            })
            .ToList() ?? new List<MealRecipeCustomization>();
    }

    /// <summary>
    /// Splits the recipe name into parent name and variation. Example: "Burger, Large" with parent
    /// "Burger" gives ("Burger", "Large"); a missing parent or one equal to the name gives (name,
    /// null).
    /// </summary>
    public static (string? parentRecipeName, string? variation) GetTitles(this RecipeViewModel recipeViewModel)
    {
        string? title = recipeViewModel?.Name;

        if (string.IsNullOrWhiteSpace(title))
        {
            return default;
        }

        string? parentRecipeName = recipeViewModel?.RecipeInfo?.RecipeBasicInfo?.ParentRecipeName;

        if (string.IsNullOrWhiteSpace(parentRecipeName) || (parentRecipeName is not null && parentRecipeName.Equals(title)))
        {
            return (title, null);
        }

        // Removing the parent and trimming commas and spaces leaves the variation; "Burger," with
        // parent "Burger" trims to an empty string.
        string variation = title.Replace(parentRecipeName, "").Trim(',', ' ');

        // A name that does not contain the parent (e.g. "Fries" under "Burger") is unchanged, so
        // the parent is returned with an empty variation.
        if (title.Length == variation.Length && title.Equals(variation))
        {
            return (parentRecipeName, string.Empty);
        }

        if (title.Length != variation.Length && !string.IsNullOrWhiteSpace(variation))
        {
            return (parentRecipeName, variation);
        }

        // Reached when the variation is blank, as in the "Burger," case, giving (null, null).
        return default;
    }

    /// <summary>
    /// Matches "breakfast" anywhere in the lower-cased category slug; a missing slug gives false.
    /// </summary>
    public static bool IsBreakfastRecipe(this RecipeViewModel recipeViewModel)
    {
        return recipeViewModel?.RecipeInfo?.CategorySlugName?.ToLower()?.Contains("breakfast") ?? false;
    }

    /// <summary>
    /// Builds the message only for the first unavailable selected modifier group; null when all are
    /// available.
    /// </summary>
    public static string? GetUnavailableModifierGroupsMessage(this RecipeViewModel recipeViewModel, DateTime pickupDateTime)
    {
        var unavailableModifierGroup = recipeViewModel.GetUnavailableModifierGroups(pickupDateTime)?.FirstOrDefault();

        if (unavailableModifierGroup == null)
        {
            return null;
        }

        return unavailableModifierGroup.GetUnavailableModifierGroupsMessage();
    }

    /// <summary>
    /// Effective counts only when it differs from default(DateTime). With both bounds the window is
    /// half-open, [Effective, Expiry). With no availability or no usable bound the result is true,
    /// and a null pickup time gives false when any bound exists.
    /// </summary>
    public static bool IsAvailable(this Availability availability, DateTime? pickupDateTime)
    {
        if (availability == null)
        {
            return true;
        }

        if (availability.Effective != default && availability.Expiry is not null)
        {
            // Example: Effective 09:00, Expiry 17:00; a pickup at 17:00 is unavailable and one at
            // 09:00 is available.
            return pickupDateTime >= availability.Effective && pickupDateTime < availability.Expiry;
        }
        else if (availability.Expiry is not null)
        {
            return pickupDateTime < availability.Expiry;
        }
        else if (availability.Effective != default)
        {
            return pickupDateTime >= availability.Effective;
        }

        return true;
    }

    /// <summary>
    /// Checks the supplied `dateTime` against the range through `DateTimeExtensions.IsAvailable`; a
    /// null range counts as available.
    /// </summary>
    public static bool IsAvailableAtCurrentTime(this TimeSpanRange timeSpanRange, DateTime dateTime)
    {
        if (timeSpanRange == null)
        {
            return true;
        }

        return DateTimeExtensions.IsAvailable(timeSpanRange.StartTime, timeSpanRange.EndTime, dateTime);
    }


    /// <summary>
    /// Selected modifier groups that fail either their date availability or their serve-time window
    /// at the pickup time.
    /// </summary>
    public static IEnumerable<ModifierGroupViewModel>? GetUnavailableModifierGroups(this RecipeViewModel recipeViewModel, DateTime pickupDateTime)
    {
        return recipeViewModel
                .GetSelectedModifierGroups()!
                .Where(mg => !mg.Availability.IsAvailable(pickupDateTime) || !mg.ServeTime.IsAvailableAtCurrentTime(pickupDateTime));
    }

    /// <summary>
    /// Missing serve times fall back to their type's default before formatting.
    /// </summary>
    public static string? GetUnavailableModifierGroupsMessage(this ModifierGroupViewModel modifierGroupViewModel)
    {
        var startTime = modifierGroupViewModel?.ServeStartTime ?? default;
        var endTime = modifierGroupViewModel?.ServeEndTime ?? default;
        var startTimeString = startTime.ToFormattedTimeString();
        var endTimeString = endTime.ToFormattedTimeString();
        // A display text ending in lowercase "s" takes the plural verb: "Pickles" gives "Pickles
        // aren't currently being served…".
        var is_are = modifierGroupViewModel.DisplayText?.EndsWith("s") ?? false ? "aren't" : "isn't";

        return $"{modifierGroupViewModel.DisplayText} {is_are} currently being served. Order or schedule between {startTimeString} and {endTimeString}.";
    }

    /// <summary>
    /// Checks run in order: expired regular item, expired limited-time offer, then serve time. The
    /// first match wins, and an empty string (not null) means available.
    /// </summary>
    public static string? GetUnavailableRecipeMessage(this RecipeViewModel recipeViewModel, DateTime pickupDateTime)
    {
        // The expiry date and LTO flag come from `RecipeInfo.Availability`, while availability
        // itself is tested on the view model's own `Availability`.
        var availability = recipeViewModel?.RecipeInfo?.Availability;
        var expiryDate = availability?.Expiry;

        // The date prints as M/d/yyyy, so an expiry of 5 March 2024 reads "3/5/2024".
        if (!recipeViewModel.Availability.IsAvailable(pickupDateTime) && availability?.IsLTO != true && expiryDate.HasValue)
            return $"This item is no longer available as of {expiryDate.GetValueOrDefault():M/d/yyyy}";

        if (!recipeViewModel.Availability.IsAvailable(pickupDateTime) && availability?.IsLTO == true && expiryDate.HasValue)
            return $"This Limited Time Offer is no longer available as of {expiryDate.GetValueOrDefault():M/d/yyyy}";

        if (recipeViewModel?.ServeTime?.IsAvailableAtCurrentTime(pickupDateTime) == false)
        {
            var startTime = recipeViewModel?.ServeStartTime ?? default;
            var endTime = recipeViewModel?.ServeEndTime ?? default;
            var startTimeString = startTime.ToFormattedTimeString();
            var endTimeString = endTime.ToFormattedTimeString();
            // `DisplayParentRecipeName` is preferred and the recipe name is used only when it is
            // null.
            return $"{recipeViewModel.DisplayParentRecipeName ?? recipeViewModel.Name} isn't currently being served. Order or schedule between {startTimeString} and {endTimeString}.";
        }

        return string.Empty;
    }

    /// <summary>
    /// A window counts only when both bounds are set.
    /// </summary>
    public static bool HasServeTime(this TimeSpanRange serveTime) => serveTime.StartTime.HasValue && serveTime.EndTime.HasValue;

    /// <summary>
    /// Iterator: yields the recipe's serve window first, then each selected modifier group's
    /// window, skipping any without both bounds; it runs when enumerated, so it reflects the
    /// selection at that time.
    /// </summary>
    public static IEnumerable<TimeSpanRange>? GetServeTimeConstraints(this RecipeViewModel recipeViewModel)
    {
        var recipeServeTime = recipeViewModel.ServeTime;

        if (recipeServeTime.StartTime.HasValue && recipeServeTime.EndTime.HasValue)
        {
            yield return recipeServeTime;
        }

        foreach (var modifierGroup in recipeViewModel.GetSelectedModifierGroups())
        {
            var modifierGroupServeTime = modifierGroup.ServeTime;

            if (modifierGroupServeTime.StartTime.HasValue && modifierGroupServeTime.EndTime.HasValue)
            {
                yield return modifierGroupServeTime;
            }
        }
    }

    /// <summary>
    /// Builds a hash of a saved meal's recipes after putting them in a fixed order. Any failure,
    /// including a null `Recipes`, gives null instead of throwing.
    /// </summary>
    public static string? CalculateMealHash(this UserMeal userMeal)
    {
        try
        {
            // The recipes are converted to `HashableMealRecipe` through JSON, and the sorting
            // below works on that result.
            var hashableMealRecipes = JsonUtility.Clone<List<HashableMealRecipe>>(userMeal.Recipes!)!;

            foreach (var recipe in hashableMealRecipes)
            {
                recipe.SortCustomizations();
            }

            // Customizations are sorted inside each recipe, and then the recipes themselves, so
            // input order does not decide the order that `Hash` sees.
            hashableMealRecipes.Sort();

            return hashableMealRecipes.Hash();
        }
        catch
        {
            return null;
        }
    }

    public static bool HasLinkedRecipe(this ModifierGroupViewModel modifierGroupViewModel)
    {
        return modifierGroupViewModel.LinkedRecipeId.HasValue;
    }

    public static bool HasLinkedRecipe(this CustomizeItemViewModel customizeItem) => customizeItem.LinkedRecipeId.HasValue;

    /// <summary>
    /// A cell steps through its group's modifiers (levels of one choice) unless each is a radio cell of its own.
    /// </summary>
    public static bool HasStepperControl(this CustomizeItemViewModel customizeItem) =>
        !customizeItem.IsRadioButton && customizeItem.GetCurrentItemAllModifierViewModels()?.Count > 1;

    public static List<ModifierViewModel>? GetCurrentItemAllModifierViewModels(this CustomizeItemViewModel customizeItem) =>
        customizeItem.ModifierGroupViewModel?.ModifierViewModels;

    /// <summary>
    /// Makes the given modifier the group's only selected one: every modifier is deselected and its
    /// special instructions reset before the new one is marked. A null modifier leaves the group
    /// unchanged.
    /// </summary>
    public static void UpdateSelectedModifierViewModel(this ModifierGroupViewModel modifierGroupViewModel, ModifierViewModel? modifierViewModel)
    {
        if (modifierViewModel == null)
        {
            return;
        }
        foreach (var m in modifierGroupViewModel.ModifierViewModels)
        {
            m.IsSelected = false;

            if (m.SpecialInstructionViewModels?.Any() == true)
            {
                foreach (var si in m.SpecialInstructionViewModels)
                {
                    si.Reset();
                }
            }
        }

        modifierViewModel.IsSelected = true;
        modifierGroupViewModel.SelectedModifierViewModel = modifierViewModel;
    }

    /// <summary>
    /// Finds the saved recipe with the same `ClientId` and returns the names of its modifier groups
    /// that are not currently selected, dropping empty names; null when no saved recipe matches.
    /// </summary>
    public static List<string>? CompareModifierGroups(this RecipeViewModel recipeViewModel, UserMeal? userMeal)
    {
        var mealRecipe = userMeal?.Recipes?.FirstOrDefault(r => r.ClientId.Equals(recipeViewModel.ClientId));
        if (mealRecipe == null)
        {
            return null;
        }

        var modifierGroups = mealRecipe.Customizations;

        var mealIds = modifierGroups?.Select(x => x.ModifierGroupId);
        var recipeIds = recipeViewModel.GetSelectedModifierGroups()?.Select(x => x.Id);

        // `Except` gives distinct Ids; entries sharing a missing Id all appear in the result
        // below.
        var missingModifierGroupIds = mealIds?.Except(recipeIds);

        return modifierGroups?.Where(x => missingModifierGroupIds!.Contains(x.ModifierGroupId))?.Select(x => x.ModifierGroupName)?.ToList()?.Where(x => !string.IsNullOrEmpty(x))?.ToList();
    }

    /// <summary>
    /// Same check at modifier level. Example: saved modifier Ids {5, 7} with only 5 selected
    /// returns the name stored with 7; empty names are kept here.
    /// </summary>
    public static List<string>? CompareModifiers(this RecipeViewModel recipeViewModel, UserMeal? userMeal)
    {
        var mealRecipe = userMeal?.Recipes?.FirstOrDefault(r => r.ClientId.Equals(recipeViewModel.ClientId));
        if (mealRecipe == null)
        {
            return null;
        }
        var modifiers = mealRecipe.Customizations;

        var mealIds = modifiers?.Select(x => x.ModifierId);
        var recipeIds = recipeViewModel.GetSelectedModifiers()?.Select(x => x.Id);

        var missingModifierIds = mealIds?.Except(recipeIds);

        return modifiers?.Where(x => missingModifierIds!.Contains(x.ModifierId))?.Select(x => x.Name)?.ToList();
    }

    /// <summary>
    /// Compares selected modifiers by Id and returns whether they match plus the modifiers in `r2`
    /// that are absent from `r1`.
    /// </summary>
    public static (bool, List<ModifierViewModel>?) CompareSelectedModifiers(this RecipeViewModel r1, RecipeViewModel r2)
    {
        var firstList = r1.GetSelectedModifiers()?.ToList() ?? new List<ModifierViewModel>();
        var secondList = r2.GetSelectedModifiers()?.ToList() ?? new List<ModifierViewModel>();

        // With different counts the result is always false, and the list can be empty. Example: r1
        // {1, 2, 3} and r2 {1, 2} give (false, []).
        if (firstList.Count != secondList.Count)
        {
            var differentSecondList = secondList
                .Where(second => !firstList.Any(first => first.Id == second.Id))
                .ToList();
            return (false, differentSecondList);
        }

        var differentRecipeModifiers = secondList
            .Where(second => !firstList.Any(first => first.Id == second.Id))
            .ToList();


        // With equal counts, true means every Id in `r2` also appears in `r1`.
        if (differentRecipeModifiers.Count == 0)
        {
            return (true, new List<ModifierViewModel>());

        }
        return (false, differentRecipeModifiers);
    }

    public static void DebugRecipe(this RecipeViewModel recipeViewModel)
    {
        var sb = new StringBuilder();

        sb.AppendLine($"Recipe: {recipeViewModel.Name}");
        sb.AppendLine($"   Id: {recipeViewModel.Id}");
        sb.AppendLine($"   RecipeTypeId: {recipeViewModel.RecipeTypeId}");
        sb.AppendLine($"   CategoryId: {recipeViewModel.CategoryId}");
        sb.AppendLine($"   ParentRecipeId: {recipeViewModel.ParentRecipeId}");
        sb.AppendLine($"   Offer: {recipeViewModel.Offer?.Id}");
        sb.AppendLine($"   UseReward: {recipeViewModel.UseReward}");
        sb.AppendLine($"   RecipePrice: {recipeViewModel.RecipeInfo?.RecipeBasicInfo?.Price}");

        sb.AppendLine("   CustomizationGroups:");

        foreach (var customizationGroup in recipeViewModel.CustomizationGroupViewModels)
        {
            sb.AppendLine($"      CustomizationGroup: {customizationGroup.Name}");
            sb.AppendLine($"         Id: {customizationGroup.Id}");
            sb.AppendLine($"         GroupType: {customizationGroup.GroupType}");
            sb.AppendLine($"         CanOverride: {customizationGroup.CanOverride}");
            sb.AppendLine($"         IsUpsell: {customizationGroup.IsUpsell}");
            sb.AppendLine($"         IsMultiSelect: {customizationGroup.IsMultiSelect}");
            sb.AppendLine($"         ModifierGroups: {customizationGroup.ModifierGroups.Count()}");

            foreach (var modifierGroup in customizationGroup.ModifierGroupViewModels)
            {
                sb.AppendLine($"            ModifierGroup: {modifierGroup.DisplayText}");
                sb.AppendLine($"               Id: {modifierGroup.Id}");
                sb.AppendLine($"               IsSelectedByDefault: {modifierGroup.IsSelectedByDefault}");
                sb.AppendLine($"               IsSelected: {modifierGroup.IsSelected}");
                sb.AppendLine($"               DefaultModifier: {modifierGroup.DefaultModifierViewModel?.DisplayText}");
                sb.AppendLine($"                  Id: {modifierGroup.DefaultModifierViewModel?.Id}");
                sb.AppendLine($"                  Quantity: {modifierGroup.DefaultModifierViewModel?.Quantity}");
                sb.AppendLine($"                  Price: {modifierGroup.DefaultModifierViewModel?.Price}");
                sb.AppendLine($"               SelectedModifier: {modifierGroup.SelectedModifierViewModel?.DisplayText}");
                sb.AppendLine($"                  Id: {modifierGroup.SelectedModifierViewModel?.Id}");
                sb.AppendLine($"                  Quantity: {modifierGroup.SelectedModifierViewModel?.Quantity}");
                sb.AppendLine($"                  Price: {modifierGroup.SelectedModifierViewModel?.Price}");
                sb.AppendLine($"               Price: {modifierGroup.ModifierViewModels?.Sum(x => x.Price)}");
            }
        }
    }
}
