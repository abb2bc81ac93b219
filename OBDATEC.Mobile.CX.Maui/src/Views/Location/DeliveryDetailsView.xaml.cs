/*
 * Page that loads its XAML layout and binds it to the delivery details view model it is given.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Location;

public partial class DeliveryDetailsView : BaseContentPage
{
    public DeliveryDetailsView(DeliveryDetailsViewModel viewModel)
    {
        InitializeComponent();
        // Bindings declared in the XAML layout read their values from this view model.
        BindingContext = viewModel;
    }
}
