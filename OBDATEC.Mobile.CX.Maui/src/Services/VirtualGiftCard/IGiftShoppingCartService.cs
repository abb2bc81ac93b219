/*
 * Describes a gift card cart held as settable properties: the chosen card item, amounts, recipient
 * and sender details, schedule settings, the payment method and screen flags. It also has a Clear
 * method.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Templates;

namespace OBDATEC.Mobile.CX.Maui.Services.VirtualGiftCard;

public interface IGiftShoppingCartService
{
    SendGiftCardItemViewModel? ChooseGiftCardItemViewModel { get; set; }
    /// <summary>
    /// OrderTotal has only a getter, unlike Subtotal, Tax and Total, which can each be set.
    /// </summary>
    OrderTotal OrderTotal { get; }
    decimal? Subtotal { get; set; }
    decimal? Tax { get; set; }
    decimal? Total { get; set; }
    string? RecipientName { get; set; }
    string? RecipientEmail { get; set; }
    string? Message { get; set; }
    string? YourName { get; set; }
    string? YourEmail { get; set; }

    bool? IsSchedule { get; set; }
    DateTime? ScheduleDate { get; set; }
    int? ScheduleHour { get; set; }
    AppTimeZone ScheduleTimeZone { get; set; }
    PaymentMethodViewModel? SelectedPaymentMethod { get; set; }

    bool? IsUpdateScreen { get; set; }
    bool? ChangeFromYourCard { get; set; }
    bool? IsViewOrder { get; set; }

    void Clear();
}
