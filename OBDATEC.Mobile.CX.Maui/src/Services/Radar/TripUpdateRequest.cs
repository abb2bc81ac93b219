/*
 * Carries free-form metadata as string-keyed values, null until set.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Radar;

public class TripUpdateRequest
{
    public Dictionary<string, object> Metadata { get; set; }
}
