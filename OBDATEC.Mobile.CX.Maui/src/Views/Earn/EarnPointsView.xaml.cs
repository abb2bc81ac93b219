/*
 * Code-behind for a page that builds its markup-defined UI and uses the supplied
 * EarnFreePointsViewModel for its data bindings.
 */
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.Earn;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Earn;

public partial class EarnPointsView : BaseContentPage
{

    public EarnPointsView(EarnFreePointsViewModel earnPointsViewModel)
    {
        InitializeComponent();
        BindingContext = earnPointsViewModel;
    }
}
