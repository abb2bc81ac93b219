/*
 * Delivery order status page on BaseOrderStatusContentPage that loads its XAML layout and binds it
 * to DeliveryOrderStatusViewModel.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.OrderStatus;

public partial class DeliveryOrderStatusView : BaseOrderStatusContentPage
{
    public DeliveryOrderStatusView(DeliveryOrderStatusViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
