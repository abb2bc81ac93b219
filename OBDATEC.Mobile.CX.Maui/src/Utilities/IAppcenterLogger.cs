/*
 * Logs a single named event that carries no properties.
 */
namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public interface IAppcenterLogger
    {
        void TrackEvent(string name);
    }
}
