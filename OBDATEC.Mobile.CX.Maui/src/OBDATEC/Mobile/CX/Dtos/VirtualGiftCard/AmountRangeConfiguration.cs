/*
 * Gift card amount choices: whole-number start and end, step interval, and an optional default.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public class AmountRangeConfiguration
{
    public int Start { get; set; }
    public int End { get; set; }
    public decimal? Default { get; set; }
    public int Interval { get; set; }
}
