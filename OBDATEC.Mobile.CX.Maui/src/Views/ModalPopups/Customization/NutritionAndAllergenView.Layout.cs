/*
 * Builds the nutrition and allergen page in code as a scroll view holding a close button, a column
 * of labels, an allergen list and an ingredients label. The binding helpers take an expression
 * such as view => view.TotalCalories.Text, find that control field by reflection, and bind the
 * named property through its static BindableProperty field. A GestureRecognizers target with a
 * converter instead gets a handler that refills its recognizers each time the page's binding
 * context changes.
 */
using System.Linq.Expressions;
using System.Reflection;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization.Templates;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.Customization;

public partial class NutritionAndAllergenView : BaseContentPage
{
    /// <summary>
    /// These must stay fields, because Bind casts the member it reads to FieldInfo and would throw
    /// on a property.
    /// </summary>
    private Button CloseButton;
    private Label TotalCalories;
    private Label TotalFats;
    private Label TotalCarbs;
    private Label WeightValue;
    private Label CholestrolValue;
    private Label CaloriesValue;
    private Label SodiumValue;
    private Label CaloriesFromFatValue;
    private Label DiateryFiberValue;
    private Label SaturatedFatValue;
    private Label ProteinValue;
    private Label TransFatValue;
    private Label SugarValue;
    private CollectionView AllergenItems;
    private Label Ingredients;

    /// <summary>
    /// The order of Children is the top-to-bottom order on screen.
    /// </summary>
    private void InitializeComponent()
    {
        CloseButton = new Button { Text = AppStrings.CloseButton, HorizontalOptions = LayoutOptions.End };
        TotalCalories = new Label();
        TotalFats = new Label();
        TotalCarbs = new Label();
        WeightValue = new Label();
        CholestrolValue = new Label();
        CaloriesValue = new Label();
        SodiumValue = new Label();
        CaloriesFromFatValue = new Label();
        DiateryFiberValue = new Label();
        SaturatedFatValue = new Label();
        ProteinValue = new Label();
        TransFatValue = new Label();
        SugarValue = new Label();
        AllergenItems = new CollectionView { ItemTemplate = CreateAllergenItemTemplate() };
        Ingredients = new Label();

        Content = new ScrollView
        {
            Content = new VerticalStackLayout
            {
                Padding = 16,
                Spacing = 8,
                Children =
                {
                    CloseButton, TotalCalories, TotalFats, TotalCarbs, WeightValue, CholestrolValue, CaloriesValue, SodiumValue,
                    CaloriesFromFatValue, DiateryFiberValue, SaturatedFatValue, ProteinValue, TransFatValue, SugarValue, AllergenItems, Ingredients
                }
            }
        };
    }

    /// <summary>
    /// Binds the view property the expression ends in (view => view.Control.Property) to the view model path.
    /// </summary>
    private void TryBind<TViewModel, TValue>(Expression<Func<TViewModel, TValue>> viewModelProperty, Expression<Func<NutritionAndAllergenView, object>> viewProperty)
    {
        Bind(viewModelProperty, viewProperty, BindingMode.Default);
    }

    /// <summary>
    /// Same as TryBind, but OneWay, so edits on the control never flow back to the view model.
    /// </summary>
    private void OneWayBind<TViewModel, TValue>(Expression<Func<TViewModel, TValue>> viewModelProperty, Expression<Func<NutritionAndAllergenView, object>> viewProperty)
    {
        Bind(viewModelProperty, viewProperty, BindingMode.OneWay);
    }

    private void Bind<TViewModel, TValue>(Expression<Func<TViewModel, TValue>> viewModelProperty, Expression<Func<NutritionAndAllergenView, object>> viewProperty, BindingMode mode)
    {
        // A lambda returning object wraps value-type properties such as IsVisible in a Convert
        // node, so it is unwrapped to reach the member access.
        var body = viewProperty.Body is UnaryExpression unary ? unary.Operand : viewProperty.Body;
        var member = (MemberExpression)body;
        // Reads the control from this page, so bindings made before InitializeComponent would get
        // null.
        var control = (BindableObject)((FieldInfo)((MemberExpression)member.Expression).Member).GetValue(this);
        TryBind(viewModelProperty, _ => control, member.Member.Name, mode: mode);
    }

    /// <summary>
    /// Binds the named property of the control to the view model path; a property that is not bindable
    /// (GestureRecognizers) is filled from convert each time the page gets its view model.
    /// </summary>
    private void TryBind<TViewModel, TValue>(Expression<Func<TViewModel, TValue>> viewModelProperty, Func<NutritionAndAllergenView, BindableObject> viewElement, string propertyName, Func<TViewModel, object> convert = null, BindingMode mode = BindingMode.Default)
    {
        var control = viewElement(this);
        // Only the last member name is used, so vm => vm.A.B binds to path "B" on the context; a
        // non-member body binds to ".", the whole context.
        var path = viewModelProperty.Body is MemberExpression vmMember ? vmMember.Member.Name : ".";
        // For "Text" this looks up TextProperty; FlattenHierarchy finds fields declared on base
        // types, such as VisualElement.IsVisibleProperty.
        var property = control.GetType().GetField(propertyName + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)?.GetValue(null) as BindableProperty;
        if (property != null)
        {
            control.SetBinding(property, new Binding(path, mode));
            return;
        }

        // Any other property without a BindableProperty, or a missing converter, is skipped
        // without binding anything.
        if (control is View view && propertyName == nameof(View.GestureRecognizers) && convert != null)
        {
            BindingContextChanged += (_, _) =>
            {
                // Clearing first keeps recognizers from piling up across context changes; if the
                // context is not TViewModel, the view is left with none.
                view.GestureRecognizers.Clear();
                if (BindingContext is TViewModel viewModel && convert(viewModel) is IEnumerable<GestureRecognizer> recognizers)
                {
                    foreach (var recognizer in recognizers)
                        view.GestureRecognizers.Add(recognizer);
                }
            };
        }
    }

    private DataTemplate CreateAllergenItemTemplate()
    {
        // The factory runs for each shown item, and its bindings resolve against that item's
        // AllergenItemViewModel.
        return new DataTemplate(() =>
        {
            var image = new ExtendedImage
            {
                HeightRequest = 60,
                WidthRequest = 60,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            image.SetBinding(Image.SourceProperty, nameof(AllergenItemViewModel.ImageSource));

            // The "P2" style must exist in the application resources, or the indexer lookup fails
            // when a row is built.
            var label = new Label
            {
                Style = (Style)Application.Current.Resources["P2"],
                HorizontalOptions = LayoutOptions.Center,
                Padding=new Thickness(10,0,0,0),
            };
            label.SetBinding(Label.TextProperty, nameof(AllergenItemViewModel.Name));

            return new VerticalStackLayout
            {
                Padding = 5,
                HorizontalOptions=LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children =
                {
                    image,
                    label
                }
            };
        });
    }
}
