/*
 * Meal cases numbered 0 to 8 without gaps, with None as the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum MealType
{
    None = 0,
    Favorite = 1,
    RecentOrder = 2,
    ReOrder = 3,
    DeepLinking = 4,
    EditOrder = 5,
    CancelOrder = 6,
    SharedFavorite = 7,
    FirabasePDPTag= 8
}
