/*
 * Names a component and its version for the app status check.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class AppVersionRequest
{
    public string ComponentName { get; set; }
    public string ComponentVersion { get; set; }
}
