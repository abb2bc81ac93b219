/*
 * Wraps CommunityToolkit messaging: send a message of reference type, subscribe a recipient with a
 * callback, or unsubscribe it for one message type.
 */
using CommunityToolkit.Mvvm.Messaging;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Message;

public interface IMessengerProvider
{
    void Send<TMessage>(TMessage message) where TMessage : class;

    /// <summary>
    /// The handler receives the recipient typed as object, followed by the message.
    /// </summary>
    void Subscribe<TMessage>(object subscriber, MessageHandler<object, TMessage> callback) where TMessage : class;

    void Unsubscribe<TMessage>(object subscriber) where TMessage : class;
}
