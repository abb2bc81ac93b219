/*
 * Contract for one payment provider. It covers card tokenization, local checks of expiration month
 * and year, card number and security code, brand detection, building and tokenizing a device
 * payment request, and handing out an IFraudDataCollector.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

public interface IPaymentProviderService
{
    Task<PaymentToken> TokenizeCardAsync(CardInfoClient cardInfo);

    bool ValidExpirationYear(string expirationYear, string expirationMonth);

    bool ValidExpirationMonth(string expirationMonth);

    bool ValidCardNumber(string cardNumber);

    /// <summary>
    /// The security code can be checked against a known CardBrand or against a raw card number.
    /// </summary>
    bool ValidSecurityCode(CardBrand cardBrand, string cvv);

    bool ValidSecurityCode(string cardNumber, string cvv);

    CardBrand GetCardBrand(string cardNumber);

    /// <summary>
    /// The caller chooses the request type T; the location is optional.
    /// </summary>
    Task<T> GetDevicePaymentRequestAsync<T>(int? locationId, decimal amount, IEnumerable<OrderLineItem> items);

    /// <summary>
    /// Takes the device payment as a plain object.
    /// </summary>
    Task<PaymentToken> TokenizeDevicePaymentAsync(object devicePayment);

    IFraudDataCollector GetFraudDataCollector();
}
