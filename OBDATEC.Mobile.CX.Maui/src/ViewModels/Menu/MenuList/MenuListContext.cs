/*
 * Bundles the inputs that menu list providers receive when loading and when an item is tapped:
 * location service, pickup type, navigation data, sign-in state and a client id.
 */
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Menu.MenuList;

public class MenuListContext
{
    public IUnitLocationService Location { get; set; }

    public PickupTypeViewModel PickupType { get; set; }

    public MenuNavigationData NavigationData { get; set; }

    public bool IsAuthenticated { get; set; }

    public string ClientIdForReplaceUnavailableRecipe { get; set; }
}
