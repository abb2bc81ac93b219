/*
 * Pickup method page that loads its XAML layout and binds it to the PickupMethodViewModel it
 * receives.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class PickupMethodView : BaseContentPage
{
    public PickupMethodView(PickupMethodViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
