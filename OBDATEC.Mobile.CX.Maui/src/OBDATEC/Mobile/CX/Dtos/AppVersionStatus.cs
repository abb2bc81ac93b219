/*
 * The status returned for a component named in AppVersionRequest.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class AppVersionStatus
{
    public string ComponentName { get; set; }
    public AppStatus Status { get; set; }
}
