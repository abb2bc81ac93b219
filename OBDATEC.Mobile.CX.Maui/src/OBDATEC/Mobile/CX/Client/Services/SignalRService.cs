/*
 * Holds one hub connection, built in the constructor, and forwards each hub message for the
 * configured method name to NotificationReceivedAction. Connect and disconnect run one at a time
 * behind a one-slot semaphore, so a start never overlaps a stop; PauseAsync and ResumeAsync only
 * forward to them. Registering the handler is separate from the connection and can happen before
 * or after it starts.
 */
using Microsoft.AspNetCore.SignalR.Client;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Client.Services
{
    /// <summary>
    /// Client of the backend's notification hub: every ShowNotification the hub sends reaches
    /// NotificationReceivedAction while the events are subscribed.
    /// </summary>
    public class SignalRService : ISignalRService
    {
        private readonly HubConnection hubConnection;
        private readonly SemaphoreSlim connectionLock = new SemaphoreSlim(1, 1);
        private IDisposable subscription;

        public SignalRService(IAppSettings appSettings, ISecurityContextProvider securityContext)
        {
            // The token is read from the security context each time the connection asks for one,
            // automatic reconnects included; a missing token yields null.
            hubConnection = new HubConnectionBuilder()
                .WithUrl($"{appSettings.SignalRHubUri.TrimEnd('/')}/{Constants.SignalRHubName}",
                    options => options.AccessTokenProvider = () => Task.FromResult(securityContext.Token?.AccessToken))
                .WithAutomaticReconnect()
                .Build();
        }

        public bool IsConnected => hubConnection.State == HubConnectionState.Connected;

        public Action<SignalRMessage> NotificationReceivedAction { get; set; }

        public async Task ConnectAsync()
        {
            await connectionLock.WaitAsync().ConfigureAwait(false);
            try
            {
                // StartAsync throws unless the state is Disconnected, so this check turns calls
                // while connecting, connected or reconnecting into no-ops.
                if (hubConnection.State == HubConnectionState.Disconnected)
                {
                    await hubConnection.StartAsync().ConfigureAwait(false);
                }
            }
            finally
            {
                connectionLock.Release();
            }
        }

        public async Task DisconnectAsync()
        {
            await connectionLock.WaitAsync().ConfigureAwait(false);
            try
            {
                await hubConnection.StopAsync().ConfigureAwait(false);
            }
            finally
            {
                connectionLock.Release();
            }
        }

        public Task PauseAsync() => DisconnectAsync();

        public Task ResumeAsync() => ConnectAsync();

        public void SubscribeEvents()
        {
            // ??= keeps one registration, so repeated calls never stack handlers; the action is
            // looked up per message and can be swapped without resubscribing.
            subscription ??= hubConnection.On<SignalRMessage>(Constants.SignalRHubMethodName,
                message => NotificationReceivedAction?.Invoke(message));
        }

        public void UnsubscribeEvents()
        {
            subscription?.Dispose();
            // Clearing the field lets a later SubscribeEvents register anew.
            subscription = null;
        }
    }
}
