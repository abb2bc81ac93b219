using Mopups.Pages;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.AddVisit;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.AddVisit;

public partial class AddedVisitView : PopupPage
{
    public AddedVisitView(AddedVisitViewModel viewModel)
    {
        InitializeComponent();
        // The injected view model becomes the source for every binding in the XAML.
        BindingContext = viewModel;
    }
}
