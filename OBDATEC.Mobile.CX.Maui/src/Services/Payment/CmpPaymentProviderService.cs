using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

// Stand-in for the card processor's (CMP) SDK. Card fields are validated by the shared base
// rules; a request to tokenise a card or a wallet payment is declined.
public class CmpPaymentProviderService : BasePaymentProviderService
{
    public override Task<PaymentToken> TokenizeCardAsync(CardInfoClient cardInfo) => throw new AppException(ErrorCode.CardDeclined);

    public override Task<T> GetDevicePaymentRequestAsync<T>(int? locationId, decimal amount, IEnumerable<OrderLineItem> items) => Task.FromResult(default(T));

    public override Task<PaymentToken> TokenizeDevicePaymentAsync(dynamic devicePayment) => Task.FromResult<PaymentToken>(null);

    public override IFraudDataCollector GetFraudDataCollector() => null;
}
