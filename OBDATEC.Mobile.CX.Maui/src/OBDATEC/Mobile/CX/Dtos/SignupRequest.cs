/*
 * The fields sent to create an account; SignupResponse returns the new user with its tokens.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class SignupRequest
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string Password { get; set; }
    public string PhoneNumber { get; set; }
    public string ZipCode { get; set; }
    public string ReferralCode { get; set; }
    public bool HasSubcribedToEmail { get; set; }
}
