/*
 * Code-behind that builds the page's XAML layout and binds it to the supplied guest-checkout view
 * model.
 */
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class GuestCheckoutView : BaseContentPage
{
    public GuestCheckoutView(ViewModels.Order.GuestCheckoutViewModel viewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent, so the XAML elements already exist and inherit this
        // context.
        BindingContext = viewModel;
    }
}
