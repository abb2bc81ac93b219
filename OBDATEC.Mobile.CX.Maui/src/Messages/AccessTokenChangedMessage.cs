/*
 * Holds an old and a new access token string as settable properties.
 */
namespace OBDATEC.Mobile.CX.Maui.Messages;

public class AccessTokenChangedMessage
{
    public string OldAccessToken { get; set; }
    public string NewAccessToken { get; set; }
}
