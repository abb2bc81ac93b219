/*
 * Answers asynchronously whether the device currently has a connection.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Connectivity;

public interface IConnectivityProvider
{
    Task<bool> IsConnectedAsync();
}
