/*
 * Obtains a PaymentToken from PazeOptions together with a callback URL.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

public interface IPazePaymentService
{
    Task<PaymentToken> GetPaymentTokenAsync(PazeOptions pazeOptions, string callbackUrl);
}
