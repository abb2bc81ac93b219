/*
 * Code-behind for a content view whose XAML layout is compiled at build time.
 */
using Microsoft.Maui.Controls.Xaml;

namespace OBDATEC.Mobile.CX.Maui.Views.Payment.Templates;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MyPaymentMethodsItemView : ContentView
{
    public MyPaymentMethodsItemView()
    {
        // Builds the XAML-defined children; without this call the view stays empty.
        InitializeComponent();
    }
}
