/*
 * Gift card settings: the amount range, the card images to choose from and the time zones offered.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public class FeatureConfiguration
{
    public AmountRangeConfiguration AmountRange { get; set; }
    public List<CardImage> CardImages { get; set; }
    public List<AppTimeZone> TimeZones { get; set; }
}
