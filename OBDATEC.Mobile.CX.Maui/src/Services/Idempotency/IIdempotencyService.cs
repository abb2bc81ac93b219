/*
 * Declares getting the current idempotency key and resetting it.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Idempotency;

public interface IIdempotencyService
{
    Task<string> GetIdempotencyKeyAsync();
    Task ResetIdempotencyKeyAsync();
}
