/*
 * Defines a type with no data and an explicit empty constructor.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class RefreshDeliveryAddressMessage
    {
        public RefreshDeliveryAddressMessage()
        {
            
        }
    }
}
