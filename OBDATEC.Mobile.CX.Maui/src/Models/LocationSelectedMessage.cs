/*
 * Message object carrying the pickup location card that was selected.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;

namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class LocationSelectedMessage
    {
        public PickupLocationCardViewModel SelectedLocation { get; set; }
    }
}
