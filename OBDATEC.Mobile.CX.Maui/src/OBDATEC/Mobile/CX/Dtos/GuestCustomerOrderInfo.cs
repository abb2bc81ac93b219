/*
 * Pairs a guest order's numeric order number with its guid string.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class GuestCustomerOrderInfo
{
    public long OrderNumber { get; set; }
    public string GuestOrderGuid { get; set; }
}
