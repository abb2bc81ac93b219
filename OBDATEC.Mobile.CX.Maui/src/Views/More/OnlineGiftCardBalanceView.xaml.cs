/*
 * Loads the view's XAML, then binds it to the view model passed in.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.More;

namespace OBDATEC.Mobile.CX.Maui.Views.More;

public partial class OnlineGiftCardBalanceView
{
    public OnlineGiftCardBalanceView(OnlineGiftCardBalanceViewModel viewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent, so the XAML bindings resolve against this view model.
        BindingContext = viewModel;
    }
}
