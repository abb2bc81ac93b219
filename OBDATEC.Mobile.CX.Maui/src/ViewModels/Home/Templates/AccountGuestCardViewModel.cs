/*
 * Wraps a guest account card item in a card view model of type AccountGuest, with no loading logic
 * beyond the base class default.
 */
using OBDATEC.Mobile.CX.Dtos.Home;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates
{
    public class AccountGuestCardViewModel : BaseCardViewModel
    {
        public AccountGuestCardViewModel(CardItem cardItem) : base(CardType.AccountGuest)
        {
            this.CardItem = cardItem;
        }
    }
}
