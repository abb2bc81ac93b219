/*
 * Drives the account-deletion screen. It loads the signed-in user's email and gift card balance
 * through the cache state service, and keeps Continue disabled until the acceptance box is
 * checked. On Continue it waits for the remote load and picks one of three dialogs. A lookup error
 * or a nonzero balance offers a route to the FAQ screen. A zero balance opens a confirmation
 * dialog that needs typed text before the account service deletes the account. The constructor
 * registers SetIsBusyAsync and InternalLoadAsync with the cache service, so both the cached and
 * the background remote load run InternalLoadAsync.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.More;
using OBDATEC.Mobile.CX.Maui.Validations;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

public partial class DeleteUserAccountViewModel : BaseViewModel
{
    private readonly IAccountService accountService;

    private readonly IPaymentService paymentService;

    private readonly ICacheStateService cacheStateService;

    /// <summary>
    /// Set by InternalLoadAsync and read by ContinueAsync. The most recent load decides whether
    /// deletion is blocked by an error dialog.
    /// </summary>
    private bool HasGiftCardBalanceError;

    [ObservableProperty]
    private bool isContinueButtonDisabled;

    [ObservableProperty]
    private bool isAccepted;

    [ObservableProperty]
    private string contactEmail;

    [ObservableProperty]
    private decimal balance;

    public DeleteUserAccountViewModel(IAccountService accountService, ICacheStateService cacheStateService, IPaymentService paymentService)
    {
        this.paymentService = paymentService;
        this.accountService = accountService;
        this.cacheStateService = cacheStateService;
        // These callbacks must be in place before InitializeAsync, because the cache service's
        // loads call back into this view model through them.
        this.cacheStateService.SetIsBusyAsync = this.SetIsBusyAsync;
        this.cacheStateService.InternalLoadAsync = this.InternalLoadAsync;
    }

    public override async Task InitializeAsync()
    {
        // IsAccepted starts false, so Continue starts disabled until the box is checked.
        IsContinueButtonDisabled = !IsAccepted;
        // The cached load is awaited so the screen shows data at once. The remote refresh below is
        // not awaited; ContinueAsync waits for it instead.
        await this.cacheStateService.LoadFromCacheAsync();
        this.cacheStateService.LoadFromRemoteInBackground();
        await base.InitializeAsync();
    }

    /// <summary>
    /// A load is marked as an error when it throws, or when the card has no number and IsActivated
    /// is null. For example, an empty number with IsActivated false is not an error, and its
    /// Balance is used as is.
    /// </summary>
    private async Task InternalLoadAsync(bool fromCache)
    {
        try
        {
            ContactEmail = SecurityContext.User.Email;
            GiftCard giftCard = await paymentService.GetGiftCardBalanceRemoteAsync(fromCache);
            // Balance is updated even when the card is then flagged as an error. ContinueAsync
            // checks the error flag first, so that Balance is not acted on in that case.
            Balance = giftCard.Balance;
            this.HasGiftCardBalanceError = false;
            if (string.IsNullOrEmpty(giftCard.Number))
            {
                if (!giftCard.IsActivated.HasValue)
                {
                    this.HasGiftCardBalanceError = true;
                }
            }
        }
        catch (Exception ex)
        {
            this.HasGiftCardBalanceError = true;
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
    }

    /// <summary>
    /// Keeps the disabled state the inverse of IsAccepted whenever the checkbox changes.
    /// </summary>
    [RelayCommand]
    public void CheckedChanged()
    {
        IsContinueButtonDisabled = !IsAccepted;
    }

    [RelayCommand]
    public async Task ContinueAsync()
    {
        try
        {
            // Waiting here makes the balance and error checks use remote data rather than possibly
            // stale cached values.
            await this.cacheStateService.WaitForRemoteAsync();

            if (HasGiftCardBalanceError)
            {
                await this.ShowContactCustomerCareDialogWhenGiftCardErrorAsync();
                return;
            }

            // Any exactly zero balance, such as 0.00, leads to deletion. A balance of 0.01 leads
            // to the contact dialog instead.
            if (Balance == decimal.Zero)
            {
                await ShowAccountPermanantDeleteDialogAsync();
            }
            else
            {
                await this.ShowContactCustomerCareDialogAsync(Balance);
            }
        }
        catch (Exception e)
        {
            await ExceptionHandler.HandleExceptionAsync(e, ScreenName);
        }
    }

    private async Task ShowContactCustomerCareDialogWhenGiftCardErrorAsync()
    {
        var customerCareButtonIem = new DialogButtonItem { Value = true, ButtonStyle = ButtonStyle.Primary, Title = AppStrings.ContactCustomerCareTitle };
        var cancelButtonItem = new DialogButtonItem { IsCancel = true, IsAutoDismiss = true, ButtonStyle = ButtonStyle.Cancel, Title = AppStrings.NevermindCancelText };

        var dialogItems = new List<IDialogItem>()
        {
            customerCareButtonIem,
            cancelButtonItem,
        };

        var title = AppStrings.WeAreSorryHeaderText;
        var messageText = AppStrings.DeleteAccountErrorDetailsText;
        var dialogResult = await Dialog.ShowAlertAsync(dialogItems, title, messageText);
        // A null result or the cancel button ends the flow. Only the primary button navigates to
        // the FAQ screen.
        if (dialogResult?.IsPrimary != true)
        {
            return;
        }

        await Navigation.NavigateToAsync(nameof(FaqsViewModel));
    }

    private async Task ShowContactCustomerCareDialogAsync(decimal balance)
    {
        // The formatted balance is inserted into the localized message so the user sees the amount
        // still held.
        string messageText = string.Format(AppStrings.DeleteAccountHaveFundsDetailText, FormatUtil.FormatCurrency(balance));
        var customerCareButtonIem = new DialogButtonItem { Value = true, ButtonStyle = ButtonStyle.Primary, Title = AppStrings.ContactCustomerCareTitle };
        var cancelButtonItem = new DialogButtonItem { IsCancel = true, IsAutoDismiss = true, ButtonStyle = ButtonStyle.Cancel, Title = AppStrings.NevermindCancelText };

        var dialogItems = new List<IDialogItem>()
        {
            customerCareButtonIem,
            cancelButtonItem,
        };

        var title = AppStrings.DeleteAccountHaveFundsHeaderText;
        var dialogResult = await Dialog.ShowAlertAsync(dialogItems, title, messageText);
        if (dialogResult?.IsPrimary != true)
        {
            return;
        }

        await Navigation.NavigateToAsync(nameof(FaqsViewModel));
    }

    private async Task ShowAccountPermanantDeleteDialogAsync()
    {
        string delete;
        // The validation rule is attached to the text box, and the typed text is checked again
        // after the dialog closes.
        var textBox = new DialogTextBoxItem
        {
            LabelText = "",
            IsFocus = true,
            Validations = new List<IValidationRule<string>>
            {
                new ConfirmDeleteAccountValidation { ValidationMessage = AppStrings.DeleteAccountDialogPlaceholderText }
            },
        };
        var targetButtonIem = new DialogButtonItem { Value = true, ButtonStyle = ButtonStyle.Primary, Title = AppStrings.DeleteAccountDialogButtonText };
        var cancelButtonItem = new DialogButtonItem { IsCancel = true, IsAutoDismiss = true, ButtonStyle = ButtonStyle.Cancel, Title = AppStrings.NevermindCancelText };

        var dialogItems = new List<IDialogItem>()
        {
            textBox,
            targetButtonIem,
            cancelButtonItem,
        };

        var title = AppStrings.DeleteAccountPermanentHeaderText;
        var messageText = AppStrings.DeleteAccountPermanentDetailText;
        var dialogResult = await Dialog.ShowAlertAsync(dialogItems, title, messageText);
        if (dialogResult?.IsPrimary != true)
        {
            return;
        }

        // Deletion runs only if the entered text equals "delete" ignoring case. For example,
        // "DELETE" passes, while "delete " with a trailing space returns silently.
        if (dialogResult?.TextBoxItemValues.TryGetValue("", out delete) == true)
        {
            if (delete?.Equals("delete", StringComparison.OrdinalIgnoreCase) == true)
            {
                await PostDeleteTextEnteredAsync();
            }
        }
    }

    /// <summary>
    /// A false result from DeleteAccountAsync shows nothing. Success opens the deleted-account
    /// popup with ContactEmail, and exceptions go to the shared handler.
    /// </summary>
    private async Task PostDeleteTextEnteredAsync()
    {
        try
        {
            bool isSuccess = await this.accountService.DeleteAccountAsync();
            if (isSuccess)
            {
                await Navigation.ShowModalPopupAsync<UserAccountDeletedViewModel, string, string>(ContactEmail);
            }
        }
        catch (Exception e)
        {
            await ExceptionHandler.HandleExceptionAsync(e, ScreenName);
        }
    }
}
