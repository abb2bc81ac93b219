/*
 * Holds one in-progress gift card order as mutable state shared between callers: amounts,
 * recipient and sender details, scheduling, the chosen payment method and screen flags. OrderTotal
 * derives pricing from Subtotal and Tax, and Clear resets those fields to null.
 */
using System;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Templates;

namespace OBDATEC.Mobile.CX.Maui.Services.VirtualGiftCard;

public class GiftShoppingCartService : IGiftShoppingCartService
{
    public SendGiftCardItemViewModel ChooseGiftCardItemViewModel { get; set; }
    /// <summary>
    /// Built anew on every read from the current Subtotal and Tax; null becomes 0 and Total is
    /// ignored. Example: Subtotal 25 with Tax null gives SubTotal 25 and TaxRate 0.
    /// </summary>
    public OrderTotal OrderTotal => new OrderTotal
    {
        SubTotal = Subtotal.GetValueOrDefault(),
        TaxRate = new EffectiveTaxRate
        {
            TaxRate = Tax.GetValueOrDefault()
        }
    };

    public decimal? Subtotal { get; set; }
    public decimal? Tax { get; set; }
    public decimal? Total { get; set; }
    public string RecipientName { get; set; }
    public string RecipientEmail { get; set; }
    public string Message { get; set; }
    public string YourName { get; set; }
    public string YourEmail { get; set; }
    /// <summary>
    /// These nullable flags keep null, after Clear or before assignment, distinct from an explicit
    /// false.
    /// </summary>
    public bool? IsSchedule { get; set; }
    public DateTime? ScheduleDate { get; set; }
    public int? ScheduleHour { get; set; }
    public AppTimeZone ScheduleTimeZone { get; set; }
    public PaymentMethodViewModel SelectedPaymentMethod { get; set; }
    public bool? IsUpdateScreen { get; set; }
    public bool? ChangeFromYourCard { get; set; }
    public bool? IsViewOrder { get; set; }

    /// <summary>
    /// ChooseGiftCardItemViewModel is not reset here, so its value survives Clear.
    /// </summary>
    public void Clear()
    {
        Subtotal = null;
        Tax = null;
        Total = null;
        RecipientName = null;
        RecipientEmail = null;
        Message = null;
        YourName = null;
        YourEmail = null;
        IsSchedule = null;
        ScheduleDate = null;
        ScheduleHour = null;
        ScheduleTimeZone = null;
        SelectedPaymentMethod = null;
        IsUpdateScreen = null;
        ChangeFromYourCard = null;
        IsViewOrder = null;
    }
}
