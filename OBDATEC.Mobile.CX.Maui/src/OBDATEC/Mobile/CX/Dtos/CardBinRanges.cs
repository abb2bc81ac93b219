/*
 * Works out a card brand from the number's leading digits: each range cuts off as many digits as
 * its Start has, reads them as an integer and checks Start to End inclusive, and the longest
 * matching Start decides. A null or empty number, or no match, gives null and so Unknown.
 */
using System.Numerics;

namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Known issuer number ranges of the card brands. The most restrictive range is the matching one
/// with the longest prefix, so a narrow range inside a wider one wins.
/// </summary>
public class CardBinRanges
{
    /// <summary>
    /// List order only breaks ties between matching prefixes of equal length, since
    /// OrderByDescending is stable.
    /// </summary>
    private readonly List<CardBinRange> ranges = new()
    {
        new CardBinRange { Start = "4", End = "4", Length = 16, Brand = CardBrand.Visa },
        new CardBinRange { Start = "51", End = "55", Length = 16, Brand = CardBrand.Mastercard },
        new CardBinRange { Start = "2221", End = "2720", Length = 16, Brand = CardBrand.Mastercard },
        new CardBinRange { Start = "34", End = "34", Length = 15, Brand = CardBrand.AmeriCanExpress },
        new CardBinRange { Start = "37", End = "37", Length = 15, Brand = CardBrand.AmeriCanExpress },
        new CardBinRange { Start = "6011", End = "6011", Length = 16, Brand = CardBrand.Discover },
        new CardBinRange { Start = "644", End = "649", Length = 16, Brand = CardBrand.Discover },
        new CardBinRange { Start = "65", End = "65", Length = 16, Brand = CardBrand.Discover },
        new CardBinRange { Start = "622126", End = "622925", Length = 16, Brand = CardBrand.Discover },
    };

    public CardBinRange MostRestrictiveRange(string cardNumber)
    {
        if (string.IsNullOrEmpty(cardNumber))
            return null;

        return ranges
            .Where(r => Matches(r, cardNumber))
            .OrderByDescending(r => r.Start.Length)
            .FirstOrDefault();
    }

    public CardBrand GetCardBrand(string cardNumber)
    {
        return MostRestrictiveRange(cardNumber)?.Brand ?? CardBrand.Unknown;
    }

    private static bool Matches(CardBinRange range, string cardNumber)
    {
        int length = range.Start.Length;
        // A number shorter than the prefix cannot match yet: 5 alone fails the 51 to 55 range.
        // Length is never checked.
        if (cardNumber.Length < length || !BigInteger.TryParse(cardNumber.Substring(0, length), out var prefix))
            return false;

        // Example: 250012... yields prefix 2500, within 2221 to 2720, so Mastercard; 601100...
        // yields 6011, so Discover.
        return prefix >= BigInteger.Parse(range.Start) && prefix <= BigInteger.Parse(range.End);
    }
}
