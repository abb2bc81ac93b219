/*
 * The two modes, Trip and Marketing, that IRadarService.StartTracking accepts.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Radar;

public enum RadarTrackingMode
{
    Trip,
    Marketing
}
