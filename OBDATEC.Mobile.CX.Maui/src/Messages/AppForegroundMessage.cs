/*
 * Defines a type with no data and only an explicit empty constructor.
 */
namespace OBDATEC.Mobile.CX.Maui.Messages
{
    public class AppForegroundMessage
    {
        public AppForegroundMessage()
        {
            
        }
    }
}
