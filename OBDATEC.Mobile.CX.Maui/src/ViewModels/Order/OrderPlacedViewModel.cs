/*
 * Initializes the order-placed screen, then blocks both going back and returning to the root.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order;

public class OrderPlacedViewModel : BaseViewModel
{
    public OrderPlacedViewModel()
    {
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        Navigation.CanGoBack = false;
        Navigation.CanGoBackToRoot = false;
    }
}
