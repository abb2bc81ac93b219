/*
 * Confirmation page that binds its injected view model and blocks system back navigation.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Reward;

namespace OBDATEC.Mobile.CX.Maui.Views.Rewards;

public partial class DiscountCodeConfirmationView : Base.BaseContentPage
{
    public DiscountCodeConfirmationView(DiscountCodeConfirmationViewModel viewModel)
    {
        InitializeComponent();
        this.BindingContext = viewModel;
    }

    /// <summary>
    /// Returning true marks the press handled, so no default page pop occurs.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        // Disabled on Purpose!
        return true;
    }
}
