/*
 * One user's fields from a Braze user export; DateOfBirth is null when the export gives none.
 */
namespace OBDATEC.Mobile.CX.Dtos.Braze;

public class UserExportField
{
    public string ExternalId { get; set; }
    public string Email { get; set; }
    public string Phone { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string HomeCity { get; set; }
    public string Language { get; set; }
    public DateTime? DateOfBirth { get; set; }
}
