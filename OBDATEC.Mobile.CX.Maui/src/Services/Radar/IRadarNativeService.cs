/*
 * Starts continuous tracking given an integer unit.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Radar;

public interface IRadarNativeService
{
    void ContinuousTracking(int unit);
}
