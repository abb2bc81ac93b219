/*
 * Page whose XAML controls bind to the injected view model for adding a third-party payment
 * method.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment;

namespace OBDATEC.Mobile.CX.Maui.Views.Payment;

public partial class AddThirdPartyPaymentMethodView : Views.Base.BaseContentPage
{
    public AddThirdPartyPaymentMethodView(AddThirdPartyPaymentMethodViewModel viewModel)
    {
        InitializeComponent();
        // Assigned after InitializeComponent, so the controls built from XAML inherit this
        // context.
        BindingContext = viewModel;
    }
}
