/*
 * Loads the sample page's XAML layout, then binds it to the injected check-box view model.
 */
using System.CodeDom.Compiler;
using OBDATEC.Mobile.CX.Maui.ViewModels.SampleViewModels;

namespace OBDATEC.Mobile.CX.Maui.Views.SampleViews;

public partial class CustomCheckBoxSampleView : ContentPage
{
    public CustomCheckBoxSampleView(CustomCheckBoxSampleViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
