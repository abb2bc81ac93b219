/*
 * Holds a gift card number, a security code, that card's balance and a separate account balance.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class TransferGiftCardBalanceContext
    {
        public string GiftCardNumber { get; set; }

        public decimal GiftCardBalance { get; set; }

        public string SecurityCode { get; set; }

        public decimal AccoungGiftCardBalance { get; set; }
    }
}
