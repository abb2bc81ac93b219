/*
 * Binds the page to the BuildYourMealViewModel passed to its constructor, with no other logic.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;

namespace OBDATEC.Mobile.CX.Maui.Views.Customization;

public partial class BuildYourMealView
{
    public BuildYourMealView(BuildYourMealViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
