/*
 * Options for a Paze payment: customer email and name, amount, delivery address, and cart facts
 * such as quantity, highest item cost and whether it holds a gift card.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class PazeOptions
    {
        public string EmailAddress { get; set; }
        public decimal Amount { get; set; }
        public bool CartContainsGiftCard { get; set; }
        public bool OrderForPickup { get; set; }
        public int OrderQuantity { get; set; }
        public decimal OrderHighestCost { get; set; }
        public string CustomerName { get; set; }
        public ExpandedDeliveryAddress DeliveryAddress { get; set; }
    }
}
