/*
 * Landing item kinds with implicit values 0 to 6, so Loading is the default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum MenuLandingItemType
{
    Loading,
    FavoriteCategory,
    FavoriteOrder,
    RewardCategory,
    OfferCategory,
    RecipeItem,
    RecipeCategory,
}
