/*
 * Code-behind for a reusable content view whose layout comes entirely from its paired XAML.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Home.Templates;

public partial class RecipeDetailsItemCardView : ContentView
{
    public RecipeDetailsItemCardView()
    {
        // Builds the XAML-declared elements; nothing else runs at construction.
        InitializeComponent();
    }
}
