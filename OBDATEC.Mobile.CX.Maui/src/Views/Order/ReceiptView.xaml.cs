/*
 * Builds the receipt page's controls and binds them to an injected view model.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class ReceiptView : BaseContentPage
{
    public ReceiptView(ReceiptViewModel viewModel)
	{
		InitializeComponent();
        // Child controls inherit this context, so their XAML bindings resolve against the view
        // model.
        BindingContext = viewModel;
	}
}
