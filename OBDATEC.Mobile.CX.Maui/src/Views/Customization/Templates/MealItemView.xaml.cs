/*
 * XAML content view whose code-behind only loads its markup-defined layout.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Customization.Templates;

public partial class MealItemView : ContentView
{
    public MealItemView()
    {
        // Without this call the XAML-declared elements are never created.
        InitializeComponent();
    }
}
