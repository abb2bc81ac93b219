/*
 * Page for confirming a gift card balance transfer; its constructor builds the XAML layout, then
 * binds the page to the supplied view model.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.More;

using Controls;
using Views.Base;

public partial class ConfirmTransferGiftCardBalanceView : BaseContentPage
{
	public ConfirmTransferGiftCardBalanceView(ViewModels.More.ConfirmTransferGiftCardBalanceViewModel viewModel)
	{
		InitializeComponent();
		// Bindings declared in the XAML resolve against this view model.
		BindingContext = viewModel;
	}
}
