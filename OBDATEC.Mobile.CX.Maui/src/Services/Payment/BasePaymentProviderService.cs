/*
 * Holds the card checks shared by payment providers: brand lookup by BIN range, card number
 * validation, and expiry and security code checks, leaving tokenization and device payments to
 * subclasses. Card numbers are stripped to digits by SanitizeNumericString before lookup. A single
 * CardBinRanges instance, created on first use, serves both brand lookup and number validation.
 * ValidCardNumber needs both a passing Luhn checksum and a BIN range whose expected length matches
 * the number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

public abstract class BasePaymentProviderService : IPaymentProviderService
{
    /// <summary>
    /// Created on first use by GetCardBrand or ValidCardNumber and then kept for the life of the
    /// instance.
    /// </summary>
    private CardBinRanges cardBinRanges;

    public abstract Task<T> GetDevicePaymentRequestAsync<T>(int? locationId, decimal amount, IEnumerable<OrderLineItem> items);
    public abstract Task<PaymentToken> TokenizeDevicePaymentAsync(dynamic devicePayment);

    public abstract Task<PaymentToken> TokenizeCardAsync(CardInfoClient cardInfo);
    public abstract IFraudDataCollector GetFraudDataCollector();

    public virtual CardBrand GetCardBrand(string cardNumber)
    {
        // Null or empty input returns Unknown before any sanitizing or range lookup.
        if (string.IsNullOrEmpty(cardNumber))
        {
            return CardBrand.Unknown;
        }

        cardNumber = SanitizeNumericString(cardNumber);
        cardBinRanges ??= new CardBinRanges();
        return cardBinRanges.GetCardBrand(cardNumber);
    }

    public virtual bool ValidCardNumber(string cardNumber)
    {
        cardNumber = SanitizeNumericString(cardNumber);

        if (ValidLuhnChecksum(cardNumber))
        {
            cardBinRanges ??= new CardBinRanges();
            CardBinRange range = cardBinRanges.MostRestrictiveRange(cardNumber);
            // A number that passes Luhn but matches no range, or has the wrong length for its
            // range, is rejected.
            return range != null && range.Length == cardNumber.Length;
        }

        return false;
    }

    private bool ValidLuhnChecksum(string cardNumber)
    {
        // Doubling positions whose index parity matches the length's parity doubles every second
        // digit counting from the right, starting left of the check digit. For "4111111111111111"
        // (length 16, parity 0), even indices are doubled: 4 becomes 8 and seven 1s become 14, and
        // eight undoubled 1s add 8, giving 30, divisible by 10.
        int parity = cardNumber.Length % 2;

        int sum = 0;
        for (int index = cardNumber.Length - 1; index >= 0; index--)
        {
            int digit = int.Parse(cardNumber[index].ToString());
            if (index % 2 == parity)
            {
                digit = digit * 2;
            }

            // Subtracting 9 from a doubled digit equals summing its two digits, so 14 becomes 5.
            if (digit > 9)
            {
                digit -= 9;
            }

            sum += digit;
        }

        return sum % 10 == 0;
    }

    protected string SanitizeNumericString(string s)
    {
        // A string that is already all digits is returned unchanged; otherwise only digits are
        // kept, so "4111 1111-1111" becomes "411111111111", and null yields an empty string.
        if (s != null && s.Any(c => !char.IsDigit(c)))
        {
            StringBuilder builder = new StringBuilder();

            foreach (char character in s)
            {
                if (char.IsDigit(character))
                {
                    builder.Append(character);
                }
            }

            return builder.ToString();
        }

        return s ?? string.Empty;
    }

    public virtual bool ValidExpirationMonth(string expirationMonth)
    {
        // Text such as "ab" fails parsing and returns false, while "07" parses to 7 and passes.
        var successfulCast = int.TryParse(expirationMonth, out int mo);
        if (successfulCast)
        {
            return ValidExpirationMonth(mo);
        }

        return false;
    }

    protected virtual bool ValidExpirationMonth(int expirationMonth)
    {
        if (expirationMonth < 1 || expirationMonth > 12)
        {
            return false;
        }

        return true;
    }

    public virtual bool ValidExpirationYear(string expirationYear, string expirationMonth)
    {
        var successfulYear = int.TryParse(expirationYear, out int year);
        var successfulMonth = int.TryParse(expirationMonth, out int month);
        // The month must parse and fall in 1 to 12 before the year is compared at all.
        if (successfulYear && successfulMonth && ValidExpirationMonth(month))
        {
            int minYear = CardInfoUtility.ToFourDigitYear(year);
            var today = System.DateTime.Now;
            // A card expiring in the current year stays valid through its expiry month, judged by
            // the device's local date.
            if (minYear == today.Year)
            {
                return month >= today.Month;
            }

            return minYear > today.Year;
        }

        return false;
    }

    public virtual bool ValidSecurityCode(string cardNumber, string cvv)
    {
        return ValidSecurityCode(GetCardBrand(cardNumber), cvv);
    }

    public virtual bool ValidSecurityCode(CardBrand cardBrand, string cvv)
    {
        if (!string.IsNullOrEmpty(cvv))
        {
            foreach (char c in cvv)
            {
                if (!char.IsDigit(c))
                {
                    return false;
                }
            }

            int minLength = 3;
            int maxLength = 0;

            // AmeriCanExpress and Unknown accept 3 or 4 digits, and every other brand accepts
            // exactly 3; null, empty or any non-digit character has already failed above.
            if (cardBrand == CardBrand.AmeriCanExpress || cardBrand == CardBrand.Unknown)
            {
                maxLength = 4;
            }
            else
            {
                maxLength = 3;
            }

            return cvv.Length >= minLength && cvv.Length <= maxLength;
        }

        return false;
    }
}
