namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public class AmountRangeConfiguration
{
    public decimal Start { get; set; }
    public decimal End { get; set; }
    public decimal? Default { get; set; }
    public decimal Interval { get; set; }
}
