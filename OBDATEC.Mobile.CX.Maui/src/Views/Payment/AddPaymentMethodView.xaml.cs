/*
 * Loads the page's XAML layout, then binds it to the view model the caller passes in.
 */
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Payment;

public partial class AddPaymentMethodView : BaseContentPage
{
    public AddPaymentMethodView(AddPaymentMethodViewModel viewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent, so the bindings the XAML created resolve against this
        // view model.
        BindingContext = viewModel;
        
    }
}
