/*
 * Builds the add-visit page by loading its XAML layout, then binding it to the view model passed
 * in.
 */
using OBDATEC.Mobile.CX.Maui.Views.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.AddVisit;

namespace OBDATEC.Mobile.CX.Maui.Views.AddVisit;

public partial class AddVisitView : BaseContentPage
{
	public AddVisitView(AddVisitViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
