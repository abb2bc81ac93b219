namespace OBDATEC.Mobile.CX.Dtos;

public class RewardPointMenuItem
{
    public string UniqueId { get; set; }
    public string ImageUrl { get; set; }
    public DateTime EffectiveDateUtc { get; set; }
    public DateTime ExpirationDateUtc { get; set; }
}
