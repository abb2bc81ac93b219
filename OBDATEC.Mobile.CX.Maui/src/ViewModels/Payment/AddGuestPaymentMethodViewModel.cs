/*
 * Drives a checkout screen where the user picks how to pay for the cart without saving the method:
 * a card typed into a validated form, PayPal, Paze or device-provided methods. InitializeAsync
 * builds the selectable list, preselects the entry matching ShoppingCart.PaymentMethod, then
 * refills the card form from card data kept on that method. Every card field edit runs its
 * validation command, which re-evaluates IsButtonDisabled. ContinueAsync turns the selection into
 * ShoppingCart.PaymentMethod, tokenizing the card or requesting PayPal authorization first. It
 * then pops back when editing, or navigates onward by pickup type with the PickupTimeContext
 * received through ApplyQueryAttributes.
 */
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using System.Collections.Generic;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Common;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Templates;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Payment;

public partial class AddGuestPaymentMethodViewModel : BaseViewModel, IMyPaymentMethodsItemViewCommands
{
    private readonly IDevicePaymentService devicePaymentService;
    private readonly IPaymentMethodService paymentMethodService;
    private readonly IPayPalPaymentProviderServiceManager payPalPaymentProviderService;
    /// <summary>
    /// Obtained once in the constructor; the card number, expiration and CVV callback rules
    /// delegate to it.
    /// </summary>
    private IPaymentProviderService paymentProviderService;
    private PaymentMethodsContext paymentMethodsContext;
    /// <summary>
    /// Set only from navigation query data and passed along unchanged to the next page in
    /// ContinueAsync.
    /// </summary>
    private PickupTimeContext pickupTimeContext;


    /// <summary>
    /// Starts with one default entry from GetDefaultPaymentMethodsItems; LoadDataAsync later
    /// appends to it rather than replacing it.
    /// </summary>
    private readonly RangeObservableCollection<MyPaymentMethodsItemViewModel> myPaymentMethodsItems = new(GetDefaultPaymentMethodsItems());

    public RangeObservableCollection<MyPaymentMethodsItemViewModel> MyPaymentMethodsItems => myPaymentMethodsItems;

    [ObservableProperty] private MyPaymentMethodsItemViewModel selectedItem = null!;
    [ObservableProperty] private bool forEdit = false;

    [ObservableProperty] private bool showCreditDebitCardForm;

    [ObservableProperty] private ValidatableObject<string> nameOnCard;

    [ObservableProperty] private ValidatableObject<string> cardNumber;

    [ObservableProperty] private ValidatableObject<string> expirationDate;

    [ObservableProperty] private ValidatableObject<string> cvv;

    [ObservableProperty] private ValidatableObject<string> zipCode;

    /// <summary>
    /// Starts disabled; becomes enabled by a preselected item in LoadDataAsync, a non-card
    /// selection, or a fully valid card form.
    /// </summary>
    [ObservableProperty] private bool isButtonDisabled = true;

    /// <summary>
    /// Toggled by the CVV focus commands, so the code is visible only while the CVV field has
    /// focus.
    /// </summary>
    [ObservableProperty] private bool shouldMaskCvv = true;

    public AddGuestPaymentMethodViewModel(
        IDevicePaymentService devicePaymentService,
        IPaymentMethodService paymentMethodService,
        IPayPalPaymentProviderServiceManager payPalPaymentProviderService)
    {
        this.devicePaymentService = devicePaymentService;
        this.paymentMethodService = paymentMethodService;
        this.payPalPaymentProviderService = payPalPaymentProviderService;
        // The validatable fields must exist before AddValidations runs, because it adds rules
        // straight to their Validations lists.
        NameOnCard = new ValidatableObject<string>();
        CardNumber = new ValidatableObject<string>();
        ExpirationDate = new ValidatableObject<string>();
        Cvv = new ValidatableObject<string>();
        ZipCode = new ValidatableObject<string>();
        paymentProviderService = this.paymentMethodService.GetCardValidationService();
        AddValidations();
    }

    [RelayCommand]
    public void SelectedPaymentMethodItem(MyPaymentMethodsItemViewModel myPaymentMethodsItemViewModel)
    {
        if (myPaymentMethodsItemViewModel is null)
        {
            return;
        }

        // Reselecting the current item does nothing, so the form state and button state are left
        // as they are.
        if (SelectedItem == myPaymentMethodsItemViewModel)
        {
            return;
        }

        if (SelectedItem is not null)
        {
            SelectedItem.IsSelected = false;
        }

        myPaymentMethodsItemViewModel.IsSelected = true;

        // Only the generic card type shows the form; any other method needs no entered data.
        ShowCreditDebitCardForm = myPaymentMethodsItemViewModel.PaymentMethod.Type ==
                                   PaymentMethodType.GenericCreditDebitCard;

        if (!ShowCreditDebitCardForm)
        {
            // Non-card methods enable Continue at once, while the card choice re-checks the
            // current field values so a half-filled form keeps it disabled.
            IsButtonDisabled = false;
        }
        else
        {
            UpdateSaveButtonState();
        }

        // Assigned last, after the previous item was cleared and the flags were set, so observers
        // of SelectedItem see the final state.
        SelectedItem = myPaymentMethodsItemViewModel;
    }


    [RelayCommand]
    private async Task ContinueAsync()
    {
        if (SelectedItem is null)
        {
            return;
        }

        try
        {
            OrderPaymentInfoInternal metadata;
            PaymentMethodViewModel pmViewModel;
            switch (SelectedItem.PaymentMethod.Type)
            {
                // Card details are tokenized first; the raw CardInfoClient is kept inside the
                // metadata so PopulateFields can refill the form when the screen is reopened.
                case PaymentMethodType.GenericCreditDebitCard:
                    await SetIsBusyAsync(true);
                    var cardInfoClient = GetCardInfoClient();
                    var paymentToken = await paymentMethodService.TokenizeCardAsync(cardInfoClient);
                    metadata = GetOrderPaymentInfoInternal(paymentToken, cardInfoClient);
                    pmViewModel = new PaymentMethodViewModel(paymentToken, true)
                    {
                        Metadata = metadata
                    };
                    ShoppingCart.PaymentMethod = pmViewModel;
                    // Busy is cleared here on success and in the catch block on failure; the
                    // PayPal branch never sets it.
                    await SetIsBusyAsync(false);
                    break;
                
                case PaymentMethodType.PayPalBraintree:
                    paymentToken = await payPalPaymentProviderService.GetPayPalAuthorizationAsync();
                    metadata = GetOrderPaymentInfoInternal(paymentToken);
                    pmViewModel = new PaymentMethodViewModel(paymentToken, true)
                    {
                        Metadata = metadata
                    };
                    ShoppingCart.PaymentMethod = pmViewModel;
                    break;

                default:
                    // Device and other methods go into the cart as the same PaymentMethodViewModel
                    // that the list item holds.
                    ShoppingCart.PaymentMethod = SelectedItem.PaymentMethod;
                    break;
            }
            
            // In edit mode the user returns to the previous page instead of moving forward in
            // checkout.
            if (ForEdit)
            {
                await Navigation.PopAsync();
                return;
            }
            
            var pickupInfo = await ShoppingCart.GetOrderPickupInfoAsync();

            // Store pickup goes to the pickup method page; any other type, or no pickup info at
            // all, goes to the pickup time page.
            if (pickupInfo?.PickupType == PickupType.StorePickup)
            {
                await Navigation.NavigateToAsync("PickupMethodViewModel", pickupTimeContext);
            }
            else
            {
                await Navigation.NavigateToAsync("PickupTimeViewModel", pickupTimeContext);
            }
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            // A message containing "canceled by the user" in any letter case ends the command
            // silently, without going to the exception handler.
            if (ex.Message?.ToLower()?.Contains("canceled by the user") ?? false)
            {
                return;
            }
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
    }

    [RelayCommand]
    private void ValidateNameOnCardText()
    {
        NameOnCard.Validate(false);
        UpdateSaveButtonState();
    }

    [RelayCommand]
    private void ValidateCardNumberText()
    {
        CardNumber.Validate(false);
        UpdateSaveButtonState();
    }

    [RelayCommand]
    private void ValidateExpirationDateText()
    {
        ExpirationDate.Validate(false);
        UpdateSaveButtonState();
    }

    [RelayCommand]
    private void ValidateCvvText()
    {
        Cvv.Validate(false);
        UpdateSaveButtonState();
    }

    [RelayCommand]
    private void ValidateZipCodeText()
    {
        ZipCode.Validate(false);
        UpdateSaveButtonState();
    }

    [RelayCommand]
    private void CvvFocus()
    {
        ShouldMaskCvv = false;
    }

    [RelayCommand]
    private void CvvUnfocus()
    {
        ShouldMaskCvv = true;
        Cvv.Validate(false);
        UpdateSaveButtonState();
    }

    private static IEnumerable<MyPaymentMethodsItemViewModel> GetDefaultPaymentMethodsItems()
    {
        return new List<MyPaymentMethodsItemViewModel>(){
            new()
            {
                Text = AppStrings.CreditDebitCard,
            }
        };
    }

    /// <summary>
    /// Wrapped in a completed Task so LoadDataAsync can await it like the other method sources.
    /// </summary>
    private Task<PaymentMethodViewModel> GetPaymentMethodViewModelAsync()
    {
         return Task.FromResult(new PaymentMethodViewModel()
        {
            Type = PaymentMethodType.GenericCreditDebitCard,
            Text = PaymentMethodType.GenericCreditDebitCard.GetFriendlyName()
        });
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        await LoadDataAsync();
        // Runs after LoadDataAsync, so the selection and button state are already set when the
        // card fields are refilled.
        PopulateFields();
    }

    private async Task LoadDataAsync()
    {
        // List order is the card, then PayPal when AppSettings.AddPayPalEnabled is set, then Paze,
        // then the device-provided methods.
        List<MyPaymentMethodsItemViewModel> updatedPaymentMethodsItems = new();
        List<PaymentMethodViewModel> simpleMyPaymentMethodTypes = new();
        var myPaymentMethodViewModel = await GetPaymentMethodViewModelAsync();
        simpleMyPaymentMethodTypes.Add(myPaymentMethodViewModel);
        
        if (AppSettings.AddPayPalEnabled)
        {
            var paypalViewModel = new PaymentMethodViewModel()
            {
                Type = PaymentMethodType.PayPalBraintree,
                Text = PaymentMethodType.PayPalBraintree.GetFriendlyName()
            };
            simpleMyPaymentMethodTypes.Add(paypalViewModel);
        }
        
        var additionalPaymentMethods = await devicePaymentService.GetAdditionalPaymentMethodsProvidersAsync();
        // AddPazePaymentMethod returns a non-null list that always holds Paze, so the null check
        // below matters only if that changes.
        additionalPaymentMethods = AddPazePaymentMethod(additionalPaymentMethods);
        if (additionalPaymentMethods != null && additionalPaymentMethods.Any())
        {
            simpleMyPaymentMethodTypes.AddRange(additionalPaymentMethods);
        }
        var shoppingCartPaymentMethodViewModel = ShoppingCart.PaymentMethod;
        foreach (var simpleMyPaymentMethod in simpleMyPaymentMethodTypes)
        {
            // The card entry is also selected when the cart holds any card-like type that
            // IsCreditDebitCard accepts, not only the generic card; only this case opens the form.
            var isSelected = simpleMyPaymentMethod.Type == PaymentMethodType.GenericCreditDebitCard &&
                             shoppingCartPaymentMethodViewModel is not null &&
                             shoppingCartPaymentMethodViewModel.Type.IsCreditDebitCard();

            if (isSelected)
            {
                ShowCreditDebitCardForm = true;
            }

            // An exact type match also selects the entry; for example a cart method of type
            // ApplePay selects an ApplePay entry if the device service returned one.
            var isShoppingCartPm = simpleMyPaymentMethod.Type == shoppingCartPaymentMethodViewModel?.Type;
            if(isShoppingCartPm)
            {
                isSelected = true;
            }
            MyPaymentMethodsItemViewModel item = new()
            {
                PaymentMethod = simpleMyPaymentMethod,
                Text = simpleMyPaymentMethod.Text ?? simpleMyPaymentMethod.DisplayType,
                IconImage = $"{simpleMyPaymentMethod.PaymentTypeImage}.png",
                IsSelected = isSelected,
                ShowRadioButton = true
            };
            // If several entries match, the last one processed becomes SelectedItem, though each
            // keeps its own IsSelected flag.
            if (isSelected)
            {
                SelectedItem = item;
                IsButtonDisabled = false;
            }
            updatedPaymentMethodsItems.Add(item);
        }

        MyPaymentMethodsItems.AddRange(updatedPaymentMethodsItems);
    }

    private CardInfoClient GetCardInfoClient()
    {
        return new CardInfoClient
        {
            Name = NameOnCard.Value,
            ExpirationDate = ExpirationDate.Value.ToCreditCardExpirationDate() ?? DateTime.Now,
            ZipCode = ZipCode.Value,
            Cvv = Cvv.Value,
            Number = CardNumber.Value,
        };
    }
    
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The PickupTimeContext and PaymentMethodsContext keys are read independently; a missing
        // key leaves the matching field untouched.
        if (query != null && query.TryGetValue("PickupTimeContext", out var pickupTimeContextObject))
        {
            pickupTimeContext = pickupTimeContextObject as PickupTimeContext;
        }
        if (query != null && query.TryGetValue("PaymentMethodsContext", out var paymentMethodsContextObject))
        {
            paymentMethodsContext = paymentMethodsContextObject as PaymentMethodsContext;
            // Edit mode makes ContinueAsync pop back to the previous page instead of navigating
            // forward.
            ForEdit = paymentMethodsContext.AddEditType == AddPaymentMethodType.Edit;
        }

        if (query != null)
        {
            // The dictionary is emptied before the base call, so base.ApplyQueryAttributes
            // receives no entries.
            query.Clear();
        }

        base.ApplyQueryAttributes(query);
    }
    
    /// <summary>
    /// PayPal variant: the authorization value goes into PaypalAuthorizationCode, and
    /// PaymentTokenOrId takes the fraud data collector session id.
    /// </summary>
    private OrderPaymentInfoInternal GetOrderPaymentInfoInternal(PaymentToken token)
    {
        return new()
        {
            PaypalAuthorizationCode = token.Token,
            PaymentTokenOrId = token.FraudDataCollectorSessionId,
            PaymentType = token.PaymentType,
            PaymentToken = token,
            FraudDataCollectorSessionId = token.FraudDataCollectorSessionId,
            PaymentCardType = token.GetPayCardType(),
            SavePayment = false,
            IsDefault = false
        };
    }
    
    /// <summary>
    /// Card variant: the token itself goes into PaymentTokenOrId, the PayPal code is empty, the
    /// card type is mapped from the token's brand, and the entered card data rides along as
    /// Metadata.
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
            SavePayment = false,
            IsDefault = false,
            Metadata = cardInfoClient
        };
    }
    
    private void AddValidations()
    {
        NameOnCard.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = AppStrings.CCNameOnCardText,
        });
        NameOnCard.Validations.Add(new AlphabetRule());

        CardNumber.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = AppStrings.CCNumberText,
        });
        
        // Runs after the empty check and delegates the number check to the card validation
        // provider.
        CardNumber.Validations.Add(new CallbackRule
        {
            ValidationMessage = AppStrings.CCNumberText,
            Callback = ValidateCardNumber
        });

        ExpirationDate.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = AppStrings.CCExpirationDateText,
        });
        ExpirationDate.Validations.Add(new ExpirationDateRule
        {
            ValidationMessage = AppStrings.PaymentMethodExpirationDateErrorMsg,
        });
        // Adds a provider check of the parsed month and year after the local ExpirationDateRule.
        ExpirationDate.Validations.Add(new CallbackRule
        {
            ValidationMessage = AppStrings.PaymentMethodExpirationDateErrorMsg,
            Callback = ValidateExpirationDate
        });

        Cvv.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = AppStrings.CCSecurityCodeText,
        });
        Cvv.Validations.Add(new MinLengthRule(3)
        {
            ValidationMessage = AppStrings.CCValidSecurityCodeText,
        });
        // The provider receives the current card number with the CVV, so a CVV's validity can
        // change when the card number changes.
        Cvv.Validations.Add(new CallbackRule
        {
            ValidationMessage = AppStrings.CCValidSecurityCodeText,
            Callback = ValidateCvv
        });

        ZipCode.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = AppStrings.EnterZipCodeText,
        });

        ZipCode.Validations.Add(new ZipCodeRule
        {
            ValidationMessage = AppStrings.InvalidZipCodeAlertTitle,
        });
    }
    
    /// <summary>
    /// The explicit empty checks keep the button disabled for fields the user has not filled in,
    /// whatever their IsValid value is.
    /// </summary>
    private void UpdateSaveButtonState()
    {
        IsButtonDisabled =
            !NameOnCard.IsValid || string.IsNullOrEmpty(NameOnCard.Value) ||
            !CardNumber.IsValid || string.IsNullOrEmpty(CardNumber.Value) ||
            !ExpirationDate.IsValid || string.IsNullOrEmpty(ExpirationDate.Value) ||
            !Cvv.IsValid || string.IsNullOrEmpty(Cvv.Value) ||
            !ZipCode.IsValid || string.IsNullOrEmpty(ZipCode.Value);
    }

    private void PopulateFields()
    {
        var paymentMethodViewModel = ShoppingCart.PaymentMethod;
        // PayPal, Apple Pay and Google Pay carry no card details, so the form stays empty for
        // them.
        if (paymentMethodViewModel?.Type == PaymentMethodType.PayPalBraintree)
        {
            return;
        }
        if (paymentMethodViewModel?.Type == PaymentMethodType.ApplePay)
        {
            return;
        }  
        if (paymentMethodViewModel?.Type == PaymentMethodType.GooglePay)
        {
            return;
        }
        // Only a card stored by ContinueAsync holds an OrderPaymentInfoInternal whose Metadata is
        // a CardInfoClient; anything else leaves the fields empty.
        var metadata = paymentMethodViewModel?.Metadata as OrderPaymentInfoInternal;
        
        if (metadata is not null)
        {
            var cardInfoClient = metadata?.Metadata as CardInfoClient;
            if (cardInfoClient is not null)
            {
                NameOnCard.Value = cardInfoClient.Name;
                CardNumber.Value = cardInfoClient.Number;
                // The stored date is turned back into text through GetCCFormatedDate; the fallback
                // in GetCardInfoClient means an unparsable entry returns as the date it was saved.
                ExpirationDate.Value = cardInfoClient.ExpirationDate.GetCCFormatedDate();
                Cvv.Value = cardInfoClient.Cvv;
                ZipCode.Value = cardInfoClient.ZipCode;
            }
        }	
    }
    
    private bool ValidateCardNumber(string cardNumber)
    {
        return paymentProviderService.ValidCardNumber(cardNumber);
    }

    private bool ValidateExpirationDate(string expirationDateText)
    {
        // Reads ExpirationDate.Value instead of the argument and requires exactly MM/yy; for
        // example "08/27" parses to month 8 and year 2027.
        if (!DateTime.TryParseExact(ExpirationDate.Value, "MM/yy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var expirationDate))
        {
            return false;
        }
        
        // Month.ToString drops the leading zero, so "08/27" yields the strings "8" and "2027" for
        // the provider checks.
        var expirationDateMonth = expirationDate.Month.ToString();

        return paymentProviderService.ValidExpirationMonth(expirationDateMonth) && paymentProviderService.ValidExpirationYear(expirationDate.Year.ToString(), expirationDateMonth);
    }

    private bool ValidateCvv(string cvv)
    {
        return paymentProviderService.ValidSecurityCode(CardNumber.Value, cvv);
    }

    private List<PaymentMethodViewModel> AddPazePaymentMethod(List<PaymentMethodViewModel> additionalPaymentMethods)
    {
        // A null list from the device service becomes a new empty list, so Paze is still offered.
        var result = additionalPaymentMethods ?? [];
        // Paze is always inserted at the front, so it comes before any device-provided method in
        // the list.
        result.Insert(0, new PaymentMethodViewModel(PaymentMethodType.Paze, true));
        return result;
    }
}
