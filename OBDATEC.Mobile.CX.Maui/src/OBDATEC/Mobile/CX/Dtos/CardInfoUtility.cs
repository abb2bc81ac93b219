namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Card helpers shared by the payment screens and providers.
/// </summary>
public static class CardInfoUtility
{
    /// <summary>
    /// Reads a brand name, ignoring case; the wallet network names AMEX and MASTERCARD count too.
    /// </summary>
    public static bool TryParseCardBrand(string value, out CardBrand cardBrand)
    {
        cardBrand = CardBrand.Unknown;
        if (string.IsNullOrWhiteSpace(value))
            return false;

        var name = value.Trim().Replace(" ", "").Replace("_", "");
        if (name.Equals("AMEX", StringComparison.OrdinalIgnoreCase))
        {
            cardBrand = CardBrand.AmericanExpress;
            return true;
        }

        return Enum.TryParse(name, true, out cardBrand) && Enum.IsDefined(cardBrand);
    }

    /// <summary>
    /// The last four digits, the mask's dashes and spaces left out; shorter values come back whole, null as null.
    /// </summary>
    public static string GetLastFourDigits(string value)
    {
        value = value == null ? null : string.Concat(value.Where(char.IsDigit));
        if (value == null || value.Length <= 4)
            return value;

        return value.Substring(value.Length - 4);
    }

    /// <summary>
    /// Widens a two-digit year into this century: 27 gives 2027. Four-digit years stay.
    /// </summary>
    public static int ToFourDigitYear(int year)
    {
        return year < 100 ? System.Globalization.CultureInfo.InvariantCulture.Calendar.ToFourDigitYear(year) : year;
    }

    /// <summary>
    /// The card type sent with a payment; an unknown brand counts as Credit.
    /// </summary>
    public static PayCardType ToPayCardType(CardBrand? cardBrand)
    {
        return cardBrand switch
        {
            CardBrand.Visa => PayCardType.Visa,
            CardBrand.Mastercard => PayCardType.Mastercard,
            CardBrand.Discover => PayCardType.Discover,
            CardBrand.AmericanExpress => PayCardType.AmericanExpress,
            CardBrand.GenericDebit => PayCardType.GenericDebit,
            CardBrand.GenericCredit => PayCardType.GenericCredit,
            _ => PayCardType.Credit
        };
    }

    /// <summary>
    /// The order payment made from a tokenized card or wallet.
    /// </summary>
    public static OrderPaymentInfo ToOrderPaymentInfo(PaymentToken paymentToken)
    {
        return new OrderPaymentInfo
        {
            CardLastFourDigits = paymentToken.CardLastFour,
            PaymentTokenOrId = paymentToken.Token,
            PaymentType = paymentToken.PaymentType,
            PaymentCardType = ToPayCardType(paymentToken.CardBrand),
            PaymentToken = paymentToken,
            FraudDataCollectorSessionId = paymentToken.FraudDataCollectorSessionId,
            PaymentServiceProvider = paymentToken.PaymentServiceProvider,
        };
    }
}
