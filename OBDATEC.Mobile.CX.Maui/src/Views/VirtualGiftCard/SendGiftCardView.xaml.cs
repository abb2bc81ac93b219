/*
 * Builds the XAML-defined layout, then binds it to the view model passed in.
 */
using CommunityToolkit.Maui.Views;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard;

namespace OBDATEC.Mobile.CX.Maui.Views.VirtualGiftCard
{
	public partial class SendGiftCardView
	{
		public SendGiftCardView(SendGiftCardViewModel viewModel)
		{
			InitializeComponent();
            // Set after InitializeComponent, so the created elements inherit this context.
            BindingContext = viewModel;
		}
	}
}
