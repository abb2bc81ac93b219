/*
 * Builds the page's XAML-defined controls, then sets the injected MoreViewModel as the source for
 * their data bindings.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.More;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More;
public partial class MoreView : BaseContentPage
{
    public MoreView(MoreViewModel viewModel)
    {
        InitializeComponent();

        BindingContext = viewModel;

    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
    }

}
