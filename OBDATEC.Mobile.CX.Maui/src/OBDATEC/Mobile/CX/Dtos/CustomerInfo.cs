/*
 * GetFullName trims the joining space: only FirstName Ann gives Ann, and no names give an empty
 * string.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class CustomerInfo
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string PhoneNumber { get; set; }

    public string GetFullName()
    {
        return $"{FirstName} {LastName}".Trim();
    }
}
