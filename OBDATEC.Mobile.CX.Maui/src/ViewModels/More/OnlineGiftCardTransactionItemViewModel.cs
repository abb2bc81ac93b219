/*
 * Turns one gift card transaction DTO into the display strings for a history row: a local date and
 * time, a US-dollar amount and an order label.
 */
using System.Globalization;
using OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
namespace OBDATEC.Mobile.CX.Maui.ViewModels.More;
public class OnlineGiftCardTransactionItemViewModel : BaseViewModel
{
    /// <summary>
    /// DTO data for flexibility
    /// </summary>
    public TransactionItem Dto { get; private set; }

    public string OrderNumber { get; set; }
    public string OrderDateTime { get; set; }
    public string OrderTotal { get; set; }

    public OnlineGiftCardTransactionItemViewModel(TransactionItem dto)
    {
        Dto = dto;

        // A null DTO leaves the strings unset, so callers can assign them directly.
        if (dto == null)
            return;

        var orderLocalDateTime = dto.TransactionDateTimeUtc.ToLocalTime();

        // Month, day and year are not zero-padded and the time uses the current culture's short
        // format, giving, for example, "7/22/2022 at 8:53 PM".
        OrderDateTime = $"{orderLocalDateTime.Month}/{orderLocalDateTime.Day}/{orderLocalDateTime.Year} at {orderLocalDateTime.ToShortTimeString()}";
        OrderTotal = FormatCurrency(dto.Amount);
        OrderNumber = "Order# " + dto.TransactionId;
    }

    private string FormatCurrency(decimal value)
    {
        var cultureInfo = CultureInfo.CreateSpecificCulture("en-US");
        // Pattern 1 puts the minus sign before the symbol, so -12.34 shows as "-$12.34" instead of
        // in parentheses.
        cultureInfo.NumberFormat.CurrencyNegativePattern = 1;

        return String.Format(cultureInfo, "{0:C2}", value);
    }
}
