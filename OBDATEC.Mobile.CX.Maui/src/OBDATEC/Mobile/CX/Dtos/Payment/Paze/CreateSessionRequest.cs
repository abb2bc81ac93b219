/*
 * The fields sent to open a payment session: the payer's email, fixed enum codes, the amount,
 * facts about the cart, and a shipping address.
 */
namespace OBDATEC.Mobile.CX.Dtos.Payment.Paze;

public class CreateSessionRequest
{
    public string EmailAddress { get; set; }
    /// <summary>
    /// Each of these six enums has a single member at value 0, so a newly created request already
    /// holds all of them.
    /// </summary>
    public ActionCode ActionCode { get; set; }
    public Intent Intent { get; set; }
    public TransactionType TransactionType { get; set; }
    public ShippingPreference ShippingPreference { get; set; }
    public BillingPreference BillingPreference { get; set; }
    public PayloadTypeIndicator PayloadTypeIndicator { get; set; }
    public decimal TransactionAmount { get; set; }
    public bool CartContainsGiftCard { get; set; }
    public bool OrderForPickup { get; set; }
    public int OrderQuantity { get; set; }
    public decimal OrderHighestCost { get; set; }
    public Address FinalShippingAddress { get; set; }
    public string CallbackUrl { get; set; }
}
