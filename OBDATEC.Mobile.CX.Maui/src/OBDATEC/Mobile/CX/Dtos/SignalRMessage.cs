/*
 * Wraps a hub message whose type name chooses the class its JSON payload is read into, using
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;
using OBDATEC.Mobile.CX.Dtos.SignalR;

namespace OBDATEC.Mobile.CX.Dtos;

public class SignalRMessage
{
    // The hub's "ShowNotification" payload: the message's type name and its JSON.
    public string MessageType { get; set; }
    public string Payload { get; set; }

    /// <summary>
    /// Only the two names matched here are decoded; any other type, or a null or empty payload,
    /// gives null.
    /// </summary>
    public object Deserialize() => string.IsNullOrEmpty(Payload) ? null : MessageType switch
    {
        nameof(OrderStatusMessage) => JsonConvert.DeserializeObject<OrderStatusMessage>(Payload),
        nameof(OrderDeliveryStatusMessage) => JsonConvert.DeserializeObject<OrderDeliveryStatusMessage>(Payload),
        _ => null
    };

    /// <summary>
    /// For example, TryDeserialize&lt;OrderStatusMessage&gt; returns false with message null when
    /// the payload holds a delivery message, because the as-cast fails.
    /// </summary>
    public bool TryDeserialize<T>(out T message) where T : class
    {
        message = Deserialize() as T;
        return message != null;
    }
}
