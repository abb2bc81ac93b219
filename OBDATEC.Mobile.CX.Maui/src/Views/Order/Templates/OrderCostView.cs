/*
 * Lays out a cost row entirely in code, with no XAML: two right-aligned labels styled through
 * dynamic resources, placed in a grid whose first column stretches and whose second fits the
 * fixed-width amount. Both labels bind by path, so the row fills in once a TotalItemViewModel
 * becomes its BindingContext.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.Templates;

/// <summary>
/// One cost line of a TotalItemViewModel: its description, then its amount as currency.
/// </summary>
public class OrderCostView : ContentView
{
    public OrderCostView()
    {
        var description = new Label { HorizontalTextAlignment = TextAlignment.End };
        // Dynamic resources are looked up by key at run time and pick up later changes to that
        // resource.
        description.SetDynamicResource(StyleProperty, "P2_Bold");
        description.SetDynamicResource(Label.TextColorProperty, "BrownTextColor");
        description.SetBinding(Label.TextProperty, nameof(TotalItemViewModel.Description));

        // The fixed width of 75 gives every cost row an amount column of the same size, so amounts
        // line up from row to row.
        var amount = new Label { HorizontalTextAlignment = TextAlignment.End, WidthRequest = 75 };
        amount.SetDynamicResource(StyleProperty, "P2_Bold");
        amount.SetDynamicResource(Label.TextColorProperty, "BrownTextColor");
        // C2 formats with the current culture's currency symbol and two decimals; for example, an
        // Amount of 4.5 is shown as $4.50 under en-US.
        amount.SetBinding(Label.TextProperty, new Binding(nameof(TotalItemViewModel.Amount), stringFormat: "{0:C2}"));

        // The star column takes whatever width the auto column leaves, so in a row 300 units wide
        // with a 75-wide amount, the description gets 225.
        var grid = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) } };
        grid.Add(description, 0, 0);
        grid.Add(amount, 1, 0);
        Content = grid;
    }
}
