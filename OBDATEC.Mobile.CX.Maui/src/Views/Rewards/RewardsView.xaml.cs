/*
 * Builds the rewards page from its XAML markup and binds it to the view model passed in.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Reward;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Rewards;

public partial class RewardsView : BaseContentPage
{
    public RewardsView(RewardsViewModel rewardsViewModel)
    {
        InitializeComponent();
        // Data bindings declared in the XAML resolve against this view model.
        BindingContext = rewardsViewModel;
    }

}
