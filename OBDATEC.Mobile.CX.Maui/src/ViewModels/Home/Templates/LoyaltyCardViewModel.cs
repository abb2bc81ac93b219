/*
 * Card view model for the Loyalty card type; it only passes that type to BaseCardViewModel, so all
 * of its behaviour comes from the base class.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Views;
using Color = Microsoft.Maui.Graphics.Color;
using Size = Microsoft.Maui.Graphics.Size;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

public class LoyaltyCardViewModel : BaseCardViewModel
{
    public LoyaltyCardViewModel() : base(CardType.Loyalty)
    {
    }
}
