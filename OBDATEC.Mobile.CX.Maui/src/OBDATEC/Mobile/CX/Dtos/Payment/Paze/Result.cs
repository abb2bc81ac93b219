/*
 * A two-valued outcome: Failure (0, the default) or Success (1).
 */
namespace OBDATEC.Mobile.CX.Dtos.Payment.Paze;

public enum Result
{
    Failure,
    Success
}
