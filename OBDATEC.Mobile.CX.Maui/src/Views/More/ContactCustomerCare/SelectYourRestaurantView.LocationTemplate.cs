/*
 * Builds, in code, the item template for the restaurant location list. Each item is a vertical
 * stack holding a row with a grouped radio button and a bound title, followed by a one-unit
 * divider. Taps on the item or its radio button run the view model's location command with the
 * item as parameter.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More.ContactCustomerCare;

public partial class SelectYourRestaurantView : BaseContentPage
{
    private sealed class LocationOptionTemplate
    {
        internal object[] parentValues;
        internal SelectYourRestaurantView root;

        internal object LoadDataTemplate() => CreateLocationItem();
    }

    /// <summary>
    /// Each read creates a new DataTemplate, which calls CreateLocationItem once per shown item, so
    /// every item gets its own controls and tap recognizers.
    /// </summary>
    private static DataTemplate LocationItemTemplate => new DataTemplate(CreateLocationItem);

    private static VerticalStackLayout CreateLocationItem()
    {
        var item = new VerticalStackLayout();
        item.GestureRecognizers.Add(CreateLocationTap());

        var row = new HorizontalStackLayout
        {
            Spacing = 16,
            Margin = new Thickness(16, 21),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var radioButton = new RadioButton
        {
            GroupName = "locationOptions",
            Style = GetResource("AppRadioButtonStyle") as Style
        };
        // IsChecked follows the item's IsSelected; the shared group name lets only one button in
        // the group be checked at a time.
        radioButton.SetBinding(RadioButton.IsCheckedProperty, nameof(SelectItem.IsSelected));
        radioButton.GestureRecognizers.Add(CreateLocationTap());
        row.Children.Add(radioButton);

        var titleSpan = new Span
        {
            Style = GetResource("P1") as Style
        };
        titleSpan.SetBinding(Span.TextProperty, nameof(SelectItem.Title));

        var formattedTitle = new FormattedString();
        formattedTitle.Spans.Add(titleSpan);

        var titleLabel = new Label
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            VerticalTextAlignment = TextAlignment.Center,
            FormattedText = formattedTitle
        };
        row.Children.Add(titleLabel);

        item.Children.Add(row);

        var divider = new BoxView
        {
            HeightRequest = 1,
            BackgroundColor = GetResource("BrownBeefColor") as Color
        };
        item.Children.Add(divider);

        return item;
    }

    private static TapGestureRecognizer CreateLocationTap()
    {
        var tap = new TapGestureRecognizer
        {
            NumberOfTapsRequired = 1
        };
        // The item's own binding context is the list item, so the command is taken from the
        // nearest ancestor whose context is a SelectYourRestaurantViewModel; "." passes the item
        // itself as parameter.
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(
            "LocationStateChangedCommand",
            source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(SelectYourRestaurantViewModel))));
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        return tap;
    }

    private static object GetResource(string key)
    {
        // Returns null when there is no current application or the key is missing, so the callers'
        // "as" casts yield null.
        if (Application.Current?.Resources != null
            && Application.Current.Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        return null;
    }
}
