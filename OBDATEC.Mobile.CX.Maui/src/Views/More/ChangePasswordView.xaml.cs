/*
 * Content page that loads its XAML layout and binds it to the ChangePasswordViewModel it is
 * constructed with.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.More;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More;

public partial class ChangePasswordView : BaseContentPage
{
    public ChangePasswordView(ChangePasswordViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
