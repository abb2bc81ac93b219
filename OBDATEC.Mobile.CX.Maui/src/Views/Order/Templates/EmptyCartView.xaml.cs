/*
 * Backs a XAML content view that only loads its markup.
 */
using Microsoft.Maui.Controls.Xaml;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.Templates;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EmptyCartView : ContentView
{
    public EmptyCartView()
    {
        // Builds the XAML-declared children; without it the view stays empty.
        InitializeComponent();
    }
}
