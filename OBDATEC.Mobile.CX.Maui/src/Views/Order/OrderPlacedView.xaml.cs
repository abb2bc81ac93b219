/*
 * Builds the order-placed page from an injected view model, which every binding in the page's XAML
 * then resolves against.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class OrderPlacedView : Views.Base.BaseContentPage
{
    public OrderPlacedView(OrderPlacedViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
