/*
 * Loads the switch sample page's XAML layout, then binds it to the injected switch view model.
 */
using System.CodeDom.Compiler;
using OBDATEC.Mobile.CX.Maui.ViewModels.SampleViewModels;

namespace OBDATEC.Mobile.CX.Maui.Views.SampleViews;

public partial class CustomSwitchSampleView : ContentPage
{
    public CustomSwitchSampleView(CustomSwitchSampleViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
