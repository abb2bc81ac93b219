/*
 * Shows offer terms in a Mopups popup page, loading its XAML layout and binding it to the caller's
 * view model.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.Rewards.Templates
{
    public partial class OfferTermsPopupView : global::Mopups.Pages.PopupPage
    {
        public OfferTermsPopupView(global::OBDATEC.Mobile.CX.Maui.ViewModels.Reward.OfferTermsPopupViewModel viewModel)
		{
			InitializeComponent();
			// Bindings declared in the XAML read from the caller's view model.
			BindingContext = viewModel;
		}
	}
}
