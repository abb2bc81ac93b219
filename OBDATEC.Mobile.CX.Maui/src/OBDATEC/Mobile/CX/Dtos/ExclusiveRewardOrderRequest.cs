/*
 * An exclusive reward order: the recipient's contact details and address fields, with the list of
 * reward items ordered.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ExclusiveRewardOrderRequest
{
    public string Name { get; set; }
    public string Email { get; set; }
    public string PhoneNumber { get; set; }
    public string AddressLine1 { get; set; }
    public string AddressLine2 { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string ZipCode { get; set; }
    public List<ExclusiveRewardOrderItem> OrderItems { get; set; }
}
