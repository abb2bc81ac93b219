/*
 * Payment methods page that loads its XAML layout and binds it to the MyPaymentMethodsViewModel it
 * is constructed with.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Payment;

public partial class MyPaymentMethodsView : BaseContentPage
{
    public MyPaymentMethodsView(MyPaymentMethodsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
