/*
 * Builds a receipt row in code as a grid: the item text sits in a stretching left column and the
 * price in an auto-sized right column, and a single helper makes both labels.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.Templates;

/// <summary>
/// One receipt line of a ReceiptOrderItemViewModel: its text on the left, its price on the right.
/// </summary>
public class ReceiptOrderItemView : ContentView
{
    public ReceiptOrderItemView()
    {
        var grid = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) } };
        grid.Add(CreateLabel(nameof(ReceiptOrderItemViewModel.Text), TextAlignment.Start), 0, 0);
        grid.Add(CreateLabel(nameof(ReceiptOrderItemViewModel.Price), TextAlignment.End), 1, 0);
        Content = grid;
    }

    /// <summary>
    /// Used for both columns so that they share the P3 style and the brown text color; only the
    /// binding path and the alignment differ.
    /// </summary>
    private static Label CreateLabel(string path, TextAlignment alignment)
    {
        var label = new Label { HorizontalTextAlignment = alignment };
        label.SetDynamicResource(StyleProperty, "P3");
        label.SetDynamicResource(Label.TextColorProperty, "BrownTextColor");
        // The path resolves against the row's BindingContext. Price is bound without a string
        // format, so it appears exactly as its value converts to text.
        label.SetBinding(Label.TextProperty, path);
        return label;
    }
}
