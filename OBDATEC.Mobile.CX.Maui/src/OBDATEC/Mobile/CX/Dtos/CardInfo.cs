namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A stored card as the payment API takes it: only the last four digits of the number are kept.
/// </summary>
public class CardInfo
{
    public string Id { get; set; }
    public string Brand { get; set; }
    public CardBrand CardBrand { get; set; }
    public string Name { get; set; }
    public string Number { get; set; }
    public string ExpirationMonth { get; set; }
    public string ExpirationYear { get; set; }
    public string ZipCode { get; set; }
    public PaymentServiceProvider PaymentServiceProvider { get; set; }

    /// <summary>
    /// The card is good through the last day of its expiry month: month 2 of 2024 gives 29 February
    /// 2024. Two-digit years count in this century.
    /// </summary>
    public DateTime ParseToCCExpiryDateTime()
    {
        var year = CardInfoUtility.ToFourDigitYear(int.Parse(ExpirationYear));
        var month = int.Parse(ExpirationMonth);
        return new DateTime(year, month, DateTime.DaysInMonth(year, month));
    }
}
