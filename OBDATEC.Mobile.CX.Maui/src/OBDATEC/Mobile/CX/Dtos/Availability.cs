namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// When an item can be ordered: from Effective until Expiry (open-ended when null); IsLTO marks
/// a limited-time offer.
/// </summary>
public class Availability
{
    public DateTime Effective { get; set; }
    public DateTime? Expiry { get; set; }
    public bool IsLTO { get; set; }
}
