/*
 * Large-order settings: a minimum amount, an optional maximum amount, prep time in minutes and a
 * message template.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class LargeOrderConfig
{
    public decimal MinAmount { get; set; }
    public decimal? MaxAmount { get; set; }
    public int PrepTimeInMinutes { get; set; }
    public string MessageTemplate { get; set; }
}
