/*
 * Defines the lifecycle of a SignalR connection: connect, pause, resume and disconnect, plus event
 * subscription and delivery of incoming messages through a callback.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Client.Services
{
    public interface ISignalRService
    {
        Task ConnectAsync();

        Task DisconnectAsync();

        Task PauseAsync();

        Task ResumeAsync();

        void SubscribeEvents();

        void UnsubscribeEvents();

        bool IsConnected { get; }

        Action<SignalRMessage> NotificationReceivedAction { get; set; }
    }
}
