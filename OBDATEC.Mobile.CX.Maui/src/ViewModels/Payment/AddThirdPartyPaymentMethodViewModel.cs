/*
 * Drives a screen that adds, edits or unlinks a third-party payment method. Navigation hands in a
 * PaymentMethodsContext through ApplyQueryAttributes, which sets the mode flags before
 * InitializeAsync copies the method's image, name and default status into bindable properties. In
 * add mode SaveAsync gets a PayPal authorization token, then either saves the method to the
 * account and reloads payment details, or attaches an unsaved method to the order or gift-card
 * cart. In edit mode it only updates the default setting. UnlinkAccountAsync removes the method
 * and, during checkout, picks a fallback for the cart; errors from both go to the shared exception
 * handler.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Services.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Payment;

public partial class AddThirdPartyPaymentMethodViewModel : BaseViewModel
{
    #region Fields

    private readonly IPaymentMethodService paymentMethodService;
    private readonly IPayPalPaymentProviderServiceManager payPalPaymentProviderService;
    private readonly IGiftShoppingCartService giftShoppingCart;
    /// <summary>
    /// Set only by ApplyQueryAttributes; InitializeAsync and the commands read it without a null
    /// check, so it must be assigned first.
    /// </summary>
    private PaymentMethodsContext context;

    #endregion

    #region Constructor

    public AddThirdPartyPaymentMethodViewModel(IPaymentMethodService paymentMethodService, IPayPalPaymentProviderServiceManager payPalPaymentProviderService, IGiftShoppingCartService giftShoppingCart)
    {
        this.paymentMethodService = paymentMethodService;
        this.payPalPaymentProviderService = payPalPaymentProviderService;
        this.giftShoppingCart = giftShoppingCart;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Derived from the context's AddEditType, so both stay false for any other value.
    /// </summary>
    [ObservableProperty] private bool forAdd, forEidt;

    [ObservableProperty]
    private bool showFuturePayment, isDefaultCard, forFuturePayment, isDefaultPaymentMethod, isDefaultPaymentMethodFeatureEnable = true, showUnlink;

    [ObservableProperty] private bool isButtonDisabled;
    [ObservableProperty] private string cardImage, serviceName;
    #endregion

    #region Methods

    #region Command Methods

    [RelayCommand]
    private void ForFuturePaymentChanged()
    {
        // The default-method option is offered only while the method is being saved for future
        // payments.
        IsDefaultPaymentMethodFeatureEnable = ForFuturePayment;
    }

    [RelayCommand]
    private async Task SaveAsync()
    {
        var paymentMethod = context.PaymentMethod;
        if (paymentMethod is null)
        {
            return;
        }
        // Stays null for any type other than PayPalBraintree or when the user cancels, so the
        // check below ends the save without changes.
        PaymentToken? token = null;
        try
        {
            if (ForAdd)
            {
                if (paymentMethod.Type == PaymentMethodType.PayPalBraintree)
                {
                    try
                    {
                        token = await payPalPaymentProviderService.GetPayPalAuthorizationAsync();
                    }
                    catch (Exception e)
                    {
                        // Cancellation is recognised by its message text, compared in lower case;
                        // any other error is rethrown to the outer catch.
                        if (e.Message?.ToLower().Contains("canceled by the user") != true)
                        {
                            throw;
                        }
                    }
                }
                if (token is null)
                {
                    return;
                }
                if (ForFuturePayment)
                {
                    await SetIsBusyAsync(true);
                    await paymentMethodService.AddCardWithTokenAsync(token, IsDefaultCard);
                    // With no order total the details are loaded for 0; the result is used only
                    // when a route is set.
                    var paymentDetailViewModel = await paymentMethodService.LoadPaymentDetailAsync(context.OrderTotal?.Total ?? 0m);
                    // Publishes the reloaded list so other screens see the newly added method.
                    SecurityContext.AvailablePaymentMethods = paymentMethodService.PaymentMethodViewModels;
                    await SetIsBusyAsync(false);
                    if (string.IsNullOrEmpty(context.Route))
                    {
                        await Navigation.PopAsync(refreshPreviousPage: true);
                    }
                    else
                    {
                        SetPaymentMethod(paymentDetailViewModel!);
                        await Navigation.NavigateToAsync(context.Route!, context.RouteContext, refreshPreviousPage: true);
                    }
                }
                else if (context.ForCheckout || context.ForFirstTimeAdd)
                {
                    // Reached only when ForFuturePayment is false, so the metadata carries
                    // SavePayment false and the method lives only in the cart, not the account.
                    var orderPaymentInfoInternal = GetOrderPaymentInfoInternal(token);

                    PaymentMethodViewModel newPaymentMethod = new(token)
                    {
                        Metadata = orderPaymentInfoInternal
                    };

                    SetPaymentMethod(newPaymentMethod);
                    await SetIsBusyAsync(false);
                    if (string.IsNullOrEmpty(context.Route))
                    {
                        // Without a route, goes two levels up the navigation stack instead of just
                        // popping.
                        await Navigation.NavigateToAsync("../../", refreshPreviousPage: true);
                    }
                    else
                    {
                        await Navigation.NavigateToAsync(context.Route!, context.RouteContext, refreshPreviousPage: true);
                    }
                }
            }
            else
            {
                if (paymentMethod is null)
                {
                    return;
                }
                // Editing changes only the default flag, addressed by the method's type.
                await paymentMethodService.UpdatePaymentMethodAsync(paymentMethod.Type, IsDefaultCard);
                await SetIsBusyAsync(false);
                await Navigation.PopAsync(refreshPreviousPage: true);
            }
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
    }

    [RelayCommand]
    private async Task UnlinkAccountAsync()
    {
        try
        {
            await SetIsBusyAsync(true);
            await paymentMethodService.RemovePaymentMethodAsync(context.PaymentMethod!.Type);
            await SetIsBusyAsync(false);
            if (context.ForCheckout)
            {
                // After unlinking during checkout, the cart falls back to the default method, or
                // else to a OblenoGiftCard method. It becomes null when neither exists.
                var nextDefaultPaymentMethod = SecurityContext.AvailablePaymentMethods?.FirstOrDefault(x => x.IsDefault == true) ??
                                           SecurityContext.AvailablePaymentMethods?.FirstOrDefault(x => x.Type == PaymentMethodType.OblenoGiftCard);

                // Can be set to null when no default or gift-card method is available.
                ShoppingCart.PaymentMethod = nextDefaultPaymentMethod;
            }
            await Navigation.PopAsync(refreshPreviousPage: true);
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
    }

    #endregion

    #region Override Methods

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        PopulateData();
        if (ForAdd && !ForFuturePayment)
        {
            // For example, a plain add outside checkout has ShowFuturePayment false and
            // ForCheckout false, so the default option is enabled; during checkout it is disabled.
            IsDefaultPaymentMethodFeatureEnable = !ShowFuturePayment && !context.ForCheckout;
        }
    }

    public override void ApplyQueryAttributes(IDictionary<string, object>? query)
    {
        if (query is not null && query.TryGetValue(nameof(PaymentMethodsContext), out object? contextObj))
        {
            context = contextObj as PaymentMethodsContext;
            if (context is null)
            {
                return;
            }
            ForAdd = context.AddEditType == AddPaymentMethodType.Add;
            ForEidt = context.AddEditType == AddPaymentMethodType.Edit;
            ShowUnlink = ForEidt;
            // && binds tighter than ||: a checkout add gives true, an edit gives true only for a
            // first-time add, and a non-checkout add gives ForFirstTimeAdd.
            ShowFuturePayment = context.ForCheckout && !ForEidt || context.ForFirstTimeAdd;
            // A checkout add starts unsaved (false); adds outside checkout and every edit start as
            // saved for future payments.
            ForFuturePayment = !context.ForCheckout || ForEidt;
            // After clearing, a later call with this dictionary finds no context and leaves the
            // current state alone.
            query.Clear();
        }
    }

    #endregion

    #region Methods

    private void PopulateData()
    {
        var paymentMethod = context.PaymentMethod;
        if (paymentMethod is null)
        {
            return;
        }
        CardImage = paymentMethod.PaymentTypeImage;
        ServiceName = paymentMethod.Type.GetFriendlyName();
        // Seeds the default checkbox from the stored method so an edit starts from its current
        // value.
        IsDefaultCard = paymentMethod.IsDefault;
    }

    private OrderPaymentInfoInternal GetOrderPaymentInfoInternal(PaymentToken? token)
    {
        // The token's fraud session id fills both PaymentTokenOrId and
        // FraudDataCollectorSessionId, while Token becomes the PayPal authorization code.
        return new OrderPaymentInfoInternal
        {
            PaypalAuthorizationCode = token.Token,
            PaymentTokenOrId = token.FraudDataCollectorSessionId,
            PaymentType = token.PaymentType,
            PaymentToken = token,
            FraudDataCollectorSessionId = token.FraudDataCollectorSessionId,
            PaymentCardType = token.GetPayCardType(),
            SavePayment = ForFuturePayment,
            IsDefault = IsDefaultCard
        };
    }

    private void SetPaymentMethod(PaymentMethodViewModel paymentMethodViewModel)
    {
        // Order checkout is checked first; if neither the order nor the gift-card flags are set,
        // no cart is changed.
        if (context.ForOrderCheckout || context.FirstTimeAddForOrder)
        {
            ShoppingCart.PaymentMethod = paymentMethodViewModel;
        }
        else if (context.ForGiftCardCheckout || context.FirstTimeAddForGiftCard)
        {
            giftShoppingCart.SelectedPaymentMethod = paymentMethodViewModel;
        }
    }

    #endregion

    #endregion
}
