/*
 * Checkout page that loads its XAML layout, then binds it to the CheckoutViewModel passed in.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class CheckoutView : BaseContentPage
{
    public CheckoutView(CheckoutViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
