/*
 * MAUI content view built wholly from its XAML.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.Templates;

public partial class OrderStatusFooterItemView : ContentView
{
    public OrderStatusFooterItemView()
    {
        // Without this call, the view stays empty.
        InitializeComponent();
    }
}
