/*
 * Collects a gift card number and PIN and validates each field when its validate command runs. The
 * confirm button stays disabled until both fields pass their rules and are non-blank.
 * LoadFundsAsync then looks up the card's balance and the account's payment-method balance. It
 * passes both, with the entered PIN, to the confirmation screen. A failure in either call goes to
 * the shared exception handler, and no navigation happens.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More;

public partial class TransferGiftCardBalanceViewModel : BaseViewModel
{
    private readonly IPaymentService paymentService;
    private readonly IPaymentMethodService paymentMethodService;

    [ObservableProperty]
    private decimal giftCardBalance;

    [ObservableProperty]
    private ValidatableObject<string> giftCardNumber;
    
    [ObservableProperty]
    private ValidatableObject<string> giftCardPin;

    /// <summary>
    /// Set to true in the constructor and recomputed only by UpdateConfirmButtonState. It therefore
    /// stays true until at least one validate command has run.
    /// </summary>
    [ObservableProperty]
    private bool isConfirmButtonDisabled;

    public TransferGiftCardBalanceViewModel(IPaymentService paymentService, IPaymentMethodService paymentMethodService)
    {
        this.paymentService = paymentService;
        this.paymentMethodService = paymentMethodService;
        //Validations
        this.IsConfirmButtonDisabled = true;
        //Init methods
        InitValidatableObjects();
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
    }

    [RelayCommand]
    private void ValidateGiftCardText()
    {
        this.GiftCardNumber.Validate(performOnPropertyChanged: false);
        UpdateConfirmButtonState();
    }

    [RelayCommand]
    private void ValidateGiftCardPinText()
    {
        this.GiftCardPin.Validate(performOnPropertyChanged: false);
        UpdateConfirmButtonState();
    }

    [RelayCommand]
    private async Task LoadFundsAsync()
    {
        // Re-checks the flag so the command does nothing while the inputs fail validation, even if
        // it is invoked with the button disabled.
        if (IsConfirmButtonDisabled)
        {
            return;
        }

        var request = new Dtos.GiftCardBalanceRequest
        {
            CardNumber = GiftCardNumber.Value,
            SecurityCode = GiftCardPin.Value
        };

        try
        {
            var giftCard = await paymentService.GetGiftCardBalanceByNumberAsync(request);
            // Reached only after the gift card lookup succeeds. Its Balance becomes the account
            // balance carried to the confirmation screen.
            var paymentMethodsBalance = await paymentMethodService.GetBalanceAndTriggerAutoReloadAsync();

            // The card number and balance come from the service response, while the security code
            // is the PIN the user typed, taken from the request.
            TransferGiftCardBalanceContext transferGiftCardBalanceContext = new()
            {
                GiftCardNumber = giftCard.Number,
                GiftCardBalance = giftCard.Balance,
                SecurityCode = request.SecurityCode,
                AccoungGiftCardBalance = paymentMethodsBalance.Balance
            };

            await this.Navigation.NavigateToAsync(nameof(ConfirmTransferGiftCardBalanceViewModel), transferGiftCardBalanceContext, isAnimated: true);
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, this.ScreenName);
        }
    }

    private void InitValidatableObjects()
    {
        this.GiftCardNumber = new ValidatableObject<string>();
        this.GiftCardPin = new ValidatableObject<string>();

        this.GiftCardNumber.Validations.Add(new GiftCardRule { ValidationMessage = ErrorMessages.InvalidGiftCardNumber });
        this.GiftCardPin.Validations.Add(new GiftCardPinRule { ValidationMessage = ErrorMessages.IncorrectGiftCardPin });
    }

    private void UpdateConfirmButtonState()
    {
        // Disabled if either field fails its rule or is blank. For example, a valid number with
        // the PIN "   " stays disabled, because the whitespace check trips even if the PIN rule
        // passed.
        this.IsConfirmButtonDisabled = !this.GiftCardNumber.IsValid || string.IsNullOrWhiteSpace(this.GiftCardNumber.Value) ||
                                       !this.GiftCardPin.IsValid || string.IsNullOrWhiteSpace(this.GiftCardPin.Value);
    }
}
