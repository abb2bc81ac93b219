/*
 * Binds the page to the CustomizeViewModel passed to its constructor, with no other logic.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;

namespace OBDATEC.Mobile.CX.Maui.Views.Customization;

public partial class CustomizeView
{
    public CustomizeView(CustomizeViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
