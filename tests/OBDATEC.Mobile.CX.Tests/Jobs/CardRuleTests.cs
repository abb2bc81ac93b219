/*
 * Checks the card number, security code and expiry rules that BasePaymentProviderService gives
 * every provider. A minimal subclass stands in for a real provider, so only the inherited checks
 * run. No app, backend or fixture is needed.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;
using OBDATEC.Mobile.CX.Maui.Services.Payment;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

/// <summary>The card checks every payment provider shares (adding a card, paying with one).</summary>
public class CardRuleTests
{
    /// <summary>
    /// Every device-payment, tokenizing and fraud member throws NotSupportedException; the tests
    /// call only the inherited validation methods, so none of these is reached.
    /// </summary>
    sealed class Provider : BasePaymentProviderService
    {
        public override Task<T> GetDevicePaymentRequestAsync<T>(int? locationId, decimal amount, IEnumerable<OrderLineItem> items) => throw new NotSupportedException();
        public override Task<PaymentToken> TokenizeDevicePaymentAsync(dynamic devicePayment) => throw new NotSupportedException();
        public override Task<PaymentToken> TokenizeCardAsync(CardInfoClient cardInfo) => throw new NotSupportedException();
        public override IFraudDataCollector GetFraudDataCollector() => throw new NotSupportedException();
    }

    [Theory]
    [InlineData("4111 1111 1111 1111", true)]   // Visa, typed with spaces
    [InlineData("378282246310005", true)]       // American Express, 15 digits
    [InlineData("4111111111111112", false)]     // checksum fails
    [InlineData("4222222222222", false)]        // checksum passes, too short for Visa
    [InlineData("79927398713", false)]          // checksum passes, no issuer range
    [InlineData("", false)]
    public void ACardNumberNeedsItsChecksumAndItsIssuersLength(string number, bool valid) =>
        Assert.Equal(valid, new Provider().ValidCardNumber(number));

    [Fact]
    public void TheSecurityCodeFitsTheBrandAndTheExpiryHasNotPassed()
    {
        var provider = new Provider();
        // Dates come from the clock, so the cases hold on any run day: in January, AddMonths(-1)
        // rolls back to December of the year before, still a passed month.
        var now = DateTime.Now;
        var lastMonth = now.AddMonths(-1);

        // An American Express number takes a four-digit code, a Visa number doesn't, and a letter
        // fails the code whatever the brand.
        Assert.True(provider.ValidSecurityCode("378282246310005", "1234"));
        Assert.False(provider.ValidSecurityCode("4111111111111111", "1234"));
        Assert.False(provider.ValidSecurityCode("4111111111111111", "12a"));
        // The current month is expected to pass with a two-digit year, the previous month to fail
        // with a four-digit one.
        Assert.True(provider.ValidExpirationYear((now.Year % 100).ToString(), now.Month.ToString()));
        Assert.False(provider.ValidExpirationYear(lastMonth.Year.ToString(), lastMonth.Month.ToString()));
        // Month 13 fails even a year ahead, so the month's range is checked apart from the date.
        Assert.False(provider.ValidExpirationYear((now.Year + 1).ToString(), "13"));
    }
}
