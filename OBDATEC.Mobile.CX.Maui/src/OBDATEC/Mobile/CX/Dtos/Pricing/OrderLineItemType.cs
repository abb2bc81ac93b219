/*
 * Kinds of priced lines; OrderTotal.LineItems uses Subtotal, Fee, Custom, Tax and Total.
 */
namespace OBDATEC.Mobile.CX.Dtos.Pricing;

public enum OrderLineItemType
{
    Subtotal,
    Fee,
    Tax,
    Total,
    Custom,
    Tendered,
    DeviceWalletLoad
}
