/*
 * Common base for virtual gift card screens that keeps entered order data in a gift shopping cart
 * service and validates orders through the gift card service. Subclasses store each screen's
 * values with the SaveOrUpdateVirtualGiftCardData overloads and use the flag methods to decide
 * whether a screen should reload its fields from the cart. They call ValidateDataAsync, which
 * writes subtotal, tax and total back into the cart on success. GetGiftShoppingCartAsync goes the
 * other way: it builds a separate cart from a validation response so an existing order can be
 * viewed, and looks up the schedule time zone when a send time is present.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Services.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;
using ChooseGiftCardItemViewModel = OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Templates.SendGiftCardItemViewModel;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Base;

public abstract class VirtualGiftCardBaseViewModel : BaseViewModel
{
    protected IVirtualGiftCardService VirtualGiftCardService;
    protected IGiftShoppingCartService GiftShoppingCart;

    /// <summary>
    /// Both services are resolved when the object is built, so every method below assumes the
    /// provider returned non-null instances.
    /// </summary>
    public VirtualGiftCardBaseViewModel()
    {
        VirtualGiftCardService = ServicesProvider.GetProvider<IVirtualGiftCardService>();
        GiftShoppingCart = ServicesProvider.GetProvider<IGiftShoppingCartService>();
    }

    /// <summary>
    /// This method is used to check weather it has to load from cart  if data has not been saved
    /// </summary>
    protected bool IsUpdateScreen() => GiftShoppingCart.IsUpdateScreen.GetValueOrDefault();

    /// <summary>
    /// Alway reset after accesies it.
    /// </summary>
    protected bool IsUpdateScreenAndChangeState()
    {
        // A pending change from the card summary screen wins over the plain update flag. When it
        // is set, only that flag is cleared and true is returned, and IsUpdateScreen keeps its
        // value for a later call. A null flag counts as false.
        var isUpdateFromChangeFromYourCardScreen = GiftShoppingCart.ChangeFromYourCard.GetValueOrDefault();
        if (isUpdateFromChangeFromYourCardScreen)
        {
            GiftShoppingCart.ChangeFromYourCard = !isUpdateFromChangeFromYourCardScreen;
            return isUpdateFromChangeFromYourCardScreen;
        }

        // Reached only when ChangeFromYourCard is not set. A true IsUpdateScreen is reset to false
        // here, so a second call returns false until one of the setters raises a flag again.
        var isUpdateScreen = GiftShoppingCart.IsUpdateScreen.GetValueOrDefault();
        if (isUpdateScreen)
            GiftShoppingCart.IsUpdateScreen = !isUpdateScreen;
        return isUpdateScreen;
    }


    /// <summary>
    /// This method is used to load data from card when user tried to modify from "your card summary screen"
    /// </summary>
    protected void IsFromChangeFromYourCardScreen(bool value) => GiftShoppingCart.ChangeFromYourCard = value;

    /// <summary>
    /// This method is used to load data from card after user tap on UpdateRequest and after this should bee reset to original state
    /// </summary>
    protected void IsUpdateScreen(bool update) => GiftShoppingCart.IsUpdateScreen = update;

    /// <summary>
    /// Stores the chosen card design. ValidateDataAsync later reads its Id as the card image id.
    /// </summary>
    protected void SaveOrUpdateVirtualGiftCardData(ChooseGiftCardItemViewModel chooseGiftCardItemViewModel)
    {
        GiftShoppingCart.ChooseGiftCardItemViewModel = chooseGiftCardItemViewModel;
    }

    /// <summary>
    /// Save Data to or update it in shopping Card
    /// </summary>
    protected void SaveOrUpdateVirtualGiftCardData(string recipientName, string recipientEmail, string message, string yourName, string yourEmail)
    {
        GiftShoppingCart.RecipientName = recipientName;
        GiftShoppingCart.RecipientEmail = recipientEmail;
        GiftShoppingCart.Message = message;
        GiftShoppingCart.YourName = yourName;
        GiftShoppingCart.YourEmail = yourEmail;
    }

    /// <summary>
    /// Save  Schedule Data in shopping Card
    /// </summary>
    protected void SaveOrUpdateVirtualGiftCardData(bool isSchedule, DateTime scheduleDate, int scheduleHour, AppTimeZone scheduleTimeZone)
    {
        GiftShoppingCart.IsSchedule = isSchedule;
        GiftShoppingCart.ScheduleDate = scheduleDate;
        GiftShoppingCart.ScheduleHour = scheduleHour;
        GiftShoppingCart.ScheduleTimeZone = scheduleTimeZone;
    }

    /// <summary>
    /// Update order summary ui
    /// </summary>
    protected void SaveOrUpdateVirtualGiftCardData(decimal subTotal, decimal tax, decimal total)
    {
        GiftShoppingCart.Subtotal = subTotal;
        GiftShoppingCart.Tax = tax;
        GiftShoppingCart.Total = total;
    }

    /// <summary>
    /// Clear all data in Global Cart.
    /// </summary>
    protected Task ClearDataAsync()
    {
        GiftShoppingCart.Clear();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Returns null for a null response. Otherwise it fills a new GiftShoppingCartService instance
    /// rather than the shared GiftShoppingCart field, marked IsViewOrder, with totals, message,
    /// recipient and sender name from the response.
    /// </summary>
    protected async Task<IGiftShoppingCartService> GetGiftShoppingCartAsync(ValidateResponse validateResponse)
    {
        if (validateResponse is null)
            return default;

        var giftShoppingCart = new GiftShoppingCartService();
        giftShoppingCart.IsViewOrder = true;
        giftShoppingCart.Subtotal = validateResponse.Subtotal;
        giftShoppingCart.Tax = validateResponse.Tax;
        giftShoppingCart.Total = validateResponse.Total;
        giftShoppingCart.Message = validateResponse.Message;
        giftShoppingCart.RecipientEmail = validateResponse?.Recipient?.Email;
        giftShoppingCart.RecipientName = validateResponse?.Recipient?.Name;
        giftShoppingCart.YourName = validateResponse?.Sender?.Name;

        //Schedule for a later date and hour
        var sendDateTimeUtc = validateResponse.SendDateTimeUtc;
        // A response with a send time counts as scheduled even if the time zone lookup below finds
        // nothing. In that case ScheduleTimeZone, ScheduleDate and ScheduleHour stay unset.
        giftShoppingCart.IsSchedule = sendDateTimeUtc.HasValue;
        if (giftShoppingCart.IsSchedule.GetValueOrDefault())
        {
            var featureConfiguration = await VirtualGiftCardService.GetFeatureConfigurationAsync(true);
            // The response's time zone id is matched against the configured time zones. Any null
            // along the chain leaves timeZone null.
            var timeZone = featureConfiguration?.TimeZones?.FirstOrDefault(x => x.Id == validateResponse.SendDateTimeZoneId);

            if (timeZone != null)
            {
                giftShoppingCart.ScheduleTimeZone = timeZone;
                // The UTC send time is converted into the matched zone, and the hour is taken from
                // that converted value, not from the UTC value.
                giftShoppingCart.ScheduleDate = DateTimeExtensions.GetSelectedTimeZoneDateTime(timeZone.TzdbName, sendDateTimeUtc.GetValueOrDefault());
                giftShoppingCart.ScheduleHour = giftShoppingCart.ScheduleDate.GetValueOrDefault().Hour;
            }
        }

        return giftShoppingCart;
    }

    public Task UpdatePaymentMethodAsync(PaymentMethodViewModel paymentMethodViewModel)
    {
        GiftShoppingCart.SelectedPaymentMethod = paymentMethodViewModel;

        return Task.CompletedTask;
    }

    /// <summary>
    /// Shows the busy state around a server validation of the entered order. It returns true only
    /// when the server echoes back a usable price for the requested amount.
    /// </summary>
    protected async Task<bool> ValidateDataAsync(decimal amount, string recipientName, string recipientEmail, string message, string yourName, DateTime? sendDateTimeUtc = default, int? sendDateTimeZoneId = default)
    {
        await SetIsBusyAsync(true);

        try
        {
            var validateRequest = new ValidateRequest
            {
                Amount = amount,
                CardImageId = GiftShoppingCart.ChooseGiftCardItemViewModel?.Id ?? 0,
                Message = message,
                Recipient = new()
                {
                    Name = recipientName,
                    Email = recipientEmail
                },
                Sender = new()
                {
                    Name = yourName
                },
                SendDateTimeUtc = sendDateTimeUtc,
                SendDateTimeZoneId = sendDateTimeZoneId
            };

            var validateResponse = await VirtualGiftCardService.ValidateAsync(validateRequest);

            // Success needs a non-null response whose subtotal is positive and equal to the
            // requested amount, and whose total is positive. For example, amount 25 with subtotal
            // 25 and total 26.50 passes, while subtotal 20 or total 0 fails.
            var result = validateResponse is not null && validateResponse.Subtotal > 0 && validateResponse is not null && validateResponse.Subtotal == amount && validateResponse != default && validateResponse.Total > 0;
            if (result)
            {
                // Only a passing validation overwrites the cart's order summary; a failed one
                // leaves the earlier totals in place.
                SaveOrUpdateVirtualGiftCardData(validateResponse.Subtotal, validateResponse.Tax, validateResponse.Total);
            }
            return result;
        }
        catch (Exception)
        {
        }
        finally
        {
            // Runs on every path, including a returned result and a caught exception, so the busy
            // indicator is always cleared.
            await SetIsBusyAsync(false);
        }

        // Reached only when the request or the check threw, since the catch block swallows the
        // exception; the caller sees this as a failed validation.
        return false;
    }


}
