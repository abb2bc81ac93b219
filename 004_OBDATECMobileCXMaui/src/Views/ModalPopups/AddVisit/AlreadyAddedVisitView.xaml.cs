using Mopups.Pages;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.AddVisit;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.AddVisit;

public partial class AlreadyAddedVisitView : PopupPage
{
    public AlreadyAddedVisitView(AlreadyAddedVisitViewModel viewModel)
    {
        InitializeComponent();
        // The injected view model becomes the source for every binding in the XAML.
        BindingContext = viewModel;
    }
}
