/*
 * Answers numbered 1 to 3, so the default value 0 matches no member.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum FavoriteResponse
{
    Yes = 1,
    NotNow = 2,
    DoNotAskAgain = 3
}
