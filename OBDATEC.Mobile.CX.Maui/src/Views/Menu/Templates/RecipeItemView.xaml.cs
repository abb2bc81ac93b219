/*
 * Code-behind for a MAUI content view whose layout is declared in XAML.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Views.Menu.Templates;

public partial class RecipeItemView : ContentView
{
    public RecipeItemView()
    {
        // Builds the XAML-declared content, so it must run first.
        InitializeComponent();
    }
}
