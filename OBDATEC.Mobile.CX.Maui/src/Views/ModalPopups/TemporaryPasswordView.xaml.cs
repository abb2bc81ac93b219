/*
 * A page that takes its view model through the constructor and uses it as the binding context.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups;

public partial class TemporaryPasswordView : BaseContentPage
{
    public TemporaryPasswordView(TemporaryPasswordViewModel temporaryPasswordViewModel)
    {
        InitializeComponent();
        // Assigned after InitializeComponent, so the XAML's bindings resolve against this view
        // model.
        BindingContext = temporaryPasswordViewModel;
    }
}
