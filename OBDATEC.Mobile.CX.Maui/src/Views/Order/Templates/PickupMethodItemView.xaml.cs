/*
 * Code-behind for a reusable content view whose XAML markup is compiled at build time.
 */
using Microsoft.Maui.Controls.Xaml;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.Templates;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PickupMethodItemView : ContentView
{
    /// <summary>
    /// Without InitializeComponent, the view's XAML-defined children are never created.
    /// </summary>
    public PickupMethodItemView() => InitializeComponent();
}
