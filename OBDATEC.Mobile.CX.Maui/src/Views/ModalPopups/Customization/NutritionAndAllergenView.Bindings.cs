/*
 * Connects a nutrition and allergen popup page to its view model, all inside the constructor. Each
 * nutrient value is bound to the Text of its Label. A second call per Label builds, from the whole
 * view model, a list holding one double-tap recognizer that runs EditInteractionFormFieldsCommand
 * with that field's value. The close button gets CloseCommand, and the allergen list is bound one
 * way as an items source.
 */
using OBDATEC.Mobile.CX.Maui.Views.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization;
using CommunityToolkit.Mvvm.Input;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.Customization
{
    public partial class NutritionAndAllergenView : BaseContentPage
    {
        public NutritionAndAllergenView()
        {
            // The selectors below reach named elements such as view.CloseButton and
            // view.TotalCalories, which InitializeComponent creates from the markup, so it comes
            // before every bind call.
            InitializeComponent();

            // nameof(CloseButton.Command) yields just the property name "Command", so the target
            // is named by string while the source stays a typed selector for CloseCommand.
            this.TryBind<NutritionAndAllergenViewModel, IAsyncRelayCommand>(_ => _.CloseCommand, view => view.CloseButton, nameof(CloseButton.Command));
            // The identity selector `_ => _` hands the view model itself to the button as its
            // CommandParameter, so CloseCommand receives the whole view model rather than a field.
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.CloseButton, nameof(CloseButton.CommandParameter));

            // Each nutrient takes two calls: this one binds the string value to the Label's Text,
            // and the next builds the Label's gesture list from the whole view model.
            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.TotalCalories, view => view.TotalCalories.Text);
            // The convert lambda gets the view model and returns a new one-item list.
            // CommandParameter is read when the list is built, so the command gets TotalCalories
            // as it was then; a later change reaches the parameter only if convert runs again.
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.TotalCalories, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    // With NumberOfTapsRequired set to 2, a single tap on the value does nothing
                    // and only a double tap runs the edit command.
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.TotalCalories
                }
            });

            // Same pair as TotalCalories. Every field shares EditInteractionFormFieldsCommand, so
            // the command can tell fields apart only by the parameter it is handed.
            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.TotalFats, view => view.TotalFats.Text);
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.TotalFats, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.TotalFats
                }
            });

            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.TotalCarbs, view => view.TotalCarbs.Text);
            // If two fields hold equal strings, for example TotalFats and TotalCarbs both "0g",
            // the command receives identical parameters from either Label.
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.TotalCarbs, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.TotalCarbs
                }
            });

            // WeightValue follows the same text-plus-double-tap pattern; to add a field, copy both
            // calls and change the selector, the Label and the CommandParameter together.
            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.WeightValue, view => view.WeightValue.Text);
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.WeightValue, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.WeightValue
                }
            });

            // CholestrolValue is used in the view-model selector, the Label name and the
            // CommandParameter alike, so a rename has to touch all three places.
            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.CholestrolValue, view => view.CholestrolValue.Text);
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.CholestrolValue, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.CholestrolValue
                }
            });

            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.CaloriesValue, view => view.CaloriesValue.Text);
            // The parameter must name the same property as the Text binding above it. Otherwise a
            // double tap edits a different field than the one shown.
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.CaloriesValue, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.CaloriesValue
                }
            });

            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.SodiumValue, view => view.SodiumValue.Text);
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.SodiumValue, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.SodiumValue
                }
            });

            // CaloriesFromFatValue gets its own Label and recognizer, apart from CaloriesValue, so
            // each can be double-tapped on its own.
            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.CaloriesFromFatValue, view => view.CaloriesFromFatValue.Text);
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.CaloriesFromFatValue, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.CaloriesFromFatValue
                }
            });

            // DiateryFiberValue matches the view-model property and the Label name as written
            // here.
            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.DiateryFiberValue, view => view.DiateryFiberValue.Text);
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.DiateryFiberValue, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.DiateryFiberValue
                }
            });

            // SaturatedFatValue, like every field here, gets a fresh recognizer list rather than
            // one list shared between Labels.
            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.SaturatedFatValue, view => view.SaturatedFatValue.Text);
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.SaturatedFatValue, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.SaturatedFatValue
                }
            });

            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.ProteinValue, view => view.ProteinValue.Text);
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.ProteinValue, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.ProteinValue
                }
            });

            // TransFatValue is wired the same way as SaturatedFatValue, with its own value as the
            // parameter.
            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.TransFatValue, view => view.TransFatValue.Text);
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.TransFatValue, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.TransFatValue
                }
            });

            // SugarValue is the last string nutrient before the allergen list, which is bound
            // differently.
            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.SugarValue, view => view.SugarValue.Text);
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.SugarValue, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.SugarValue
                }
            });

            // AllergenItems is bound one way to ItemsSource as a RangeObservableCollection of
            // AllergenItemViewModel, not to Text. The collection object itself is what the control
            // receives.
            this.OneWayBind<NutritionAndAllergenViewModel, Utilities.RangeObservableCollection<ViewModels.ModalPopups.Customization.Templates.AllergenItemViewModel>>(_ => _.AllergenItems, view => view.AllergenItems.ItemsSource);
            // nameof(Label.GestureRecognizers) is only the string "GestureRecognizers", so it
            // names the property on the AllergenItems element even though Label is the type
            // written.
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.AllergenItems, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    // The double tap on the allergen list passes the collection itself, not a
                    // string, so the shared edit command gets a different parameter type here.
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.AllergenItems
                }
            });

            // Ingredients closes the page with the same Text binding and double-tap pair as the
            // nutrient Labels.
            this.TryBind<NutritionAndAllergenViewModel, string?>(_ => _.Ingredients, view => view.Ingredients.Text);
            this.TryBind<NutritionAndAllergenViewModel, object?>(_ => _, view => view.Ingredients, nameof(Label.GestureRecognizers), convert: viewModel => new List<GestureRecognizer>
            {
                new TapGestureRecognizer()
                {
                    // As with the other fields, the Ingredients string is captured when the
                    // recognizer list is built.
                    NumberOfTapsRequired = 2,
                    Command = viewModel.EditInteractionFormFieldsCommand,
                    CommandParameter = viewModel.Ingredients
                }
            });
        }
    }
}
