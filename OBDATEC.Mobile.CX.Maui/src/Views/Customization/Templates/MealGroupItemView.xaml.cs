/*
 * MAUI content view whose constructor only loads its XAML layout.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Customization.Templates;

public partial class MealGroupItemView : ContentView
{
    public MealGroupItemView()
    {
        // Builds the elements declared in the paired XAML file.
        InitializeComponent();
    }
}
