/*
 * Shows a recipe's nutrition facts, allergens and ingredient text. A navigation query delivers a
 * RecipeViewModel through ApplyQueryAttributes, which stores it and calls PopulateData.
 * PopulateData fills the bound string properties through FormatNumber, rebuilds AllergenItems from
 * the recipe's selected allergen slugs and sets Ingredients. Nothing is filled until a query with
 * the RecipeViewModel key arrives, and CloseAsync pops the page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization.Templates;
namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization
{
    public partial class NutritionAndAllergenViewModel : BaseViewModel
    {
        /// <summary>
        /// Recipe received from navigation; it stays null until ApplyQueryAttributes finds the
        /// RecipeViewModel key, so the populate methods check it before use.
        /// </summary>
        private RecipeViewModel recipeViewModel;

        public NutritionAndAllergenViewModel()
        {
        }

        public override async Task InitializeAsync()
        {

            await base.InitializeAsync();
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // Only a query holding the RecipeViewModel key stores a recipe and repopulates; the
            // cast throws InvalidCastException if that value is of another type.
            if (query!=null && query.TryGetValue("RecipeViewModel", out var recipeValue))
            {
                recipeViewModel = (RecipeViewModel) recipeValue;
                PopulateData();
            }
            // Clearing empties the caller's dictionary too, so the same parameters cannot be
            // applied twice; a later call without the key leaves the shown data unchanged.
            query?.Clear();
        }

        [RelayCommand]
        private async Task CloseAsync()
        {
            await Navigation.PopAsync(null, true);
        }

        void PopulateData()
        {
            PopulateNutritionInformations();
            PopulateAllergenItems();
            // Falls back to an empty string when the recipe, its RecipeInfo or the description is
            // null.
            Ingredients = recipeViewModel?.RecipeInfo?.IngredientsDescription??string.Empty;

        }

        void PopulateAllergenItems()
        {
            // Clears first so that populating again does not stack rows from an earlier recipe.
            AllergenItems.Clear();
            if(recipeViewModel!=null)
            {
                foreach(var selectedAllergen in recipeViewModel.SelectedAllergens)
                {
                    // Matching is exact and case-sensitive: only these slugs produce a row, both
                    // spellings of sesame map to one Sesame row, and any other slug, such as
                    // "Wheat", is skipped; a slug listed twice yields two rows.
                    switch(selectedAllergen.Slug)
                    {
                        case "wheat":
                            AllergenItems.Add(new AllergenItemViewModel
                            {
                                Name = "Wheat",
                                ImageSource = "wheat_allergen.png"
                            });
                            break;
                        case "soy":
                             AllergenItems.Add(new AllergenItemViewModel
                             {
                                 Name = "Soy",
                                 ImageSource = "soy_allergen.png"
                             });
                            break;
                        case "gluten":
                             AllergenItems.Add(new AllergenItemViewModel
                             {
                                 Name = "Gluten",
                                 ImageSource = "gluten_allergen.png"
                             });
                            break;
                        case "sesame":
                        case "Sesame":
                             AllergenItems.Add(new AllergenItemViewModel
                             {
                                 Name = "Sesame",
                                 ImageSource = "sesame_allergen.png"
                             });
                            break;
                        case "milk":
                             AllergenItems.Add(new AllergenItemViewModel
                             {
                                 Name = "Milk",
                                 ImageSource = "milk_allergen.png"
                             });
                            break;
                    }
                }
            }
        }

        void PopulateNutritionInformations()
        {
             // With no recipe, every property keeps whatever value it held before.
             if(recipeViewModel!=null)
             {
                var nutritionInfo=recipeViewModel.NutritionInfo;
                // Calories feeds both TotalCalories and CaloriesValue, so the summary and the
                // detail row show the same number.
                TotalCalories=FormatNumber(nutritionInfo.Calories);
                TotalFats =FormatNumber(nutritionInfo.TotalFat);
                TotalCarbs=FormatNumber(nutritionInfo.Carbs);

                WeightValue=FormatNumber(nutritionInfo.Weight);
                CholestrolValue=FormatNumber(nutritionInfo.Cholesterol);
                CaloriesValue=FormatNumber(nutritionInfo.Calories);
                SodiumValue=FormatNumber(nutritionInfo.Sodium);
                CaloriesFromFatValue=FormatNumber(nutritionInfo.CaloriesFromFat);
                DiateryFiberValue=FormatNumber(nutritionInfo.DietaryFiber);
                SaturatedFatValue=FormatNumber(nutritionInfo.SaturatedFat);
                ProteinValue=FormatNumber(nutritionInfo.Protein);
                TransFatValue=FormatNumber(nutritionInfo.TransFat);
                SugarValue=FormatNumber(nutritionInfo.Sugars);
             }
        }

        /// <summary>
        /// Formats with the culture held in Constants.USCulture, so the text does not depend on the
        /// device's current culture.
        /// </summary>
        string FormatNumber(int number)
        {
            return number.ToString(Constants.USCulture);
        }

        /// <summary>
        /// Rounds to a whole number with halves going away from zero before formatting: 12.5 gives
        /// "13", 12.49 gives "12" and 0.5 gives "1".
        /// </summary>
        string FormatNumber(decimal number)
        {
            return FormatNumber((int)Math.Round(number, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Formatted strings bound by the view; in this class they are set only by
        /// PopulateNutritionInformations.
        /// </summary>
        [ObservableProperty]
        private string totalCalories;

        [ObservableProperty]
        private string totalFats;

        [ObservableProperty]
        private string totalCarbs;

        [ObservableProperty]
        private string weightValue;

        [ObservableProperty]
        private string cholestrolValue;

        [ObservableProperty]
        private string caloriesValue;

        [ObservableProperty]
        private string sodiumValue;

        [ObservableProperty]
        private string caloriesFromFatValue;

        [ObservableProperty]
        private string diateryFiberValue;

        [ObservableProperty]
        private string saturatedFatValue;

        [ObservableProperty]
        private string proteinValue;

        [ObservableProperty]
        private string transFatValue;

        [ObservableProperty]
        private string sugarValue;

        /// <summary>
        /// Ingredient description text, set by PopulateData.
        /// </summary>
        [ObservableProperty]
        private string ingredients;

        /// <summary>
        /// PopulateAllergenItems rebuilds this collection in place rather than replacing it, so
        /// bindings to this instance keep working.
        /// </summary>
        public RangeObservableCollection<AllergenItemViewModel> AllergenItems { get; set; } = new RangeObservableCollection<AllergenItemViewModel>();

        /// <summary>
        /// The view gives a double tap on each value this command. Nothing in the app says what
        /// editing a nutrition value does, so none is set and the double tap does nothing.
        /// </summary>
        public IRelayCommand EditInteractionFormFieldsCommand { get; }
    }
}
