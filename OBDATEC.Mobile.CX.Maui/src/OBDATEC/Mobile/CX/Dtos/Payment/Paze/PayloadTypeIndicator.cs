/*
 * The payload type for a session request; Full is its only value.
 */
namespace OBDATEC.Mobile.CX.Dtos.Payment.Paze;

public enum PayloadTypeIndicator
{
    Full
}
