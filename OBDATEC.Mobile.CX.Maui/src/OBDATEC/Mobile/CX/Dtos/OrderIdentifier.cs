/*
 * Identifies an order by its numeric id plus a user id or GUID string.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class OrderIdentifier
{
    public long OrderId { get; set; }
    public string UserIdOrGuid { get; set; }
}
