/*
 * Two display strings for an order's prep time: a header and its text.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class OrderPrepTimeInfo
{
    public string DisplayText { get; set; }
    public string DisplayTextHeader { get; set; }
}
