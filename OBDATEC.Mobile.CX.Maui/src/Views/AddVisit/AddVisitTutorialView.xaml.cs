/*
 * Creates the tutorial page from its XAML markup and makes the supplied view model the source for
 * its bindings.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Shapes;
using OBDATEC.Mobile.CX.Maui.ViewModels.AddVisit;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.AddVisit;

public partial class AddVisitTutorialView : BaseContentPage
{
    public AddVisitTutorialView(AddVisitTutorialViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
