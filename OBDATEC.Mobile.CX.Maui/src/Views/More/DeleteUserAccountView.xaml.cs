/*
 * Account-deletion page that builds its XAML-defined controls and binds them to the view model
 * passed in.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.More;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More;

public partial class DeleteUserAccountView : BaseContentPage
{ 
    public DeleteUserAccountView(DeleteUserAccountViewModel deleteUserAccountViewModel)
    {
        InitializeComponent();
        // Bindings without their own source resolve against this injected view model.
        BindingContext = deleteUserAccountViewModel;
    }
}
