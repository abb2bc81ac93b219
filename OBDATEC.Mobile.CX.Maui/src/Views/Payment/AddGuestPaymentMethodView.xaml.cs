/*
 * Guest payment page that loads its XAML layout, then binds it to the
 * AddGuestPaymentMethodViewModel passed in.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Payment;

public partial class AddGuestPaymentMethodView : BaseContentPage
{
    public AddGuestPaymentMethodView(AddGuestPaymentMethodViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
