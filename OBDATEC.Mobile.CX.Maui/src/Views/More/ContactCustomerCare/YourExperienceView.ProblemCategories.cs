/*
 * Builds, in code, the list of problem categories on the customer-care experience page. The
 * constructor gives the list a row template and takes the view model from the app's service
 * container. OnAppearing hides the navigation bar and back button, then hands the view model's
 * categories to the list. Each row shows a category's selection and text and sends taps to the
 * view model's command.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More.ContactCustomerCare;

public partial class YourExperienceView : BaseContentPage
{
    private readonly CollectionView YourExpirienceRecomendationListView = new();

    public YourExperienceView()
    {
        InitializeComponent();
        YourExpirienceRecomendationListView.ItemTemplate = CreateProblemCategoryTemplate();
        // The view model is there when the page is made, so it gets the navigation's parameters
        // (the chosen restaurant) and keeps them when the page appears again.
        BindingContext = Application.Current.Handler.MauiContext.Services.GetService<YourExperienceViewModel>();
    }

    protected override void OnAppearing()
    {
        NavigationPage.SetHasNavigationBar(this, false);
        NavigationPage.SetHasBackButton(this, false);

        // ItemsSource takes the categories the view model holds as the page appears.
        YourExpirienceRecomendationListView.ItemsSource = ViewModel.ProblemCategories;
        
        base.OnAppearing();
    }

    /// <summary>
    /// Yields null if BindingContext is not a YourExperienceViewModel, so OnAppearing then throws
    /// when it reads ProblemCategories.
    /// </summary>
    private YourExperienceViewModel ViewModel => BindingContext as YourExperienceViewModel;

    private static object LoadProblemCategoryTemplate() => CreateProblemCategoryTemplate().CreateContent();

    private static DataTemplate CreateProblemCategoryTemplate() => new DataTemplate(() =>
    {
        var checkBox = new CustomCheckBoxView();
        checkBox.SetBinding(CustomCheckBoxView.IsCheckedProperty, nameof(ContactUsProblemCategory.IsSelected));

        var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        // Each row's own binding context is its category, so the command is found by walking up to
        // the nearest ancestor whose binding context is the page's view model.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
            new Binding("SelectProblemCategoryCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(YourExperienceViewModel))));
        // The "." path passes the whole category object as the command parameter.
        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        checkBox.GestureRecognizers.Add(tapGesture);

        var label = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center,
            Style = (Style)Application.Current.Resources["P1"]
        };
        label.SetBinding(Label.TextProperty, nameof(ContactUsProblemCategory.Value));

        var row = new HorizontalStackLayout
        {
            Spacing = 16,
            Margin = new Thickness(16, 21, 0, 16)
        };
        row.Children.Add(checkBox);
        row.Children.Add(label);

        var divider = new BoxView
        {
            HeightRequest = 1,
            BackgroundColor = (Color)Application.Current.Resources["BrownBeefColor"]
        };

        // Stacks the row above a 1-unit-high divider, so every item ends with its own separator
        // line.
        var container = new VerticalStackLayout();
        container.Children.Add(row);
        container.Children.Add(divider);
        return container;
    });
}
