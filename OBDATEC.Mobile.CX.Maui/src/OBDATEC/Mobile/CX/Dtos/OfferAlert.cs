/*
 * An alert with a title, a detail message and its buttons, which GetOfferAlert returns on failed
 * validation.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class OfferAlert
{
    public string MessageTitle { get; set; }
    public string MessageDetail { get; set; }
    public List<OfferAlertButton> Buttons { get; set; }
}
