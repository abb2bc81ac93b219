/*
 * A pass-through to the toolkit's shared default WeakReferenceMessenger, so every caller of this
 * provider sends on and listens to the same bus.
 */
using CommunityToolkit.Mvvm.Messaging;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Message;

/// <summary>
/// The CommunityToolkit's weak-reference messenger.
/// </summary>
public class MessengerProvider : IMessengerProvider
{
    public void Send<TMessage>(TMessage message) where TMessage : class =>
        WeakReferenceMessenger.Default.Send(message);

    /// <summary>
    /// The messenger holds the subscriber weakly, so a forgotten subscriber can still be collected.
    /// Registering the same subscriber twice for one message type throws.
    /// </summary>
    public void Subscribe<TMessage>(object subscriber, MessageHandler<object, TMessage> callback) where TMessage : class =>
        WeakReferenceMessenger.Default.Register(subscriber, callback);

    public void Unsubscribe<TMessage>(object subscriber) where TMessage : class =>
        WeakReferenceMessenger.Default.Unregister<TMessage>(subscriber);
}
