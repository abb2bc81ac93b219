namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Connectivity;

/// <summary>
/// Connected means the device reports internet access.
/// </summary>
public class ConnectivityProvider : IConnectivityProvider
{
    public Task<bool> IsConnectedAsync() =>
        Task.FromResult(Microsoft.Maui.Networking.Connectivity.Current.NetworkAccess == NetworkAccess.Internet);
}
