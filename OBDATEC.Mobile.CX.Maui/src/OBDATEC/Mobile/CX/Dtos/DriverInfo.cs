/*
 * Name and phone number of the delivery driver.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class DriverInfo
{
    public string Name { get; set; }
    public string PhoneNumber { get; set; }
}
