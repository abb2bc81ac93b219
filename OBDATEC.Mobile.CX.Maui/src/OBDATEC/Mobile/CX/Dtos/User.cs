/*
 * A user's profile: names, contact details, address, loyalty ids, consent and linking flags, and
 * the names of properties the user may edit.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class User
{
    public string Id { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    /// <summary>
    /// Trimmed, so a missing first or last name leaves no stray space; when both are null or empty
    /// the result is an empty string.
    /// </summary>
    public string FullName => $"{FirstName} {LastName}".Trim();
    public string Email { get; set; }
    public string PhoneNumber { get; set; }
    public DateTime? DateOfBirth { get; set; }
    public string Address1 { get; set; }
    public string Address2 { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string ZipCode { get; set; }
    public string MainAccountType { get; set; }
    public string BeanstalkContactId { get; set; }
    public string LoyaltyCardId { get; set; }
    public bool IsEmailSubscriptionOn { get; set; }
    public bool IsPushNotificationEnabled { get; set; }
    public bool IsOnLatestTermsAndConditions { get; set; }
    public bool PopIdLinked { get; set; }
    public List<string> EditablePropertyNames { get; set; }

    /// <summary>
    /// Returns LoyaltyCardId exactly as stored, including null.
    /// </summary>
    public string GetLoyaltyCardId() => LoyaltyCardId;
}
