namespace OBDATEC.Mobile.CX.Dtos.Home;

/// <summary>
/// A home-screen card: its type and audience, when it shows, and the rules that decide whether
/// it does.
/// </summary>
public class CardItem
{
    public CardType CardType { get; set; }
    public CardAudience Audience { get; set; }
    public List<string> AudienceRegions { get; set; }
    public List<string> ExcludedAudienceRegions { get; set; }
    public TimeSpan? StartTime { get; set; }
    public TimeSpan? EndTime { get; set; }
    public DateTime? StartDateUtc { get; set; }
    public DateTime? EndDateUtc { get; set; }
    public string OfferCouponCode { get; set; }
    public string RulesJavascript { get; set; }
    public List<string> Tags { get; set; }
    public ContentCardProperties ContentCardProperties { get; set; }
}
