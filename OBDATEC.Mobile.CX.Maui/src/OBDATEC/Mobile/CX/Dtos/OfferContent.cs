namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Alternative display content for an offer: the region numbers and a local effective-to-expiry
/// window it is meant for. It also holds a name, a description, and a banner image with its width
/// and height.
/// </summary>
public class OfferContent
{
    public List<int> Regions { get; set; }
    public DateTime EffectiveDateTimeLocal { get; set; }
    public DateTime ExpiryDateTimeLocal { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string BannerImageUrl { get; set; }
    public int ImageWidth { get; set; }
    public int ImageHeight { get; set; }
}
