/*
 * Backs the form for adding a new card or editing a saved one, driven by a PaymentMethodsContext
 * received as a query attribute. ApplyQueryAttributes must run before InitializeAsync, since it
 * stores that context and sets the mode flags that InitializeAsync and the commands read. In add
 * mode the entered card is tokenized and either saved to the account or attached to the order or
 * gift-card cart. In edit mode the fields are filled through the cache service, first from cached
 * list data and then from a remote fetch. Each field command validates one field and recomputes
 * whether Save is enabled.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;
using OBDATEC.Mobile.CX.Maui.Services.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;
using OBDATEC.Mobile.CX.Maui.Validations;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Payment;

public partial class AddPaymentMethodViewModel : BaseViewModel
{
    //Constant
    private const string CVV = "•••";
    /// <summary>
    /// Twelve bullets followed by the supplied digits, so a last-four such as "4242" displays as a
    /// full-length masked number ending in 4242.
    /// </summary>
    private const string CARD_NUMBER = "••••••••••••{0}";

    //DI
    private readonly IPaymentMethodService paymentMethodService;
    /// <summary>
    /// The view model assigns its own load and busy callbacks onto this service, so it must not be
    /// shared with another live instance.
    /// </summary>
    private readonly ICacheStateService cacheStateService;
    private readonly IGiftShoppingCartService giftShoppingCart;

    //Local Fields
    private IPaymentProviderService paymentProviderService;

    //Queried props
    private PaymentMethodsContext context;

    [ObservableProperty]
    private bool forAdd;

    [ObservableProperty]
    private bool forEdit;

    [ObservableProperty]
    private bool showDeleteCard;

    [ObservableProperty]
    private bool showFuturePayment;

    [ObservableProperty]
    private bool isDefaultCard;

    [ObservableProperty]
    private bool forFuturePayment;

    [ObservableProperty]
    private bool isDefaultPaymentMethod;

    [ObservableProperty]
    private bool isDefaultPaymentMethodFeatureEnable = true;

    [ObservableProperty]
    private bool isButtonDisabled;

    [ObservableProperty]
    private string displayCardNumber;

    [ObservableProperty]
    private string cardImage;

    /// <summary>
    /// Each field pairs a value with its rule list, filled by AddValidations and
    /// ValidationsForAddOnly.
    /// </summary>
    [ObservableProperty]
    private ValidatableObject<string> nameOnCard;

    [ObservableProperty]
    private ValidatableObject<string> cardNumber;

    [ObservableProperty]
    private ValidatableObject<string> expirationDate;

    [ObservableProperty]
    private ValidatableObject<string> cvv;

    [ObservableProperty]
    private ValidatableObject<string> zipCode;

    /// <summary>
    /// Starts masked; the CVV focus commands flip it while the field is being typed into.
    /// </summary>
    [ObservableProperty]
    private bool shouldMaskCvv = true;

    public AddPaymentMethodViewModel(IPaymentMethodService paymentMethodService, ICacheStateService cacheStateService, IGiftShoppingCartService giftShoppingCart)
    {
        this.paymentMethodService = paymentMethodService;
        this.cacheStateService = cacheStateService;
        this.giftShoppingCart = giftShoppingCart;

        // The field objects must exist before AddValidations runs, because it appends rules to
        // their Validations lists.
        NameOnCard = new();
        CardNumber = new();
        ExpirationDate = new();
        Cvv = new();
        ZipCode = new();

        // Kept for the card-number, expiry and CVV checks that validation rules call later.
        paymentProviderService = this.paymentMethodService.GetCardValidationService();

        // The cache service calls LoadDataAsync back with fromCache true or false and uses
        // SetIsBusyAsync to show progress; CatchExceptions asks it to handle load failures itself.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.CatchExceptions = true;

        AddValidations();
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // Save starts disabled and is only enabled by UpdateSaveButtonState after the field
        // commands have run.
        IsButtonDisabled = true;

        if (ForAdd)
        {
            if (!ForFuturePayment)
            {
                // As set by ApplyQueryAttributes in add mode, ForFuturePayment is false only when
                // ForCheckout is true, so this normally evaluates to false and hides the
                // default-card option.
                IsDefaultPaymentMethodFeatureEnable = !ShowFuturePayment && !context.ForCheckout;
            }

            // Add mode checks the number through the provider service; edit mode never adds this
            // rule because it shows a masked number.
            CardNumber.Validations.Add(new CreditCardNumberRule(paymentProviderService));

            PopulateFieldForFirstTimeAdd();
        }
        else
        {
            // Cached data fills the form immediately, then the background remote load replaces it
            // with full card details; both go through LoadDataAsync.
            await cacheStateService.LoadFromCacheAsync();

            cacheStateService.LoadFromRemoteInBackground();
        }
    }

    /// <summary>
    /// Sets ForAdd, ForEdit, ShowDeleteCard, ShowFuturePayment and ForFuturePayment from the
    /// context. Example: a checkout add gives ForAdd true, ShowDeleteCard false, ShowFuturePayment
    /// true and ForFuturePayment false. A non-checkout edit gives ShowDeleteCard true,
    /// ForFuturePayment true and ShowFuturePayment equal to ForFirstTimeAdd.
    /// </summary>
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query != null && query.TryGetValue("PaymentMethodsContext", out var context))
        {
            this.context = context as PaymentMethodsContext;

            // A value of another type leaves the earlier context and flags untouched.
            if (this.context is null)
            {
                return;
            }

            ForAdd = this.context.AddEditType == AddPaymentMethodType.Add;
            ForEdit = this.context.AddEditType == AddPaymentMethodType.Edit;
            ShowDeleteCard = this.context.AddEditType == AddPaymentMethodType.Edit && !this.context.ForCheckout;
            ShowFuturePayment = (this.context.ForCheckout && !ForEdit) || this.context.ForFirstTimeAdd;
            ForFuturePayment = !this.context.ForCheckout || ForEdit;

            // Has to follow the ForAdd assignment, which it checks.
            ValidationsForAddOnly();

            // Clearing the dictionary means a repeated call with it finds no context and changes
            // nothing.
            query.Clear();
        }
    }

    #region Commands

    [RelayCommand]
    private void ValidateNameOnCardText()
    {
        NameOnCard.Validate();
        UpdateSaveButtonState();
    }

    [RelayCommand]
    private void ValidateCardNumberText()
    {
        CardNumber.Validate();
        UpdateSaveButtonState();
    }

    [RelayCommand]
    private void ValidateExpirationDateText()
    {
        ExpirationDate.Validate();
        UpdateSaveButtonState();
    }

    [RelayCommand]
    private void ValidateCvvText()
    {
        Cvv.Validate();
        UpdateSaveButtonState();
    }

    [RelayCommand]
    private void ValidateZipCodeText()
    {
        ZipCode.Validate();
        UpdateSaveButtonState();
    }

    /// <summary>
    /// Offering the default-card option only makes sense while the card is being saved to the
    /// account.
    /// </summary>
    [RelayCommand]
    private void ForFuturePaymentChanged()
    {
        IsDefaultPaymentMethodFeatureEnable = ForFuturePayment;
    }

    /// <summary>
    /// Three outcomes. An add being saved for future use is tokenized, stored on the account and
    /// the method list reloaded. An add for checkout or a first-time add keeps only the token on
    /// the cart. An edit sends only the expiry and ZIP. Busy is cleared before each navigation so
    /// the next page does not inherit it.
    /// </summary>
    [RelayCommand]
    private async Task SaveCardAsync()
    {
        try
        {
            await SetIsBusyAsync(true);

            if (ForAdd)
            {
                var cardInfoClient = GetCardInfoClient();
                var token = await paymentMethodService.TokenizeCardAsync(cardInfoClient);

                if (ForFuturePayment)
                {
                    // Reached only when the user chose to keep the card; the token is stored with
                    // the default flag from the switch.
                    await paymentMethodService.AddCardWithTokenAsync(token, IsDefaultCard);

                    // The reload returns the method to select and refreshes the service's list,
                    // which is then published to SecurityContext. Without an order total it passes
                    // zero.
                    var paymentMethodViewModel = await paymentMethodService.LoadPaymentDetailAsync(context.OrderTotal?.Total ?? decimal.Zero);

                    SecurityContext.AvailablePaymentMethods = paymentMethodService.PaymentMethodViewModels;

                    await SetIsBusyAsync(false);

                    if (!string.IsNullOrEmpty(context.Route))
                    {
                        SetPaymentMethod(paymentMethodViewModel);

                        await Navigation.NavigateToAsync(context.Route, context.RouteContext, true);
                    }
                    else
                    {
                        await Navigation.PopAsync();
                    }
                }
                else if (context.ForCheckout || context.ForFirstTimeAdd)
                {
                    // The metadata keeps the raw CardInfoClient next to the token;
                    // PopulateFieldForFirstTimeAdd reads it back to prefill the form when the user
                    // returns.
                    var metadata = GetOrderPaymentInfoInternal(token, cardInfoClient);

                    PaymentMethodViewModel paymentMethodViewModel = new(token, true) { Metadata = metadata };

                    SetPaymentMethod(paymentMethodViewModel);

                    await SetIsBusyAsync(false);

                    if (!string.IsNullOrEmpty(context.Route))
                    {
                        await Navigation.NavigateToAsync(context.Route, context.RouteContext, true);
                    }
                    else
                    {
                        await Navigation.NavigateToAsync("../../");
                    }
                }
            }
            else
            {
                // Edit mode identifies the card by the Id of the method passed in the context.
                var paymentMethodViewModel = context.PaymentMethod;
                if (paymentMethodViewModel is not null)
                {
                    // Only the expiry month and year and the ZIP are sent; the name and number
                    // shown in edit mode are not part of the update.
                    var cardInfo = GetUpdateCardInfo(paymentMethodViewModel.Id);

                    await paymentMethodService.UpdateCardAsync(cardInfo, IsDefaultCard);

                    await SetIsBusyAsync(false);

                    await Navigation.PopAsync();
                }
            }
        }
        catch (Exception exception)
        {
            // Busy is cleared before the handler runs so any error UI is not covered by the busy
            // state.
            await SetIsBusyAsync(false);

            await ExceptionHandler.HandleExceptionAsync(exception, ScreenName);
        }
    }

    [RelayCommand]
    private async Task DeleteCardAsync()
    {
        var dialogResult = await Dialog.ShowAlertAsync(
            new()
            {
                new DialogButtonItem { Title = AppStrings.DeleteCardYesButton },
                new DialogButtonItem { Title = AppStrings.NevermindCancelText, ButtonStyle = ButtonStyle.Cancel },
            },
            AppStrings.DeleteCardTitle,
            AppStrings.DeleteCardMessage);

        // A null result (dialog dismissed) and the cancel button both end here without removing
        // anything.
        if (dialogResult?.IsPrimary != true)
        {
            return;
        }

        try
        {
            await SetIsBusyAsync(true);

            await paymentMethodService.RemoveCardAsync(context.PaymentMethod.Id);

            if (context.ForCheckout)
            {
                // Reloading after the remove refreshes the service's list so the removed card is
                // no longer among the available methods.
                await paymentMethodService.LoadPaymentDetailAsync(context.OrderTotal?.Total ?? decimal.Zero);

                SecurityContext.AvailablePaymentMethods = paymentMethodService.PaymentMethodViewModels;
                // After removal the cart falls back to the account's default method, then to the
                // first gift-card method; if neither exists the cart's payment method becomes
                // null.
                var defaultPaymentMethod = SecurityContext.AvailablePaymentMethods?
                                                    .FirstOrDefault(x => x.IsDefault);

                defaultPaymentMethod ??= SecurityContext.AvailablePaymentMethods?
                                                    .FirstOrDefault(x => x.Type == PaymentMethodType.OblenoGiftCard);

                ShoppingCart.PaymentMethod = defaultPaymentMethod;
            }

            await Navigation.PopAsync();
        }
        catch (Exception exception)
        {
            await ExceptionHandler.HandleExceptionAsync(exception, ScreenName);
        }
        finally
        {
            // Runs on success, failure and navigation alike, balancing the SetIsBusyAsync(true)
            // above.
            await SetIsBusyAsync(false);
        }
    }

    [RelayCommand]
    private void CvvFocus()
    {
        ShouldMaskCvv = false;
    }

    /// <summary>
    /// Validation waits until focus leaves, so a partly typed code is not flagged while it is being
    /// entered.
    /// </summary>
    [RelayCommand]
    private void CvvUnfocus()
    {
        ShouldMaskCvv = true;
        Cvv.Validate();
        UpdateSaveButtonState();
    }

    #endregion
    #region Private Methods

    /// <summary>
    /// The cache pass only has the list entry, so the name and ZIP are empty and the number is the
    /// last-four text. The remote pass fills every field from the stored card, and returns early if
    /// the card is no longer found.
    /// </summary>
    private async Task LoadDataAsync(bool fromCache)
    {
        var paymentMethodViewModel = context.PaymentMethod;
        if (fromCache)
        {
            //We know mask image has 4 last digit
            PopulateFieldsForEdit(
                string.Empty,
                paymentMethodViewModel.Text,
                paymentMethodViewModel.expiryDate.GetCCFormatedDate(),
                string.Empty);
        }
        else
        {
            var paymentMethod = await paymentMethodService.GetPaymentMethodAsync(paymentMethodViewModel.Id);

            if (paymentMethod == null) { return; }

            var cardInfo = paymentMethod.CardInfo;
            // The card's expiry is turned into a date and reformatted for the expiration field.
            var expirationDate = cardInfo.ParseToCCExpiryDateTime();

            PopulateFieldsForEdit(
                cardInfo.Name,
                cardInfo.Number,
                expirationDate.GetCCFormatedDate(),
                cardInfo.ZipCode);
        }
    }

    private CardInfoClient GetCardInfoClient()
    {
        // If the expiration text cannot be converted, the current date is sent instead of failing
        // here.
        return new CardInfoClient
        {
            Name = NameOnCard.Value,
            ExpirationDate = ExpirationDate.Value.ToCreditCardExpirationDate() ?? DateTime.Now,
            ZipCode = ZipCode.Value,
            Cvv = Cvv.Value,
            Number = CardNumber.Value
        };
    }

    /// <summary>
    /// Builds the order payment data from the token returned by tokenization. SavePayment and
    /// IsDefault copy the two switches, and the card brand is converted to the payment card type.
    /// </summary>
    private OrderPaymentInfoInternal GetOrderPaymentInfoInternal(PaymentToken token, CardInfoClient cardInfoClient)
    {
        return new()
        {
            CardLastFourDigits = token.CardLastFour,
            PaymentTokenOrId = token.Token,
            PaymentType = token.PaymentType,
            PaypalAuthorizationCode = "",
            PaymentCardType = CardInfoUtility.ToPayCardType(token.CardBrand),
            PaymentToken = token,
            FraudDataCollectorSessionId = token.FraudDataCollectorSessionId,
            PaymentServiceProvider = token.PaymentServiceProvider,
            SavePayment = ForFuturePayment,
            IsDefault = IsDefaultCard,
            Metadata = cardInfoClient
        };
    }

    /// <summary>
    /// Example: a value converted to July 2027 gives ExpirationMonth "07" and ExpirationYear "27";
    /// an unconvertible value falls back to the current month and year.
    /// </summary>
    private UpdateCardInfo GetUpdateCardInfo(string cardId)
    {
        var date = ExpirationDate.Value.ToCreditCardExpirationDate() ?? DateTime.Now;
        return new()
        {
            Id = cardId,
            ExpirationMonth = $"{date:MM}",
            ExpirationYear = $"{date:yy}",
            ZipCode = ZipCode.Value
        };
    }

    /// <summary>
    /// Does nothing outside edit mode. The CVV is filled with the bullet placeholder, which keeps
    /// the CVV field non-empty and three characters long for the save-button check without
    /// revealing a real code.
    /// </summary>
    private void PopulateFieldsForEdit(string nameOnCard, string cardNumber, string expirationDate, string zipCode)
    {
        if (!ForEdit)
        {
            return;
        }

        var paymentMethodViewModel = context.PaymentMethod;

        PopulateFields(paymentMethodViewModel, nameOnCard, cardNumber, expirationDate, zipCode, CVV);
    }

    /// <summary>
    /// Returns without changes when no method is given. The card image name is the method's
    /// PaymentTypeImage plus ".png".
    /// </summary>
    private void PopulateFields(PaymentMethodViewModel paymentMethod, string nameOnCard,
            string cardNumber, string expirationDate, string zipCode, string cvv, bool isFormatedCardNumber = true)
    {
        if (paymentMethod == null) { return; }
        CardImage = $"{paymentMethod.PaymentTypeImage}.png";
        DisplayCardNumber = cardNumber;
        IsDefaultCard = paymentMethod.IsDefault;

        NameOnCard.Value = nameOnCard;
        // Saved cards show only their last four digits, so they are padded into the masked
        // pattern. A first-time prefill passes false and shows the number exactly as the user
        // typed it.
        CardNumber.Value = isFormatedCardNumber ? string.Format(CARD_NUMBER, cardNumber) : cardNumber;
        ExpirationDate.Value = expirationDate;
        Cvv.Value = cvv;
        ZipCode.Value = zipCode;
    }

    private void UpdateSaveButtonState()
    {
        // The empty checks are needed alongside IsValid because a field that has never been
        // validated may still report itself as valid.
        var fieldsAreValid = NameOnCard.IsValid && !string.IsNullOrEmpty(NameOnCard.Value) &&
               CardNumber.IsValid && !string.IsNullOrEmpty(CardNumber.Value) &&
               ExpirationDate.IsValid && !string.IsNullOrEmpty(ExpirationDate.Value) &&
               Cvv.IsValid && !string.IsNullOrEmpty(Cvv.Value) &&
               ZipCode.IsValid && !string.IsNullOrEmpty(ZipCode.Value);


        IsButtonDisabled = !fieldsAreValid;
    }

    /// <summary>
    /// Rules common to add and edit. Expiry has three checks, and the CVV must be at least three
    /// characters.
    /// </summary>
    private void AddValidations()
    {
        NameOnCard.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.CCNameOnCardText });
        NameOnCard.Validations.Add(new AlphabetRule());

        CardNumber.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.CCNumberText });

        ExpirationDate.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.CCExpirationDateText });
        ExpirationDate.Validations.Add(new ExpirationDateRule { ValidationMessage = AppStrings.PaymentMethodExpirationDateErrorMsg });
        // The callback delegates month and year checks to the payment provider service.
        ExpirationDate.Validations.Add(new CallbackRule { ValidationMessage = AppStrings.PaymentMethodExpirationDateErrorMsg, Callback = ValidateExpirationDate });

        Cvv.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.CCSecurityCodeText });
        Cvv.Validations.Add(new MinLengthRule(3) { ValidationMessage = AppStrings.CCValidSecurityCodeText });

        ZipCode.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EnterZipCodeText });
        ZipCode.Validations.Add(new ZipCodeRule { ValidationMessage = AppStrings.InvalidZipCodeAlertTitle });
    }

    /// <summary>
    /// Only add mode checks the card number against the provider, since an edited card shows a
    /// masked number that would not pass.
    /// </summary>
    private void ValidationsForAddOnly()
    {
        if (!ForAdd)
        {
            return;
        }

        CardNumber.Validations.Add(new CallbackRule { ValidationMessage = AppStrings.CCNumberText, Callback = ValidateCardNumber });
    }

    /// <summary>
    /// Order contexts update the shopping cart and gift-card contexts update the gift cart; any
    /// other context leaves both carts unchanged.
    /// </summary>
    private void SetPaymentMethod(PaymentMethodViewModel paymentMethodViewModel)
    {
        if (context.ForOrderCheckout || context.FirstTimeAddForOrder)
        {
            ShoppingCart.PaymentMethod = paymentMethodViewModel;
        }
        else if (context.ForGiftCardCheckout || context.FirstTimeAddForGiftCard)
        {
            // A method type the gift cart cannot take is replaced by the first acceptable
            // available method, which may be null if none qualifies.
            if (paymentMethodViewModel.Type.IsNotAcceptablePaymentMethodForGiftCards())
                paymentMethodViewModel = SecurityContext.AvailablePaymentMethods.FirstOrDefault(x => !x.Type.IsNotAcceptablePaymentMethodForGiftCards());

            giftShoppingCart.SelectedPaymentMethod = paymentMethodViewModel;
        }
    }

    /// <summary>
    /// Only first-time adds are prefilled. The cart's current method is used when it carries the
    /// OrderPaymentInfoInternal and CardInfoClient stored by SaveCardAsync's checkout branch. The
    /// CVV is left empty, so it must be entered again.
    /// </summary>
    private void PopulateFieldForFirstTimeAdd()
    {
        if (!context.ForFirstTimeAdd)
        {
            return;
        }

        // FirstTimeAddForOrder selects the order cart; any other first-time add reads the gift
        // cart.
        var paymentMethodViewModel = context.FirstTimeAddForOrder ? ShoppingCart.PaymentMethod : giftShoppingCart.SelectedPaymentMethod;

        if (paymentMethodViewModel == null)
        {
            return;
        }

        var metadata = paymentMethodViewModel?.Metadata as OrderPaymentInfoInternal;
        if (metadata != null)
        {
            var cardInfoClient = metadata?.Metadata as CardInfoClient;
            if (cardInfoClient != null)
            {
                PopulateFields(
                    paymentMethodViewModel,
                    cardInfoClient.Name,
                    cardInfoClient.Number,
                    cardInfoClient.ExpirationDate.GetCCFormatedDate(),
                    cardInfoClient.ZipCode,
                    null,
                    false);
            }
        }
    }

    private bool ValidateCardNumber(string cardNumber) => paymentProviderService.ValidCardNumber(cardNumber);

    /// <summary>
    /// Checks the field's current text rather than the argument. It must parse exactly as "MM/yy"
    /// with the invariant culture, otherwise it is invalid. Example: "07/27" gives month "7" and
    /// year "2027", and both must be accepted by the provider service.
    /// </summary>
    private bool ValidateExpirationDate(string expirationDateText)
    {
        if (!DateTime.TryParseExact(ExpirationDate.Value, "MM/yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
        {
            return false;
        }

        var month = date.Month.ToString();
        var validExpirationMonth = paymentProviderService.ValidExpirationMonth(month);
        var validExpirationYear = paymentProviderService.ValidExpirationYear(date.Year.ToString(), month);
        return validExpirationMonth && validExpirationYear;
    }

    private bool ValidateCvv(string cvv) => paymentProviderService.ValidSecurityCode(CardNumber.Value, cvv);

    #endregion
}
