/*
 * A postal address of two free-form lines, city, state and ZIP code.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class Address
{
    public string Line1 { get; set; }
    public string Line2 { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string ZipCode { get; set; }
}
