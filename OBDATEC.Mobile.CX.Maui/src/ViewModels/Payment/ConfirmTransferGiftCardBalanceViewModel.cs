/*
 * Confirms moving a gift card's balance into the user's account and performs the transfer.
 * ApplyQueryAttributes copies a TransferGiftCardBalanceContext from the navigation query into the
 * observable properties. TransferFundsAsync later builds the request from the stored card number
 * and security code. Before calling the payment service, it stops with an alert if the balance to
 * transfer is zero. On success it shows a confirmation popup and navigates away; on failure it
 * passes the exception to the shared handler. The finally block clears busy for every outcome.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More
{
    public partial class ConfirmTransferGiftCardBalanceViewModel : BaseViewModel
    {
        private readonly IPaymentMethodService paymentMethodService;

        [ObservableProperty]
        private decimal transferGiftCardBalance;

        [ObservableProperty]
        private decimal myAccountBalance;

        [ObservableProperty]
        private string giftCardNumber;

        [ObservableProperty]
        private string securityCode;

        [ObservableProperty]
        private string giftCardLast4;

        public ConfirmTransferGiftCardBalanceViewModel(IPaymentMethodService paymentMethodService)
        {
            this.paymentMethodService = paymentMethodService;
        }

        [RelayCommand]
        private async Task TransferFundsAsync()
        {
            await SetIsBusyAsync(isBusy: true);

            // The request is built before the zero-balance check and is stamped with the device's
            // local time and offset.
            var giftCardBalanceRequest = new TransferGiftCardBalanceRequest()
            {
                CardNumber = GiftCardNumber,
                SecurityCode = SecurityCode,
                TransactionDate = DateTimeOffset.Now
            };

            try
            {
                // A true result means the balance is zero. The early return still passes through
                // finally, which clears busy.
                var giftCardBalanceIsEmpty = await ConfirmGiftCardBalanceAsync();

                if (giftCardBalanceIsEmpty)
                {
                    return;
                }

                await paymentMethodService.TransferBalanceAsync(giftCardBalanceRequest);
                await ShowTransferSucceedPopUpAsync();
                // This runs only after the transfer call and the popup have both completed, so a
                // failed transfer never navigates away.
                await Navigation.NavigateToAsync("../../");
            }
            catch (Exception e)
            {
                await ExceptionHandler.HandleExceptionAsync(e, ScreenName);
                await SetIsBusyAsync(isBusy: false);
            }
            finally
            {
                await SetIsBusyAsync(isBusy: false);
            }
        }

        [RelayCommand]
        private async Task CancelTransfer()
        {
            // The route is built with nameof, so renaming TransferGiftCardBalanceViewModel changes
            // the route string this command uses.
            await Navigation.NavigateToAsync($"{nameof(TransferGiftCardBalanceViewModel)}");
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // This acts only when the query carries the context key; otherwise the query is passed
            // to the base unchanged.
            if (query != null && query.TryGetValue("TransferGiftCardBalanceContext", out var obj))
            {
                var context = obj as TransferGiftCardBalanceContext;

                TransferGiftCardBalance = context.GiftCardBalance;
                GiftCardNumber = context.GiftCardNumber;
                // GiftCardLast4 is derived for display through GetLast(4), while the full number
                // stays in GiftCardNumber for the request.
                GiftCardLast4 = context.GiftCardNumber.GetLast(4);
                SecurityCode = context.SecurityCode;
                MyAccountBalance = context.AccoungGiftCardBalance;
                // Once the context has been consumed, base.ApplyQueryAttributes receives an empty
                // dictionary rather than the original entries.
                query.Clear();
            }

            base.ApplyQueryAttributes(query);
        }

        /// <summary>
        /// Returns true after showing the alert only when TransferGiftCardBalance is exactly 0. Any
        /// other value, including a negative one, returns false without a dialog.
        /// </summary>
        private async Task<bool> ConfirmGiftCardBalanceAsync()
        {
            var returnIfIsZero = false;

            if (TransferGiftCardBalance == 0)
            {
                var dialogItems = new List<IDialogItem>()
                {
                    new DialogButtonItem() { Title = AppStrings.OkGotIt }
                };

                await Dialog.ShowAlertAsync(dialogItems,
                "Insufficient Funds",
                "This gift card has a $0.00 balance. Please try a different " +
                "gift card.",
                cancelable: true, hideCloseIcon: true);

                returnIfIsZero = true;
            }

            return returnIfIsZero;
        }

        /// <summary>
        /// This alert has a title only, because the message argument is null.
        /// </summary>
        private async Task ShowTransferSucceedPopUpAsync()
        {
            var dialogItems = new List<IDialogItem>()
            {
                new DialogButtonItem() { Title = AppStrings.OkGotIt }
            };

            await Dialog.ShowAlertAsync(dialogItems,
            "You’ve Successfully transferred\nyour gift card balance",
                null,
                cancelable: true, hideCloseIcon: true);
        }
    }
}
