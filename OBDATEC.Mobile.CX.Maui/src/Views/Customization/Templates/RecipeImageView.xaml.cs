/*
 * Code-behind for a XAML content view that only loads its markup.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.Customization.Templates;

using Microsoft.Maui.Controls;

public partial class RecipeImageView : ContentView
{
    public RecipeImageView()
    {
        // Builds the controls declared in the paired XAML file.
        InitializeComponent();
    }
}
