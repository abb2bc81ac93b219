/*
 * Page that takes its view model through the constructor and binds to it after
 * InitializeComponent.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Common;

namespace OBDATEC.Mobile.CX.Maui.Views.Common;

public partial class EmptyView : ContentPage
{
    public EmptyView(EmptyViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
