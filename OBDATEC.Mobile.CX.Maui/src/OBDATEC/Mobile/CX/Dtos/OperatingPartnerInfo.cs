namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Holds the display name of a location's operating partner.
/// </summary>
public class OperatingPartnerInfo
{
    public string DisplayName { get; set; }
}
