/*
 * A point menu item with a unique id and a UTC window of effective and expiration dates.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class RewardPointMenuItem : PointMenuItem
{
    public string UniqueId { get; set; }
    public DateTime EffectiveDateUtc { get; set; }
    public DateTime ExpirationDateUtc { get; set; }
}
