/*
 * Content page that loads its XAML layout and binds it to the UserSettingsViewModel it is
 * constructed with.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.More;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More;

public partial class UserSettingsView : BaseContentPage
{
    public UserSettingsView(UserSettingsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
